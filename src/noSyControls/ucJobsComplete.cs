/*
 * Shows the result of a fetch, and when OK is clicked it raises CloseJobsComplete so the host can
 * dismiss the panel.
 */
using System;
using System.Windows.Forms;

namespace noSyControls
{
    public partial class ucJobsComplete : UserControl
    {
        public event EventHandler CloseJobsComplete;

        public ucJobsComplete()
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
            // Throws if no handler is attached.
            CloseJobsComplete.Invoke(this, new EventArgs());
        }
    }
}
