/*
 * A fixed-size About dialog showing a short description and Program.installedVersion, closed with
 * its OK button.
 */
using System.Windows.Forms;

namespace FilmBrowser
{
    /// <summary>
    /// Help > about this thing.
    /// </summary>
    public class frnWtf_is_this_thing : Form
    {
        public frnWtf_is_this_thing()
        {
            Text = "About FilmBrowser";
            ClientSize = new Size(420, 170);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;

            var about = new Label
            {
                Location = new Point(12, 12),
                Size = new Size(396, 110),
                Text = "FilmBrowser lists the film files in a folder under cleaned-up names, looks each film up "
                     + "on IMDB and keeps what it finds (details, poster, cast, reviews and plot) in a local "
                     + "database, with watch lists, database queries, a duplicates check and film moving.\n\n"
                     + "Version: " + Program.installedVersion,
            };
            var ok = new Button { Text = "OK", Location = new Point(333, 132) };
            ok.Click += (sender, e) => Close();
            Controls.Add(about);
            Controls.Add(ok);
            // AcceptButton lets Enter close the form. With no CancelButton set, Esc does not.
            AcceptButton = ok;
        }
    }
}
