using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Un4seen.Bass;
using Xunit;

namespace PelnoNix.Tests
{
    public class RecordingTests
    {
        /// <summary>Starts the window with a file set as NewFile sets it.</summary>
        private static frmMainRecord StartWithNewFile(out string file)
        {
            frmMainRecord form = Ui.Start();
            file = Path.Combine(Ui.NewFolder(), "dictation.wav");
            Ui.Get<Label>(form, "lblFileName").Text = file;
            form._fileName = file;
            return form;
        }

        private static void Record(frmMainRecord form, int milliseconds)
        {
            // Lets the recording run for the given time, then presses Record again to stop it.
            Ui.Pump(milliseconds);
            form.btnRecord.PerformClick();
        }

        [Fact]
        public void NewProposesADateAndTimeNameWithTheSuffixInTheRecordingsFolder()
        {
            string proposed = null;
            using (frmMainRecord form = Ui.Start())
            {
                frmMainRecord.MOutputFileName = Ui.NewFolder();
                frmMainRecord.MOutputFileNameSuffix = "office";
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                // The expected name uses dashes whatever separators the culture's dates have.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE"); // dates like 11.12.2026 22:54:15
                try
                {
                    // Captures the proposed name and returns false, so the dialog is then
                    // accepted.
                    using (new Dialogs(dialog => { proposed = Dialogs.Describe(dialog); return false; }))
                        Ui.Click(form, "btnnew");
                }
                finally
                {
                    // These are static, so they are reset even on failure to keep them out of
                    // other tests.
                    frmMainRecord.MOutputFileNameSuffix = "";
                    Thread.CurrentThread.CurrentCulture = culture;
                }
                // For example "| 11-12-2026-22-54-15_office |" between two texts.
                Assert.Matches(@"\| \d\d-\d\d-\d{4}-\d\d-\d\d-\d\d_office \|", proposed);
                string file = Ui.Get<Label>(form, "lblFileName").Text;
                Assert.StartsWith(frmMainRecord.MOutputFileName, file);
                Assert.Equal(file, form._fileName);
                Assert.True(form.btnRecord.Enabled);
            }
        }

