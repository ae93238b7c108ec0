/*
 * Burn-to-CD window around a DataCDWriter2: files added or removed in lstFiles are mirrored into
 * the writer, its progress and error events go to the frmWrite dialog only while cmdWrite_Click
 * holds it in writeForm, and errOperation records that an error was raised.
 */
using System;
using System.Windows.Forms;
using NCTDATACDWRITER2Lib;

namespace PelnoNix
{
    public partial class frmMain : Form
    {
        public DataCDWriter2 pWriter;
        public bool errOperation;
        private frmWrite writeForm;

        public frmMain()
        {
            InitializeComponent();
            pWriter = new DataCDWriter2Class();
            pWriter.Register("USER", "KEY");
            pWriter.OperationProgress += new OperationProgressEventHandler(pWriter_OperationProgress);
            pWriter.Error += new ErrorEventHandler(pWriter_Error);
            RefreshDiscInfo();
        }

        /// <summary>
        /// True only with at least one file listed and a disc not finalized; otherwise it shows the
        /// first reason that applies, an empty list taking precedence, and returns false.
        /// </summary>
        public bool DiscWritable()
        {
            string reason = null;
            if (lstFiles.Items.Count == 0) reason = "Add the files to write first.";
            else if (pWriter.discFinalized) reason = "The disc is finalized: it takes no more sessions.";
            if (reason == null) return true;
            MessageBox.Show(reason, "Burn to CD", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        public void RefreshDiscInfo()
        {
            lblDiscInfo.Text = "Disc: " + pWriter.sessionCount + " session(s), " + pWriter.discUsedBlocks + " blocks used"
                + (pWriter.discFinalized ? ", finalized" : "");
        }

        /// <summary>
        /// Progress arriving while no write dialog is open is dropped.
        /// </summary>
        private void pWriter_OperationProgress(int percent)
        {
            if (writeForm != null) writeForm.OperationProgress(percent);
        }

        private void pWriter_Error(string message)
        {
            // Set on any writer error and never cleared in this class, so it stays true for the
            // life of the form.
            errOperation = true;
            if (writeForm != null) writeForm.OperationProgress(0);
            MessageBox.Show(message, "Burn to CD", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            // Opens in the recording output folder kept on frmMainRecord.
            openFileDialog1.InitialDirectory = frmMainRecord.MOutputFileName;
            if (openFileDialog1.ShowDialog(this) != DialogResult.OK) return;
            // No duplicate check: choosing a listed file again adds it a second time to both the
            // list and the writer.
            foreach (string file in openFileDialog1.FileNames)
            {
                lstFiles.Items.Add(file);
                pWriter.AddFile(file);
            }
        }

        private void cmdRemove_Click(object sender, EventArgs e)
        {
            if (lstFiles.SelectedItem == null) return;
            // The writer is told the path text; with duplicate entries, Items.Remove takes out the
            // first matching entry rather than necessarily the selected one.
            pWriter.RemoveFile((string)lstFiles.SelectedItem);
            lstFiles.Items.Remove(lstFiles.SelectedItem);
        }

        private void cmdWrite_Click(object sender, EventArgs e)
        {
            // writeForm is set only while the modal dialog runs so the event handlers above can
            // reach it; once it is disposed it is reset to null and later events are ignored.
            using (writeForm = new frmWrite())
            {
                writeForm.ShowDialog(this);
            }
            writeForm = null;
            Enabled = true; // Mono leaves the owner disabled when a modal form hides itself (frmWrite's Cancel)
        }
    }
}
