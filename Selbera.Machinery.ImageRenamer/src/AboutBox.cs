/*
 * Shows a fixed-size dialog over a background image from the form's resources, with two text
 * labels and one link label. Loading the form gives the link label a link carrying the target
 * string. Clicking that link marks it visited and passes its data to Process.Start.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Selbera.Machinery.ImageRenamer
{
  /// <summary>
  /// Summary description for AboutBox.
  /// </summary>
  public class AboutBox : System.Windows.Forms.Form
  {
    
    #region Member Controls
    
      private System.Windows.Forms.Label m_lblAbout;
      private System.Windows.Forms.Label m_lblCopyright;
      private System.Windows.Forms.LinkLabel m_llblSelbera;
    
    #endregion

  /// <summary>
  /// Stays null because InitializeComponent adds nothing to it, which is why Dispose checks for
  /// null.
  /// </summary>
  private System.ComponentModel.Container components = null;
  
    #region Constructor
  
    public AboutBox()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }
    
    #endregion

  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  protected override void Dispose( bool disposing )
  {
    // Only an explicit dispose releases the container; a finalizer call goes straight to the base.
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
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AboutBox));
      this.m_lblAbout = new System.Windows.Forms.Label();
      this.m_lblCopyright = new System.Windows.Forms.Label();
      this.m_llblSelbera = new System.Windows.Forms.LinkLabel();
      this.SuspendLayout();

      // m_lblAbout
      this.m_lblAbout.BackColor = System.Drawing.Color.Transparent;
      this.m_lblAbout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.m_lblAbout.ForeColor = System.Drawing.Color.Black;
      this.m_lblAbout.Location = new System.Drawing.Point(8, 48);
      this.m_lblAbout.Name = "m_lblAbout";
      this.m_lblAbout.Size = new System.Drawing.Size(280, 16);
      this.m_lblAbout.TabIndex = 0;
      this.m_lblAbout.Text = "Selbera Image Renamer              Version 3.2";

      // m_lblCopyright
      this.m_lblCopyright.BackColor = System.Drawing.Color.Transparent;
      this.m_lblCopyright.ForeColor = System.Drawing.Color.Black;
      this.m_lblCopyright.Location = new System.Drawing.Point(8, 60);
      this.m_lblCopyright.Name = "m_lblCopyright";
      this.m_lblCopyright.Size = new System.Drawing.Size(280, 16);
      this.m_lblCopyright.TabIndex = 2;
      this.m_lblCopyright.Text = "Copyright Selbera 2000-2003. All rights reserved.";

      // m_llblSelbera
      this.m_llblSelbera.ActiveLinkColor = System.Drawing.Color.WhiteSmoke;
      this.m_llblSelbera.BackColor = System.Drawing.Color.Transparent;
      this.m_llblSelbera.ForeColor = System.Drawing.Color.White;
      this.m_llblSelbera.LinkColor = System.Drawing.Color.White;
      this.m_llblSelbera.Location = new System.Drawing.Point(8, 84);
      this.m_llblSelbera.Name = "m_llblSelbera";
      this.m_llblSelbera.Size = new System.Drawing.Size(284, 16);
      this.m_llblSelbera.TabIndex = 3;
      this.m_llblSelbera.TabStop = true;
      this.m_llblSelbera.Text = "www.selbera.example";
      this.m_llblSelbera.VisitedLinkColor = System.Drawing.Color.White;
      this.m_llblSelbera.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_llblSelbera_LinkClicked);

      // AboutBox
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.ClientSize = new System.Drawing.Size(298, 199);
      this.Controls.Add(this.m_llblSelbera);
      this.Controls.Add(this.m_lblCopyright);
      this.Controls.Add(this.m_lblAbout);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AboutBox";
      this.Text = "About Selbera Image Renamer";
      this.Load += new System.EventHandler(this.AboutBox_Load);
      this.ResumeLayout(false);

  }
  #endregion

    #region Event Handlers

      private void AboutBox_Load(object sender, System.EventArgs e)
      {
        // Without this link range the label has no LinkData, so the click handler would pass null
        // to Process.Start. The range covers characters 0 to 18, which is the whole of the
        // 19-character label text.
        m_llblSelbera.Links.Add(0,19,"www.selbera.example");
      }

      private void m_llblSelbera_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
      {
        // LinkColor and VisitedLinkColor are both white, so marking the link visited changes no
        // colour.
        m_llblSelbera.Links[m_llblSelbera.Links.IndexOf(e.Link)].Visited = true;
        // The as cast yields null, not an exception, if LinkData holds anything other than a
        // string.
        string target = e.Link.LinkData as string;
        System.Diagnostics.Process.Start(target);
      }
      
      #endregion

  }

}
