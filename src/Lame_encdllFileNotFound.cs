using System.Windows.Forms;

namespace PelnoNix
{
    /// <summary>
    /// Tells that lame_enc.dll, which the exports need, is not in the Windows folder.
    /// </summary>
    public partial class Lame_encdllFileNotFound : Form
    {
        public Lame_encdllFileNotFound()
        {
            InitializeComponent();
        }
    }
}
