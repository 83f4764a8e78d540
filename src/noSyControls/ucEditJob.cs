/*
 * Edits an existing job. PopulateJobEditor fills the fields from a Job. Save checks them with the
 * add form's check and raises EditJob with the new values. Cancel raises CancelEditJob.
 */
using System;
using System.Windows.Forms;
using noSyClasses;

namespace noSyControls
{
    public partial class ucEditJob : UserControl
    {
        #region events
        public delegate void EditJobEventHandler(object sender, EditJobEventArgs e);
        public event EditJobEventHandler EditJob;
        public event EventHandler CancelEditJob;
        #endregion

        public ucEditJob()
        {
            InitializeComponent();
        }

        //fill the fields from the selected job
        public void PopulateJobEditor(Job job)
        {
            lblError.Text = "";
            txtTitle.Text = job.Title;
            txtURL.Text = job.URL;
            // Depth has a minimum of 1 and the default maximum of 100, so a MaxDepth outside that
            // makes this throw.
            numDepth.Value = job.MaxDepth;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            lblError.Text = ucAddJob.CheckJob(txtTitle.Text, txtURL.Text);
            // CheckJob yields an empty string for valid input. Any other text stays shown as the
            // error and no event is raised.
            if (lblError.Text == "")
            {
                EditJob.Invoke(this, new EditJobEventArgs(txtTitle.Text, txtURL.Text, (int)numDepth.Value));
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CancelEditJob.Invoke(this, new EventArgs());
        }
    }

    public class EditJobEventArgs : AddJobEventArgs
    {
        public EditJobEventArgs(string title, string url, int maxDepth) : base(title, url, maxDepth)
        {
        }
    }
}
