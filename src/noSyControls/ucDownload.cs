/*
 * Lists the job folders found under a given folder in a check list, each line read from the
 * folder's info file when present or else the folder name. jobFolders is filled in step with the
 * list items, so a checked index maps back to its folder path. On Download the checked paths are
 * copied into jobList before DownloadJob is raised, so handlers read the selection from jobList.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace noSyControls
{
    public partial class ucDownload : UserControl
    {
        #region events
        public event EventHandler DownloadJob;
        public event EventHandler CancelDownloadJob;
        #endregion

        //full paths of the job folders ticked for download
        public List<string> jobList = new List<string>();
        //full paths of the job folders listed, in the order of the list
        private List<string> jobFolders = new List<string>();

        public ucDownload()
        {
            InitializeComponent();
        }

        public string DownloadMessage
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        //list each fetched job folder below folder
        public void ShowJobs(string folder)
        {
            // Both are cleared together so list indexes and folder paths stay aligned.
            clbJobs.Items.Clear();
            jobFolders.Clear();
            // A missing folder leaves the list empty, and it is still shown.
            if (Directory.Exists(folder))
            {
                foreach (string dir in Directory.GetDirectories(folder))
                {
                    string infostr = Path.GetFileName(dir);
                    // A folder named news with an info file holding "News, depth 2" is listed as
                    // that text; without the file it is listed as "news".
                    if (File.Exists(dir + "\\noSyInfo.noSyInfo"))
                    {
                        infostr = File.ReadAllText(dir + "\\noSyInfo.noSyInfo");
                    }
                    jobFolders.Add(dir);
                    clbJobs.Items.Add(infostr);
                }
            }
            clbJobs.Show();
        }

        public void HideJobs()
        {
            clbJobs.Hide();
        }

        public void EnableButtons()
        {
            btnDownload.Enabled = true;
            btnCancel.Enabled = true;
        }

        public void DisableButtons()
        {
            btnDownload.Enabled = false;
            btnCancel.Enabled = false;
        }

        /// <summary>
        /// Leaves Cancel usable while Download is blocked.
        /// </summary>
        public void DisableDownload()
        {
            btnDownload.Enabled = false;
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // A fresh list each time, so a list a handler kept from an earlier click is not
            // changed; paths follow the order of the list.
            jobList = new List<string>();
            foreach (int index in clbJobs.CheckedIndices)
            {
                jobList.Add(jobFolders[index]);
            }
            DownloadJob.Invoke(this, new EventArgs());
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CancelDownloadJob.Invoke(this, new EventArgs());
        }
    }
}
