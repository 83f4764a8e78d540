/*
 * Reports the outcome of a download to the PSP and leaves closing to the host, which it signals
 * through CloseDownloadJobsComplete.
 */
using System;
using System.Windows.Forms;

namespace noSyControls
{
    public partial class ucDownloadJobs : UserControl
    {
        public event EventHandler CloseDownloadJobsComplete;

        public ucDownloadJobs()
        {
            InitializeComponent();
        }

        public string ResultMessage
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Invoke on an event nobody subscribed to throws.
            CloseDownloadJobsComplete.Invoke(this, new EventArgs());
        }
    }
}
