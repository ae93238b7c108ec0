using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Media;
using Framework.Controls;
using DotNetSkin.SkinControls;
using System.Threading;
using System.IO;
using Arbingersys.Audio.Aumplib;
using System.Net.NetworkInformation;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;

namespace PelnoNix
{
    public partial class frmMainRecord : System.Windows.Forms.Form
    {
        #region Global Declarations

        public const int BytesPerSample = 2;

        private System.Resources.ResourceManager resManager;

        //bool - for speed
        public bool xspeedflag = true;

        // string - for important bass path
        public string path = "";

        // WaveInRecorder - for recording
        public WaveInRecorder waveRecorder = null;
        public System.Windows.Forms.Timer timerRecodingTime;
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.SaveFileDialog saveFileDialog1;
        public Button btnPause_1;
        public Button btnStop_2;
        public ToolTip toolTip1;
        // Stream - for data
        private static Stream recordedStream = null;

        //HelpProvider - for help
        public System.Windows.Forms.HelpProvider helpOnPelnoNix;
        //ColorTrackBar - for track bar;
        public GradientControls.ColorTrackBar trkBarVolume;
        public Label label5;
        public Label lblMessage;
        public System.Windows.Forms.Button btnRewind;
        public System.Windows.Forms.Button btnForward;
        public PictureBox pictureBoxSpectrum;
        public Label label14;
        public Label label15;
        public System.Windows.Forms.Timer timerUpdate;
        public System.Windows.Forms.OpenFileDialog openFileDialog;
        public GroupBox groupBox1;
        public System.Windows.Forms.Timer timerFF;
        public System.Windows.Forms.Timer timerRew;
        public Label lblMotion;
        public XpProgressBar progressBar3;
        public XpProgressBar progressBar2;
        public System.Windows.Forms.Timer timeProgress;
        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.TextBox textBox2;
        public System.Windows.Forms.TextBox textBox3;
        public Button btnStop2;
        public CheckBox cbFlanger;
        public CheckBox cbEcho3;
        public CheckBox cbRotate;
        public Label labelRMSValue;
        public Label labelTime;
        public Label labelRatio;
        public System.Windows.Forms.TextBox textBox5;

        public Label lblval;
        public Label lblsoundeffect;
        public Label lbltimer;
        public CheckBox cbEffect;
        public RadioButton rbLecture;

        // ulong - for byte rate
        public static ulong MOBytesPerFSample = 254;

        private System.Windows.Forms.ContextMenu cmPlaylist;

        //Menu for List
        private System.Windows.Forms.MenuItem cmItemSelectAll;
        private System.Windows.Forms.MenuItem cmItemDeselectAll;
        private System.Windows.Forms.MenuItem cmItemLoopPlay;
        private System.Windows.Forms.MenuItem cmItemRemove;
        private System.Windows.Forms.Label lblItemsCount;
        private System.Windows.Forms.MenuItem cmItemAddFiles;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Timer timerLastTick;
        public System.Windows.Forms.Timer timerTrial;
        public System.Windows.Forms.Button btnDelete;

        private System.Windows.Forms.Label lblProgressInvisible;
        public System.Windows.Forms.Button btnPlay_0;
        private System.Windows.Forms.Label label2;
        private Label lbllistmaxmin;
        private Label lblPresentTime;
        private Panel panelTrackBarandSpectrum;
        private Label lblRemainingandTotalFlag;
        private Label lblTotalTime;
        private Label lblFileName;
        public PictureBox pictureBoxSpectrum1;

        //MainClass
        public frmMain frmMain;

        private Un4seen.Bass.DOWNLOADPROC myStreamCreateURL; // download callback function

        private Un4seen.Bass.AddOn.Tags.TAG_INFO _tagInfo;
        private Un4seen.Bass.SYNCPROC mySync;	// synchronizer callback function
        public Un4seen.Bass.RECORDPROC myRecProc;    //Record calback

        private Label label3;
        private Button btnconnect;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Button btnnew;
        private Panel panel1;
        private GradientControls.ColorTrackBar colorTrackBar1;
        private Label label4;
        private Label label11;
        private Label label12;
        private ComboBox comboBox1;
        private Button btnopen;
        private ToolStripMenuItem fileToolStripMenuItem1;
        private ToolStripMenuItem newToolStripMenuItem1;
        private ToolStripMenuItem openToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem burnToCDToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem exportToMP3ToolStripMenuItem1;
        private ToolStripMenuItem exportToWavToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem exitToolStripMenuItem1;

        private ToolStripMenuItem editToolStripMenuItem1;
        private ToolStripMenuItem undoRecordingToolStripMenuItem1;
        private ToolStripMenuItem deleteToolStripMenuItem1;
        private ToolStripMenuItem preferencesToolStripMenuItem1;

        private ToolStripMenuItem controlsToolStripMenuItem1;
        private ToolStripMenuItem playToolStripMenuItem1;
        private ToolStripMenuItem shuffleToolStripMenuItem1;
        private ToolStripMenuItem repeatToolStripMenuItem1;
        private ToolStripMenuItem pauseToolStripMenuItem1;
        private ToolStripMenuItem stopToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem helpToolStripMenuItem1;
        private ToolStripMenuItem rewindToolStripMenuItem1;
        private ToolStripMenuItem fastforwardToolStripMenuItem1;

        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem recordFromLPCassettesToolStripMenuItem1;
        private ToolStripMenuItem autoRecordingToolStripMenuItem1;

        private ToolStripMenuItem helpTopicsToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem aboutPelnoNixToolStripMenuItem;
        private ToolStripMenuItem freeCDBurnerDrieverToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator15;

        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        public Label label13;

        private int _wmaPlugIn = 0; //for wma encoding
        public int _stream = 0;
        public string _fileName = string.Empty;
        private int _tickCounter = 0; // counter for when to update the pictures..

        private int _encHandle = 0; // encoder handle.
        // for noise reduction using DSPPROC
        private Un4seen.Bass.DSPPROC _myDSPAddr = null; // default no noisereduction
        private int _deviceLatencyMS = 0;
        private int _deviceLatencyBytes = 0;

        // to test Pause.... to continue the stream (Record is not stoped)
        private bool streamFlag = true;

        public bool posflag = false;
        public bool undoflag = false;
        // Recording variables
        public long countSamplesRequired = 0;
        public bool undodelflag = false;
        public long countSamplesRecorded = 0;
        public MemoryStream recordedData = new MemoryStream();
        private WaveFormat format = new WaveFormat(22050, 16, 2);

        public string[] s = new string[1] { " " };

        public bool newflag = false;

