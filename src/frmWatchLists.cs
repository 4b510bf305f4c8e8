/*
 * Edits named watch lists held through SQLiteManager. Choosing a list in the combo loads its
 * entries into the grid. Buttons create a list, delete the current list, add the selected film, or
 * delete the clicked entry. A film is selected only through the three-argument constructor, which
 * accepts an id of "tt" plus seven digits and looks up its title. After each database change,
 * RefreshListCombo reloads the list names and selects one, and that selection change reloads the
 * grid and the button captions.
 */
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace FilmBrowser
{
    public partial class frmWatchLists : Form
    {
        // Variables

        String currentList;
        /// <summary>
        /// Both targetFilm and cgTTnumber are set only by the three-argument constructor; otherwise
        /// cgTTnumber stays null and adding stays disabled.
        /// </summary>
        String targetFilm;
        String cgTTnumber;

        private readonly SqliteConnection _conn;
        private readonly object _dbLock;
        private SQLiteManager _dbAccess;

        public frmWatchLists(SqliteConnection conn, object dbLock)
        {
            InitializeComponent();
            _conn = conn;
            _dbLock = dbLock;
            _dbAccess = new SQLiteManager(_conn, _dbLock);

            RefreshListCombo("initial");
            btnAddToList.Enabled = false;
            targetFilm = "(no film selected)";
            lblSelectedFilm.Text = "Selectedfilm: <none>";
            btnDeleteEntry.Enabled = false;
        }
        public frmWatchLists(SqliteConnection conn, object dbLock, String ttNumber)

        {
            InitializeComponent();
            _conn = conn;
            _dbLock = dbLock;
            _dbAccess = new SQLiteManager(_conn, _dbLock);

            Console.WriteLine("checking ttvalid:" + ttNumber);
            if (CheckIfValidTT(ttNumber))
            {
                Console.WriteLine("Valid!");
                btnDeleteEntry.Enabled = false;
                // The return value is not used; the title is read from _dbAccess straight after
                // this call.
                _dbAccess.CheckMovieDataEntry(ttNumber);
                cgTTnumber = ttNumber;
                targetFilm = _dbAccess.title;

                btnAddToList.Enabled = true;
                lblSelectedFilm.Text ="Selected film: "
                    + targetFilm+" ( "
                    + cgTTnumber+" )";
                btnAddToList.Text = ("add  \n"
                        + targetFilm + "\n to \n"
                        + currentList);
            }
            else
            {
                Console.WriteLine("not Valid!");
                btnDeleteEntry.Enabled = false;
                lblSelectedFilm.Text = "Selected film: ( no film selected )";
                btnAddToList.Text = "add disabled \n - no film selected";
                btnAddToList.Enabled = false;
            }
            // This is called last, so the selection change it triggers rewrites the add caption
            // with a list name; currentList was still unset when the caption was built above.
            RefreshListCombo("initial");
        }

        // Methods
        private void btnNewList_Click(object sender, EventArgs e)
        {
            // The list is created by storing the placeholder entry "---------" under the fixed
            // name "1234".
            String strNewList = "1234";
            _dbAccess.newWatchListEntry(strNewList, "---------");
            // This reselects the previous position first; the next line then selects the new list
            // by exact name, or -1 if it is not found.
            RefreshListCombo(currentList);
            cmbWatchLists.Items.IndexOf(strNewList);
            cmbWatchLists.SelectedIndex = cmbWatchLists.FindStringExact(strNewList);
        }

        private void btnAddToList_Click(object sender, EventArgs e)
        {
            currentList = cmbWatchLists.Text;
            _dbAccess.newWatchListEntry(currentList, cgTTnumber);
            // The refresh reselects by the old index, so the list is selected again by name below.
            RefreshListCombo(currentList);
            Console.WriteLine("resttting selected list to " + currentList);
            Console.WriteLine("Finding ...."+ cmbWatchLists.FindStringExact(currentList).ToString());
            cmbWatchLists.SelectedIndex = cmbWatchLists.FindStringExact(currentList);
        }

        /// <summary>
        /// Pass "initial" to select the first list. The index of any other name is taken before the
        /// items are cleared, so it must already be in the combo. If the name is not found, the
        /// index is -1 and nothing is selected, as when there are no lists.
        /// </summary>
        private void RefreshListCombo(string linetoshow)
        {
            Console.WriteLine("refreshing List combo");
            int i;
            if (linetoshow == "initial")
            {
                i = 0;
            }
            else
            {
                i = cmbWatchLists.FindStringExact(linetoshow);
            }
            Console.WriteLine("Setting line " + linetoshow + "which is number " + i.ToString());
            cmbWatchLists.Items.Clear();
            List<String> templist = _dbAccess.GetWatchListList();
            foreach (String line in templist)
            {
                cmbWatchLists.Items.Add(line);
            }
            // For example, i = 4 with three lists gives index 2, the last list.
            cmbWatchLists.SelectedIndex = Math.Min(i, cmbWatchLists.Items.Count - 1);
        }

        private void cmbWatchLists_SelectedIndexChanged(object sender, EventArgs e)
        {
            Console.WriteLine("index changed ");
            currentList = cmbWatchLists.Text;
            DataTable lTable = _dbAccess.GetWatchListDataTable(cmbWatchLists.Text);
            dataGridView1.DataSource = lTable;
            // This assumes the table has at least one column; column 0 is stretched to the full
            // grid width.
            dataGridView1.Columns[0].Width = dataGridView1.Width;
            // This is only true when the form was opened with a valid film id.
            if (CheckIfValidTT(cgTTnumber))
            {
                btnAddToList.Text = "Add \n"
                    + targetFilm + "\n to list \n"
                        + currentList;
            }

            // The grid was just reloaded, so an entry must be clicked again before it can be
            // deleted.
            btnDeleteEntry.Enabled = false;
            btnDeleteList.Text = "Delete List : \n " + currentList;
        }

        private void btnDeleteList_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Delete list " + currentList + "?  \n Are you Sure?", "Delete a whole list!", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                _dbAccess.deleteWatchList(cmbWatchLists.Text);
                RefreshListCombo("initial");
            }
        }

        private void btnDeleteEntry_Click(object sender, EventArgs e)
        {

            int i = dataGridView1.CurrentCell.RowIndex;
            // Columns 1 and 2 give the entry's name and id; only the id is passed to the delete
            // call, not the list name.
            String actualName = dataGridView1.Rows[i].Cells[1].Value.ToString();
            String ttNumber = dataGridView1.Rows[i].Cells[2].Value.ToString();

            Console.WriteLine("deleteing entry  " + ttNumber + " - " + actualName);
            _dbAccess.deleteWatchListEntry(ttNumber);
            RefreshListCombo(currentList);

        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header, or the blank line for a new row, holds no entry.
            if (dataGridView1.CurrentCell == null || dataGridView1.CurrentCell.OwningRow.IsNewRow)
            {
                return;
            }
            int i = dataGridView1.CurrentCell.RowIndex;
            // Column 0 holds the name shown in the delete caption.
            String friendlyName = dataGridView1.Rows[i].Cells[0].Value.ToString();

            btnDeleteEntry.Enabled = true;
            btnDeleteEntry.Text = "Delete " +
                                "\n" 
                                + friendlyName + 
                                "\n" +
                                " from "  +"\n"
                                +currentList;
        }

        /// <summary>
        /// For example, "tt0111161" has length 9, starts with "tt" and its last seven characters
        /// parse, so it is valid. "TT0111161" is also valid after lowercasing. "tt01111610" has
        /// length 10, so it is rejected.
        /// </summary>
        private Boolean CheckIfValidTT(String ttNumber)
        {
            Boolean resultbool = true;

            if (string.IsNullOrEmpty(ttNumber))
            {
                resultbool = false;
            }
            else if (ttNumber.Length == 9)
            {
                ttNumber = ttNumber.ToLower();
                if (ttNumber.Substring(0, 2) != "tt")
                {
                    resultbool = false;
                }
                else
                {
                    String numbertocheck = ttNumber.Substring(2, 7);
                    int number;
                    if (Int32.TryParse(numbertocheck, out number) == true)
                    {
                        resultbool = true;
                    }
                    else
                    {
                        resultbool = false;
                    }
                }
            }
            else
            {
                resultbool = false;
            }
            return resultbool;
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
