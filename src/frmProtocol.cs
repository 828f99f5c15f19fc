/*
 * Keeps an in-memory log of typed messages tagged with an upper-cased context and shows it in a
 * grid through a BindingSource filter. The filter combines the three toolbar toggles with
 * ContextFilter. Callers set Context before AddToProtocol and ContextFilter before setFilter runs,
 * which happens on construction, on each toggle click and on activation.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EASYnc_Lite
{
    public partial class frmProtocol : Form
    {
        public frmProtocol()
        {
            InitializeComponent();
            setFilter();
        }
        /// <summary>
        /// Compared after upper-casing and trimming; single quotes are doubled so the value fits
        /// inside the filter's string literal.
        /// </summary>
        public string ContextFilter = "";
        public string Context = "";
        public void ClearProtocol()
        {
            // Uses the grid's own filter expression, so only the currently visible rows are
            // deleted; hidden types and other contexts stay.
            DataRow[] rows = dataSetProtocol.Tables["Protocol"].Select(filter.Filter);
            foreach (DataRow row in rows)
            {
                row.Delete();
            }
        }
        public void AddToProtocol(int type, string message)
        {
            DataRow row = dataSetProtocol.Tables["Protocol"].NewRow();
            // Types 0 and 1 keep their value; any other number, such as 5 or -1, is stored as 2 so
            // the message toggle still covers it.
            if (type == 0)
            {
                row["Image"] = Properties.Resources.SmallError;
                row["Type"] = type;
            }
            else if (type == 1)
            {
                row["Image"] = Properties.Resources.SmallWarning;
                row["Type"] = type;
            }
            else
            {
                row["Image"] = Properties.Resources.SmallMessage;
                row["Type"] = 2;
            }
            row["Time"] = DateTime.Now;
            // Line breaks are flattened so each entry fits on one grid row: "a\r\nb" becomes "a
            // b".
            row["Message"] = message.Replace("\n", " ").Replace("\r", "");
            row["Context"] = Context.ToUpper();
            dataSetProtocol.Tables["Protocol"].Rows.Add(row);
        }
        public string GetLastLogMessages()
        {
            // Reads up to the last 10 rows in table order, ignoring filter and context, and joins
            // their messages with no separator.
            int max_messages = 10;
            int start;
            string last_log_message = "";
            try
            {
                // With 25 rows, start is 15 and indices 15 to 24 are read; with 4 rows, all are
                // read.
                if (dataSetProtocol.Tables["Protocol"].Rows.Count < max_messages)
                    start = 0;
                else
                    start = dataSetProtocol.Tables["Protocol"].Rows.Count - max_messages;
                for (int index = start; index < dataSetProtocol.Tables["Protocol"].Rows.Count; index++)
                {
                    last_log_message += dataSetProtocol.Tables["Protocol"].Rows[index]["Message"].ToString();
                }
                return last_log_message;
            }
            catch
            {
                // Any row that cannot be read makes the whole result empty.
                return "";
            }
        }
        internal void setFilter()
        {
            string value = "";
            if (toolStripButtonErrors.Checked)
                value += " or type=0";
            if (toolStripButtonWarnings.Checked)
                value += " or type=1";
            if (toolStripButtonMessages.Checked)
                value += " or type=2";
            // Each checked type adds " or type=N", and Substring(4) drops the leading " or ". With
            // none checked, "1=0" matches no row.
            if (value.Length > 5)
                value = value.Substring(4);
            else
                value = "1=0";

            // With only errors checked and ContextFilter "sync", this gives "(type=0) and Context
            // = 'SYNC'".
            value = "(" + value + ") and Context = '" + ContextFilter.ToUpper().Trim().Replace("'", "''") + "'";

            filter.Filter = value;

        }

        private void protocolGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void toolStripButtonMessages_Click(object sender, EventArgs e)
        {
            toolStripButtonMessages.Checked = !toolStripButtonMessages.Checked;
            setFilter();
        }

        private void toolStripButtonErrors_Click(object sender, EventArgs e)
        {
            toolStripButtonErrors.Checked = !toolStripButtonErrors.Checked;
            setFilter();
        }

        private void toolStripButtonWarnings_Click(object sender, EventArgs e)
        {
            toolStripButtonWarnings.Checked = !toolStripButtonWarnings.Checked;
            setFilter();
        }
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                saveFileDialog1.Filter = "XML|*.xml";
                // Proposes a name built from the product name and version, starting in the desktop
                // folder.
                saveFileDialog1.FileName = Application.ProductName + " " + Application.ProductVersion + " Log.xml";
                saveFileDialog1.SupportMultiDottedExtensions = true;
                saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                // Writes the whole DataSet, not just the filtered rows.
                if (saveFileDialog1.ShowDialog() == DialogResult.OK && saveFileDialog1.FileName.Trim().Length > 0)
                    dataSetProtocol.WriteXml(saveFileDialog1.FileName);
            }
            catch (Exception ex)
            {
                Utilities.ShowExceptionMessage(ex);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearProtocol();
        }

        private void toolStripProtocol_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Reapplies the filter so a ContextFilter set while the form was inactive takes effect.
        /// </summary>
        private void frmProtocol_Activated(object sender, EventArgs e)
        {
            setFilter();
        }
    }
}
