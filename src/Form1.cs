/*
 * Main window; its constructor only runs the designer-generated InitializeComponent setup.
 */
using System.Windows.Forms;

namespace FilmBrowser
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
    }
}
