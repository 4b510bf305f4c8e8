/*
 * Shows a topmost button that sets the shared Program.scanning flag to false and closes the form.
 */
namespace FilmBrowser
{
    public partial class frmStopScanning : Form
    {
        public frmStopScanning()
        {
            InitializeComponent();
            this.TopMost = true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Program.scanning = false;
            this.Close();
        }
    }
}
