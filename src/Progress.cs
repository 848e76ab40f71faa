using System.Windows.Forms;

namespace DVDProfileLoop
{
    public partial class Progress : Form
    {
        /// <summary>
        /// Shows how far a run or preview has got; KeyPreview hands its key presses to the form.
        /// </summary>
        public Progress()
        {
            InitializeComponent();
        }
    }
}
