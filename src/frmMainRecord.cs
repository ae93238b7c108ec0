/*
 * Sets up a dictation recorder form and prepares the files and folders it relies on, then starts a
 * new recording on request. The load handler fixes the window size, disables the player, record
 * and export controls, sets a default capture format, and creates an output folder under the
 * system drive's Documents and settings path for the current user. It then renames two DLLs in the
 * application folder, initializes BASS, restores the volume from track.ini, and marks a set of
 * library files there as hidden and system. bassinvisible works on a fixed folder under Program
 * Files on the system drive: it hides files in some subfolders and deletes the Help and Samples
 * subtrees. NewFile stops timers and playback, proposes a timestamped .wav name in a save dialog,
 * and on confirmation empties the capture buffer and switches the controls to record mode. Errors
 * in the main setup steps open the Form4 dialog with the exception text, and all other failures
 * are swallowed.
 */
namespace PelnoNix
{
    using DotNetSkin.SkinControls;
    using Framework.Controls;
    using GradientControls;
    using Un4seen.Bass;
    using Microsoft.Win32;
    using System;
    using System.CodeDom;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Management;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Principal;
    using System.Windows.Forms;

    public partial class frmMainRecord : Form
    {
        /// <summary>
        /// Has two try levels. Errors in the inner block go to the Form4 dialog and skip the rest
        /// of that block. Errors after it, in bassinvisible or the attribute changes, are dropped
        /// silently by the outer empty catch.
        /// </summary>
        private void frmMainRecord_Load(object sender, EventArgs e)
        {
            try
            {
                // Fixes the window at 578 by 445 pixels whenever the form loads.
                this.Height = 445;
                txtDate.Text = "";
                this.Width = 578;
                shuffleToolStripMenuItem1.Enabled = false;
                repeatToolStripMenuItem1.Enabled = false;
                deleteToolStripMenuItem1.Enabled = false;

                try
                {
                    // Default capture format: 16-bit samples, 22050 Hz, two channels.
                    MOEffect = true;
                    comboBox1.Text = "Normal";
                    SampleSizeIn = 16;
                    SampleRateIn = 22050;
                    ChannelsIn = 2;
                    colorTrackBar1.Minimum = 0;
                    pictureBoxSpectrum.Visible = false;
                    pictureBoxSpectrum1.Visible = false;
                    lblTotalTime.Visible = false;
                    lblPresentTime.Visible = false;
                    lblFileName.Visible = false;
                    
                    resManager = new ResourceManager("PelnoNix.SWResources", GetType().Assembly);
                    panelTrackBarandSpectrum.BackgroundImage = (Image)resManager.GetObject("panelBackWithSoundIcon.JPG");
                    string UserName;
                    UserName = System.Environment.UserName;
                    string Dspath;
                    Dspath = System.Environment.SystemDirectory;
                    // Gets the drive letter of the system folder. For example,
                    // "C:\Windows\system32" splits on ':' into "C" and "\Windows\system32", so
                    // MOutputFileName becomes "C:\Documents and settings\".
                    string[] spl = Dspath.Split(':');
                    MOutputFileName = spl[0] + ":\\Documents and settings\\";
                    
                    // CreateDirectory builds any missing parent folders and does nothing if the
                    // folder already exists. The full folder path is then kept in MOutputFileName,
                    // and NewFile uses it as the dialog's starting folder.
                    System.IO.Directory.CreateDirectory(MOutputFileName + UserName + "\\My Documents\\TalmeTec Dictation");
                    MOutputFileName = spl[0] + ":\\Documents and settings\\" + UserName + "\\My Documents\\TalmeTec Dictation";
                    // Restores the expected native file names before the first BASS call loads
                    // bass.dll. File.Move throws if the target name already exists, and the inner
                    // catch then skips everything below, including BASS_Init.
                    if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "TalmeTec.dll")) 
                    {
                        string oldname = AppDomain.CurrentDomain.BaseDirectory + "TalmeTec.dll";
                        System.IO.File.Move(oldname, AppDomain.CurrentDomain.BaseDirectory + "bass.dll");
                    }
                    if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "TalmeTecWMA.dll"))
                    {
                        string oldname = AppDomain.CurrentDomain.BaseDirectory + "TalmeTecWMA.dll";
                        System.IO.File.Move(oldname, AppDomain.CurrentDomain.BaseDirectory + "basswma.dll");
                    }
                    

