namespace FilmBrowser
{
    partial class frmDbLocationSetup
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnSaveAsCreateNew = new System.Windows.Forms.Button();
            this.btnOpenExisting = new System.Windows.Forms.Button();
            this.lblNewFilename = new System.Windows.Forms.Label();
            this.lblNewFoldername = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.gboxCurrentDetails = new System.Windows.Forms.GroupBox();
            this.btnWhyMissing = new System.Windows.Forms.Button();
            this.lblWarning = new System.Windows.Forms.Label();
            this.chkBoxDeleteFile = new System.Windows.Forms.CheckBox();
            this.lblCurrentFilename = new System.Windows.Forms.Label();
            this.lblCurrentFldrLoc = new System.Windows.Forms.Label();
            this.chkBoxDeleteFolder = new System.Windows.Forms.CheckBox();
            this.btncancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkBoxUseContainingFolder = new System.Windows.Forms.CheckBox();
            this.gboxCurrentDetails.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(34, 32);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(390, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Please choose a location to store the film data";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(402, 629);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 38);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnSaveAsCreateNew
            // 
            this.btnSaveAsCreateNew.Location = new System.Drawing.Point(23, 543);
            this.btnSaveAsCreateNew.Name = "btnSaveAsCreateNew";
            this.btnSaveAsCreateNew.Size = new System.Drawing.Size(147, 124);
            this.btnSaveAsCreateNew.TabIndex = 7;
            this.btnSaveAsCreateNew.Text = "Create new database";
            this.btnSaveAsCreateNew.UseVisualStyleBackColor = true;
            this.btnSaveAsCreateNew.Click += new System.EventHandler(this.btnSaveAsCreateNew_Click);
            // 
            // btnOpenExisting
            // 
            this.btnOpenExisting.Location = new System.Drawing.Point(209, 543);
            this.btnOpenExisting.Name = "btnOpenExisting";
            this.btnOpenExisting.Size = new System.Drawing.Size(146, 125);
            this.btnOpenExisting.TabIndex = 8;
            this.btnOpenExisting.Text = "Open Existing database";
            this.btnOpenExisting.UseVisualStyleBackColor = true;
            this.btnOpenExisting.Click += new System.EventHandler(this.btnOpenExisting_Click);
            // 
            // lblNewFilename
            // 
            this.lblNewFilename.AutoSize = true;
            this.lblNewFilename.Location = new System.Drawing.Point(6, 75);
            this.lblNewFilename.Name = "lblNewFilename";
            this.lblNewFilename.Size = new System.Drawing.Size(98, 13);
            this.lblNewFilename.TabIndex = 9;
            this.lblNewFilename.Text = "Database filename:";
            // 
            // lblNewFoldername
            // 
            this.lblNewFoldername.AutoSize = true;
            this.lblNewFoldername.Location = new System.Drawing.Point(6, 53);
            this.lblNewFoldername.Name = "lblNewFoldername";
            this.lblNewFoldername.Size = new System.Drawing.Size(88, 13);
            this.lblNewFoldername.TabIndex = 10;
            this.lblNewFoldername.Text = "Database folder: ";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(6, 26);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(35, 13);
            this.lblStatus.TabIndex = 11;
            this.lblStatus.Text = "label1";
            // 
            // gboxCurrentDetails
            // 
            this.gboxCurrentDetails.Controls.Add(this.btnWhyMissing);
            this.gboxCurrentDetails.Controls.Add(this.lblWarning);
            this.gboxCurrentDetails.Controls.Add(this.chkBoxDeleteFile);
            this.gboxCurrentDetails.Controls.Add(this.lblCurrentFilename);
            this.gboxCurrentDetails.Controls.Add(this.lblCurrentFldrLoc);
            this.gboxCurrentDetails.Controls.Add(this.chkBoxDeleteFolder);
            this.gboxCurrentDetails.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.gboxCurrentDetails.Location = new System.Drawing.Point(38, 128);
            this.gboxCurrentDetails.Name = "gboxCurrentDetails";
            this.gboxCurrentDetails.Size = new System.Drawing.Size(386, 148);
            this.gboxCurrentDetails.TabIndex = 12;
            this.gboxCurrentDetails.TabStop = false;
            this.gboxCurrentDetails.Text = "Current database details";
            // 
            // btnWhyMissing
            // 
            this.btnWhyMissing.Location = new System.Drawing.Point(314, 77);
            this.btnWhyMissing.Name = "btnWhyMissing";
            this.btnWhyMissing.Size = new System.Drawing.Size(53, 23);
            this.btnWhyMissing.TabIndex = 6;
            this.btnWhyMissing.Text = "why?";
            this.btnWhyMissing.UseVisualStyleBackColor = true;
            this.btnWhyMissing.Click += new System.EventHandler(this.btnWhyMissing_Click);
            // 
            // lblWarning
            // 
            this.lblWarning.AutoSize = true;
            this.lblWarning.Location = new System.Drawing.Point(6, 77);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(27, 13);
            this.lblWarning.TabIndex = 5;
            this.lblWarning.Text = "alert";
            // 
            // chkBoxDeleteFile
            // 
            this.chkBoxDeleteFile.AutoSize = true;
            this.chkBoxDeleteFile.Location = new System.Drawing.Point(314, 54);
            this.chkBoxDeleteFile.Name = "chkBoxDeleteFile";
            this.chkBoxDeleteFile.Size = new System.Drawing.Size(66, 17);
            this.chkBoxDeleteFile.TabIndex = 4;
            this.chkBoxDeleteFile.Text = "Delete ?";
            this.chkBoxDeleteFile.UseVisualStyleBackColor = true;
            // 
            // lblCurrentFilename
            // 
            this.lblCurrentFilename.AutoSize = true;
            this.lblCurrentFilename.Location = new System.Drawing.Point(6, 54);
            this.lblCurrentFilename.Name = "lblCurrentFilename";
            this.lblCurrentFilename.Size = new System.Drawing.Size(104, 13);
            this.lblCurrentFilename.TabIndex = 3;
            this.lblCurrentFilename.Text = "Database Filename :";
            // 
            // lblCurrentFldrLoc
            // 
            this.lblCurrentFldrLoc.AutoSize = true;
            this.lblCurrentFldrLoc.Location = new System.Drawing.Point(6, 29);
            this.lblCurrentFldrLoc.Name = "lblCurrentFldrLoc";
            this.lblCurrentFldrLoc.Size = new System.Drawing.Size(88, 13);
            this.lblCurrentFldrLoc.TabIndex = 2;
            this.lblCurrentFldrLoc.Text = "Database folder :";
            // 
            // chkBoxDeleteFolder
            // 
            this.chkBoxDeleteFolder.AutoSize = true;
            this.chkBoxDeleteFolder.Location = new System.Drawing.Point(314, 29);
            this.chkBoxDeleteFolder.Name = "chkBoxDeleteFolder";
            this.chkBoxDeleteFolder.Size = new System.Drawing.Size(66, 17);
            this.chkBoxDeleteFolder.TabIndex = 0;
            this.chkBoxDeleteFolder.Text = "Delete ?";
            this.chkBoxDeleteFolder.UseVisualStyleBackColor = true;
            // 
            // btncancel
            // 
            this.btncancel.Location = new System.Drawing.Point(402, 543);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(75, 45);
            this.btncancel.TabIndex = 13;
            this.btncancel.Text = "Cancel";
            this.btncancel.UseVisualStyleBackColor = true;
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkBoxUseContainingFolder);
            this.groupBox1.Controls.Add(this.lblNewFilename);
            this.groupBox1.Controls.Add(this.lblNewFoldername);
            this.groupBox1.Controls.Add(this.lblStatus);
            this.groupBox1.Location = new System.Drawing.Point(38, 311);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(386, 141);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "New database location";
            // 
            // chkBoxUseContainingFolder
            // 
            this.chkBoxUseContainingFolder.AutoSize = true;
            this.chkBoxUseContainingFolder.Location = new System.Drawing.Point(9, 101);
            this.chkBoxUseContainingFolder.Name = "chkBoxUseContainingFolder";
            this.chkBoxUseContainingFolder.Size = new System.Drawing.Size(222, 17);
            this.chkBoxUseContainingFolder.TabIndex = 12;
            this.chkBoxUseContainingFolder.Text = "Use Containing \"FilmBrowserData\" Folder";
            this.chkBoxUseContainingFolder.UseVisualStyleBackColor = true;
            this.chkBoxUseContainingFolder.CheckedChanged += new System.EventHandler(this.chkBoxUseContainingFolder_CheckedChanged);
            // 
            // frmDbLocationSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 678);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btncancel);
            this.Controls.Add(this.gboxCurrentDetails);
            this.Controls.Add(this.btnOpenExisting);
            this.Controls.Add(this.btnSaveAsCreateNew);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblTitle);
            this.Name = "dbLocationSetup";
            this.Text = "dbLocationSetup";
            this.gboxCurrentDetails.ResumeLayout(false);
            this.gboxCurrentDetails.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnSaveAsCreateNew;
        private System.Windows.Forms.Button btnOpenExisting;
        private System.Windows.Forms.Label lblNewFilename;
        private System.Windows.Forms.Label lblNewFoldername;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.GroupBox gboxCurrentDetails;
        private System.Windows.Forms.CheckBox chkBoxDeleteFolder;
        private System.Windows.Forms.Button btncancel;
        private System.Windows.Forms.Label lblCurrentFldrLoc;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblCurrentFilename;
        private System.Windows.Forms.CheckBox chkBoxDeleteFile;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.Button btnWhyMissing;
        private System.Windows.Forms.CheckBox chkBoxUseContainingFolder;
    }
}
