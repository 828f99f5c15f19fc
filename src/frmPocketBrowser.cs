using System;
using System.Windows.Forms;
using OpenNETCF.Desktop.Communication;
using RAPIFileAttributes = OpenNETCF.Desktop.Communication.RAPI.RAPIFileAttributes;

namespace EASYnc_Lite
{
    /// <summary>
    /// Picks a folder on the device. txtPocketPath holds the chosen folder with a closing "\",
    /// or nothing after Cancel.
    /// </summary>
    public partial class frmPocketBrowser : Form
    {
        public frmPocketBrowser()
        {
            InitializeComponent();
        }

        private void frmPocketBrowser_Load(object sender, EventArgs e)
        {
            // A node's Tag is its device path without the closing "\"; the root's is "".
            TreeNode root = new TreeNode("\\");
            root.Tag = "";
            treeFolders.Nodes.Add(root);
            LoadFolders(root);
            root.Expand();
        }

        /// <summary>
        /// Lists the node's subfolders. Each gets a placeholder child, so that it can be opened
        /// and its own subfolders are read then.
        /// </summary>
        private void LoadFolders(TreeNode node)
        {
            node.Nodes.Clear();
            FileList folders = frmMain.m_rapi.EnumFiles(node.Tag + "\\*", true);
            folders.Sort();
            foreach (FileInformation folder in folders)
            {
                if (((RAPIFileAttributes)folder.FileAttributes & RAPIFileAttributes.Directory) != RAPIFileAttributes.Directory) continue;
                TreeNode child = node.Nodes.Add(folder.FileName);
                child.Tag = node.Tag + "\\" + folder.FileName;
                child.Nodes.Add("");
            }
        }

        private void treeFolders_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == null) LoadFolders(e.Node);
            }
            catch (Exception ex)
            {
                Utilities.ShowExceptionMessage(ex);
            }
        }

        private void treeFolders_AfterSelect(object sender, TreeViewEventArgs e)
        {
            txtPocketPath.Text = e.Node.Tag + "\\";
        }

        private void frmPocketBrowser_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK) txtPocketPath.Text = "";
        }
    }
}