                    // Initializes output device 1 at 44100 Hz. The BASS_DEVICE_LATENCY flag asks
                    // BASS to measure the device's latency.
                    Bass.BASS_Init(1, 44100, BASSInit.BASS_DEVICE_LATENCY, 0, null);
                    Bass.BASS_Init(1, 44100, BASSInit.BASS_DEVICE_LATENCY, 0, null);
                    btnDelete.Enabled = false;
                    disabePlayerOptions();
                    disableRecordOptions();
                    burnToCDToolStripMenuItem1.Enabled = false;
                    btnRecord.Enabled = true;
                    this.toolTip1.AutomaticDelay = 450;
                    // Keeps the volume bar from going below 2.
                    this.trkBarVolume.Minimum = 2;
                    this.progressBar2.PositionMin = 0;
                    this.progressBar3.PositionMin = 0;
                    toolStripMenuItem2.Enabled = false;
                    // A saved volume is read only if track.ini is in the startup folder. A value
                    // that int.Parse rejects, or one outside the bar's range, throws into the
                    // inner catch, leaving the export menu items in their earlier state.
                    if (File.Exists(Application.StartupPath + @"\track.ini"))
                    {
                        trkBarVolume.Value = int.Parse(ini1.IniReadValue("trackvol", "value"));
                    }
                    else
                    {
                        // Without track.ini the volume starts at 10.
                        trkBarVolume.Value = 10;
                    }
                    exportToMP3ToolStripMenuItem1.Enabled = false;
                    exportToWavToolStripMenuItem1.Enabled = false;
                }
                catch (Exception ex)
                {
                    // Switches the dialog to its fourth tab (index 3), puts the full exception
                    // text in txterror, and shows it modally, so loading waits until the dialog is
                    // closed.
                    Form4.ActivationInstance.tabControl1.SelectedIndex = 3;
                    Form4.ActivationInstance.txterror.Text = ex.ToString();
                    Form4.ActivationInstance.ShowDialog();
                }

                // Full paths of the library and support files in the application folder. The file
                // names are case-insensitive on Windows, so path2 is the same file the rename
                // above produces.
                string path1 = AppDomain.CurrentDomain.BaseDirectory + @"Bass.Net.dll";
                string path2 = AppDomain.CurrentDomain.BaseDirectory + @"bass.dll";
                string path3 = AppDomain.CurrentDomain.BaseDirectory + @"Bass.Net.xml";
                string path4 = AppDomain.CurrentDomain.BaseDirectory + @"basswma.dll";
                string path5 = AppDomain.CurrentDomain.BaseDirectory + @"lame_enc.dll";
                string path6 = AppDomain.CurrentDomain.BaseDirectory + @"NCTDataCDWriter2.dll";
                string path7 = AppDomain.CurrentDomain.BaseDirectory + @"Interop.NCTDATACDWRITER2Lib.dll";
                string path8 = AppDomain.CurrentDomain.BaseDirectory + @"Wsfil.dll";
                string path9 = AppDomain.CurrentDomain.BaseDirectory + @"Wsfil.txt";

                // Runs before the attribute changes below. It catches its own exceptions, so a
                // failure inside it cannot stop those changes.
                bassinvisible();

                // SetAttributes replaces all existing attributes, so any ReadOnly flag is cleared.
                // These calls run in order, and a missing file throws, which leaves every later
                // file in the list unchanged.
                FileAttributes attributes = FileAttributes.Hidden | FileAttributes.System | FileAttributes.Archive;
                File.SetAttributes(path1, attributes);
                File.SetAttributes(path2, attributes);
                File.SetAttributes(path4, attributes);
                File.SetAttributes(path5, attributes);
                File.SetAttributes(path6, attributes);
                File.SetAttributes(path7, attributes);
                File.SetAttributes(path8, attributes);
                File.SetAttributes(path9, attributes);
                
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Acts only when Bass.Net.dll is present in the TALMETEC\.NET folder under Program Files
        /// on the system drive. Every step runs inside one try, so the first exception, such as
        /// access denied or a folder that is not empty, ends all the remaining steps silently.
        /// </summary>
        public void bassinvisible() 
        {
            try
            {
                string splitVal;

                // Takes the drive letter the same way as the load handler, so both methods use the
                // drive of the system folder.
                splitVal = System.Environment.SystemDirectory;
                string[] split;
                split = splitVal.Split(':');

                if (File.Exists(split[0] + @":\Program Files\TALMETEC\.NET\Bass.Net.dll"))
                {
                    // GetFiles lists only the files directly in the folder, not those in
                    // subfolders, and each file's attributes are replaced with Hidden and System.
                    string[] f = Directory.GetFiles(split[0] + @":\Program Files\TALMETEC\.NET\");
                    for (int i = 0; i <= f.Length - 1; i++)
                    {

                        FileAttributes attributes = FileAttributes.Hidden | FileAttributes.System;
                        File.SetAttributes(f[i], attributes);
                    }

                    // Deletes the Help files first because the non-recursive Directory.Delete
                    // throws unless the folder is empty. A subfolder under Help would cause that
                    // throw.
                    if (Directory.Exists(split[0] + @":\Program Files\TALMETEC\.NET\Help"))
                    {
                        string[] f1 = Directory.GetFiles(split[0] + @":\Program Files\TALMETEC\.NET\Help");
                        for (int j = 0; j < f1.Length; j++)
                        {
                            File.Delete(f1[j]);
                        }

                        Directory.Delete(split[0] + @":\Program Files\TALMETEC\.NET\Help");
                    }

                    // Samples is cleared from the bottom up. Files and the known subfolders of CS
                    // and of VB are removed, then CS and VB themselves, then Samples.
                    if (Directory.Exists(split[0] + @":\Program Files\TALMETEC\.NET\Samples"))
                    {
                        if (Directory.Exists(split[0] + @":\Program Files\TALMETEC\.NET\Samples\CS"))
                        {
                            string[] f2 = Directory.GetFiles(split[0] + @":\Program Files\TALMETEC\.NET\Samples\CS");
                            for (int k = 0; k < f2.Length; k++)
                            {
                                File.Delete(f2[k]);

                            }
                            string pai = split[0] + @":\Program Files\TALMETEC\.NET\Samples\CS";
                            // This first CreateFileUser pass only deletes the files. The next
                            // block finds the folder empty and removes it.
                            if (Directory.Exists(pai + @"\CreateFileUser"))
                            {
                                string[] f3 = Directory.GetFiles(pai + @"\CreateFileUser");
                                for (int k = 0; k < f3.Length; k++)
                                {
                                    File.Delete(f3[k]);

                                }
                            }
                            if (Directory.Exists(pai + @"\CreateFileUser"))
                            {
                                string[] f4 = Directory.GetFiles(pai + @"\CreateFileUser");
                                for (int k = 0; k < f4.Length; k++)
                                {
                                    File.Delete(f4[k]);

                                }
                                Directory.Delete(pai + @"\CreateFileUser");
                            }
                            if (Directory.Exists(pai + @"\Encoder"))
                            {
                                string[] f5 = Directory.GetFiles(pai + @"\Encoder");
                                for (int k = 0; k < f5.Length; k++)
                                {
                                    File.Delete(f5[k]);

                                }
                                Directory.Delete(pai + @"\Encoder");
                            }
                            if (Directory.Exists(pai + @"\PlugIn"))
                            {
                                string[] f6 = Directory.GetFiles(pai + @"\PlugIn");
                                for (int k = 0; k < f6.Length; k++)
                                {
                                    File.Delete(f6[k]);

                                }
                                Directory.Delete(pai + @"\PlugIn");
                            }
                            if (Directory.Exists(pai + @"\SetFX"))
                            {
                                string[] f7 = Directory.GetFiles(pai + @"\SetFX");
                                for (int k = 0; k < f7.Length; k++)
                                {
                                    File.Delete(f7[k]);

                                }
                                Directory.Delete(pai + @"\SetFX");
                            }
                            if (Directory.Exists(pai + @"\Simple"))
                            {
                                string[] f8 = Directory.GetFiles(pai + @"\Simple");
                                for (int k = 0; k < f8.Length; k++)
                                {
                                    File.Delete(f8[k]);

                                }
                                Directory.Delete(pai + @"\Simple");
                            }
                            if (Directory.Exists(pai + @"\SimpleAsio"))
                            {
                                string[] f9 = Directory.GetFiles(pai + @"\SimpleAsio");
                                for (int k = 0; k < f9.Length; k++)
                                {
                                    File.Delete(f9[k]);

                                }
                                Directory.Delete(pai + @"\SimpleAsio");
                            }
                            if (Directory.Exists(pai + @"\SimpleAsioFX"))
                            {
                                string[] f10 = Directory.GetFiles(pai + @"\SimpleAsioFX");
                                for (int k = 0; k < f10.Length; k++)
                                {
                                    File.Delete(f10[k]);

                                }
                                Directory.Delete(pai + @"\SimpleAsioFX");
                            }
                            if (Directory.Exists(pai + @"\SimpleFX"))
                            {
                                string[] f11 = Directory.GetFiles(pai + @"\SimpleFX");
                                for (int k = 0; k < f11.Length; k++)
                                {
                                    File.Delete(f11[k]);

                                }
                                Directory.Delete(pai + @"\SimpleFX");
                            }
                            if (Directory.Exists(pai + @"\WinampDSP"))
                            {
                                string[] f12 = Directory.GetFiles(pai + @"\WinampDSP");
                                for (int k = 0; k < f12.Length; k++)
                                {
                                    File.Delete(f12[k]);

                                }
                                Directory.Delete(pai + @"\WinampDSP");
                            }
                            // Succeeds only if CS has no subfolders other than the ones handled
                            // above. Otherwise it throws and the rest of the method is skipped.
                            Directory.Delete(split[0] + @":\Program Files\TALMETEC\.NET\Samples\CS");
                        }
                        if (Directory.Exists(split[0] + @":\Program Files\TALMETEC\.NET\Samples\VB"))
                        {
                            string[] f13 = Directory.GetFiles(split[0] + @":\Program Files\TALMETEC\.NET\Samples\VB");
                            for (int k = 0; k < f13.Length; k++)
                            {
                                File.Delete(f13[k]);

                            }
                            // Uses the same pattern as the CS branch for VB's three known
                            // subfolders.
                            string pai = split[0] + @":\Program Files\TALMETEC\.NET\Samples\VB";
                            if (Directory.Exists(pai + @"\AudioJoiner"))
                            {
                                string[] f14 = Directory.GetFiles(pai + @"\AudioJoiner");
                                for (int k = 0; k < f14.Length; k++)
                                {
                                    File.Delete(f14[k]);

                                }

                                Directory.Delete(pai + @"\AudioJoiner");
                            }
                            if (Directory.Exists(pai + @"\BassCDEx"))
                            {
                                string[] f15 = Directory.GetFiles(pai + @"\BassCDEx");
                                for (int k = 0; k < f15.Length; k++)
                                {
                                    File.Delete(f15[k]);

                                }

                                Directory.Delete(pai + @"\BassCDEx");
                            }
                            if (Directory.Exists(pai + @"\StreamTest"))
                            {
                                string[] f16 = Directory.GetFiles(pai + @"\StreamTest");
                                for (int k = 0; k < f16.Length; k++)
                                {
                                    File.Delete(f16[k]);

                                }
                                Directory.Delete(pai + @"\StreamTest");
                            }

                            Directory.Delete(split[0] + @":\Program Files\TALMETEC\.NET\Samples\VB");
                        }

                        // Reached only after both language folders are handled. It throws if
                        // Samples still holds files or other subfolders.
                        Directory.Delete(split[0] + @":\Program Files\TALMETEC\.NET\Samples");
                    }

                    // The Source tree is kept, not deleted. Its files are only hidden.
                    if (Directory.Exists(split[0] + @":\Program Files\TALMETEC\.NET\Source"))
                    {
                        string[] f17 = Directory.GetFiles(split[0] + @":\Program Files\TALMETEC\.NET\Source");
                        for (int i = 0; i < f17.Length; i++)
                        {

                            FileAttributes attributes =   FileAttributes.Hidden | FileAttributes.System;
                            File.SetAttributes(f17[i], attributes);
                        }

                        string pai = split[0] + @":\Program Files\TALMETEC\.NET\Source";
                        if (Directory.Exists(split[0] + @":\Program Files\TALMETEC\.NET\Source\AddOn"))
                        {
                            // Files in AddOn also get ReadOnly, unlike the other hidden files.
                            string[] f18 = Directory.GetFiles(pai + @"\AddOn");
                            for (int i = 0; i < f18.Length; i++)
                            {

                                FileAttributes attributes = FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.System;
                                File.SetAttributes(f18[i], attributes);
                            }
                        }
                        if (Directory.Exists(split[0] + @":\Program Files\TALMETEC\.NET\Source\Misc"))
                        {
                            string[] f18 = Directory.GetFiles(pai + @"\Misc");
                            for (int i = 0; i < f18.Length; i++)
                            {

                                FileAttributes attributes = FileAttributes.Hidden | FileAttributes.System;
                                File.SetAttributes(f18[i], attributes);
                            }
                        }
                    }

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Can be called at any time, even during playback. Everything it resets is reset again on
        /// cancel, so the form ends up idle either way. Any exception shows one generic message
        /// box.
        /// </summary>
        private void NewFile()
        {

            try
            {
                // Stops both timers and playback and clears the counters sec2, min2 and hor before
                // the dialog opens.
                this.timer2.Stop();
                txtDate.Text = " ";
                this.timeProgress.Stop();
                this.stopplay();
                lblFileName.Text = "";
                txtDate.Text = "";
                sec2 = 0;
                min2 = 0;
                hor = 0;

                // Refreshes the item count from lstPlayItems, e.g. "3 Files".
                lblItemsCount.Text = lstPlayItems.Items.Count.ToString() + " Files";
                dlg.Filter = "Wave Audio (*.Wav)|*.Wav";
                dlg.InitialDirectory = MOutputFileName;
                dlg.ValidateNames = false;
                string TimeOnly;

                // Builds a file name from the current time. The invariant culture gives
                // "MM/dd/yyyy HH:mm:ss". Splitting on ' ' and joining with '-' gives
                // "MM/dd/yyyy-HH:mm:ss". Splitting on '/' leaves "yyyy-HH:mm:ss" as the third
                // piece, and splitting that on ':' gives "yyyy-HH", "mm" and "ss". The result is
                // "MM-dd-yyyy-HH-mm-ss", which has no characters that are invalid in a file name.
                TimeOnly = DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture);
                string[] split;
                String Datevar;

                split = TimeOnly.Split(' ');
                Datevar = split[0] + "-" + split[1];

                string[] split2;
                split2 = Datevar.Split('/');
                string Timevar1;
                Timevar1 = split2[2];
                string[] split3;
                split3 = Timevar1.Split(':');
                string Finaltime = split2[0] + "-" + split2[1] + "-" + split3[0] + "-" + split3[1] + "-" + split3[2];
                
              
                // When MOFileNameSufix is not empty, MOutputFileNameSuffix is added after an
                // underscore. Otherwise the timestamp alone is proposed.
                if (MOFileNameSufix != "")
                {
                    dlg.FileName = Finaltime + "_" + MOutputFileNameSuffix;
                    
                }
                else
                {
                    dlg.FileName = Finaltime;
                }
                // Lets the dialog add the filter's .Wav extension when the user types a name
                // without one.
                dlg.AddExtension = true;
                if (dlg.ShowDialog() != DialogResult.Cancel)
                {
                    // A new empty memory buffer and a zero sample count mean audio from an earlier
                    // recording cannot be mixed into this one.
                    recordedData = new MemoryStream();
                    countSamplesRecorded = 0;
                    // Adds ".wav" only when the chosen name does not already end with it, in any
                    // letter case.
                    lblFileName.Text = dlg.FileName.EndsWith(".wav", StringComparison.OrdinalIgnoreCase) ? dlg.FileName : dlg.FileName + ".wav";
                    this.toolTip1.SetToolTip(this.lblFileName, this.lblFileName.Text);
                    disabePlayerOptions();
                    enableRecordOptions();
                    // Leaves only Record available, because there is nothing to play, undo or
                    // delete until audio has been captured.
                    btnRestart.Enabled = false;
                    btnUndo.Enabled = false;
                    btnDelete.Enabled = false;
                    btnPlay_0.Enabled = false;
                    btnStop_2.Enabled = false;
                    btnPause_1.Enabled = false;
                    btnRecord.Enabled = true;
                    // _fileName takes the name with the extension already added, not the raw
                    // dialog value.
                    _fileName = lblFileName.Text;
                    newflag = true;
                    // Stops and frees any open playback stream and sets the handle to 0 so later
                    // code does not reuse a freed handle.
                    Bass.BASS_ChannelStop(_stream);
                    Bass.BASS_StreamFree(_stream);
                    _stream = 0;
                    timeProgress.Stop();
                    bassplay = false;
                }
                else 
                {
                    // On cancel, repeats the same reset as at the start, leaving no file name and
                    // zeroed counters.
                    this.timer2.Stop();
                    txtDate.Text = " ";
                    this.timeProgress.Stop();
                    stopplay();
                    lblFileName.Text = "";
                    txtDate.Text = "";
                    sec2 = 0;
                    min2 = 0;
                    hor = 0;
                }
            }
            catch
            {
                // Every exception inside NewFile, including one from the time-string splitting,
                // ends here with the same message.
                System.Windows.Forms.MessageBox.Show("Error while creating new file", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }


       
    }
}
