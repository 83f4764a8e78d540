/*
 * Collects a title, URL and depth for a new job, checks them with CheckJob, and hands a valid
 * entry to listeners through the AddJob event before resetting the fields; Cancel clears any error
 * and raises CancelAddJob.
 */
using System;
using System.Windows.Forms;

namespace noSyControls
{
    public partial class ucAddJob : UserControl
    {
        #region events
        public delegate void AddJobEventHandler(object sender, AddJobEventArgs e);
        public event AddJobEventHandler AddJob;
        public event EventHandler CancelAddJob;
        #endregion

        public ucAddJob()
        {
            InitializeComponent();
        }

        //returns why a job can't be fetched, or an empty string if it can
        public static string CheckJob(string title, string url)
        {
            // Trim makes a title of only spaces count as empty; the checks run in order, so only
            // the first problem is reported.
            if (title.Trim() == "")
            {
                return "Please enter a title for the job.";
            }
            if (!url.StartsWith("http://") && !url.StartsWith("https://"))
            {
                return "The URL must start with http:// or https://";
            }
            return "";
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            lblError.Text = CheckJob(txtTitle.Text, txtURL.Text);
            // An empty message means the job is valid; otherwise the message stays on screen and
            // no event is raised.
            if (lblError.Text != "")
            {
                return;
            }
            // Built before the fields are reset so the entered values are kept; the depth box has
            // a minimum of 1, so MaxDepth is at least 1.
            AddJobEventArgs args = new AddJobEventArgs(txtTitle.Text, txtURL.Text, (int)numDepth.Value);

            //clear the fields for the next job
            txtTitle.Text = "";
            txtURL.Text = "http://";
            numDepth.Value = 1;

            // Raised after the reset, so a handler sees the form ready for the next job.
            AddJob.Invoke(this, args);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            lblError.Text = "";
            CancelAddJob.Invoke(this, new EventArgs());
        }
    }

    public class AddJobEventArgs : EventArgs
    {
        private string _Title;
        public string Title
        {
            get { return _Title; }
        }

        private string _URL;
        public string URL
        {
            get { return _URL; }
        }

        private int _MaxDepth;
        public int MaxDepth
        {
            get { return _MaxDepth; }
        }

        public AddJobEventArgs(string title, string url, int maxDepth)
        {
            this._Title = title;
            this._URL = url;
            this._MaxDepth = maxDepth;
        }
    }
}
