/*
 * Plays, pauses and stops the audio file named in _fileName through a BASS stream, and records
 * from the microphone into that same file, switching the form's buttons and menu items to match
 * each state. The Play, Pause and Stop buttons share one click handler that picks the action from
 * the button name. Shared flags link the methods: stopplay sets streamFlag and stopflag so the
 * next play builds a new stream, while pauseplay sets pauseflag so play resumes the paused one.
 * Captured audio collects in recordedData through WaveDataArrived. Stop wraps it as
 * recordedStream, and record then writes RecordedStream out to _fileName. recordUndo empties the
 * file and resets the recording counters.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Un4seen.Bass;
using Un4seen.Bass.AddOn.Wma;

namespace PelnoNix
{
    public partial class frmMainRecord : Form
    {

        /// <summary>
        /// Plays _fileName if its last three characters are WAV or MP3 in any letter case. A new
        /// stream with a DSP gain stage and sixteen parametric EQ effects is built only while
        /// streamFlag is true. stopplay sets it; after a pause it is false, so the paused stream
        /// carries on instead. The echo, flanger, distortion, reverb and chorus checkboxes are
        /// applied again on every call. The outer catch discards any exception.
        /// </summary>
        public void play()
        {
            try
            {
                stopflag = false;
                btnconnect.Enabled = false;

                // stopplay sets stopfileflagforonceflag. Either flag sets onceflag, and both are
                // then cleared, so onceflag is set only on the first play after a new file or a
                // stop.
                if (newfileflag || stopfileflagforonceflag)
                {
                    onceflag = true;
                    newfileflag = false;
                    stopfileflagforonceflag = false;
                }

                // Resume path: BASS_ChannelPlay with restart false continues from the point where
                // pauseplay paused the channel. streamFlag is cleared so the code below does not
                // free and recreate the stream.
                if (pauseflag)
                {

                    Bass.BASS_ChannelPlay(_stream, false);
                    playToolStripMenuItem1.Enabled = true;

                    timerUpdate.Start();
                    timeProgress.Start();
                    System.Management.ManagementObject diskinfo = new System.Management.ManagementObject("win32_logicaldisk.deviceid='C:'");
                    diskinfo.Get();
                    streamFlag = false;
                }

                btnDelete.Enabled = false;

                // Moves the slider back to the position that pauseplay saved.
                colorTrackBar1.Value = positionValue;

                progressBar4.Position = 0;
                progressBar4.Enabled = false;

                progressBar5.Position = 0;
                progressBar5.Enabled = false;

               

                pictureBoxSpectrum.Visible = true;
                pictureBoxSpectrum1.Visible = true;
                panelTrackBarandSpectrum.BackgroundImage = (System.Drawing.Image)resManager.GetObject("panelBack.gif");

                colorTrackBar1.Visible = true;


                panelTrackBarandSpectrum.BackgroundImage = (System.Drawing.Image)resManager.GetObject("panelBack.JPG");
                
                lblTotalTime.Visible = true;
                lblPresentTime.Visible = true;
                lblFileName.Visible = true;

                picBoxvisibleFlag = false;

                try
                {
                    label1.Text = " ";
                    txtDate.Text = " ";

                    bool flag = false;

                    timeProgress.Start();

                    lblMotion.Text = "playing...";


                    timerUpdate.Stop();
                    timerFF.Stop();
                    timerRew.Stop();

                    // With an empty _fileName no playback happens, but the display changes above
                    // still take effect.
                    if (_fileName != string.Empty)
                    {
                        int length = _fileName.Length;
                        // The type check looks only at the last three characters, so "take.mp3"
                        // gives "mp3", which ToUpper turns into "MP3". A name shorter than three
                        // characters makes Substring throw, and the catch below then shows the
                        // unknown-extension message.
                        string filetype = _fileName.Substring(length - 3, 3);
                        if (filetype.ToUpper() == "WAV")
                        {
                            flag = true;
                        }
                        if (filetype.ToUpper() == "MP3")
                        {
                            flag = true;
                        }
                        if (flag == true)
                        {
                            // A stream is created only while streamFlag is true, which stopplay
                            // sets. The stream in _stream is freed before it is replaced.
                            if (streamFlag)
                            {
                                // initialize player
                                Bass.BASS_Init(1, 44100, BASSInit.BASS_DEVICE_LATENCY, 0, null);
                                Bass.BASS_Init(1, 44100, BASSInit.BASS_DEVICE_LATENCY, 0, null);

                                // load the file
                                Bass.BASS_StreamFree(_stream);
                                // The stream is first requested with 32-bit float samples. If BASS
                                // returns 0, the request is repeated without BASS_SAMPLE_FLOAT so
                                // the file can still be opened with 16-bit samples.
                                _stream = Bass.BASS_StreamCreateFile(_fileName, 0, 0, BASSStream.BASS_SAMPLE_FLOAT | BASSStream.BASS_SAMPLE_FX | BASSStream.BASS_SAMPLE_SOFTWARE);
                                if (_stream == 0)
                                {
                                    _stream = Bass.BASS_StreamCreateFile(_fileName, 0, 0, BASSStream.BASS_SAMPLE_FX | BASSStream.BASS_SAMPLE_SOFTWARE);
                                }

                                // If both attempts return 0, the DSP and EQ setup below is
                                // skipped.
                                if (_stream != 0)
                                {

                                    // Turns times into byte counts for this stream's format. For a
                                    // float stereo stream at 44100 Hz, 0.03 s is 1323 frames of 8
                                    // bytes, so 10584 bytes. _deviceLatencyMS is divided by 1000
                                    // to give seconds.
                                    _30mslength = (int)Bass.BASS_ChannelSeconds2Bytes(_stream, 0.03f);
                                    _deviceLatencyBytes = (int)Bass.BASS_ChannelSeconds2Bytes(_stream, _deviceLatencyMS / 1000f);


                                    // set up the DSP hanlder for volume control
                                    _myDSPAddr = new DSPPROC(MyDSPGainUnsafe);
                                    // The delegate is kept in the _myDSPAddr field so the garbage
                                    // collector does not collect it while native BASS code still
                                    // calls it. The DSP is added with priority 2.
                                    Bass.BASS_ChannelSetDSP(_stream, _myDSPAddr, 0, 2);

                                    // Each ParamEQ effect keeps its own handle field so its band
                                    // can be set later. The last argument is the BASS effect
                                    // priority, 10 to 30 here, and higher priorities are applied
                                    // first within the channel.
                                    _fxeq75Handle = Bass.BASS_ChannelSetFX(_stream, BASSFXType.BASS_FX_PARAMEQ, 10);
                                    _fxeq80Handle = Bass.BASS_ChannelSetFX(_stream, BASSFXType.BASS_FX_PARAMEQ, 30);
                                    _fxeq100Handle = Bass.BASS_ChannelSetFX(_stream, BASSFXType.BASS_FX_PARAMEQ, 30);
                                    _fxeq170Handle = Bass.BASS_ChannelSetFX(_stream, BASSFXType.BASS_FX_PARAMEQ, 10);
                                    _fxeq310Handle = Bass.BASS_ChannelSetFX(_stream, BASSFXType.BASS_FX_PARAMEQ, 10);
                                    _fxeq600Handle = Bass.BASS_ChannelSetFX(_stream, BASSFXType.BASS_FX_PARAMEQ, 25);
                                    _fxeq800Handle = Bass.BASS_ChannelSetFX(_stream, BASSFXType.BASS_FX_PARAMEQ, 10);
                                    _fxeq1000Handle = Bass.BASS_ChannelSetFX(_stream, BASSFXType.BASS_FX_PARAMEQ, 10);
                                    _fxeq1500Handle = Bass.BASS_ChannelSetFX(_stream, BASSFXType.BASS_FX_PARAMEQ, 10);
                                    _fxeq2500Handle = Bass.BASS_ChannelSetFX(_stream, BASSFXType.BASS_FX_PARAMEQ, 10);
                                    _fxeq3000Handle = Bass.BASS_ChannelSetFX(_stream, BASSFXType.BASS_FX_PARAMEQ, 10);
                                    _fxeq6000Handle = Bass.BASS_ChannelSetFX(_stream, BASSFXType.BASS_FX_PARAMEQ, 20);
                                    _fxeq10000Handle = Bass.BASS_ChannelSetFX(_stream, BASSFXType.BASS_FX_PARAMEQ, 20);
                                    _fxeq12000Handle = Bass.BASS_ChannelSetFX(_stream, BASSFXType.BASS_FX_PARAMEQ, 20);
                                    _fxeq14000Handle = Bass.BASS_ChannelSetFX(_stream, BASSFXType.BASS_FX_PARAMEQ, 20);
                                    _fxeq16000Handle = Bass.BASS_ChannelSetFX(_stream, BASSFXType.BASS_FX_PARAMEQ, 10);


                                }
                            }

                            // addding effects for the pattern
                            // ------------------------------------------for echo-------------------------------------------------
                            if (chkEcho.Checked == true)
                            {
                                // The previous echo handle is removed before a new one is added,
                                // so repeated play calls on one stream do not stack echoes. When
                                // the box is unchecked the echo is only removed.
                                Bass.BASS_ChannelRemoveFX(_stream, _fxEchoHandle);
                                _fxEchoHandle = Bass.BASS_ChannelSetFX(_stream, BASSFXType.BASS_FX_ECHO, 1);
                            }
                            if (chkEcho.Checked == false)
                            {
                                Bass.BASS_ChannelRemoveFX(_stream, _fxEchoHandle);
                            }


                            // ------------------------------------for flanger------------------------------------------------

                            if (chkFlanger.Checked == true)
                            {

                                // Flanger follows the same remove-then-add pattern, so the stream
                                // has at most the one handle stored here.
                                Bass.BASS_ChannelRemoveFX(_stream, _fxFlangerHandle);
                                _fxFlangerHandle = Bass.BASS_ChannelSetFX(_stream, BASSFXType.BASS_FX_FLANGER, 1);
                            }
                            if (chkFlanger.Checked == false)
                            {
                                Bass.BASS_ChannelRemoveFX(_stream, _fxFlangerHandle);
                            }

                            // -------------------------------for distortion--------------------------------

                            if (chkDistortion.Checked == true)
                            {

                                // Distortion is done with the BASS gargle effect type, again
                                // removing the old handle first.
                                Bass.BASS_ChannelRemoveFX(_stream, _fxDistortionHandle);
                                _fxDistortionHandle = Bass.BASS_ChannelSetFX(_stream, BASSFXType.BASS_FX_GARGLE, 1);
                            }

                            if (chkDistortion.Checked == false)
                            {
                                Bass.BASS_ChannelRemoveFX(_stream, _fxDistortionHandle);
                            }

                            // ---------------------------------for reverb----------------------------------

                            if (chkReverb.Checked == true)
                            {
                                // Reverb follows the same pattern as the effects above.
                                Bass.BASS_ChannelRemoveFX(_stream, _fxReverbHandle);
                                _fxReverbHandle = Bass.BASS_ChannelSetFX(_stream, BASSFXType.BASS_FX_REVERB, 1);
                            }
                            if (chkReverb.Checked == false)
                            {
                                Bass.BASS_ChannelRemoveFX(_stream, _fxReverbHandle);
                            }
                            // -------------------------------for chorus--------------------------------------
                            if (chkChorus.Checked == true)
                            {
                                // Chorus follows the same pattern as the effects above.
                                Bass.BASS_ChannelRemoveFX(_stream, _fxChorusHandle);
                                _fxChorusHandle = Bass.BASS_ChannelSetFX(_stream, BASSFXType.BASS_FX_CHORUS, 1);
                            }
                            if (chkChorus.Checked == false)
                            {
                                Bass.BASS_ChannelRemoveFX(_stream, _fxChorusHandle);
                            }

                            // When SoundEffectsChanged is set, comboMusicEffectsRack runs before
                            // the channel starts.
                            if (SoundEffectsChanged)
                            {
                                comboMusicEffectsRack();
                            }

                            lblFileName.Text = _fileName;
                            // Playback controls are switched on only when BASS_ChannelPlay returns
                            // true. If it fails, the buttons keep their earlier state.
                            if (Bass.BASS_ChannelPlay(_stream, false))
                            {
                                System.IO.FileInfo fileLength = new System.IO.FileInfo(_fileName);
                                double fileLengthValue = fileLength.Length;
                                // Converts bytes to megabytes by dividing by 1024 twice. For
                                // example, 5,242,880 bytes gives 5.00 and shows "5.00MB".
                                double fileSizeMB = fileLengthValue / 1024 / 1024;

                                // enable and desable player controlls for record
                                txtDate.Text = fileSizeMB.ToString("#0.00") + "MB";
                                timerUpdate.Start();

                                btnDelete.Enabled = false;

                                btnPause_1.Enabled = true;
                                btnStop_2.Enabled = true;
                                btnPlay_0.Enabled = false;
                                btnForward.Enabled = true;
                                btnRewind.Enabled = true;

                                btnRecord.Enabled = false;
                                btnRestart.Enabled = false;
                                btnUndo.Enabled = false;
                                btnnew.Enabled = false;
                                newToolStripMenuItem1.Enabled = false;

                                stopflag = false;
                                pauseToolStripMenuItem1.Enabled = true;
                                System.Management.ManagementObject diskinfo1 = new System.Management.ManagementObject("win32_logicaldisk.deviceid='C:'");
                                diskinfo1.Get();

                                streamFlag = false;

                                // pauseplay and stopplay leave FFflag and Rewflag false. Here each
                                // is set back to true and its fast-forward or rewind timer is
                                // stopped.
                                if (FFflag == false)
                                {
                                    FFflag = true;
                                    timerFF.Stop();
                                }

                                if (Rewflag == false)
                                {
                                    Rewflag = true;
                                    timerRew.Stop();
                                }
                            }
                        }
                        else
                        {
                            // A file with any other ending comes here: the progress timer started
                            // above is stopped and the user is told that only .wav and .mp3 files
                            // play.
                            timeProgress.Stop();
                            MessageBox.Show("The selected file has an extension that is not recognized by PelnoNix, because the extension is unknown by the player (Recognized File extensions .wav and .mp3).", "Information", MessageBoxButtons.OK, MessageBoxIcon.Question);

                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception in the playback block, including Substring on a very short
                    // name, gives this same extension message.
                    MessageBox.Show("The selected file has an extension that is not recognized by PelnoNix, because the extension is unknown by the player (Recognized File extensions .wav and .mp3).", "Information", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    timeProgress.Stop();


                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Pauses the channel and saves the slider position for play to restore. If stopflag is
        /// set, it calls stopplay instead. Setting pauseflag makes the next play resume, and
        /// clearing streamFlag keeps the stream from being rebuilt. Exceptions are discarded.
        /// </summary>
        public void pauseplay()
        {
            try
            {
                if (stopflag == true)
                {
                    stopplay();
                    return;
                }
                else
                {
                    // positionValue holds the slider position across the pause. play writes it
                    // back.
                    positionValue = colorTrackBar1.Value;

                    colorTrackBar1.Value = positionValue;
                    playflag = false;


                    timeProgress.Stop();
                    timerUpdate.Stop();
                    if (_fileName != string.Empty)
                    {
                        Bass.BASS_ChannelPause(_stream);
                    }

                    timerRecodingTime.Stop();

                    // enablePlayerOptions also turns on forward and rewind, so they are turned off
                    // again below while paused.
                    enablePlayerOptions();
                    disableRecordOptions();

                    btnDelete.Enabled = false;
                    streamFlag = false;
                    FFflag = false;
                    Rewflag = false;

                    btnForward.Enabled = false;
                    btnRewind.Enabled = false;
                    rewindToolStripMenuItem1.Enabled = false;
                    fastforwardToolStripMenuItem1.Enabled = false;

                    pauseflag = true;
                    return;

                }

            }

            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stops the channel, hides the playback display and resets the slider, progress bars and
        /// spectrum images. It sets streamFlag and stopfileflagforonceflag so the next play builds
        /// a fresh stream and sets onceflag. Undo, delete and restart are enabled for WAV files and
        /// disabled for MP3 files. The stream is only stopped here, not freed; play frees it before
        /// creating the next one.
        /// </summary>
        public void stopplay()
        {
            try
            {
                k1 = 0;
                panelTrackBarandSpectrum.BackgroundImage = (System.Drawing.Image)resManager.GetObject("panelBackWithSoundIcon.JPG");
                pictureBoxSpectrum.Visible = false;

                pauseflag = false;
                lblTotalTime.Visible = false;

                pictureBox1.Image = null;

                timerplay.Stop();

                lblPresentTime.Visible = false;
                lblFileName.Visible = false;


                // This flag makes the next play call set onceflag.
                stopfileflagforonceflag = true;


                colorTrackBar1.Value = 0;
                playflag = false;

                timeProgress.Stop();
                timerLastTick.Stop();
                progressBar2.Position = 0;
                progressBar3.Position = 0;
                pictureBoxSpectrum.Image = null;
                pictureBoxSpectrum1.Image = null;


                btnDelete.Enabled = true;

                // With no file loaded there is no channel to stop and no file type to check.
                if (_fileName != string.Empty)
                {
                    Bass.BASS_ChannelStop(_stream);

                    int length = _fileName.Length;
                    // This is the same three-character check as in play. A name shorter than three
                    // characters throws here, and the outer catch returns before the rest of the
                    // reset runs.
                    string filetype = _fileName.Substring(length - 3, 3);
                    if (filetype.ToUpper() == "WAV")
                    {
                        btnUndo.Enabled = true;
                        btnDelete.Enabled = true;
                        btnRestart.Enabled = true;
                        undoRecordingToolStripMenuItem1.Enabled = true;
                    }
                    if (filetype.ToUpper() == "MP3")
                    {
                        btnUndo.Enabled = false;
                        btnDelete.Enabled = false;
                        btnRestart.Enabled = false;
                        undoRecordingToolStripMenuItem1.Enabled = false;
                    }


                }



                timerRecodingTime.Stop();
                timeProgress.Stop();


                btnopen.Enabled = true;
                btnnew.Enabled = true;
                enablePlayerOptions();
                btnopen.Enabled = true;
                btnnew.Enabled = true;
                openToolStripMenuItem1.Enabled = true;
                newToolStripMenuItem1.Enabled = true;

                // enablePlayerOptions has just turned forward and rewind on. They and their menu
                // items are turned off again so they stay unavailable while stopped.
                btnForward.Enabled = false;
                btnRewind.Enabled = false;


                rewindToolStripMenuItem1.Enabled = false;
                fastforwardToolStripMenuItem1.Enabled = false;

                // streamFlag makes the next play recreate the stream. stopflag makes a following
                // pauseplay call stopplay instead.
                streamFlag = true;
                FFflag = false;
                Rewflag = false;
                stopflag = true;
                colorTrackBar1.Value = 0;

                btnconnect.Enabled = true;

                btnDelete.Enabled = true;



                return;
            }

            catch (Exception)
            {
            }
        }

        private void enablePlayerOptions()
        {
            btnPlay_0.Enabled = true;
            btnPause_1.Enabled = true;
            btnStop_2.Enabled = true;
            btnForward.Enabled = true;
            btnRewind.Enabled = true;
            playToolStripMenuItem1.Enabled = true;
            pauseToolStripMenuItem1.Enabled = true;
            fastforwardToolStripMenuItem1.Enabled = true;
            rewindToolStripMenuItem1.Enabled = true;
        }

        /// <summary>
        /// Disables the five transport buttons and the four matching menu items.
        /// </summary>
        private void disabePlayerOptions()
        {
            btnPlay_0.Enabled = false;
            btnPause_1.Enabled = false;
            btnStop_2.Enabled = false;
            btnForward.Enabled = false;
            btnRewind.Enabled = false;
            playToolStripMenuItem1.Enabled = false;
            pauseToolStripMenuItem1.Enabled = false;
            fastforwardToolStripMenuItem1.Enabled = false;
            rewindToolStripMenuItem1.Enabled = false;
        }

        private void enableRecordOptions()
        {
            btnRecord.Enabled = true;
            btnRestart.Enabled = true;
            btnUndo.Enabled = true;
            undoRecordingToolStripMenuItem1.Enabled = true;
        }

        /// <summary>
        /// Unlike enableRecordOptions, this does not change undoRecordingToolStripMenuItem1.
        /// </summary>
        private void disableRecordOptions()
        {
            btnRecord.Enabled = false;
            btnRestart.Enabled = false;
            btnUndo.Enabled = false;
        }

       

        /// <summary>
        /// Shared Click handler for the Play, Pause and Stop buttons. The button's Name is split on
        /// '_' and the second part picks the action: btnPlay_0 plays, btnPause_1 pauses and
        /// btnStop_2 stops. A name with no underscore makes buttonType[1] throw
        /// IndexOutOfRangeException, and the catch reports it as a playing error.
        /// </summary>
        private void btnCustom_Click(object sender, System.EventArgs e)
        {
            try
            {
                radioflag = false;
                txtDate.Text = " ";

                Bass.BASS_Init(1, 44100, BASSInit.BASS_DEVICE_LATENCY, 0, null);
                Bass.BASS_Init(1, 44100, BASSInit.BASS_DEVICE_LATENCY, 0, null);
                // Selects the list entry equal to _fileName in lstPlayItems.
                lstPlayItems.SelectedItem = _fileName;
                rpflag = false;
                playflag1 = false;

                timerTrial.Start();
                Button btnobj = (Button)sender;
                string[] buttonType = btnobj.Name.Split('_');
                switch (buttonType[1])
                {
                    case "0":
                        {
                            // playflag is set before play runs. The menu Play handler sets it
                            // afterwards.
                            playflag = true;
                            rpflag = false;
                            playflag1 = false;
                            play();
                            break;
                        }
                    case "1":
                        {
                            pauseplay();
                            break;
                        }
                    case "2":
                        {
                            // The update timer is halted before stopplay resets the display.
                            timerUpdate.Stop();
                            stopplay();
                            break;
                        }
                }
            }

            catch (Exception)
            {
                MessageBox.Show("Error occured during playing/please select supported file.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }



        private void menuFileOpen_Click(object sender, System.EventArgs e)
        {
            openFile();
        }

        private void menuFileNew_Click(object sender, System.EventArgs e)
        {
            NewFile();
        }

        /// <summary>
        /// Throws away a recording. It releases BASS, truncates _fileName to zero bytes, starts
        /// BASS again on the default device with the WMA plugin, and resets the memory buffer,
        /// sample count and time counters so the next recording starts empty. Player controls are
        /// disabled and record controls enabled, except undo and restart. If _fileName does not
        /// exist, FileMode.Truncate throws and the catch shows "Invalid Undo operation".
        /// </summary>
        public void recordUndo()
        {

            try
            {

                // BASS_Free releases the device and every stream on it, including any stream
                // reading _fileName, before the file is truncated. After this, _stream no longer
                // refers to a live channel.
                Bass.BASS_Free();
                fs = new FileStream(_fileName, FileMode.Truncate, FileAccess.ReadWrite);
                fs.Close();

                // Device -1 is the default output device. The WMA plugin is loaded only when this
                // init succeeds.
                if (Bass.BASS_Init(-1, 44100, BASSInit.BASS_DEVICE_DEFAULT, 0, null) == true)
                {
                    _wmaPlugIn = Bass.BASS_PluginLoad("basswma.dll");
                    BassWma.BASS_WMA_EncodeGetRates(44100, 2, BASSWMAEncode.BASS_WMA_ENCODE_DEFAULT);
                }
                Bass.BASS_Init(1, 44100, BASSInit.BASS_DEVICE_LATENCY, 0, null);
                // File.Create on an existing file truncates it again, and Close releases the
                // handle at once.
                File.Create(_fileName).Close();
                undoflag = true;

                // A new MemoryStream drops all bytes captured so far. Zeroing the count restarts
                // the size that WaveDataArrived shows.
                recordedData = new MemoryStream();
                countSamplesRecorded = 0;

                disabePlayerOptions();
                enableRecordOptions();

                btnUndo.Enabled = false;
                btnRestart.Enabled = false;
                undoRecordingToolStripMenuItem1.Enabled = false;
                burnToCDToolStripMenuItem1.Enabled = false;
                exportToMP3ToolStripMenuItem1.Enabled = false;
                exportToWavToolStripMenuItem1.Enabled = false;
                undodelflag = true;
                txtDate.Text = "";
                // The time counters start again at zero for the next recording.
                sec2 = 0;
                min2 = 0;
                hor = 0;
                toolStripMenuItem1.Enabled = true;
               
            }
            catch
            {
                MessageBox.Show("Invalid Undo operation", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            txtDate.Text = "";
        }

        private void btnUndo_Click(object sender, System.EventArgs e)
        {
            // Undo Record option

            recordUndo();
        }

        private void trkBarVolume_ValueChanged(object sender, System.EventArgs e)
        {
            // Sets the BASS global volume from the slider and saves it through ini1 under section
            // trackvol, key value.
            Bass.BASS_SetVolume(trkBarVolume.Value);
            ini1.IniWriteValue("trackvol", "value", trkBarVolume.Value.ToString());
        }

        /// <summary>
        /// Get the Hide message file stream
        /// </summary>
        private Stream GetMessageStream()
        {
            // Builds a length-prefixed copy of init.wav from the program folder. BinaryWriter
            // first writes the length as a 4-byte little-endian Int32, then the file bytes, so a
            // 1000-byte file gives a 1004-byte stream.
            BinaryWriter messageWriter = new BinaryWriter(new MemoryStream());
            try
            {
                // If init.wav cannot be opened, a message box appears and the stream returned is
                // empty.
                FileStream s = new FileStream(AppDomain.CurrentDomain.BaseDirectory + "init.wav", FileMode.Open);
                int len = (int)s.Length;
                messageWriter.Write(len);
                byte[] b = new byte[s.Length];

                s.Read(b, 0, len);
                messageWriter.Write(b);
                s.Close();
            }
            catch
            {
                MessageBox.Show("Error occured durig recording..", "Informaion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // The stream is moved back to the start so a reader gets the length prefix first.
            messageWriter.Seek(0, SeekOrigin.Begin);

            // The MemoryStream itself is returned. The caller owns it; record closes it in its
            // finally block.
            return messageWriter.BaseStream;

        }

        /// <summary>
        /// Called by WaveInRecorder with each filled buffer. It copies size bytes from native
        /// memory into recordedData and updates the sample count and the recordedSize text. For
        /// example, with BytesPerSample 4, a 16384-byte call adds 4096 samples, and 4,194,304
        /// samples show as 4194304 / 1024 / 1024 × 4 = "16.000MB". Exceptions are discarded here.
        /// </summary>
        private void WaveDataArrived(IntPtr data, int size)
        {

            try
            {
                byte[] buffer = new byte[size];
                System.Runtime.InteropServices.Marshal.Copy(data, buffer, 0, size);
                recordedData.Write(buffer, 0, buffer.Length);
                countSamplesRecorded += size / BytesPerSample;
                recordedSize = (countSamplesRecorded / 1024 / 1024d * BytesPerSample).ToString("#0.000") + "MB";

            }
            catch (Exception)
            {
            }
        }

        private void Start()
        {

            // Opens a WaveInRecorder with the arguments -1, format, 16384 and 3, sending each
            // buffer to WaveDataArrived. Setting the Tag to "Stop" sends the next record call down
            // its stop branch.
            waveRecorder = new WaveInRecorder(-1, format, 16384, 3, new BufferDoneEventHandler(WaveDataArrived));

            btnRecord.Tag = "Stop";
        }



        private void Stop()
        {

            // Disposes the recorder, then wraps all bytes gathered in recordedData as
            // recordedStream using the same format. It expects Start to have created waveRecorder.
            waveRecorder.Dispose();
            recordedStream = WaveStream.CreateStream(recordedData, format);
        }

        /// <summary>
        /// Starts BASS recording on the default device (-1). When micmute is clear, it starts a
        /// 44100 Hz stereo capture with MyRecoring as the callback and _encHandle as the user
        /// value. When micmute is set, it stops the channel in _recHandle. If BASS_RecordInit
        /// returns false, nothing else happens.
        /// </summary>
        private void microphoneval()
        {
            if (Bass.BASS_RecordInit(-1))
            {
                if (micmute == true)
                {
                    // The RECORDPROC is stored in a field so the delegate stays alive while BASS
                    // may call it.
                    _myRecProc = new RECORDPROC(MyRecoring);
                    Bass.BASS_ChannelStop(_recHandle);


                }
                else
                {
                    _myRecProc = new RECORDPROC(MyRecoring);
                    _recHandle = Bass.BASS_RecordStart(44100, 2, BASSRecord.BASS_RECORD_DEFAULT, _myRecProc, _encHandle);

                }
            }
        }

        /// <summary>
        /// Switches recording on or off according to btnRecord.Tag, after first stopping playback.
        /// With an empty lblFileName.Text nothing more happens. "Start" locks the file and player
        /// controls and starts both captures. "Stop" ends them, restores the controls and sets
        /// conflag. Both branches then write RecordedStream to _fileName and call WaveUtility.Hide.
        /// Errors are rethrown only while conflag is true, so after a stop they reach the menu
        /// handlers' error dialog.
        /// </summary>
        private void record()
        {
            try
            {
                spaceinfo();

                // Playback is stopped and its display reset before the recording state changes.
                stopplay();
                timer2.Start();
                playflag = false;

                if (lblFileName.Text != "")
                {
                    //initializing variable

                    System.IO.Stream sourceStream = null;
                    System.IO.FileStream destinationStream = null;
                    WaveStream hiddenStream = null;
                    // Both init.wav-based streams are opened before the try so the finally block
                    // can close them. cmpStream is a second, separate FileStream on the same file.
                    Stream messageStream = GetMessageStream();
                    Stream cmpStream = new FileStream(AppDomain.CurrentDomain.BaseDirectory + "init.wav", FileMode.Open);

                    try
                    {
                        // start recording
                        if ((string)btnRecord.Tag == "Start")
                        {
                            conflag = false;

                            disabePlayerOptions();
                            enableRecordOptions();
                            btnUndo.Enabled = false;

                            btnRestart.Enabled = false;
                            btnDelete.Enabled = false;

                            undoRecordingToolStripMenuItem1.Enabled = false;

                            btnopen.Enabled = false;
                            btnnew.Enabled = false;
                            newToolStripMenuItem1.Enabled = false;
                            openToolStripMenuItem1.Enabled = false;
                            btnStop_2.Enabled = true;
                            toolStripMenuItem2.Enabled = false;



                            // Receives cmpStream and messageStream's length, which is the init.wav
                            // size plus the 4-byte prefix.
                            WaveUtility.CheckKeyForMessage(cmpStream, messageStream.Length);
                            // micmute is cleared so microphoneval starts a new BASS capture rather
                            // than stopping one.
                            micmute = false;
                            microphoneval();

                            btnRecord.BackgroundImage = SWResources.record;


                            Start();
                        }

                        else if ((string)btnRecord.Tag == "Stop")
                        {
                            // Both captures end here: the WaveInRecorder through Stop, and the
                            // BASS channel through microphoneval once micmute is set.
                            Stop();

                            micmute = true;
                            microphoneval();

                            btnRecord.BackgroundImage = SWResources.record_red;

                            timerRecodingTime.Start();
                            btnRecord.Tag = "Start";
                            enablePlayerOptions();
                            enableRecordOptions();

                            // conflag true lets later errors be rethrown, and it lets the menu
                            // handlers run exportToMP3 when convertflag is also set.
                            conflag = true;
                            

                            progressBar4.Position = 0;
                            progressBar4.Enabled = false;
                            

                            progressBar5.Position = 0;
                            progressBar5.Enabled = false;
                            
                            btnUndo.Enabled = true;
                            btnRestart.Enabled = true;
                            btnDelete.Enabled = true;
                            undoRecordingToolStripMenuItem1.Enabled = true;

                            btnopen.Enabled = true;
                            btnnew.Enabled = true;
                            newToolStripMenuItem1.Enabled = true;
                            openToolStripMenuItem1.Enabled = true;

                            btnStop_2.Enabled = true;

                            timerRecodingTime.Stop();
                            timer1.Stop();
                            timer2.Stop();
                            // Record stays disabled after a stop. menuControlsAppend_Click enables
                            // it again before calling record.
                            btnRecord.Enabled = false;
                            toolStripMenuItem1.Enabled = false;
                            toolStripMenuItem2.Enabled = true;

                        }

                        // Runs after either branch. _fileName is opened with OpenOrCreate, which
                        // does not truncate existing bytes. A WaveStream with zero or negative
                        // length throws, and the catch below discards that unless conflag is set.
                        sourceStream = RecordedStream;
                        this.Cursor = Cursors.WaitCursor;
                        destinationStream = new FileStream(_fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                        hiddenStream = new WaveStream(sourceStream, destinationStream);
                        if (hiddenStream.Length <= 0)
                            throw new Exception("Invalid WAV file");

                        // WaveUtility gets the wave data and the destination file. Hide then gets
                        // the length-prefixed init.wav stream and cmpStream.
                        WaveUtility container = new WaveUtility(hiddenStream, destinationStream);
                        container.Hide(messageStream, cmpStream);

                    }
                    catch
                    {
                        // The cursor is reset before any rethrow. When called for a start, conflag
                        // is false and the error is discarded.
                        this.Cursor = Cursors.Default;
                        if (conflag) throw;
                    }

                    finally
                    {
                        // Closes every stream opened above, whether or not writing succeeded, and
                        // clears undoflag.
                        if (cmpStream != null)
                            cmpStream.Close();

                        if (messageStream != null)
                            messageStream.Close();
                        if (hiddenStream != null)
                            hiddenStream.Close();
                        if (sourceStream != null)
                            sourceStream.Close();
                        if (destinationStream != null)
                            destinationStream.Close();
                        this.Cursor = Cursors.Default;
                        undoflag = false;
                    }
                }
            }
            catch (Exception)
            {
                // Applies the same conflag rule to errors from outside the inner try, such as
                // opening init.wav for cmpStream.
                if (conflag) throw;
            }
        }

        // tool stip functions

        private void menuFileExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void menuHelpAboutPelnoNix_Click(object sender, System.EventArgs e)
        {
            // The About form is owned by this form and shown modally.
            About aboutbox = new About();
            this.AddOwnedForm(aboutbox);
            aboutbox.ShowDialog();
        }

        private void menuHelpTopics_Click(object sender, System.EventArgs e)
        {
            String path = AppDomain.CurrentDomain.BaseDirectory;
            // The help file is expected as help1.chm in the program folder.
            helpOnPelnoNix.HelpNamespace = path + "help1.chm";
            System.Windows.Forms.Help.ShowHelp(this, helpOnPelnoNix.HelpNamespace);
        }

        /// <summary>
        /// Turns btnRecord back on, since record's stop branch turns it off, and then calls record.
        /// exportToMP3 runs only when convertflag and conflag are both true, which holds after a
        /// stop. Any exception record rethrows is shown on tab index 3 of the Form4 dialog.
        /// </summary>
        private void menuControlsAppend_Click(object sender, System.EventArgs e)
        {
            try
            {

                btnRecord.Enabled = true;
                record();
                if ((convertflag && conflag) == true)
                {
                    exportToMP3();

                }
            }
            catch (Exception ex)
            {
                Form4.ActivationInstance.tabControl1.SelectedIndex = 3;
                Form4.ActivationInstance.txterror.Text = ex.ToString();
                Form4.ActivationInstance.ShowDialog();
            }
        }

        private void menuControlsPlay_Click(object sender, System.EventArgs e)
        {
            play();
            // Here playflag is set after play returns, unlike the button handler, which sets it
            // first.
            playflag = true;
        }

        private void menuControlsPause_Click(object sender, System.EventArgs e)
        {
            pauseplay();

        }

        /// <summary>
        /// Unlike the Stop button path, this turns forward, rewind, their menu items and undo back
        /// on after stopplay, which had turned forward and rewind off.
        /// </summary>
        private void menuControlsStop_Click(object sender, System.EventArgs e)
        {
            timerUpdate.Stop();
            stopplay();

            btnPlay_0.Enabled = true;
            btnPause_1.Enabled = true;
            btnStop_2.Enabled = true;
            btnForward.Enabled = true;
            btnRewind.Enabled = true;
            fastforwardToolStripMenuItem1.Enabled = true;
            btnUndo.Enabled = true;
            stopflag = true;
            rewindToolStripMenuItem1.Enabled = true;
        }

        /// <summary>
        /// When lblFileName.Text is empty, NewFile is called before record. Otherwise this works
        /// like Append but does not re-enable btnRecord first. The export and error handling are
        /// the same.
        /// </summary>
        private void menuContrlsRecord_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (lblFileName.Text != "")
                {
                    record();
                }
                else
                {
                    NewFile();
                    record();
                }
                if ((convertflag && conflag) == true)
                {
                    exportToMP3();

                }
            }
            catch (Exception ex)
            {
                Form4.ActivationInstance.tabControl1.SelectedIndex = 3;
                Form4.ActivationInstance.txterror.Text = ex.ToString();
                Form4.ActivationInstance.ShowDialog();
            }
        }



        private void menuEditUndoRecord_Click(object sender, System.EventArgs e)
        {
            recordUndo();
        }
        /// <summary>
        /// Progress callback for an Aumpel conversion. It ignores the byte counts and only shows a
        /// waiting message.
        /// </summary>
        void ReportStatus(int totalBytes, int processedBytes, Arbingersys.Audio.Aumplib.Aumpel aumpelObj)
        {
            lblMessage.Text = "please wait,conversion processing...";
        }

        /// <summary>
        /// Progress callback for the Madlldlib decoder. It shows the same waiting message, ignores
        /// the frame and byte counts, and returns true.
        /// </summary>
        public bool ReportStatusMad(uint frameCount, uint byteCount, ref Arbingersys.Audio.Aumplib.MadlldlibWrapper.mad_header mh)
        {
            lblMessage.Text = "please wait,conversion processing...";
            return true;
        }
    }
}
