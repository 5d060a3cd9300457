namespace WallpaperChanger
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.grpTheme = new System.Windows.Forms.GroupBox();
            this.btnTheme = new System.Windows.Forms.Button();
            this.comboBoxTheme = new System.Windows.Forms.ComboBox();
            this.grpNavButtons = new System.Windows.Forms.GroupBox();
            this.buttonRefrech = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonPrevious = new System.Windows.Forms.Button();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuTray = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmTray_LastUpdatedWallLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.cmTray_LastUpdatedWall = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cmTray_ActiveChanging = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.cmTray_Settings = new System.Windows.Forms.ToolStripMenuItem();
            this.cmTray_Theme = new System.Windows.Forms.ToolStripMenuItem();
            this.cmTray_HideDesktopIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmTray_NextWall = new System.Windows.Forms.ToolStripMenuItem();
            this.cmTray_PrevWall = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmTray_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuLocations = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_WallFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_WallDirectory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_WallOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_WallExplore = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_WallSetAsWall = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_WallDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.listViewLocations = new System.Windows.Forms.ListView();
            this.columnWallpapers = new System.Windows.Forms.ColumnHeader();
            this.buttonMirrorHor = new System.Windows.Forms.Button();
            this.buttonMirrorVer = new System.Windows.Forms.Button();
            this.buttonRegisterHotKey = new System.Windows.Forms.Button();
            this.comboBoxWallStyle = new System.Windows.Forms.ComboBox();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFileNewTheme = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFileRenameTheme = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDuplicateTheme = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUpdateTheme = new System.Windows.Forms.ToolStripMenuItem();
            this.resetCurentWallpapersCountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFileDeleteTheme = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.timerWallChange = new System.Windows.Forms.Timer(this.components);
            this.tabPageThemeSettings = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.grpDisplayMode = new System.Windows.Forms.GroupBox();
            this.comboBoxWallTypeChange = new System.Windows.Forms.ComboBox();
            this.checkBoxCyclingWallChange = new System.Windows.Forms.CheckBox();
            this.numericUpDownSmallWallSize = new System.Windows.Forms.NumericUpDown();
            this.checkBoxResizeTaskbar = new System.Windows.Forms.CheckBox();
            this.labelChanging = new System.Windows.Forms.Label();
            this.labelStyle = new System.Windows.Forms.Label();
            this.labelPx = new System.Windows.Forms.Label();
            this.comboBoxSmallWallStyle = new System.Windows.Forms.ComboBox();
            this.labelImageLess = new System.Windows.Forms.Label();
            this.grpFrequency = new System.Windows.Forms.GroupBox();
            this.checkBoxChangeOnceADay = new System.Windows.Forms.CheckBox();
            this.seconds = new System.Windows.Forms.Label();
            this.minutes = new System.Windows.Forms.Label();
            this.days = new System.Windows.Forms.Label();
            this.hours2 = new System.Windows.Forms.Label();
            this.numSeconds = new System.Windows.Forms.NumericUpDown();
            this.numMinutes = new System.Windows.Forms.NumericUpDown();
            this.numDays = new System.Windows.Forms.NumericUpDown();
            this.numHours = new System.Windows.Forms.NumericUpDown();
            this.checkBoxStartupChange = new System.Windows.Forms.CheckBox();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.groupBoxBackgoundColor = new System.Windows.Forms.GroupBox();
            this.labelLinearGradientMode = new System.Windows.Forms.Label();
            this.comboBoxLinearGradientMode = new System.Windows.Forms.ComboBox();
            this.labelBackgroundColour = new System.Windows.Forms.Label();
            this.colorSampleBack = new WallpaperChanger.Drawing.ColorSample();
            this.labelGradientColour = new System.Windows.Forms.Label();
            this.colorSampleGradient = new WallpaperChanger.Drawing.ColorSample();
            this.labelTypeBackground = new System.Windows.Forms.Label();
            this.comboBoxTypeBackground = new System.Windows.Forms.ComboBox();
            this.tabPageWall = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.labelSeconds = new System.Windows.Forms.Label();
            this.checkBoxBackupSettings = new System.Windows.Forms.CheckBox();
            this.labelMinutes = new System.Windows.Forms.Label();
            this.checkBoxDontChangeOnIdle = new System.Windows.Forms.CheckBox();
            this.checkBoxShowBalloon = new System.Windows.Forms.CheckBox();
            this.comboBoxUpdateInterval = new System.Windows.Forms.ComboBox();
            this.checkBoxUpdateCheck = new System.Windows.Forms.CheckBox();
            this.checkBoxUseVistaWallResizer = new System.Windows.Forms.CheckBox();
            this.numericUpDownIdleSeconds = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownIdleMinutes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownCPULoad = new System.Windows.Forms.NumericUpDown();
            this.checkBoxCPULoad = new System.Windows.Forms.CheckBox();
            this.checkBoxDeleteFilesOnLoad = new System.Windows.Forms.CheckBox();
            this.groupBoxHotKey = new System.Windows.Forms.GroupBox();
            this.comboBoxHotKey = new System.Windows.Forms.ComboBox();
            this.labelPlus = new System.Windows.Forms.Label();
            this.comboBoxControlHotKey = new System.Windows.Forms.ComboBox();
            this.labelHotkeyToChange = new System.Windows.Forms.Label();
            this.checkBoxEnableHotkeys = new System.Windows.Forms.CheckBox();
            this.checkBoxStartWithWindows = new System.Windows.Forms.CheckBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem_File = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FileNewTheme = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FileRenameTheme = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FileDuplicateTheme = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FileUpdateTheme = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FileResetWallCount = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FileDeleteTheme = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_FileSaveTheme = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_FileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Language = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_HelpCheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_HelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_VersionInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.grpTheme.SuspendLayout();
            this.grpNavButtons.SuspendLayout();
            this.contextMenuTray.SuspendLayout();
            this.contextMenuLocations.SuspendLayout();
            this.tabPageThemeSettings.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.grpDisplayMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmallWallSize)).BeginInit();
            this.grpFrequency.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHours)).BeginInit();
            this.groupBoxBackgoundColor.SuspendLayout();
            this.tabPageWall.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIdleSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIdleMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCPULoad)).BeginInit();
            this.groupBoxHotKey.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.mainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTheme
            // 
            this.grpTheme.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpTheme.Controls.Add(this.btnTheme);
            this.grpTheme.Controls.Add(this.comboBoxTheme);
            this.grpTheme.Location = new System.Drawing.Point(12, 31);
            this.grpTheme.Name = "grpTheme";
            this.grpTheme.Size = new System.Drawing.Size(322, 50);
            this.grpTheme.TabIndex = 12;
            this.grpTheme.TabStop = false;
            this.grpTheme.Text = "Theme";
            // 
            // btnTheme
            // 
            this.btnTheme.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnTheme.Location = new System.Drawing.Point(292, 17);
            this.btnTheme.Name = "btnTheme";
            this.btnTheme.Size = new System.Drawing.Size(24, 23);
            this.btnTheme.TabIndex = 1;
            this.btnTheme.Text = "...";
            this.btnTheme.UseVisualStyleBackColor = true;
            // 
            // comboBoxTheme
            // 
            this.comboBoxTheme.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboBoxTheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTheme.FormattingEnabled = true;
            this.comboBoxTheme.Location = new System.Drawing.Point(6, 19);
            this.comboBoxTheme.Name = "comboBoxTheme";
            this.comboBoxTheme.Size = new System.Drawing.Size(278, 21);
            this.comboBoxTheme.Sorted = true;
            this.comboBoxTheme.TabIndex = 0;
            this.comboBoxTheme.SelectedIndexChanged += new System.EventHandler(this.comboBoxTheme_SelectedIndexChanged);
            // 
            // grpNavButtons
            // 
            this.grpNavButtons.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.grpNavButtons.Controls.Add(this.buttonRefrech);
            this.grpNavButtons.Controls.Add(this.buttonNext);
            this.grpNavButtons.Controls.Add(this.buttonStart);
            this.grpNavButtons.Controls.Add(this.buttonPrevious);
            this.grpNavButtons.Location = new System.Drawing.Point(340, 31);
            this.grpNavButtons.Name = "grpNavButtons";
            this.grpNavButtons.Size = new System.Drawing.Size(150, 50);
            this.grpNavButtons.TabIndex = 13;
            this.grpNavButtons.TabStop = false;
            // 
            // buttonRefrech
            // 
            this.buttonRefrech.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonRefrech.Image = global::WallpaperChanger.Properties.Resources.refresh;
            this.buttonRefrech.Location = new System.Drawing.Point(114, 16);
            this.buttonRefrech.Name = "buttonRefrech";
            this.buttonRefrech.Size = new System.Drawing.Size(30, 23);
            this.buttonRefrech.TabIndex = 2;
            this.toolTip1.SetToolTip(this.buttonRefrech, "Refresh current wallpaper");
            this.buttonRefrech.UseVisualStyleBackColor = true;
            this.buttonRefrech.Click += new System.EventHandler(this.buttonRefrech_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonNext.Image = global::WallpaperChanger.Properties.Resources.NextIcon;
            this.buttonNext.Location = new System.Drawing.Point(78, 17);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(30, 23);
            this.buttonNext.TabIndex = 2;
            this.toolTip1.SetToolTip(this.buttonNext, "Next wallpaper");
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonStart
            // 
            this.buttonStart.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonStart.Image = global::WallpaperChanger.Properties.Resources.PlayIcon;
            this.buttonStart.Location = new System.Drawing.Point(42, 17);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(30, 23);
            this.buttonStart.TabIndex = 1;
            this.toolTip1.SetToolTip(this.buttonStart, "Start changing");
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // buttonPrevious
            // 
            this.buttonPrevious.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonPrevious.Image = global::WallpaperChanger.Properties.Resources.PrevIcon;
            this.buttonPrevious.Location = new System.Drawing.Point(6, 17);
            this.buttonPrevious.Name = "buttonPrevious";
            this.buttonPrevious.Size = new System.Drawing.Size(30, 23);
            this.buttonPrevious.TabIndex = 0;
            this.toolTip1.SetToolTip(this.buttonPrevious, "Previosly wallpaper");
            this.buttonPrevious.UseVisualStyleBackColor = true;
            this.buttonPrevious.Click += new System.EventHandler(this.buttonPrevious_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextMenuTray;
            this.notifyIcon.Text = "WallSwitch";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            // 
            // contextMenuTray
            // 
            this.contextMenuTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmTray_LastUpdatedWallLabel,
            this.cmTray_LastUpdatedWall,
            this.toolStripSeparator4,
            this.cmTray_ActiveChanging,
            this.toolStripSeparator7,
            this.cmTray_Settings,
            this.cmTray_Theme,
            this.cmTray_HideDesktopIcon,
            this.toolStripSeparator1,
            this.cmTray_NextWall,
            this.cmTray_PrevWall,
            this.toolStripSeparator2,
            this.cmTray_Exit});
            this.contextMenuTray.Name = "cmTray";
            this.contextMenuTray.Size = new System.Drawing.Size(228, 226);
            this.contextMenuTray.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuTray_Opening);
            // 
            // cmTray_LastUpdatedWallLabel
            // 
            this.cmTray_LastUpdatedWallLabel.Name = "cmTray_LastUpdatedWallLabel";
            this.cmTray_LastUpdatedWallLabel.Size = new System.Drawing.Size(227, 22);
            this.cmTray_LastUpdatedWallLabel.Text = "Last updated wallpaper:";
            // 
            // cmTray_LastUpdatedWall
            // 
            this.cmTray_LastUpdatedWall.Name = "cmTray_LastUpdatedWall";
            this.cmTray_LastUpdatedWall.Size = new System.Drawing.Size(227, 22);
            this.cmTray_LastUpdatedWall.Text = "(none)";
            this.cmTray_LastUpdatedWall.Click += new System.EventHandler(this.toolStripMenuItemLastUpdatedWallpaper_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(224, 6);
            // 
            // cmTray_ActiveChanging
            // 
            this.cmTray_ActiveChanging.Name = "cmTray_ActiveChanging";
            this.cmTray_ActiveChanging.Size = new System.Drawing.Size(227, 22);
            this.cmTray_ActiveChanging.Text = "Active changing";
            this.cmTray_ActiveChanging.Click += new System.EventHandler(this.cmTray_activeChanging_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(224, 6);
            // 
            // cmTray_Settings
            // 
            this.cmTray_Settings.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.cmTray_Settings.Name = "cmTray_Settings";
            this.cmTray_Settings.Size = new System.Drawing.Size(227, 22);
            this.cmTray_Settings.Text = "Settings";
            this.cmTray_Settings.Click += new System.EventHandler(this.cmTraySettings_Click);
            // 
            // cmTray_Theme
            // 
            this.cmTray_Theme.Name = "cmTray_Theme";
            this.cmTray_Theme.Size = new System.Drawing.Size(227, 22);
            this.cmTray_Theme.Text = "Themes";
            // 
            // cmTray_HideDesktopIcon
            // 
            this.cmTray_HideDesktopIcon.Name = "cmTray_HideDesktopIcon";
            this.cmTray_HideDesktopIcon.Size = new System.Drawing.Size(227, 22);
            this.cmTray_HideDesktopIcon.Text = "Hide desktop ions";
            this.cmTray_HideDesktopIcon.Click += new System.EventHandler(this.cmTray_HideDesktopIcon_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(224, 6);
            // 
            // cmTray_NextWall
            // 
            this.cmTray_NextWall.Name = "cmTray_NextWall";
            this.cmTray_NextWall.Size = new System.Drawing.Size(227, 22);
            this.cmTray_NextWall.Text = "Next wallpaper";
            this.cmTray_NextWall.Click += new System.EventHandler(this.cmTrayNextWall_Click);
            // 
            // cmTray_PrevWall
            // 
            this.cmTray_PrevWall.Name = "cmTray_PrevWall";
            this.cmTray_PrevWall.Size = new System.Drawing.Size(227, 22);
            this.cmTray_PrevWall.Text = "Previous wallpaper";
            this.cmTray_PrevWall.Click += new System.EventHandler(this.cmTrayPrevWall_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(224, 6);
            // 
            // cmTray_Exit
            // 
            this.cmTray_Exit.Name = "cmTray_Exit";
            this.cmTray_Exit.Size = new System.Drawing.Size(227, 22);
            this.cmTray_Exit.Text = "Exit";
            this.cmTray_Exit.Click += new System.EventHandler(this.cmTrayExit_Click);
            // 
            // contextMenuLocations
            // 
            this.contextMenuLocations.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_WallFiles,
            this.toolStripMenuItem_WallDirectory,
            this.toolStripSeparator3,
            this.toolStripMenuItem_WallOpen,
            this.toolStripMenuItem_WallExplore,
            this.toolStripMenuItem_WallSetAsWall,
            this.toolStripMenuItem_WallDelete});
            this.contextMenuLocations.Name = "cmLocations";
            this.contextMenuLocations.Size = new System.Drawing.Size(186, 142);
            // 
            // toolStripMenuItem_WallFiles
            // 
            this.toolStripMenuItem_WallFiles.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem_WallFiles.Image");
            this.toolStripMenuItem_WallFiles.Name = "toolStripMenuItem_WallFiles";
            this.toolStripMenuItem_WallFiles.Size = new System.Drawing.Size(185, 22);
            this.toolStripMenuItem_WallFiles.Text = "Files...";
            this.toolStripMenuItem_WallFiles.Click += new System.EventHandler(this.toolStripMenuItemFiles_Click);
            // 
            // toolStripMenuItem_WallDirectory
            // 
            this.toolStripMenuItem_WallDirectory.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem_WallDirectory.Image");
            this.toolStripMenuItem_WallDirectory.Name = "toolStripMenuItem_WallDirectory";
            this.toolStripMenuItem_WallDirectory.Size = new System.Drawing.Size(185, 22);
            this.toolStripMenuItem_WallDirectory.Text = "Directory...";
            this.toolStripMenuItem_WallDirectory.Click += new System.EventHandler(this.toolStripMenuItem_ClickDirectory);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(182, 6);
            // 
            // toolStripMenuItem_WallOpen
            // 
            this.toolStripMenuItem_WallOpen.Name = "toolStripMenuItem_WallOpen";
            this.toolStripMenuItem_WallOpen.Size = new System.Drawing.Size(185, 22);
            this.toolStripMenuItem_WallOpen.Text = "Open";
            this.toolStripMenuItem_WallOpen.Click += new System.EventHandler(this.toolStripMenuItem_WallOpen_Click);
            // 
            // toolStripMenuItem_WallExplore
            // 
            this.toolStripMenuItem_WallExplore.Name = "toolStripMenuItem_WallExplore";
            this.toolStripMenuItem_WallExplore.Size = new System.Drawing.Size(185, 22);
            this.toolStripMenuItem_WallExplore.Text = "Explore";
            this.toolStripMenuItem_WallExplore.Click += new System.EventHandler(this.toolStripMenuItemExplore_Click);
            // 
            // toolStripMenuItem_WallSetAsWall
            // 
            this.toolStripMenuItem_WallSetAsWall.Name = "toolStripMenuItem_WallSetAsWall";
            this.toolStripMenuItem_WallSetAsWall.Size = new System.Drawing.Size(185, 22);
            this.toolStripMenuItem_WallSetAsWall.Text = "Set as wallpaper";
            this.toolStripMenuItem_WallSetAsWall.Click += new System.EventHandler(this.toolStripMenuItemUpdateNow_Click);
            // 
            // toolStripMenuItem_WallDelete
            // 
            this.toolStripMenuItem_WallDelete.Image = global::WallpaperChanger.Properties.Resources.DeleteIcon16;
            this.toolStripMenuItem_WallDelete.Name = "toolStripMenuItem_WallDelete";
            this.toolStripMenuItem_WallDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.toolStripMenuItem_WallDelete.Size = new System.Drawing.Size(185, 22);
            this.toolStripMenuItem_WallDelete.Text = "Delete";
            this.toolStripMenuItem_WallDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
            // 
            // listViewLocations
            // 
            this.listViewLocations.AllowDrop = true;
            this.listViewLocations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnWallpapers});
            this.listViewLocations.ContextMenuStrip = this.contextMenuLocations;
            this.listViewLocations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewLocations.Location = new System.Drawing.Point(3, 3);
            this.listViewLocations.Name = "listViewLocations";
            this.listViewLocations.Size = new System.Drawing.Size(547, 307);
            this.listViewLocations.TabIndex = 0;
            this.toolTip1.SetToolTip(this.listViewLocations, "Add are file or _directory with wallapers");
            this.listViewLocations.UseCompatibleStateImageBehavior = false;
            this.listViewLocations.View = System.Windows.Forms.View.Details;
            this.listViewLocations.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewLocations_DragDrop);
            this.listViewLocations.DragEnter += new System.Windows.Forms.DragEventHandler(this.listViewLocations_DragEnter);
            // 
            // columnWallpapers
            // 
            this.columnWallpapers.Text = "Wallpapers";
            this.columnWallpapers.Width = 800;
            // 
            // buttonMirrorHor
            // 
            this.buttonMirrorHor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonMirrorHor.Image = (System.Drawing.Image)resources.GetObject("buttonMirrorHor.Image");
            this.buttonMirrorHor.Location = new System.Drawing.Point(496, 46);
            this.buttonMirrorHor.Name = "buttonMirrorHor";
            this.buttonMirrorHor.Size = new System.Drawing.Size(30, 23);
            this.buttonMirrorHor.TabIndex = 2;
            this.toolTip1.SetToolTip(this.buttonMirrorHor, "Flip horizontal");
            this.buttonMirrorHor.UseVisualStyleBackColor = true;
            this.buttonMirrorHor.Click += new System.EventHandler(this.buttonMirrorHor_Click);
            // 
            // buttonMirrorVer
            // 
            this.buttonMirrorVer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonMirrorVer.Image = global::WallpaperChanger.Properties.Resources.Mirror_Vertical;
            this.buttonMirrorVer.Location = new System.Drawing.Point(532, 46);
            this.buttonMirrorVer.Name = "buttonMirrorVer";
            this.buttonMirrorVer.Size = new System.Drawing.Size(30, 23);
            this.buttonMirrorVer.TabIndex = 2;
            this.toolTip1.SetToolTip(this.buttonMirrorVer, "Flip vertical");
            this.buttonMirrorVer.UseVisualStyleBackColor = true;
            this.buttonMirrorVer.Click += new System.EventHandler(this.buttonMirrorVer_Click);
            // 
            // buttonRegisterHotKey
            // 
            this.buttonRegisterHotKey.Location = new System.Drawing.Point(248, 12);
            this.buttonRegisterHotKey.Margin = new System.Windows.Forms.Padding(2);
            this.buttonRegisterHotKey.Name = "buttonRegisterHotKey";
            this.buttonRegisterHotKey.Size = new System.Drawing.Size(146, 26);
            this.buttonRegisterHotKey.TabIndex = 16;
            this.buttonRegisterHotKey.Text = "Register";
            this.toolTip1.SetToolTip(this.buttonRegisterHotKey, "Register hotkey in system");
            this.buttonRegisterHotKey.UseVisualStyleBackColor = true;
            this.buttonRegisterHotKey.Click += new System.EventHandler(this.buttonRegisterHotKey_Click);
            // 
            // comboBoxWallStyle
            // 
            this.comboBoxWallStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWallStyle.FormattingEnabled = true;
            this.comboBoxWallStyle.Items.AddRange(new object[] {
            "Center",
            "Tile",
            "Stretch",
            "Fit (resized while maintaining the aspect ratio)",
            "Fill (resized and cropped while maintaining the aspect ratio)"});
            this.comboBoxWallStyle.Location = new System.Drawing.Point(233, 39);
            this.comboBoxWallStyle.Name = "comboBoxWallStyle";
            this.comboBoxWallStyle.Size = new System.Drawing.Size(267, 21);
            this.comboBoxWallStyle.TabIndex = 1;
            this.comboBoxWallStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxImageFit_SelectedIndexChanged);
            // 
            // menuFile
            // 
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(44, 24);
            this.menuFile.Text = "&File";
            // 
            // toolStripMenuItemFileNewTheme
            // 
            this.toolStripMenuItemFileNewTheme.Name = "toolStripMenuItemFileNewTheme";
            this.toolStripMenuItemFileNewTheme.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N;
            this.toolStripMenuItemFileNewTheme.Size = new System.Drawing.Size(276, 24);
            this.toolStripMenuItemFileNewTheme.Text = "&New Theme";
            // 
            // toolStripMenuItemFileRenameTheme
            // 
            this.toolStripMenuItemFileRenameTheme.Name = "toolStripMenuItemFileRenameTheme";
            this.toolStripMenuItemFileRenameTheme.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R;
            this.toolStripMenuItemFileRenameTheme.Size = new System.Drawing.Size(276, 24);
            this.toolStripMenuItemFileRenameTheme.Text = "&Rename Theme";
            // 
            // toolStripMenuItemDuplicateTheme
            // 
            this.toolStripMenuItemDuplicateTheme.Name = "toolStripMenuItemDuplicateTheme";
            this.toolStripMenuItemDuplicateTheme.Size = new System.Drawing.Size(276, 24);
            this.toolStripMenuItemDuplicateTheme.Text = "D&uplicate Theme";
            // 
            // toolStripMenuItemUpdateTheme
            // 
            this.toolStripMenuItemUpdateTheme.Name = "toolStripMenuItemUpdateTheme";
            this.toolStripMenuItemUpdateTheme.Size = new System.Drawing.Size(276, 24);
            this.toolStripMenuItemUpdateTheme.Text = "&Update Theme";
            // 
            // resetCurentWallpapersCountToolStripMenuItem
            // 
            this.resetCurentWallpapersCountToolStripMenuItem.Name = "resetCurentWallpapersCountToolStripMenuItem";
            this.resetCurentWallpapersCountToolStripMenuItem.Size = new System.Drawing.Size(276, 24);
            this.resetCurentWallpapersCountToolStripMenuItem.Text = "Reset curent wallpapers count";
            // 
            // toolStripMenuItemFileDeleteTheme
            // 
            this.toolStripMenuItemFileDeleteTheme.Name = "toolStripMenuItemFileDeleteTheme";
            this.toolStripMenuItemFileDeleteTheme.Size = new System.Drawing.Size(276, 24);
            this.toolStripMenuItemFileDeleteTheme.Text = "&Delete Theme";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(273, 6);
            // 
            // toolStripMenuItemFileSave
            // 
            this.toolStripMenuItemFileSave.Name = "toolStripMenuItemFileSave";
            this.toolStripMenuItemFileSave.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.toolStripMenuItemFileSave.Size = new System.Drawing.Size(276, 24);
            this.toolStripMenuItemFileSave.Text = "&Save Themes";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(273, 6);
            // 
            // toolStripMenuItemFileExit
            // 
            this.toolStripMenuItemFileExit.Name = "toolStripMenuItemFileExit";
            this.toolStripMenuItemFileExit.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X;
            this.toolStripMenuItemFileExit.Size = new System.Drawing.Size(276, 24);
            this.toolStripMenuItemFileExit.Text = "E&xit";
            // 
            // timerWallChange
            // 
            this.timerWallChange.Tick += new System.EventHandler(this.timerWallChange_Tick);
            // 
            // tabPageThemeSettings
            // 
            this.tabPageThemeSettings.Controls.Add(this.flowLayoutPanel1);
            this.tabPageThemeSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageThemeSettings.Name = "tabPageThemeSettings";
            this.tabPageThemeSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageThemeSettings.Size = new System.Drawing.Size(553, 313);
            this.tabPageThemeSettings.TabIndex = 1;
            this.tabPageThemeSettings.Text = "Theme setting";
            this.tabPageThemeSettings.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.grpDisplayMode);
            this.flowLayoutPanel1.Controls.Add(this.grpFrequency);
            this.flowLayoutPanel1.Controls.Add(this.groupBoxBackgoundColor);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(547, 307);
            this.flowLayoutPanel1.TabIndex = 4;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // grpDisplayMode
            // 
            this.grpDisplayMode.Controls.Add(this.comboBoxWallTypeChange);
            this.grpDisplayMode.Controls.Add(this.checkBoxCyclingWallChange);
            this.grpDisplayMode.Controls.Add(this.numericUpDownSmallWallSize);
            this.grpDisplayMode.Controls.Add(this.checkBoxResizeTaskbar);
            this.grpDisplayMode.Controls.Add(this.labelChanging);
            this.grpDisplayMode.Controls.Add(this.labelStyle);
            this.grpDisplayMode.Controls.Add(this.labelPx);
            this.grpDisplayMode.Controls.Add(this.comboBoxSmallWallStyle);
            this.grpDisplayMode.Controls.Add(this.labelImageLess);
            this.grpDisplayMode.Controls.Add(this.comboBoxWallStyle);
            this.grpDisplayMode.Location = new System.Drawing.Point(3, 3);
            this.grpDisplayMode.Name = "grpDisplayMode";
            this.grpDisplayMode.Size = new System.Drawing.Size(520, 123);
            this.grpDisplayMode.TabIndex = 1;
            this.grpDisplayMode.TabStop = false;
            this.grpDisplayMode.Text = "Display Mode";
            // 
            // comboBoxWallTypeChange
            // 
            this.comboBoxWallTypeChange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWallTypeChange.FormattingEnabled = true;
            this.comboBoxWallTypeChange.Items.AddRange(new object[] {
            "Sequential",
            "Random"});
            this.comboBoxWallTypeChange.Location = new System.Drawing.Point(233, 12);
            this.comboBoxWallTypeChange.Name = "comboBoxWallTypeChange";
            this.comboBoxWallTypeChange.Size = new System.Drawing.Size(267, 21);
            this.comboBoxWallTypeChange.TabIndex = 30;
            this.comboBoxWallTypeChange.SelectedIndexChanged += new System.EventHandler(this.comboBoxWallTypeChange_SelectedIndexChanged);
            // 
            // checkBoxCyclingWallChange
            // 
            this.checkBoxCyclingWallChange.AutoSize = true;
            this.checkBoxCyclingWallChange.Location = new System.Drawing.Point(233, 98);
            this.checkBoxCyclingWallChange.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxCyclingWallChange.Name = "checkBoxCyclingWallChange";
            this.checkBoxCyclingWallChange.Size = new System.Drawing.Size(155, 17);
            this.checkBoxCyclingWallChange.TabIndex = 29;
            this.checkBoxCyclingWallChange.Text = "Cycling wallpaper changing";
            this.checkBoxCyclingWallChange.UseVisualStyleBackColor = true;
            this.checkBoxCyclingWallChange.CheckedChanged += new System.EventHandler(this.checkBoxCyclingWallChange_CheckedChanged);
            // 
            // numericUpDownSmallWallSize
            // 
            this.numericUpDownSmallWallSize.Location = new System.Drawing.Point(145, 65);
            this.numericUpDownSmallWallSize.Margin = new System.Windows.Forms.Padding(2);
            this.numericUpDownSmallWallSize.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.numericUpDownSmallWallSize.Name = "numericUpDownSmallWallSize";
            this.numericUpDownSmallWallSize.Size = new System.Drawing.Size(41, 20);
            this.numericUpDownSmallWallSize.TabIndex = 28;
            this.numericUpDownSmallWallSize.ValueChanged += new System.EventHandler(this.numericUpDownSmallWallSize_ValueChanged);
            // 
            // checkBoxResizeTaskbar
            // 
            this.checkBoxResizeTaskbar.AutoSize = true;
            this.checkBoxResizeTaskbar.Location = new System.Drawing.Point(10, 98);
            this.checkBoxResizeTaskbar.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxResizeTaskbar.Name = "checkBoxResizeTaskbar";
            this.checkBoxResizeTaskbar.Size = new System.Drawing.Size(126, 17);
            this.checkBoxResizeTaskbar.TabIndex = 27;
            this.checkBoxResizeTaskbar.Text = "Resize minus taskbar";
            this.checkBoxResizeTaskbar.UseVisualStyleBackColor = true;
            this.checkBoxResizeTaskbar.CheckedChanged += new System.EventHandler(this.checkBoxResizeTaskbar_CheckedChanged);
            // 
            // labelChanging
            // 
            this.labelChanging.AutoSize = true;
            this.labelChanging.Location = new System.Drawing.Point(7, 15);
            this.labelChanging.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelChanging.Name = "labelChanging";
            this.labelChanging.Size = new System.Drawing.Size(55, 13);
            this.labelChanging.TabIndex = 25;
            this.labelChanging.Text = "Changing:";
            // 
            // labelStyle
            // 
            this.labelStyle.AutoSize = true;
            this.labelStyle.Location = new System.Drawing.Point(7, 42);
            this.labelStyle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelStyle.Name = "labelStyle";
            this.labelStyle.Size = new System.Drawing.Size(33, 13);
            this.labelStyle.TabIndex = 24;
            this.labelStyle.Text = "Style:";
            // 
            // labelPx
            // 
            this.labelPx.AutoSize = true;
            this.labelPx.Location = new System.Drawing.Point(191, 72);
            this.labelPx.Name = "labelPx";
            this.labelPx.Size = new System.Drawing.Size(24, 13);
            this.labelPx.TabIndex = 22;
            this.labelPx.Text = "px :";
            // 
            // comboBoxSmallWallStyle
            // 
            this.comboBoxSmallWallStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSmallWallStyle.FormattingEnabled = true;
            this.comboBoxSmallWallStyle.Items.AddRange(new object[] {
            "Center",
            "Tile",
            "Stretch",
            "Fit (resized while maintaining the aspect ratio)",
            "Fill (resized and cropped while maintaining the aspect ratio)",
            "Not set"});
            this.comboBoxSmallWallStyle.Location = new System.Drawing.Point(233, 67);
            this.comboBoxSmallWallStyle.Name = "comboBoxSmallWallStyle";
            this.comboBoxSmallWallStyle.Size = new System.Drawing.Size(267, 21);
            this.comboBoxSmallWallStyle.TabIndex = 21;
            this.comboBoxSmallWallStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxSmallWallStyle_SelectedIndexChanged);
            // 
            // labelImageLess
            // 
            this.labelImageLess.AutoSize = true;
            this.labelImageLess.Location = new System.Drawing.Point(7, 72);
            this.labelImageLess.Name = "labelImageLess";
            this.labelImageLess.Size = new System.Drawing.Size(85, 13);
            this.labelImageLess.TabIndex = 20;
            this.labelImageLess.Text = "For images <= to";
            // 
            // grpFrequency
            // 
            this.grpFrequency.Controls.Add(this.checkBoxChangeOnceADay);
            this.grpFrequency.Controls.Add(this.seconds);
            this.grpFrequency.Controls.Add(this.minutes);
            this.grpFrequency.Controls.Add(this.days);
            this.grpFrequency.Controls.Add(this.hours2);
            this.grpFrequency.Controls.Add(this.numSeconds);
            this.grpFrequency.Controls.Add(this.numMinutes);
            this.grpFrequency.Controls.Add(this.numDays);
            this.grpFrequency.Controls.Add(this.numHours);
            this.grpFrequency.Controls.Add(this.checkBoxStartupChange);
            this.grpFrequency.Controls.Add(this.lblFrequency);
            this.grpFrequency.Location = new System.Drawing.Point(3, 132);
            this.grpFrequency.Name = "grpFrequency";
            this.grpFrequency.Size = new System.Drawing.Size(520, 107);
            this.grpFrequency.TabIndex = 2;
            this.grpFrequency.TabStop = false;
            this.grpFrequency.Text = "Change Frequency";
            // 
            // checkBoxChangeOnceADay
            // 
            this.checkBoxChangeOnceADay.AutoSize = true;
            this.checkBoxChangeOnceADay.Location = new System.Drawing.Point(263, 19);
            this.checkBoxChangeOnceADay.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxChangeOnceADay.Name = "checkBoxChangeOnceADay";
            this.checkBoxChangeOnceADay.Size = new System.Drawing.Size(158, 17);
            this.checkBoxChangeOnceADay.TabIndex = 22;
            this.checkBoxChangeOnceADay.Text = "No more often once are day";
            this.checkBoxChangeOnceADay.UseVisualStyleBackColor = true;
            this.checkBoxChangeOnceADay.CheckedChanged += new System.EventHandler(this.checkBoxChangeOnceADay_CheckedChanged);
            // 
            // seconds
            // 
            this.seconds.AutoSize = true;
            this.seconds.Location = new System.Drawing.Point(143, 79);
            this.seconds.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.seconds.Name = "seconds";
            this.seconds.Size = new System.Drawing.Size(49, 13);
            this.seconds.TabIndex = 14;
            this.seconds.Text = "Seconds";
            // 
            // minutes
            // 
            this.minutes.AutoSize = true;
            this.minutes.Location = new System.Drawing.Point(99, 79);
            this.minutes.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.minutes.Name = "minutes";
            this.minutes.Size = new System.Drawing.Size(44, 13);
            this.minutes.TabIndex = 13;
            this.minutes.Text = "Minutes";
            // 
            // days
            // 
            this.days.AutoSize = true;
            this.days.Location = new System.Drawing.Point(8, 79);
            this.days.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.days.Name = "days";
            this.days.Size = new System.Drawing.Size(31, 13);
            this.days.TabIndex = 12;
            this.days.Text = "Days";
            // 
            // hours2
            // 
            this.hours2.AutoSize = true;
            this.hours2.Location = new System.Drawing.Point(58, 79);
            this.hours2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.hours2.Name = "hours2";
            this.hours2.Size = new System.Drawing.Size(35, 13);
            this.hours2.TabIndex = 12;
            this.hours2.Text = "Hours";
            // 
            // numSeconds
            // 
            this.numSeconds.Location = new System.Drawing.Point(146, 55);
            this.numSeconds.Margin = new System.Windows.Forms.Padding(2);
            this.numSeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numSeconds.Name = "numSeconds";
            this.numSeconds.Size = new System.Drawing.Size(40, 20);
            this.numSeconds.TabIndex = 11;
            this.numSeconds.ValueChanged += new System.EventHandler(this.numDays_ValueChanged);
            // 
            // numMinutes
            // 
            this.numMinutes.Location = new System.Drawing.Point(102, 55);
            this.numMinutes.Margin = new System.Windows.Forms.Padding(2);
            this.numMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numMinutes.Name = "numMinutes";
            this.numMinutes.Size = new System.Drawing.Size(40, 20);
            this.numMinutes.TabIndex = 10;
            this.numMinutes.ValueChanged += new System.EventHandler(this.numDays_ValueChanged);
            // 
            // numDays
            // 
            this.numDays.CausesValidation = false;
            this.numDays.Location = new System.Drawing.Point(10, 55);
            this.numDays.Margin = new System.Windows.Forms.Padding(2);
            this.numDays.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numDays.Name = "numDays";
            this.numDays.Size = new System.Drawing.Size(40, 20);
            this.numDays.TabIndex = 9;
            this.numDays.ValueChanged += new System.EventHandler(this.numDays_ValueChanged);
            // 
            // numHours
            // 
            this.numHours.CausesValidation = false;
            this.numHours.Location = new System.Drawing.Point(58, 55);
            this.numHours.Margin = new System.Windows.Forms.Padding(2);
            this.numHours.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.numHours.Name = "numHours";
            this.numHours.Size = new System.Drawing.Size(40, 20);
            this.numHours.TabIndex = 9;
            this.numHours.ValueChanged += new System.EventHandler(this.numDays_ValueChanged);
            // 
            // checkBoxStartupChange
            // 
            this.checkBoxStartupChange.AutoSize = true;
            this.checkBoxStartupChange.Location = new System.Drawing.Point(6, 19);
            this.checkBoxStartupChange.Name = "checkBoxStartupChange";
            this.checkBoxStartupChange.Size = new System.Drawing.Size(202, 17);
            this.checkBoxStartupChange.TabIndex = 5;
            this.checkBoxStartupChange.Text = "Change wallpaper on program startup";
            this.checkBoxStartupChange.UseVisualStyleBackColor = true;
            this.checkBoxStartupChange.CheckedChanged += new System.EventHandler(this.checkBoxStartupChange_CheckedChanged);
            // 
            // lblFrequency
            // 
            this.lblFrequency.AutoSize = true;
            this.lblFrequency.Location = new System.Drawing.Point(4, 39);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(121, 13);
            this.lblFrequency.TabIndex = 0;
            this.lblFrequency.Text = "Change wallpaper every";
            // 
            // groupBoxBackgoundColor
            // 
            this.groupBoxBackgoundColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxBackgoundColor.Controls.Add(this.labelLinearGradientMode);
            this.groupBoxBackgoundColor.Controls.Add(this.comboBoxLinearGradientMode);
            this.groupBoxBackgoundColor.Controls.Add(this.labelBackgroundColour);
            this.groupBoxBackgoundColor.Controls.Add(this.colorSampleBack);
            this.groupBoxBackgoundColor.Controls.Add(this.labelGradientColour);
            this.groupBoxBackgoundColor.Controls.Add(this.colorSampleGradient);
            this.groupBoxBackgoundColor.Controls.Add(this.labelTypeBackground);
            this.groupBoxBackgoundColor.Controls.Add(this.comboBoxTypeBackground);
            this.groupBoxBackgoundColor.Location = new System.Drawing.Point(3, 245);
            this.groupBoxBackgoundColor.Name = "groupBoxBackgoundColor";
            this.groupBoxBackgoundColor.Size = new System.Drawing.Size(520, 119);
            this.groupBoxBackgoundColor.TabIndex = 3;
            this.groupBoxBackgoundColor.TabStop = false;
            this.groupBoxBackgoundColor.Text = "Background Color";
            // 
            // labelLinearGradientMode
            // 
            this.labelLinearGradientMode.AutoSize = true;
            this.labelLinearGradientMode.Location = new System.Drawing.Point(216, 80);
            this.labelLinearGradientMode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelLinearGradientMode.Name = "labelLinearGradientMode";
            this.labelLinearGradientMode.Size = new System.Drawing.Size(112, 13);
            this.labelLinearGradientMode.TabIndex = 38;
            this.labelLinearGradientMode.Text = "Linear Gradient Mode:";
            // 
            // comboBoxLinearGradientMode
            // 
            this.comboBoxLinearGradientMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLinearGradientMode.FormattingEnabled = true;
            this.comboBoxLinearGradientMode.Items.AddRange(new object[] {
            "Horizontal",
            "Vertical",
            "ForwardDiagonal",
            "BackwardDiagonal"});
            this.comboBoxLinearGradientMode.Location = new System.Drawing.Point(387, 80);
            this.comboBoxLinearGradientMode.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxLinearGradientMode.Name = "comboBoxLinearGradientMode";
            this.comboBoxLinearGradientMode.Size = new System.Drawing.Size(113, 21);
            this.comboBoxLinearGradientMode.TabIndex = 37;
            this.comboBoxLinearGradientMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxLinearGradientMode_SelectedIndexChanged);
            // 
            // labelBackgroundColour
            // 
            this.labelBackgroundColour.AutoSize = true;
            this.labelBackgroundColour.Location = new System.Drawing.Point(9, 57);
            this.labelBackgroundColour.Name = "labelBackgroundColour";
            this.labelBackgroundColour.Size = new System.Drawing.Size(101, 13);
            this.labelBackgroundColour.TabIndex = 34;
            this.labelBackgroundColour.Text = "Background Colour:";
            // 
            // colorSampleBack
            // 
            this.colorSampleBack.BackColor = System.Drawing.Color.Transparent;
            this.colorSampleBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorSampleBack.Color = System.Drawing.Color.Transparent;
            this.colorSampleBack.Location = new System.Drawing.Point(176, 54);
            this.colorSampleBack.Margin = new System.Windows.Forms.Padding(4);
            this.colorSampleBack.Name = "colorSampleBack";
            this.colorSampleBack.Size = new System.Drawing.Size(28, 16);
            this.colorSampleBack.TabIndex = 35;
            this.colorSampleBack.ColorChanged += new WallpaperChanger.Drawing.ColorSample.ColorChangedEventHandler(this.colorSampleBack_ColorChanged);
            // 
            // labelGradientColour
            // 
            this.labelGradientColour.AutoSize = true;
            this.labelGradientColour.Location = new System.Drawing.Point(9, 82);
            this.labelGradientColour.Name = "labelGradientColour";
            this.labelGradientColour.Size = new System.Drawing.Size(117, 13);
            this.labelGradientColour.TabIndex = 33;
            this.labelGradientColour.Text = "Second Gradient Color:";
            // 
            // colorSampleGradient
            // 
            this.colorSampleGradient.BackColor = System.Drawing.Color.Transparent;
            this.colorSampleGradient.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorSampleGradient.Color = System.Drawing.Color.Transparent;
            this.colorSampleGradient.Location = new System.Drawing.Point(176, 79);
            this.colorSampleGradient.Margin = new System.Windows.Forms.Padding(4);
            this.colorSampleGradient.Name = "colorSampleGradient";
            this.colorSampleGradient.Size = new System.Drawing.Size(28, 16);
            this.colorSampleGradient.TabIndex = 36;
            this.colorSampleGradient.ColorChanged += new WallpaperChanger.Drawing.ColorSample.ColorChangedEventHandler(this.colorSampleGradient_ColorChanged);
            // 
            // labelTypeBackground
            // 
            this.labelTypeBackground.AutoSize = true;
            this.labelTypeBackground.Location = new System.Drawing.Point(10, 28);
            this.labelTypeBackground.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTypeBackground.Name = "labelTypeBackground";
            this.labelTypeBackground.Size = new System.Drawing.Size(94, 13);
            this.labelTypeBackground.TabIndex = 30;
            this.labelTypeBackground.Text = "Type background:";
            // 
            // comboBoxTypeBackground
            // 
            this.comboBoxTypeBackground.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTypeBackground.FormattingEnabled = true;
            this.comboBoxTypeBackground.Items.AddRange(new object[] {
            "automatic",
            "single-colour",
            "gradient",
            "stretch edges"});
            this.comboBoxTypeBackground.Location = new System.Drawing.Point(134, 26);
            this.comboBoxTypeBackground.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxTypeBackground.Name = "comboBoxTypeBackground";
            this.comboBoxTypeBackground.Size = new System.Drawing.Size(194, 21);
            this.comboBoxTypeBackground.TabIndex = 29;
            this.comboBoxTypeBackground.SelectedIndexChanged += new System.EventHandler(this.comboBoxTypeBackground_SelectedIndexChanged);
            // 
            // tabPageWall
            // 
            this.tabPageWall.Controls.Add(this.listViewLocations);
            this.tabPageWall.Location = new System.Drawing.Point(4, 22);
            this.tabPageWall.Name = "tabPageWall";
            this.tabPageWall.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWall.Size = new System.Drawing.Size(553, 313);
            this.tabPageWall.TabIndex = 0;
            this.tabPageWall.Text = "Wallpapers";
            this.tabPageWall.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPageWall);
            this.tabControl1.Controls.Add(this.tabPageThemeSettings);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(12, 87);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(561, 339);
            this.tabControl1.TabIndex = 22;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.labelSeconds);
            this.tabPage1.Controls.Add(this.checkBoxBackupSettings);
            this.tabPage1.Controls.Add(this.labelMinutes);
            this.tabPage1.Controls.Add(this.checkBoxDontChangeOnIdle);
            this.tabPage1.Controls.Add(this.checkBoxShowBalloon);
            this.tabPage1.Controls.Add(this.comboBoxUpdateInterval);
            this.tabPage1.Controls.Add(this.checkBoxUpdateCheck);
            this.tabPage1.Controls.Add(this.checkBoxUseVistaWallResizer);
            this.tabPage1.Controls.Add(this.numericUpDownIdleSeconds);
            this.tabPage1.Controls.Add(this.numericUpDownIdleMinutes);
            this.tabPage1.Controls.Add(this.numericUpDownCPULoad);
            this.tabPage1.Controls.Add(this.checkBoxCPULoad);
            this.tabPage1.Controls.Add(this.checkBoxDeleteFilesOnLoad);
            this.tabPage1.Controls.Add(this.groupBoxHotKey);
            this.tabPage1.Controls.Add(this.checkBoxStartWithWindows);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage1.Size = new System.Drawing.Size(553, 313);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "Setting";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // labelSeconds
            // 
            this.labelSeconds.AutoSize = true;
            this.labelSeconds.Location = new System.Drawing.Point(306, 164);
            this.labelSeconds.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSeconds.Name = "labelSeconds";
            this.labelSeconds.Size = new System.Drawing.Size(49, 13);
            this.labelSeconds.TabIndex = 33;
            this.labelSeconds.Text = "Seconds";
            // 
            // checkBoxBackupSettings
            // 
            this.checkBoxBackupSettings.AutoSize = true;
            this.checkBoxBackupSettings.Location = new System.Drawing.Point(8, 243);
            this.checkBoxBackupSettings.Name = "checkBoxBackupSettings";
            this.checkBoxBackupSettings.Size = new System.Drawing.Size(222, 17);
            this.checkBoxBackupSettings.TabIndex = 32;
            this.checkBoxBackupSettings.Text = "Backup settings and themes on changing";
            this.checkBoxBackupSettings.UseVisualStyleBackColor = true;
            this.checkBoxBackupSettings.CheckedChanged += new System.EventHandler(this.checkBoxBackUpSettings_CheckedChanged);
            // 
            // labelMinutes
            // 
            this.labelMinutes.AutoSize = true;
            this.labelMinutes.Location = new System.Drawing.Point(258, 164);
            this.labelMinutes.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelMinutes.Name = "labelMinutes";
            this.labelMinutes.Size = new System.Drawing.Size(44, 13);
            this.labelMinutes.TabIndex = 31;
            this.labelMinutes.Text = "Minutes";
            // 
            // checkBoxDontChangeOnIdle
            // 
            this.checkBoxDontChangeOnIdle.AutoSize = true;
            this.checkBoxDontChangeOnIdle.Location = new System.Drawing.Point(9, 145);
            this.checkBoxDontChangeOnIdle.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxDontChangeOnIdle.Name = "checkBoxDontChangeOnIdle";
            this.checkBoxDontChangeOnIdle.Size = new System.Drawing.Size(174, 17);
            this.checkBoxDontChangeOnIdle.TabIndex = 30;
            this.checkBoxDontChangeOnIdle.Text = "Dont change on idle more them";
            this.checkBoxDontChangeOnIdle.UseVisualStyleBackColor = true;
            this.checkBoxDontChangeOnIdle.CheckedChanged += new System.EventHandler(this.checkBoxDontChangeOnIdle_CheckedChanged);
            // 
            // checkBoxShowBalloon
            // 
            this.checkBoxShowBalloon.AutoSize = true;
            this.checkBoxShowBalloon.Location = new System.Drawing.Point(9, 170);
            this.checkBoxShowBalloon.Name = "checkBoxShowBalloon";
            this.checkBoxShowBalloon.Size = new System.Drawing.Size(145, 17);
            this.checkBoxShowBalloon.TabIndex = 29;
            this.checkBoxShowBalloon.Text = "Show Balloon notification";
            this.checkBoxShowBalloon.UseVisualStyleBackColor = true;
            this.checkBoxShowBalloon.CheckedChanged += new System.EventHandler(this.checkBoxShowBalloon_CheckedChanged);
            // 
            // comboBoxUpdateInterval
            // 
            this.comboBoxUpdateInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUpdateInterval.FormattingEnabled = true;
            this.comboBoxUpdateInterval.Items.AddRange(new object[] {
            "day",
            "week",
            "month"});
            this.comboBoxUpdateInterval.Location = new System.Drawing.Point(235, 192);
            this.comboBoxUpdateInterval.Name = "comboBoxUpdateInterval";
            this.comboBoxUpdateInterval.Size = new System.Drawing.Size(121, 21);
            this.comboBoxUpdateInterval.TabIndex = 26;
            this.comboBoxUpdateInterval.SelectedIndexChanged += new System.EventHandler(this.comboBoxUpdateInterval_SelectedIndexChanged);
            // 
            // checkBoxUpdateCheck
            // 
            this.checkBoxUpdateCheck.AutoSize = true;
            this.checkBoxUpdateCheck.Location = new System.Drawing.Point(8, 193);
            this.checkBoxUpdateCheck.Name = "checkBoxUpdateCheck";
            this.checkBoxUpdateCheck.Size = new System.Drawing.Size(138, 17);
            this.checkBoxUpdateCheck.TabIndex = 25;
            this.checkBoxUpdateCheck.Text = "Check update once are";
            this.checkBoxUpdateCheck.UseVisualStyleBackColor = true;
            this.checkBoxUpdateCheck.CheckedChanged += new System.EventHandler(this.checkBoxUpdateCheck_CheckedChanged);
            // 
            // checkBoxUseVistaWallResizer
            // 
            this.checkBoxUseVistaWallResizer.AutoSize = true;
            this.checkBoxUseVistaWallResizer.Location = new System.Drawing.Point(8, 266);
            this.checkBoxUseVistaWallResizer.Name = "checkBoxUseVistaWallResizer";
            this.checkBoxUseVistaWallResizer.Size = new System.Drawing.Size(152, 17);
            this.checkBoxUseVistaWallResizer.TabIndex = 24;
            this.checkBoxUseVistaWallResizer.Text = "Use Vista wallpaper resizer";
            this.checkBoxUseVistaWallResizer.UseVisualStyleBackColor = true;
            this.checkBoxUseVistaWallResizer.CheckedChanged += new System.EventHandler(this.checkBoxUseVistaWallResizer_CheckedChanged);
            // 
            // numericUpDownIdleSeconds
            // 
            this.numericUpDownIdleSeconds.Location = new System.Drawing.Point(309, 142);
            this.numericUpDownIdleSeconds.Margin = new System.Windows.Forms.Padding(2);
            this.numericUpDownIdleSeconds.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownIdleSeconds.Name = "numericUpDownIdleSeconds";
            this.numericUpDownIdleSeconds.Size = new System.Drawing.Size(37, 20);
            this.numericUpDownIdleSeconds.TabIndex = 23;
            this.numericUpDownIdleSeconds.ValueChanged += new System.EventHandler(this.numericUpDownIdleMinutes_ValueChanged);
            // 
            // numericUpDownIdleMinutes
            // 
            this.numericUpDownIdleMinutes.Location = new System.Drawing.Point(261, 142);
            this.numericUpDownIdleMinutes.Margin = new System.Windows.Forms.Padding(2);
            this.numericUpDownIdleMinutes.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownIdleMinutes.Name = "numericUpDownIdleMinutes";
            this.numericUpDownIdleMinutes.Size = new System.Drawing.Size(37, 20);
            this.numericUpDownIdleMinutes.TabIndex = 23;
            this.numericUpDownIdleMinutes.ValueChanged += new System.EventHandler(this.numericUpDownIdleMinutes_ValueChanged);
            // 
            // numericUpDownCPULoad
            // 
            this.numericUpDownCPULoad.Location = new System.Drawing.Point(318, 118);
            this.numericUpDownCPULoad.Margin = new System.Windows.Forms.Padding(2);
            this.numericUpDownCPULoad.Name = "numericUpDownCPULoad";
            this.numericUpDownCPULoad.Size = new System.Drawing.Size(37, 20);
            this.numericUpDownCPULoad.TabIndex = 23;
            this.numericUpDownCPULoad.ValueChanged += new System.EventHandler(this.numericUpDownCPULoad_ValueChanged);
            // 
            // checkBoxCPULoad
            // 
            this.checkBoxCPULoad.AutoSize = true;
            this.checkBoxCPULoad.Location = new System.Drawing.Point(9, 118);
            this.checkBoxCPULoad.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxCPULoad.Name = "checkBoxCPULoad";
            this.checkBoxCPULoad.Size = new System.Drawing.Size(249, 17);
            this.checkBoxCPULoad.TabIndex = 22;
            this.checkBoxCPULoad.Text = "Dont change wallpaper on CPU load more than";
            this.checkBoxCPULoad.UseVisualStyleBackColor = true;
            this.checkBoxCPULoad.CheckedChanged += new System.EventHandler(this.checkBoxCPULoad_CheckedChanged);
            // 
            // checkBoxDeleteFilesOnLoad
            // 
            this.checkBoxDeleteFilesOnLoad.AutoSize = true;
            this.checkBoxDeleteFilesOnLoad.Location = new System.Drawing.Point(8, 219);
            this.checkBoxDeleteFilesOnLoad.Name = "checkBoxDeleteFilesOnLoad";
            this.checkBoxDeleteFilesOnLoad.Size = new System.Drawing.Size(305, 17);
            this.checkBoxDeleteFilesOnLoad.TabIndex = 6;
            this.checkBoxDeleteFilesOnLoad.Text = "Delete not exist file/_directory from themes on program load";
            this.checkBoxDeleteFilesOnLoad.UseVisualStyleBackColor = true;
            this.checkBoxDeleteFilesOnLoad.CheckedChanged += new System.EventHandler(this.checkBoxDeleteFilesOnLoad_CheckedChanged);
            // 
            // groupBoxHotKey
            // 
            this.groupBoxHotKey.Controls.Add(this.buttonRegisterHotKey);
            this.groupBoxHotKey.Controls.Add(this.comboBoxHotKey);
            this.groupBoxHotKey.Controls.Add(this.labelPlus);
            this.groupBoxHotKey.Controls.Add(this.comboBoxControlHotKey);
            this.groupBoxHotKey.Controls.Add(this.labelHotkeyToChange);
            this.groupBoxHotKey.Controls.Add(this.checkBoxEnableHotkeys);
            this.groupBoxHotKey.Location = new System.Drawing.Point(4, 24);
            this.groupBoxHotKey.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxHotKey.Name = "groupBoxHotKey";
            this.groupBoxHotKey.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxHotKey.Size = new System.Drawing.Size(404, 88);
            this.groupBoxHotKey.TabIndex = 5;
            this.groupBoxHotKey.TabStop = false;
            this.groupBoxHotKey.Text = "HotKey";
            // 
            // comboBoxHotKey
            // 
            this.comboBoxHotKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHotKey.FormattingEnabled = true;
            this.comboBoxHotKey.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I",
            "J",
            "K",
            "L",
            "M",
            "N",
            "O",
            "P",
            "Q",
            "R",
            "S",
            "T",
            "U",
            "V",
            "W",
            "X",
            "Y",
            "Z"});
            this.comboBoxHotKey.Location = new System.Drawing.Point(110, 55);
            this.comboBoxHotKey.Name = "comboBoxHotKey";
            this.comboBoxHotKey.Size = new System.Drawing.Size(82, 21);
            this.comboBoxHotKey.TabIndex = 15;
            // 
            // labelPlus
            // 
            this.labelPlus.AutoSize = true;
            this.labelPlus.Location = new System.Drawing.Point(92, 58);
            this.labelPlus.Name = "labelPlus";
            this.labelPlus.Size = new System.Drawing.Size(13, 13);
            this.labelPlus.TabIndex = 14;
            this.labelPlus.Text = "+";
            // 
            // comboBoxControlHotKey
            // 
            this.comboBoxControlHotKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxControlHotKey.FormattingEnabled = true;
            this.comboBoxControlHotKey.Items.AddRange(new object[] {
            "Alt",
            "Ctrl",
            "Shift",
            "Win"});
            this.comboBoxControlHotKey.Location = new System.Drawing.Point(5, 55);
            this.comboBoxControlHotKey.Name = "comboBoxControlHotKey";
            this.comboBoxControlHotKey.Size = new System.Drawing.Size(82, 21);
            this.comboBoxControlHotKey.TabIndex = 13;
            // 
            // labelHotkeyToChange
            // 
            this.labelHotkeyToChange.AutoSize = true;
            this.labelHotkeyToChange.Location = new System.Drawing.Point(2, 38);
            this.labelHotkeyToChange.Name = "labelHotkeyToChange";
            this.labelHotkeyToChange.Size = new System.Drawing.Size(143, 13);
            this.labelHotkeyToChange.TabIndex = 12;
            this.labelHotkeyToChange.Text = "Hotkey to change wallpaper:";
            // 
            // checkBoxEnableHotkeys
            // 
            this.checkBoxEnableHotkeys.AutoSize = true;
            this.checkBoxEnableHotkeys.Checked = true;
            this.checkBoxEnableHotkeys.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnableHotkeys.Location = new System.Drawing.Point(5, 18);
            this.checkBoxEnableHotkeys.Name = "checkBoxEnableHotkeys";
            this.checkBoxEnableHotkeys.Size = new System.Drawing.Size(99, 17);
            this.checkBoxEnableHotkeys.TabIndex = 11;
            this.checkBoxEnableHotkeys.Text = "Enable hotkeys";
            this.checkBoxEnableHotkeys.UseVisualStyleBackColor = true;
            this.checkBoxEnableHotkeys.CheckedChanged += new System.EventHandler(this.checkBoxUseHotkeys_CheckedChanged);
            // 
            // checkBoxStartWithWindows
            // 
            this.checkBoxStartWithWindows.AutoSize = true;
            this.checkBoxStartWithWindows.Location = new System.Drawing.Point(4, 4);
            this.checkBoxStartWithWindows.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxStartWithWindows.Name = "checkBoxStartWithWindows";
            this.checkBoxStartWithWindows.Size = new System.Drawing.Size(120, 17);
            this.checkBoxStartWithWindows.TabIndex = 4;
            this.checkBoxStartWithWindows.Text = "Start With Windows";
            this.checkBoxStartWithWindows.UseVisualStyleBackColor = true;
            this.checkBoxStartWithWindows.CheckedChanged += new System.EventHandler(this.checkBoxStartWithWindows_CheckedChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 429);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(572, 22);
            this.statusStrip1.TabIndex = 23;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusLabel1
            // 
            this.statusLabel1.Name = "statusLabel1";
            this.statusLabel1.Size = new System.Drawing.Size(129, 17);
            this.statusLabel1.Text = "toolStripStatusLabel1";
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_File,
            this.toolStripMenuItem_Help,
            this.toolStripMenuItem_VersionInfo});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(572, 24);
            this.mainMenu.TabIndex = 26;
            this.mainMenu.Text = "menuStrip1";
            // 
            // toolStripMenuItem_File
            // 
            this.toolStripMenuItem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_FileNewTheme,
            this.toolStripMenuItem_FileRenameTheme,
            this.toolStripMenuItem_FileDuplicateTheme,
            this.toolStripMenuItem_FileUpdateTheme,
            this.toolStripMenuItem_FileResetWallCount,
            this.toolStripMenuItem_FileDeleteTheme,
            this.toolStripSeparator5,
            this.toolStripMenuItem_FileSaveTheme,
            this.toolStripSeparator6,
            this.toolStripMenuItem_FileExit});
            this.toolStripMenuItem_File.Name = "toolStripMenuItem_File";
            this.toolStripMenuItem_File.Size = new System.Drawing.Size(40, 20);
            this.toolStripMenuItem_File.Text = "File";
            // 
            // toolStripMenuItem_FileNewTheme
            // 
            this.toolStripMenuItem_FileNewTheme.Name = "toolStripMenuItem_FileNewTheme";
            this.toolStripMenuItem_FileNewTheme.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N;
            this.toolStripMenuItem_FileNewTheme.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItem_FileNewTheme.Text = "New Theme";
            this.toolStripMenuItem_FileNewTheme.Click += new System.EventHandler(this.toolStripMenuItem_FileNewTheme_Click);
            // 
            // toolStripMenuItem_FileRenameTheme
            // 
            this.toolStripMenuItem_FileRenameTheme.Name = "toolStripMenuItem_FileRenameTheme";
            this.toolStripMenuItem_FileRenameTheme.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R;
            this.toolStripMenuItem_FileRenameTheme.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItem_FileRenameTheme.Text = "Rename Theme";
            this.toolStripMenuItem_FileRenameTheme.Click += new System.EventHandler(this.toolStripMenuItem_FileRenameTheme_Click);
            // 
            // toolStripMenuItem_FileDuplicateTheme
            // 
            this.toolStripMenuItem_FileDuplicateTheme.Name = "toolStripMenuItem_FileDuplicateTheme";
            this.toolStripMenuItem_FileDuplicateTheme.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItem_FileDuplicateTheme.Text = "Duplicate Theme";
            this.toolStripMenuItem_FileDuplicateTheme.Click += new System.EventHandler(this.toolStripMenuItem_FileDuplicateTheme_Click);
            // 
            // toolStripMenuItem_FileUpdateTheme
            // 
            this.toolStripMenuItem_FileUpdateTheme.Name = "toolStripMenuItem_FileUpdateTheme";
            this.toolStripMenuItem_FileUpdateTheme.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItem_FileUpdateTheme.Text = "Update Theme";
            this.toolStripMenuItem_FileUpdateTheme.Click += new System.EventHandler(this.toolStripMenuItem_FileUpdateTheme_Click);
            // 
            // toolStripMenuItem_FileResetWallCount
            // 
            this.toolStripMenuItem_FileResetWallCount.Name = "toolStripMenuItem_FileResetWallCount";
            this.toolStripMenuItem_FileResetWallCount.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItem_FileResetWallCount.Text = "Reset wallpapers count";
            this.toolStripMenuItem_FileResetWallCount.Click += new System.EventHandler(this.toolStripMenuItem_FileResetWallCount_Click);
            // 
            // toolStripMenuItem_FileDeleteTheme
            // 
            this.toolStripMenuItem_FileDeleteTheme.Name = "toolStripMenuItem_FileDeleteTheme";
            this.toolStripMenuItem_FileDeleteTheme.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItem_FileDeleteTheme.Text = "Delete Theme";
            this.toolStripMenuItem_FileDeleteTheme.Click += new System.EventHandler(this.toolStripMenuItem_FileDeleteTheme_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(221, 6);
            // 
            // toolStripMenuItem_FileSaveTheme
            // 
            this.toolStripMenuItem_FileSaveTheme.Name = "toolStripMenuItem_FileSaveTheme";
            this.toolStripMenuItem_FileSaveTheme.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.toolStripMenuItem_FileSaveTheme.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItem_FileSaveTheme.Text = "Save Themes";
            this.toolStripMenuItem_FileSaveTheme.Click += new System.EventHandler(this.toolStripMenuItem_FileSaveTheme_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(221, 6);
            // 
            // toolStripMenuItem_FileExit
            // 
            this.toolStripMenuItem_FileExit.Name = "toolStripMenuItem_FileExit";
            this.toolStripMenuItem_FileExit.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X;
            this.toolStripMenuItem_FileExit.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItem_FileExit.Text = "Exit";
            this.toolStripMenuItem_FileExit.Click += new System.EventHandler(this.toolStripMenuItem_FileExit_Click);
            // 
            // toolStripMenuItem_Help
            // 
            this.toolStripMenuItem_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Language,
            this.toolStripMenuItem_HelpCheckUpdate,
            this.toolStripMenuItem_HelpAbout});
            this.toolStripMenuItem_Help.Name = "toolStripMenuItem_Help";
            this.toolStripMenuItem_Help.Size = new System.Drawing.Size(45, 20);
            this.toolStripMenuItem_Help.Text = "Help";
            // 
            // toolStripMenuItem_Language
            // 
            this.toolStripMenuItem_Language.Name = "toolStripMenuItem_Language";
            this.toolStripMenuItem_Language.Size = new System.Drawing.Size(187, 22);
            this.toolStripMenuItem_Language.Text = "Language";
            // 
            // toolStripMenuItem_HelpCheckUpdate
            // 
            this.toolStripMenuItem_HelpCheckUpdate.Image = global::WallpaperChanger.Properties.Resources.Updates;
            this.toolStripMenuItem_HelpCheckUpdate.Name = "toolStripMenuItem_HelpCheckUpdate";
            this.toolStripMenuItem_HelpCheckUpdate.Size = new System.Drawing.Size(187, 22);
            this.toolStripMenuItem_HelpCheckUpdate.Text = "Check for Update";
            this.toolStripMenuItem_HelpCheckUpdate.Click += new System.EventHandler(this.toolStripMenuItem_HelpCheckUpdate_Click);
            // 
            // toolStripMenuItem_HelpAbout
            // 
            this.toolStripMenuItem_HelpAbout.Name = "toolStripMenuItem_HelpAbout";
            this.toolStripMenuItem_HelpAbout.Size = new System.Drawing.Size(187, 22);
            this.toolStripMenuItem_HelpAbout.Text = "About";
            this.toolStripMenuItem_HelpAbout.Click += new System.EventHandler(this.toolStripMenuItem_HelpAbout_Click);
            // 
            // toolStripMenuItem_VersionInfo
            // 
            this.toolStripMenuItem_VersionInfo.Image = global::WallpaperChanger.Properties.Resources.Updates;
            this.toolStripMenuItem_VersionInfo.Name = "toolStripMenuItem_VersionInfo";
            this.toolStripMenuItem_VersionInfo.Size = new System.Drawing.Size(105, 20);
            this.toolStripMenuItem_VersionInfo.Text = "Version Info";
            this.toolStripMenuItem_VersionInfo.Visible = false;
            this.toolStripMenuItem_VersionInfo.Click += new System.EventHandler(this.toolStripMenuItem_VersionInfo_Click);
            // 
            // FormMain
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(572, 451);
            this.Controls.Add(this.mainMenu);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.grpTheme);
            this.Controls.Add(this.grpNavButtons);
            this.Controls.Add(this.buttonMirrorHor);
            this.Controls.Add(this.buttonMirrorVer);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "FormMain";
            this.Text = "WallpaperChanger";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormMain_DragDrop);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FormMain_DragEnter);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.grpTheme.ResumeLayout(false);
            this.grpNavButtons.ResumeLayout(false);
            this.contextMenuTray.ResumeLayout(false);
            this.contextMenuLocations.ResumeLayout(false);
            this.tabPageThemeSettings.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.grpDisplayMode.ResumeLayout(false);
            this.grpDisplayMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmallWallSize)).EndInit();
            this.grpFrequency.ResumeLayout(false);
            this.grpFrequency.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHours)).EndInit();
            this.groupBoxBackgoundColor.ResumeLayout(false);
            this.groupBoxBackgoundColor.PerformLayout();
            this.tabPageWall.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIdleSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIdleMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCPULoad)).EndInit();
            this.groupBoxHotKey.ResumeLayout(false);
            this.groupBoxHotKey.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox grpTheme;
        private System.Windows.Forms.Button btnTheme;
        private System.Windows.Forms.ComboBox comboBoxTheme;
        private System.Windows.Forms.GroupBox grpNavButtons;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonPrevious;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip contextMenuTray;
        private System.Windows.Forms.ContextMenuStrip contextMenuLocations;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileNewTheme;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileRenameTheme;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDuplicateTheme;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileDeleteTheme;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileSave;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileExit;
        private System.Windows.Forms.ToolStripMenuItem cmTray_Settings;
        private System.Windows.Forms.ToolStripMenuItem cmTray_Theme;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem cmTray_NextWall;
        private System.Windows.Forms.ToolStripMenuItem cmTray_PrevWall;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem cmTray_Exit;
        private System.Windows.Forms.Timer timerWallChange;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_WallFiles;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_WallDirectory;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_WallExplore;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_WallSetAsWall;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_WallDelete;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUpdateTheme;
        private System.Windows.Forms.ToolStripMenuItem cmTray_LastUpdatedWallLabel;
        private System.Windows.Forms.ToolStripMenuItem cmTray_LastUpdatedWall;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem cmTray_HideDesktopIcon;
        private System.Windows.Forms.TabPage tabPageThemeSettings;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.GroupBox grpDisplayMode;
        private System.Windows.Forms.Label labelChanging;
        private System.Windows.Forms.Label labelStyle;
        private System.Windows.Forms.Label labelPx;
        private System.Windows.Forms.ComboBox comboBoxSmallWallStyle;
        private System.Windows.Forms.Label labelImageLess;
        private System.Windows.Forms.ComboBox comboBoxWallStyle;
        private System.Windows.Forms.GroupBox grpFrequency;
        private System.Windows.Forms.Label seconds;
        private System.Windows.Forms.Label minutes;
        private System.Windows.Forms.Label hours2;
        private System.Windows.Forms.NumericUpDown numSeconds;
        private System.Windows.Forms.NumericUpDown numMinutes;
        private System.Windows.Forms.NumericUpDown numHours;
        private System.Windows.Forms.CheckBox checkBoxStartupChange;
        private System.Windows.Forms.Label lblFrequency;
        private System.Windows.Forms.GroupBox groupBoxBackgoundColor;
        private System.Windows.Forms.TabPage tabPageWall;
        private System.Windows.Forms.ListView listViewLocations;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Label days;
        private System.Windows.Forms.NumericUpDown numDays;
        private System.Windows.Forms.Label labelTypeBackground;
        private System.Windows.Forms.ComboBox comboBoxTypeBackground;
        private System.Windows.Forms.Button buttonRefrech;
        private System.Windows.Forms.CheckBox checkBoxChangeOnceADay;
        private System.Windows.Forms.Button buttonMirrorHor;
        private System.Windows.Forms.Button buttonMirrorVer;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBoxHotKey;
        private System.Windows.Forms.ComboBox comboBoxHotKey;
        private System.Windows.Forms.Label labelPlus;
        private System.Windows.Forms.ComboBox comboBoxControlHotKey;
        private System.Windows.Forms.Label labelHotkeyToChange;
        private System.Windows.Forms.CheckBox checkBoxEnableHotkeys;
        private System.Windows.Forms.CheckBox checkBoxStartWithWindows;
        private System.Windows.Forms.Button buttonRegisterHotKey;
        private System.Windows.Forms.CheckBox checkBoxDeleteFilesOnLoad;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel1;
        private System.Windows.Forms.NumericUpDown numericUpDownCPULoad;
        private System.Windows.Forms.CheckBox checkBoxCPULoad;
        private System.Windows.Forms.CheckBox checkBoxResizeTaskbar;
        private System.Windows.Forms.NumericUpDown numericUpDownSmallWallSize;
        private System.Windows.Forms.CheckBox checkBoxUseVistaWallResizer;
        private System.Windows.Forms.ComboBox comboBoxUpdateInterval;
        private System.Windows.Forms.CheckBox checkBoxUpdateCheck;
        private System.Windows.Forms.CheckBox checkBoxShowBalloon;
        private System.Windows.Forms.Label labelLinearGradientMode;
        private System.Windows.Forms.ComboBox comboBoxLinearGradientMode;
        private System.Windows.Forms.Label labelBackgroundColour;
        private WallpaperChanger.Drawing.ColorSample colorSampleBack;
        private System.Windows.Forms.Label labelGradientColour;
        private WallpaperChanger.Drawing.ColorSample colorSampleGradient;
        private System.Windows.Forms.CheckBox checkBoxCyclingWallChange;
        private System.Windows.Forms.ColumnHeader columnWallpapers;
        private System.Windows.Forms.ToolStripMenuItem resetCurentWallpapersCountToolStripMenuItem;
        private System.Windows.Forms.CheckBox checkBoxDontChangeOnIdle;
        private System.Windows.Forms.Label labelMinutes;
        private System.Windows.Forms.NumericUpDown numericUpDownIdleMinutes;
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_File;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_FileNewTheme;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_FileRenameTheme;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_FileDuplicateTheme;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_FileUpdateTheme;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_FileResetWallCount;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_FileDeleteTheme;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_FileSaveTheme;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_FileExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Help;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_HelpCheckUpdate;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_HelpAbout;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Language;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_VersionInfo;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_WallOpen;
        private System.Windows.Forms.CheckBox checkBoxBackupSettings;
        private System.Windows.Forms.ComboBox comboBoxWallTypeChange;
        private System.Windows.Forms.Label labelSeconds;
        private System.Windows.Forms.NumericUpDown numericUpDownIdleSeconds;
        private System.Windows.Forms.ToolStripMenuItem cmTray_ActiveChanging;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    }
}
