/*
 * Drives the dialogs directly, without the main window. The folder browser must list only device
 * folders and give back a path only after OK. The contact form must put the message and the recent
 * log into a mailto link. The preview must list the planned actions without copying, and its list
 * must grow once per file. Its columns must follow the stored flags. The preview blocks while it
 * is open, so a timer reads the list and then closes the window.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EASYnc_Lite;
using EASYnc_Lite.Properties;
using Xunit;

namespace EASYnc_Lite.Tests
{
    public class DialogTests : SyncTestBase
    {
        [Fact]
        public void PocketBrowserHandsBackTheChosenFolderAndNothingAfterCancel()
        {
            Directory.CreateDirectory(Path.Combine(device, "Music"));
            Directory.CreateDirectory(Path.Combine(device, "Photos", "2024"));
            // A file in the device root, which must not appear among the two folder nodes.
            File.WriteAllText(Path.Combine(device, "note.txt"), "not a folder");

            frmPocketBrowser browser = new frmPocketBrowser();
            browser.Show();
            TreeNode rootNode = browser.treeFolders.Nodes[0];
            Assert.Equal(new[] { "Music", "Photos" }, new[] { rootNode.Nodes[0].Text, rootNode.Nodes[1].Text });
            Assert.Equal(2, rootNode.Nodes.Count);
            // Expanding raises BeforeExpand, which loads the children of Photos so that 2024 can
            // be selected.
            rootNode.Nodes[1].Expand();
            browser.treeFolders.SelectedNode = rootNode.Nodes[1].Nodes[0];
            browser.DialogResult = DialogResult.OK;
            browser.Close();
            // The path returned has a backslash at both ends, built from the nodes from the root
            // down to the chosen folder.
            Assert.Equal("\\Photos\\2024\\", browser.txtPocketPath.Text);

            browser = new frmPocketBrowser();
            browser.Show();
            browser.treeFolders.SelectedNode = browser.treeFolders.Nodes[0].Nodes[0];
            browser.DialogResult = DialogResult.Cancel;
            browser.Close();
            // After Cancel the text stays empty, even though a folder was selected.
            Assert.Equal("", browser.txtPocketPath.Text);
        }

        [Fact]
        public void ContactMailLinkHoldsTheMessageAndTheLastLogLines()
        {
            Log.AddToProtocol(0, "Cannot copy the file: a.txt");
            frmContact contact = new frmContact();
            contact.txtMessage.Text = "It stopped & did not resume";

            string link = contact.GetMailLink();

            Assert.StartsWith("mailto:" + Settings.Default.string_FeedbackAddress + "?subject=", link);
            // The message contains an ampersand, which would split the query if left unescaped, so
            // the link must hold its escaped form.
            Assert.Contains(Uri.EscapeDataString("It stopped & did not resume"), link);
            Assert.Contains(Uri.EscapeDataString("Cannot copy the file: a.txt"), link);
        }
            [Fact]
        public void PreviewListsWhatARunWillDo()
        {
            Write(Path.Combine(desktop, "pc.txt"), "pc", DateTime.Now);
            Write(Path.Combine(device, "device.txt"), "device", DateTime.Now);
            DataRow task = AddTask(Processing.tableTasks, "1", "\\*.*");
            frmPreview preview = new frmPreview();
            ListView files = preview.FilesView;
            string[] seen = null;
            // A Windows Forms timer runs on the UI thread while Preview blocks; it reads the list
            // once it holds both files and then closes the window, which lets Preview return.
            Timer closer = new Timer();
            closer.Interval = 100;
            closer.Tick += (sender, e) =>
            {
                if (files.Items.Count < 2 || !preview.Visible) return;
                // Subitems 0, 3 and 4 are the desktop name, the action and the device name, so a
                // device-only file reads " << \device.txt".
                seen = files.Items.Cast<ListViewItem>().Select(item => item.SubItems[0].Text + " " + item.SubItems[3].Text + " " + item.SubItems[4].Text).ToArray();
                preview.Close();
            };
            closer.Start();

            preview.Preview(ref task, 0);
            closer.Stop();

            Assert.Equal(new[] { " << \\device.txt", "\\pc.txt >> " }, seen);
            // The preview only lists the actions: the desktop file must not reach the device.
            Assert.False(File.Exists(Path.Combine(device, "pc.txt")));
        }

        private static void TickListUpdate(frmPreview preview)
        {
            // Calls the preview's private timer handler through reflection, so the list update can
            // be stepped without waiting for the timer.
            typeof(frmPreview).GetMethod("timerAsinUpdateList_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(preview, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void PreviewListGrowsByEachFileOnceWhileTheComparisonRuns()
        {
            // A folder to make on the device is a row with no file name, and so no item.
            Directory.CreateDirectory(Path.Combine(desktop, "empty"));
            DataRow task = AddTask(Processing.tableTasks, "1", "\\*.*");
            // The static curTask is set before the comparison, as the preview's list update uses
            // it.
            frmPreview.curTask = task;
            Processing.CompareRootFolders(ref task);
            frmPreview preview = new frmPreview();
            TickListUpdate(preview);
            // The only result so far is the folder row, which adds no item.
            Assert.Empty(preview.FilesView.Items);

            Write(Path.Combine(desktop, "sub", "a.txt"), "a", DateTime.Now);
            Processing.CompareRootFolders(ref task);
            preview = new frmPreview();
            TickListUpdate(preview);
            // A second tick must not add the file again.
            TickListUpdate(preview);
            Assert.Single(preview.FilesView.Items);
        }

        [Fact]
        public void PreviewColumnsFollowTheStoredFlags()
        {
            try
            {
                // Sizes hidden: neither side shows a size column.
                Utilities.rk_ShownColumnsStatus = "1011111";
                Assert.Equal(new[] { Settings.Default.frmPreview_columnDesktopFileName, Settings.Default.frmPreview_columnDesktopFileDate, Settings.Default.frmPreview_columnAction, Settings.Default.frmPreview_columnDeviceFileName, Settings.Default.frmPreview_columnDeviceFileDate },
                    new frmPreview().FilesView.Columns.Cast<ColumnHeader>().Select(column => column.Text));

                // No stored flags: every column shows.
                Utilities.rk_ShownColumnsStatus = "";
                Assert.Equal(7, new frmPreview().FilesView.Columns.Count);
            }
            finally
            {
                // Restores every column, so that later tests see the full set.
                Utilities.rk_ShownColumnsStatus = "1111111";
            }
        }
    }
}
