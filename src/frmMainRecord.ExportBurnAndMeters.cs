/*
 * Handles exporting the file at _fileName to WAV or MP3 through audioConverter, launching the CD
 * burning dialog, the transport controls, and the level meters and spectrum shown during playback.
 * Both export menu handlers first check for a lame_enc.txt marker and may copy lame_enc.dll from
 * the Windows folder before the export runs. Playback state is shared with the rest of the form:
 * _stream is polled by timerUpdate_Tick, lstPlayItems' selection acts as the playlist cursor, and
 * flags such as onceflag, set by prevfile and nextfile, are consumed by the next tick. Each tick
 * reads peaks through RMS into progressBar2 and progressBar3 and redraws the spectrum through
 * DrawSpectrum. The MyDSPGain methods scale float sample buffers in place.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Resources;
using System.Threading;
using System.Management;
using System.Text;
using Un4seen.Bass;
using Un4seen.Bass.AddOn.Wma;
using Un4seen.Bass.Misc;
using Arbingersys.Audio.Aumplib;
using System.Runtime;
using DotNetSkin.SkinControls;
using NCTDATACDWRITER2Lib;

namespace PelnoNix
{
    public partial class frmMainRecord : Form
    {

        #region exportToWav Method and ShowExceptionMsg Methods
        /// <summary>
        /// To Audio File Format to Another File Format
        /// (or) From Another File Format to Audio File Format
        /// </summary>
        public void exportToWav()
        {
            // Any exception the inner handlers do not catch is swallowed by the empty outer catch.
            // The user then sees no message, and the labels keep whatever text they had at that
            // moment.
            try
            {
                // lblProgressInvisible is hidden while the export runs and is made visible again
                // after a success or a reported failure.
                lblProgressInvisible.Visible = false;
                lblMessage.Text = "please wait,conversion processing...";
                if (_fileName != "")
                {
                    try
                    {
                        // CheckSoundFormat probes the current file. If it throws, the fixed busy
                        // message is shown and the export ends before any dialog opens.
                        inputFileFormat = audioConverter.CheckSoundFormat(_fileName);
                    }
                    catch
                    {

                        ShowExceptionMsg("It cannot convert during Play,Recording (or) Restart Recording.");
                        lblProgressInvisible.Visible = true; 
                        return;
                    }
                }

                inputFile = _fileName;
                SaveFileDialog sf = new SaveFileDialog();
                sf.Filter = "WAV (*.wav)|*.wav";
                int index;
                int length;
                int StringLength;
                string suggestedName;

                // Suggested name, for example C:\Rec\take1.mp3: length 16, last backslash at 6,
                // StringLength 10, Substring(7, 9) gives take1.mp3, and removing the last three
                // characters leaves take1. with its dot. A path without a backslash gives index
                // −1, so the whole name is taken. A name shorter than three characters makes
                // Remove throw, and the outer catch ends the export silently.
                length = _fileName.Length;
                index = _fileName.LastIndexOf("\\");
                StringLength = length - index;
                string fileNameOnly = _fileName.Substring(index + 1, StringLength - 1);
                int len = fileNameOnly.Length;
                suggestedName = fileNameOnly.Remove(len - 3, 3);
                sf.FileName = suggestedName;
                // Cancelling clears the status label and returns without converting.
                // lblProgressInvisible stays hidden on this path.
                if (sf.ShowDialog() != DialogResult.OK)
                {
                    lblMessage.Text = "";
                    return;
                }
                lblMessage.Text = "please wait,conversion processing...";
                outputFile = sf.FileName;
                outputFileFormat = Aumpel.soundFormat.WAV_PCM;

                try
                {
                    lblMessage.Text = "please wait,convertion processing...";

                    // reporter wraps ReportStatusMad as the MadlldlibWrapper callback handed to
                    // Convert. soundFileSize is set from the input file's byte length before
                    // Convert starts.
                    MadlldlibWrapper.Callback reporter = new MadlldlibWrapper.Callback(ReportStatusMad);
                    FileInfo fi = new FileInfo(inputFile);
                    soundFileSize = (int)fi.Length;
                    // Whatever extension the dialog returned is dropped, and a dot left at the end
                    // is trimmed, so C:\Out\take1.wav becomes C:\Out\take1.Wav.
                    string pathWithoutExtension = Path.ChangeExtension(outputFile, null);
                    if (pathWithoutExtension.EndsWith("."))
                    {
                        pathWithoutExtension = pathWithoutExtension.Remove(pathWithoutExtension.Length - 1, 1);
                    }
                    outputFile = pathWithoutExtension + ".Wav";
                    // This Convert overload takes the output format and the Mad callback; the
                    // inputFileFormat found earlier is not passed to it, unlike in the MP3 export.
                    audioConverter.Convert(inputFile, outputFile, outputFileFormat, reporter);

                    lblMessage.Text = "please wait,conversion processing...";

                    // The success message box is modal, so the status label changes to finished
                    // only after the user closes it.
                    string msg = "Successfully converted " + inputFile + " to " + outputFile;
                    MessageBox.Show(msg, "Done.", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    lblMessage.Text = "conversion finished.";
                    lblProgressInvisible.Visible = true;


                }
                catch
                {
                    // A conversion failure shows the same busy message as the format check and
                    // restores lblProgressInvisible.
                    ShowExceptionMsg("It cannot convert during Play,Recording (or) Restart Recording.");
                    lblProgressInvisible.Visible = true; 
                    return;

                }
            }
            catch (Exception)
            {
            }
        }

        private void menuFileExportWav_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Path of the Windows folder, for example C:\Windows, where lame_enc.dll is looked
                // for when the marker file exists.
                string dirname = Environment.GetFolderPath(Environment.SpecialFolder.Windows);
                // lame_enc.txt in the application folder acts as a marker. Without it the export
                // runs at once; with it, lame_enc.dll must first be found in the Windows folder.
                if (File.Exists (AppDomain.CurrentDomain.BaseDirectory + "lame_enc.txt") == false)
                {
                    exportToWav();
                }
                else
                {
                    if ((File.Exists(dirname + "\\" + "lame_enc.dll") == false))
                    {
                        // When the DLL is absent, this dialog is shown and no export happens. The
                        // marker stays, so the next click checks again.
                        Lame_encdllFileNotFound lameNotFound = new Lame_encdllFileNotFound();
                        lameNotFound.ShowDialog();
                    }
                    else if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "lame_enc.txt") == true)
                    {
                        // The DLL is copied next to the executable, overwriting any existing copy,
                        // and the marker is then deleted so later clicks skip this step. If the
                        // copy throws, the marker is kept and the empty catch hides the error.
                        File.Copy(dirname + "\\lame_enc.dll", AppDomain.CurrentDomain.BaseDirectory + "lame_enc.dll", true);
                        File.Delete(AppDomain.CurrentDomain.BaseDirectory  + "\\lame_enc.txt" );
                        exportToWav();
                    }
                    else
                    {
                        exportToWav();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region exportToMP3 Method and ShowExceptionMsg Methods

        public void exportToMP3()
        {
            try
            {
                // The open menu item and button are enabled first, so they stay enabled even when
                // the export is refused or cancelled.
                openToolStripMenuItem1.Enabled = true;
                btnopen.Enabled = true;
                lblProgressInvisible.Visible = false;
                lblMessage.Text = "please wait,conversion processing...";
                if (_fileName != "")
                {
                    // The extension test takes the text after the last dot, lowercased.
                    // D:\a\Song.MP3 gives mp3, so the file is refused with an information message.
                    // A name without any dot is compared as a whole.
                    string[] sp_arr = _fileName.Split('.');
                    if (sp_arr[sp_arr.Length - 1].ToLower() != "mp3")
                    {
                        try
                        {
                            // For non-MP3 input the format is read here and later passed to
                            // Convert as an int, together with the MP3 output format.
                            inputFileFormat = audioConverter.CheckSoundFormat(_fileName);
                        }
                        catch
                        {
                            ShowExceptionMsg("It cannot convert during Play,Recording (or) Restart Recording.");
                            // Unlike the conversion failure below, this path returns with
                            // lblProgressInvisible still hidden.
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Input file was .mp3 file format", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        lblProgressInvisible.Visible = true;
                        return;
                    }
                }
                inputFile = _fileName;

                SaveFileDialog sf = new SaveFileDialog();
                sf.Filter = "MP3 (*.mp3)|*.mp3";
                int index;
                int length;
                int StringLength;
                string suggestedName;

                // Same suggested-name logic as the WAV export: take1.wav yields take1. as the
                // default name.
                length = _fileName.Length;
                index = _fileName.LastIndexOf("\\");
                StringLength = length - index;
                string fileNameOnly = _fileName.Substring(index + 1, StringLength - 1);
                int len = fileNameOnly.Length;
                suggestedName = fileNameOnly.Remove(len - 3, 3);
                sf.FileName = suggestedName;

                if (sf.ShowDialog() != DialogResult.OK)
                {
                    lblMessage.Text = "";
                    return;
                }
                lblMessage.Text = "please wait,conversion processing...";
                outputFile = sf.FileName;

                outputFileFormat = Aumpel.soundFormat.MP3;

                if (outputFileFormat == Aumpel.soundFormat.MP3)
                {
                    try
                    {
                        lblMessage.Text = "please wait,convertion processing...";
                        // reporter wraps ReportStatus as the Aumpel progress callback used by
                        // Convert.
                        Aumpel.Reporter reporter = new Aumpel.Reporter(ReportStatus);
                        //To remove extra . file was showing  like filename....
                        if (outputFile.EndsWith("."))
                        {
                            outputFile = outputFile.Remove(outputFile.Length - 1, 1);
                        }
                        // The last extension is cut and .Mp3 appended, so C:\Out\take1.mp3 becomes
                        // C:\Out\take1.Mp3. This needs a dot in the path, because LastIndexOf
                        // returning −1 makes Remove throw into the catch below.
                        outputFile = outputFile.Remove(outputFile.LastIndexOf('.'));
                        outputFile = outputFile + ".Mp3";

                        // Uses the four-argument overload with both formats cast to int. SetMP3 is
                        // called on the input path only after Convert returns without throwing.
                        audioConverter.Convert(inputFile, (int)inputFileFormat, outputFile, (int)outputFileFormat, reporter);
                        audioConverter.SetMP3(inputFile);

                        lblMessage.Text = "please wait,conversion processing...";
                        string msg = "Successfully converted " + inputFile + " to " + outputFile;
                        MessageBox.Show(msg, "Done.", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        lblMessage.Text = "conversion finished.";

                    }
                    catch
                    {
                        // A failure in either call shows the fixed busy message and restores the
                        // progress label.
                        ShowExceptionMsg("It cannot convert during Play,Recording (or) Restart Recording.");
                        lblProgressInvisible.Visible = true;
                        return;
                    }
                }
                lblProgressInvisible.Visible = true;

            }
            catch (Exception)
            {
            }
        }

        private void menuFileExportMp3_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Same marker logic as the WAV handler. When the marker exists and the DLL is
                // found in the Windows folder, the DLL is copied and the marker removed before
                // exportToMP3 runs.
                string dirname = Environment.GetFolderPath(Environment.SpecialFolder.Windows);
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "lame_enc.txt") == false)
                {
                    exportToMP3();
                }
                else
                {
                    if ((File.Exists(dirname + "\\" + "lame_enc.dll") == false))
                    {
                        Lame_encdllFileNotFound lameNotFound = new Lame_encdllFileNotFound();
                        lameNotFound.ShowDialog();
                    }
                    else if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "lame_enc.txt") == true)
                    {
                        File.Copy(dirname + "\\lame_enc.dll", AppDomain.CurrentDomain.BaseDirectory + "lame_enc.dll", true);
                        File.Delete(AppDomain.CurrentDomain.BaseDirectory + "\\lame_enc.txt");
                        exportToMP3();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region ShowExceptionMsg Method

        /// <summary>
        /// To display the Exceptions
        /// </summary>

        private void ShowExceptionMsg(string msg)
        {
            // Every caller in this file passes the same busy message. It is shown prefixed by
            // "Exception: " with an information icon.
            MessageBox.Show("Exception: " + msg, "Informaion", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region Burn to CD (CD-Writer) Methods
        /// <summary>
        /// To Burn to CD..
        /// </summary>

        private void menuFileBurn_Click(System.Object sender, System.EventArgs e)
        {
            // The drive letter is taken from the system directory, so C:\Windows\system32 gives C.
            // The disc writer library is then looked for under that drive's Program Files.
            String systemdir = Environment.SystemDirectory;
            string[] dir1 = systemdir.Split(':');
            string drivename = dir1[0];
            try
            {
                if (File.Exists(drivename + ":\\Program Files\\NCT\\DiscWriter2\\Redist\\NCTDataCDWriter2.dll"))
                {
                    try
                    {
                        // The writer object is created and registered before the burn dialog
                        // opens. An exception from either step shows the message that no CD writer
                        // was found.
                        pWriter = new DataCDWriter2Class();
                        pWriter.Register("USER", "KEY");
                        openBurnToCD();
                    }
                    catch (System.Exception)
                    {
                        MessageBox.Show("CD-Writer Device is not found in this System! (or) Some old Writer Devices are not supported", "Information",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                }
                else
                {
                    // Without the library, a TalmeTecMessage dialog with speechmessageflag set to
                    // false is shown instead of the burner.
                    TalmeTecMessage driverMessage = new TalmeTecMessage();
                    driverMessage.speechmessageflag = false;
                    driverMessage.ShowDialog();
                }
            }
            catch (System.Exception)
            {
            }
        }
        #region openBurnToCD Method
        private void openBurnToCD()
        {
            try
            {
                // frmMain is shown modally only when a newly created TalmeTecMessage has
                // messageflag false. Exceptions are swallowed here, so they never reach
                // menuFileBurn_Click's message.
                frmMain objBurnToCD = new frmMain();
                TalmeTecMessage driverMessage = new TalmeTecMessage();
                if (driverMessage.messageflag == false)
                {
                    objBurnToCD.ShowDialog();
                }
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #endregion

        #region rewind Method
        /// <summary>
        /// To Rewind the playing sound.
        /// </summary>

        public void rewind()
        {
            try
            {
                // Only one seek timer runs at a time: timerRew starts and timerFF stops. Play is
                // re-enabled and pause disabled in both the toolbar and the menu.
                timerRew.Start();
                timerFF.Stop();
                btnPlay_0.Enabled = true;
                btnPause_1.Enabled = false;
                pauseToolStripMenuItem1.Enabled = false;
                Rewflag = false;
            }
            catch (System.Exception ex)
            {
                // Errors are shown in the shared Form4 instance, switched to its tab at index 3,
                // with the full exception text.
                Form4.ActivationInstance.tabControl1.SelectedIndex = 3;
                Form4.ActivationInstance.txterror.Text = ex.ToString();
                Form4.ActivationInstance.ShowDialog();
            }
        }
        /// <summary>
        /// For Rewind Button in Toolstrip.
        /// </summary>
        private void btnRewind_Click(System.Object sender, System.EventArgs e)
        {
            // The toolbar button also stops timeProgress before rewinding; the Controls menu path
            // calls rewind without doing so.
            timeProgress.Stop();
            rewind();
        }
        #endregion

        #region FastForward Method
        /// <summary>
        /// To FastForward the playing sound
        /// </summary>

        public void fastforward()
        {
            // Mirror of rewind: timerRew stops and timerFF starts. There is no try block here, so
            // an exception goes to the caller.
            timerRew.Stop();
            timerFF.Start();
            btnPause_1.Enabled = false;
            btnPlay_0.Enabled = true;
            pauseToolStripMenuItem1.Enabled = false;
            FFflag = false;
        }
        /// <summary>
        /// For FastForward button in Toolstrip.
        /// </summary>

        private void btnForward_Click(System.Object sender, System.EventArgs e)
        {
            fastforward();
        }
        #endregion

        #region prevfile Method
        /// <summary>
        /// To play prevoius file.
        /// </summary>
        public void prevfile(int index)
        {
            try
            {
                // index is the current SelectedIndex, −1 when nothing is selected. Stepping back
                // wraps: with 5 items, index 0 becomes −1 and item 4 is selected, and an incoming
                // −1 also lands on item 4.
                if (lstPlayItems.Items.Count > 0)
                {
                    index -= 1;
                    if (index > -1)
                    {
                        lstPlayItems.ClearSelected();
                        lstPlayItems.SelectedIndex = index;
                        // onceflag tells the next tick that refreshes the labels to reset
                        // colorTrackBar1.Maximum for the new file. Here newfileflag is set after
                        // playfile, while nextfile sets it before.
                        onceflag = true;
                        playfile();
                        newfileflag = true;
                    }
                    else
                    {
                        index = lstPlayItems.Items.Count - 1;
                        lstPlayItems.ClearSelected();
                        lstPlayItems.SelectedIndex = index;
                        onceflag = true;
                        playfile();
                        newfileflag = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Form4.ActivationInstance.tabControl1.SelectedIndex = 3;
                Form4.ActivationInstance.txterror.Text = ex.ToString();
                Form4.ActivationInstance.ShowDialog();
            }
        }
        #endregion   

        #region nextfile Method

        /// <summary>
        /// To play Next file.
        /// </summary>

        public void nextfile(int index)
        {
            try
            {
                // With 5 items, index 3 advances to 4, index 4 wraps to 0, and an incoming −1
                // advances to 0. An empty list plays nothing.
                if (index < (lstPlayItems.Items.Count - 1))
                {
                    newfileflag = true;
                    index += 1;
                    lstPlayItems.ClearSelected();
                    lstPlayItems.SelectedIndex = index;
                    onceflag = true;
                    playfile();
                }
                else
                {
                    index = 0;
                    if (lstPlayItems.Items.Count > 0)
                    {
                        newfileflag = true;
                        lstPlayItems.ClearSelected();
                        lstPlayItems.SelectedIndex = index;
                        onceflag = true;
                        playfile();
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #region Skin Button's prev and next  Click Method
        /// <summary>
        /// For Prev button in Skin Buttons.
        /// </summary>

        private void btnPrev_Click(System.Object sender, System.EventArgs e)
        {
            // Prev and Next read the selection at click time and pass it on, so the list selection
            // is the playlist cursor these buttons use.
            int index = lstPlayItems.SelectedIndex;
            prevfile(index);
        }
        /// <summary>
        /// For next button in Skin Buttons.
        /// </summary>

        private void btnNext_Click(System.Object sender, System.EventArgs e)
        {
            int index = lstPlayItems.SelectedIndex;
            nextfile(index);
        }

        #endregion

        #region Controls Menu Click Method
        /// <summary>
        /// For previous file function in Controls Menu.
        /// </summary>

        private void mnuControlsPrevious_Click(System.Object sender, System.EventArgs e)
        {
            int index = lstPlayItems.SelectedIndex;
            prevfile(index);
        }
        /// <summary>
        /// For Rewind function in Controls Menu.
        /// </summary>

        private void mnuControlsRewind_Click(System.Object sender, System.EventArgs e)
        {
            rewind();
        }
        /// <summary>
        /// For FastForward function in Controls Menu.
        /// </summary>
        private void mnuControlsFastfarward_Click(System.Object sender, System.EventArgs e)
        {
            fastforward();
        }
        /// <summary>
        /// For next file function in Control Menu.
        /// </summary>
        private void mnuControlsNext_Click(System.Object sender, System.EventArgs e)
        {
            int index = lstPlayItems.SelectedIndex;
            nextfile(index);
        }
        #endregion

        #region Harddisk space information Method
        /// <summary>
        /// To get harddisk space information.
        /// </summary>
        public void spaceinfo()
        {
            // WMI lookup of logical disk C:. Get loads its properties into cdrive, and the method
            // returns nothing.
            ManagementObject cdrive = new System.Management.ManagementObject("win32_logicaldisk.deviceid='C:'");
            cdrive.Get();
        }
        #endregion     

        #region Edit Preferences  Menu Click Method
        private void mnuEditPreferences_Click(System.Object sender, System.EventArgs e)
        {
            // The three text boxes are read into locals. The preferences dialog is then made an
            // owned form of this one and shown modally.
            string filepath = textBox1.Text;
            string fixeddrivepath = textBox2.Text;
            string mediadrive = textBox3.Text;
            frmPreferences objPreference = new frmPreferences();
            this.AddOwnedForm(objPreference);
            objPreference.ShowDialog();

        }
        #endregion

        #region timerUpdate_Tick Method

        /// <summary>
        /// For Timer Method to play next sound file.
        /// </summary>

        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            // timer for level displays
            try
            {
                // On each tick, a channel that is not playing is handled first, together with
                // playlist advance. Every fifth tick then refreshes the time labels, trackbar and
                // end-of-track checks. The level meters and spectrum are redrawn on every tick.
                long position, endposition; // position in the stream

                float Realtotaltime;
                float positiontime;
                float remainingtimme;

                // When _stream is not playing, the timers stop, the meters and spectrum pictures
                // clear, and the playlist may advance.
                if (Bass.BASS_ChannelIsActive(_stream) != BASSActive.BASS_ACTIVE_PLAYING)
                {
                    timerUpdate.Stop();
                    timeProgress.Stop();
                    progressBar2.Position = 0;
                    progressBar3.Position = 0;
                    pictureBoxSpectrum.Image = null;
                    pictureBoxSpectrum1.Image = null;
                    playflag = false;
                    // playflag was just set false, so this block runs whenever the channel is not
                    // playing. k moves to the next item and k1 counts down, and while k1 is not
                    // zero item k is selected and played; for example, k=2 and k1=3 play item 3
                    // and leave k1 at 2.
                    if ((playflag == false))
                    {
                        k = k + 1;
                        k1 = k1 - 1;
                        if (k1 != 0)
                        {
                            _fileName = lstPlayItems.Items[k].ToString();
                            lstPlayItems.SelectedItem = _fileName;
                            play();
                        }
                    }
                    // playflag1 picks the next item by a growing stride. k1 is reset to the item
                    // count, n5 advances by n2, and again by n2 if still below k1−n2, otherwise it
                    // wraps to 0; n2 then grows by 2. For example, 10 items with n5=0 and n2=1
                    // give n5=1, then 2 since 1<9, and n2=3.
                    if ((playflag1 == true))
                    {
                        FFflag = false;
                        Rewflag = false;
                        k1 = lstPlayItems.Items.Count;
                        n5 = n5 + n2;
                        if (n5 < k1 - n2)
                        {
                            n5 = n5 + n2;
                        }
                        else
                        {
                            n5 = 0;
                        }
                        n2 = n2 + 2;
                        j1 = j1 + 1;
                        _fileName = lstPlayItems.Items[n5].ToString();
                        play();
                    }

                    // rpflag replays the current file through play() with both seek flags cleared.
                    if (rpflag == true)
                    {
                        FFflag = false;
                        Rewflag = false;
                        play();
                    }
                }
                // Position and length are read in bytes on every tick, but they are converted and
                // shown only when _tickCounter reaches 5.
                _tickCounter += 1;
                position = Bass.BASS_ChannelGetPosition(_stream);  // position in bytes
                endposition = Bass.BASS_ChannelGetLength(_stream); // length in bytes
                // playflag1 stays on until j1, which rises by one per stride step above, exceeds
                // k1.
                if (j1 > k1)
                {
                    playflag1 = false;
                }
                else
                {
                    playflag1 = true;
                }

                if (_tickCounter == 5)
                {
                    _tickCounter = 0;
                    Realtotaltime = Bass.BASS_ChannelBytes2Seconds(_stream, endposition); // the total real time (seconds)
                    positiontime = Bass.BASS_ChannelBytes2Seconds(_stream, position); // the elapsed real time (seconds)
                    remainingtimme = Realtotaltime - positiontime; // the remaining real time (seconds)

                    // Total time is split into hours, minutes and seconds: 3725 s gives 1 h,
                    // (3725−3600)/60 = 2 min and 5 s, shown as 01:02:05. posflag is true when the
                    // seconds part is 9 or less.
                    int bylast = (int)(Realtotaltime);
                    int hhl = bylast / 3600;
                    int mml = (bylast - (hhl * 3600)) / 60;
                    bylast -= (hhl * 3600) + (mml * 60);
                    if (bylast <= 9)
                    {
                        posflag = true;
                    }
                    else
                    {
                        posflag = false;
                    }
                    lblTotalTime.Text = String.Format("{0:D2}:{1:D2}:{2:D2}", hhl, mml, bylast);
                    int bypresent = (int)positiontime;
                    int hhp = bypresent / 3600;
                    int mmp = (bypresent - (hhp * 3600)) / 60;
                    // The trackbar follows elapsed whole seconds only while travkposflag is false,
                    // and positionValue mirrors the value set.
                    if (travkposflag == false)
                    {
                        colorTrackBar1.Value = bypresent;
                        positionValue = colorTrackBar1.Value;
                    }
                    bypresent -= (hhp * 3600) + (mmp * 60);
                    if (bypresent >= 60)
                        bypresent -= 60;
                    // posflag1 is true when both the minutes and seconds of the elapsed time are
                    // zero, for example at 00:00:00 or exactly 01:00:00.
                    if ((bypresent == 0) && (mmp == 0))
                    {
                        posflag1 = true;
                    }
                    else
                    {
                        posflag1 = false;
                    }
                    lblPresentTime.Text = String.Format("{0:D2}:{1:D2}:{2:D2}", hhp, mmp, bypresent);
                    // hhrem comes from the seconds field, so it is 0. With hhp at 0, mmrem is also
                    // 0 and bypresent becomes the whole remaining seconds, for example 180. On the
                    // first such pass after prevfile or nextfile set onceflag, that value becomes
                    // the trackbar Maximum.
                    int remain = (int)remainingtimme;
                    int hhrem = bypresent / 3600;
                    int mmrem = (bypresent - (hhp * 3600)) / 60;
                    bypresent = remain - ((hhrem * 3600) + (mmrem * 60));
                    if (onceflag == true)
                    {
                        colorTrackBar1.Maximum = bypresent;
                        onceflag = false;
                    }

                    // A newly opened stream sits at position 0, so stopplay runs here only for an
                    // empty file. A missing or locked file throws into the catch, and that tick's
                    // meters and spectrum are skipped.
                    System.IO.FileStream fs = new FileStream(_fileName, FileMode.Open, FileAccess.Read);
                    double firstlength = fs.Length;
                    long length = fs.Position;
                    fs.Close();
                    if (firstlength == length)
                    {
                        stopplay();
                    }
                    // The track ends when the remaining whole seconds reach 0. With looping on and
                    // newfileplayflag false, nextfile moves the selection, wrapping to the first
                    // item, and plays it; play() then runs and pauseflag is cleared.
                    if ((bypresent == 0 && hhrem == 0) || remain == 0)
                    {
                        stopplay();
                        if (looping == true)
                        {
                            if (newfileplayflag == false)
                            {
                                if (lstPlayItems.Items.Count >= 1)
                                {
                                    int index = lstPlayItems.SelectedIndex;
                                    nextfile(index);
                                    int count = lstPlayItems.Items.Count;

                                    if (index == count)
                                    {
                                        int index1 = 0;
                                        prevfile(index1);
                                    }
                                    play();
                                    pauseflag = false;
                                }
                            }
                        }
                    }
                }

                // Peaks are reset on every tick and refreshed from _stream through RMS only while
                // recflag is false, so during recording both bars show 0.
                peakL = 0; peakR = 0;
                if (peakL == 0 && recflag == false)
                    RMS(_stream, out peakL, out peakR);

                progressBar2.Position = peakL;
                progressBar3.Position = peakR;

                //***********To visual the images***********
                DrawSpectrum();
            }
            catch (Exception)
            {

            }
        }

        #endregion

        #region RMS Method
        /// <summary>
        /// For RMS Method to display the amplitude of sound file.
        /// </summary>

        private void RMS(int channel, out int peakL, out int peakR)
        {
            // Reads about 30 ms of decoded data (_30mslength bytes) into _rmsData. That array is
            // reused across ticks and reallocated only when too small.
            float levelL = 0, levelR = 0;
            int len = _30mslength;

            int numsamples = len / 4; // 1 sample = 4 bytes (2 chans * 16 bits each)
            if ((_rmsData == null) || (_rmsData.Length < numsamples))
                _rmsData = new float[numsamples];

            // BASS_ChannelGetData returns the bytes actually written, or −1 on error. numsamples
            // is recomputed from that value, so an error gives 0, the loop is skipped and both
            // peaks are 0.
            len = Bass.BASS_ChannelGetData(channel, ref _rmsData[0], len); // get sample data for the past 30 ms

            numsamples = len / 4; // the sample count may be less than expected
            // Values alternate left and right: even indexes can raise levelL and odd ones levelR.
            // Only values above the current maximum count, so a silent or all-negative block
            // leaves that level at 0.
            for (int i = 0; i < numsamples; i++)
            {
                if (i % 2 == 0)
                {
                    if (_rmsData[i] > levelL) levelL = _rmsData[i];
                }
                else
                {
                    if (_rmsData[i] > levelR) levelR = _rmsData[i];
                }
            }

            // Scaling example: 0.5 becomes 16384 and 1.0 becomes 32768. The mask keeps only the
            // low 16 bits of the rounded value.
            peakL = (int)Math.Round(32768 * levelL) & 0xffff; // convert float [0..1] to integer [0..32768]
            peakR = (int)Math.Round(32768 * levelR) & 0xffff; // convert float [0..1] to integer [0..32768]
        }

        private void RMS_2(int channel, out int peakL, out int peakR)
        {
            // Same peak search as RMS, but the array is pinned with a GCHandle and its address is
            // passed to BASS. The handle is freed in finally even if the call throws.
            float levelL = 0, levelR = 0;
            int len = _30mslength;

            int numsamples = len / 4; // 1 sample = 4 bytes (2 chans * 16 bits each)
            if ((_rmsData == null) || (_rmsData.Length < numsamples))
                _rmsData = new float[numsamples];

            // Fixed sized object, pointer for GC
            GCHandle gch = GCHandle.Alloc(_rmsData, GCHandleType.Pinned);
            try
            {
                len = Bass.BASS_ChannelGetData(channel, gch.AddrOfPinnedObject(), len);
            }
            finally { gch.Free(); }

            numsamples = len / 4; // the sample count may be less than expected
            for (int i = 0; i < numsamples; i++)
            {
                if (i % 2 == 0)
                {
                    if (_rmsData[i] > levelL) levelL = _rmsData[i];
                }
                else
                {
                    if (_rmsData[i] > levelR) levelR = _rmsData[i];
                }
            }

            peakL = (int)Math.Round(32768 * levelL) & 0xffff; // convert float [0..1] to integer [0..32768]
            peakR = (int)Math.Round(32768 * levelR) & 0xffff; // convert float [0..1] to integer [0..32768]
        }

        private void RMS_3(int channel, out int peakL, out int peakR)
        {
            // Same peak search, reading into unmanaged memory from AllocCoTaskMem and copying
            // numsamples floats into _rmsData. The block is freed in finally; if allocation fails,
            // ptr is still IntPtr.Zero and freeing it does nothing.
            float levelL = 0, levelR = 0;
            int len = _30mslength;

            int numsamples = len / 4; // 1 sample = 4 bytes (2 chans * 16 bits each)
            if ((_rmsData == null) || (_rmsData.Length < numsamples))
                _rmsData = new float[numsamples];

            // Fixed sized object, pointer managed by programmer
            IntPtr ptr = IntPtr.Zero;
            try
            {
                ptr = Marshal.AllocCoTaskMem(len);
                len = Bass.BASS_ChannelGetData(channel, ptr, len);
                numsamples = len / 4;
                Marshal.Copy(ptr, _rmsData, 0, numsamples);
                for (int i = 0; i < numsamples; i++)
                {
                    if (i % 2 == 0)
                    {
                        if (_rmsData[i] > levelL) levelL = _rmsData[i];
                    }
                    else
                    {
                        if (_rmsData[i] > levelR) levelR = _rmsData[i];
                    }
                }
            }
            finally
            {
                Marshal.FreeCoTaskMem(ptr);
            }

            peakL = (int)Math.Round(32768 * levelL) & 0xffff; // convert float [0..1] to integer [0..32768]
            peakR = (int)Math.Round(32768 * levelR) & 0xffff; // convert float [0..1] to integer [0..32768]
        }

        private unsafe void RMS_4(int channel, out int peakL, out int peakR)
        {
            // Same peak search, with _rmsData pinned only inside the fixed block around the BASS
            // call. The managed array is then scanned as in the other variants.
            float levelL = 0, levelR = 0;
            int len = _30mslength;

            int numsamples = len / 4; // 1 sample = 4 bytes (2 chans * 16 bits each)
            if ((_rmsData == null) || (_rmsData.Length < numsamples))
                _rmsData = new float[numsamples];

            // Fixed sized object, pointing to the first array item
            fixed (float* ptr = _rmsData)
            {
                len = Bass.BASS_ChannelGetData(channel, new IntPtr(ptr), len);
            }
            numsamples = len / 4;
            for (int i = 0; i < numsamples; i++)
            {
                if (i % 2 == 0)
                {
                    if (_rmsData[i] > levelL) levelL = _rmsData[i];
                }
                else
                {
                    if (_rmsData[i] > levelR) levelR = _rmsData[i];
                }
            }

            peakL = (int)Math.Round(32768 * levelL) & 0xffff; // convert float [0..1] to integer [0..32768]
            peakR = (int)Math.Round(32768 * levelR) & 0xffff; // convert float [0..1] to integer [0..32768]
        }
        #endregion

        #region MyDSPGain Methods
        private void MyDSPGain(int handle, int channel, IntPtr buffer, int length, int user)
        {
            // The signature fits a BASS DSP callback whose buffer holds length bytes of float
            // samples. A gain of exactly 1.0, a zero length or a null buffer leaves the data
            // untouched.
            if ((_gainAmplification == 1.0f) || (length == 0) || (buffer == IntPtr.Zero))
                return;

            int numsamples = length / 4; // 1 sample = 4 bytes (2 chans * 16 bits each)
            if ((_data == null) || (_data.Length < numsamples))
                _data = new float[numsamples];

            // Samples are copied into the reused _data array, scaled, and copied back over the
            // buffer. For example, a gain of 2.0 turns 0.25 into 0.5, and results are not clamped.
            Marshal.Copy(buffer, _data, 0, numsamples);

            for (int a = 0; a < numsamples; a++)
            {
                _data[a] = _data[a] * _gainAmplification; // apply the gain
            }

            Marshal.Copy(_data, 0, buffer, numsamples);
        }

        private unsafe void MyDSPGainUnsafe(int handle, int channel, IntPtr buffer, int length, int user)
        {
            // Same gain rule as MyDSPGain, but the buffer is scaled in place through a float
            // pointer without a managed copy. This requires compiling with unsafe code enabled.
            if ((_gainAmplification == 1.0f) || (length == 0) || (buffer == IntPtr.Zero))
                return;

            int numsamples = length / 4; // 1 sample = 4 bytes (2 chans * 16 bits each)

            float* data = (float*)buffer;
            for (int a = 0; a < numsamples; a++)
            {
                data[a] = data[a] * _gainAmplification; // apply the gain
            }
        }
        #endregion

        private void DrawSpectrum()
        {
            // The previous images are kept so they can be disposed once replaced. specIdx 0–7
            // picks the colour set, and both boxes get the same settings at their own sizes.
            Image old = pictureBoxSpectrum.Image, old1 = pictureBoxSpectrum1.Image;
            // Any other specIdx leaves both images as they were, so each old image still equals
            // the current one and nothing is disposed.
            switch (specIdx)
            {
                case 0:
                    pictureBoxSpectrum.Image = _vis.CreateSpectrumLinePeak(_stream, pictureBoxSpectrum.Width, pictureBoxSpectrum.Height, Color.AliceBlue, Color.CornflowerBlue, Color.Red, Color.Transparent, 7, 1, 2, 50, true, false, false);
                    pictureBoxSpectrum1.Image = _vis.CreateSpectrumLinePeak(_stream, pictureBoxSpectrum1.Width, pictureBoxSpectrum1.Height, Color.AliceBlue, Color.CornflowerBlue, Color.Red, Color.Transparent, 7, 1, 2, 50, true, false, false);
                    break;

                case 1:
                    pictureBoxSpectrum.Image = _vis.CreateSpectrumLinePeak(_stream, pictureBoxSpectrum.Width, pictureBoxSpectrum.Height, Color.White, Color.Blue, Color.Blue, Color.Transparent, 7, 1, 2, 50, true, false, false);
                    pictureBoxSpectrum1.Image = _vis.CreateSpectrumLinePeak(_stream, pictureBoxSpectrum1.Width, pictureBoxSpectrum1.Height, Color.White, Color.Blue, Color.Blue, Color.Transparent, 7, 1, 2, 50, true, false, false);
                    break;

                case 2:
                    pictureBoxSpectrum.Image = _vis.CreateSpectrumLinePeak(_stream, pictureBoxSpectrum.Width, pictureBoxSpectrum.Height, Color.WhiteSmoke, Color.DeepSkyBlue, Color.DeepSkyBlue, Color.Transparent, 7, 1, 2, 50, true, false, false);
                    pictureBoxSpectrum1.Image = _vis.CreateSpectrumLinePeak(_stream, pictureBoxSpectrum1.Width, pictureBoxSpectrum1.Height, Color.WhiteSmoke, Color.DeepSkyBlue, Color.DeepSkyBlue, Color.Transparent, 7, 1, 2, 50, true, false, false);
                    break;

                case 3:
                    pictureBoxSpectrum.Image = _vis.CreateSpectrumLinePeak(_stream, pictureBoxSpectrum.Width, pictureBoxSpectrum.Height, Color.White, Color.Aqua, Color.Aquamarine, Color.Transparent, 7, 1, 2, 50, true, false, false);
                    pictureBoxSpectrum1.Image = _vis.CreateSpectrumLinePeak(_stream, pictureBoxSpectrum1.Width, pictureBoxSpectrum1.Height, Color.White, Color.Aqua, Color.Aquamarine, Color.Transparent, 7, 1, 2, 50, true, false, false);
                    break;

                case 4:
                    pictureBoxSpectrum.Image = _vis.CreateSpectrumLinePeak(_stream, pictureBoxSpectrum.Width, pictureBoxSpectrum.Height, Color.White, Color.CornflowerBlue, Color.CornflowerBlue, Color.Transparent, 7, 1, 2, 50, true, false, false);
                    pictureBoxSpectrum1.Image = _vis.CreateSpectrumLinePeak(_stream, pictureBoxSpectrum1.Width, pictureBoxSpectrum1.Height, Color.White, Color.CornflowerBlue, Color.CornflowerBlue, Color.Transparent, 7, 1, 2, 50, true, false, false);
                    break;

                case 5:
                    pictureBoxSpectrum.Image = _vis.CreateSpectrumLinePeak(_stream, pictureBoxSpectrum.Width, pictureBoxSpectrum.Height, Color.White, Color.GhostWhite, Color.White, Color.Transparent, 7, 1, 2, 50, true, false, false);
                    pictureBoxSpectrum1.Image = _vis.CreateSpectrumLinePeak(_stream, pictureBoxSpectrum1.Width, pictureBoxSpectrum1.Height, Color.White, Color.GhostWhite, Color.White, Color.Transparent, 7, 1, 2, 50, true, false, false);
                    break;

                case 6:
                    pictureBoxSpectrum.Image = _vis.CreateSpectrumLinePeak(_stream, pictureBoxSpectrum.Width, pictureBoxSpectrum.Height, Color.WhiteSmoke, Color.Navy, Color.Navy, Color.Transparent, 7, 1, 2, 50, true,

                    false, false);
                    pictureBoxSpectrum1.Image = _vis.CreateSpectrumLinePeak(_stream, pictureBoxSpectrum1.Width, pictureBoxSpectrum1.Height, Color.WhiteSmoke, Color.Navy, Color.Navy, Color.Transparent, 7, 1, 2, 50, true,
                    false, false);
                    break;

                case 7:
                    pictureBoxSpectrum.Image = _vis.CreateSpectrumLinePeak(_stream, pictureBoxSpectrum.Width, pictureBoxSpectrum.Height, Color.Black, Color.Black, Color.Black, Color.Transparent, 7, 1, 2, 50, true, false, false);
                    pictureBoxSpectrum1.Image = _vis.CreateSpectrumLinePeak(_stream, pictureBoxSpectrum1.Width, pictureBoxSpectrum1.Height, Color.Black, Color.Black, Color.Black, Color.Transparent, 7, 1, 2, 50, true, false, false);
                    break;

            }
            // An image is disposed only after it has been replaced, so a bitmap still on screen is
            // never disposed.
            if (old != null && old != pictureBoxSpectrum.Image) old.Dispose();
            if (old1 != null && old1 != pictureBoxSpectrum1.Image) old1.Dispose();
        }
    }
}
