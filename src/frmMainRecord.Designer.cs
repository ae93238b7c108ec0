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

        #region For Checking Conversion Status
        public bool convertflag = false;
        #endregion

        #region Made Changes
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

        extern static long ShellExecute(long hwnd, string lpOperation,

           string lpFile, string lpParameters,
           string lpDirectory, long nShowCmd);

        public int target;
        public int filedate;
        public string filename;
        public bool dialogdir;

        public static Int32 addfl = 44;

        public bool newfileflag = false;
        public bool stopfileflagforonceflag = false;
        public static int k = 0;
        public static int k1 = 0;
        public static int vl = 0;
        public System.IO.FileStream fs = null;

        public Un4seen.Bass.RECORDPROC _myRecProc;
        public string temp;
        public static string tp;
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
