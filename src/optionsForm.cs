/*
 * A dialog with one checkbox for developer mode, which starts from Program.DevMode. OK writes the
 * choice to Program.DevMode for the running program. It also writes it to the registry key that
 * ReadSettings reads at start, so the choice holds on the next run. Cancel changes neither.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace FilmBrowser
{
    /// <summary>
    /// Tools > Options: the developer mode setting, kept in the registry with the others.
    /// </summary>
    public class optionsForm : Form
    {
        private readonly CheckBox chkDevMode = new CheckBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public optionsForm()
        {
            Text = "Options";
            ClientSize = new Size(360, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;

            chkDevMode.Text = "Developer mode (saves downloaded pages to c:\\temp\\fb)";
            chkDevMode.Location = new Point(12, 15);
            chkDevMode.AutoSize = true;
            chkDevMode.Checked = Program.DevMode;

            btnOK.Text = "OK";
            btnOK.Location = new Point(190, 60);
            btnOK.Click += btnOK_Click;

            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(275, 60);
            // Cancel closes the form through DialogResult alone and leaves the setting as it was.
            btnCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { chkDevMode, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Program.DevMode = chkDevMode.Checked;
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Program.RegistryPath))
            {
                // Stored as 1 or 0, because ReadSettings turns developer mode on only when the
                // value is 1.
                key.SetValue("DevMode", Program.DevMode ? 1 : 0);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
