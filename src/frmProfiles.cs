/*
 * Shows the profile names from a DataTable passed to SetTable in a grid and lets the user
 * activate, rename, delete, export and import profiles. A rename runs through three grid events:
 * CellBeginEdit stores the old name, CellValidating strips characters not allowed in file names
 * and rejects empty or duplicate names, and CellEndEdit passes old and new name to
 * ProfilesObject.RenameProfile. Delete removes the table row and then the profile by name. Renames
 * and deletes use ProfilesObject, and only Activate uses mainWindow.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;


namespace EASYnc_Lite
{
    /// <summary>
    /// This class is used to show a window for editing profiles.
    /// </summary>
    public partial class frmProfiles : Form
    {
        /// <summary>
        /// Owner window; when it is null, Activate does nothing.
        /// </summary>
        public frmMain mainWindow = null;

        /// <summary>
        /// Table bound to the grid; Delete uses the grid's current row index as the index into this
        /// table.
        /// </summary>
        public DataTable tableProfiles;

        /// <summary>
        /// Profile set that receives renames and deletes; an import replaces it with the restored
        /// set.
        /// </summary>
        public Profiles ProfilesObject;

        /// <summary>
        /// Name the cell held when editing began, compared in CellEndEdit to decide whether a
        /// rename is needed.
        /// </summary>
        public string prevValue = "";

        public frmProfiles()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Column generation is turned off, so only ColumnName, bound to the table's Name column
        /// through DataPropertyName, is shown.
        /// </summary>
        public void SetTable(ref DataTable table)
        {
            tableProfiles = table;
            dataGridViewProfiles.AutoGenerateColumns = false;
            dataGridViewProfiles.DataSource = tableProfiles;
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            // Editing starts only when the grid has a current row; BeginEdit(true) selects the
            // whole name.
            if (dataGridViewProfiles.RowCount > 0 && dataGridViewProfiles.CurrentCell != null &&
                dataGridViewProfiles.CurrentCell.RowIndex >= 0)
            {
                dataGridViewProfiles.ReadOnly = false;
                dataGridViewProfiles.BeginEdit(true);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dataGridViewProfiles.RowCount > 0 && dataGridViewProfiles.CurrentCell != null &&
                dataGridViewProfiles.CurrentCell.RowIndex >= 0)
            {
                // Nothing is deleted unless the user answers OK.
                if (MessageBox.Show(Properties.Settings.Default.msg_AskDeleteProfile, Application.ProductName, MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    int index = dataGridViewProfiles.CurrentCell.RowIndex;
                    if (index >= 0)
                    {
                        // The name is read from the grid before the row is deleted and is the key
                        // used to delete the profile.
                        string profileName = dataGridViewProfiles.Rows[index].Cells["ColumnName"].Value.ToString();
                        // Delete the row in the grid.
                        tableProfiles.Rows[index].Delete();
                        // Delete the profile.
                        ProfilesObject.DeleteProfile(profileName);
                    }
                }
            }
            // Focus returns to the grid whether or not anything was deleted.
            this.dataGridViewProfiles.Select();
        }

        /// <summary>
        /// Storing the old name here lets CellEndEdit tell RenameProfile which profile to rename.
        /// </summary>
        private void dataGridViewProfiles_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (dataGridViewProfiles.Columns[e.ColumnIndex].Name == "ColumnName")
            {
                prevValue = dataGridViewProfiles.Rows[e.RowIndex].Cells["ColumnName"].Value.ToString();
            }
        }

        private void dataGridViewProfiles_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewProfiles.Columns[e.ColumnIndex].Name == "ColumnName")
            {
                string newValue = dataGridViewProfiles.Rows[e.RowIndex].Cells["ColumnName"].Value.ToString();
                // A rename happens only if the name changed; editing "Home" and leaving "Home"
                // makes no call.
                if (prevValue != newValue)
                    ProfilesObject.RenameProfile(prevValue, newValue);
            }
        }

        private void dataGridViewProfiles_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only a name cell in edit mode is checked, so moving through cells without editing
            // triggers no validation.
            if (dataGridViewProfiles.Columns[e.ColumnIndex].Name == "ColumnName" && dataGridViewProfiles.Rows[e.RowIndex].Cells[e.ColumnIndex].IsInEditMode)
            {
                string cellValue = e.FormattedValue.ToString();
                // Strip off all the problematic characters.
                foreach (char c in Path.GetInvalidFileNameChars())
                {
                    // Each invalid file name character is removed; for example "a/b" becomes "ab",
                    // and the cleaned text is written back into the cell.
                    cellValue = cellValue.Replace(c.ToString(), "");
                }
                ((DataGridView)sender).CurrentCell.Value = cellValue;
                
                // Cancel edit if an empty value or a value which already exists
                // in one of the other rows has been entered.
                if (String.IsNullOrEmpty(cellValue))
                {
                    Utilities.ShowMessage(Application.ProductName, Properties.Settings.Default.msg_ErrEmptyProfileName);
                    // Cancelling keeps the cell in edit mode until a valid name is entered.
                    e.Cancel = true;
                }
                else
                {
                    dataGridViewProfiles.Rows[e.RowIndex].ErrorText = "";
                }
                
                foreach (DataGridViewRow row in dataGridViewProfiles.Rows)
                {
                    // The cleaned name is compared exactly, so case matters, with every other
                    // row's name.
                    if (row.Index != e.RowIndex && row.Cells[e.ColumnIndex].Value.ToString() == cellValue)
                    {
                        Utilities.ShowMessage(Application.ProductName, Properties.Settings.Default.msg_ErrEmptyProfileName);
                        e.Cancel = true;
                    }
                }
            }
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            // Activation needs both the owner window and a current cell.
            if (mainWindow != null && dataGridViewProfiles.CurrentCell != null)
            {
                int index = dataGridViewProfiles.CurrentCell.RowIndex;
                if (index >= 0)
                {
                    string profileName = dataGridViewProfiles.Rows[index].Cells["ColumnName"].Value.ToString();
                    // The profile is activated by name, then the main window reloads its tasks
                    // from it.
                    Profiles.ActivateProfile(profileName);
                    // Update tabs.
                    mainWindow.LoadTasksFromProfile();
                }
            }
        }

        private void frmProfiles_Load(object sender, EventArgs e)
        {
            // The flag stays set while the dialog is open and is cleared in FormClosing.
            Processing.DialogOpen = true;
            // "%1" in the log text is replaced by the window title.
            Log.AddToProtocol((int)LogProtocol.enAction.DIALOG, Properties.Settings.Default.msg_Log_DialogOpened.Replace("%1", this.Text));
        }

        private void frmProfiles_FormClosing(object sender, FormClosingEventArgs e)
        {
            Processing.DialogOpen = false;
            Log.AddToProtocol((int)LogProtocol.enAction.DIALOG, Properties.Settings.Default.msg_Log_DialogClosed.Replace("%1", this.Text));
        }

        /// <summary>
        /// Opens a save dialog and writes the profiles into a profile file.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            try
            {
                // The export set is read before the save dialog opens and is written only if the
                // user confirms a file.
                Profiles profilesToExport = new Profiles();
                // A new Profiles points the shared profile list at its own table, so the list goes
                // back to the live profiles' table.
                Profiles.tableProfiles = Profiles.ProfilesObject.GetProfileList();
                profilesToExport.ReadProfiles();
                DialogResult result = this.saveFileDialogProfiles.ShowDialog();
                if (result == DialogResult.OK)
                {
                    profilesToExport.WriteProfiles(saveFileDialogProfiles.FileName);
                }
            }
            catch(Exception ex)
            {
                // Any error from reading or writing is shown in a message box instead of
                // propagating.
                Utilities.ShowMessage(Application.ProductName, ex.Message);
            }
        }

        /// <summary>
        /// Opens an open dialog and reads the profiles from a profile file.
        /// </summary>
        private void buttonRestore_Click(object sender, EventArgs e)
        {
            try
            {
                Profiles restoredProfiles = new Profiles();
                // The shared list is reset as in export, before the file dialog opens.
                Profiles.tableProfiles = Profiles.ProfilesObject.GetProfileList();
                DialogResult result = this.openFileDialogProfiles.ShowDialog();
                if (result == DialogResult.OK)
                {
                    if (MessageBox.Show(Properties.Settings.Default.msg_AskRestoreProfile, Application.ProductName, MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        // The active device profile is saved before the file is read so it can be
                        // activated again in the restored set.
                        string oldProfile = Profiles.currentDeviceProfile;
                        restoredProfiles.ReadProfiles(openFileDialogProfiles.FileName);
                        // Replacing the static set makes other code use the restored profiles.
                        Profiles.ProfilesObject = restoredProfiles;
                        // Renames and deletes in this dialog go to the restored set from now on.
                        ProfilesObject = restoredProfiles;
                        Profiles.ActivateProfile(oldProfile);
                        // The grid is rebound to whatever table the shared list holds after
                        // reading and activation.
                        SetTable(ref Profiles.tableProfiles);
                    }
                }
            }
            catch (Exception ex)
            {
                Utilities.ShowMessage(Application.ProductName, ex.Message);
            }
        }
    }
}
