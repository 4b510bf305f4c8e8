using System.Drawing;
using System.Windows.Forms;

namespace FilmBrowser.Tests
{
    /// <summary>
    /// The program's main window on a new database, shown, with a folder of film files (each
    /// over the 10 MB the grid asks of a film) opened in it.
    /// </summary>
    public sealed class MainWindow : IDisposable
    {
        public readonly TestDatabase Db;
        public readonly MainForm Form;
        public readonly string Films;

        public MainWindow(params string[] files)
        {
            Program.ReadSettings();
            Db = new TestDatabase();
            Films = Db.Folder + "films/";
            Directory.CreateDirectory(Films + "Sub");
            foreach (string file in files)
            {
                using (FileStream film = File.Create(Films + file))
                {
                    film.SetLength(11000000);
                }
            }
            Program.CurrentFilm = "";
            Program.scanning = false;
            Program.mainMovieThreadCount.Clear();
            Form = new MainForm(Db.Conn, Db.Lock);
            Form.Show();
            Ui.Until(() => Path.Text != "");
            Path.Text = Db.Folder + "films";
        }

        public ComboBox Path => Ui.Field<ComboBox>(Form, "cmbPath");
        public DataGridView Grid => Form.dataGridView1;

        public DataGridViewRow Row(string friendlyName)
        {
            return Grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Friendly name"].Value == friendlyName);
        }

        /// <summary>Selects the film's row and presses "Get Film's details".</summary>
        public void Go(string friendlyName)
        {
            Grid.CurrentCell = Row(friendlyName).Cells[0];
            Ui.Wait((Task)Ui.Call(Form, "GOAsync", "btn"));
        }

        public Color Colour(string friendlyName) => Row(friendlyName).DefaultCellStyle.BackColor;

        /// <summary>The film's full path as the main window hands it on: folder cell and file name.</summary>
        public string FullPath(string friendlyName)
        {
            DataGridViewRow row = Row(friendlyName);
            return (string)row.Cells["File path"].Value + (string)row.Cells["Actual name"].Value;
        }

        public void Dispose()
        {
            Form.Dispose();
            Db.Dispose();
        }
    }
}
