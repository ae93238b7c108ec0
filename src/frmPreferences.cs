/*
 * Edits the output folder and file-name suffix held statically on frmMainRecord: Load copies them
 * into the boxes and OK writes them back unchecked, so any other close keeps the old values.
 */
using System;
using System.Windows.Forms;

namespace PelnoNix
{
    public partial class frmPreferences : Form
    {
        public frmPreferences()
        {
            InitializeComponent();
        }

        private void frmPreferences_Load(object sender, EventArgs e)
        {
            txtOutputFolder.Text = frmMainRecord.MOutputFileName;
            txtSuffix.Text = frmMainRecord.MOutputFileNameSuffix;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            frmMainRecord.MOutputFileName = txtOutputFolder.Text;
            frmMainRecord.MOutputFileNameSuffix = txtSuffix.Text;
        }
    }
}
