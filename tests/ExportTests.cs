using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace PelnoNix.Tests
{
    /// <summary>File › Export to MP3 and Export to Wav, run in a temp folder where the save dialogs save.</summary>
    public class ExportTests : IDisposable
    {
        private readonly string folder = Ui.NewFolder();
        /// <summary>
        /// Each test gets a new instance, so each test has its own folder and restores the
        /// directory it found.
        /// </summary>
        private readonly string previousDirectory = Environment.CurrentDirectory;

        public ExportTests()
        {
            // The save dialogs save here, and the export search below looks here.
            Environment.CurrentDirectory = folder;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = previousDirectory;
            Directory.Delete(folder, true);
        }

        /// <summary>Exports a one-second recording (22050 Hz stereo, as the program records) to MP3; returns the MP3.</summary>
        private string ExportMp3(frmMainRecord main, Dialogs d)
        {
            // A one-second tone at 22050 Hz stereo makes 88200 data bytes.
            main._fileName = Ui.WriteWav(Path.Combine(folder, "rec.wav"), 1);
            main.exportToMP3();
            Assert.Contains(d.Seen, s => s.StartsWith("Done. | Successfully converted " + main._fileName + " to "));
            // Single fails if the export wrote no MP3 or more than one.
            return Directory.GetFiles(folder, "*.Mp3").Single();
        }

        [Fact]
        public void ExportToMp3EncodesTheWavAtItsRateAndChannels()
        {
            using (var d = new Dialogs())
            using (var main = Ui.Start())
            {
                byte[] mp3 = File.ReadAllBytes(ExportMp3(main, d));
                // First frame header: MPEG-2 Layer III, rate index 0 (22050 Hz), not mono.
                Assert.Equal(0xFFF2, ((mp3[0] << 8) | mp3[1]) & 0xFFFE);
                // Bits 3..2 of the third byte are the rate index.
                Assert.Equal(0, (mp3[2] >> 2) & 3);
                // The top two bits of the fourth byte are the channel mode; 3 is mono.
                Assert.NotEqual(3, mp3[3] >> 6);
            }
        }

        [Fact]
        public void ExportToWavDecodesTheMp3ToTheRecordingsLength()
        {
            using (var main = Ui.Start())
            {
                // This first Dialogs answers the MP3 export's "Done." box. The MP3 then becomes
                // the input of exportToWav.
                using (var d = new Dialogs())
                    main._fileName = ExportMp3(main, d);
                string chosen = Path.Combine(folder, "take.Wav");
                // The name is typed in lower case; the assertions expect the file under the ".Wav"
                // name.
                using (var d = new Dialogs(Ui.FileNames("take.wav")))
                {
                    main.exportToWav();
                    Assert.Contains(d.Seen, s => s.StartsWith("Done. | Successfully converted " + main._fileName + " to " + chosen));
                }
                byte[] wav = File.ReadAllBytes(chosen);
                Assert.Equal("RIFF", Encoding.ASCII.GetString(wav, 0, 4));
                // Offsets 20, 22, 24 and 34 hold the format tag (1 is PCM), the channels, the rate
                // and the bits per sample.
                Assert.Equal(new[] { 1, 2, 22050, 16 }, new int[] { BitConverter.ToInt16(wav, 20), BitConverter.ToInt16(wav, 22), BitConverter.ToInt32(wav, 24), BitConverter.ToInt16(wav, 34) });
                // Data bytes / 4 bytes per stereo frame / 22050 gives seconds. For example, 88200
                // / 4 / 22050 = 1.0; the upper bound allows for decoder padding.
                Assert.InRange(BitConverter.ToInt32(wav, 40) / 4 / 22050.0, 1.0, 1.1);
                // WriteWav writes the tone at amplitude 16000; the range allows for lossy
                // encoding.
                Assert.InRange(Enumerable.Range(0, (wav.Length - 44) / 2).Max(i => Math.Abs((int)BitConverter.ToInt16(wav, 44 + 2 * i))), 14000, 18000);
            }
        }

        [Fact]
        public void ExportToMp3RefusesAnMp3()
        {
            using (var d = new Dialogs())
            using (var main = Ui.Start())
            {
                // Drops anything seen while starting, so Single sees only the refusal.
                d.Seen.Clear();
                // No such file is made; the refusal is expected from the extension alone.
                main._fileName = Path.Combine(folder, "take.mp3");
                main.exportToMP3();
                Assert.StartsWith("Information | Input file was .mp3 file format", Assert.Single(d.Seen));
            }
        }

        [Fact]
        public void AnExportThatCannotConvertShowsTheException()
        {
            // One second of 8-bit mono, which the MP3 export is expected not to convert.
            string eightBits = Path.Combine(folder, "rec8.wav");
            using (Stream wav = WaveStream.CreateStream(new MemoryStream(new byte[22050]), new WaveFormat(22050, 8, 1)))
            using (FileStream file = File.Create(eightBits))
                wav.CopyTo(file);
            using (var main = Ui.Start())
            {
                main._fileName = Ui.WriteWav(Path.Combine(folder, "rec.wav"), 1);
                // Each export gets its own Dialogs, so Seen holds only that export's boxes. The
                // second export switches to the 8-bit file first.
                foreach (Action export in new Action[] { main.exportToWav, () => { main._fileName = eightBits; main.exportToMP3(); } })
                    using (var d = new Dialogs())
                    {
                        export();
                        Assert.Contains(d.Seen, s => s.StartsWith("Informaion | Exception: It cannot convert during Play,Recording (or) Restart Recording."));
                        Assert.DoesNotContain(d.Seen, s => s.StartsWith("Done."));
                    }
            }
        }

        [Fact]
        public void ExportWithLameEncTxtShowsItsDialogOrCopiesTheDllAndExports()
        {
            // No separator is added, matching how the program joins BaseDirectory with a file
            // name. While this file exists, the first click is expected to report the missing DLL.
            string marker = AppDomain.CurrentDomain.BaseDirectory + "lame_enc.txt";
            File.WriteAllText(marker, "");
            try
            {
                using (var d = new Dialogs())
                using (var main = Ui.Start())
                {
                    // Calls the private menu handler with a null sender.
                    Ui.Call(main, "menuFileExportMp3_Click", null, EventArgs.Empty);
                    Assert.Contains(d.Seen, s => s.StartsWith("lame_enc.dll Not Found | lame_enc.dll was not found in the Windows folder."));

                    // the Windows folder is "" under Mono: its lame_enc.dll is this file of the working folder
                    File.WriteAllText("\\lame_enc.dll", "");
                    main._fileName = Ui.WriteWav(Path.Combine(folder, "rec.wav"), 1);
                    Ui.Call(main, "menuFileExportMp3_Click", null, EventArgs.Empty);
                    Assert.Contains(d.Seen, s => s.StartsWith("Done. | Successfully converted " + main._fileName));
                }
            }
            finally
            {
                File.Delete(marker);
                // Removes the DLL the handler copies here, so later runs start without it.
                File.Delete(AppDomain.CurrentDomain.BaseDirectory + "lame_enc.dll");
            }
        }
    }
}
