using System.Windows.Forms;

namespace DVDProfileLoop
{
    public partial class GetTag : Form
    {
        /// <summary>
        /// Asks for the tag whose profiles are processed; OK closes it through its DialogResult.
        /// </summary>
        public GetTag()
        {
            InitializeComponent();
        }
    }
}