        // Conversion variables
        public string inputFile = "Not set";
        public string outputFile = "Not set";
        private bool FFflag = true;                 //Flag for Fast Forward
        private bool Rewflag = true;                 //Flag for Rewind
        public bool bassplay = false;		// track whether is a file playing.
        public bool playsound = false;
        public bool buttonplaylist = false;

        //UserAgent (necessary for url streams)
        private string _myUserAgent = "RADIO42";
        private int _Stream = 0;		// stream handle
        private string _url = string.Empty;

        // Create my ini class instance and send the paht for file
        private IniFile ini1 = new IniFile(System.Windows.Forms.Application.StartupPath + "\\track.ini");

        //Effects
        private int _fxChorusHandle = 0;
        private Un4seen.Bass.BASS_FXCHORUS _chorus = new Un4seen.Bass.BASS_FXCHORUS(5f, 25f, 90f, 5f, 1, 0f, Un4seen.Bass.BASSFXPhase.BASS_FX_PHASE_NEG_90);
        private int _fxEchoHandle = 0;
        private Un4seen.Bass.BASS_FXECHO _echo = new Un4seen.Bass.BASS_FXECHO(90f, 50f, 500f, 500f, true);
        private int _fxReverbHandle = 0;
        private Un4seen.Bass.BASS_FXREVERB _reverb = new Un4seen.Bass.BASS_FXREVERB(0f, 5f, 6f, 5f);
        private int _fxFlangerHandle = 0;
        private Un4seen.Bass.BASS_FXFLANGER _flanger = new Un4seen.Bass.BASS_FXFLANGER(0f, 25f, 90f, 5f, 1, 0f, Un4seen.Bass.BASSFXPhase.BASS_FX_PHASE_NEG_90);
        private int _fxDistortionHandle = 0;
        private Un4seen.Bass.BASS_FXGARGLE _distortion = new Un4seen.Bass.BASS_FXGARGLE(5, 1);
        private int _fxeq75Handle = 0;
        private Un4seen.Bass.BASS_FXPARAMEQ eq75 = new Un4seen.Bass.BASS_FXPARAMEQ(90f, 4.5f, 15f);
        private int _fxeq80Handle = 0;
        private Un4seen.Bass.BASS_FXPARAMEQ eq80 = new Un4seen.Bass.BASS_FXPARAMEQ(80f, 34.5f, 15f);
        private int _fxeq100Handle = 0;
        private Un4seen.Bass.BASS_FXPARAMEQ eq100 = new Un4seen.Bass.BASS_FXPARAMEQ(100f, 14.5f, 10.05f);
        private int _fxeq170Handle = 0;
        private Un4seen.Bass.BASS_FXPARAMEQ eq170 = new Un4seen.Bass.BASS_FXPARAMEQ(125f, 9.5f, 7.05f);
        private int _fxeq310Handle = 0;
        private Un4seen.Bass.BASS_FXPARAMEQ eq310 = new Un4seen.Bass.BASS_FXPARAMEQ(170f, 10.5f, 6.05f);
        private int _fxeq600Handle = 0;
        private Un4seen.Bass.BASS_FXPARAMEQ eq600 = new Un4seen.Bass.BASS_FXPARAMEQ(600f, 10.5f, 10.05f);
        private int _fxeq800Handle = 0;
        private Un4seen.Bass.BASS_FXPARAMEQ eq800 = new Un4seen.Bass.BASS_FXPARAMEQ(800f, 10.5f, 10.05f);
        private int _fxeq1000Handle = 0;
        private Un4seen.Bass.BASS_FXPARAMEQ eq1000 = new Un4seen.Bass.BASS_FXPARAMEQ(1000f, 10.5f, 10.05f);
        private int _fxeq1500Handle = 0;
        private Un4seen.Bass.BASS_FXPARAMEQ eq1500 = new Un4seen.Bass.BASS_FXPARAMEQ(1500f, 10.5f, 10.05f);
        private int _fxeq3000Handle = 0;
        private Un4seen.Bass.BASS_FXPARAMEQ eq3000 = new Un4seen.Bass.BASS_FXPARAMEQ(2000f, 10.5f, 10.05f);
        private int _fxeq2500Handle = 0;
        private Un4seen.Bass.BASS_FXPARAMEQ eq2500 = new Un4seen.Bass.BASS_FXPARAMEQ(2500f, 10.5f, 10.05f);
        private int _fxeq6000Handle = 0;
        private Un4seen.Bass.BASS_FXPARAMEQ eq6000 = new Un4seen.Bass.BASS_FXPARAMEQ(6000f, 10.5f, 7.05f);
        private int _fxeq10000Handle = 0;
        private Un4seen.Bass.BASS_FXPARAMEQ eq10000 = new Un4seen.Bass.BASS_FXPARAMEQ(10000f, 13.5f, 7.05f);
        private int _fxeq12000Handle = 0;
        private Un4seen.Bass.BASS_FXPARAMEQ eq12000 = new Un4seen.Bass.BASS_FXPARAMEQ(12000f, 14.5f, 7.05f);
        private int _fxeq14000Handle = 0;
        private Un4seen.Bass.BASS_FXPARAMEQ eq14000 = new Un4seen.Bass.BASS_FXPARAMEQ(14000f, 13.5f, 8.05f);
        private int _fxeq16000Handle = 0;
        private Un4seen.Bass.BASS_FXPARAMEQ eq16000 = new Un4seen.Bass.BASS_FXPARAMEQ(16000f, 34.5f, 15f);
        public Label label16;
        public Label label17;


        private Button button37;

        public bool posflag1 = false;
        public bool pauseflag = false;

        public bool playflag = false;

        private Button button1;

