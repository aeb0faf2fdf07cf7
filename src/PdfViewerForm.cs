/*
 * Shows a PDF file in a window built around a Spire.PdfViewer control. The constructor builds the
 * controls and then loads the given path, showing a wait cursor during the load. Any load error is
 * reported in a message box instead of being thrown. The viewer closes its document when the form
 * starts closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class PdfViewerForm : Form
{
  private IContainer components;
  private Timer timer;
  private Spire.PdfViewer.Forms.PdfViewer pdfViewer;

  /// <summary>
  /// InitializeComponent must run first because LoadDocument uses the viewer it creates.
  /// </summary>
  public PdfViewerForm ( string path )
  {
    this.InitializeComponent ();
    this.LoadDocument ( path );
  }

  private void LoadDocument ( string path )
  {
    try
    {
      this.Cursor = Cursors.WaitCursor;
      this.pdfViewer.LoadFromFile ( path );
      this.Cursor = Cursors.Default;
    }
    catch ( Exception ex )
    {
      // The cursor is reset on both paths so that a failed load does not leave the wait cursor
      // showing.
      this.Cursor = Cursors.Default;
      // The exception's message is appended to the looked-up text, and the form stays open after
      // the box is dismissed.
      MessageBox.Show ( StringLookup.abl ( -1542643583 ) + ex.Message, StringLookup.abl ( -1542716030 ), MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
    }
  }

  private void PdfViewerForm_FormClosing ( object sender, FormClosingEventArgs e )
  {
    // Releases the loaded document as the window closes, before Dispose runs.
    this.pdfViewer.CloseDocument ();
  }

  protected override void Dispose ( bool disposing )
  {
    // Components in this container, such as the timer, are disposed here; the viewer is a child
    // control, so the base Form disposes it.
    if ( disposing && this.components != null )
      this.components.Dispose ();
    base.Dispose ( disposing );
  }

  private void InitializeComponent ()
  {
    this.components = new Container ();
    System.ComponentModel.ComponentResourceManager componentResourceManager = new ComponentResourceManager ( typeof ( PdfViewerForm ) );
    this.timer = new Timer ( this.components );
    this.pdfViewer = new Spire.PdfViewer.Forms.PdfViewer ();
    // Layout is suspended so the property changes below do not each trigger a layout pass.
    // ResumeLayout(false) at the end resumes layout without forcing one.
    this.SuspendLayout ();
    this.timer.Interval = 300;
    // Anchoring to all four edges makes the viewer stretch as the form is resized.
    this.pdfViewer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    this.pdfViewer.CanSave = false;
    this.pdfViewer.FindTextHighLightColor = Color.FromArgb ( 200, 153, 193, 218 );
    this.pdfViewer.FormFillEnabled = true;
    this.pdfViewer.IgnoreCase = false;
    this.pdfViewer.IsToolBarVisible = true;
    this.pdfViewer.Location = new Point ( -45, -2 );
    this.pdfViewer.MultiPagesThreshold = 200;
    this.pdfViewer.Name = StringLookup.abl ( -1542643482 );
    this.pdfViewer.OnRenderPageExceptionEvent = null;
    this.pdfViewer.Size = new Size ( 1178, 697 );
    this.pdfViewer.TabIndex = 0;
    this.pdfViewer.Text = StringLookup.abl ( -1542643482 );
    this.pdfViewer.Threshold = 200;
    this.pdfViewer.ViewerBackgroundColor = Color.FromArgb ( 229, 229, 229 );
    this.AutoScaleDimensions = new SizeF ( 6f, 12f );
    this.AutoScaleMode = AutoScaleMode.Font;
    this.ClientSize = new Size ( 1127, 694 );
    this.Controls.Add ( this.pdfViewer );
    // The icon is read from the form's embedded resources under the looked-up key.
    this.Icon = ( Icon ) componentResourceManager.GetObject ( StringLookup.abl ( -1542708724 ) );
    this.Name = StringLookup.abl ( -1542643465 );
    this.StartPosition = FormStartPosition.CenterParent;
    this.Text = StringLookup.abl ( -1542643515 );
    this.FormClosing += new FormClosingEventHandler ( this.PdfViewerForm_FormClosing );
    this.ResumeLayout ( false );
  }
}
