namespace FilmBrowser
{
    partial class frmStopScanning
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
            components = new System.ComponentModel.Container();
            button1 = new Button();
            button1.Location = new System.Drawing.Point(300, 180);
            button1.Size = new System.Drawing.Size(200, 60);
            button1.Text = "Stop scanning";
            button1.Click += new System.EventHandler(button1_Click);
            Controls.Add(button1);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 450);
            Text = "frmStopScanning";
        }

        private Button button1;
    }
}
