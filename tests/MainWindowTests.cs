using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PelnoNix.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartRunsLoadToItsEnd()
        {
            // Without the volume file, Load falls back to its defaults; a volume of 10 is
            // expected.
            File.Delete(Ui.TrackIni);
            using (Dialogs dialogs = new Dialogs())
            using (frmMainRecord form = Ui.Start())
            {
                // Load must open no dialog at all.
                Assert.Empty(dialogs.Seen);
                Assert.Equal(10, form.trkBarVolume.Value);
                Assert.Equal(2, form.trkBarVolume.Minimum);
                Assert.Equal("Normal", Ui.Get<ComboBox>(form, "comboBox1").Text);
                Assert.True(Directory.Exists(frmMainRecord.MOutputFileName));
                Assert.Equal("Start", form.btnRecord.Tag);
                Assert.False(form.btnPlay_0.Enabled);
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "exportToMP3ToolStripMenuItem1").Enabled);
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "burnToCDToolStripMenuItem1").Enabled);
                Assert.NotNull(Ui.Get<Panel>(form, "panelTrackBarandSpectrum").BackgroundImage);
            }
        }
    }
}
