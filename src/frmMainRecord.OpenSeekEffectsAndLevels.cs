using System;
using System.Windows.Forms;
using Un4seen.Bass;

namespace PelnoNix
{
    public partial class frmMainRecord : Form
    {
        #region openFile and playfile Methods
        /// <summary>
        /// To add WAV/MP3 files to the play list; the first of them becomes the current file.
        /// </summary>
        public void openFile()
        {
            openFileDialog.InitialDirectory = MOutputFileName;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            timerUpdate.Stop();
            stopplay();
            lstPlayItems.Items.AddRange(openFileDialog.FileNames);
            _fileName = openFileDialog.FileNames[0];
            lblFileName.Text = _fileName;
            lstPlayItems.SelectedItem = _fileName;
            lblItemsCount.Text = lstPlayItems.Items.Count.ToString() + " Files";
            streamFlag = true;

            enablePlayerOptions();
            exportToMP3ToolStripMenuItem1.Enabled = true;
            exportToWavToolStripMenuItem1.Enabled = true;
            burnToCDToolStripMenuItem1.Enabled = true;
        }

        /// <summary>
        /// To play the file selected in the play list.
        /// </summary>
        public void playfile()
        {
            _fileName = lstPlayItems.SelectedItem.ToString();
            lblFileName.Text = _fileName;
            streamFlag = true;
            play();
        }
        #endregion

        #region Rewind and FastForward Timers
        private void timerRew_Tick(object sender, EventArgs e)
        {
            MovePosition(-2f);
        }

        private void timerFF_Tick(object sender, EventArgs e)
        {
            MovePosition(2f);
        }

        /// <summary>
        /// Moves the playing position by the given seconds, kept inside the file.
        /// </summary>
        private void MovePosition(float seconds)
        {
            // Converts the magnitude to bytes and then reapplies the sign, so -2 s moves back by
            // as many bytes as +2 s moves forward. For example, 2 s of 44100 Hz stereo float is 2
            // × 44100 × 2 × 4 = 705,600 bytes.
            long position = Bass.BASS_ChannelGetPosition(_stream) + Bass.BASS_ChannelSeconds2Bytes(_stream, Math.Abs(seconds)) * Math.Sign(seconds);
            // Clamping to 0..length means a rewind near the start lands on 0 and a fast-forward
            // near the end lands on the end, never outside the file.
            Bass.BASS_ChannelSetPosition(_stream, Math.Max(0, Math.Min(position, Bass.BASS_ChannelGetLength(_stream))));
        }
        #endregion

        #region Music Effects Rack
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SoundEffectsChanged = true;
        }

        /// <summary>
        /// Applies the rack of comboBox1 to the equaliser bands: their settings under "Equalizer", flat under "Normal".
        /// </summary>
        private void comboMusicEffectsRack()
        {
            // The two arrays are paired by index, so adding or moving a band means changing both
            // in the same position.
            int[] bands = { _fxeq75Handle, _fxeq80Handle, _fxeq100Handle, _fxeq170Handle, _fxeq310Handle, _fxeq600Handle, _fxeq800Handle, _fxeq1000Handle,
                _fxeq1500Handle, _fxeq2500Handle, _fxeq3000Handle, _fxeq6000Handle, _fxeq10000Handle, _fxeq12000Handle, _fxeq14000Handle, _fxeq16000Handle };
            BASS_FXPARAMEQ[] settings = { eq75, eq80, eq100, eq170, eq310, eq600, eq800, eq1000, eq1500, eq2500, eq3000, eq6000, eq10000, eq12000, eq14000, eq16000 };
            bool equalizer = comboBox1.Text == "Equalizer";
            for (int band = 0; band < bands.Length; band++)
            {
                BASS_FXPARAMEQ eq = settings[band];
                // Any rack other than "Equalizer" keeps each band's centre and bandwidth but sets
                // its gain to 0, which leaves the band flat.
                Bass.BASS_FXSetParameters(bands[band], equalizer ? eq : new BASS_FXPARAMEQ(eq.fCenter, eq.fBandwidth, 0f));
            }
        }
        #endregion

        #region Recording level and clock
        /// <summary>
        /// Shows the peak of each recorded buffer on the recording level meters, until micmute is set.
        /// </summary>
        private bool MyRecoring(int handle, IntPtr buffer, int length, int user)
        {
            if (micmute)
            {
                // Returning false tells BASS to end this recording channel, so the meters stop
                // updating.
                return false;
            }
            short[] samples = new short[length / BytesPerSample];
            System.Runtime.InteropServices.Marshal.Copy(buffer, samples, 0, samples.Length);
            int left = 0, right = 0;
            // Samples are interleaved left/right. An odd trailing sample, and any partial sample
            // dropped by the division above, is ignored.
            for (int s = 0; s + 1 < samples.Length; s += 2)
            {
                // The cast to int comes before Math.Abs because Math.Abs(short.MinValue) throws an
                // OverflowException.
                left = Math.Max(left, Math.Abs((int)samples[s]));
                right = Math.Max(right, Math.Abs((int)samples[s + 1]));
            }
            BeginInvoke(new MethodInvoker(delegate
            {
                // micmute is checked again because it may be set between queuing this update and
                // running it on the form's thread.
                if (micmute) return;
                progressBar4.Position = left;
                progressBar5.Position = right;
            }));
            return true;
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            sec2++;
            // Seconds roll into minutes and minutes into hours. Hours have no upper bound.
            if (sec2 == 60)
            {
                sec2 = 0;
                min2++;
            }
            if (min2 == 60)
            {
                min2 = 0;
                hor++;
            }
            txtDate.Text = String.Format("{0:D2}:{1:D2}:{2:D2}", hor, min2, sec2) + "  " + recordedSize;
        }
        #endregion
    }
}
