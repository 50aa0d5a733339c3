/*
 * Appends text lines to a log file, with start and stop markers that stamp a name and the local
 * date and time. If the file cannot be opened, the constructor shows a message box instead of
 * throwing and leaves the writer null. After that, every later call does nothing.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace HelpManagerCustomActions
{
    internal class FileLogger : IDisposable
    {
        private readonly System.IO.StreamWriter _logFile;

        public FileLogger(string fileName)
        {
            try
            {
                // The second argument (true) opens the file in append mode, so each run adds to
                // the existing log instead of replacing it.
                _logFile = new System.IO.StreamWriter(fileName, true);
            }
            catch (Exception ex)
            {
                string s = string.Format("fileName = {0}, \n\rException = {1}", fileName, ex.ToString());
                MessageBox.Show(s, "HelpViewer Register/Unregister", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public void WriteStartMarker(string markerName)
        {
            if (_logFile != null)
            {
                _logFile.WriteLine(string.Format(CultureInfo.CurrentUICulture, " --------- {0} --------- ", markerName));
                _logFile.WriteLine(string.Format(CultureInfo.CurrentUICulture,
                    " --- started on {0} {1} --- ", DateTime.Now.ToLongDateString(),
                    DateTime.Now.ToLongTimeString()));
            }
        }

        public void WriteStopMarker(string markerName)
        {
            if (_logFile != null)
            {
                // The clock is read once, so the printed date and time come from the same instant.
                var now = DateTime.Now;
                _logFile.WriteLine(string.Format(CultureInfo.CurrentUICulture, " --------- {0} --------- ",
                    markerName));
                _logFile.WriteLine(string.Format(CultureInfo.CurrentUICulture,
                    " --- finished on {0} {1} --- ", now.ToLongDateString(), now.ToLongTimeString()));
            }
        }

        public void Write(string textToWrite)
        {
            if (_logFile != null)
                _logFile.WriteLine(textToWrite);
        }

        #region implementation of IDisposable

        /// <summary>
        /// Flushes before disposing so buffered lines reach the disk. A logger whose file failed to
        /// open holds nothing to release.
        /// </summary>
        public void Dispose()
        {
            if (_logFile != null)
            {
                _logFile.Flush();
                (_logFile as IDisposable).Dispose();
            }
        }

        #endregion
    }
}
