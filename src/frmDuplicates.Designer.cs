namespace FilmBrowser
{
    partial class frmDuplicates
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnInDepth = new System.Windows.Forms.Button();
            this.btnCancelInDepth = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.lblProgress = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.chkDel_IfNotExist = new System.Windows.Forms.CheckBox();
            this.btnTTsearch = new System.Windows.Forms.Button();
            this.lblTitleCount = new System.Windows.Forms.Label();
            this.btnDeleteEntry = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(12, 131);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(1297, 696);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // btnInDepth
            // 
            this.btnInDepth.Location = new System.Drawing.Point(400, 23);
            this.btnInDepth.Name = "btnInDepth";
            this.btnInDepth.Size = new System.Drawing.Size(139, 55);
            this.btnInDepth.TabIndex = 4;
            this.btnInDepth.Text = "Search for duplicate files";
            this.btnInDepth.UseVisualStyleBackColor = true;
            this.btnInDepth.Click += new System.EventHandler(this.btnInDepth_Click);
            // 
            // btnCancelInDepth
            // 
            this.btnCancelInDepth.Location = new System.Drawing.Point(550, 25);
            this.btnCancelInDepth.Name = "btnCancelInDepth";
            this.btnCancelInDepth.Size = new System.Drawing.Size(87, 52);
            this.btnCancelInDepth.TabIndex = 5;
            this.btnCancelInDepth.Text = "Cancel ";
            this.btnCancelInDepth.UseVisualStyleBackColor = true;
            this.btnCancelInDepth.Click += new System.EventHandler(this.btnCancelInDepth_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new System.Drawing.Point(705, 27);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(48, 13);
            this.lblProgress.TabIndex = 6;
            this.lblProgress.Text = "Progress";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(1013, 32);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 44);
            this.button1.TabIndex = 7;
            this.button1.Text = "Check files exist";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // chkDel_IfNotExist
            // 
            this.chkDel_IfNotExist.AutoSize = true;
            this.chkDel_IfNotExist.Location = new System.Drawing.Point(1143, 32);
            this.chkDel_IfNotExist.Name = "chkDel_IfNotExist";
            this.chkDel_IfNotExist.Size = new System.Drawing.Size(151, 43);
            this.chkDel_IfNotExist.TabIndex = 8;
            this.chkDel_IfNotExist.Text = "...and delete entries where\r\n the file no longer exists\r\n at that location\r\n";
            this.chkDel_IfNotExist.UseVisualStyleBackColor = true;
            this.chkDel_IfNotExist.CheckedChanged += new System.EventHandler(this.chkDel_IfNotExist_CheckedChanged);
            // 
            // btnTTsearch
            // 
            this.btnTTsearch.Location = new System.Drawing.Point(35, 24);
            this.btnTTsearch.Name = "btnTTsearch";
            this.btnTTsearch.Size = new System.Drawing.Size(153, 53);
            this.btnTTsearch.TabIndex = 9;
            this.btnTTsearch.Text = "Look for entries pointing\r\nat the same TT number";
            this.btnTTsearch.UseVisualStyleBackColor = true;
            this.btnTTsearch.Click += new System.EventHandler(this.btnTTsearch_Click);
            // 
            // lblTitleCount
            // 
            this.lblTitleCount.AutoSize = true;
            this.lblTitleCount.Location = new System.Drawing.Point(708, 61);
            this.lblTitleCount.Name = "lblTitleCount";
            this.lblTitleCount.Size = new System.Drawing.Size(63, 13);
            this.lblTitleCount.TabIndex = 10;
            this.lblTitleCount.Text = "Title count: ";
            // 
            // btnDeleteEntry
            // 
            this.btnDeleteEntry.Location = new System.Drawing.Point(843, 30);
            this.btnDeleteEntry.Name = "btnDeleteEntry";
            this.btnDeleteEntry.Size = new System.Drawing.Size(61, 44);
            this.btnDeleteEntry.TabIndex = 11;
            this.btnDeleteEntry.Text = "Delete Entry";
            this.btnDeleteEntry.UseVisualStyleBackColor = true;
            this.btnDeleteEntry.Click += new System.EventHandler(this.btnDeleteEntry_Click);
            // 
            // frmDuplicates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1321, 839);
            this.Controls.Add(this.btnDeleteEntry);
            this.Controls.Add(this.lblTitleCount);
            this.Controls.Add(this.btnTTsearch);
            this.Controls.Add(this.chkDel_IfNotExist);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.btnCancelInDepth);
            this.Controls.Add(this.btnInDepth);
            this.Controls.Add(this.dataGridView1);
            this.Name = "Duplicates";
            this.Text = "Duplicates";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnInDepth;
        private System.Windows.Forms.Button btnCancelInDepth;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox chkDel_IfNotExist;
        private System.Windows.Forms.Button btnTTsearch;
        private System.Windows.Forms.Label lblTitleCount;
        private System.Windows.Forms.Button btnDeleteEntry;
    }
}
