namespace FilmBrowser
{
    partial class frmMoveFilmForm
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
            cmbRecentFolders = new ComboBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            button1 = new Button();
            panel1 = new Panel();
            label7 = new Label();
            btnOKdoit = new Button();
            btnClose = new Button();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // cmbRecentFolders
            // 
            cmbRecentFolders.FormattingEnabled = true;
            cmbRecentFolders.Location = new System.Drawing.Point(192, 72);
            cmbRecentFolders.Name = "cmbRecentFolders";
            cmbRecentFolders.Size = new System.Drawing.Size(294, 21);
            cmbRecentFolders.TabIndex = 21;
            cmbRecentFolders.SelectedIndexChanged += cmbRecentFolders_SelectedIndexChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(42, 29);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(101, 13);
            label1.TabIndex = 22;
            label1.Text = "We are moving title:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(168, 27);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(35, 13);
            label2.TabIndex = 23;
            label2.Text = "label2";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(50, 63);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(33, 13);
            label3.TabIndex = 24;
            label3.Text = "From:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(108, 63);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(35, 13);
            label4.TabIndex = 25;
            label4.Text = "label4";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(51, 115);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(23, 13);
            label5.TabIndex = 26;
            label5.Text = "To:";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(111, 114);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(35, 13);
            label6.TabIndex = 27;
            label6.Text = "label6";
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(13, 70);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(115, 23);
            button1.TabIndex = 28;
            button1.Text = "Browse to folder";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // panel1
            // 
            panel1.Controls.Add(label7);
            panel1.Controls.Add(button1);
            panel1.Controls.Add(cmbRecentFolders);
            panel1.Location = new System.Drawing.Point(45, 234);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(630, 154);
            panel1.TabIndex = 29;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(16, 23);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(449, 13);
            label7.TabIndex = 29;
            label7.Text = "Destination set to last move destination , use browse button or dropdown to change if required";
            // 
            // btnOKdoit
            // 
            btnOKdoit.Location = new System.Drawing.Point(507, 421);
            btnOKdoit.Name = "btnOKdoit";
            btnOKdoit.Size = new System.Drawing.Size(87, 23);
            btnOKdoit.TabIndex = 30;
            btnOKdoit.Text = "OK - move it!";
            btnOKdoit.UseVisualStyleBackColor = true;
            btnOKdoit.Click += btnOKdoit_Click;
            // 
            // btnClose
            // 
            btnClose.Location = new System.Drawing.Point(608, 420);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 23);
            btnClose.TabIndex = 31;
            btnClose.Text = "cancel";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += button3_Click;
            // 
            // frmMoveFilmForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(702, 493);
            Controls.Add(btnClose);
            Controls.Add(btnOKdoit);
            Controls.Add(panel1);
            Controls.Add(label6);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Name = "moveFilmForm";
            Text = "moveFilmForm";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private ComboBox cmbRecentFolders;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Button button1;
        private Panel panel1;
        private Label label7;
        private Button btnOKdoit;
        private Button btnClose;
    }
}
