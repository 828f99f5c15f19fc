using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace EASYnc_Lite
{
    /// <summary>
    /// Helpers shared by the forms and the sync engine: the log window, messages, paths and
    /// objects kept in a row's byte[] column.
    /// </summary>
    public class Utilities
    {
        /// <summary>
        /// What a click on the last balloon does.
        /// </summary>
        public enum TrayPopupId { None, CheckUpdateMessage }

        /// <summary>
        /// The program's one log window. The main window hides it on close, so its rows are kept.
        /// </summary>
        public static frmProtocol protocol = new frmProtocol();

        /// <summary>
        /// The main window's tray icon that shows the balloons; null until the main window is
        /// made.
        /// </summary>
        public static NotifyIcon trayIcon = null;
        public static TrayPopupId trayPopupId = TrayPopupId.None;

        /// <summary>
        /// The preview's seven column flags, one "0" or "1" each.
        /// </summary>
        public static string rk_ShownColumnsStatus = "1111111";

        public static void ShowMessage(string caption, string text)
        {
            ShowMessage(caption, text, 0, TrayPopupId.None);
        }

        public static void ShowMessage(string caption, string text, int icon)
        {
            ShowMessage(caption, text, icon, TrayPopupId.None);
        }

        /// <summary>
        /// Shows a balloon that does not block; icon is a ToolTipIcon value.
        /// </summary>
        public static void ShowMessage(string caption, string text, int icon, TrayPopupId popupId)
        {
            trayPopupId = popupId;
            if (trayIcon != null)
                trayIcon.ShowBalloonTip(5000, caption, text, (ToolTipIcon)icon);
        }

        public static void ShowExceptionMessage(Exception ex)
        {
            ShowExceptionMessage(ex, true);
        }

        /// <summary>
        /// Logs the exception as an error. With modal, a message box shows it; without, a balloon,
        /// so that a running comparison is not held up.
        /// </summary>
        public static void ShowExceptionMessage(Exception ex, bool modal)
        {
            Log.AddToProtocol(0, ex.Message);
            if (modal)
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                ShowMessage(Properties.Settings.Default.label_ProductName, ex.Message, (int)ToolTipIcon.Error);
        }

        /// <summary>
        /// One form for a path: '/' becomes '\' and doubled separators collapse.
        /// </summary>
        public static string CheckPath(string path)
        {
            path = path.Replace("/", "\\");
            while (path.Contains("\\\\"))
                path = path.Replace("\\\\", "\\");
            return path;
        }

        public static void StoreObject(object obj, DataRow row, string column)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, obj);
                row[column] = stream.ToArray();
            }
        }

        /// <summary>
        /// Returns null for an empty cell or for data that cannot be read back.
        /// </summary>
        public static object RestoreObject(DataRow row, string column)
        {
            try
            {
                byte[] data = row[column] as byte[];
                if (data == null || data.Length == 0) return null;
                using (MemoryStream stream = new MemoryStream(data))
                    return new BinaryFormatter().Deserialize(stream);
            }
            catch
            {
                return null;
            }
        }
    }
}
