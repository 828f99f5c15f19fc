using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EASYnc_Lite;
using OpenNETCF.Desktop.Communication;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EASYnc_Lite.Tests
{
    /// <summary>
    /// A desktop folder and a device folder (the device stand-in's) under a new temporary folder,
    /// a fresh task table, and the profile files kept in that folder.
    /// </summary>
    public class SyncTestBase : IDisposable
    {
        protected readonly string root;
        protected readonly string desktop;
        protected readonly string device;

        public SyncTestBase()
        {
            root = Path.Combine(Path.GetTempPath(), "easysync-" + Guid.NewGuid().ToString("N"));
            desktop = Path.Combine(root, "desktop");
            device = Path.Combine(root, "Device");
            Directory.CreateDirectory(desktop);
            Directory.CreateDirectory(device);
            Environment.SetEnvironmentVariable("EASYSYNC_DEVICE_FOLDER", device);
            Profiles.tableProfiles_XMLFileUser = Path.Combine(root, "user", "profiles.xml");
            Profiles.tableProfiles_XMLFile = Path.Combine(root, "profiles.xml");
            Profiles.ProfilesObject = new Profiles();
            Profiles.currentDeviceProfile = "";
            frmMain.m_rapi = new RAPI();
            Processing.tableTasks = Profiles.ProfilesObject.GetProfile("test");
            Processing.isRunning = false;
            Processing.DialogOpen = false;
        }

        protected DataRow AddTask(DataTable table, string syncMethod, string pocketPath)
        {
            DataRow task = table.NewRow();
            task["Name"] = "task";
            task["DesktopPath"] = desktop;
            task["PocketPath"] = pocketPath;
            task["SyncMethod"] = syncMethod;
            task["SyncMask"] = "*.*";
            table.Rows.Add(task);
            return task;
        }

        protected static string Write(string path, string text, DateTime lastWrite)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            File.SetLastWriteTime(path, lastWrite);
            return path;
        }

        /// <summary>
        /// A form's control, by the name of its field.
        /// </summary>
        protected static T Control<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Presses the button, which shows a modal dialog, and hands each new dialog to drive once it
        /// is shown, one after the other; closes it after drive if drive left it open, and rethrows
        /// what drive threw.
        /// </summary>
        protected static void PressWithDialog<TDialog>(Button button, Action<TDialog> drive) where TDialog : Form
        {
            List<Form> handled = Application.OpenForms.Cast<Form>().ToList();
            Exception failure = null;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                TDialog dialog = Application.OpenForms.OfType<TDialog>().FirstOrDefault(form => form.Visible && !handled.Contains(form));
                if (dialog == null) return;
                handled.Add(dialog);
                try { drive(dialog); }
                catch (Exception ex) { failure = ex; }
                if (dialog.Visible) dialog.Close();
            };
            timer.Start();
            button.PerformClick();
            timer.Stop();
            if (failure != null) throw failure;
        }

        public void Dispose()
        {
            try { Directory.Delete(root, true); } catch { }
        }
    }
}
