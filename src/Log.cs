namespace EASYnc_Lite
{
    /// <summary>
    /// Writes to the log window, Utilities.protocol. Types: 0 error, 1 warning, 2 message,
    /// 12 dialog.
    /// </summary>
    public class Log
    {
        /// <summary>
        /// The task ID that new entries carry, so the log window can show one task's entries.
        /// </summary>
        public static string Context
        {
            get { return Utilities.protocol.Context; }
            set { Utilities.protocol.Context = value; }
        }

        public static void AddToProtocol(int type, string message)
        {
            Utilities.protocol.AddToProtocol(type, message);
        }
    }

    public class LogProtocol
    {
        public enum enAction { DIALOG = 12 }
    }
}
