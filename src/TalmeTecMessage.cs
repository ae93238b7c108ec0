/*
 * A form carrying two public flags, speechmessageflag and messageflag, which nothing in this class
 * reads or sets.
 */
using System.Windows.Forms;

namespace PelnoNix
{
    public partial class TalmeTecMessage : Form
    {
        public bool speechmessageflag;
        public bool messageflag;

        public TalmeTecMessage()
        {
            InitializeComponent();
        }
    }
}