        public Label label21;
        public Label label20;
        public Label label19;
        private Label label27;
        private ToolStripMenuItem changingUrlsToolStripMenuItem;
        private SkinCheckBox chkEcho;
        private SkinCheckBox chkReverb;
        private SkinCheckBox chkFlanger;
        private SkinCheckBox chkChorus;
        private SkinCheckBox chkDistortion;
        public GradientControls.ColorTrackBar trkBass60;
        public GradientControls.ColorTrackBar trkBass80;
        public GradientControls.ColorTrackBar trkBass100;
        public GradientControls.ColorTrackBar trkBass170;
        public GradientControls.ColorTrackBar trkBass310;
        public GradientControls.ColorTrackBar trkBass600;
        public GradientControls.ColorTrackBar trkMid800;
        public GradientControls.ColorTrackBar trkMid1K;
        public GradientControls.ColorTrackBar trk15000;
        public GradientControls.ColorTrackBar trkMid2500;
        public GradientControls.ColorTrackBar trkMid3k;
        public GradientControls.ColorTrackBar trkMid6K;
        public GradientControls.ColorTrackBar trkTreble10K;
        public GradientControls.ColorTrackBar trkTreble12K;
        public GradientControls.ColorTrackBar trkTreble14K;
        public GradientControls.ColorTrackBar trkTreble16K;
        private Label label80;
        private Label label40;
        private Label label38;
        private Label label39;
        public Label label41;
        private SkinCheckBox skinCheckBox3;
        private SkinCheckBox skinCheckBox2;
        private SkinCheckBox skinCheckBox1;
        public XpProgressBar progressBar5;
        public Label label42;
        public XpProgressBar progressBar4;
        public Label label43;
        public Label label44;
        public Label label45;
        public Label label46;
        public System.Windows.Forms.TextBox txtDate;
        public Button btnRestart;
        public Button btnRecord;
        public Label label47;
        public Button btnUndo;
        private Label label1;
        private Label label50;
        private Label label51;
        private Label label49;
        private Label label52;
        private Label label48;
        private yojanahanif.Iconits iconits1;
        private yojanahanif.Iconits IcoSockets;
        private yojanahanif.Iconits iconits3;
        private yojanahanif.Iconits iconits2;
        private yojanahanif.Iconits iconits5;
        private ListBox lstPlayItems;
        public System.Windows.Forms.Timer timerplay;
        private StatusBar statusBar1;
        public ComboBox comboBoxURL;
        private MenuStrip menuStrip2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripMenuItem toolStripMenuItem12;
        private ToolStripMenuItem toolStripMenuItem13;
        private ToolStripMenuItem toolStripMenuItem14;
        private ToolStripMenuItem toolStripMenuItem15;
        private ToolStripMenuItem toolStripMenuItem16;
        private ToolStripMenuItem toolStripMenuItem17;
        private ToolStripMenuItem toolStripMenuItem18;
        private ToolStripMenuItem toolStripMenuItem19;
        private ToolStripMenuItem toolStripMenuItem20;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripMenuItem toolStripMenuItem21;
        private ToolStripMenuItem toolStripMenuItem22;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripMenuItem toolStripMenuItem23;
        private ToolStripMenuItem toolStripMenuItem24;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripMenuItem toolStripMenuItem25;
        private ToolStripMenuItem toolStripMenuItem26;
        private ToolStripMenuItem toolStripMenuItem27;
        private ToolStripMenuItem toolStripMenuItem28;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripMenuItem toolStripMenuItem29;
        private ToolStripMenuItem toolStripMenuItem30;
        private PictureBox pictureBox1;
        private Button btnadd;

        // Bools for the Trial Version
        public bool trialver = false;
        public bool trialversion = false;
        //Real code for trial version
        public bool disabletry = false;

        public int month = System.DateTime.Now.Month;
        public int dayOfYear = System.DateTime.Now.DayOfYear + 9;
        public int latestdate = System.DateTime.Now.DayOfYear;
        public bool activationflag = false;
        public bool heightflag = true;
        public bool trialwindowshow = false;
        public bool Isdirectoryexist = true;

        public System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();

        public bool newfileplayflag = false;

        public bool bufferplay = false;

        public bool stopflag = false;

        private int _recHandle = 0;
        public bool recflag = false;
        public int n = 0;
        public bool stoprecord = false;
        public bool openFileFlagForStream = false;

        //For asf,wma,m4a
        public Arbingersys.Audio.Aumplib.Aumpel audioConverter = new Arbingersys.Audio.Aumplib.Aumpel();
        public bool _trackBarPositionCanDisplay = true;
        private int _30mslength = 0;

        //update form Name Date and time with generated text once
        public bool dictcheck = false;
        public bool SoundEffectsChanged = false;
        public bool travkposflag = false;
        private float _gainAmplification = 1.0f;
        public int n5 = 2;
        public int n2 = 1;
        public bool rpflag = false;

        //visualisation

        int specIdx = 0;

        private Un4seen.Bass.Misc.Visuals _vis = new Un4seen.Bass.Misc.Visuals();

        #region for play list view
        // List of strings - for storing the file names
        private System.Collections.ArrayList lstFileNames = new System.Collections.ArrayList();
        private int lstsize = 0;
        #endregion

        #region For undo
        private int _byteswritten = 0;
        public string[] datetimenow = new string[2];
        #endregion

        #region For ExplorerandConfig
        //for browse button browsing 
        public bool conflag = false;
        public bool menuflag = false;
        #endregion

        //for volumechanging
        public bool volflag = true;
        #endregion

        #region Constructor
        public frmMainRecord()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion

        #region File to WAVStream
        public System.IO.Stream RecordedStream
        {
            get
            {
                return recordedStream;
            }
        }
        #endregion

