namespace FilmBrowser
{
    partial class frmWatchLists
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            cmbWatchLists = new ComboBox();
            btnNewList = new Button();
            btnDeleteList = new Button();
            btnAddToList = new Button();
            btnDeleteEntry = new Button();
            dataGridView1 = new DataGridView();
            lblSelectedFilm = new Label();
            lblTitle = new Label();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // cmbWatchLists
            // 
            cmbWatchLists.FormattingEnabled = true;
            cmbWatchLists.Location = new System.Drawing.Point(48, 35);
            cmbWatchLists.Name = "cmbWatchLists";
            cmbWatchLists.Size = new System.Drawing.Size(348, 21);
            cmbWatchLists.TabIndex = 1;
            cmbWatchLists.SelectedIndexChanged += cmbWatchLists_SelectedIndexChanged;
            // 
            // btnNewList
            // 
            btnNewList.Location = new System.Drawing.Point(439, 96);
            btnNewList.Name = "btnNewList";
            btnNewList.Size = new System.Drawing.Size(136, 87);
            btnNewList.TabIndex = 2;
            btnNewList.Text = "New List";
            btnNewList.UseVisualStyleBackColor = true;
            btnNewList.Click += btnNewList_Click;
            // 
            // btnDeleteList
            // 
            btnDeleteList.Location = new System.Drawing.Point(605, 94);
            btnDeleteList.Name = "btnDeleteList";
            btnDeleteList.Size = new System.Drawing.Size(130, 88);
            btnDeleteList.TabIndex = 3;
            btnDeleteList.Text = "Delete List";
            btnDeleteList.UseVisualStyleBackColor = true;
            btnDeleteList.Click += btnDeleteList_Click;
            // 
            // btnAddToList
            // 
            btnAddToList.Location = new System.Drawing.Point(755, 97);
            btnAddToList.Name = "btnAddToList";
            btnAddToList.Size = new System.Drawing.Size(124, 85);
            btnAddToList.TabIndex = 4;
            btnAddToList.Text = "Add xyx to List abc";
            btnAddToList.UseVisualStyleBackColor = true;
            btnAddToList.Click += btnAddToList_Click;
            // 
            // btnDeleteEntry
            // 
            btnDeleteEntry.Location = new System.Drawing.Point(902, 94);
            btnDeleteEntry.Name = "btnDeleteEntry";
            btnDeleteEntry.Size = new System.Drawing.Size(125, 88);
            btnDeleteEntry.TabIndex = 5;
            btnDeleteEntry.Text = "delete xyz from list abc";
            btnDeleteEntry.UseVisualStyleBackColor = true;
            btnDeleteEntry.Click += btnDeleteEntry_Click;
            // 
            // dataGridView1
            // 
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Location = new System.Drawing.Point(41, 94);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.Size = new System.Drawing.Size(354, 586);
            dataGridView1.TabIndex = 6;
            dataGridView1.CellClick += dataGridView1_CellClick;
            dataGridView1.CellContentClick += dataGridView1_CellContentClick;
            // 
            // lblSelectedFilm
            // 
            lblSelectedFilm.AutoSize = true;
            lblSelectedFilm.Location = new System.Drawing.Point(449, 240);
            lblSelectedFilm.Name = "lblSelectedFilm";
            lblSelectedFilm.Size = new System.Drawing.Size(70, 13);
            lblSelectedFilm.TabIndex = 7;
            lblSelectedFilm.Text = "Selected film:";
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Location = new System.Drawing.Point(452, 42);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(80, 13);
            lblTitle.TabIndex = 8;
            lblTitle.Text = "Watchlist editor";
            // 
            // frmWatchLists
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1114, 732);
            Controls.Add(lblTitle);
            Controls.Add(lblSelectedFilm);
            Controls.Add(dataGridView1);
            Controls.Add(btnDeleteEntry);
            Controls.Add(btnAddToList);
            Controls.Add(btnDeleteList);
            Controls.Add(btnNewList);
            Controls.Add(cmbWatchLists);
            Name = "WatchLists";
            Text = "WatchLists";
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private ComboBox cmbWatchLists;
        private Button btnNewList;
        private Button btnDeleteList;
        private Button btnAddToList;
        private Button btnDeleteEntry;
        private DataGridView dataGridView1;
        private Label lblSelectedFilm;
        private Label lblTitle;
    }
}
