using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NCTDATACDWRITER2Lib;
using Xunit;

namespace PelnoNix.Tests
{
    public class BurnTests : IDisposable
    {
        private const string Installed = ":\\Program Files\\NCT\\DiscWriter2\\Redist\\NCTDataCDWriter2.dll";
        private readonly string home = Environment.CurrentDirectory, folder = Ui.NewFolder(), disc;

        public BurnTests()
        {
            Environment.CurrentDirectory = folder;
            disc = Path.Combine(folder, "disc");
            Environment.SetEnvironmentVariable("PELNONIX_CD_DISC", disc);
            File.Copy(typeof(DataCDWriter2Class).Assembly.Location, Installed);
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = home;
            Environment.SetEnvironmentVariable("PELNONIX_CD_DISC", null);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void BurnWithoutTheWriterInstalledShowsTalmeTecMessage()
        {
            File.Delete(Installed);
            Assert.Contains(Burn(new double[0]), s => s.Contains("NCT DiscWriter2) is not installed"));
        }

        [Fact]
        public void WriteCopiesTheListedRecordingsToTheDisc()
        {
            var speeds = new List<object>();
            List<string> seen = Burn(new[] { 0.1, 0.2 }, setUp: w => speeds.AddRange(Ui.Get<ComboBox>(w, "cmbSpeed").Items.Cast<object>()));
            Assert.Equal(new short[] { 48, 32, 24, 16, 8, 4, 2, 1 }, speeds.Cast<short>());
            foreach (string name in new[] { "1.wav", "2.wav" })
                Assert.Equal(File.ReadAllBytes(Path.Combine(frmMainRecord.MOutputFileName, name)), File.ReadAllBytes(Path.Combine(disc, name)));
            Assert.Contains(seen, s => s.Contains("Writing is completed!") && s.Contains("| 14 |"));
            Assert.Contains(seen, s => s.Contains("Disc: 1 session(s), 14 blocks used"));
        }

        [Fact]
        public void TestWriteLeavesTheDiscAsItWas()
        {
            List<string> seen = Burn(new[] { 0.1 }, setUp: w => Ui.Get<CheckBox>(w, "chkTestWrite").Checked = true);
            Assert.Contains(seen, s => s.Contains("Writing is completed!"));
            Assert.False(Directory.Exists(disc));
        }

        [Fact]
        public void CancelStopsTheWrite()
        {
            List<string> seen = Burn(new[] { 2.0 },
                setUp: w => { ComboBox speeds = Ui.Get<ComboBox>(w, "cmbSpeed"); speeds.SelectedIndex = speeds.Items.Count - 1; },
                writing: w => { if (Ui.Get<Button>(w, "cmdCancel").Enabled) Press(w, "cmdCancel"); });
            Assert.Contains(seen, s => s.Contains("Writing was cancelled."));
            Assert.DoesNotContain(seen, s => s.Contains("Writing is completed!"));
            Assert.Empty(Directory.GetFileSystemEntries(disc));
        }

        [Fact]
        public void WriteWithNoFileListedIsRefused()
        {
            Assert.Contains(Burn(new double[0]), s => s.Contains("Add the files to write first."));
            Assert.False(Directory.Exists(disc));
        }

        [Fact]
        public void AFinalizedDiscTakesNoMoreSessions()
        {
            List<string> seen = Burn(new[] { 0.1 }, 2, w => Ui.Get<CheckBox>(w, "chkFinalizeCD").Checked = true);
            Assert.Contains(seen, s => s.Contains("The disc is finalized: it takes no more sessions."));
            Assert.Contains(seen, s => s.Contains("Disc: 1 session(s), 5 blocks used, finalized"));
        }

        /// <summary>
        /// File › Burn to CD as the menu runs it, with recordings of these lengths in the recordings folder:
        /// frmMain lists them (Add) and opens frmWrite (Write), which is set up, written as many times as asked
        /// (its Write button), then closed (Cancel), as is frmMain. Returns the dialogs seen.
        /// </summary>
        private List<string> Burn(double[] seconds, int writes = 1, Action<frmWrite> setUp = null, Action<frmWrite> writing = null)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext()); // the window thread's, not xunit's
            string[] names = seconds.Select((s, i) => (i + 1) + ".wav").ToArray();
            Func<Form, bool> fileDialog = Ui.FileNames(names);
            bool listed = false, opened = false;
            int pressed = 0;
            using (var dialogs = new Dialogs(form =>
            {
                if (form != Application.OpenForms.Cast<Form>().Last(f => f.Modal && f.Visible)) return true;
                frmMain main = form as frmMain;
                frmWrite write = form as frmWrite;
                if (main != null)
                {
                    if (!listed && names.Length > 0) { listed = true; Press(main, "cmdAdd"); }
                    else if (!opened) { opened = true; Press(main, "cmdWrite"); }
                    else main.Close();
                    return true;
                }
                if (write == null) return fileDialog(form);
                if (pressed == 0)
                {
                    Ui.Call(write, "frmWrite_Activated", write, EventArgs.Empty); // no window manager activates it under Xvfb
                    if (setUp != null) setUp(write);
                }
                if (!Ui.Get<Button>(write, "cmdWrite").Enabled) { if (writing != null) writing(write); }
                else Press(write, pressed++ < writes ? "cmdWrite" : "cmdCancel");
                return true;
            }))
            using (frmMainRecord record = Ui.Start())
            {
                for (int i = 0; i < names.Length; i++) Ui.WriteWav(Path.Combine(frmMainRecord.MOutputFileName, names[i]), seconds[i]);
                Ui.Call(record, "menuFileBurn_Click", record, EventArgs.Empty);
                return dialogs.Seen;
            }
        }

        /// <summary>Clicks the button from the message loop, so that a dialog it opens does not block the answering.</summary>
        private static void Press(Form form, string button)
        {
            form.BeginInvoke((Action)(() => Ui.Click(form, button)));
        }
    }
}
