/*
 * Edits three aspect ratio codes kept in the preferences XML. The constructor reads the whole
 * source at Config.Preferences into a DataSet held by the form. It copies the Value column of the
 * first three rows of the AspectRatioCodes table into the landscape, portrait and equilateral
 * boxes. OK copies the boxes back into those rows, rewrites the whole DataSet to the same place
 * and closes, while closing any other way writes nothing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Selbera.Machinery.ImageRenamer
{
  /// <summary>
  /// Summary description for AspectRatioCodes.
  /// </summary>
  public class AspectRatioCodes : System.Windows.Forms.Form
  {

      /// <summary>
      /// Kept from construction until OK so the write-back saves every table that was read, not
      /// just this one.
      /// </summary>
      private DataSet dsAspectRatioCodes;
  
    #region Member Controls
  
      private System.Windows.Forms.Button m_btnOk;
      private System.Windows.Forms.Label m_lblARE;
      private System.Windows.Forms.TextBox m_txtARE;
      private System.Windows.Forms.Label m_lblARP;
      private System.Windows.Forms.TextBox m_txtARP;
      private System.Windows.Forms.Label m_lblARL;
      private System.Windows.Forms.TextBox m_txtARL;
    
    #endregion

  private System.ComponentModel.Container components = null;
  
    #region Constructor
  
    public AspectRatioCodes()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      // Must follow InitializeComponent, because it writes into the text boxes that method
      // creates.
      GetCodes();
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
      this.m_lblARE = new System.Windows.Forms.Label();
      this.m_txtARE = new System.Windows.Forms.TextBox();
      this.m_lblARP = new System.Windows.Forms.Label();
      this.m_txtARP = new System.Windows.Forms.TextBox();
      this.m_lblARL = new System.Windows.Forms.Label();
      this.m_txtARL = new System.Windows.Forms.TextBox();
      this.m_btnOk = new System.Windows.Forms.Button();
      this.SuspendLayout();

      // m_lblARE
      this.m_lblARE.Location = new System.Drawing.Point(7, 60);
      this.m_lblARE.Name = "m_lblARE";
      this.m_lblARE.Size = new System.Drawing.Size(109, 16);
      this.m_lblARE.TabIndex = 12;
      this.m_lblARE.Text = "Equilateral code";

      // m_txtARE
      this.m_txtARE.Location = new System.Drawing.Point(120, 56);
      this.m_txtARE.Name = "m_txtARE";
      this.m_txtARE.Size = new System.Drawing.Size(48, 20);
      this.m_txtARE.TabIndex = 11;
      this.m_txtARE.Text = "";

      // m_lblARP
      this.m_lblARP.Location = new System.Drawing.Point(7, 36);
      this.m_lblARP.Name = "m_lblARP";
      this.m_lblARP.Size = new System.Drawing.Size(109, 16);
      this.m_lblARP.TabIndex = 10;
      this.m_lblARP.Text = "Portrait code";

      // m_txtARP
      this.m_txtARP.Location = new System.Drawing.Point(120, 32);
      this.m_txtARP.Name = "m_txtARP";
      this.m_txtARP.Size = new System.Drawing.Size(48, 20);
      this.m_txtARP.TabIndex = 9;
      this.m_txtARP.Text = "";

      // m_lblARL
      this.m_lblARL.Location = new System.Drawing.Point(7, 12);
      this.m_lblARL.Name = "m_lblARL";
      this.m_lblARL.Size = new System.Drawing.Size(109, 16);
      this.m_lblARL.TabIndex = 8;
      this.m_lblARL.Text = "Landscape code";

      // m_txtARL
      this.m_txtARL.Location = new System.Drawing.Point(120, 8);
      this.m_txtARL.Name = "m_txtARL";
      this.m_txtARL.Size = new System.Drawing.Size(48, 20);
      this.m_txtARL.TabIndex = 7;
      this.m_txtARL.Text = "";

      // m_btnOk
      this.m_btnOk.Location = new System.Drawing.Point(96, 132);
      this.m_btnOk.Name = "m_btnOk";
      this.m_btnOk.TabIndex = 13;
      this.m_btnOk.Text = "OK";
      this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);

      // AspectRatioCodes
      this.AcceptButton = this.m_btnOk;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(178, 163);
      this.Controls.Add(this.m_btnOk);
      this.Controls.Add(this.m_lblARE);
      this.Controls.Add(this.m_txtARE);
      this.Controls.Add(this.m_lblARP);
      this.Controls.Add(this.m_txtARP);
      this.Controls.Add(this.m_lblARL);
      this.Controls.Add(this.m_txtARL);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AspectRatioCodes";
      this.Text = "Aspect Ratio Codes";
      this.ResumeLayout(false);

  }
  #endregion
  
  #region Custom Methods
  
    private void GetCodes()
    {
      dsAspectRatioCodes = new DataSet();
      dsAspectRatioCodes.ReadXml(Config.Preferences);
      // Rows are matched only by position: row 0 is landscape, 1 portrait and 2 equilateral. If
      // the table is missing, the name lookup returns null, and fewer than three rows throws; both
      // failures surface from the constructor.
      m_txtARL.Text = dsAspectRatioCodes.Tables["AspectRatioCodes"].Rows[0]["Value"].ToString();
      m_txtARP.Text = dsAspectRatioCodes.Tables["AspectRatioCodes"].Rows[1]["Value"].ToString();
      m_txtARE.Text = dsAspectRatioCodes.Tables["AspectRatioCodes"].Rows[2]["Value"].ToString();
    }
  
    #endregion

  
  #region Event Handlers
  
    private void m_btnOk_Click(object sender, System.EventArgs e)
    {
      dsAspectRatioCodes.Tables["AspectRatioCodes"].Rows[0]["Value"] = m_txtARL.Text;
      dsAspectRatioCodes.Tables["AspectRatioCodes"].Rows[1]["Value"] = m_txtARP.Text;
      dsAspectRatioCodes.Tables["AspectRatioCodes"].Rows[2]["Value"] = m_txtARE.Text;
      // Each value is stored exactly as typed, and an empty box saves an empty string.
      dsAspectRatioCodes.WriteXml(Config.Preferences);
      this.Close();
    }
  
    #endregion

  }

}
