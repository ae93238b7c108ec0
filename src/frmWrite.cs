/*
 * A dialog that gathers CD write options, copies each choice into the owner form's pWriter object,
 * starts the write and shows its progress. On its first activation it fills the labels from
 * pWriter state and finds the usable speeds by trying each value. cmdWrite_Click copies options
 * through FormStartWrite and then calls StartWrite. OperationProgress takes a percentage, stops
 * the display on an error or a stopped write, and otherwise hands off to the writing or finalising
 * display. FormStopWrite resets labels, flags and controls after an error, a cancel or a finished
 * finalise.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace PelnoNix
{
	public class frmWrite : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.GroupBox GroupBox1;
		internal System.Windows.Forms.Label Label4;
		internal System.Windows.Forms.TextBox txtDiscLabel;
		internal System.Windows.Forms.RadioButton optISOLevel1;
		internal System.Windows.Forms.RadioButton optISOLevel2;
		internal System.Windows.Forms.RadioButton optJoliet;
		internal System.Windows.Forms.Button cmdAdvanced;
		internal System.Windows.Forms.GroupBox frmAdvancedOptions;
		internal System.Windows.Forms.ComboBox cmbManualWriteMethod;
		internal System.Windows.Forms.RadioButton optWriteMethodManual;
		internal System.Windows.Forms.RadioButton optWriteMethodAuto;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.GroupBox Frame2;
		internal System.Windows.Forms.Label lblCDSpeed;
		internal System.Windows.Forms.ProgressBar ProgressBar2;
		internal System.Windows.Forms.ComboBox cmbSpeed;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.GroupBox Frame1;
		internal System.Windows.Forms.CheckBox chkFinalizeCD;
		internal System.Windows.Forms.CheckBox chkTestWrite;
		internal System.Windows.Forms.Button cmdCancel;
		internal System.Windows.Forms.Button cmdWrite;
		internal System.Windows.Forms.GroupBox frmProgress;
		internal System.Windows.Forms.ProgressBar ProgressBar1;
		internal System.Windows.Forms.Label Label8;
		internal System.Windows.Forms.Label lblTime;
		internal System.Windows.Forms.Label Label7;
		internal System.Windows.Forms.Label lblPhase;
		internal System.Windows.Forms.Label lblStatus;
		internal System.Windows.Forms.Label lblDriveStatus;
		internal System.Windows.Forms.Label Label33;
		internal System.Windows.Forms.Label lblDriveBuffer;
		internal System.Windows.Forms.Label Label31;
		internal System.Windows.Forms.Label Label27;
		internal System.Windows.Forms.Label lblDriveEstBlocks;
		internal System.Windows.Forms.Label Label29;
		internal System.Windows.Forms.Label lblDriveWriteBlocks;
		/// <summary>
		/// The owner form, cast in frmWrite_Load; every handler reaches pWriter through it, so the
		/// form must be shown with a frmMain owner.
		/// </summary>
		private frmMain frmMain;
		/// <summary>
		/// Becomes true only after StartWrite returns with no error; it decides whether Cancel
		/// stops the write or hides the form, and OperationProgress stops the display while it is
		/// false.
		/// </summary>
		private bool writeInProgress;
		private bool advancedFrameVisible;
		/// <summary>
		/// Copy of the finalise box taken at write start; it picks the disc or session closing
		/// message.
		/// </summary>
		private bool bCloseCD;
		private DateTime startTime;
		/// <summary>
		/// Time of the last ShowStatus toggle; ShowStatus, bStatus and this field together blink
		/// the status text at most once per second.
		/// </summary>
		private DateTime tShowStatus;
		private bool bStatus;
		/// <summary>
		/// Built in RefreshFormControls from sessionCount; for example, a sessionCount of 2 gives
		/// "Track 01 (Data) of Session 03".
		/// </summary>
		private string strTrack;
		/// <summary>
		/// Lets the Activated handler refresh and probe speeds only once, because Activated fires
		/// each time the form regains focus.
		/// </summary>
		private bool formActivated;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public frmWrite()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWrite));
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtDiscLabel = new System.Windows.Forms.TextBox();
            this.optISOLevel1 = new System.Windows.Forms.RadioButton();
            this.optISOLevel2 = new System.Windows.Forms.RadioButton();
            this.optJoliet = new System.Windows.Forms.RadioButton();
            this.cmdAdvanced = new System.Windows.Forms.Button();
            this.frmAdvancedOptions = new System.Windows.Forms.GroupBox();
            this.cmbManualWriteMethod = new System.Windows.Forms.ComboBox();
            this.optWriteMethodManual = new System.Windows.Forms.RadioButton();
            this.optWriteMethodAuto = new System.Windows.Forms.RadioButton();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Frame2 = new System.Windows.Forms.GroupBox();
            this.lblCDSpeed = new System.Windows.Forms.Label();
            this.ProgressBar2 = new System.Windows.Forms.ProgressBar();
            this.cmbSpeed = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Frame1 = new System.Windows.Forms.GroupBox();
            this.chkFinalizeCD = new System.Windows.Forms.CheckBox();
            this.chkTestWrite = new System.Windows.Forms.CheckBox();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdWrite = new System.Windows.Forms.Button();
            this.frmProgress = new System.Windows.Forms.GroupBox();
            this.ProgressBar1 = new System.Windows.Forms.ProgressBar();
            this.Label8 = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.lblPhase = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblDriveStatus = new System.Windows.Forms.Label();
            this.Label33 = new System.Windows.Forms.Label();
            this.lblDriveBuffer = new System.Windows.Forms.Label();
            this.Label31 = new System.Windows.Forms.Label();
            this.Label27 = new System.Windows.Forms.Label();
            this.lblDriveEstBlocks = new System.Windows.Forms.Label();
            this.Label29 = new System.Windows.Forms.Label();
            this.lblDriveWriteBlocks = new System.Windows.Forms.Label();
            this.GroupBox1.SuspendLayout();
            this.frmAdvancedOptions.SuspendLayout();
            this.Frame2.SuspendLayout();
            this.Frame1.SuspendLayout();
            this.frmProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBox1
            // 
            this.GroupBox1.BackColor = System.Drawing.SystemColors.Desktop;
            this.GroupBox1.Controls.Add(this.Label4);
            this.GroupBox1.Controls.Add(this.txtDiscLabel);
            this.GroupBox1.Controls.Add(this.optISOLevel1);
            this.GroupBox1.Controls.Add(this.optISOLevel2);
            this.GroupBox1.Controls.Add(this.optJoliet);
            this.GroupBox1.ForeColor = System.Drawing.SystemColors.Info;
            this.GroupBox1.Location = new System.Drawing.Point(7, 91);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(603, 128);
            this.GroupBox1.TabIndex = 36;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Disc compilation options";
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(12, 98);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(72, 22);
            this.Label4.TabIndex = 4;
            this.Label4.Text = "Disc label :";
            // 
            // txtDiscLabel
            // 
            this.txtDiscLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDiscLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiscLabel.Location = new System.Drawing.Point(84, 98);
            this.txtDiscLabel.Multiline = true;
            this.txtDiscLabel.Name = "txtDiscLabel";
            this.txtDiscLabel.Size = new System.Drawing.Size(392, 16);
            this.txtDiscLabel.TabIndex = 3;
            this.txtDiscLabel.Text = "My disc";
            // 
            // optISOLevel1
            // 
            this.optISOLevel1.Location = new System.Drawing.Point(12, 68);
            this.optISOLevel1.Name = "optISOLevel1";
            this.optISOLevel1.Size = new System.Drawing.Size(400, 18);
            this.optISOLevel1.TabIndex = 2;
            this.optISOLevel1.Text = "ISO level 1   (Short file names, maximum 11 =   8 + 3 chars may be used)";
            this.optISOLevel1.CheckedChanged += new System.EventHandler(this.optISOLevel1_CheckedChanged);
            // 
            // optISOLevel2
            // 
            this.optISOLevel2.Location = new System.Drawing.Point(14, 46);
            this.optISOLevel2.Name = "optISOLevel2";
            this.optISOLevel2.Size = new System.Drawing.Size(398, 16);
            this.optISOLevel2.TabIndex = 1;
            this.optISOLevel2.Text = "ISO level 2  (Long file names, maximum 31 chars)";
            this.optISOLevel2.CheckedChanged += new System.EventHandler(this.optISOLevel2_CheckedChanged);
            // 
            // optJoliet
            // 
            this.optJoliet.Checked = true;
            this.optJoliet.Location = new System.Drawing.Point(14, 24);
            this.optJoliet.Name = "optJoliet";
            this.optJoliet.Size = new System.Drawing.Size(398, 16);
            this.optJoliet.TabIndex = 0;
            this.optJoliet.TabStop = true;
            this.optJoliet.Text = "Joliet           (Long file names, unicode multilanguage support)";
            this.optJoliet.CheckedChanged += new System.EventHandler(this.optJoliet_CheckedChanged);
            // 
            // cmdAdvanced
            // 
            this.cmdAdvanced.BackColor = System.Drawing.Color.LightSteelBlue;
            this.cmdAdvanced.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdAdvanced.Location = new System.Drawing.Point(496, 37);
            this.cmdAdvanced.Name = "cmdAdvanced";
            this.cmdAdvanced.Size = new System.Drawing.Size(116, 24);
            this.cmdAdvanced.TabIndex = 35;
            this.cmdAdvanced.Text = "Advanced >>";
            this.cmdAdvanced.UseVisualStyleBackColor = false;
            this.cmdAdvanced.Click += new System.EventHandler(this.cmdAdvanced_Click);
            // 
            // frmAdvancedOptions
            // 
            this.frmAdvancedOptions.Controls.Add(this.cmbManualWriteMethod);
            this.frmAdvancedOptions.Controls.Add(this.optWriteMethodManual);
            this.frmAdvancedOptions.Controls.Add(this.optWriteMethodAuto);
            this.frmAdvancedOptions.Controls.Add(this.Label3);
            this.frmAdvancedOptions.Controls.Add(this.Label2);
            this.frmAdvancedOptions.Location = new System.Drawing.Point(7, 360);
            this.frmAdvancedOptions.Name = "frmAdvancedOptions";
            this.frmAdvancedOptions.Size = new System.Drawing.Size(602, 114);
            this.frmAdvancedOptions.TabIndex = 34;
            this.frmAdvancedOptions.TabStop = false;
            this.frmAdvancedOptions.Text = "Advanced drive options";
            // 
            // cmbManualWriteMethod
            // 
            this.cmbManualWriteMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbManualWriteMethod.Location = new System.Drawing.Point(312, 86);
            this.cmbManualWriteMethod.Name = "cmbManualWriteMethod";
            this.cmbManualWriteMethod.Size = new System.Drawing.Size(274, 21);
            this.cmbManualWriteMethod.TabIndex = 24;
            this.cmbManualWriteMethod.SelectedIndexChanged += new System.EventHandler(this.cmbManualWriteMethod_SelectedIndexChanged);
            // 
            // optWriteMethodManual
            // 
            this.optWriteMethodManual.Location = new System.Drawing.Point(228, 90);
            this.optWriteMethodManual.Name = "optWriteMethodManual";
            this.optWriteMethodManual.Size = new System.Drawing.Size(82, 16);
            this.optWriteMethodManual.TabIndex = 23;
            this.optWriteMethodManual.Text = "Manual:";
            this.optWriteMethodManual.CheckedChanged += new System.EventHandler(this.optWriteMethodManual_CheckedChanged);
            // 
            // optWriteMethodAuto
            // 
            this.optWriteMethodAuto.Checked = true;
            this.optWriteMethodAuto.Location = new System.Drawing.Point(16, 90);
            this.optWriteMethodAuto.Name = "optWriteMethodAuto";
            this.optWriteMethodAuto.Size = new System.Drawing.Size(178, 16);
            this.optWriteMethodAuto.TabIndex = 22;
            this.optWriteMethodAuto.TabStop = true;
            this.optWriteMethodAuto.Text = "AUTO (Recommended)";
            this.optWriteMethodAuto.CheckedChanged += new System.EventHandler(this.optWriteMethodAuto_CheckedChanged);
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(26, 44);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(560, 34);
            this.Label3.TabIndex = 26;
            this.Label3.Text = resources.GetString("Label3.Text");
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(8, 22);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(124, 21);
            this.Label2.TabIndex = 25;
            this.Label2.Text = "Drive writing method: ";
            // 
            // Frame2
            // 
            this.Frame2.BackColor = System.Drawing.SystemColors.Desktop;
            this.Frame2.Controls.Add(this.lblCDSpeed);
            this.Frame2.Controls.Add(this.ProgressBar2);
            this.Frame2.Controls.Add(this.cmbSpeed);
            this.Frame2.Controls.Add(this.Label1);
            this.Frame2.ForeColor = System.Drawing.SystemColors.Info;
            this.Frame2.Location = new System.Drawing.Point(323, 5);
            this.Frame2.Name = "Frame2";
            this.Frame2.Size = new System.Drawing.Size(167, 82);
            this.Frame2.TabIndex = 33;
            this.Frame2.TabStop = false;
            this.Frame2.Text = "Speed options";
            // 
            // lblCDSpeed
            // 
            this.lblCDSpeed.Location = new System.Drawing.Point(8, 53);
            this.lblCDSpeed.Name = "lblCDSpeed";
            this.lblCDSpeed.Size = new System.Drawing.Size(154, 14);
            this.lblCDSpeed.TabIndex = 21;
            this.lblCDSpeed.Text = "(CD 1x = 176 400 bytes/sec)";
            this.lblCDSpeed.Visible = false;
            // 
            // ProgressBar2
            // 
            this.ProgressBar2.Location = new System.Drawing.Point(0, 72);
            this.ProgressBar2.Name = "ProgressBar2";
            this.ProgressBar2.Size = new System.Drawing.Size(166, 10);
            this.ProgressBar2.TabIndex = 20;
            this.ProgressBar2.Visible = false;
            // 
            // cmbSpeed
            // 
            this.cmbSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpeed.Location = new System.Drawing.Point(58, 26);
            this.cmbSpeed.Name = "cmbSpeed";
            this.cmbSpeed.Size = new System.Drawing.Size(104, 21);
            this.cmbSpeed.TabIndex = 17;
            this.cmbSpeed.SelectedIndexChanged += new System.EventHandler(this.cmbSpeed_SelectedIndexChanged);
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(8, 28);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(46, 18);
            this.Label1.TabIndex = 18;
            this.Label1.Text = "Speed:";
            // 
            // Frame1
            // 
            this.Frame1.BackColor = System.Drawing.SystemColors.Desktop;
            this.Frame1.Controls.Add(this.chkFinalizeCD);
            this.Frame1.Controls.Add(this.chkTestWrite);
            this.Frame1.ForeColor = System.Drawing.SystemColors.Info;
            this.Frame1.Location = new System.Drawing.Point(7, 5);
            this.Frame1.Name = "Frame1";
            this.Frame1.Size = new System.Drawing.Size(312, 82);
            this.Frame1.TabIndex = 32;
            this.Frame1.TabStop = false;
            this.Frame1.Text = "Write options";
            // 
            // chkFinalizeCD
            // 
            this.chkFinalizeCD.Location = new System.Drawing.Point(12, 28);
            this.chkFinalizeCD.Name = "chkFinalizeCD";
            this.chkFinalizeCD.Size = new System.Drawing.Size(291, 18);
            this.chkFinalizeCD.TabIndex = 14;
            this.chkFinalizeCD.Text = "Finalise the CD (the CD becomes closed after writing)";
            this.chkFinalizeCD.CheckedChanged += new System.EventHandler(this.chkFinalizeCD_CheckedChanged);
            // 
            // chkTestWrite
            // 
            this.chkTestWrite.Location = new System.Drawing.Point(12, 48);
            this.chkTestWrite.Name = "chkTestWrite";
            this.chkTestWrite.Size = new System.Drawing.Size(154, 21);
            this.chkTestWrite.TabIndex = 13;
            this.chkTestWrite.Text = "Perform the test write";
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCancel.Location = new System.Drawing.Point(496, 61);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(116, 24);
            this.cmdCancel.TabIndex = 31;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = false;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdWrite
            // 
            this.cmdWrite.BackColor = System.Drawing.Color.LightSteelBlue;
            this.cmdWrite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdWrite.Location = new System.Drawing.Point(496, 13);
            this.cmdWrite.Name = "cmdWrite";
            this.cmdWrite.Size = new System.Drawing.Size(116, 24);
            this.cmdWrite.TabIndex = 30;
            this.cmdWrite.Text = "Write";
            this.cmdWrite.UseVisualStyleBackColor = false;
            this.cmdWrite.Click += new System.EventHandler(this.cmdWrite_Click);
            // 
            // frmProgress
            // 
            this.frmProgress.BackColor = System.Drawing.SystemColors.Desktop;
            this.frmProgress.Controls.Add(this.ProgressBar1);
            this.frmProgress.Controls.Add(this.Label8);
            this.frmProgress.Controls.Add(this.lblTime);
            this.frmProgress.Controls.Add(this.Label7);
            this.frmProgress.Controls.Add(this.lblPhase);
            this.frmProgress.Controls.Add(this.lblStatus);
            this.frmProgress.Controls.Add(this.lblDriveStatus);
            this.frmProgress.Controls.Add(this.Label33);
            this.frmProgress.Controls.Add(this.lblDriveBuffer);
            this.frmProgress.Controls.Add(this.Label31);
            this.frmProgress.Controls.Add(this.Label27);
            this.frmProgress.Controls.Add(this.lblDriveEstBlocks);
            this.frmProgress.Controls.Add(this.Label29);
            this.frmProgress.Controls.Add(this.lblDriveWriteBlocks);
            this.frmProgress.ForeColor = System.Drawing.SystemColors.Info;
            this.frmProgress.Location = new System.Drawing.Point(7, 223);
            this.frmProgress.Name = "frmProgress";
            this.frmProgress.Size = new System.Drawing.Size(602, 132);
            this.frmProgress.TabIndex = 29;
            this.frmProgress.TabStop = false;
            this.frmProgress.Text = "Progress";
            // 
            // ProgressBar1
            // 
            this.ProgressBar1.Location = new System.Drawing.Point(8, 40);
            this.ProgressBar1.Name = "ProgressBar1";
            this.ProgressBar1.Size = new System.Drawing.Size(586, 18);
            this.ProgressBar1.Step = 0;
            this.ProgressBar1.TabIndex = 1;
            // 
            // Label8
            // 
            this.Label8.Location = new System.Drawing.Point(8, 108);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(114, 18);
            this.Label8.TabIndex = 32;
            this.Label8.Text = "Write time:";
            // 
            // lblTime
            // 
            this.lblTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTime.Location = new System.Drawing.Point(130, 108);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(154, 18);
            this.lblTime.TabIndex = 31;
            this.lblTime.Text = "00:00:00";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Label7
            // 
            this.Label7.Location = new System.Drawing.Point(8, 68);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(114, 18);
            this.Label7.TabIndex = 30;
            this.Label7.Text = "Operation:";
            // 
            // lblPhase
            // 
            this.lblPhase.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPhase.Location = new System.Drawing.Point(130, 88);
            this.lblPhase.Name = "lblPhase";
            this.lblPhase.Size = new System.Drawing.Size(154, 18);
            this.lblPhase.TabIndex = 29;
            this.lblPhase.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStatus.ForeColor = System.Drawing.Color.Black;
            this.lblStatus.Location = new System.Drawing.Point(8, 20);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(586, 18);
            this.lblStatus.TabIndex = 28;
            this.lblStatus.Text = "WRITING: C:\\My Music\\Track 01.mp3";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDriveStatus
            // 
            this.lblDriveStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDriveStatus.Location = new System.Drawing.Point(130, 66);
            this.lblDriveStatus.Name = "lblDriveStatus";
            this.lblDriveStatus.Size = new System.Drawing.Size(154, 20);
            this.lblDriveStatus.TabIndex = 9;
            this.lblDriveStatus.Text = "Idle";
            this.lblDriveStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Label33
            // 
            this.Label33.Location = new System.Drawing.Point(8, 88);
            this.Label33.Name = "Label33";
            this.Label33.Size = new System.Drawing.Size(114, 18);
            this.Label33.TabIndex = 8;
            this.Label33.Text = "Operation phase:";
            // 
            // lblDriveBuffer
            // 
            this.lblDriveBuffer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDriveBuffer.Location = new System.Drawing.Point(442, 108);
            this.lblDriveBuffer.Name = "lblDriveBuffer";
            this.lblDriveBuffer.Size = new System.Drawing.Size(154, 18);
            this.lblDriveBuffer.TabIndex = 7;
            this.lblDriveBuffer.Text = "0";
            this.lblDriveBuffer.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Label31
            // 
            this.Label31.Location = new System.Drawing.Point(332, 108);
            this.Label31.Name = "Label31";
            this.Label31.Size = new System.Drawing.Size(108, 18);
            this.Label31.TabIndex = 6;
            this.Label31.Text = "Buffer usage (%):";
            // 
            // Label27
            // 
            this.Label27.Location = new System.Drawing.Point(332, 68);
            this.Label27.Name = "Label27";
            this.Label27.Size = new System.Drawing.Size(107, 18);
            this.Label27.TabIndex = 5;
            this.Label27.Text = "Blocks estimated:";
            // 
            // lblDriveEstBlocks
            // 
            this.lblDriveEstBlocks.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDriveEstBlocks.Location = new System.Drawing.Point(442, 66);
            this.lblDriveEstBlocks.Name = "lblDriveEstBlocks";
            this.lblDriveEstBlocks.Size = new System.Drawing.Size(154, 18);
            this.lblDriveEstBlocks.TabIndex = 4;
            this.lblDriveEstBlocks.Text = "0";
            this.lblDriveEstBlocks.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Label29
            // 
            this.Label29.Location = new System.Drawing.Point(332, 88);
            this.Label29.Name = "Label29";
            this.Label29.Size = new System.Drawing.Size(107, 16);
            this.Label29.TabIndex = 3;
            this.Label29.Text = "Blocks  written:";
            // 
            // lblDriveWriteBlocks
            // 
            this.lblDriveWriteBlocks.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDriveWriteBlocks.Location = new System.Drawing.Point(442, 88);
            this.lblDriveWriteBlocks.Name = "lblDriveWriteBlocks";
            this.lblDriveWriteBlocks.Size = new System.Drawing.Size(154, 18);
            this.lblDriveWriteBlocks.TabIndex = 2;
            this.lblDriveWriteBlocks.Text = "0";
            this.lblDriveWriteBlocks.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // frmWrite
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Desktop;
            this.ClientSize = new System.Drawing.Size(616, 360);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.cmdAdvanced);
            this.Controls.Add(this.frmAdvancedOptions);
            this.Controls.Add(this.Frame2);
            this.Controls.Add(this.Frame1);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdWrite);
            this.Controls.Add(this.frmProgress);
            this.ForeColor = System.Drawing.SystemColors.Info;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmWrite";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Write";
            this.Activated += new System.EventHandler(this.frmWrite_Activated);
            this.Load += new System.EventHandler(this.frmWrite_Load);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.frmAdvancedOptions.ResumeLayout(false);
            this.Frame2.ResumeLayout(false);
            this.Frame1.ResumeLayout(false);
            this.frmProgress.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		
		private void frmWrite_Load(System.Object sender, System.EventArgs e)
		{
			// Any exception is swallowed, so a failed cast leaves frmMain null and later handlers
			// fail when they reach pWriter.
			try
			{
				frmMain = (frmMain)this.Owner;								
				formActivated = false;
				writeInProgress = false;
				advancedFrameVisible = false;
				optWriteMethodAuto.Checked = true;
				cmbManualWriteMethod.Enabled = false;
				cmdAdvanced.Text = "Advanced >>" ;
				cmbManualWriteMethod.Items.Clear();
				cmbManualWriteMethod.Items.Add("Method 1: simple raw writing");
				cmbManualWriteMethod.Items.Add("Method 2: forcing unit access");
				cmbManualWriteMethod.Items.Add("Method 3: synchronizing cash");
				cmbManualWriteMethod.Items.Add("Method 4: switching off OPC (i.e. some Lite-Ons)");
				// Moving from no selection to index 0 fires SelectedIndexChanged, which sets
				// driveWriteMethod to 1; the next line puts it back to 0 so AUTO stays selected.
				cmbManualWriteMethod.SelectedIndex = 0;
				frmMain.pWriter.driveWriteMethod = 0;
			}
			catch (Exception)
			{
				
			}
		}

		private void frmWrite_Activated(System.Object sender, System.EventArgs e)
		{
			if (formActivated ==true) return;
			formActivated = true;
			RefreshFormControls();
			LoadSpeedCombo();
		}

		private void cmbSpeed_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// The items are the short values added by LoadSpeedCombo; the handler turns one to
			// text and parses it back.
			string strItem = cmbSpeed.Items[cmbSpeed.SelectedIndex].ToString();
			short	sItem = short.Parse(strItem);
			frmMain.pWriter.writeSpeed = sItem;
		}

		private void chkFinalizeCD_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// Writes the value and then reads it back, so the box shows whatever pWriter kept;
			// setting Checked to an unchanged value raises no further event.
			frmMain.pWriter.writeFinalizeCD = chkFinalizeCD.Checked;
			chkFinalizeCD.Checked = frmMain.pWriter.writeFinalizeCD;
		}

		private void cmdCancel_Click(System.Object sender, System.EventArgs e)
		{
			if (writeInProgress ==true) CanclelWrite();
			else Hide();
		}

		private void optJoliet_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// Checked is not tested, so this handler and the two below also run when their button
			// is unchecked. The values are 2 for Joliet, 1 for ISO level 2 and 0 for ISO level 1.
			frmMain.pWriter.volumeFileSystem = 2;
		}

		private void optISOLevel2_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			frmMain.pWriter.volumeFileSystem = 1;
		}

		private void optISOLevel1_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			frmMain.pWriter.volumeFileSystem = 0;
		}

		private void cmbManualWriteMethod_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// Combo indexes 0 to 3 map to methods 1 to 4, because 0 means AUTO.
			frmMain.pWriter.driveWriteMethod = cmbManualWriteMethod.SelectedIndex +1;
		}

		private void cmdAdvanced_Click(System.Object sender, System.EventArgs e)
		{
			// The advanced group sits at y=360, at the bottom edge of the 360-high client area, so
			// it is only seen after the form grows by its height plus 8. With a height of 114 that
			// is 122 pixels.
			if (advancedFrameVisible ==true)
			{
				Height -= frmAdvancedOptions.Height + 8;
				advancedFrameVisible = false;
				cmdAdvanced.Text = "Advanced >>" ;
			}
			else
			{
				Height += frmAdvancedOptions.Height + 8;
				advancedFrameVisible = true;
				cmdAdvanced.Text = "<< Advanced" ;
			}
		}

		private void optWriteMethodAuto_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			cmbManualWriteMethod.Enabled = false;
			frmMain.pWriter.driveWriteMethod = 0;
		}

		private void optWriteMethodManual_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			cmbManualWriteMethod.Enabled = true;
			frmMain.pWriter.driveWriteMethod = cmbManualWriteMethod.SelectedIndex +1;
		}

		private void cmdWrite_Click(System.Object sender, System.EventArgs e)
		{
			TimeSpan ts;

			//Check if the disc can be written
			if(frmMain.DiscWritable() == false) return;

			// Must run before StartWrite so that pWriter has the speed, label, simulate and
			// finalise settings.
			FormStartWrite();
			frmMain.pWriter.StartWrite();
			
			//Check if the write pending was cancelled or an other error occured
			if(frmMain.errOperation == true)
			{
				FormStopWrite();
				return;
			}

			ts = DateTime.Now - startTime;
			lblTime.Text = ts.Hours.ToString("00") + ":" + ts.Minutes.ToString("00") + ":" + ts.Seconds.ToString("00");

			lblTime.Visible = true;
			writeInProgress = true;
		}
		
		public void OperationProgress(int percent)
		{

			//Check if an error occured
			if((frmMain.errOperation == true) || (writeInProgress == false))
			{
				FormStopWrite();
				return;
			}

			// The time is built from the Hours, Minutes and Seconds parts; for example, 1 h 2 min
			// 5 s shows "01:02:05".
			TimeSpan ts = DateTime.Now - startTime;
			lblTime.Text = ts.Hours.ToString("00") + ":" + ts.Minutes.ToString("00") + ":" + ts.Seconds.ToString("00");
			
			switch (frmMain.pWriter.driveOperation)
			{
				case (int)NCTDATACDWRITER2Lib.CDDriveOperations.cdrwWriting: 
					// percent goes straight into ProgressBar1.Value, whose default range is 0 to
					// 100; a value outside it throws.
					FormOperationWriteDisc(percent);
					break;
				case (int)NCTDATACDWRITER2Lib.CDDriveOperations.cdrwFinalizing:
					FormOperationFinaliseDisc(percent);
					break;
				// Other drive operations only update the elapsed time.
				default:
					break;
			}
			
			// Pumps messages so the labels repaint and Cancel can be clicked between progress
			// calls.
			Application.DoEvents();
		}

		private void CanclelWrite()
		{
			// Disabling Cancel and pumping messages lets "Canceling..." paint before StopWrite is
			// called.
			cmdCancel.Enabled = false;
			lblDriveStatus.Text = "Canceling...";
			Application.DoEvents();
			frmMain.pWriter.StopWrite();
			FormStopWrite();
		}

		private void FormStartWrite()
		{
			ControlsEnabled(false);
			cmdWrite.Enabled = false;
			
			frmMain.pWriter.writeSimulate = chkTestWrite.Checked;
			frmMain.pWriter.writeFinalizeCD = chkFinalizeCD.Checked;
			frmMain.pWriter.volumeLabel = txtDiscLabel.Text;
			
			frmMain.errOperation = false;
			bCloseCD = chkFinalizeCD.Checked;

			if(frmMain.pWriter.driveWriteMethod == 0) this.Text = "Write (current drive write method set to AUTO)";
			else this.Text = "Write (current drive write method set to METHOD " + frmMain.pWriter.driveWriteMethod + ")";

			// Default speed of 4, used only when the speed combo is empty.
			short sItem = 4;
			int	iItem = cmbSpeed.SelectedIndex;
			if(cmbSpeed.Items.Count > 0)
			{
				string strItem = cmbSpeed.Items[iItem].ToString();
				sItem = short.Parse(strItem);
			}
			frmMain.pWriter.writeSpeed = sItem;
		    
			// Cancel stays disabled until the data phase passes 1 percent, where
			// FormOperationWriteDisc turns it back on.
			cmdCancel.Enabled = false;
			lblStatus.Text = "Start writing CD. Wait, please...";

			// Start point for the elapsed time shown by cmdWrite_Click and OperationProgress.
			startTime	= DateTime.Now;
			tShowStatus = startTime;
		}

		private void FormOperationWriteDisc(int percent)
		{
			lblDriveStatus.Text = "Write CD";
			lblPhase.Text = "Track 01";

			switch (frmMain.pWriter.writePhase)
			{
				case (int)NCTDATACDWRITER2Lib.WritePhases.wphCache:
					lblStatus.Text = "Caching files to the memory" ;
					break;

				case (int)NCTDATACDWRITER2Lib.WritePhases.wphWriteData:
					lblStatus.Text = "Writing: " + strTrack;
					// Cancel is turned back on only in the data phase and only after 1 percent, so
					// it stays off during caching.
					if((percent > 1) && (cmdCancel.Enabled == false)) cmdCancel.Enabled = true; 
					break;
				
				case (int)NCTDATACDWRITER2Lib.WritePhases.wphClose:
					lblStatus.Text = "Closing: " + strTrack;
					break;
			}

			// Display the progress status information
			ProgressBar1.Value = percent;
			lblDriveEstBlocks.Text   = frmMain.pWriter.writeTotalBlocks.ToString();
			lblDriveWriteBlocks.Text = frmMain.pWriter.writeCurrentBlock.ToString();
			lblDriveBuffer.Text      = frmMain.pWriter.driveBufferUsagePercent.ToString();
		}

		private void FormOperationFinaliseDisc(int percent)
		{
			lblPhase.Text = "Lead-Out";
			ProgressBar1.Value = 100;
			Cursor = Cursors.WaitCursor;

			// Goes through ShowStatus, so the message blinks while finalising runs.
			if(bCloseCD == true) ShowStatus("Closing the CD disc. Wait, please..."); 
			else ShowStatus("Closing the session. Wait, please...");
			cmdCancel.Enabled = false;
			lblDriveStatus.Text = "Finalise CD";
			lblDriveWriteBlocks.Text = frmMain.pWriter.writeCurrentBlock.ToString();

			// Only a report of 100 ends the write here, with a message box followed by the full
			// reset.
			if(percent == 100) 
			{
				lblStatus.Text = "Writing is completed!";
				System.Windows.Forms.MessageBox.Show("Writing is completed!");
		
				FormStopWrite();
			}
			
		}

		private void FormStopWrite()
		{
			lblPhase.Text = "";
			lblStatus.Text = "";
			lblTime.Text = "00:00:00";
			lblDriveStatus.Text = "Idle";
			lblDriveEstBlocks.Text = "0";
			lblDriveWriteBlocks.Text = "0";
			lblDriveBuffer.Text = "0";

			Text = "Write";
			ProgressBar1.Value = 0;
			// Lets the owner update its disc information after the write; RefreshFormControls then
			// rebuilds strTrack from the updated session count.
			frmMain.RefreshDiscInfo();
			
			writeInProgress = false;
			cmdWrite.Enabled = true;
			cmdCancel.Enabled = true;
			// Cleared so that the next write does not start in the error state.
			frmMain.errOperation = false;	

			ControlsEnabled(true);
			RefreshFormControls();
			Cursor = Cursors.Default;
		}

		public void LoadSpeedCombo()
		{
			ControlsEnabled(false);
			cmdCancel.Enabled = false;
			tShowStatus = DateTime.Now;
			bStatus = true;

			cmbSpeed.Items.Clear();
			ProgressBar2.Visible = true;
			lblCDSpeed.Visible = false;
			Cursor = Cursors.WaitCursor;
				
			short sMax = 64; 
			// Assigns each speed from 64 down to 1 and keeps the ones that read back unchanged, so
			// index 0 is the fastest speed accepted. The bar shows (64 - speed) * 100 / 64; at
			// speed 32 that is 50, and at speed 1 it is 98 after integer division.
			for (short sSpeed = sMax; sSpeed>= 1; sSpeed--)
			{
				frmMain.pWriter.writeSpeed = sSpeed;
				ProgressBar2.Value = (sMax - sSpeed) * 100 / sMax;
				
				if (frmMain.pWriter.writeSpeed == sSpeed)
				{
					cmbSpeed.Items.Add(sSpeed);
				}

				ShowStatus("Detecting CD write speed set. Wait, please...");
			}

			Cursor = Cursors.Default;
			// Selecting index 0 after Clear fires SelectedIndexChanged, which resets writeSpeed to
			// the fastest speed found instead of the last one probed.
			if (cmbSpeed.Items.Count >0 ) cmbSpeed.SelectedIndex = 0;
			ProgressBar2.Value = 0;
			ProgressBar2.Visible = false;
			lblCDSpeed.Visible = true;
			lblStatus.Text = "";
			cmdCancel.Enabled = true;
			ControlsEnabled(true);
		}

		private void ShowStatus(string strStatus)
		{
			// Uses the Seconds part of the elapsed TimeSpan; when at least 1, it swaps between the
			// message and a blank and restarts the timer.
			if((DateTime.Now - tShowStatus).Seconds >= 1)
			{
				if (bStatus ==true)  lblStatus.Text = strStatus; 
				else lblStatus.Text = "";

				bStatus = !bStatus;				
				tShowStatus = DateTime.Now;
			}

			// Runs on every call, even without a toggle, so the speed probe and the finalise phase
			// stay responsive.
			Application.DoEvents();
		}

		private void RefreshFormControls()
		{
			lblStatus.Text = "";
			lblTime.Text = "00:00:00";
			lblPhase.Text = "";
			strTrack = "Track 01 (Data) of Session " + (frmMain.pWriter.sessionCount + 1).ToString("00");
			tShowStatus = DateTime.Now;
			Application.DoEvents();
			chkFinalizeCD.Checked = frmMain.pWriter.writeFinalizeCD;
			
			switch (frmMain.pWriter.driveWriteMethod)
			{
				// AUTO returns early and leaves the manual combo disabled. Methods 1 to 4 select
				// combo index method - 1, which fires its handler with the same value, and then
				// check Manual.
				case 0:
					optWriteMethodAuto.Checked = true;
					cmbManualWriteMethod.Enabled = false;
					return;
				case 1:
					cmbManualWriteMethod.SelectedIndex = 0;
					break;
				case 2:
					cmbManualWriteMethod.SelectedIndex = 1;
					break;
				case 3:
					cmbManualWriteMethod.SelectedIndex = 2;
					break;
				case 4:
					cmbManualWriteMethod.SelectedIndex = 3;
					break;
			}
			Application.DoEvents();
			optWriteMethodManual.Checked = true;
			cmbManualWriteMethod.Enabled = true;
		}

		/// <summary>
		/// Cancel is not set here; callers set it themselves.
		/// </summary>
		private void ControlsEnabled(bool En)
		{
			cmbSpeed.Enabled = En;						
			cmdWrite.Enabled = En;
			chkTestWrite.Enabled = En;
			chkFinalizeCD.Enabled = En;
			
			cmdAdvanced.Enabled = En;
			optWriteMethodAuto.Enabled = En;
			optWriteMethodManual.Enabled = En;
		
			optJoliet.Enabled = En;
			optISOLevel2.Enabled = En;
			optISOLevel1.Enabled = En;
			txtDiscLabel.Enabled = En;

			// The manual combo follows En only under Manual, so it stays disabled under AUTO after
			// the controls are enabled again.
			if(optWriteMethodManual.Checked == true)
				cmbManualWriteMethod.Enabled = En;
		}
	}
}
