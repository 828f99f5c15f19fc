/*
 * Previews one sync task before it runs. Preview copies the task row into the static curTask and
 * the header fields, then shows the form modally. When the form is shown, it runs
 * Processing.CompareRootFolders. While that runs, a 500 ms timer appends rows from
 * Processing.tableComparedFiles to the list, using rowsFilled to know where to resume; the timer
 * can only tick while window messages are being processed. After a Success result, the remaining
 * rows are filled in; any other result closes the form. CreateFilesView, FillFilesView and
 * DrawFilesView each read the same column flags and must agree on column order and count.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EASYnc_Lite.Properties;

namespace EASYnc_Lite
{
    /// <summary>
    /// Summary description for frmPreview.
    /// </summary>
    public partial class frmPreview : Form
    {
        /// <summary>
        /// Set by Preview and read by the Shown handler, FillFilesView and btnRun_Click, so Preview
        /// must run before the form is shown. It is passed by ref to CompareRootFolders, which may
        /// replace it.
        /// </summary>
        public static DataRow curTask;

        /// <summary>
        /// How many rows of the compared table FillFilesView has gone through; rows without file
        /// names get no item, so this can be more than the item count.
        /// </summary>
        private int rowsFilled = 0;

        public frmPreview()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            // Columns must exist before FillFilesView adds sub-items or DrawFilesView sets widths
            // by index.
            CreateFilesView();
        }

        public void CreateFilesView()
        {
            string flags = Utilities.rk_ShownColumnsStatus;
            // Pads short flag strings so indexes 0 to 6 exist. For example, "01" becomes
            // "011111111", so every missing flag counts as shown.
            if (flags.Length < 7) flags = flags + "1111111";
            bool showDateTime = (flags[0].ToString() == "1");
            bool showFileSize = (flags[1].ToString() == "1");
            bool showLastEdited = (flags[2].ToString() == "1");
            bool showEqual = (flags[3].ToString() == "1");
            bool showDifferent = (flags[4].ToString() == "1");
            bool showDevicesOlder = (flags[5].ToString() == "1");
            bool showDevicesOnly = (flags[6].ToString() == "1");

            // Clearing first keeps repeated calls from adding the columns twice.
            this.FilesView.Columns.Clear();

            ColumnHeader columnNameDesktop = new ColumnHeader();
            columnNameDesktop.Text = Settings.Default.frmPreview_columnDesktopFileName;
            ColumnHeader columnSizeDesktop = new ColumnHeader();
            columnSizeDesktop.Text = Settings.Default.frmPreview_columnDesktopFileSize;
            columnSizeDesktop.TextAlign = HorizontalAlignment.Right;
            ColumnHeader columnDateDesktop = new ColumnHeader();
            columnDateDesktop.Text = Settings.Default.frmPreview_columnDesktopFileDate;
            ColumnHeader columnAction = new ColumnHeader();
            columnAction.Text = Settings.Default.frmPreview_columnAction;
            ColumnHeader columnNameDevice = new ColumnHeader();
            columnNameDevice.Text = Settings.Default.frmPreview_columnDeviceFileName;
            ColumnHeader columnSizeDevice = new ColumnHeader();
            columnSizeDevice.Text = Settings.Default.frmPreview_columnDeviceFileSize;
            columnSizeDevice.TextAlign = HorizontalAlignment.Right;
            ColumnHeader columnDateDevice = new ColumnHeader();
            columnDateDevice.Text = Settings.Default.frmPreview_columnDeviceFileDate;

            // The order is desktop name, optional size, optional date, action, device name,
            // optional size, optional date. FillFilesView adds sub-items in exactly this order.
            FilesView.Columns.Add(columnNameDesktop);
            if (showFileSize) FilesView.Columns.Add(columnSizeDesktop);
            if (showLastEdited) FilesView.Columns.Add(columnDateDesktop);
            FilesView.Columns.Add(columnAction);
            FilesView.Columns.Add(columnNameDevice);
            // The device size and date columns follow the same flags as the desktop ones, as
            // DrawFilesView assumes.
            if (showFileSize) FilesView.Columns.Add(columnSizeDevice);
            if (showLastEdited) FilesView.Columns.Add(columnDateDevice);

            DrawFilesView();
        }

        /// <summary>
        /// Appends one item per compared row from startIndex on. A startIndex of zero or less
        /// clears the list and rebuilds it from the first row.
        /// </summary>
        public void FillFilesView(int startIndex)
        {
            try
            {
                string flags = Utilities.rk_ShownColumnsStatus;
                if (flags.Length < 7) flags = flags + "1111111";
                bool showDateTime = (flags[0].ToString() == "1");
                bool showFileSize = (flags[1].ToString() == "1");
                bool showLastEdited = (flags[2].ToString() == "1");
                bool showEqual = (flags[3].ToString() == "1");
                bool showDifferent = (flags[4].ToString() == "1");
                bool showDevicesOlder = (flags[5].ToString() == "1");
                bool showDevicesOnly = (flags[6].ToString() == "1");
                if (startIndex <= 0)
                {
                    startIndex = 0;
                    FilesView.Items.Clear();
                }
                DataTable table = Processing.tableComparedFiles;
                string name = "";
                ListViewItem item;
                for (int i = startIndex; i < table.Rows.Count; i++)
                {
                    // Rows with no file name on either side get no item, but they are still
                    // counted in rowsFilled.
                    if (table.Rows[i]["DesktopFileName"].ToString().Trim().Length == 0 &&
                        table.Rows[i]["PocketFileName"].ToString().Trim().Length == 0)
                        continue;
                    if (table.Rows[i]["DesktopFileName"].ToString().Trim().Length > 0)
                    {
                        name =
                            table.Rows[i]["DesktopFullPath"].ToString() + "\\" +
                            table.Rows[i]["DesktopFileName"].ToString();
                        // Strips the task's desktop root from the front of the path. For example,
                        // DesktopPath "C:\Data" has 7 characters, so "C:\Data\Sub\a.txt" becomes
                        // "\Sub\a.txt". Capping the cut at the name's length minus one leaves at
                        // least one character.
                        name = name.Substring(Math.Min(curTask["DesktopPath"].ToString().Length, name.Length - 1));
                        item = new ListViewItem(name);
                    }
                    else
                    {
                        item = new ListViewItem("");
                    }
                    if (showFileSize) item.SubItems.Add(table.Rows[i]["DesktopFileSize"].ToString());
                    if (showLastEdited) item.SubItems.Add(table.Rows[i]["DesktopLastEdited"].ToString());
                    item.SubItems.Add(table.Rows[i]["Action"].ToString());
                    if (table.Rows[i]["PocketFileName"].ToString().Trim().Length > 0)
                    {
                        name =
                            Path.GetDirectoryName(table.Rows[i]["PocketFullPath"].ToString()) + "\\" +
                            table.Rows[i]["PocketFileName"].ToString();
                        // Only the parent folder of PocketPath is cut off, so the task's own
                        // device folder stays in the shown path. For example, with PocketPath
                        // "\Docs\Sync", the parent "\Docs" has 5 characters, and
                        // "\Docs\Sync\a.txt" shows as "\Sync\a.txt".
                        name = name.Substring(Math.Min(Path.GetDirectoryName(curTask["PocketPath"].ToString()).Length,
                                                       name.Length - 1));
                        item.SubItems.Add(name);
                    }
                    else
                    {
                        item.SubItems.Add("");
                    }
                    if (showFileSize)
                        item.SubItems.Add(table.Rows[i]["PocketFileSize"].ToString());
                    if (showLastEdited)
                        item.SubItems.Add(table.Rows[i]["PocketLastEdited"].ToString());
                    // FilesView_ItemChecked reads the source row back from Tag.
                    item.Tag = table.Rows[i];
                    item.Checked = Convert.ToBoolean(table.Rows[i]["Do"]);
                    FilesView.Items.Add(item);
                }
                // Resumes after the table's last row on the next call, not after the last item,
                // because skipped rows add no item.
                rowsFilled = table.Rows.Count;
                lblFilesCnt.Text = Processing.toSync_Files.ToString();
                // Shows Processing.toSync_Kbytes divided by 1024.
                lblKbytesCnt.Text = Convert.ToString(Processing.toSync_Kbytes/1024);
            }
            catch (Exception exc)
            {
                Utilities.ShowExceptionMessage(exc, false);
            }
        }

        private void DrawFilesView()
        {
            int w;
            try
            {
                string flags = Utilities.rk_ShownColumnsStatus;
                if (flags.Length < 7) flags = flags + "1111111";
                bool showDateTime = (flags[0].ToString() == "1");
                bool showFileSize = (flags[1].ToString() == "1");
                bool showLastEdited = (flags[2].ToString() == "1");

                // Leaves 50 pixels out of the list width before the columns are shared out.
                w = FilesView.Width - 50;

                int actionWidth = 25, sizeWidth, dateWidth;
                if (showFileSize) sizeWidth = 50; else sizeWidth = 0;
                if (showLastEdited) dateWidth = 115; else dateWidth = 0;

                // The two name columns split what the fixed columns leave. For example, a
                // 498-pixel list with all columns gives w = 448 and (448 - 100 - 230) / 2 = 59 per
                // name column. With neither size nor date, each gets 224.
                int maxWidth = (w - sizeWidth*2 - dateWidth*2)/2;
                // The count 7, 5 or 3 matches the columns CreateFilesView adds for the same flags.
                int columns = 7;
                if (!showFileSize) columns = columns - 2;
                if (!showLastEdited) columns = columns - 2;

                try
                {
                    switch (columns)
                    {
                        case 7:
                            FilesView.Columns[0].Width = maxWidth;
                            FilesView.Columns[1].Width = sizeWidth;
                            FilesView.Columns[2].Width = dateWidth;
                            FilesView.Columns[3].Width = actionWidth;

                            FilesView.Columns[4].Width = maxWidth;
                            FilesView.Columns[5].Width = sizeWidth;
                            FilesView.Columns[6].Width = dateWidth;
                            break;
                        // With five columns exactly one of size or date is shown, so positions 1
                        // and 4 hold whichever it is.
                        case 5:
                            FilesView.Columns[0].Width = maxWidth;
                            if (showFileSize)
                                FilesView.Columns[1].Width = sizeWidth;
                            else
                                FilesView.Columns[1].Width = dateWidth;
                            FilesView.Columns[2].Width = actionWidth;

                            FilesView.Columns[3].Width = maxWidth;
                            if (showFileSize)
                                FilesView.Columns[4].Width = sizeWidth;
                            else
                                FilesView.Columns[4].Width = dateWidth;
                            break;
                        case 3:
                            FilesView.Columns[0].Width = maxWidth;
                            FilesView.Columns[1].Width = actionWidth;
                            FilesView.Columns[2].Width = maxWidth;
                            break;
                    }
                }
                catch (Exception exc)
                {
                    // A width set on a missing column index only reaches the debug output.
                    Debug.WriteLine(exc.Message);
                }
            }
            catch (Exception e)
            {
                Utilities.ShowExceptionMessage(e, false);
            }
        }

        /// <summary>
        /// ShowDialog blocks until the form closes, so comparison, preview and any run all happen
        /// inside this call.
        /// </summary>
        public void Preview(ref DataRow row, int TaskIndex)
        {
            try
            {
                curTask = row;
                lblTaskTitle.Text = row["Name"].ToString();

                txtAction.Text = Processing.GetSyncMethodName(Convert.ToInt32(row["SyncMethod"]));
                txtDevicePath.Text = row["PocketPath"].ToString();
                txtDesktopPath.Text = row["DesktopPath"].ToString();

                txtFilter.Text = row["SyncMask"].ToString();
                // A DBNull in Recursive counts as unchecked.
                chkProcessSubfolders.Checked = !Convert.IsDBNull(row["Recursive"]) && Convert.ToBoolean(row["Recursive"]);
                // The counts stay blank until FillFilesView sets them.
                lblFilesCnt.Text = "";
                lblKbytesCnt.Text = "";

                ShowDialog();
            }
            catch (Exception e)
            {
                Utilities.ShowExceptionMessage(e, false);
            }
        }

        private void frmPreview_Load(object sender, EventArgs e)
        {
            try
            {
                // Restores the outer size saved by frmPreview_FormClosing. Any error while
                // restoring is ignored and the designer values stay.
                Size = new Size(Settings.Default.frmPreview_ClientSize.Width, Settings.Default.frmPreview_ClientSize.Height);
                Location = Settings.Default.frmPreview_Location;
            }
            catch
            {
            }
            // Processing.DialogOpen stays true until frmPreview_FormClosing sets it back to false.
            Processing.DialogOpen = true;
            Log.AddToProtocol((int)LogProtocol.enAction.DIALOG, Settings.Default.msg_Log_DialogOpened.Replace("%1", this.Text));
        }

        private void frmPreview_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Saves the outer size and position read back by frmPreview_Load. Errors while
                // saving are ignored so closing still completes.
                Settings.Default.frmPreview_ClientSize = Size;
                Settings.Default.frmPreview_Location = Location;
                Settings.Default.Save();
            }
            catch
            {
            }
            Processing.DialogOpen = false;
            Log.AddToProtocol((int)LogProtocol.enAction.DIALOG, Settings.Default.msg_Log_DialogClosed.Replace("%1", this.Text));
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            // Runs the sync for this task's ID to completion before the form closes.
            Processing.SynchronizeAllFolders(curTask["ID"].ToString());
            Close();
        }

        private void FilesView_SizeChanged(object sender, EventArgs e)
        {
            // FilesView is anchored on all sides, so resizing the form changes its width and the
            // column widths are recomputed.
            DrawFilesView();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Any check change made by the user is undone. The checkbox is forced back to the row's DO
        /// value, and rows with an empty Action are always unchecked.
        /// </summary>
        private void FilesView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (((DataRow)e.Item.Tag)["Action"].ToString() != "")
            {
                e.Item.Checked = Convert.ToBoolean(((DataRow)e.Item.Tag)["DO"]);
            }
            else
            {
                e.Item.Checked = false;
            }
        }

        private void timerAsinUpdateList_Tick(object sender, EventArgs e)
        {
            // Stops the timer while it works so ticks cannot pile up, and restarts it afterwards.
            timerAsinUpdateList.Stop();
            if (rowsFilled < Processing.tableComparedFiles.Rows.Count)
            {
                // Appends only rows added since the last fill, then selects and scrolls to the
                // newest item.
                FillFilesView(rowsFilled);
                FilesView.SelectedIndices.Clear();
                if (FilesView.Items.Count > 0)
                {
                    FilesView.SelectedIndices.Add(FilesView.Items.Count - 1);
                    FilesView.EnsureVisible(FilesView.Items.Count - 1);
                }

                // Processes pending window messages so the new items are painted.
                Application.DoEvents();
            }
            timerAsinUpdateList.Start();
        }

        private void frmPreview_Shown(object sender, EventArgs e)
        {
            // Log entries written during the comparison carry this task's Id, until the context is
            // cleared below.
            Log.Context = curTask["Id"].ToString();
            // The timer starts before the comparison so rows can show up while it is still
            // running.
            timerAsinUpdateList.Start();
            lblWait.Visible = true;
            // Both buttons stay disabled until CompareRootFolders returns.
            btnCancel.Enabled = false;
            btnRun.Enabled = false;
            int processResult = Processing.CompareRootFolders(ref curTask);
            timerAsinUpdateList.Stop();
            lblWait.Visible = false;
            btnCancel.Enabled = true;
            btnRun.Enabled = true;

            switch (processResult)
            {
                // These results add no rows; the check after the switch closes the form.
                case ((int)Processing.ReturnCode.Success_with_break):
                    break;
                case ((int)Processing.ReturnCode.Thread_aborted):
                    break;
                case ((int)Processing.ReturnCode.Exception):
                    break;
                case ((int)Processing.ReturnCode.Success):
                    // Adds the rows that arrived after the last tick.
                    FillFilesView(rowsFilled);
                    FilesView.SelectedIndices.Clear();
                    if (FilesView.Items.Count > 0)
                    {
                        FilesView.SelectedIndices.Add(FilesView.Items.Count - 1);
                        FilesView.EnsureVisible(FilesView.Items.Count - 1);
                    }
                    break;
            }
            Log.Context = "";
            // Any result other than Success closes the preview without running the sync.
            if (processResult != (int)Processing.ReturnCode.Success)
            {
                Close();
            }
        }

        private void lblFilesCnt_Click(object sender, EventArgs e)
        {
        }
    }
}
