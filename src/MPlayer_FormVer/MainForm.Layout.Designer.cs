using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MPlayer_FormVer
{
    public partial class MainForm : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
    {
        /// <summary>
        /// デザイナーサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.labelFileName = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelDCFNo = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelLeftRegion = new System.Windows.Forms.Panel();
            this.panel_CtrlButton = new System.Windows.Forms.Panel();
            this.buttonNext = new OrginalButton();
            this.buttonPrev = new OrginalButton();
            this.buttonPrevTrip = new OrginalButton();
            this.button_Stop = new OrginalButton();
            this.button_Play = new OrginalButton();
            this.buttonSpeed = new OrginalButton();
            this.buttonBwd = new OrginalButton();
            this.buttonVolume = new OrginalButton();
            this.buttonFwd = new OrginalButton();
            this.buttonNextTrip = new OrginalButton();
            this.label_PlayState = new System.Windows.Forms.Label();
            this.panelMediaPlayer = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btCamFront = new OrginalButton();
            this.labelTimeDisplay = new System.Windows.Forms.Label();
            this.trackBarPlayPosition = new TrackBarCustom.FakeTrackBar();
            this.panelChart = new System.Windows.Forms.Panel();
            this.labelSpeedInfo = new System.Windows.Forms.Label();
            this.labelGInfo = new System.Windows.Forms.Label();
            this.lineOnChart = new System.Windows.Forms.PictureBox();
            this.chartAccel = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.picBoxSpeedMeter = new System.Windows.Forms.PictureBox();
            this.panelBottomRegion = new System.Windows.Forms.Panel();
            this.splitScope = new System.Windows.Forms.Splitter();
            this.panelScope = new System.Windows.Forms.Panel();
            this.buttonScale = new OrginalButton();
            this.picboxScope = new System.Windows.Forms.PictureBox();
            this.splitSPMeter = new System.Windows.Forms.Splitter();
            this.panelSpeedMeter = new System.Windows.Forms.Panel();
            this.toolTipPlayPos = new System.Windows.Forms.ToolTip(this.components);
            this.panelMenuButton = new System.Windows.Forms.Panel();
            this.buttonFullScreen = new OrginalButton();
            this.buttonBackup = new OrginalButton();
            this.buttonVideoCut = new OrginalButton();
            this.buttonOpen = new OrginalButton();
            this.buttonSetting = new OrginalButton();
            this.buttonCapture = new OrginalButton();
            this.buttonKMZ = new OrginalButton();
            this.buttonZoom = new OrginalButton();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.seleDirMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exToolStripSeparator1 = new SeparatorCustom.ExToolStripSeparator();
            this.exitAppMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recorderSetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visitDLSiteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exToolStripSeparator2 = new SeparatorCustom.ExToolStripSeparator();
            this.versionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.backupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cleanupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelRightRegion = new System.Windows.Forms.Panel();
            this.panelTitlelist = new System.Windows.Forms.Panel();
            this.splitMap = new System.Windows.Forms.Splitter();
            this.panelMap = new System.Windows.Forms.Panel();
            this.splitShowMapButton = new System.Windows.Forms.Splitter();
            this.panelShowMapButton = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelDisplayG = new System.Windows.Forms.Label();
            this.scopeButton = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelDisplaySpeed = new System.Windows.Forms.Label();
            this.speedmeterButton = new System.Windows.Forms.PictureBox();
            this.wv2CautionLabel = new Label();
            this.wv2DlLinkLabel = new System.Windows.Forms.LinkLabel();
            this.gpsInfoButton = new OrginalButton();
            this.buttonShowMap = new OrginalButton();
            this.statusStrip1.SuspendLayout();
            this.panelLeftRegion.SuspendLayout();
            this.panel_CtrlButton.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lineOnChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartAccel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSpeedMeter)).BeginInit();
            this.panelBottomRegion.SuspendLayout();
            this.panelScope.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxScope)).BeginInit();
            this.panelSpeedMeter.SuspendLayout();
            this.panelMenuButton.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.panelRightRegion.SuspendLayout();
            this.panelMap.SuspendLayout();
            this.panelShowMapButton.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scopeButton)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speedmeterButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPlayPosition)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelFileName,
            this.labelDCFNo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 640);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1014, 22);
            this.statusStrip1.TabIndex = 18;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // labelFileName
            // 
            this.labelFileName.Font = new System.Drawing.Font("ＭＳ ゴシック", 8.25F);
            this.labelFileName.ForeColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.Size = new System.Drawing.Size(0, 17);
            // 
            // labelDCFNo
            // 
            this.labelDCFNo.BackColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.labelDCFNo.Font = new System.Drawing.Font("ＭＳ ゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDCFNo.ForeColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labelDCFNo.Name = "labelDCFNo";
            this.labelDCFNo.Size = new System.Drawing.Size(999, 17);
            this.labelDCFNo.Spring = true;
            this.labelDCFNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelDCFNo.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // panelLeftRegion
            // 
            this.panelLeftRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLeftRegion.BackColor = System.Drawing.Color.Black;
            this.panelLeftRegion.Controls.Add(this.panel_CtrlButton);
            this.panelLeftRegion.Controls.Add(this.panelMediaPlayer);
            this.panelLeftRegion.Controls.Add(this.panel1);
            this.panelLeftRegion.Location = new System.Drawing.Point(0, 58);
            this.panelLeftRegion.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.panelLeftRegion.Name = "panelLeftRegion";
            this.panelLeftRegion.Size = new System.Drawing.Size(588, 392);
            this.panelLeftRegion.TabIndex = 24;
            // 
            // panel_CtrlButton
            // 
            this.panel_CtrlButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_CtrlButton.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.panel_CtrlButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_CtrlButton.Controls.Add(this.buttonNext);
            this.panel_CtrlButton.Controls.Add(this.buttonPrev);
            this.panel_CtrlButton.Controls.Add(this.buttonPrevTrip);
            this.panel_CtrlButton.Controls.Add(this.button_Stop);
            this.panel_CtrlButton.Controls.Add(this.button_Play);
            this.panel_CtrlButton.Controls.Add(this.buttonSpeed);
            this.panel_CtrlButton.Controls.Add(this.buttonBwd);
            this.panel_CtrlButton.Controls.Add(this.buttonVolume);
            this.panel_CtrlButton.Controls.Add(this.buttonFwd);
            this.panel_CtrlButton.Controls.Add(this.buttonNextTrip);
            this.panel_CtrlButton.Controls.Add(this.label_PlayState);
            this.panel_CtrlButton.Location = new System.Drawing.Point(0, 358);
            this.panel_CtrlButton.Name = "panel_CtrlButton";
            this.panel_CtrlButton.Size = new System.Drawing.Size(588, 33);
            this.panel_CtrlButton.TabIndex = 1;
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonNext.BackColor = System.Drawing.Color.Transparent;
            this.buttonNext.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_NextChapter;
            this.buttonNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonNext.DisabledBackGroundImage = null;
            this.buttonNext.DisabledImage = null;
            this.buttonNext.FlatAppearance.BorderSize = 0;
            this.buttonNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNext.Location = new System.Drawing.Point(127, 6);
            this.buttonNext.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_NextChapter;
            this.buttonNext.NormalImage = null;
            this.buttonNext.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_NextChapter_press;
            this.buttonNext.PressedImage = null;
            this.buttonNext.Size = new System.Drawing.Size(38, 20);
            this.buttonNext.TabIndex = 21;
            this.buttonNext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonNext.UseVisualStyleBackColor = false;
            this.buttonNext.Click += new System.EventHandler(this.ButtonNext_Click);
            // 
            // buttonPrev
            // 
            this.buttonPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPrev.BackColor = System.Drawing.Color.Transparent;
            this.buttonPrev.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_PrevChapter;
            this.buttonPrev.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonPrev.DisabledBackGroundImage = null;
            this.buttonPrev.DisabledImage = null;
            this.buttonPrev.FlatAppearance.BorderSize = 0;
            this.buttonPrev.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonPrev.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPrev.Location = new System.Drawing.Point(87, 6);
            this.buttonPrev.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_PrevChapter;
            this.buttonPrev.NormalImage = null;
            this.buttonPrev.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_PrevChapter_press;
            this.buttonPrev.PressedImage = null;
            this.buttonPrev.Size = new System.Drawing.Size(38, 20);
            this.buttonPrev.TabIndex = 20;
            this.buttonPrev.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonPrev.UseVisualStyleBackColor = false;
            this.buttonPrev.Click += new System.EventHandler(this.ButtonPrev_Click);
            // 
            // buttonPrevTrip
            // 
            this.buttonPrevTrip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPrevTrip.BackColor = System.Drawing.Color.Transparent;
            this.buttonPrevTrip.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_prev;
            this.buttonPrevTrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonPrevTrip.DisabledBackGroundImage = null;
            this.buttonPrevTrip.DisabledImage = null;
            this.buttonPrevTrip.FlatAppearance.BorderSize = 0;
            this.buttonPrevTrip.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonPrevTrip.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonPrevTrip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPrevTrip.Location = new System.Drawing.Point(170, 6);
            this.buttonPrevTrip.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.buttonPrevTrip.Name = "buttonPrevTrip";
            this.buttonPrevTrip.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_prev;
            this.buttonPrevTrip.NormalImage = null;
            this.buttonPrevTrip.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_prev_press;
            this.buttonPrevTrip.PressedImage = null;
            this.buttonPrevTrip.Size = new System.Drawing.Size(58, 20);
            this.buttonPrevTrip.TabIndex = 29;
            this.buttonPrevTrip.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonPrevTrip.UseVisualStyleBackColor = false;
            this.buttonPrevTrip.Click += new System.EventHandler(this.Button_PrevTrip_Click);
            // 
            // button_Stop
            // 
            this.button_Stop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Stop.BackColor = System.Drawing.Color.Transparent;
            this.button_Stop.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_stop;
            this.button_Stop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_Stop.DisabledBackGroundImage = null;
            this.button_Stop.DisabledImage = null;
            this.button_Stop.FlatAppearance.BorderSize = 0;
            this.button_Stop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_Stop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_Stop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Stop.Location = new System.Drawing.Point(230, 6);
            this.button_Stop.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_stop;
            this.button_Stop.NormalImage = null;
            this.button_Stop.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_stop_press;
            this.button_Stop.PressedImage = null;
            this.button_Stop.Size = new System.Drawing.Size(58, 20);
            this.button_Stop.TabIndex = 28;
            this.button_Stop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_Stop.UseVisualStyleBackColor = false;
            this.button_Stop.Click += new System.EventHandler(this.Button_Stop_Click);
            // 
            // button_Play
            // 
            this.button_Play.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Play.BackColor = System.Drawing.Color.Transparent;
            this.button_Play.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_play;
            this.button_Play.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_Play.DisabledBackGroundImage = null;
            this.button_Play.DisabledImage = null;
            this.button_Play.FlatAppearance.BorderSize = 0;
            this.button_Play.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_Play.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_Play.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Play.Location = new System.Drawing.Point(290, 6);
            this.button_Play.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.button_Play.Name = "button_Play";
            this.button_Play.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_play;
            this.button_Play.NormalImage = null;
            this.button_Play.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_play_press;
            this.button_Play.PressedImage = null;
            this.button_Play.Size = new System.Drawing.Size(58, 20);
            this.button_Play.TabIndex = 27;
            this.button_Play.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_Play.UseVisualStyleBackColor = false;
            this.button_Play.Click += new System.EventHandler(this.Button_Play_Click);
            this.button_Play.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_Play_MouseDown);
            this.button_Play.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_Play_MouseUp);
            // 
            // buttonSpeed
            // 
            this.buttonSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSpeed.BackColor = System.Drawing.Color.Transparent;
            this.buttonSpeed.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_X1;
            this.buttonSpeed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonSpeed.DisabledBackGroundImage = null;
            this.buttonSpeed.DisabledImage = null;
            this.buttonSpeed.FlatAppearance.BorderSize = 0;
            this.buttonSpeed.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSpeed.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSpeed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSpeed.Location = new System.Drawing.Point(493, 6);
            this.buttonSpeed.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.buttonSpeed.Name = "buttonSpeed";
            this.buttonSpeed.NormalBackGroundImage = null;
            this.buttonSpeed.NormalImage = null;
            this.buttonSpeed.PressedBackGroundImage = null;
            this.buttonSpeed.PressedImage = null;
            this.buttonSpeed.Size = new System.Drawing.Size(30, 20);
            this.buttonSpeed.TabIndex = 26;
            this.buttonSpeed.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonSpeed.UseVisualStyleBackColor = false;
            this.buttonSpeed.Click += new System.EventHandler(this.ButtonSpeed_Click);
            this.buttonSpeed.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonSpeed_MouseDown);
            this.buttonSpeed.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonSpeed_MouseUp);
            // 
            // buttonBwd
            // 
            this.buttonBwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonBwd.BackColor = System.Drawing.Color.Transparent;
            this.buttonBwd.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_Bwd;
            this.buttonBwd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonBwd.DisabledBackGroundImage = null;
            this.buttonBwd.DisabledImage = null;
            this.buttonBwd.FlatAppearance.BorderSize = 0;
            this.buttonBwd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonBwd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonBwd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBwd.Location = new System.Drawing.Point(4, 6);
            this.buttonBwd.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.buttonBwd.Name = "buttonBwd";
            this.buttonBwd.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_Bwd;
            this.buttonBwd.NormalImage = null;
            this.buttonBwd.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_Bwd_press;
            this.buttonBwd.PressedImage = null;
            this.buttonBwd.Size = new System.Drawing.Size(38, 20);
            this.buttonBwd.TabIndex = 19;
            this.buttonBwd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonBwd.UseVisualStyleBackColor = false;
            this.buttonBwd.Click += new System.EventHandler(this.ButtonBwd_Click);
            // 
            // buttonVolume
            // 
            this.buttonVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonVolume.BackColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.buttonVolume.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_vol;
            this.buttonVolume.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonVolume.DisabledBackGroundImage = null;
            this.buttonVolume.DisabledImage = null;
            this.buttonVolume.FlatAppearance.BorderSize = 0;
            this.buttonVolume.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonVolume.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonVolume.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonVolume.Location = new System.Drawing.Point(524, 6);
            this.buttonVolume.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.buttonVolume.Name = "buttonVolume";
            this.buttonVolume.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_vol;
            this.buttonVolume.NormalImage = null;
            this.buttonVolume.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_vol_press;
            this.buttonVolume.PressedImage = null;
            this.buttonVolume.Size = new System.Drawing.Size(60, 20);
            this.buttonVolume.TabIndex = 15;
            this.buttonVolume.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonVolume.UseVisualStyleBackColor = false;
            this.buttonVolume.Click += new System.EventHandler(this.Button_Vol_Click);
            // 
            // buttonFwd
            // 
            this.buttonFwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonFwd.BackColor = System.Drawing.Color.Transparent;
            this.buttonFwd.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_Fwd;
            this.buttonFwd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonFwd.DisabledBackGroundImage = null;
            this.buttonFwd.DisabledImage = null;
            this.buttonFwd.FlatAppearance.BorderSize = 0;
            this.buttonFwd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonFwd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonFwd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFwd.Location = new System.Drawing.Point(44, 6);
            this.buttonFwd.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.buttonFwd.Name = "buttonFwd";
            this.buttonFwd.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_Fwd;
            this.buttonFwd.NormalImage = null;
            this.buttonFwd.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_Fwd_press;
            this.buttonFwd.PressedImage = null;
            this.buttonFwd.Size = new System.Drawing.Size(38, 20);
            this.buttonFwd.TabIndex = 18;
            this.buttonFwd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonFwd.UseVisualStyleBackColor = false;
            this.buttonFwd.Click += new System.EventHandler(this.ButtonFwd_Click);
            // 
            // buttonNextTrip
            // 
            this.buttonNextTrip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonNextTrip.BackColor = System.Drawing.Color.Transparent;
            this.buttonNextTrip.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_next;
            this.buttonNextTrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonNextTrip.DisabledBackGroundImage = null;
            this.buttonNextTrip.DisabledImage = null;
            this.buttonNextTrip.FlatAppearance.BorderSize = 0;
            this.buttonNextTrip.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonNextTrip.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonNextTrip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNextTrip.Location = new System.Drawing.Point(350, 6);
            this.buttonNextTrip.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.buttonNextTrip.Name = "buttonNextTrip";
            this.buttonNextTrip.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_next;
            this.buttonNextTrip.NormalImage = null;
            this.buttonNextTrip.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_next_press;
            this.buttonNextTrip.PressedImage = null;
            this.buttonNextTrip.Size = new System.Drawing.Size(58, 20);
            this.buttonNextTrip.TabIndex = 9;
            this.buttonNextTrip.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonNextTrip.UseVisualStyleBackColor = false;
            this.buttonNextTrip.Click += new System.EventHandler(this.Button_NextTrip_Click);
            // 
            // label_PlayState
            // 
            this.label_PlayState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_PlayState.BackColor = System.Drawing.Color.Transparent;
            this.label_PlayState.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_PlayState.ForeColor = System.Drawing.Color.White;
            this.label_PlayState.Location = new System.Drawing.Point(410, 6);
            this.label_PlayState.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label_PlayState.Name = "label_PlayState";
            this.label_PlayState.Size = new System.Drawing.Size(80, 20);
            this.label_PlayState.TabIndex = 10;
            this.label_PlayState.Text = "            ";
            this.label_PlayState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelMediaPlayer
            // 
            this.panelMediaPlayer.AllowDrop = true;
            this.panelMediaPlayer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMediaPlayer.BackColor = System.Drawing.Color.Transparent;
            this.panelMediaPlayer.Location = new System.Drawing.Point(0, 0);
            this.panelMediaPlayer.Margin = new System.Windows.Forms.Padding(0);
            this.panelMediaPlayer.Name = "panelMediaPlayer";
            this.panelMediaPlayer.Size = new System.Drawing.Size(588, 325);
            this.panelMediaPlayer.TabIndex = 12;
            this.panelMediaPlayer.Resize += new System.EventHandler(this.PanelMediaPlayer_Resize);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.panel1.Controls.Add(this.btCamFront);
            this.panel1.Controls.Add(this.labelTimeDisplay);
            this.panel1.Controls.Add(this.trackBarPlayPosition);
            this.panel1.Location = new System.Drawing.Point(0, 328);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(588, 30);
            this.panel1.TabIndex = 2;
            // 
            // btCamFront
            // 
            this.btCamFront.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCamFront.BackColor = System.Drawing.Color.Transparent;
            this.btCamFront.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_CamFront;
            this.btCamFront.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btCamFront.DisabledBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_CamFront_disabled;
            this.btCamFront.DisabledImage = null;
            this.btCamFront.FlatAppearance.BorderSize = 0;
            this.btCamFront.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btCamFront.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btCamFront.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCamFront.Location = new System.Drawing.Point(4, 6);
            this.btCamFront.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.btCamFront.Name = "btCamFront";
            this.btCamFront.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_CamFront;
            this.btCamFront.NormalImage = null;
            this.btCamFront.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_CamFront_press;
            this.btCamFront.PressedImage = null;
            this.btCamFront.Size = new System.Drawing.Size(58, 20);
            this.btCamFront.TabIndex = 10;
            this.btCamFront.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btCamFront.UseVisualStyleBackColor = false;
            this.btCamFront.Click += new System.EventHandler(this.BtCamFront_Click);
            // 
            // labelTimeDisplay
            // 
            this.labelTimeDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTimeDisplay.BackColor = System.Drawing.Color.Transparent;
            this.labelTimeDisplay.Font = new System.Drawing.Font("ＭＳ ゴシック", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelTimeDisplay.ForeColor = System.Drawing.Color.White;
            this.labelTimeDisplay.Location = new System.Drawing.Point(440, 3);
            this.labelTimeDisplay.Name = "labelTimeDisplay";
            this.labelTimeDisplay.Size = new System.Drawing.Size(145, 27);
            this.labelTimeDisplay.TabIndex = 13;
            this.labelTimeDisplay.Text = "----/--/-- --:--:--";
            this.labelTimeDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBarPlayPosition
            // 
            this.trackBarPlayPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.trackBarPlayPosition.BarColorSelected = System.Drawing.Color.FromArgb(47, 107, 145);
            this.trackBarPlayPosition.BarColorUnselected = System.Drawing.Color.FromArgb(147, 147, 147);
            this.trackBarPlayPosition.Location = new System.Drawing.Point(69, 3);
            this.trackBarPlayPosition.Maximum = 0;
            this.trackBarPlayPosition.Name = "trackBarPlayPosition";
            this.trackBarPlayPosition.Size = new System.Drawing.Size(371, 28);
            this.trackBarPlayPosition.TabIndex = 2;
            this.trackBarPlayPosition.TabStop = false;
            this.trackBarPlayPosition.Thick = 3;
            this.trackBarPlayPosition.ThickSelected = 4;
            this.trackBarPlayPosition.Thumb = global::MPlayer_FormVer.Properties.Resources.thumb;
            this.trackBarPlayPosition.ThumbSize = new System.Drawing.Size(19, 19);
            this.trackBarPlayPosition.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
            this.trackBarPlayPosition.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TrackBar_MouseDown);
            this.trackBarPlayPosition.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TrackBar_MouseUp);
            // 
            // panelChart
            // 
            this.panelChart.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.panelChart.Controls.Add(this.labelSpeedInfo);
            this.panelChart.Controls.Add(this.labelGInfo);
            this.panelChart.Controls.Add(this.lineOnChart);
            this.panelChart.Controls.Add(this.chartAccel);
            this.panelChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelChart.Location = new System.Drawing.Point(0, 0);
            this.panelChart.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.panelChart.Name = "panelChart";
            this.panelChart.Size = new System.Drawing.Size(280, 153);
            this.panelChart.TabIndex = 23;
            // 
            // labelSpeedInfo
            // 
            this.labelSpeedInfo.BackColor = System.Drawing.Color.Transparent;
            this.labelSpeedInfo.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelSpeedInfo.ForeColor = System.Drawing.Color.White;
            this.labelSpeedInfo.Location = new System.Drawing.Point(119, 5);
            this.labelSpeedInfo.Name = "labelSpeedInfo";
            this.labelSpeedInfo.Size = new System.Drawing.Size(110, 23);
            this.labelSpeedInfo.TabIndex = 19;
            this.labelSpeedInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelGInfo
            // 
            this.labelGInfo.BackColor = System.Drawing.Color.Transparent;
            this.labelGInfo.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelGInfo.ForeColor = System.Drawing.Color.White;
            this.labelGInfo.Location = new System.Drawing.Point(3, 5);
            this.labelGInfo.Name = "labelGInfo";
            this.labelGInfo.Size = new System.Drawing.Size(110, 23);
            this.labelGInfo.TabIndex = 17;
            this.labelGInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lineOnChart
            // 
            this.lineOnChart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lineOnChart.BackColor = System.Drawing.Color.FromArgb(147, 147, 147);
            this.lineOnChart.Location = new System.Drawing.Point(-408, 27);
            this.lineOnChart.Margin = new System.Windows.Forms.Padding(0);
            this.lineOnChart.Name = "lineOnChart";
            this.lineOnChart.Size = new System.Drawing.Size(2, 115);
            this.lineOnChart.TabIndex = 16;
            this.lineOnChart.TabStop = false;
            // 
            // chartAccel
            // 
            this.chartAccel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartAccel.BackColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.ArrowStyle = System.Windows.Forms.DataVisualization.Charting.AxisArrowStyle.Lines;
            chartArea1.AxisX.Crossing = -1.7976931348623157E+308D;
            chartArea1.AxisX.LabelStyle.Enabled = false;
            chartArea1.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisX.LineColor = System.Drawing.Color.White;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.AxisX.MajorTickMark.Interval = 0D;
            chartArea1.AxisX.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea1.AxisX.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.AcrossAxis;
            chartArea1.AxisX.ScaleBreakStyle.MaxNumberOfBreaks = 1;
            chartArea1.AxisX2.LabelStyle.Enabled = false;
            chartArea1.AxisX2.LineColor = System.Drawing.Color.White;
            chartArea1.AxisX2.MajorGrid.Interval = 10D;
            chartArea1.AxisX2.MajorGrid.LineColor = System.Drawing.Color.White;
            chartArea1.AxisX2.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea1.AxisY.ArrowStyle = System.Windows.Forms.DataVisualization.Charting.AxisArrowStyle.Lines;
            chartArea1.AxisY.Crossing = 0D;
            chartArea1.AxisY.Interval = 10D;
            chartArea1.AxisY.LabelStyle.Enabled = false;
            chartArea1.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisY.LineColor = System.Drawing.Color.White;
            chartArea1.AxisY.MajorGrid.Enabled = false;
            chartArea1.AxisY.MajorGrid.Interval = 1D;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.White;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisY.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea1.AxisY.Maximum = 4D;
            chartArea1.AxisY.MaximumAutoSize = 80F;
            chartArea1.AxisY.Minimum = -4D;
            chartArea1.AxisY2.Crossing = 1.7976931348623157E+308D;
            chartArea1.AxisY2.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisY2.LabelStyle.Interval = 0D;
            chartArea1.AxisY2.LineColor = System.Drawing.Color.White;
            chartArea1.AxisY2.MajorGrid.Interval = 10D;
            chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.White;
            chartArea1.AxisY2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea1.AxisY2.Maximum = 180D;
            chartArea1.AxisY2.Minimum = 0D;
            chartArea1.BackColor = System.Drawing.Color.FromArgb(51, 191, 220, 255);
            chartArea1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.LeftRight;
            chartArea1.BackSecondaryColor = System.Drawing.Color.FromArgb(25, 0, 0, 0);
            chartArea1.Name = "ChartArea1";
            this.chartAccel.ChartAreas.Add(chartArea1);
            this.chartAccel.Location = new System.Drawing.Point(0, 33);
            this.chartAccel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.chartAccel.Name = "chartAccel";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series1.IsVisibleInLegend = false;
            series1.LegendText = " ";
            series1.Name = "SeriesX";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series2.Name = "SeriesY";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series3.Name = "SeriesZ";
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series4.Name = "SeriesSpeed";
            series4.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            this.chartAccel.Series.Add(series1);
            this.chartAccel.Series.Add(series2);
            this.chartAccel.Series.Add(series3);
            this.chartAccel.Series.Add(series4);
            this.chartAccel.Size = new System.Drawing.Size(280, 112);
            this.chartAccel.TabIndex = 12;
            // 
            // picBoxSpeedMeter
            // 
            this.picBoxSpeedMeter.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.picBoxSpeedMeter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBoxSpeedMeter.Location = new System.Drawing.Point(0, 0);
            this.picBoxSpeedMeter.Name = "picBoxSpeedMeter";
            this.picBoxSpeedMeter.Size = new System.Drawing.Size(153, 153);
            this.picBoxSpeedMeter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBoxSpeedMeter.TabIndex = 20;
            this.picBoxSpeedMeter.TabStop = false;
            // 
            // panelBottomRegion
            // 
            this.panelBottomRegion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBottomRegion.Controls.Add(this.splitScope);
            this.panelBottomRegion.Controls.Add(this.panelChart);
            this.panelBottomRegion.Controls.Add(this.panelScope);
            this.panelBottomRegion.Controls.Add(this.splitSPMeter);
            this.panelBottomRegion.Controls.Add(this.panelSpeedMeter);
            this.panelBottomRegion.Location = new System.Drawing.Point(1, 451);
            this.panelBottomRegion.Margin = new System.Windows.Forms.Padding(0);
            this.panelBottomRegion.Name = "panelBottomRegion";
            this.panelBottomRegion.Size = new System.Drawing.Size(588, 153);
            this.panelBottomRegion.TabIndex = 21;
            // 
            // splitScope
            // 
            this.splitScope.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.splitScope.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitScope.Location = new System.Drawing.Point(278, 0);
            this.splitScope.MinSize = 0;
            this.splitScope.Name = "splitScope";
            this.splitScope.Size = new System.Drawing.Size(2, 153);
            this.splitScope.TabIndex = 27;
            this.splitScope.TabStop = false;
            // 
            // panelScope
            // 
            this.panelScope.Controls.Add(this.buttonScale);
            this.panelScope.Controls.Add(this.picboxScope);
            this.panelScope.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelScope.Location = new System.Drawing.Point(280, 0);
            this.panelScope.MaximumSize = new System.Drawing.Size(153, 153);
            this.panelScope.MinimumSize = new System.Drawing.Size(153, 153);
            this.panelScope.Name = "panelScope";
            this.panelScope.Size = new System.Drawing.Size(153, 153);
            this.panelScope.TabIndex = 26;
            // 
            // buttonScale
            // 
            this.buttonScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonScale.BackColor = System.Drawing.Color.Transparent;
            this.buttonScale.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_scope;
            this.buttonScale.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonScale.DisabledBackGroundImage = null;
            this.buttonScale.DisabledImage = null;
            this.buttonScale.FlatAppearance.BorderSize = 0;
            this.buttonScale.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonScale.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonScale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonScale.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonScale.ForeColor = System.Drawing.Color.White;
            this.buttonScale.Location = new System.Drawing.Point(105, 3);
            this.buttonScale.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.buttonScale.Name = "buttonScale";
            this.buttonScale.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_scope;
            this.buttonScale.NormalImage = null;
            this.buttonScale.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_scope_press;
            this.buttonScale.PressedImage = null;
            this.buttonScale.Size = new System.Drawing.Size(46, 27);
            this.buttonScale.TabIndex = 26;
            this.buttonScale.Text = "0.5G";
            this.buttonScale.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonScale.UseVisualStyleBackColor = false;
            this.buttonScale.Visible = false;
            this.buttonScale.Click += new System.EventHandler(this.ButtonScale_Click);
            // 
            // picboxScope
            // 
            this.picboxScope.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.picboxScope.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picboxScope.Location = new System.Drawing.Point(0, 0);
            this.picboxScope.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.picboxScope.Name = "picboxScope";
            this.picboxScope.Size = new System.Drawing.Size(153, 153);
            this.picboxScope.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picboxScope.TabIndex = 25;
            this.picboxScope.TabStop = false;
            // 
            // splitSPMeter
            // 
            this.splitSPMeter.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.splitSPMeter.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitSPMeter.Location = new System.Drawing.Point(433, 0);
            this.splitSPMeter.MinSize = 0;
            this.splitSPMeter.Name = "splitSPMeter";
            this.splitSPMeter.Size = new System.Drawing.Size(2, 153);
            this.splitSPMeter.TabIndex = 22;
            this.splitSPMeter.TabStop = false;
            // 
            // panelSpeedMeter
            // 
            this.panelSpeedMeter.BackColor = System.Drawing.Color.Black;
            this.panelSpeedMeter.Controls.Add(this.picBoxSpeedMeter);
            this.panelSpeedMeter.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelSpeedMeter.Location = new System.Drawing.Point(435, 0);
            this.panelSpeedMeter.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panelSpeedMeter.MaximumSize = new System.Drawing.Size(153, 153);
            this.panelSpeedMeter.MinimumSize = new System.Drawing.Size(153, 153);
            this.panelSpeedMeter.Name = "panelSpeedMeter";
            this.panelSpeedMeter.Size = new System.Drawing.Size(153, 153);
            this.panelSpeedMeter.TabIndex = 21;
            // 
            // panelMenuButton
            // 
            this.panelMenuButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMenuButton.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.panelMenuButton.Controls.Add(this.buttonFullScreen);
            this.panelMenuButton.Controls.Add(this.buttonBackup);
            this.panelMenuButton.Controls.Add(this.buttonVideoCut);
            this.panelMenuButton.Controls.Add(this.buttonOpen);
            this.panelMenuButton.Controls.Add(this.buttonSetting);
            this.panelMenuButton.Controls.Add(this.buttonCapture);
            this.panelMenuButton.Controls.Add(this.buttonKMZ);
            this.panelMenuButton.Controls.Add(this.buttonZoom);
            this.panelMenuButton.Location = new System.Drawing.Point(0, 25);
            this.panelMenuButton.Name = "panelMenuButton";
            this.panelMenuButton.Size = new System.Drawing.Size(588, 32);
            this.panelMenuButton.TabIndex = 26;
            // 
            // buttonFullScreen
            // 
            this.buttonFullScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFullScreen.BackColor = System.Drawing.Color.Gray;
            this.buttonFullScreen.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_full;
            this.buttonFullScreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonFullScreen.DisabledBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_full_disable;
            this.buttonFullScreen.DisabledImage = null;
            this.buttonFullScreen.FlatAppearance.BorderSize = 0;
            this.buttonFullScreen.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonFullScreen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonFullScreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFullScreen.ForeColor = System.Drawing.Color.White;
            this.buttonFullScreen.Location = new System.Drawing.Point(518, 1);
            this.buttonFullScreen.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.buttonFullScreen.Name = "buttonFullScreen";
            this.buttonFullScreen.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_full;
            this.buttonFullScreen.NormalImage = null;
            this.buttonFullScreen.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_full_press;
            this.buttonFullScreen.PressedImage = null;
            this.buttonFullScreen.Size = new System.Drawing.Size(64, 30);
            this.buttonFullScreen.TabIndex = 18;
            this.buttonFullScreen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonFullScreen.UseVisualStyleBackColor = false;
            this.buttonFullScreen.Click += new System.EventHandler(this.ButtonFullScreen_Click);
            // 
            // buttonBackup
            // 
            this.buttonBackup.BackColor = System.Drawing.Color.Gray;
            this.buttonBackup.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_backup;
            this.buttonBackup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonBackup.DisabledBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_backup_disable;
            this.buttonBackup.DisabledImage = null;
            this.buttonBackup.FlatAppearance.BorderSize = 0;
            this.buttonBackup.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonBackup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonBackup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBackup.ForeColor = System.Drawing.Color.White;
            this.buttonBackup.Location = new System.Drawing.Point(331, 1);
            this.buttonBackup.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.buttonBackup.Name = "buttonBackup";
            this.buttonBackup.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_backup;
            this.buttonBackup.NormalImage = null;
            this.buttonBackup.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_backup_press;
            this.buttonBackup.PressedImage = null;
            this.buttonBackup.Size = new System.Drawing.Size(64, 30);
            this.buttonBackup.TabIndex = 17;
            this.buttonBackup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonBackup.UseVisualStyleBackColor = false;
            this.buttonBackup.Click += new System.EventHandler(this.ButtonBackup_Click);
            // 
            // buttonVideoCut
            // 
            this.buttonVideoCut.BackColor = System.Drawing.Color.Gray;
            this.buttonVideoCut.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_videoCut;
            this.buttonVideoCut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonVideoCut.DisabledBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_videoCut_disable;
            this.buttonVideoCut.DisabledImage = null;
            this.buttonVideoCut.FlatAppearance.BorderSize = 0;
            this.buttonVideoCut.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonVideoCut.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonVideoCut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonVideoCut.ForeColor = System.Drawing.Color.White;
            this.buttonVideoCut.Location = new System.Drawing.Point(136, 1);
            this.buttonVideoCut.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.buttonVideoCut.Name = "buttonVideoCut";
            this.buttonVideoCut.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_videoCut;
            this.buttonVideoCut.NormalImage = null;
            this.buttonVideoCut.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_videoCut_press;
            this.buttonVideoCut.PressedImage = null;
            this.buttonVideoCut.Size = new System.Drawing.Size(64, 30);
            this.buttonVideoCut.TabIndex = 16;
            this.buttonVideoCut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonVideoCut.UseVisualStyleBackColor = false;
            this.buttonVideoCut.Click += new System.EventHandler(this.ButtonVideoCut_Click);
            // 
            // buttonOpen
            // 
            this.buttonOpen.BackColor = System.Drawing.Color.Gray;
            this.buttonOpen.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_open;
            this.buttonOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonOpen.DisabledBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_open_disable;
            this.buttonOpen.DisabledImage = null;
            this.buttonOpen.FlatAppearance.BorderSize = 0;
            this.buttonOpen.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonOpen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOpen.ForeColor = System.Drawing.Color.White;
            this.buttonOpen.Location = new System.Drawing.Point(6, 1);
            this.buttonOpen.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_open;
            this.buttonOpen.NormalImage = null;
            this.buttonOpen.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_open_press;
            this.buttonOpen.PressedImage = null;
            this.buttonOpen.Size = new System.Drawing.Size(64, 30);
            this.buttonOpen.TabIndex = 15;
            this.buttonOpen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonOpen.UseVisualStyleBackColor = false;
            this.buttonOpen.Click += new System.EventHandler(this.ButtonOpen_Click);
            // 
            // buttonSetting
            // 
            this.buttonSetting.BackColor = System.Drawing.Color.Gray;
            this.buttonSetting.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_setting;
            this.buttonSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonSetting.DisabledBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_setting_disable;
            this.buttonSetting.DisabledImage = null;
            this.buttonSetting.FlatAppearance.BorderSize = 0;
            this.buttonSetting.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSetting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSetting.ForeColor = System.Drawing.Color.White;
            this.buttonSetting.Location = new System.Drawing.Point(71, 1);
            this.buttonSetting.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.buttonSetting.Name = "buttonSetting";
            this.buttonSetting.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_setting;
            this.buttonSetting.NormalImage = null;
            this.buttonSetting.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_setting_press;
            this.buttonSetting.PressedImage = null;
            this.buttonSetting.Size = new System.Drawing.Size(64, 30);
            this.buttonSetting.TabIndex = 13;
            this.buttonSetting.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonSetting.UseVisualStyleBackColor = false;
            this.buttonSetting.Click += new System.EventHandler(this.ButtonSetting_Click);
            // 
            // buttonCapture
            // 
            this.buttonCapture.BackColor = System.Drawing.Color.Gray;
            this.buttonCapture.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_capture;
            this.buttonCapture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonCapture.DisabledBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_capture_disable;
            this.buttonCapture.DisabledImage = null;
            this.buttonCapture.FlatAppearance.BorderSize = 0;
            this.buttonCapture.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCapture.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCapture.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCapture.ForeColor = System.Drawing.Color.White;
            this.buttonCapture.Location = new System.Drawing.Point(201, 1);
            this.buttonCapture.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.buttonCapture.Name = "buttonCapture";
            this.buttonCapture.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_capture;
            this.buttonCapture.NormalImage = null;
            this.buttonCapture.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_capture_press;
            this.buttonCapture.PressedImage = null;
            this.buttonCapture.Size = new System.Drawing.Size(64, 30);
            this.buttonCapture.TabIndex = 12;
            this.buttonCapture.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonCapture.UseVisualStyleBackColor = false;
            this.buttonCapture.Click += new System.EventHandler(this.ButtonCapture_Click);
            // 
            // buttonKMZ
            // 
            this.buttonKMZ.BackColor = System.Drawing.Color.Gray;
            this.buttonKMZ.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_kmz;
            this.buttonKMZ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonKMZ.DisabledBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_kmz_disable;
            this.buttonKMZ.DisabledImage = null;
            this.buttonKMZ.FlatAppearance.BorderSize = 0;
            this.buttonKMZ.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonKMZ.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonKMZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonKMZ.ForeColor = System.Drawing.Color.White;
            this.buttonKMZ.Location = new System.Drawing.Point(396, 1);
            this.buttonKMZ.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.buttonKMZ.Name = "buttonKMZ";
            this.buttonKMZ.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_kmz;
            this.buttonKMZ.NormalImage = null;
            this.buttonKMZ.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_kmz_press;
            this.buttonKMZ.PressedImage = null;
            this.buttonKMZ.Size = new System.Drawing.Size(64, 30);
            this.buttonKMZ.TabIndex = 11;
            this.buttonKMZ.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonKMZ.UseVisualStyleBackColor = false;
            this.buttonKMZ.Click += new System.EventHandler(this.ButtonKMZ_Click);
            // 
            // buttonZoom
            // 
            this.buttonZoom.BackColor = System.Drawing.Color.Gray;
            this.buttonZoom.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_zoom;
            this.buttonZoom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonZoom.DisabledBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_zoom_disable;
            this.buttonZoom.DisabledImage = null;
            this.buttonZoom.FlatAppearance.BorderSize = 0;
            this.buttonZoom.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonZoom.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonZoom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonZoom.ForeColor = System.Drawing.Color.White;
            this.buttonZoom.Location = new System.Drawing.Point(266, 1);
            this.buttonZoom.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.buttonZoom.Name = "buttonZoom";
            this.buttonZoom.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_zoom;
            this.buttonZoom.NormalImage = null;
            this.buttonZoom.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_menu_zoom_press;
            this.buttonZoom.PressedImage = null;
            this.buttonZoom.Size = new System.Drawing.Size(64, 30);
            this.buttonZoom.TabIndex = 10;
            this.buttonZoom.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonZoom.UseVisualStyleBackColor = false;
            this.buttonZoom.Click += new System.EventHandler(this.ButtonZoom_Click);
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.seleDirMenuItem,
            this.exToolStripSeparator1,
            this.exitAppMenuItem});
            this.fileMenuItem.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.fileMenuItem.ForeColor = System.Drawing.Color.White;
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Size = new System.Drawing.Size(41, 21);
            this.fileMenuItem.Text = "File";
            // 
            // seleDirMenuItem
            // 
            this.seleDirMenuItem.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.seleDirMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.seleDirMenuItem.ForeColor = System.Drawing.Color.White;
            this.seleDirMenuItem.Name = "seleDirMenuItem";
            this.seleDirMenuItem.Size = new System.Drawing.Size(128, 22);
            this.seleDirMenuItem.Text = "Open";
            this.seleDirMenuItem.Click += new System.EventHandler(this.SelectDirMenuItem_Click);
            // 
            // exToolStripSeparator1
            // 
            this.exToolStripSeparator1.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.exToolStripSeparator1.ForeColor = System.Drawing.Color.White;
            this.exToolStripSeparator1.Name = "exToolStripSeparator1";
            this.exToolStripSeparator1.Size = new System.Drawing.Size(125, 6);
            // 
            // exitAppMenuItem
            // 
            this.exitAppMenuItem.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.exitAppMenuItem.ForeColor = System.Drawing.Color.White;
            this.exitAppMenuItem.Name = "exitAppMenuItem";
            this.exitAppMenuItem.Size = new System.Drawing.Size(128, 22);
            this.exitAppMenuItem.Text = "Exit App";
            this.exitAppMenuItem.Click += new System.EventHandler(this.ExitAppMenuItem_Click);
            // 
            // settingMenuItem
            // 
            this.settingMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.recorderSetMenuItem,
            this.backupFolderMenuItem});
            this.settingMenuItem.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.settingMenuItem.ForeColor = System.Drawing.Color.White;
            this.settingMenuItem.Name = "settingMenuItem";
            this.settingMenuItem.Size = new System.Drawing.Size(66, 21);
            this.settingMenuItem.Text = "Setting";
            // 
            // recorderSetMenuItem
            // 
            this.recorderSetMenuItem.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.recorderSetMenuItem.ForeColor = System.Drawing.Color.White;
            this.recorderSetMenuItem.Name = "recorderSetMenuItem";
            this.recorderSetMenuItem.Size = new System.Drawing.Size(185, 24);
            this.recorderSetMenuItem.Text = "Recorder Setting";
            this.recorderSetMenuItem.Click += new System.EventHandler(this.RecorderSettingMenuItem_Click);
            // 
            // backupFolderMenuItem
            // 
            this.backupFolderMenuItem.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.backupFolderMenuItem.ForeColor = System.Drawing.Color.White;
            this.backupFolderMenuItem.Name = "backupFolderMenuItem";
            this.backupFolderMenuItem.Size = new System.Drawing.Size(185, 24);
            this.backupFolderMenuItem.Text = "Backup Folder";
            this.backupFolderMenuItem.Click += new System.EventHandler(this.BackupFolderMenuItem_Click);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.visitDLSiteMenuItem,
            this.exToolStripSeparator2,
            this.versionMenuItem});
            this.helpMenuItem.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpMenuItem.ForeColor = System.Drawing.Color.White;
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.Size = new System.Drawing.Size(49, 21);
            this.helpMenuItem.Text = "Help";
            // 
            // visitDLSiteMenuItem
            // 
            this.visitDLSiteMenuItem.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.visitDLSiteMenuItem.ForeColor = System.Drawing.Color.White;
            this.visitDLSiteMenuItem.Name = "visitDLSiteMenuItem";
            this.visitDLSiteMenuItem.Size = new System.Drawing.Size(149, 22);
            this.visitDLSiteMenuItem.Text = "Visit DL site";
            this.visitDLSiteMenuItem.Click += new System.EventHandler(this.VisitDLSiteMenuItem_Click);
            // 
            // exToolStripSeparator2
            // 
            this.exToolStripSeparator2.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.exToolStripSeparator2.ForeColor = System.Drawing.Color.White;
            this.exToolStripSeparator2.Name = "exToolStripSeparator2";
            this.exToolStripSeparator2.Size = new System.Drawing.Size(146, 6);
            // 
            // versionMenuItem
            // 
            this.versionMenuItem.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.versionMenuItem.ForeColor = System.Drawing.Color.White;
            this.versionMenuItem.Name = "versionMenuItem";
            this.versionMenuItem.Size = new System.Drawing.Size(149, 22);
            this.versionMenuItem.Text = "Version";
            this.versionMenuItem.Click += new System.EventHandler(this.VersionMenuItem_Click);
            // 
            // menuStrip
            // 
            this.menuStrip.AutoSize = false;
            this.menuStrip.BackColor = System.Drawing.Color.FromArgb(12, 12, 12);
            this.menuStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.settingMenuItem,
            this.backupToolStripMenuItem,
            this.helpMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1014, 25);
            this.menuStrip.TabIndex = 14;
            this.menuStrip.Text = "Help";
            // 
            // backupToolStripMenuItem
            // 
            this.backupToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.backupMenuItem,
            this.cleanupMenuItem});
            this.backupToolStripMenuItem.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.backupToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.backupToolStripMenuItem.Name = "backupToolStripMenuItem";
            this.backupToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.backupToolStripMenuItem.Text = "Backup";
            // 
            // backupMenuItem
            // 
            this.backupMenuItem.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.backupMenuItem.ForeColor = System.Drawing.Color.White;
            this.backupMenuItem.Name = "backupMenuItem";
            this.backupMenuItem.Size = new System.Drawing.Size(134, 24);
            this.backupMenuItem.Text = "Backup";
            this.backupMenuItem.Click += new System.EventHandler(this.BackupMenuItem_Click);
            // 
            // cleanupMenuItem
            // 
            this.cleanupMenuItem.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.cleanupMenuItem.ForeColor = System.Drawing.Color.White;
            this.cleanupMenuItem.Name = "cleanupMenuItem";
            this.cleanupMenuItem.Size = new System.Drawing.Size(134, 24);
            this.cleanupMenuItem.Text = "Clean up";
            this.cleanupMenuItem.Click += new System.EventHandler(this.CleanupMenuItem_Click);
            // 
            // panelRightRegion
            // 
            this.panelRightRegion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRightRegion.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.panelRightRegion.Controls.Add(this.panelTitlelist);
            this.panelRightRegion.Controls.Add(this.splitMap);
            this.panelRightRegion.Controls.Add(this.panelMap);
            this.panelRightRegion.Controls.Add(this.splitShowMapButton);
            this.panelRightRegion.Controls.Add(this.panelShowMapButton);
            this.panelRightRegion.Location = new System.Drawing.Point(589, 27);
            this.panelRightRegion.Margin = new System.Windows.Forms.Padding(1);
            this.panelRightRegion.Name = "panelRightRegion";
            this.panelRightRegion.Size = new System.Drawing.Size(425, 613);
            this.panelRightRegion.TabIndex = 27;
            // 
            // panelTitlelist
            // 
            this.panelTitlelist.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.panelTitlelist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTitlelist.Location = new System.Drawing.Point(0, 0);
            this.panelTitlelist.Name = "panelTitlelist";
            this.panelTitlelist.Size = new System.Drawing.Size(425, 268);
            this.panelTitlelist.TabIndex = 32;
            // 
            // splitMap
            // 
            this.splitMap.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.splitMap.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.splitMap.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitMap.Location = new System.Drawing.Point(0, 268);
            this.splitMap.MinExtra = 200;
            this.splitMap.Name = "splitMap";
            this.splitMap.Size = new System.Drawing.Size(425, 2);
            this.splitMap.TabIndex = 31;
            this.splitMap.TabStop = false;
            // 
            // panelMap
            // 
            this.panelMap.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.panelMap.Controls.Add(this.wv2DlLinkLabel);
            this.panelMap.Controls.Add(this.wv2CautionLabel);
            this.panelMap.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelMap.Location = new System.Drawing.Point(0, 270);
            this.panelMap.Name = "panelMap";
            this.panelMap.Size = new System.Drawing.Size(425, 305);
            this.panelMap.TabIndex = 30;
            // 
            // splitShowMapButton
            // 
            this.splitShowMapButton.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.splitShowMapButton.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.splitShowMapButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitShowMapButton.Location = new System.Drawing.Point(0, 575);
            this.splitShowMapButton.MinSize = 0;
            this.splitShowMapButton.Name = "splitShowMapButton";
            this.splitShowMapButton.Size = new System.Drawing.Size(425, 2);
            this.splitShowMapButton.TabIndex = 29;
            this.splitShowMapButton.TabStop = false;
            // 
            // panelShowMapButton
            // 
            this.panelShowMapButton.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.panelShowMapButton.Controls.Add(this.buttonShowMap);
            this.panelShowMapButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelShowMapButton.Location = new System.Drawing.Point(0, 577);
            this.panelShowMapButton.MaximumSize = new System.Drawing.Size(425, 36);
            this.panelShowMapButton.MinimumSize = new System.Drawing.Size(425, 36);
            this.panelShowMapButton.Name = "panelShowMapButton";
            this.panelShowMapButton.Size = new System.Drawing.Size(425, 36);
            this.panelShowMapButton.TabIndex = 28;
            // 
            // gpsInfoButton
            // 
            this.gpsInfoButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpsInfoButton.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.gpsInfoButton.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.GPSback;
            this.gpsInfoButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.gpsInfoButton.DisabledBackGroundImage = null;
            this.gpsInfoButton.DisabledImage = null;
            this.gpsInfoButton.FlatAppearance.BorderSize = 0;
            this.gpsInfoButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.gpsInfoButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.gpsInfoButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gpsInfoButton.ForeColor = System.Drawing.Color.White;
            this.gpsInfoButton.Image = global::MPlayer_FormVer.Properties.Resources.GPS_off;
            this.gpsInfoButton.Location = new System.Drawing.Point(0, 605);
            this.gpsInfoButton.Margin = new System.Windows.Forms.Padding(0);
            this.gpsInfoButton.Name = "gpsInfoButton";
            this.gpsInfoButton.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.GPSback;
            this.gpsInfoButton.NormalImage = null;
            this.gpsInfoButton.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.GPSback;
            this.gpsInfoButton.PressedImage = null;
            this.gpsInfoButton.Size = new System.Drawing.Size(279, 34);
            this.gpsInfoButton.TabIndex = 28;
            this.gpsInfoButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.gpsInfoButton.UseVisualStyleBackColor = false;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(87, 87, 87);
            this.panel2.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.GPSback;
            this.panel2.Controls.Add(this.labelDisplayG);
            this.panel2.Controls.Add(this.scopeButton);
            this.panel2.Location = new System.Drawing.Point(280, 605);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(154, 34);
            this.panel2.TabIndex = 29;
            // 
            // labelDisplayG
            // 
            this.labelDisplayG.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelDisplayG.ForeColor = System.Drawing.Color.White;
            this.labelDisplayG.Location = new System.Drawing.Point(43, 5);
            this.labelDisplayG.Name = "labelDisplayG";
            this.labelDisplayG.Size = new System.Drawing.Size(96, 23);
            this.labelDisplayG.TabIndex = 1;
            this.labelDisplayG.Text = "G-Value";
            this.labelDisplayG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDisplayG.Click += new System.EventHandler(this.LabelDisplayG_Click);
            // 
            // scopeButton
            // 
            this.scopeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.scopeButton.Image = ((System.Drawing.Image)(resources.GetObject("scopeButton.Image")));
            this.scopeButton.Location = new System.Drawing.Point(10, 1);
            this.scopeButton.Name = "scopeButton";
            this.scopeButton.Size = new System.Drawing.Size(33, 32);
            this.scopeButton.TabIndex = 0;
            this.scopeButton.TabStop = false;
            this.scopeButton.Click += new System.EventHandler(this.ScopeButton_Click);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.FromArgb(87, 87, 87);
            this.panel3.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.GPSback;
            this.panel3.Controls.Add(this.labelDisplaySpeed);
            this.panel3.Controls.Add(this.speedmeterButton);
            this.panel3.Location = new System.Drawing.Point(434, 605);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(154, 34);
            this.panel3.TabIndex = 30;
            // 
            // labelDisplaySpeed
            // 
            this.labelDisplaySpeed.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelDisplaySpeed.ForeColor = System.Drawing.Color.White;
            this.labelDisplaySpeed.Location = new System.Drawing.Point(43, 5);
            this.labelDisplaySpeed.Name = "labelDisplaySpeed";
            this.labelDisplaySpeed.Size = new System.Drawing.Size(96, 23);
            this.labelDisplaySpeed.TabIndex = 2;
            this.labelDisplaySpeed.Text = "Speed";
            this.labelDisplaySpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDisplaySpeed.Click += new System.EventHandler(this.LabelDisplaySpeed_Click);
            // 
            // speedmeterButton
            // 
            this.speedmeterButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.speedmeterButton.Image = ((System.Drawing.Image)(resources.GetObject("speedmeterButton.Image")));
            this.speedmeterButton.Location = new System.Drawing.Point(10, 0);
            this.speedmeterButton.Name = "speedmeterButton";
            this.speedmeterButton.Size = new System.Drawing.Size(33, 32);
            this.speedmeterButton.TabIndex = 0;
            this.speedmeterButton.TabStop = false;
            this.speedmeterButton.Click += new System.EventHandler(this.SpeedmeterButton_Click);
            // 
            // wv2CautionLabel
            // 
            this.wv2CautionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wv2CautionLabel.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.wv2CautionLabel.ForeColor = Color.White;
            this.wv2CautionLabel.Location = new System.Drawing.Point(5, 50);
            this.wv2CautionLabel.Name = "wv2CautionLabel";
            this.wv2CautionLabel.Size = new System.Drawing.Size(415, 90);
            this.wv2CautionLabel.TabIndex = 0;
            this.wv2CautionLabel.Text = "WebView2 Runtime not installed.\r\nPlease download the runtime to install.";
            this.wv2CautionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // wv2DlLinkLabel
            // 
            this.wv2DlLinkLabel.ActiveLinkColor = System.Drawing.Color.Yellow;
            this.wv2DlLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wv2DlLinkLabel.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.wv2DlLinkLabel.LinkColor = System.Drawing.Color.Yellow;
            this.wv2DlLinkLabel.Location = new System.Drawing.Point(5, 140);
            this.wv2DlLinkLabel.Name = "wv2DlLinkLabel";
            this.wv2DlLinkLabel.Size = new System.Drawing.Size(415, 60);
            this.wv2DlLinkLabel.TabIndex = 1;
            this.wv2DlLinkLabel.TabStop = true;
            this.wv2DlLinkLabel.Text = "Download WebView2 Runtime";
            this.wv2DlLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.wv2DlLinkLabel.VisitedLinkColor = System.Drawing.Color.Aqua;
            // 
            // buttonShowMap
            // 
            this.buttonShowMap.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.buttonShowMap.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_showMap;
            this.buttonShowMap.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonShowMap.DisabledBackGroundImage = null;
            this.buttonShowMap.DisabledImage = null;
            this.buttonShowMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonShowMap.FlatAppearance.BorderSize = 0;
            this.buttonShowMap.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonShowMap.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonShowMap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonShowMap.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonShowMap.ForeColor = System.Drawing.Color.White;
            this.buttonShowMap.Location = new System.Drawing.Point(0, 0);
            this.buttonShowMap.Margin = new System.Windows.Forms.Padding(0);
            this.buttonShowMap.Name = "buttonShowMap";
            this.buttonShowMap.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_showMap;
            this.buttonShowMap.NormalImage = null;
            this.buttonShowMap.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_showMap_press;
            this.buttonShowMap.PressedImage = null;
            this.buttonShowMap.Size = new System.Drawing.Size(425, 36);
            this.buttonShowMap.TabIndex = 29;
            this.buttonShowMap.Text = "MAP  ";
            this.buttonShowMap.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonShowMap.UseVisualStyleBackColor = false;
            this.buttonShowMap.Click += new System.EventHandler(this.ButtonShowMap_Click);
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ClientSize = new System.Drawing.Size(1014, 662);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.gpsInfoButton);
            this.Controls.Add(this.panelRightRegion);
            this.Controls.Add(this.panelMenuButton);
            this.Controls.Add(this.panelLeftRegion);
            this.Controls.Add(this.panelBottomRegion);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(1024, 700);
            this.Name = "MainForm";
            this.Text = "Viewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Panel_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Panel_DragEnter);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelLeftRegion.ResumeLayout(false);
            this.panel_CtrlButton.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lineOnChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartAccel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSpeedMeter)).EndInit();
            this.panelBottomRegion.ResumeLayout(false);
            this.panelScope.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picboxScope)).EndInit();
            this.panelSpeedMeter.ResumeLayout(false);
            this.panelMenuButton.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.panelRightRegion.ResumeLayout(false);
            this.panelMap.ResumeLayout(false);
            this.panelShowMapButton.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scopeButton)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.speedmeterButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPlayPosition)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
