/*
 * Asks whether to remove the selected job. Yes raises RemoveJob and No raises CancelRemoveJob, and
 * the removal itself is left to the host.
 */
using System;
using System.Windows.Forms;

namespace noSyControls
{
    public partial class ucRemoveJob : UserControl
    {
        #region events
        public event EventHandler RemoveJob;
        public event EventHandler CancelRemoveJob;
        #endregion

        public ucRemoveJob()
        {
            InitializeComponent();
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            // Each button needs a subscriber, or Invoke throws.
            RemoveJob.Invoke(this, new EventArgs());
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            CancelRemoveJob.Invoke(this, new EventArgs());
        }
    }
}
