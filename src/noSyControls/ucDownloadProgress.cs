/*
 * Lets a host report a copy in progress through two bars, one for folders and one for files, and a
 * status label.
 */
using System;
using System.Windows.Forms;

namespace noSyControls
{
    public partial class ucDownloadProgress : UserControl
    {
        public ucDownloadProgress()
        {
            InitializeComponent();
        }

        //percent of the job folders done
        public int progress1
        {
            get { return progressBar1.Value; }
            // The bars keep the default range of 0 to 100, so a value outside it makes the setter
            // throw.
            set { progressBar1.Value = value; }
        }

        //percent of the current folder's files copied
        public int progress2
        {
            get { return progressBar2.Value; }
            set { progressBar2.Value = value; }
        }

        public string statusMessage
        {
            get { return lblStatus.Text; }
            set { lblStatus.Text = value; }
        }
    }
}
