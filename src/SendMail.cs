/*
 * Builds the mail dialog through InitializeComponent; the OK and Cancel buttons close it through
 * their DialogResult values, and the sender, subject, body template, SMTP host and preview box are
 * public fields for the opening code.
 */
using System;
using System.Windows.Forms;

namespace DVDProfileLoop
{
    public partial class SendMail : Form
    {
        public SendMail()
        {
            // Every control field is null until this call creates it.
            InitializeComponent();
        }

        private void SendFrom_TextChanged(object sender, EventArgs e)
        {

        }

        private void SendSubject_TextChanged(object sender, EventArgs e)
        {

        }

        private void SendCancel_Click(object sender, EventArgs e)
        {

        }

        private void SendOK_Click(object sender, EventArgs e)
        {

        }

        private void SendMessage_TextChanged(object sender, EventArgs e)
        {

        }

        private void PreviewMode_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