        [Fact]
        public void RecordThenStopWritesTheMicrophoneToTheFileWithTheMessageInIt()
        {
            string file;
            using (frmMainRecord form = StartWithNewFile(out file))
            {
                form.btnRecord.PerformClick();
                Ui.Pump(2500);
                // Needs an input signal while recording.
                Assert.True(form.progressBar4.Position > 10000);
                // 2.5 s after starting, the clock should show 1 to 3 seconds, allowing for lag.
                Assert.Matches("^00:00:0[1-3] ", form.txtDate.Text);
                Record(form, 500);
                Assert.Equal(BASSActive.BASS_ACTIVE_STOPPED, Bass.BASS_ChannelIsActive(Ui.Get<int>(form, "_recHandle")));

                byte[] wav = File.ReadAllBytes(file);
                Assert.Equal(22050, BitConverter.ToInt32(wav, 24));
                Assert.Equal(2, BitConverter.ToInt16(wav, 22));
                Assert.Equal(16, BitConverter.ToInt16(wav, 34));
                int length = BitConverter.ToInt32(wav, 40);
                // 88200 bytes per second = 22050 × 2 channels × 2 bytes. About 3 s was recorded
                // (2.5 + 0.5), hence 2.7 to 3.6.
                Assert.InRange(length / 88200.0, 2.7, 3.6);
                // Changing the lowest bit does not move the peak out of this range.
                Assert.InRange(Enumerable.Range(0, 2000).Max(i => BitConverter.ToInt16(wav, 44 + 2 * i)), 15000, 17000);

                byte[] key = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "init.wav"));
                // The hidden message is expected to be a 4-byte length followed by the key itself.
                byte[] message = Reveal(wav, key, 4 + key.Length);
                Assert.Equal(key.Length, BitConverter.ToInt32(message, 0));
                Assert.Equal(key, message.Skip(4));
            }
        }

        [Fact]
        public void AppendRecordsMoreOntoTheFileAndUndoEmptiesIt()
        {
            string file;
            using (frmMainRecord form = StartWithNewFile(out file))
            {
                form.btnRecord.PerformClick();
                Record(form, 1000);
                long first = new FileInfo(file).Length;
                Ui.Click(form, "toolStripMenuItem2");
                Record(form, 1000);
                // One more second is 88200 bytes; the range allows for timing.
                Assert.InRange(new FileInfo(file).Length - first, 60000, 120000);

                form.btnUndo.PerformClick();
                Assert.Equal(0, new FileInfo(file).Length);
            }
        }

        [Fact]
        public void AStopThatCannotWriteTheFileReportsTheError()
        {
            string file;
            using (frmMainRecord form = StartWithNewFile(out file))
            using (Dialogs dialogs = new Dialogs(dialog => { dialog.Close(); return true; }))
            {
                form.btnRecord.PerformClick();
                // The folder is deleted during recording, so the stop cannot write the file.
                Directory.Delete(Path.GetDirectoryName(file), true);
                Record(form, 300);
                Assert.Contains(typeof(DirectoryNotFoundException).FullName, Assert.Single(dialogs.Seen));
            }
        }

        [Fact]
        public void AnEightBitRecorderHandsOverEightBitSamples()
        {
            MemoryStream data = new MemoryStream();
            using (new WaveInRecorder(-1, new WaveFormat(8000, 8, 1), 1 << 16, 3, delegate(IntPtr buffer, int size)
            {
                byte[] bytes = new byte[size];
                Marshal.Copy(buffer, bytes, 0, size);
                data.Write(bytes, 0, size);
            }))
                Thread.Sleep(300);
            Assert.NotEqual(0, data.Length);
            // 8-bit PCM is unsigned and centred on 128; samples must stay within 128 ± 68.
            Assert.All(data.ToArray(), sample => Assert.InRange(sample, 60, 196));
        }

        /// <summary>Reads the bits hidden in the lowest bit of the 16-bit samples that the key chooses.</summary>
        private static byte[] Reveal(byte[] wav, byte[] key, int count)
        {
            byte[] message = new byte[count];
            int sample = -1, k = 0;
            for (int bit = 0; bit < count * 8; bit++)
            {
                // Each key byte plus one is the step to the next carrier. With key {2, 0, 1},
                // starting from -1, the samples are 2, 3, 5, 8, ...
                sample += key[k++ % key.Length] + 1;
                // Skips the 44-byte header; bits fill each byte from its lowest bit up.
                message[bit / 8] |= (byte)((wav[44 + 2 * sample] & 1) << (bit % 8));
            }
            return message;
        }

        private static byte[] Hide(int samples, byte[] message, byte[] key)
        {
            // Silent samples, so every lowest bit starts at 0.
            Stream wave = WaveStream.CreateStream(new MemoryStream(new byte[samples * 2]), new WaveFormat(22050, 16, 1));
            MemoryStream destination = new MemoryStream();
            WaveStream source = new WaveStream(wave, destination);
            new WaveUtility(source, destination).Hide(new MemoryStream(message), new MemoryStream(key));
            return destination.ToArray();
        }

        [Fact]
        public void HidePutsTheMessageWhereTheKeySaysAndCheckKeyForMessageAgrees()
        {
            byte[] key = { 2, 0, 1 };
            byte[] wav = Hide(20, new byte[] { 0xA5 }, key);
            int[] carriers = { 2, 3, 5, 8, 9, 11, 14, 15 };
            for (int s = 0; s < 20; s++)
                Assert.Equal(Array.IndexOf(carriers, s) < 0 ? 0 : (0xA5 >> Array.IndexOf(carriers, s)) & 1, wav[44 + 2 * s]);
            MemoryStream keyStream = new MemoryStream(key);
            // One byte needs 8 carriers, the last at sample 15, so 16 samples. The key stream must
            // be rewound to 0 afterwards.
            Assert.Equal(16, WaveUtility.CheckKeyForMessage(keyStream, 1));
            Assert.Equal(0, keyStream.Position);
        }

        [Fact]
        public void AMessageLongerThanTheWaveIsCutWhereTheWaveEnds()
        {
            byte[] wav = Hide(6, new byte[] { 0xFF, 0xFF }, new byte[] { 0 });
            // With key {0} every sample is a carrier, so 6 of the 16 bits fit. The output stays 44
            // + 6 × 2 bytes.
            Assert.Equal(44 + 12, wav.Length);
            Assert.All(Enumerable.Range(0, 6), s => Assert.Equal(1, wav[44 + 2 * s]));
        }

        [Fact]
        public void CreateStreamWritesTheWaveHeaderBeforeTheData()
        {
            Stream wave = WaveStream.CreateStream(new MemoryStream(new byte[] { 1, 2, 3, 4 }), new WaveFormat(22050, 16, 2));
            Assert.Equal(0, wave.Position);
            byte[] bytes = new BinaryReader(wave).ReadBytes(100);
            Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(bytes, 0, 4));
            // The RIFF size is 36 + 4 data bytes.
            Assert.Equal(40, BitConverter.ToInt32(bytes, 4));
            Assert.Equal("WAVEfmt ", System.Text.Encoding.ASCII.GetString(bytes, 8, 8));
            Assert.Equal(new short[] { 1, 2 }, new[] { BitConverter.ToInt16(bytes, 20), BitConverter.ToInt16(bytes, 22) });
            // 88200 bytes per second = 22050 × 2 channels × 2 bytes.
            Assert.Equal(new[] { 22050, 88200 }, new[] { BitConverter.ToInt32(bytes, 24), BitConverter.ToInt32(bytes, 28) });
            // Block align 4 = 2 channels × 2 bytes.
            Assert.Equal(new short[] { 4, 16 }, new[] { BitConverter.ToInt16(bytes, 32), BitConverter.ToInt16(bytes, 34) });
            Assert.Equal("data", System.Text.Encoding.ASCII.GetString(bytes, 36, 4));
            Assert.Equal(4, BitConverter.ToInt32(bytes, 40));
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, bytes.Skip(44));
        }
    }
}
