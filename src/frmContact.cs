/*
 * Builds a mailto link from the typed message and recent log lines and hands it to the shell,
 * which opens the user's mail program with the subject and body filled in.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using EASYnc_Lite.Properties;

namespace EASYnc_Lite
{
    /// <summary>
    /// Sends feedback through the user's mail program, with the last log entries under the
    /// message.
    /// </summary>
    public partial class frmContact : Form
    {
        public frmContact()
        {
            InitializeComponent();
        }

        internal string GetMailLink()
        {
            string body = txtMessage.Text + "\r\n\r\n" + Utilities.protocol.GetLastLogMessages();
            // Both the subject and the body are escaped with EscapeDataString, so spaces, "&" and
            // line breaks pass through the link intact.
            return "mailto:" + Settings.Default.string_FeedbackAddress +
                "?subject=" + Uri.EscapeDataString(Application.ProductName + " " + Application.ProductVersion) +
                "&body=" + Uri.EscapeDataString(body);
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                // The form closes only if starting the link succeeds. On an error it shows the
                // message and stays open, so the typed text is kept.
                Process.Start(GetMailLink());
                Close();
            }
            catch (Exception ex)
            {
                Utilities.ShowExceptionMessage(ex);
            }
        }
    }
}
