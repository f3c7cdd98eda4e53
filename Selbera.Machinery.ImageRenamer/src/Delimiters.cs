/*
 * Edits five delimiter strings kept in the preferences XML. The constructor loads the whole source
 * at Config.Preferences into a DataSet and fills five boxes from the Value column of rows 0 to 4
 * of the Delimiters table. OK writes the boxes back into the same rows, saves the full DataSet and
 * closes the dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Selbera.Machinery.ImageRenamer
{
  /// <summary>
  /// Summary description for Delimiters.
  /// </summary>
  public class Delimiters : System.Windows.Forms.Form
  {

    /// <summary>
    /// Holds every table read from the preferences, so saving it also keeps the other tables along
    /// with the edited delimiters.
    /// </summary>
    private DataSet dsDelimiters;
  
    #region Member Controls
  
      private System.Windows.Forms.Button m_btnOk;
      private System.Windows.Forms.TextBox m_txtD1;
      private System.Windows.Forms.Label m_lblD1;
      private System.Windows.Forms.Label m_lblD2;
      private System.Windows.Forms.TextBox m_txtD2;
      private System.Windows.Forms.Label m_lblD3;
      private System.Windows.Forms.TextBox m_txtD3;
      private System.Windows.Forms.Label m_lblD4;
      private System.Windows.Forms.TextBox m_txtD4;
      private System.Windows.Forms.Label m_lblD5;
      private System.Windows.Forms.TextBox m_txtD5;
    
    #endregion

  private System.ComponentModel.Container components = null;
  
    #region Constructor
  
    public Delimiters()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      // Runs after InitializeComponent because it fills the text boxes that method creates, and
      // any read or lookup failure is thrown from this constructor.
      GetDelimiters();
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
      this.m_btnOk = new System.Windows.Forms.Button();
      this.m_txtD1 = new System.Windows.Forms.TextBox();
      this.m_lblD1 = new System.Windows.Forms.Label();
      this.m_lblD2 = new System.Windows.Forms.Label();
      this.m_txtD2 = new System.Windows.Forms.TextBox();
      this.m_lblD3 = new System.Windows.Forms.Label();
      this.m_txtD3 = new System.Windows.Forms.TextBox();
      this.m_lblD4 = new System.Windows.Forms.Label();
      this.m_txtD4 = new System.Windows.Forms.TextBox();
      this.m_lblD5 = new System.Windows.Forms.Label();
      this.m_txtD5 = new System.Windows.Forms.TextBox();
      this.SuspendLayout();

      // m_btnOk
      this.m_btnOk.Location = new System.Drawing.Point(96, 132);
      this.m_btnOk.Name = "m_btnOk";
      this.m_btnOk.TabIndex = 0;
      this.m_btnOk.Text = "OK";
      this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);

      // m_txtD1
      this.m_txtD1.Location = new System.Drawing.Point(72, 8);
      this.m_txtD1.Name = "m_txtD1";
      this.m_txtD1.TabIndex = 1;
      this.m_txtD1.Text = "";

      // m_lblD1
      this.m_lblD1.Location = new System.Drawing.Point(8, 12);
      this.m_lblD1.Name = "m_lblD1";
      this.m_lblD1.Size = new System.Drawing.Size(60, 16);
      this.m_lblD1.TabIndex = 2;
      this.m_lblD1.Text = "Delimiter 1";

      // m_lblD2
      this.m_lblD2.Location = new System.Drawing.Point(8, 36);
      this.m_lblD2.Name = "m_lblD2";
      this.m_lblD2.Size = new System.Drawing.Size(60, 16);
      this.m_lblD2.TabIndex = 4;
      this.m_lblD2.Text = "Delimiter 2";

      // m_txtD2
      this.m_txtD2.Location = new System.Drawing.Point(72, 32);
      this.m_txtD2.Name = "m_txtD2";
      this.m_txtD2.TabIndex = 3;
      this.m_txtD2.Text = "";

      // m_lblD3
      this.m_lblD3.Location = new System.Drawing.Point(8, 60);
      this.m_lblD3.Name = "m_lblD3";
      this.m_lblD3.Size = new System.Drawing.Size(60, 16);
      this.m_lblD3.TabIndex = 6;
      this.m_lblD3.Text = "Delimiter 3";

      // m_txtD3
      this.m_txtD3.Location = new System.Drawing.Point(72, 56);
      this.m_txtD3.Name = "m_txtD3";
      this.m_txtD3.TabIndex = 5;
      this.m_txtD3.Text = "";

      // m_lblD4
      this.m_lblD4.Location = new System.Drawing.Point(8, 84);
      this.m_lblD4.Name = "m_lblD4";
      this.m_lblD4.Size = new System.Drawing.Size(60, 16);
      this.m_lblD4.TabIndex = 8;
      this.m_lblD4.Text = "Delimiter 4";

      // m_txtD4
      this.m_txtD4.Location = new System.Drawing.Point(72, 80);
      this.m_txtD4.Name = "m_txtD4";
      this.m_txtD4.TabIndex = 7;
      this.m_txtD4.Text = "";

      // m_lblD5
      this.m_lblD5.Location = new System.Drawing.Point(8, 108);
      this.m_lblD5.Name = "m_lblD5";
      this.m_lblD5.Size = new System.Drawing.Size(60, 16);
      this.m_lblD5.TabIndex = 10;
      this.m_lblD5.Text = "Delimiter 5";

      // m_txtD5
      this.m_txtD5.Location = new System.Drawing.Point(72, 104);
      this.m_txtD5.Name = "m_txtD5";
      this.m_txtD5.TabIndex = 9;
      this.m_txtD5.Text = "";

      // Delimiters
      this.AcceptButton = this.m_btnOk;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(178, 163);
      this.Controls.Add(this.m_lblD5);
      this.Controls.Add(this.m_txtD5);
      this.Controls.Add(this.m_lblD4);
      this.Controls.Add(this.m_txtD4);
      this.Controls.Add(this.m_lblD3);
      this.Controls.Add(this.m_txtD3);
      this.Controls.Add(this.m_lblD2);
      this.Controls.Add(this.m_txtD2);
      this.Controls.Add(this.m_lblD1);
      this.Controls.Add(this.m_txtD1);
      this.Controls.Add(this.m_btnOk);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Delimiters";
      this.Text = "Customize Delimiters";
      this.ResumeLayout(false);

  }
  #endregion
  
  #region Custom Methods
  
    private void GetDelimiters()
    {
      dsDelimiters = new DataSet();
      dsDelimiters.ReadXml(Config.Preferences);
      // Box n takes row n-1, from m_txtD1 with row 0 through m_txtD5 with row 4. With fewer than
      // five rows, Rows[i] throws an IndexOutOfRangeException, and a DBNull value shows as an
      // empty box.
      m_txtD1.Text = dsDelimiters.Tables["Delimiters"].Rows[0]["Value"].ToString();
      m_txtD2.Text = dsDelimiters.Tables["Delimiters"].Rows[1]["Value"].ToString();
      m_txtD3.Text = dsDelimiters.Tables["Delimiters"].Rows[2]["Value"].ToString();
      m_txtD4.Text = dsDelimiters.Tables["Delimiters"].Rows[3]["Value"].ToString();
      m_txtD5.Text = dsDelimiters.Tables["Delimiters"].Rows[4]["Value"].ToString();
    }
  
    #endregion
  
  
    #region Event Handlers
  
    /// <summary>
    /// The text is not checked, so blanks, repeats and multi-character delimiters are all saved as
    /// entered.
    /// </summary>
    private void m_btnOk_Click(object sender, System.EventArgs e)
    {
      dsDelimiters.Tables["Delimiters"].Rows[0]["Value"] = m_txtD1.Text;
      dsDelimiters.Tables["Delimiters"].Rows[1]["Value"] = m_txtD2.Text;
      dsDelimiters.Tables["Delimiters"].Rows[2]["Value"] = m_txtD3.Text;
      dsDelimiters.Tables["Delimiters"].Rows[3]["Value"] = m_txtD4.Text;
      dsDelimiters.Tables["Delimiters"].Rows[4]["Value"] = m_txtD5.Text;
      // The source is rewritten even when nothing changed, and a write error leaves the dialog
      // open because Close is never reached.
      dsDelimiters.WriteXml(Config.Preferences);
      this.Close();
    }
  
    #endregion

  }

}