        #region Disposing
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.helpOnPelnoNix = new System.Windows.Forms.HelpProvider();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.timerFF = new System.Windows.Forms.Timer(this.components);
            this.timerRew = new System.Windows.Forms.Timer(this.components);
            this.timeProgress = new System.Windows.Forms.Timer(this.components);
            this.timerRecodingTime = new System.Windows.Forms.Timer(this.components);
            this.timerLastTick = new System.Windows.Forms.Timer(this.components);
            this.timerTrial = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timerplay = new System.Windows.Forms.Timer(this.components);
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.burnToCDToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.exportToMP3ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToWavToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.undoRecordingToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.preferencesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.controlsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.playToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pauseToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.shuffleToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.repeatToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.rewindToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fastforwardToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpTopicsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutPelnoNixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelTrackBarandSpectrum = new System.Windows.Forms.Panel();
            this.pictureBoxSpectrum = new System.Windows.Forms.PictureBox();
            this.pictureBoxSpectrum1 = new System.Windows.Forms.PictureBox();
            this.lblPresentTime = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblTotalTime = new System.Windows.Forms.Label();
            this.colorTrackBar1 = new GradientControls.ColorTrackBar();
            this.btnRecord = new System.Windows.Forms.Button();
            this.btnPlay_0 = new System.Windows.Forms.Button();
            this.btnPause_1 = new System.Windows.Forms.Button();
            this.btnStop_2 = new System.Windows.Forms.Button();
            this.btnRewind = new System.Windows.Forms.Button();
            this.btnForward = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button37 = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnnew = new System.Windows.Forms.Button();
            this.btnopen = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnRestart = new System.Windows.Forms.Button();
            this.btnconnect = new System.Windows.Forms.Button();
            this.progressBar2 = new Framework.Controls.XpProgressBar();
            this.progressBar3 = new Framework.Controls.XpProgressBar();
            this.progressBar4 = new Framework.Controls.XpProgressBar();
            this.progressBar5 = new Framework.Controls.XpProgressBar();
            this.trkBarVolume = new GradientControls.ColorTrackBar();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.chkEcho = new DotNetSkin.SkinControls.SkinCheckBox();
            this.chkReverb = new DotNetSkin.SkinControls.SkinCheckBox();
            this.chkFlanger = new DotNetSkin.SkinControls.SkinCheckBox();
            this.chkChorus = new DotNetSkin.SkinControls.SkinCheckBox();
            this.chkDistortion = new DotNetSkin.SkinControls.SkinCheckBox();
            this.lstPlayItems = new System.Windows.Forms.ListBox();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.lblMotion = new System.Windows.Forms.Label();
            this.lblItemsCount = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblProgressInvisible = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.menuStrip2.SuspendLayout();
            this.panelTrackBarandSpectrum.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Audio Files (*.wav, *.mp3)|*.wav;*.Wav;*.WAV;*.mp3;*.Mp3;*.MP3";
            this.openFileDialog.Multiselect = true;
            this.openFileDialog.Title = "Open";
            // 
            // timerUpdate
            // 
            this.timerUpdate.Interval = 50;
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // timerFF
            // 
            this.timerFF.Interval = 200;
            this.timerFF.Tick += new System.EventHandler(this.timerFF_Tick);
            // 
            // timerRew
            // 
            this.timerRew.Interval = 200;
            this.timerRew.Tick += new System.EventHandler(this.timerRew_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // menuStrip2
            // 
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem1,
            this.editToolStripMenuItem1,
            this.controlsToolStripMenuItem1,
            this.helpToolStripMenuItem1});
            this.menuStrip2.Location = new System.Drawing.Point(0, 0);
            this.menuStrip2.Name = "menuStrip2";
            this.menuStrip2.Size = new System.Drawing.Size(572, 24);
            this.menuStrip2.TabIndex = 0;
            this.menuStrip2.Text = "menuStrip2";
            // 
            // fileToolStripMenuItem1
            // 
            this.fileToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem1,
            this.openToolStripMenuItem1,
            this.toolStripSeparator9,
            this.burnToCDToolStripMenuItem1,
            this.toolStripSeparator10,
            this.exportToMP3ToolStripMenuItem1,
            this.exportToWavToolStripMenuItem1,
            this.toolStripSeparator11,
            this.exitToolStripMenuItem1});
            this.fileToolStripMenuItem1.Name = "fileToolStripMenuItem1";
            this.fileToolStripMenuItem1.Size = new System.Drawing.Size(60, 22);
            this.fileToolStripMenuItem1.Text = "&File";
            // 
            // newToolStripMenuItem1
            // 
            this.newToolStripMenuItem1.Name = "newToolStripMenuItem1";
            this.newToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.newToolStripMenuItem1.Text = "&New";
            this.newToolStripMenuItem1.Click += new System.EventHandler(this.menuFileNew_Click);
            // 
            // openToolStripMenuItem1
            // 
            this.openToolStripMenuItem1.Name = "openToolStripMenuItem1";
            this.openToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.openToolStripMenuItem1.Text = "&Open...";
            this.openToolStripMenuItem1.Click += new System.EventHandler(this.menuFileOpen_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(177, 6);
            // 
            // burnToCDToolStripMenuItem1
            // 
            this.burnToCDToolStripMenuItem1.Name = "burnToCDToolStripMenuItem1";
            this.burnToCDToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.burnToCDToolStripMenuItem1.Text = "&Burn to CD...";
            this.burnToCDToolStripMenuItem1.Click += new System.EventHandler(this.menuFileBurn_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(177, 6);
            // 
            // exportToMP3ToolStripMenuItem1
            // 
            this.exportToMP3ToolStripMenuItem1.Name = "exportToMP3ToolStripMenuItem1";
            this.exportToMP3ToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.exportToMP3ToolStripMenuItem1.Text = "Export to &MP3...";
            this.exportToMP3ToolStripMenuItem1.Click += new System.EventHandler(this.menuFileExportMp3_Click);
            // 
            // exportToWavToolStripMenuItem1
            // 
            this.exportToWavToolStripMenuItem1.Name = "exportToWavToolStripMenuItem1";
            this.exportToWavToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.exportToWavToolStripMenuItem1.Text = "Export to &Wav...";
            this.exportToWavToolStripMenuItem1.Click += new System.EventHandler(this.menuFileExportWav_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(177, 6);
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.exitToolStripMenuItem1.Text = "E&xit";
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.menuFileExit_Click);
            // 
            // editToolStripMenuItem1
            // 
            this.editToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoRecordingToolStripMenuItem1,
            this.deleteToolStripMenuItem1,
            this.preferencesToolStripMenuItem1});
            this.editToolStripMenuItem1.Name = "editToolStripMenuItem1";
            this.editToolStripMenuItem1.Size = new System.Drawing.Size(60, 22);
            this.editToolStripMenuItem1.Text = "&Edit";
            // 
            // undoRecordingToolStripMenuItem1
            // 
            this.undoRecordingToolStripMenuItem1.Name = "undoRecordingToolStripMenuItem1";
            this.undoRecordingToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.undoRecordingToolStripMenuItem1.Text = "&Undo Recording";
            this.undoRecordingToolStripMenuItem1.Click += new System.EventHandler(this.menuEditUndoRecord_Click);
            // 
            // deleteToolStripMenuItem1
            // 
            this.deleteToolStripMenuItem1.Name = "deleteToolStripMenuItem1";
            this.deleteToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.deleteToolStripMenuItem1.Text = "&Delete";
            // 
            // preferencesToolStripMenuItem1
            // 
            this.preferencesToolStripMenuItem1.Name = "preferencesToolStripMenuItem1";
            this.preferencesToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.preferencesToolStripMenuItem1.Text = "&Preferences...";
            this.preferencesToolStripMenuItem1.Click += new System.EventHandler(this.mnuEditPreferences_Click);
            // 
            // controlsToolStripMenuItem1
            // 
            this.controlsToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.playToolStripMenuItem1,
            this.pauseToolStripMenuItem1,
            this.stopToolStripMenuItem1,
            this.toolStripSeparator12,
            this.shuffleToolStripMenuItem1,
            this.repeatToolStripMenuItem1,
            this.toolStripSeparator13,
            this.rewindToolStripMenuItem1,
            this.fastforwardToolStripMenuItem1,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripSeparator15,
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.controlsToolStripMenuItem1.Name = "controlsToolStripMenuItem1";
            this.controlsToolStripMenuItem1.Size = new System.Drawing.Size(60, 22);
            this.controlsToolStripMenuItem1.Text = "&Controls";
            // 
            // playToolStripMenuItem1
            // 
            this.playToolStripMenuItem1.Name = "playToolStripMenuItem1";
            this.playToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.playToolStripMenuItem1.Text = "&Play";
            this.playToolStripMenuItem1.Click += new System.EventHandler(this.menuControlsPlay_Click);
            // 
            // pauseToolStripMenuItem1
            // 
            this.pauseToolStripMenuItem1.Name = "pauseToolStripMenuItem1";
            this.pauseToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.pauseToolStripMenuItem1.Text = "P&ause";
            this.pauseToolStripMenuItem1.Click += new System.EventHandler(this.menuControlsPause_Click);
            // 
            // stopToolStripMenuItem1
            // 
            this.stopToolStripMenuItem1.Name = "stopToolStripMenuItem1";
            this.stopToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.stopToolStripMenuItem1.Text = "&Stop";
            this.stopToolStripMenuItem1.Click += new System.EventHandler(this.menuControlsStop_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(177, 6);
            // 
            // shuffleToolStripMenuItem1
            // 
            this.shuffleToolStripMenuItem1.Name = "shuffleToolStripMenuItem1";
            this.shuffleToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.shuffleToolStripMenuItem1.Text = "S&huffle";
            // 
            // repeatToolStripMenuItem1
            // 
            this.repeatToolStripMenuItem1.Name = "repeatToolStripMenuItem1";
            this.repeatToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.repeatToolStripMenuItem1.Text = "R&epeat";
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(177, 6);
            // 
            // rewindToolStripMenuItem1
            // 
            this.rewindToolStripMenuItem1.Name = "rewindToolStripMenuItem1";
            this.rewindToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.rewindToolStripMenuItem1.Text = "Re&wind";
            this.rewindToolStripMenuItem1.Click += new System.EventHandler(this.mnuControlsRewind_Click);
            // 
            // fastforwardToolStripMenuItem1
            // 
            this.fastforwardToolStripMenuItem1.Name = "fastforwardToolStripMenuItem1";
            this.fastforwardToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.fastforwardToolStripMenuItem1.Text = "&Fast Forward";
            this.fastforwardToolStripMenuItem1.Click += new System.EventHandler(this.mnuControlsFastfarward_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem3.Text = "Pre&vious";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.mnuControlsPrevious_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem4.Text = "&Next";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.mnuControlsNext_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem1.Text = "&Record";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.menuContrlsRecord_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem2.Text = "A&ppend";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.menuControlsAppend_Click);
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpTopicsToolStripMenuItem1,
            this.toolStripSeparator14,
            this.aboutPelnoNixToolStripMenuItem});
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(60, 22);
            this.helpToolStripMenuItem1.Text = "&Help";
            // 
            // helpTopicsToolStripMenuItem1
            // 
            this.helpTopicsToolStripMenuItem1.Name = "helpTopicsToolStripMenuItem1";
            this.helpTopicsToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.helpTopicsToolStripMenuItem1.Text = "Help &Topics";
            this.helpTopicsToolStripMenuItem1.Click += new System.EventHandler(this.menuHelpTopics_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(177, 6);
            // 
            // aboutPelnoNixToolStripMenuItem
            // 
            this.aboutPelnoNixToolStripMenuItem.Name = "aboutPelnoNixToolStripMenuItem";
            this.aboutPelnoNixToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.aboutPelnoNixToolStripMenuItem.Text = "&About PelnoNix";
            this.aboutPelnoNixToolStripMenuItem.Click += new System.EventHandler(this.menuHelpAboutPelnoNix_Click);
            // 
            // panelTrackBarandSpectrum
            // 
            this.panelTrackBarandSpectrum.Controls.Add(this.pictureBoxSpectrum);
            this.panelTrackBarandSpectrum.Controls.Add(this.pictureBoxSpectrum1);
            this.panelTrackBarandSpectrum.Controls.Add(this.lblPresentTime);
            this.panelTrackBarandSpectrum.Controls.Add(this.lblFileName);
            this.panelTrackBarandSpectrum.Controls.Add(this.lblTotalTime);
            this.panelTrackBarandSpectrum.Controls.Add(this.colorTrackBar1);
            this.panelTrackBarandSpectrum.BackColor = System.Drawing.Color.MidnightBlue;
            this.panelTrackBarandSpectrum.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelTrackBarandSpectrum.Location = new System.Drawing.Point(8, 30);
            this.panelTrackBarandSpectrum.Name = "panelTrackBarandSpectrum";
            this.panelTrackBarandSpectrum.Size = new System.Drawing.Size(556, 112);
            this.panelTrackBarandSpectrum.TabIndex = 1;
            // 
            // pictureBoxSpectrum
            // 
            this.pictureBoxSpectrum.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxSpectrum.Location = new System.Drawing.Point(8, 6);
            this.pictureBoxSpectrum.Name = "pictureBoxSpectrum";
            this.pictureBoxSpectrum.Size = new System.Drawing.Size(264, 56);
            this.pictureBoxSpectrum.TabIndex = 2;
            this.pictureBoxSpectrum.TabStop = false;
            // 
            // pictureBoxSpectrum1
            // 
            this.pictureBoxSpectrum1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxSpectrum1.Location = new System.Drawing.Point(284, 6);
            this.pictureBoxSpectrum1.Name = "pictureBoxSpectrum1";
            this.pictureBoxSpectrum1.Size = new System.Drawing.Size(264, 56);
            this.pictureBoxSpectrum1.TabIndex = 3;
            this.pictureBoxSpectrum1.TabStop = false;
            // 
            // lblPresentTime
            // 
            this.lblPresentTime.BackColor = System.Drawing.Color.Transparent;
            this.lblPresentTime.ForeColor = System.Drawing.Color.White;
            this.lblPresentTime.Location = new System.Drawing.Point(8, 66);
            this.lblPresentTime.Name = "lblPresentTime";
            this.lblPresentTime.Size = new System.Drawing.Size(60, 16);
            this.lblPresentTime.TabIndex = 4;
            this.lblPresentTime.Text = "00:00:00";
            this.toolTip1.SetToolTip(this.lblPresentTime, "Elapsed time");
            // 
            // lblFileName
            // 
            this.lblFileName.BackColor = System.Drawing.Color.Transparent;
            this.lblFileName.ForeColor = System.Drawing.Color.White;
            this.lblFileName.Location = new System.Drawing.Point(74, 66);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(408, 16);
            this.lblFileName.TabIndex = 5;
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTotalTime
            // 
            this.lblTotalTime.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalTime.ForeColor = System.Drawing.Color.White;
            this.lblTotalTime.Location = new System.Drawing.Point(488, 66);
            this.lblTotalTime.Name = "lblTotalTime";
            this.lblTotalTime.Size = new System.Drawing.Size(60, 16);
            this.lblTotalTime.TabIndex = 6;
            this.lblTotalTime.Text = "00:00:00";
            this.lblTotalTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.toolTip1.SetToolTip(this.lblTotalTime, "Remaining time");
            // 
            // colorTrackBar1
            // 
            this.colorTrackBar1.Location = new System.Drawing.Point(8, 86);
            this.colorTrackBar1.Maximum = 100;
            this.colorTrackBar1.Minimum = 0;
            this.colorTrackBar1.Name = "colorTrackBar1";
            this.colorTrackBar1.Size = new System.Drawing.Size(540, 18);
            this.colorTrackBar1.TabIndex = 7;
            this.colorTrackBar1.Value = 0;
            this.toolTip1.SetToolTip(this.colorTrackBar1, "Position");
            // 
            // btnRecord
            // 
            this.btnRecord.BackgroundImage = global::PelnoNix.SWResources.record_red;
            this.btnRecord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRecord.ForeColor = System.Drawing.Color.White;
            this.btnRecord.Location = new System.Drawing.Point(8, 150);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(44, 32);
            this.btnRecord.TabIndex = 8;
            this.btnRecord.Text = "Rec";
            this.btnRecord.Tag = "Start";
            this.btnRecord.UseVisualStyleBackColor = true;
            this.toolTip1.SetToolTip(this.btnRecord, "Record (press again to stop)");
            this.btnRecord.Click += new System.EventHandler(this.menuContrlsRecord_Click);
            // 
            // btnPlay_0
            // 
            this.btnPlay_0.Location = new System.Drawing.Point(56, 150);
            this.btnPlay_0.Name = "btnPlay_0";
            this.btnPlay_0.Size = new System.Drawing.Size(52, 32);
            this.btnPlay_0.TabIndex = 9;
            this.btnPlay_0.Text = "Play";
            this.btnPlay_0.UseVisualStyleBackColor = true;
            this.toolTip1.SetToolTip(this.btnPlay_0, "Play");
            this.btnPlay_0.Click += new System.EventHandler(this.btnCustom_Click);
            // 
            // btnPause_1
            // 
            this.btnPause_1.Location = new System.Drawing.Point(112, 150);
            this.btnPause_1.Name = "btnPause_1";
            this.btnPause_1.Size = new System.Drawing.Size(52, 32);
            this.btnPause_1.TabIndex = 10;
            this.btnPause_1.Text = "Pause";
            this.btnPause_1.UseVisualStyleBackColor = true;
            this.toolTip1.SetToolTip(this.btnPause_1, "Pause");
            this.btnPause_1.Click += new System.EventHandler(this.btnCustom_Click);
            // 
            // btnStop_2
            // 
            this.btnStop_2.Location = new System.Drawing.Point(168, 150);
            this.btnStop_2.Name = "btnStop_2";
            this.btnStop_2.Size = new System.Drawing.Size(52, 32);
            this.btnStop_2.TabIndex = 11;
            this.btnStop_2.Text = "Stop";
            this.btnStop_2.UseVisualStyleBackColor = true;
            this.toolTip1.SetToolTip(this.btnStop_2, "Stop");
            this.btnStop_2.Click += new System.EventHandler(this.btnCustom_Click);
            // 
            // btnRewind
            // 
            this.btnRewind.Location = new System.Drawing.Point(224, 150);
            this.btnRewind.Name = "btnRewind";
            this.btnRewind.Size = new System.Drawing.Size(52, 32);
            this.btnRewind.TabIndex = 12;
            this.btnRewind.Text = "Rew";
            this.btnRewind.UseVisualStyleBackColor = true;
            this.toolTip1.SetToolTip(this.btnRewind, "Rewind");
            this.btnRewind.Click += new System.EventHandler(this.btnRewind_Click);
            // 
            // btnForward
            // 
            this.btnForward.Location = new System.Drawing.Point(280, 150);
            this.btnForward.Name = "btnForward";
            this.btnForward.Size = new System.Drawing.Size(52, 32);
            this.btnForward.TabIndex = 13;
            this.btnForward.Text = "FF";
            this.btnForward.UseVisualStyleBackColor = true;
            this.toolTip1.SetToolTip(this.btnForward, "Fast forward");
            this.btnForward.Click += new System.EventHandler(this.btnForward_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(336, 150);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(40, 32);
            this.button1.TabIndex = 14;
            this.button1.Text = "<<";
            this.button1.UseVisualStyleBackColor = true;
            this.toolTip1.SetToolTip(this.button1, "Previous file");
            this.button1.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // button37
            // 
            this.button37.Location = new System.Drawing.Point(380, 150);
            this.button37.Name = "button37";
            this.button37.Size = new System.Drawing.Size(40, 32);
            this.button37.TabIndex = 15;
            this.button37.Text = ">>";
            this.button37.UseVisualStyleBackColor = true;
            this.toolTip1.SetToolTip(this.button37, "Next file");
            this.button37.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Location = new System.Drawing.Point(424, 150);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(44, 32);
            this.btnUndo.TabIndex = 16;
            this.btnUndo.Text = "Undo";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.toolTip1.SetToolTip(this.btnUndo, "Undo recording");
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnnew
            // 
            this.btnnew.Location = new System.Drawing.Point(472, 150);
            this.btnnew.Name = "btnnew";
            this.btnnew.Size = new System.Drawing.Size(44, 32);
            this.btnnew.TabIndex = 17;
            this.btnnew.Text = "New";
            this.btnnew.UseVisualStyleBackColor = true;
            this.toolTip1.SetToolTip(this.btnnew, "New recording");
            this.btnnew.Click += new System.EventHandler(this.menuFileNew_Click);
            // 
            // btnopen
            // 
            this.btnopen.Location = new System.Drawing.Point(520, 150);
            this.btnopen.Name = "btnopen";
            this.btnopen.Size = new System.Drawing.Size(44, 32);
            this.btnopen.TabIndex = 18;
            this.btnopen.Text = "Open";
            this.btnopen.UseVisualStyleBackColor = true;
            this.toolTip1.SetToolTip(this.btnopen, "Open files");
            this.btnopen.Click += new System.EventHandler(this.menuFileOpen_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(8, 150);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(52, 32);
            this.btnDelete.TabIndex = 19;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Visible = false;
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // btnRestart
            // 
            this.btnRestart.Location = new System.Drawing.Point(8, 150);
            this.btnRestart.Name = "btnRestart";
            this.btnRestart.Size = new System.Drawing.Size(52, 32);
            this.btnRestart.TabIndex = 20;
            this.btnRestart.Text = "Restart";
            this.btnRestart.Visible = false;
            this.btnRestart.UseVisualStyleBackColor = true;
            // 
            // btnconnect
            // 
            this.btnconnect.Location = new System.Drawing.Point(8, 150);
            this.btnconnect.Name = "btnconnect";
            this.btnconnect.Size = new System.Drawing.Size(52, 32);
            this.btnconnect.TabIndex = 21;
            this.btnconnect.Text = "Connect";
            this.btnconnect.Visible = false;
            this.btnconnect.UseVisualStyleBackColor = true;
            // 
            // progressBar2
            // 
            this.progressBar2.ForeColor = System.Drawing.Color.LimeGreen;
            this.progressBar2.Location = new System.Drawing.Point(8, 192);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Position = 0;
            this.progressBar2.PositionMax = 32768;
            this.progressBar2.PositionMin = 0;
            this.progressBar2.Size = new System.Drawing.Size(200, 10);
            this.progressBar2.TabIndex = 22;
            this.toolTip1.SetToolTip(this.progressBar2, "Playback level, left");
            // 
            // progressBar3
            // 
            this.progressBar3.ForeColor = System.Drawing.Color.LimeGreen;
            this.progressBar3.Location = new System.Drawing.Point(8, 206);
            this.progressBar3.Name = "progressBar3";
            this.progressBar3.Position = 0;
            this.progressBar3.PositionMax = 32768;
            this.progressBar3.PositionMin = 0;
            this.progressBar3.Size = new System.Drawing.Size(200, 10);
            this.progressBar3.TabIndex = 23;
            this.toolTip1.SetToolTip(this.progressBar3, "Playback level, right");
            // 
            // progressBar4
            // 
            this.progressBar4.ForeColor = System.Drawing.Color.OrangeRed;
            this.progressBar4.Location = new System.Drawing.Point(8, 224);
            this.progressBar4.Name = "progressBar4";
            this.progressBar4.Position = 0;
            this.progressBar4.PositionMax = 32768;
            this.progressBar4.PositionMin = 0;
            this.progressBar4.Size = new System.Drawing.Size(200, 10);
            this.progressBar4.TabIndex = 24;
            this.toolTip1.SetToolTip(this.progressBar4, "Recording level, left");
            // 
            // progressBar5
            // 
            this.progressBar5.ForeColor = System.Drawing.Color.OrangeRed;
            this.progressBar5.Location = new System.Drawing.Point(8, 238);
            this.progressBar5.Name = "progressBar5";
            this.progressBar5.Position = 0;
            this.progressBar5.PositionMax = 32768;
            this.progressBar5.PositionMin = 0;
            this.progressBar5.Size = new System.Drawing.Size(200, 10);
            this.progressBar5.TabIndex = 25;
            this.toolTip1.SetToolTip(this.progressBar5, "Recording level, right");
            // 
            // trkBarVolume
            // 
            this.trkBarVolume.Location = new System.Drawing.Point(220, 192);
            this.trkBarVolume.Maximum = 100;
            this.trkBarVolume.Minimum = 0;
            this.trkBarVolume.Name = "trkBarVolume";
            this.trkBarVolume.Size = new System.Drawing.Size(150, 22);
            this.trkBarVolume.TabIndex = 26;
            this.trkBarVolume.Value = 10;
            this.toolTip1.SetToolTip(this.trkBarVolume, "Volume");
            this.trkBarVolume.ValueChanged += new System.EventHandler(this.trkBarVolume_ValueChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "Normal",
            "Equalizer"});
            this.comboBox1.Location = new System.Drawing.Point(220, 226);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(150, 21);
            this.comboBox1.TabIndex = 27;
            this.toolTip1.SetToolTip(this.comboBox1, "Effects rack (applied at the next play)");
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // chkEcho
            // 
            this.chkEcho.Location = new System.Drawing.Point(384, 190);
            this.chkEcho.Name = "chkEcho";
            this.chkEcho.Size = new System.Drawing.Size(88, 18);
            this.chkEcho.TabIndex = 28;
            this.chkEcho.Text = "Echo";
            this.chkEcho.UseVisualStyleBackColor = true;
            // 
            // chkReverb
            // 
            this.chkReverb.Location = new System.Drawing.Point(384, 210);
            this.chkReverb.Name = "chkReverb";
            this.chkReverb.Size = new System.Drawing.Size(88, 18);
            this.chkReverb.TabIndex = 29;
            this.chkReverb.Text = "Reverb";
            this.chkReverb.UseVisualStyleBackColor = true;
            // 
            // chkFlanger
            // 
            this.chkFlanger.Location = new System.Drawing.Point(384, 230);
            this.chkFlanger.Name = "chkFlanger";
            this.chkFlanger.Size = new System.Drawing.Size(88, 18);
            this.chkFlanger.TabIndex = 30;
            this.chkFlanger.Text = "Flanger";
            this.chkFlanger.UseVisualStyleBackColor = true;
            // 
            // chkChorus
            // 
            this.chkChorus.Location = new System.Drawing.Point(476, 190);
            this.chkChorus.Name = "chkChorus";
            this.chkChorus.Size = new System.Drawing.Size(88, 18);
            this.chkChorus.TabIndex = 31;
            this.chkChorus.Text = "Chorus";
            this.chkChorus.UseVisualStyleBackColor = true;
            // 
            // chkDistortion
            // 
            this.chkDistortion.Location = new System.Drawing.Point(476, 210);
            this.chkDistortion.Name = "chkDistortion";
            this.chkDistortion.Size = new System.Drawing.Size(88, 18);
            this.chkDistortion.TabIndex = 32;
            this.chkDistortion.Text = "Distortion";
            this.chkDistortion.UseVisualStyleBackColor = true;
            // 
            // lstPlayItems
            // 
            this.lstPlayItems.FormattingEnabled = true;
            this.lstPlayItems.HorizontalScrollbar = true;
            this.lstPlayItems.Location = new System.Drawing.Point(8, 262);
            this.lstPlayItems.Name = "lstPlayItems";
            this.lstPlayItems.Size = new System.Drawing.Size(360, 108);
            this.lstPlayItems.TabIndex = 33;
            this.toolTip1.SetToolTip(this.lstPlayItems, "Playlist");
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(384, 262);
            this.txtDate.Name = "txtDate";
            this.txtDate.ReadOnly = true;
            this.txtDate.Size = new System.Drawing.Size(180, 20);
            this.txtDate.TabIndex = 34;
            // 
            // lblMotion
            // 
            this.lblMotion.Location = new System.Drawing.Point(384, 288);
            this.lblMotion.Name = "lblMotion";
            this.lblMotion.Size = new System.Drawing.Size(180, 16);
            this.lblMotion.TabIndex = 35;
            // 
            // lblItemsCount
            // 
            this.lblItemsCount.Location = new System.Drawing.Point(384, 306);
            this.lblItemsCount.Name = "lblItemsCount";
            this.lblItemsCount.Size = new System.Drawing.Size(180, 16);
            this.lblItemsCount.TabIndex = 36;
            this.lblItemsCount.Text = "0 Files";
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(384, 324);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(180, 16);
            this.lblMessage.TabIndex = 37;
            // 
            // lblProgressInvisible
            // 
            this.lblProgressInvisible.Location = new System.Drawing.Point(384, 342);
            this.lblProgressInvisible.Name = "lblProgressInvisible";
            this.lblProgressInvisible.Size = new System.Drawing.Size(180, 16);
            this.lblProgressInvisible.TabIndex = 38;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(384, 360);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(180, 16);
            this.label1.TabIndex = 39;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(8, 376);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 40;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(48, 376);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(52, 20);
            this.textBox1.TabIndex = 41;
            this.textBox1.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(108, 376);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(52, 20);
            this.textBox2.TabIndex = 42;
            this.textBox2.Visible = false;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(168, 376);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(52, 20);
            this.textBox3.TabIndex = 43;
            this.textBox3.Visible = false;
            // 
            // frmMainRecord
            // 
            this.ClientSize = new System.Drawing.Size(572, 418);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblProgressInvisible);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblItemsCount);
            this.Controls.Add(this.lblMotion);
            this.Controls.Add(this.txtDate);
            this.Controls.Add(this.lstPlayItems);
            this.Controls.Add(this.chkDistortion);
            this.Controls.Add(this.chkChorus);
            this.Controls.Add(this.chkFlanger);
            this.Controls.Add(this.chkReverb);
            this.Controls.Add(this.chkEcho);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.trkBarVolume);
            this.Controls.Add(this.progressBar5);
            this.Controls.Add(this.progressBar4);
            this.Controls.Add(this.progressBar3);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.btnconnect);
            this.Controls.Add(this.btnRestart);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnopen);
            this.Controls.Add(this.btnnew);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.button37);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnForward);
            this.Controls.Add(this.btnRewind);
            this.Controls.Add(this.btnStop_2);
            this.Controls.Add(this.btnPause_1);
            this.Controls.Add(this.btnPlay_0);
            this.Controls.Add(this.btnRecord);
            this.Controls.Add(this.panelTrackBarandSpectrum);
            this.Controls.Add(this.menuStrip2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip2;
            this.MaximizeBox = false;
            this.Name = "frmMainRecord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PelnoNix";
            this.Load += new System.EventHandler(this.frmMainRecord_Load);
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.panelTrackBarandSpectrum.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region For Checking Conversion Status
        public bool convertflag = false;
        #endregion

        #region Made Changes
        // backing fields of the properties below
        private static string MOFileName;
        private static string MOFileNameSufix = "";
        private static string MOReminingTime;
        private static bool MODefault;
        private static bool MOLecture;
        private static bool MOEffect;
        private static bool MOMeeting;
        private static bool MOPresentation;
        private static int SSIn;
        private static int CIn;
        private static int SRIn;

        // recording clock (timer2) and the size of the file being converted
        public int sec2;
        public int min2;
        public int hor;
        public int soundFileSize;

        //for unregister tag impelementation
        public static string MOutputFileName
        {
            get { return MOFileName; }
            set { MOFileName = value; }
        }

        public static string MOutputFileNameSuffix
        {
            get { return MOFileNameSufix; }
            set { MOFileNameSufix = value; }
        }

        public static string MReminingTimeRecord
        {
            get { return MOReminingTime; }
            set { MOReminingTime = value; }
        }

        public static ulong MBytesPerSample
        {
            get { return MOBytesPerFSample; }
            set { MOBytesPerFSample = value; }
        }

        public static bool MDefault
        {
            get { return MODefault; }
            set { MODefault = value; }
        }
        public static bool MLectureEffect
        {
            get { return MOLecture; }
            set { MOLecture = value; }
        }

        public static bool MEffect
        {
            get { return MOEffect; }
            set { MOEffect = value; }
        }

        public static bool MMeeting
        {
            get { return MOMeeting; }
            set { MOMeeting = value; }
        }

        public static bool MPresentation
        {
            get { return MOPresentation; }
            set { MOPresentation = value; }
        }
        /// <summary>
        /// Sample size
        /// </summary>
        public static int SampleSizeIn
        {
            get { return SSIn; }
            set { SSIn = value; }
        }
        /// <summary>
        /// Channels
        /// </summary>
        public static int ChannelsIn
        {
            get { return CIn; }
            set { CIn = value; }
        }
        /// <summary>
        /// Samples
        /// </summary>
        public static int SampleRateIn
        {
            get { return SRIn; }
            set { SRIn = value; }
        }

        [DllImport("shell32.dll", EntryPoint = "ShellExecuteA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]

        extern static IntPtr ShellExecute(IntPtr hwnd, string lpOperation,

           string lpFile, string lpParameters,
           string lpDirectory, int nShowCmd);

        public int target;
        public int filedate;
        public string filename;
        public bool dialogdir;

        public static Int32 addfl = 44;

        public bool newfileflag = false;
        public bool stopfileflagforonceflag = false;
        public static int k = 0;
        public static int k1 = 0;
        public static int positionValue = 0;
        public System.IO.FileStream fs = null;

        public Un4seen.Bass.RECORDPROC _myRecProc;
        public string temp;
        public static string recordedSize;
        //For accomodating Mic In Volume
        public bool micmute = false;
        public int i = 0;
        public bool splitfilemethod = false;

        // For Preparing soundFormat obj for converting specified inputfile format to outputfmory format.
        public Arbingersys.Audio.Aumplib.Aumpel.soundFormat inputFileFormat;
        public Arbingersys.Audio.Aumplib.Aumpel.soundFormat outputFileFormat;

        // For burning WAV Audios to CDROM on other than Win XP & There after
        public NCTDATACDWRITER2Lib.DataCDWriter2 pWriter = null;

        // For Run once
        public bool onceflag = false;
        public bool playflag1 = false;
        public int j1 = 0;

        //Peak Level Meter
        public int peakL;
        public int peakR;
        private float[] _rmsData;
        private float[] _data;

        // to Check opened file is processing flag
        public bool pl1 = false;
        public bool pl2 = false;
        public bool pl3 = false;

        // to Check opened file is processing flag
        public bool pl1k = false;
        public bool pl2k = false;
        public bool pl3k = false;

        public bool pl1r = false;
        public bool pl2r = false;
        public bool pl3r = false;

        public string fname = "";
        public bool looping = false;
        public bool dflag = false;

        public bool comboflag = true;
        public bool picBoxvisibleFlag = false;

        public float val = 0;
        public bool radioflag = false;
        public DateTime dat;
        public string prevtime;
        public DateTime dt;
        #endregion
        public static int tbv;
    }
}
