using System.IO;
using System.Linq;
using System.Windows.Forms;
using Un4seen.Bass;
using Xunit;

namespace PelnoNix.Tests
{
    public class PlaybackTests
    {
        /// <summary>
        /// Paths set by the latest StartWithFiles. Tests of one class run one at a time under
        /// xUnit, so these are not shared between running tests.
        /// </summary>
        private static string a, b;

        /// <summary>Starts the window and opens two WAV files of one second through File › Open.</summary>
        private static frmMainRecord StartWithFiles(double seconds = 1)
        {
            string folder = Ui.NewFolder();
            a = Ui.WriteWav(Path.Combine(folder, "a.wav"), seconds);
            // A different tone, so the two files differ.
            b = Ui.WriteWav(Path.Combine(folder, "b.wav"), seconds, frequency: 880);
            frmMainRecord form = Ui.Start();
            // Set after Start, so Load does not replace it. Only bare names are typed, so the open
            // dialog is expected to start in this folder.
            frmMainRecord.MOutputFileName = folder;
            using (new Dialogs(Ui.FileNames("a.wav", "b.wav")))
                Ui.Click(form, "openToolStripMenuItem1");
            return form;
        }

        private static long Position(frmMainRecord form)
        {
            return Bass.BASS_ChannelGetPosition(form._stream);
        }

