/*
 * Writes one row per Print call to a per-day file. The clock is read once so that a row's time and
 * its file agree, and calls on the same instance are serialized.
 */
using System;
using System.IO;

namespace Class
{
    /// <summary>
    /// Appends time-stamped rows to a dated file, Path + PrefixFileName + "_yyyyMMdd.log", and
    /// writes HeaderText first when the file is new.
    /// </summary>
    class MonitoringLog
    {
        private string m_sPrefixFileName = string.Empty;
        private string m_sPath = string.Empty;
        private string m_sHeaderText = string.Empty;

        public string PrefixFileName
        {
            get { return m_sPrefixFileName; }
            set { m_sPrefixFileName = value; }
        }

        public string Path
        {
            get { return m_sPath; }
            set { m_sPath = value; }
        }

        public string HeaderText
        {
            get { return m_sHeaderText; }
            set { m_sHeaderText = value; }
        }

        public void Print(string sMsg)
        {
            DateTime now = DateTime.Now;
            // Path is joined with no separator, so it must end in one, and the first row after
            // midnight starts a new file.
            string sFile = m_sPath + m_sPrefixFileName + "_" + now.ToString("yyyyMMdd") + ".log";

            lock (this)
            {
                Directory.CreateDirectory(m_sPath);
                // This is checked before the writer creates the file; if it were checked after,
                // the header would never be written.
                bool bNew = !File.Exists(sFile);
                using (StreamWriter sw = new StreamWriter(sFile, true))
                {
                    if (bNew)
                    {
                        sw.WriteLine("TIME" + m_sHeaderText);
                    }
                    // sMsg and HeaderText carry their own leading separators.
                    sw.WriteLine(now.ToString("HH:mm:ss.fff") + sMsg);
                }
            }
        }
    }
}
