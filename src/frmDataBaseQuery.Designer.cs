namespace FilmBrowser
{
    partial class frmDataBaseQuery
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
            btnOK = new Button();
            btnCancel = new Button();
            splitContainer1 = new SplitContainer();
            pictureBox2 = new PictureBox();
            dataGridView2 = new DataGridView();
            btnShowWorkings = new Button();
            Console2 = new ListBox();
            btnCancelQuery = new Button();
            lblResultLabel = new Label();
            btnClearActorsSelected = new Button();
            btnClearActors = new Button();
            lbxActors = new ListBox();
            lblActors = new Label();
            cmbActors = new ComboBox();
            gbYear = new GroupBox();
            tbYearMax = new TextBox();
            tbYearMin = new TextBox();
            lblYearmax = new Label();
            lblYearMin = new Label();
            btnDelIndexes = new Button();
            btnCraIndex = new Button();
            btnClearKeyWordsSelected = new Button();
            btnClearGenresSelected = new Button();
            btnClearKeyWords = new Button();
            lblKeyWords = new Label();
            lbxKeywords = new ListBox();
            cmbKeyWords = new ComboBox();
            btnClearGenres = new Button();
            panel1 = new Panel();
            rbtnOR = new RadioButton();
            rbtnAND = new RadioButton();
            btnReIndex = new Button();
            lblGenres = new Label();
            lbxGenres = new ListBox();
            cmbGenres = new ComboBox();
            tbSQL = new TextBox();
            btnPreview = new Button();
            gbScore = new GroupBox();
            tbScoreMax = new TextBox();
            tbScoreMin = new TextBox();
            lblScoreMax = new Label();
            lblScoreMin = new Label();
            backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            tbxMovieName = new TextBox();
            lblNameContains = new Label();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataGridView2).BeginInit();
            gbYear.SuspendLayout();
            panel1.SuspendLayout();
            gbScore.SuspendLayout();
            SuspendLayout();
            // 
            // btnOK
            // 
            btnOK.Location = new Point(591, 672);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 0;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // btnCancel
            // 
            btnCancel.Location = new Point(510, 672);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(pictureBox2);
            splitContainer1.Panel1.Controls.Add(dataGridView2);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(lblNameContains);
            splitContainer1.Panel2.Controls.Add(tbxMovieName);
            splitContainer1.Panel2.Controls.Add(btnShowWorkings);
            splitContainer1.Panel2.Controls.Add(Console2);
            splitContainer1.Panel2.Controls.Add(btnCancelQuery);
            splitContainer1.Panel2.Controls.Add(lblResultLabel);
            splitContainer1.Panel2.Controls.Add(btnClearActorsSelected);
            splitContainer1.Panel2.Controls.Add(btnClearActors);
            splitContainer1.Panel2.Controls.Add(lbxActors);
            splitContainer1.Panel2.Controls.Add(lblActors);
            splitContainer1.Panel2.Controls.Add(cmbActors);
            splitContainer1.Panel2.Controls.Add(gbYear);
            splitContainer1.Panel2.Controls.Add(btnDelIndexes);
            splitContainer1.Panel2.Controls.Add(btnCraIndex);
            splitContainer1.Panel2.Controls.Add(btnClearKeyWordsSelected);
            splitContainer1.Panel2.Controls.Add(btnClearGenresSelected);
            splitContainer1.Panel2.Controls.Add(btnClearKeyWords);
            splitContainer1.Panel2.Controls.Add(lblKeyWords);
            splitContainer1.Panel2.Controls.Add(lbxKeywords);
            splitContainer1.Panel2.Controls.Add(cmbKeyWords);
            splitContainer1.Panel2.Controls.Add(btnClearGenres);
            splitContainer1.Panel2.Controls.Add(panel1);
            splitContainer1.Panel2.Controls.Add(btnReIndex);
            splitContainer1.Panel2.Controls.Add(lblGenres);
            splitContainer1.Panel2.Controls.Add(lbxGenres);
            splitContainer1.Panel2.Controls.Add(cmbGenres);
            splitContainer1.Panel2.Controls.Add(tbSQL);
            splitContainer1.Panel2.Controls.Add(btnPreview);
            splitContainer1.Panel2.Controls.Add(gbScore);
            splitContainer1.Panel2.Controls.Add(btnCancel);
            splitContainer1.Panel2.Controls.Add(btnOK);
            splitContainer1.Size = new Size(1017, 707);
            splitContainer1.SplitterDistance = 337;
            splitContainer1.TabIndex = 2;
            // 
            // pictureBox2
            // 
            pictureBox2.Location = new Point(0, 200);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(334, 293);
            pictureBox2.TabIndex = 1;
            pictureBox2.TabStop = false;
            // 
            // dataGridView2
            // 
            dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView2.Dock = DockStyle.Fill;
            dataGridView2.Location = new Point(0, 0);
            dataGridView2.Name = "dataGridView2";
            dataGridView2.Size = new Size(337, 707);
            dataGridView2.TabIndex = 0;
            dataGridView2.CellContentClick += dataGridView2_CellContentClick;
            // 
            // btnShowWorkings
            // 
            btnShowWorkings.Location = new Point(572, 441);
            btnShowWorkings.Name = "btnShowWorkings";
            btnShowWorkings.Size = new Size(89, 28);
            btnShowWorkings.TabIndex = 30;
            btnShowWorkings.Text = "show workings!";
            btnShowWorkings.UseVisualStyleBackColor = true;
            btnShowWorkings.Click += btnShowWorkings_Click;
            // 
            // Console2
            // 
            Console2.BackColor = Color.Black;
            Console2.ForeColor = Color.FromArgb(128, 255, 128);
            Console2.FormattingEnabled = true;
            Console2.Location = new Point(24, 605);
            Console2.Name = "Console2";
            Console2.Size = new Size(640, 56);
            Console2.TabIndex = 29;
            Console2.Visible = false;
            // 
            // btnCancelQuery
            // 
            btnCancelQuery.Location = new Point(305, 444);
            btnCancelQuery.Name = "btnCancelQuery";
            btnCancelQuery.Size = new Size(86, 23);
            btnCancelQuery.TabIndex = 28;
            btnCancelQuery.Text = "Cancel Query";
            btnCancelQuery.UseVisualStyleBackColor = true;
            btnCancelQuery.Click += btnCancelQuery_Click;
            // 
            // lblResultLabel
            // 
            lblResultLabel.AutoSize = true;
            lblResultLabel.Location = new Point(34, 444);
            lblResultLabel.Name = "lblResultLabel";
            lblResultLabel.Size = new Size(35, 13);
            lblResultLabel.TabIndex = 27;
            lblResultLabel.Text = "label1";
            // 
            // btnClearActorsSelected
            // 
            btnClearActorsSelected.Location = new Point(356, 401);
            btnClearActorsSelected.Name = "btnClearActorsSelected";
            btnClearActorsSelected.Size = new Size(154, 25);
            btnClearActorsSelected.TabIndex = 26;
            btnClearActorsSelected.Text = "Clear selected";
            btnClearActorsSelected.UseVisualStyleBackColor = true;
            btnClearActorsSelected.Click += btnClearActorsSelected_Click;
            // 
            // btnClearActors
            // 
            btnClearActors.Location = new Point(356, 370);
            btnClearActors.Name = "btnClearActors";
            btnClearActors.Size = new Size(154, 25);
            btnClearActors.TabIndex = 25;
            btnClearActors.Text = "Clear all";
            btnClearActors.UseVisualStyleBackColor = true;
            btnClearActors.Click += btnClearActors_Click;
            // 
            // lbxActors
            // 
            lbxActors.FormattingEnabled = true;
            lbxActors.Location = new Point(356, 126);
            lbxActors.Name = "lbxActors";
            lbxActors.Size = new Size(154, 238);
            lbxActors.TabIndex = 24;
            // 
            // lblActors
            // 
            lblActors.AutoSize = true;
            lblActors.Location = new Point(360, 60);
            lblActors.Name = "lblActors";
            lblActors.Size = new Size(37, 13);
            lblActors.TabIndex = 23;
            lblActors.Text = "Actors";
            // 
            // cmbActors
            // 
            cmbActors.AutoCompleteMode = AutoCompleteMode.Suggest;
            cmbActors.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbActors.FormattingEnabled = true;
            cmbActors.Location = new Point(356, 78);
            cmbActors.Name = "cmbActors";
            cmbActors.Size = new Size(154, 21);
            cmbActors.TabIndex = 22;
            cmbActors.SelectedIndexChanged += cmbActors_SelectedIndexChanged;
            // 
            // gbYear
            // 
            gbYear.Controls.Add(tbYearMax);
            gbYear.Controls.Add(tbYearMin);
            gbYear.Controls.Add(lblYearmax);
            gbYear.Controls.Add(lblYearMin);
            gbYear.Location = new Point(546, 232);
            gbYear.Name = "gbYear";
            gbYear.Size = new Size(100, 92);
            gbYear.TabIndex = 21;
            gbYear.TabStop = false;
            gbYear.Text = "Year";
            // 
            // tbYearMax
            // 
            tbYearMax.Location = new Point(42, 23);
            tbYearMax.Name = "tbYearMax";
            tbYearMax.Size = new Size(40, 20);
            tbYearMax.TabIndex = 3;
            tbYearMax.Text = "3000";
            tbYearMax.TextChanged += tbYearMax_TextChanged;
            // 
            // tbYearMin
            // 
            tbYearMin.Location = new Point(41, 50);
            tbYearMin.Name = "tbYearMin";
            tbYearMin.Size = new Size(40, 20);
            tbYearMin.TabIndex = 2;
            tbYearMin.Text = "0";
            tbYearMin.TextChanged += tbYearMin_TextChanged;
            // 
            // lblYearmax
            // 
            lblYearmax.AutoSize = true;
            lblYearmax.Location = new Point(6, 26);
            lblYearmax.Name = "lblYearmax";
            lblYearmax.Size = new Size(30, 13);
            lblYearmax.TabIndex = 1;
            lblYearmax.Text = "Max:";
            // 
            // lblYearMin
            // 
            lblYearMin.AutoSize = true;
            lblYearMin.Location = new Point(6, 53);
            lblYearMin.Name = "lblYearMin";
            lblYearMin.Size = new Size(27, 13);
            lblYearMin.TabIndex = 0;
            lblYearMin.Text = "Min:";
            lblYearMin.Click += lblYearMin_Click;
            // 
            // btnDelIndexes
            // 
            btnDelIndexes.Location = new Point(24, 672);
            btnDelIndexes.Name = "btnDelIndexes";
            btnDelIndexes.Size = new Size(160, 23);
            btnDelIndexes.TabIndex = 20;
            btnDelIndexes.Text = "Delete and recreate indexes";
            btnDelIndexes.UseVisualStyleBackColor = true;
            btnDelIndexes.Click += btnDelIndexes_Click;
            // 
            // btnCraIndex
            // 
            btnCraIndex.Location = new Point(287, 672);
            btnCraIndex.Name = "btnCraIndex";
            btnCraIndex.Size = new Size(83, 23);
            btnCraIndex.TabIndex = 19;
            btnCraIndex.Text = "Make Indexes";
            btnCraIndex.UseVisualStyleBackColor = true;
            btnCraIndex.Click += btnCraIndex_Click;
            // 
            // btnClearKeyWordsSelected
            // 
            btnClearKeyWordsSelected.Location = new Point(200, 401);
            btnClearKeyWordsSelected.Name = "btnClearKeyWordsSelected";
            btnClearKeyWordsSelected.Size = new Size(140, 25);
            btnClearKeyWordsSelected.TabIndex = 18;
            btnClearKeyWordsSelected.Text = "Clear selected";
            btnClearKeyWordsSelected.UseVisualStyleBackColor = true;
            btnClearKeyWordsSelected.Click += btnClearKeyWordsSelected_Click;
            // 
            // btnClearGenresSelected
            // 
            btnClearGenresSelected.Location = new Point(23, 401);
            btnClearGenresSelected.Name = "btnClearGenresSelected";
            btnClearGenresSelected.Size = new Size(148, 25);
            btnClearGenresSelected.TabIndex = 17;
            btnClearGenresSelected.Text = "Clear selected";
            btnClearGenresSelected.UseVisualStyleBackColor = true;
            btnClearGenresSelected.Click += btnClearGenresSelected_Click;
            // 
            // btnClearKeyWords
            // 
            btnClearKeyWords.Location = new Point(200, 370);
            btnClearKeyWords.Name = "btnClearKeyWords";
            btnClearKeyWords.Size = new Size(140, 25);
            btnClearKeyWords.TabIndex = 16;
            btnClearKeyWords.Text = "Clear all";
            btnClearKeyWords.UseVisualStyleBackColor = true;
            btnClearKeyWords.Click += btnClearKeyWords_Click;
            // 
            // lblKeyWords
            // 
            lblKeyWords.AutoSize = true;
            lblKeyWords.Location = new Point(202, 60);
            lblKeyWords.Name = "lblKeyWords";
            lblKeyWords.Size = new Size(53, 13);
            lblKeyWords.TabIndex = 15;
            lblKeyWords.Text = "Keywords";
            // 
            // lbxKeywords
            // 
            lbxKeywords.FormattingEnabled = true;
            lbxKeywords.Location = new Point(200, 125);
            lbxKeywords.Name = "lbxKeywords";
            lbxKeywords.Size = new Size(140, 238);
            lbxKeywords.TabIndex = 14;
            // 
            // cmbKeyWords
            // 
            cmbKeyWords.AutoCompleteMode = AutoCompleteMode.Suggest;
            cmbKeyWords.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbKeyWords.FormattingEnabled = true;
            cmbKeyWords.Location = new Point(205, 77);
            cmbKeyWords.Name = "cmbKeyWords";
            cmbKeyWords.Size = new Size(136, 21);
            cmbKeyWords.TabIndex = 13;
            cmbKeyWords.SelectedIndexChanged += cmbKeyWords_SelectedIndexChanged;
            // 
            // btnClearGenres
            // 
            btnClearGenres.Location = new Point(24, 370);
            btnClearGenres.Name = "btnClearGenres";
            btnClearGenres.Size = new Size(148, 25);
            btnClearGenres.TabIndex = 12;
            btnClearGenres.Text = "Clear all";
            btnClearGenres.UseVisualStyleBackColor = true;
            btnClearGenres.Click += btnClearGenres_Click;
            // 
            // panel1
            // 
            panel1.Controls.Add(rbtnOR);
            panel1.Controls.Add(rbtnAND);
            panel1.Location = new Point(33, 99);
            panel1.Name = "panel1";
            panel1.Size = new Size(126, 26);
            panel1.TabIndex = 11;
            // 
            // rbtnOR
            // 
            rbtnOR.AutoSize = true;
            rbtnOR.Location = new Point(78, 3);
            rbtnOR.Name = "rbtnOR";
            rbtnOR.Size = new Size(41, 17);
            rbtnOR.TabIndex = 10;
            rbtnOR.TabStop = true;
            rbtnOR.Text = "OR";
            rbtnOR.UseVisualStyleBackColor = true;
            rbtnOR.CheckedChanged += rbtnOR_CheckedChanged;
            // 
            // rbtnAND
            // 
            rbtnAND.AutoSize = true;
            rbtnAND.Location = new Point(3, 3);
            rbtnAND.Name = "rbtnAND";
            rbtnAND.Size = new Size(48, 17);
            rbtnAND.TabIndex = 9;
            rbtnAND.TabStop = true;
            rbtnAND.Text = "AND";
            rbtnAND.UseVisualStyleBackColor = true;
            rbtnAND.CheckedChanged += rbtnAND_CheckedChanged;
            // 
            // btnReIndex
            // 
            btnReIndex.Location = new Point(190, 672);
            btnReIndex.Name = "btnReIndex";
            btnReIndex.Size = new Size(62, 23);
            btnReIndex.TabIndex = 8;
            btnReIndex.Text = "Re-Index";
            btnReIndex.UseVisualStyleBackColor = true;
            btnReIndex.Click += btnReIndex_Click;
            // 
            // lblGenres
            // 
            lblGenres.AutoSize = true;
            lblGenres.Location = new Point(24, 60);
            lblGenres.Name = "lblGenres";
            lblGenres.Size = new Size(41, 13);
            lblGenres.TabIndex = 7;
            lblGenres.Text = "Genres";
            // 
            // lbxGenres
            // 
            lbxGenres.FormattingEnabled = true;
            lbxGenres.Location = new Point(23, 126);
            lbxGenres.Name = "lbxGenres";
            lbxGenres.Size = new Size(150, 238);
            lbxGenres.TabIndex = 6;
            // 
            // cmbGenres
            // 
            cmbGenres.AutoCompleteMode = AutoCompleteMode.Suggest;
            cmbGenres.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbGenres.FormattingEnabled = true;
            cmbGenres.Location = new Point(23, 77);
            cmbGenres.Name = "cmbGenres";
            cmbGenres.Size = new Size(153, 21);
            cmbGenres.TabIndex = 5;
            cmbGenres.SelectedIndexChanged += cmbGenres_SelectedIndexChanged;
            // 
            // tbSQL
            // 
            tbSQL.Location = new Point(24, 484);
            tbSQL.Multiline = true;
            tbSQL.Name = "tbSQL";
            tbSQL.Size = new Size(640, 115);
            tbSQL.TabIndex = 4;
            tbSQL.Visible = false;
            // 
            // btnPreview
            // 
            btnPreview.Location = new Point(482, 12);
            btnPreview.Name = "btnPreview";
            btnPreview.Size = new Size(75, 23);
            btnPreview.TabIndex = 3;
            btnPreview.Text = "Preview";
            btnPreview.UseVisualStyleBackColor = true;
            btnPreview.Click += btnPreview_Click;
            // 
            // gbScore
            // 
            gbScore.Controls.Add(tbScoreMax);
            gbScore.Controls.Add(tbScoreMin);
            gbScore.Controls.Add(lblScoreMax);
            gbScore.Controls.Add(lblScoreMin);
            gbScore.Location = new Point(547, 94);
            gbScore.Name = "gbScore";
            gbScore.Size = new Size(100, 100);
            gbScore.TabIndex = 2;
            gbScore.TabStop = false;
            gbScore.Text = "Score";
            // 
            // tbScoreMax
            // 
            tbScoreMax.Location = new Point(41, 19);
            tbScoreMax.Name = "tbScoreMax";
            tbScoreMax.Size = new Size(24, 20);
            tbScoreMax.TabIndex = 3;
            tbScoreMax.Text = "10";
            tbScoreMax.TextChanged += tbScoreMax_TextChanged;
            // 
            // tbScoreMin
            // 
            tbScoreMin.Location = new Point(41, 53);
            tbScoreMin.Name = "tbScoreMin";
            tbScoreMin.Size = new Size(26, 20);
            tbScoreMin.TabIndex = 2;
            tbScoreMin.Text = "0";
            tbScoreMin.TextChanged += tbScoreMin_TextChanged;
            // 
            // lblScoreMax
            // 
            lblScoreMax.AutoSize = true;
            lblScoreMax.Location = new Point(9, 22);
            lblScoreMax.Name = "lblScoreMax";
            lblScoreMax.Size = new Size(30, 13);
            lblScoreMax.TabIndex = 1;
            lblScoreMax.Text = "Max:";
            lblScoreMax.Click += lblScoreMax_Click;
            // 
            // lblScoreMin
            // 
            lblScoreMin.AutoSize = true;
            lblScoreMin.Location = new Point(9, 56);
            lblScoreMin.Name = "lblScoreMin";
            lblScoreMin.Size = new Size(27, 13);
            lblScoreMin.TabIndex = 0;
            lblScoreMin.Text = "Min:";
            lblScoreMin.Click += lblScoreMin_Click;
            // 
            // backgroundWorker2
            // 
            backgroundWorker2.WorkerReportsProgress = true;
            backgroundWorker2.DoWork += backgroundWorker2_DoWork;
            backgroundWorker2.ProgressChanged += backgroundWorker2_ProgressChanged;
            backgroundWorker2.RunWorkerCompleted += backgroundWorker2_RunWorkerCompleted;
            // 
            // tbxMovieName
            // 
            tbxMovieName.Location = new Point(242, 15);
            tbxMovieName.Name = "tbxMovieName";
            tbxMovieName.Size = new Size(218, 20);
            tbxMovieName.TabIndex = 31;
            tbxMovieName.TextChanged += tbxMovieName_TextChanged;
            // 
            // lblNameContains
            // 
            lblNameContains.AutoSize = true;
            lblNameContains.Location = new Point(157, 18);
            lblNameContains.Name = "lblNameContains";
            lblNameContains.Size = new Size(79, 13);
            lblNameContains.TabIndex = 32;
            lblNameContains.Text = "Name Contains";
            // 
            // frmDataBaseQuery
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1017, 707);
            Controls.Add(splitContainer1);
            Name = "frmDataBaseQuery";
            Text = "frmDataBaseQuery";
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataGridView2).EndInit();
            gbYear.ResumeLayout(false);
            gbYear.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            gbScore.ResumeLayout(false);
            gbScore.PerformLayout();
            ResumeLayout(false);
        }

        private Button btnOK;
        private Button btnCancel;
        private SplitContainer splitContainer1;
        private GroupBox gbScore;
        private TextBox tbScoreMax;
        private TextBox tbScoreMin;
        private Label lblScoreMax;
        private Label lblScoreMin;
        private DataGridView dataGridView2;
        private TextBox tbSQL;
        private Button btnPreview;
        private ComboBox cmbGenres;
        private Label lblGenres;
        private ListBox lbxGenres;
        private Button btnReIndex;
        private RadioButton rbtnOR;
        private RadioButton rbtnAND;
        private Panel panel1;
        private Button btnClearGenres;
        private ListBox lbxKeywords;
        private ComboBox cmbKeyWords;
        private Label lblKeyWords;
        private Button btnClearKeyWords;
        private Button btnClearKeyWordsSelected;
        private Button btnClearGenresSelected;
        private Button btnDelIndexes;
        private Button btnCraIndex;
        private Label lblActors;
        private ComboBox cmbActors;
        private GroupBox gbYear;
        private Button btnClearActorsSelected;
        private Button btnClearActors;
        private ListBox lbxActors;
        private TextBox tbYearMax;
        private TextBox tbYearMin;
        private Label lblYearmax;
        private Label lblYearMin;
        private Label lblResultLabel;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private Button btnCancelQuery;
        private PictureBox pictureBox2;
        public ListBox Console2;
        private Button btnShowWorkings;
        private Label lblNameContains;
        private TextBox tbxMovieName;
    }
}
