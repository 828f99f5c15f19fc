using System;
using System.Data;
using System.IO;
using System.Linq;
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
            File.WriteAllText(Path.Combine(device, "note.txt"), "not a folder");

            frmPocketBrowser browser = new frmPocketBrowser();
            browser.Show();
            TreeNode rootNode = browser.treeFolders.Nodes[0];
            Assert.Equal(new[] { "Music", "Photos" }, new[] { rootNode.Nodes[0].Text, rootNode.Nodes[1].Text });
            Assert.Equal(2, rootNode.Nodes.Count);
            rootNode.Nodes[1].Expand();
            browser.treeFolders.SelectedNode = rootNode.Nodes[1].Nodes[0];
            browser.DialogResult = DialogResult.OK;
            browser.Close();
            Assert.Equal("\\Photos\\2024\\", browser.txtPocketPath.Text);

            browser = new frmPocketBrowser();
            browser.Show();
            browser.treeFolders.SelectedNode = browser.treeFolders.Nodes[0].Nodes[0];
            browser.DialogResult = DialogResult.Cancel;
            browser.Close();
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
            Timer closer = new Timer();
            closer.Interval = 100;
            closer.Tick += (sender, e) =>
            {
                if (files.Items.Count < 2 || !preview.Visible) return;
                seen = files.Items.Cast<ListViewItem>().Select(item => item.SubItems[0].Text + " " + item.SubItems[3].Text + " " + item.SubItems[4].Text).ToArray();
                preview.Close();
            };
            closer.Start();

            preview.Preview(ref task, 0);
            closer.Stop();

            Assert.Equal(new[] { " << \\device.txt", "\\pc.txt >> " }, seen);
            Assert.False(File.Exists(Path.Combine(device, "pc.txt")));
        }
    }
}
