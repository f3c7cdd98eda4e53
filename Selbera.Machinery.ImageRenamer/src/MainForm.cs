/*
 * A Windows Forms tool that lists the image files of a chosen directory by extension and renames
 * each one. Each new name is built from an optional prefix, a zero-padded sequence number, the
 * original name, the pixel size, an orientation code and an optional suffix, joined by
 * configurable delimiters. At load, preferences are read from an XML file in the current
 * directory: recent directory, file types, delimiters and orientation codes. Listing writes the
 * recent directory and file types back. Option handlers refresh a sample name through the same
 * GetNewName the rename uses. Renaming reads each file as a Bitmap for its size, and ends by
 * writing a tab-separated log of old and new names into the directory.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Selbera.Utilities;
using System.Data;
using System.Text.RegularExpressions;

namespace Selbera.Machinery.ImageRenamer
{
  public class MainForm : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Label m_lblMessages;
    private System.Windows.Forms.TextBox m_txtDirectoryPath;
    private System.Windows.Forms.Button m_btnListFiles;
    private System.Windows.Forms.Label m_lblList0Header;
    private System.Windows.Forms.Label m_lblList1Header;
    /// <summary>
    /// Its lines are the input to the rename loop, so whatever List Images put here is exactly what
    /// gets renamed.
    /// </summary>
    private System.Windows.Forms.TextBox m_txtList0;
    private System.Windows.Forms.TextBox m_txtPrefix;
    private System.Windows.Forms.Label m_lblPrefix;
    private System.Windows.Forms.Label m_lblSuffix;
    private System.Windows.Forms.TextBox m_txtSuffix;
    private System.Windows.Forms.CheckBox m_chkOriginalName;
    private System.Windows.Forms.CheckBox m_chkIncludeArCode;
    private System.Windows.Forms.Button m_btnRenameFiles;
    /// <summary>
    /// Shows only a sample name built from fixed values; it is never read back.
    /// </summary>
    private System.Windows.Forms.TextBox m_txtNewName;
    private System.Windows.Forms.CheckBox m_chkNumberImages;
    /// <summary>
    /// Hidden except while a rename pass runs; its Maximum is set to the number of listed files.
    /// </summary>
    private System.Windows.Forms.ProgressBar m_progressRenaming;
    private System.Windows.Forms.Button m_btnBrowse;
    private System.Windows.Forms.MainMenu m_mnuTasks;
    private System.Windows.Forms.MenuItem m_miFile;
    private System.Windows.Forms.MenuItem m_miHelp;
    private System.Windows.Forms.MenuItem m_miHelpContents;
    private System.Windows.Forms.MenuItem m_miHelpAbout;
    private System.Windows.Forms.MenuItem m_miFileOpen;
    private System.Windows.Forms.MenuItem m_miFileExit;
    private System.Windows.Forms.TextBox m_txtFileTypes;
    private System.Windows.Forms.Label m_lblFileTypes;
    private System.Windows.Forms.TextBox m_txtList1;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.CheckBox m_chkDimensions;
    private System.Windows.Forms.OpenFileDialog m_dialogOpenFile;
    private System.Windows.Forms.ImageList m_imglstImages;
    private System.Windows.Forms.MenuItem m_miOptions;
    private System.Windows.Forms.MenuItem m_miOptionsEditARcodes;
    private System.Windows.Forms.MenuItem m_miOptionsEditDelimiters;

    #region Fields

    /// <summary>
    /// Kept in step with the prefix, suffix and file-type boxes by their TextChanged handlers, so
    /// GetNewName and the listing never read the controls directly.
    /// </summary>
    string           m_strPrefix         = "";
    string           m_strSuffix         = "";
    string           m_strFileExtensions = "jpg";

    /// <summary>
    /// Separators that GetNewName places before the number, original name, dimensions, orientation
    /// code and suffix, in that order; a separator is skipped when its part comes first. They are
    /// overwritten from the preferences file by GetDelimiters.
    /// </summary>
    string           m_sD1               = "_";
    string           m_sD2               = "_";
    string           m_sD3               = "_";
    string           m_sD4               = "_";
    string           m_sD5               = "_";

    /// <summary>
    /// Codes for width greater than height, width less than height, and equal sides, as chosen by
    /// GetAspectRatioCode; replaced from the preferences file at load.
    /// </summary>
    string           m_strArCodeL        = "L"; 
    string           m_strArCodeP        = "P"; 
    string           m_strArCodeE        = "E"; 

    #endregion

    public MainForm()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // Runs after InitializeComponent because LoadHelp attaches a HelpProvider to the finished
      // form.
      Initialize();
    }

    #region Initialization

    void Initialize()
    {
      // Both paths hang off the current working directory, not the executable's folder, so they
      // depend on where the program is started from.
      Config.Help        = System.Environment.CurrentDirectory + @"\Documentation.chm";
      Config.Preferences = System.Environment.CurrentDirectory + @"\ImageRenamer.xml";
      
      LoadHelp();
    }

    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null) 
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
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
      this.m_lblMessages = new System.Windows.Forms.Label();
      this.m_txtDirectoryPath = new System.Windows.Forms.TextBox();
      this.m_btnListFiles = new System.Windows.Forms.Button();
      this.m_lblList0Header = new System.Windows.Forms.Label();
      this.m_lblList1Header = new System.Windows.Forms.Label();
      this.m_txtList0 = new System.Windows.Forms.TextBox();
      this.m_txtList1 = new System.Windows.Forms.TextBox();
      this.m_txtPrefix = new System.Windows.Forms.TextBox();
      this.m_lblPrefix = new System.Windows.Forms.Label();
      this.m_lblSuffix = new System.Windows.Forms.Label();
      this.m_txtSuffix = new System.Windows.Forms.TextBox();
      this.m_chkOriginalName = new System.Windows.Forms.CheckBox();
      this.m_chkIncludeArCode = new System.Windows.Forms.CheckBox();
      this.m_btnRenameFiles = new System.Windows.Forms.Button();
      this.m_txtNewName = new System.Windows.Forms.TextBox();
      this.m_chkNumberImages = new System.Windows.Forms.CheckBox();
      this.m_progressRenaming = new System.Windows.Forms.ProgressBar();
      this.m_btnBrowse = new System.Windows.Forms.Button();
      this.m_imglstImages = new System.Windows.Forms.ImageList(this.components);
      this.m_mnuTasks = new System.Windows.Forms.MainMenu();
      this.m_miFile = new System.Windows.Forms.MenuItem();
      this.m_miFileOpen = new System.Windows.Forms.MenuItem();
      this.m_miFileExit = new System.Windows.Forms.MenuItem();
      this.m_miOptions = new System.Windows.Forms.MenuItem();
      this.m_miOptionsEditDelimiters = new System.Windows.Forms.MenuItem();
      this.m_miOptionsEditARcodes = new System.Windows.Forms.MenuItem();
      this.m_miHelp = new System.Windows.Forms.MenuItem();
      this.m_miHelpContents = new System.Windows.Forms.MenuItem();
      this.m_miHelpAbout = new System.Windows.Forms.MenuItem();
      this.m_txtFileTypes = new System.Windows.Forms.TextBox();
      this.m_lblFileTypes = new System.Windows.Forms.Label();
      this.m_chkDimensions = new System.Windows.Forms.CheckBox();
      this.m_dialogOpenFile = new System.Windows.Forms.OpenFileDialog();
      this.SuspendLayout();
      // 
      // m_lblMessages
      // 
      this.m_lblMessages.Location = new System.Drawing.Point(8, 12);
      this.m_lblMessages.Name = "m_lblMessages";
      this.m_lblMessages.Size = new System.Drawing.Size(348, 16);
      this.m_lblMessages.TabIndex = 0;
      this.m_lblMessages.Text = "Type in the full path of the directory where the image files are located.";
      // 
      // m_txtDirectoryPath
      // 
      this.m_txtDirectoryPath.Location = new System.Drawing.Point(8, 28);
      this.m_txtDirectoryPath.Name = "m_txtDirectoryPath";
      this.m_txtDirectoryPath.Size = new System.Drawing.Size(248, 20);
      this.m_txtDirectoryPath.TabIndex = 1;
      this.m_txtDirectoryPath.Text = @"C:\images";
      // 
      // m_btnListFiles
      // 
      this.m_btnListFiles.Location = new System.Drawing.Point(284, 28);
      this.m_btnListFiles.Name = "m_btnListFiles";
      this.m_btnListFiles.Size = new System.Drawing.Size(72, 20);
      this.m_btnListFiles.TabIndex = 2;
      this.m_btnListFiles.Text = "List Images";
      this.m_btnListFiles.Click += new System.EventHandler(this.m_btnListFiles_Click);
      // 
      // m_lblList0Header
      // 
      this.m_lblList0Header.Location = new System.Drawing.Point(8, 124);
      this.m_lblList0Header.Name = "m_lblList0Header";
      this.m_lblList0Header.Size = new System.Drawing.Size(168, 16);
      this.m_lblList0Header.TabIndex = 3;
      this.m_lblList0Header.Text = "List of images to rename.";
      // 
      // m_lblList1Header
      // 
      this.m_lblList1Header.Location = new System.Drawing.Point(188, 124);
      this.m_lblList1Header.Name = "m_lblList1Header";
      this.m_lblList1Header.Size = new System.Drawing.Size(168, 16);
      this.m_lblList1Header.TabIndex = 4;
      this.m_lblList1Header.Text = "Renamed images";
      // 
      // m_txtList0
      // 
      this.m_txtList0.BackColor = System.Drawing.Color.White;
      this.m_txtList0.ForeColor = System.Drawing.Color.Black;
      this.m_txtList0.Location = new System.Drawing.Point(8, 140);
      this.m_txtList0.Multiline = true;
      this.m_txtList0.Name = "m_txtList0";
      this.m_txtList0.ReadOnly = true;
      this.m_txtList0.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.m_txtList0.Size = new System.Drawing.Size(168, 208);
      this.m_txtList0.TabIndex = 5;
      this.m_txtList0.Text = "";
      this.m_txtList0.WordWrap = false;
      // 
      // m_txtList1
      // 
      this.m_txtList1.BackColor = System.Drawing.Color.White;
      this.m_txtList1.ForeColor = System.Drawing.Color.Black;
      this.m_txtList1.Location = new System.Drawing.Point(188, 140);
      this.m_txtList1.Multiline = true;
      this.m_txtList1.Name = "m_txtList1";
      this.m_txtList1.ReadOnly = true;
      this.m_txtList1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.m_txtList1.Size = new System.Drawing.Size(168, 208);
      this.m_txtList1.TabIndex = 6;
      this.m_txtList1.Text = "";
      this.m_txtList1.WordWrap = false;
      // 
      // m_txtPrefix
      // 
      this.m_txtPrefix.Location = new System.Drawing.Point(48, 356);
      this.m_txtPrefix.Name = "m_txtPrefix";
      this.m_txtPrefix.Size = new System.Drawing.Size(128, 20);
      this.m_txtPrefix.TabIndex = 7;
      this.m_txtPrefix.Text = "";
      this.m_txtPrefix.TextChanged += new System.EventHandler(this.m_txtPrefix_TextChanged);
      // 
      // m_lblPrefix
      // 
      this.m_lblPrefix.Location = new System.Drawing.Point(8, 360);
      this.m_lblPrefix.Name = "m_lblPrefix";
      this.m_lblPrefix.Size = new System.Drawing.Size(36, 16);
      this.m_lblPrefix.TabIndex = 8;
      this.m_lblPrefix.Text = "Prefix";
      // 
      // m_lblSuffix
      // 
      this.m_lblSuffix.Location = new System.Drawing.Point(8, 384);
      this.m_lblSuffix.Name = "m_lblSuffix";
      this.m_lblSuffix.Size = new System.Drawing.Size(36, 16);
      this.m_lblSuffix.TabIndex = 10;
      this.m_lblSuffix.Text = "Suffix";
      // 
      // m_txtSuffix
      // 
      this.m_txtSuffix.Location = new System.Drawing.Point(48, 380);
      this.m_txtSuffix.Name = "m_txtSuffix";
      this.m_txtSuffix.Size = new System.Drawing.Size(128, 20);
      this.m_txtSuffix.TabIndex = 9;
      this.m_txtSuffix.Text = "";
      this.m_txtSuffix.TextChanged += new System.EventHandler(this.m_txtSuffix_TextChanged);
      // 
      // m_chkOriginalName
      // 
      this.m_chkOriginalName.Location = new System.Drawing.Point(188, 372);
      this.m_chkOriginalName.Name = "m_chkOriginalName";
      this.m_chkOriginalName.Size = new System.Drawing.Size(168, 20);
      this.m_chkOriginalName.TabIndex = 11;
      this.m_chkOriginalName.Text = "Include original file name";
      this.m_chkOriginalName.CheckedChanged += new System.EventHandler(this.m_chkOriginalName_CheckedChanged);
      // 
      // m_chkIncludeArCode
      // 
      this.m_chkIncludeArCode.Location = new System.Drawing.Point(188, 404);
      this.m_chkIncludeArCode.Name = "m_chkIncludeArCode";
      this.m_chkIncludeArCode.Size = new System.Drawing.Size(168, 20);
      this.m_chkIncludeArCode.TabIndex = 12;
      this.m_chkIncludeArCode.Text = "Include aspect ratio code";
      this.m_chkIncludeArCode.CheckedChanged += new System.EventHandler(this.m_chkIncludeArCode_CheckedChanged);
      // 
      // m_btnRenameFiles
      // 
      this.m_btnRenameFiles.Location = new System.Drawing.Point(256, 448);
      this.m_btnRenameFiles.Name = "m_btnRenameFiles";
      this.m_btnRenameFiles.Size = new System.Drawing.Size(100, 20);
      this.m_btnRenameFiles.TabIndex = 14;
      this.m_btnRenameFiles.Text = "Rename Images";
      this.m_btnRenameFiles.Click += new System.EventHandler(this.m_btnRenameFiles_Click);
      // 
      // m_txtNewName
      // 
      this.m_txtNewName.BackColor = System.Drawing.Color.White;
      this.m_txtNewName.ForeColor = System.Drawing.Color.DimGray;
      this.m_txtNewName.Location = new System.Drawing.Point(8, 448);
      this.m_txtNewName.Name = "m_txtNewName";
      this.m_txtNewName.ReadOnly = true;
      this.m_txtNewName.Size = new System.Drawing.Size(244, 20);
      this.m_txtNewName.TabIndex = 13;
      this.m_txtNewName.Text = "";
      // 
      // m_chkNumberImages
      // 
      this.m_chkNumberImages.Checked = true;
      this.m_chkNumberImages.CheckState = System.Windows.Forms.CheckState.Checked;
      this.m_chkNumberImages.Location = new System.Drawing.Point(188, 356);
      this.m_chkNumberImages.Name = "m_chkNumberImages";
      this.m_chkNumberImages.Size = new System.Drawing.Size(168, 20);
      this.m_chkNumberImages.TabIndex = 15;
      this.m_chkNumberImages.Text = "Number images";
      this.m_chkNumberImages.Click += new System.EventHandler(this.m_chkNumberImages_Click);
      this.m_chkNumberImages.CheckedChanged += new System.EventHandler(this.m_chkNumberImages_CheckedChanged);
      // 
      // m_progressRenaming
      // 
      this.m_progressRenaming.Location = new System.Drawing.Point(8, 436);
      this.m_progressRenaming.Name = "m_progressRenaming";
      this.m_progressRenaming.Size = new System.Drawing.Size(348, 8);
      this.m_progressRenaming.TabIndex = 16;
      this.m_progressRenaming.Visible = false;
      // 
      // m_btnBrowse
      // 
      this.m_btnBrowse.ForeColor = System.Drawing.Color.Coral;
      this.m_btnBrowse.ImageIndex = 0;
      this.m_btnBrowse.ImageList = this.m_imglstImages;
      this.m_btnBrowse.Location = new System.Drawing.Point(260, 28);
      this.m_btnBrowse.Name = "m_btnBrowse";
      this.m_btnBrowse.Size = new System.Drawing.Size(20, 20);
      this.m_btnBrowse.TabIndex = 17;
      this.m_btnBrowse.Click += new System.EventHandler(this.m_btnBrowse_Click);
      // 
      // m_imglstImages
      // 
      this.m_imglstImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
      this.m_imglstImages.ImageSize = new System.Drawing.Size(16, 16);
      this.m_imglstImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imglstImages.ImageStream")));
      this.m_imglstImages.TransparentColor = System.Drawing.Color.Silver;
      // 
      // m_mnuTasks
      // 
      this.m_mnuTasks.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                               this.m_miFile,
                                                                               this.m_miOptions,
                                                                               this.m_miHelp});
      // 
      // m_miFile
      // 
      this.m_miFile.Index = 0;
      this.m_miFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                            this.m_miFileOpen,
                                                                            this.m_miFileExit});
      this.m_miFile.Text = "&File";
      // 
      // m_miFileOpen
      // 
      this.m_miFileOpen.Index = 0;
      this.m_miFileOpen.Text = "&Open...";
      this.m_miFileOpen.Click += new System.EventHandler(this.m_miFileOpen_Click);
      // 
      // m_miFileExit
      // 
      this.m_miFileExit.Index = 1;
      this.m_miFileExit.Text = "E&xit";
      this.m_miFileExit.Click += new System.EventHandler(this.m_miFileExit_Click);
      // 
      // m_miOptions
      // 
      this.m_miOptions.Index = 1;
      this.m_miOptions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                this.m_miOptionsEditDelimiters,
                                                                                this.m_miOptionsEditARcodes});
      this.m_miOptions.Text = "&Options";
      // 
      // m_miOptionsEditDelimiters
      // 
      this.m_miOptionsEditDelimiters.Index = 0;
      this.m_miOptionsEditDelimiters.Text = "Edit &Delimiters";
      this.m_miOptionsEditDelimiters.Click += new System.EventHandler(this.m_miOptionsEditDelimiters_Click);
      // 
      // m_miOptionsEditARcodes
      // 
      this.m_miOptionsEditARcodes.Index = 1;
      this.m_miOptionsEditARcodes.Text = "Edit &Aspect Ratio codes";
      this.m_miOptionsEditARcodes.Click += new System.EventHandler(this.m_miOptionsEditARcodes_Click);
      // 
      // m_miHelp
      // 
      this.m_miHelp.Index = 2;
      this.m_miHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                             this.m_miHelpContents,
                                                                             this.m_miHelpAbout});
      this.m_miHelp.Text = "&Help";
      // 
      // m_miHelpContents
      // 
      this.m_miHelpContents.Index = 0;
      this.m_miHelpContents.Text = "&Contents";
      this.m_miHelpContents.Click += new System.EventHandler(this.m_miHelpContents_Click);
      // 
      // m_miHelpAbout
      // 
      this.m_miHelpAbout.Index = 1;
      this.m_miHelpAbout.Text = "&About";
      this.m_miHelpAbout.Click += new System.EventHandler(this.m_miHelpAbout_Click);
      // 
      // m_txtFileTypes
      // 
      this.m_txtFileTypes.Location = new System.Drawing.Point(8, 92);
      this.m_txtFileTypes.Name = "m_txtFileTypes";
      this.m_txtFileTypes.Size = new System.Drawing.Size(348, 20);
      this.m_txtFileTypes.TabIndex = 19;
      this.m_txtFileTypes.Text = "jpg";
      this.m_txtFileTypes.TextChanged += new System.EventHandler(this.m_txtFileTypes_TextChanged);
      // 
      // m_lblFileTypes
      // 
      this.m_lblFileTypes.Location = new System.Drawing.Point(8, 64);
      this.m_lblFileTypes.Name = "m_lblFileTypes";
      this.m_lblFileTypes.Size = new System.Drawing.Size(344, 28);
      this.m_lblFileTypes.TabIndex = 18;
      this.m_lblFileTypes.Text = "Enter the file types to be listed, placing a space between each file extension.";
      // 
      // m_chkDimensions
      // 
      this.m_chkDimensions.Checked = true;
      this.m_chkDimensions.CheckState = System.Windows.Forms.CheckState.Checked;
      this.m_chkDimensions.Location = new System.Drawing.Point(188, 388);
      this.m_chkDimensions.Name = "m_chkDimensions";
      this.m_chkDimensions.Size = new System.Drawing.Size(168, 20);
      this.m_chkDimensions.TabIndex = 20;
      this.m_chkDimensions.Text = "Include dimensions";
      this.m_chkDimensions.CheckedChanged += new System.EventHandler(this.m_chkDimensions_CheckedChanged);
      // 
      // MainForm
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(364, 475);
      this.Controls.Add(this.m_chkDimensions);
      this.Controls.Add(this.m_txtFileTypes);
      this.Controls.Add(this.m_lblFileTypes);
      this.Controls.Add(this.m_btnBrowse);
      this.Controls.Add(this.m_progressRenaming);
      this.Controls.Add(this.m_chkNumberImages);
      this.Controls.Add(this.m_btnRenameFiles);
      this.Controls.Add(this.m_txtNewName);
      this.Controls.Add(this.m_chkIncludeArCode);
      this.Controls.Add(this.m_chkOriginalName);
      this.Controls.Add(this.m_lblSuffix);
      this.Controls.Add(this.m_txtSuffix);
      this.Controls.Add(this.m_lblPrefix);
      this.Controls.Add(this.m_txtPrefix);
      this.Controls.Add(this.m_txtList1);
      this.Controls.Add(this.m_txtList0);
      this.Controls.Add(this.m_lblList1Header);
      this.Controls.Add(this.m_lblList0Header);
      this.Controls.Add(this.m_btnListFiles);
      this.Controls.Add(this.m_txtDirectoryPath);
      this.Controls.Add(this.m_lblMessages);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.Menu = this.m_mnuTasks;
      this.Name = "MainForm";
      this.Text = "Selbera - Image Renamer";
      this.Load += new System.EventHandler(this.MainForm_Load);
      this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main() 
    {
      // Blocks until the main form closes; all work happens in the form's event handlers.
      Application.Run(new MainForm());
    }

    #region Event Handlers

    private void MainForm_Load(object sender, System.EventArgs e)
    {
      // Preferences load first so the sample name uses the stored delimiters and orientation
      // codes. Setting the file-types box here also fires its TextChanged handler, which updates
      // m_strFileExtensions.
      GetPreferences();
      WriteExampleText();
    }

    private void m_txtFileTypes_TextChanged(object sender, System.EventArgs e)
    {
      m_strFileExtensions = m_txtFileTypes.Text.Trim();
    }

    private void m_txtPrefix_TextChanged(object sender, System.EventArgs e)
    {
      m_strPrefix = m_txtPrefix.Text;
      WriteExampleText();
    }

    private void m_txtSuffix_TextChanged(object sender, System.EventArgs e)
    {
      m_strSuffix = m_txtSuffix.Text;
      WriteExampleText();
    }

    private void m_chkNumberImages_CheckedChanged(object sender, System.EventArgs e)
    {
      WriteExampleText();
    }

    /// <summary>
    /// Click fires after the box has toggled. If the original name is off, the box is forced back
    /// to checked and a warning is shown. With the original name on, unchecking is allowed.
    /// </summary>
    private void m_chkNumberImages_Click(object sender, System.EventArgs e)
    {
      if (!m_chkOriginalName.Checked)
      {
        // Setting Checked raises CheckedChanged, which refreshes the sample name.
        m_chkNumberImages.Checked = true;
        MessageBox.Show
        (
        this,

      "Each image must be renamed with a unique file name." +
      "\nTo remove file numbering you must include the original file name",
              
        "Action not allowed",
        MessageBoxButtons.OK,
        MessageBoxIcon.Warning
        );
      }
    }

    private void m_chkOriginalName_CheckedChanged(object sender, System.EventArgs e)
    {
      // Without the original name only the number keeps the new names distinct.
      if (!m_chkOriginalName.Checked) {m_chkNumberImages.Checked = true;}
      WriteExampleText();
    }

    private void m_chkDimensions_CheckedChanged(object sender, System.EventArgs e)
    {
      WriteExampleText();
    }

    private void m_chkIncludeArCode_CheckedChanged(object sender, System.EventArgs e)
    {
      WriteExampleText();
    }

    private void m_btnListFiles_Click(object sender, System.EventArgs e)
    {
      // Collapses runs of whitespace to single spaces, so "jpg   png" becomes "jpg png" before
      // splitting.
      m_strFileExtensions = Regex.Replace(m_strFileExtensions, @"\s+", " ");

      // The list is padded with a space on both sides and split on spaces by Delimiter.Data; the
      // pieces are then joined with "|" to form the pattern argument of GetFileList.
      string[] astrFileExtensions = Delimiter.Data(" ", " " + m_strFileExtensions + " ");

      try 
      {
        string[] astrFiles = FileManagement.GetFileList
          (m_txtDirectoryPath.Text, String.Join("|", astrFileExtensions));

        m_txtList0.Lines = astrFiles;
        
        // The renamed list is cleared so it cannot be paired with a new source list.
        m_txtList1.Lines = new string[0];

        DataSet dataset = new DataSet();

        // Both tables must exist with at least one row; any failure here, in listing or in
        // writing, is reported through the same invalid-directory message.
        dataset.ReadXml(Config.Preferences);

        dataset.Tables["ImageDirectory"].Rows[0]["Recent"] = 
          m_txtDirectoryPath.Text;

        dataset.Tables["FileTypes"].Rows[0]["Recent"] =
          m_txtFileTypes.Text;

        dataset.WriteXml(Config.Preferences);
      }
      catch(Exception x) 
      {
        MessageBox.Show
        (
          this,                
      m_txtDirectoryPath.Text + " is not a valid directory." +
        "\n" + x.Message,
        "Unrecognized directory",
        MessageBoxButtons.OK,
        MessageBoxIcon.Stop
        );
      }

      // The headers are reset whether or not listing succeeded.
      m_lblList0Header.Text = "List of files to be renamed";
      m_lblList1Header.Text = "Renamed images";
    }

    private void m_btnRenameFiles_Click(object sender, System.EventArgs e)
    {
      // The list holds bare file names, so the directory gets a trailing directory separator
      // before each name is appended.
      string   strDirectory        = m_txtDirectoryPath.Text + Path.DirectorySeparatorChar;
      string[] astrRenameListOld   = m_txtList0.Lines;
      string   strOriginalPath     = "";
      string   strTempNewName      = "";
      string   strTempNumber       = "";
      int      iImageWidth         = 0;
      int      iImageHeight        = 0;
      string   strImageDimensions  = "";
      string   strAspectRatioCode  = "";
      // Parallel to the old list: index i of both arrays describes the same file, and CreateLog
      // relies on that pairing. An empty list skips the loop but still writes an empty log and
      // shows the message.
      string[] astrRenameListNew   = new string[astrRenameListOld.Length];
      int      iNotRenamed         = 0;

      m_progressRenaming.Maximum  = astrRenameListOld.Length;
      m_progressRenaming.Value    = 0;
      m_progressRenaming.Visible  = true;

      for (int FileNumber=0; FileNumber<astrRenameListOld.Length; FileNumber++)
      {
        m_lblList0Header.Text = 
          "Renaming " + astrRenameListOld[FileNumber];
        
        strOriginalPath = 
          strDirectory + astrRenameListOld[FileNumber];

        // Adding 10000 and dropping the first digit gives four digits: file index 0 becomes
        // "10000" then "0000", index 12 becomes "0012".
        strTempNumber = 
          Convert.ToString(10000 + FileNumber);

        strTempNumber = 
          strTempNumber.Substring(1);

        // A file that cannot be read as an image or renamed (one already renamed, say) keeps its
        // name, is counted, and the other files and the log go on.
        try
        {
          // The Bitmap is disposed before renaming because GDI+ keeps the source file open while
          // the image object lives, and the rename would find it in use.
          Bitmap bmpTemp = new Bitmap(strOriginalPath);
          iImageWidth = bmpTemp.Width;
          iImageHeight = bmpTemp.Height;
          bmpTemp.Dispose();

          strImageDimensions = iImageWidth + "x" + iImageHeight;
          strAspectRatioCode = GetAspectRatioCode(iImageWidth,iImageHeight);

          strTempNewName = GetNewName(
            m_strPrefix, strTempNumber, astrRenameListOld[FileNumber], strImageDimensions, strAspectRatioCode,
            m_strSuffix, Path.GetExtension(strOriginalPath));

          astrRenameListNew[FileNumber] = strTempNewName;

          // A name that comes out unchanged is left alone rather than renamed onto itself.
          if (astrRenameListNew[FileNumber] != astrRenameListOld[FileNumber])
          {        
            FileManagement.RenameFile(strOriginalPath, strTempNewName);
          }
        }
        catch (Exception)
        {
          // The old name is stored as the new one, so the log line for this file shows the same
          // name on both sides.
          astrRenameListNew[FileNumber] = astrRenameListOld[FileNumber];
          iNotRenamed++;
        }

        // The progress value rises for every file processed, including those that failed, and the
        // header count follows it.
        m_progressRenaming.Value = m_progressRenaming.Value + 1;

        m_lblList1Header.Text = m_progressRenaming.Value  + " files renamed";
      }

      m_txtList1.Lines = astrRenameListNew;

      m_lblList0Header.Text = "Creating log file";

      // strDirectory already ends with a separator, so the log file lands inside the image
      // directory.
      CreateLog(strDirectory, astrRenameListOld, astrRenameListNew);

      m_lblList0Header.Text = "Original file names";
      
      MessageBox.Show(this,           
        "Your files have been renamed." + 
        (iNotRenamed > 0 ? "\n" + iNotRenamed + " files could not be read or renamed and keep their names." : "") +
        "\nA log of all renamed files has been saved in the directory.",
        "All done", 
        MessageBoxButtons.OK, 
        MessageBoxIcon.Information);

      m_progressRenaming.Visible = false;
    }

    private void m_miFileOpen_Click(object sender, System.EventArgs e)
    {
      GetDirectory();
    }

    private void m_btnBrowse_Click(object sender, System.EventArgs e)
    {
      GetDirectory();
    }

    private void m_miFileExit_Click(object sender, System.EventArgs e)
    {
      Application.Exit();
    }

    private void m_miHelpContents_Click(object sender, System.EventArgs e)
    {
      ViewLocalHelp();
    }

    private void m_miHelpAbout_Click(object sender, System.EventArgs e)
    {
      AboutBox box = new AboutBox();

      box.ShowDialog(this);
    }

    private void m_miOptionsEditDelimiters_Click(object sender, System.EventArgs e)
    {
      Delimiters delimiters = new Delimiters();
      delimiters.ShowDialog(this);
      GetDelimiters();
      WriteExampleText();
    }

    private void m_miOptionsEditARcodes_Click(object sender, System.EventArgs e)
    {
      AspectRatioCodes aspectRatioCodes = new AspectRatioCodes();
      aspectRatioCodes.ShowDialog(this);
      GetAspectRatioCodes();
      WriteExampleText();
    }
    #endregion

    #region Helper Functions

    /// <summary>
    /// Appends each enabled part in a fixed order: prefix, number, original name, dimensions,
    /// orientation code, suffix, then the extension with no separator. iSep is only tested for
    /// being nonzero: once any part is written, every later part is preceded by its delimiter. With
    /// the defaults (no prefix, numbering and dimensions on, "_" delimiters), WriteExampleText's
    /// values give "0001_800x600.jpg". With a prefix "Trip" and the original name also on, they
    /// give "Trip_0001_OriginalName_800x600.jpg".
    /// </summary>
    string GetNewName
    (
      string strPrefix,
      string strNumber,
      string strOriginalName,
      string strDimensions,
      string strAspectRatioCode,
      string strSuffix,
      string strFileExtension
    )
    {
      string sName = "";
      int    iSep  = 0;

      if (strPrefix.Length > 0)
      {        
        sName = sName + strPrefix;
        iSep++;
      }

      if (m_chkNumberImages.Checked)
      {
        if (iSep > 0)             {sName = sName + m_sD1 + strNumber;}
        else                      {sName = sName + strNumber;}

        iSep = iSep + 2;
      }

      if (m_chkOriginalName.Checked)
      {
        if (iSep > 0)             {sName = sName + m_sD2+ strOriginalName;}
        else                      {sName = sName + strOriginalName;}

        iSep = iSep + 4;
      }

      if (m_chkDimensions.Checked)
      {
        if (iSep > 0)             {sName = sName + m_sD3 + strDimensions;}
        else                      {sName = sName + strDimensions;}

        iSep = iSep + 8;
      }

      if (m_chkIncludeArCode.Checked)
      {
        if (iSep > 0)             {sName = sName + m_sD4 + strAspectRatioCode;}
        else                      {sName = sName + strAspectRatioCode;}

        iSep = iSep + 16;
      }

      if (strSuffix.Length > 0)
      {
        if (iSep > 0)           {sName = sName + m_sD5 + strSuffix;}
        else                    {sName = sName + strSuffix;}

        iSep = iSep + 32;
      }

      sName = sName + strFileExtension;

      return sName;
    }

    void WriteExampleText()
    {
      m_txtNewName.Text = "ex: " + GetNewName
        (
        m_strPrefix, "0001", "OriginalName", 
        "800x600", GetAspectRatioCode(800,600),
        m_strSuffix, ".jpg"
        );
    }

    /// <summary>
    /// Compares only the two sides, not their ratio: 800x600 gives the landscape code, 600x800 the
    /// portrait code, and 500x500 the equal code.
    /// </summary>
    string GetAspectRatioCode(int width, int height)
    {
      if (width > height)
        return m_strArCodeL;

      if (width < height)
        return m_strArCodeP;

      return m_strArCodeE;
    }

    /// <summary>
    /// The user picks any file inside the wanted folder; only that file's directory is kept, and
    /// the file itself is ignored.
    /// </summary>
    void GetDirectory()
    {
      m_dialogOpenFile.Filter = 
        "Image Files (*.bmp, *.gif, *.jpg, *.png, *.tif)|*.bmp;*.gif;*.jpg;*.png;*.tif|All Files (*.*)|*.*";

      if (m_dialogOpenFile.ShowDialog() == DialogResult.OK)
      {
        m_txtDirectoryPath.Text = 
          Path.GetDirectoryName(m_dialogOpenFile.FileName);
      }
    }

    /// <summary>
    /// Called after the delimiters dialog closes and at load. Its values take effect only when the
    /// dialog's changes are present in the preferences file.
    /// </summary>
    void GetDelimiters()
    {
      // Load config values
      System.Data.DataSet dataset = new System.Data.DataSet();
      dataset.ReadXml(Config.Preferences);

      // Set delimiters
      System.Collections.Hashtable h = new System.Collections.Hashtable();

      foreach (DataRow r in dataset.Tables["Delimiters"].Rows)
      {
        // Hashtable.Add throws on a repeated Id, so each Id may appear only once in the table.
        h.Add(r["Id"].ToString(), r["Value"].ToString());
      }

      // Ids "1" through "5" must all be present; a missing key yields null and ToString then
      // throws.
      m_sD1 = h["1"].ToString();
      m_sD2 = h["2"].ToString();
      m_sD3 = h["3"].ToString();
      m_sD4 = h["4"].ToString();
      m_sD5 = h["5"].ToString();
    }

    void GetAspectRatioCodes()
    {
      // Load config values
      System.Data.DataSet dataset = new System.Data.DataSet();
      dataset.ReadXml(Config.Preferences);

      // Set aspect ratio codes
      System.Collections.Hashtable h = new System.Collections.Hashtable();

      foreach (DataRow r in dataset.Tables["AspectRatioCodes"].Rows)
      {
        h.Add(r["Id"].ToString(), r["Value"].ToString());
      }

      // The keys are used exactly as stored in the preferences file, spelling included; each must
      // be present or ToString throws.
      m_strArCodeL = h["landscape"].ToString();
      m_strArCodeP = h["portrait"].ToString();
      m_strArCodeE = h["eqilateral"].ToString();
    }

    void GetPreferences()
    {
      // Load config values
      System.Data.DataSet dataset = new System.Data.DataSet();
      dataset.ReadXml(Config.Preferences);

      // File paths and extensions
      m_txtDirectoryPath.Text = 
        dataset.Tables["ImageDirectory"].Rows[0]["Recent"].ToString();

      // Assigning the text raises TextChanged, which copies the trimmed value into
      // m_strFileExtensions.
      m_txtFileTypes.Text = 
        dataset.Tables["FileTypes"].Rows[0]["Recent"].ToString();

      GetDelimiters();
      GetAspectRatioCodes();
    }

    /// <summary>
    /// Lets F1 on the form open the compiled help file at its table of contents.
    /// </summary>
    void LoadHelp()
    {
      // Create a HelpProvider and pass it the file name.
      HelpProvider provider = new HelpProvider();
      provider.HelpNamespace = Config.Help;

      // Associate the table of contents with the form.
      provider.SetHelpNavigator(this, HelpNavigator.TableOfContents);
    }

    public void ViewLocalHelp()
    {
      // Use the Help method on the form to leverage the HelpProvider's
      // help management features.		
      Help.ShowHelp(this, Config.Help, HelpNavigator.TableOfContents);

    }

    void CreateLog
    (
      string   strDirectory,
      string[] astrOldNames,
      string[] astrNewNames
    )
    {
      // The timestamp has one-second resolution, so a second pass within the same second finds the
      // file and writes no log.
      string   strLogPath = strDirectory + "rhgIR" + GetTimestamp() + ".txt";

      // Keep an existing log untouched.
      if (File.Exists(strLogPath))
      {
        return;
      }

      // Create the file.
      StreamWriter sw = File.CreateText(strLogPath);

      // Each line pairs an old name with its new name, separated by three tabs; the arrays must be
      // the same length.
      for (int i=0; i<astrOldNames.Length; i++)
      {
        sw.WriteLine(astrOldNames[i] + "\t\t\t" + astrNewNames[i]);
      }

      sw.Close();
    }

    string GetTimestamp()
    {
      string y;
      string m;
      string d;
      string h;
      string n;
      string s;
      // Every field comes from one reading of the clock.
      DateTime now = DateTime.Now;

      y = now.Year.ToString();
      // Adding 100 and dropping the first digit zero-pads to two digits: month 3 becomes "103"
      // then "03". The result has the form year, month, day, hour, minute, second with no
      // separators.
      m = Convert.ToString(100 + now.Month).Substring(1);
      d = Convert.ToString(100 + now.Day).Substring(1);
      h = Convert.ToString(100 + now.Hour).Substring(1);
      n = Convert.ToString(100 + now.Minute).Substring(1);
      s = Convert.ToString(100 + now.Second).Substring(1);

      return y+m+d+h+n+s;
    }
    #endregion
  }
}