        [Fact]
        public void OpenListsTheFilesAndMakesTheFirstCurrent()
        {
            using (frmMainRecord form = StartWithFiles())
            {
                Assert.Equal(new[] { a, b }, Ui.Get<ListBox>(form, "lstPlayItems").Items.Cast<string>());
                Assert.Equal(a, form._fileName);
                Assert.Equal("2 Files", Ui.Get<Label>(form, "lblItemsCount").Text);
                Assert.True(form.btnPlay_0.Enabled);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "exportToMP3ToolStripMenuItem1").Enabled);
            }
        }

        [Fact]
        public void PlayPauseResumeAndStop()
        {
            // Three seconds, so 1.6 s of play cannot reach the end and move on.
            using (frmMainRecord form = StartWithFiles(3))
            {
                Ui.Get<CheckBox>(form, "chkEcho").Checked = true;
                form.btnPlay_0.PerformClick();
                Ui.Pump(1600);
                Assert.Equal(BASSActive.BASS_ACTIVE_PLAYING, Bass.BASS_ChannelIsActive(form._stream));
                Assert.Equal("00:00:01", Ui.Get<Label>(form, "lblPresentTime").Text);
                Assert.True(form.progressBar2.Position > 0);
                Assert.NotNull(form.pictureBoxSpectrum.Image);

                form.btnPause_1.PerformClick();
                long held = Position(form);
                // Taken while paused, to check below that resuming removed this echo.
                int echo = Ui.Get<int>(form, "_fxEchoHandle");
                Ui.Pump(300);
                Assert.Equal(held, Position(form));

                form.btnPlay_0.PerformClick();
                Ui.Pump(300);
                Assert.True(Position(form) > held);
                Assert.False(Bass.BASS_ChannelRemoveFX(form._stream, echo)); // resuming replaced the echo, none stacked

                form.btnStop_2.PerformClick();
                Ui.Pump(300);
                Assert.Equal(a, form._fileName);
                Assert.Equal(BASSActive.BASS_ACTIVE_STOPPED, Bass.BASS_ChannelIsActive(form._stream));
                Assert.Equal(0, Ui.Get<GradientControls.ColorTrackBar>(form, "colorTrackBar1").Value);
                Assert.Equal(new[] { 0, 0 }, new[] { form.progressBar2.Position, form.progressBar3.Position });
                Assert.Null(form.pictureBoxSpectrum1.Image);

                // Pressing Play again frees the stopped stream; a freed handle makes
                // BASS_ChannelGetLength return -1.
                int stopped = form._stream;
                form.btnPlay_0.PerformClick();
                Assert.Equal(-1, Bass.BASS_ChannelGetLength(stopped));
                form.btnStop_2.PerformClick();
            }
        }

        [Fact]
        public void FastForwardAndRewindMoveThePosition()
        {
            // Ten seconds, so fast-forward cannot reach the end.
            using (frmMainRecord form = StartWithFiles(10))
            {
                form.btnPlay_0.PerformClick();
                form.btnForward.PerformClick();
                Ui.Pump(500);
                float forward = Bass.BASS_ChannelBytes2Seconds(form._stream, Position(form));
                // More than 2 s after 0.5 s of play is only possible with fast-forward.
                Assert.True(forward > 2, "fast-forward reached " + forward + " s");

                form.btnRewind.PerformClick();
                Ui.Pump(500);
                Assert.True(Bass.BASS_ChannelBytes2Seconds(form._stream, Position(form)) < forward);
                form.btnStop_2.PerformClick();
            }
        }

        [Fact]
        public void NextAndPreviousChangeTheFile()
        {
            using (frmMainRecord form = StartWithFiles())
            {
                Ui.Click(form, "toolStripMenuItem4");
                Assert.Equal(b, form._fileName);
                Assert.Equal(BASSActive.BASS_ACTIVE_PLAYING, Bass.BASS_ChannelIsActive(form._stream));
                Ui.Click(form, "toolStripMenuItem3");
                Assert.Equal(a, form._fileName);
                form.btnStop_2.PerformClick();
            }
        }

        [Fact]
        public void TheEndOfAFileMovesOnToTheNext()
        {
            frmMainRecord.k = 0;
            // Files of 2.5 s with 2.6 s of pumping, so the first file ends and the next one
            // starts.
            using (frmMainRecord form = StartWithFiles(2.5))
            {
                form.btnPlay_0.PerformClick();
                int first = form._stream;
                Ui.Pump(2600);
                Assert.NotEqual(first, form._stream);
                Assert.Equal(BASSActive.BASS_ACTIVE_PLAYING, Bass.BASS_ChannelIsActive(form._stream));
                form.btnStop_2.PerformClick();
            }
        }

        [Fact]
        public void EffectsAndTheRackTakeEffectOnEveryPlay()
        {
            using (frmMainRecord form = StartWithFiles())
            {
                Ui.Get<CheckBox>(form, "chkEcho").Checked = true;
                BASS_FXPARAMEQ eq = new BASS_FXPARAMEQ(0, 0, 0);
                // Equalizer twice checks that a second play applies the rack again. Normal last
                // checks that the gain returns to 0.
                foreach (string rack in new[] { "Equalizer", "Equalizer", "Normal" })
                {
                    Ui.Get<ComboBox>(form, "comboBox1").Text = rack;
                    form.btnPlay_0.PerformClick();
                    Assert.NotEqual(0, Ui.Get<int>(form, "_fxEchoHandle"));
                    // The 16000 Hz band exists on every play, with a gain of 15 under Equalizer
                    // and 0 under Normal.
                    Assert.True(Bass.BASS_FXGetParameters(Ui.Get<int>(form, "_fxeq16000Handle"), eq));
                    Assert.Equal(16000f, eq.fCenter);
                    Assert.Equal(rack == "Equalizer" ? 15f : 0f, eq.fGain);
                    form.btnStop_2.PerformClick();
                }
            }
        }

        [Fact]
        public void TheVolumeComesBackAfterARestart()
        {
            using (frmMainRecord form = Ui.Start())
                form.trkBarVolume.Value = 55;
            // The second window must read the 55 set by the first, through the volume file.
            using (frmMainRecord form = Ui.Start())
                Assert.Equal(55, form.trkBarVolume.Value);
        }

        [Fact]
        public void IniFileReadsAMissingKeyAsEmpty()
        {
            IniFile ini = new IniFile(Path.Combine(Ui.NewFolder(), "track.ini"));
            // Both a missing file and, after a write, a missing key read as empty.
            Assert.Equal("", ini.IniReadValue("trackvol", "value"));
            ini.IniWriteValue("trackvol", "value", "7");
            Assert.Equal("", ini.IniReadValue("trackvol", "other"));
            Assert.Equal("7", ini.IniReadValue("trackvol", "value"));
        }

        [Fact]
        public void AFileOfAnotherExtensionGetsTheMessage()
        {
            using (frmMainRecord form = Ui.Start())
            using (Dialogs dialogs = new Dialogs())
            {
                form._fileName = Path.Combine(Ui.NewFolder(), "notes.txt");
                // Play starts disabled without a file, so it is enabled by hand.
                form.btnPlay_0.Enabled = true;
                form.btnPlay_0.PerformClick();
                Assert.Contains("Recognized File extensions .wav and .mp3", dialogs.Seen.Single());
            }
        }
    }
}
