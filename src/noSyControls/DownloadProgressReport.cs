/*
 * Carries one progress update for a download: a percentage for directories, one for files and a
 * status message. Each value is stored as given with no range check, and every property can be
 * changed after construction.
 */
using System;

namespace noSyControls
{
    public class DownloadProgressReport
    {
        private int _directoriesPercent;
        private int _filesPercent;
        private string _statusMessage;

        public DownloadProgressReport(int directoriesPercent, int filesPercent, string statusMessage)
        {
            _directoriesPercent = directoriesPercent;
            _filesPercent = filesPercent;
            _statusMessage = statusMessage;
        }

        public int DirectoriesPercent
        {
            get { return _directoriesPercent; }
            set { _directoriesPercent = value; }
        }

        public int FilesPercent
        {
            get { return _filesPercent; }
            set { _filesPercent = value; }
        }

        public string StatusMessage
        {
            get { return _statusMessage; }
            set { _statusMessage = value; }
        }
    }
}
