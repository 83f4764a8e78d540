/*
 * Shows a message whose heading is the name of its MessageType, and closes through CloseMessage
 * when OK is clicked.
 */
using System;
using System.Windows.Forms;

namespace noSyControls
{
    public partial class ucMessage : UserControl
    {
        /// <summary>
        /// Error is the only named type.
        /// </summary>
        public enum MessageTypes { Error }

        public event EventHandler CloseMessage;

        private MessageTypes _MessageType;

        public ucMessage()
        {
            InitializeComponent();
        }

        //the type of message is shown as the heading
        public MessageTypes MessageType
        {
            get { return _MessageType; }
            set
            {
                _MessageType = value;
                // The heading stays blank until this setter runs, because the field's default of
                // Error is never written to it otherwise.
                lblHeading.Text = value.ToString();
            }
        }

        public string ResultMessage
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            CloseMessage.Invoke(this, new EventArgs());
        }
    }
}
