// Stand-in replacement for the vendor library SGLibrary, written from this project's call sites.
using System;
using System.IO;
using System.Text;

namespace SGLibrary.Framework.Log
{
    public enum LogLevel
    {
        Debug,
        Info,
        Error
    }

    public interface ISimpleLog
    {
        void Info(object message);
        void Error(object message);
        void Error(object message, Exception ex);
        /// <summary>Whether the log can be written.</summary>
        bool IsCanRecord();
    }

    /// <summary>Appends timestamped lines to a text file.</summary>
    public class SimpleLogImpl_Text : ISimpleLog
    {
        private readonly object sync = new object();
        private readonly string file;
        private readonly LogLevel level;
        private readonly bool canRecord;

        /// <param name="file">the log file</param>
        /// <param name="append">keep what the file holds; otherwise it is emptied first</param>
        /// <param name="pushTime">kept for the callers' signature; every line is written at once</param>
        /// <param name="level">the lowest level written</param>
        public SimpleLogImpl_Text(string file, bool append, int pushTime, LogLevel level)
        {
            this.file = file;
            this.level = level;
            try
            {
                string dir = Path.GetDirectoryName(Path.GetFullPath(file));
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                using (new FileStream(file, append ? FileMode.Append : FileMode.Create, FileAccess.Write, FileShare.ReadWrite)) { }
                canRecord = true;
            }
            catch
            {
                canRecord = false;
            }
        }

        public bool IsCanRecord()
        {
            return canRecord;
        }

        public void Info(object message)
        {
            Write(LogLevel.Info, message, null);
        }

        public void Error(object message)
        {
            Write(LogLevel.Error, message, null);
        }

        public void Error(object message, Exception ex)
        {
            Write(LogLevel.Error, message, ex);
        }

        private void Write(LogLevel messageLevel, object message, Exception ex)
        {
            if (!canRecord || messageLevel < level) return;
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + messageLevel.ToString().ToUpper() + "] "
                + message + (ex == null ? null : Environment.NewLine + ex) + Environment.NewLine;
            lock (sync)
            {
                try
                {
                    File.AppendAllText(file, line, Encoding.UTF8);
                }
                catch
                {
                }
            }
        }
    }

    /// <summary>A log that records nothing.</summary>
    public class EmptyLog : ISimpleLog
    {
        public void Info(object message) { }
        public void Error(object message) { }
        public void Error(object message, Exception ex) { }
        public bool IsCanRecord() { return false; }
    }
}
