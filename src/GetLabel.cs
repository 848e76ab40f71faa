using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DVDProfileLoop
{
    public partial class GetLabel : Form
    {
        /// <summary>
        /// The run dialog. The list view holds the profiles with OK, Cancel and Options; Options
        /// swaps the list for the fields with Preview, Program..., Check all, Clear all, OK and
        /// Back. The plug-in itself sets up the list and preview views.
        /// </summary>
        public GetLabel()
        {
            InitializeComponent();
        }

        private void ShowList()
        {
            ProfileData.Hide();
            Preview.Hide();
            button4.Hide();
            button5.Hide();
            button7.Hide();
            button8.Hide();
            button9.Hide();
            button10.Hide();
            button11.Hide();
            ResultList.Show();
            button1.Show();
            button2.Show();
            button3.Show();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            ResultList.Hide();
            Preview.Hide();
            button1.Hide();
            button2.Hide();
            button3.Hide();
            ProfileData.Show();
            button4.Show();
            button5.Show();
            button7.Show();
            button8.Show();
            button9.Show();
            button10.Show();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            filePath.ShowDialog();
        }

        /// <summary>
        /// The chosen program goes into ProgramCalled, and a .bat or .wsf ticks the fields it names.
        /// </summary>
        private void filePath_FileOk(object sender, CancelEventArgs e)
        {
            ProgramCalled.Text = filePath.FileName;
            if (filePath.FileName.ToLower().Contains(".bat"))
            {
                XMLio.BATParmsFind(filePath.FileName, ref ProfileData);
            }
            else if (filePath.FileName.ToLower().Contains(".wsf"))
            {
                XMLio.WSFParmsFind(filePath.FileName, ref ProfileData);
            }
        }

        private void button7_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < ProfileData.Items.Count; i++)
            {
                ProfileData.SetItemChecked(i, true);
            }
        }

        private void button8_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < ProfileData.Items.Count; i++)
            {
                ProfileData.SetItemChecked(i, false);
            }
        }

        private void button10_Click(object sender, EventArgs e)
        {
            ShowList();
        }

        private void button11_Click(object sender, EventArgs e)
        {
            ShowList();
        }
    }
}
