// Stand-in for the commercial PDF viewer control, which no registry here serves; a renderer is not
// rebuilt. It shows the text of each page, read with PdfPig, in a read-only text box, and keeps
// the viewer's settings as plain properties.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace Spire.PdfViewer.Forms
{
    public class PdfViewer : Control
    {
        private readonly TextBox pageText = new TextBox();
        private UglyToad.PdfPig.PdfDocument document;

        public PdfViewer()
        {
            pageText.Dock = DockStyle.Fill;
            pageText.Multiline = true;
            pageText.ReadOnly = true;
            pageText.ScrollBars = ScrollBars.Both;
            Controls.Add(pageText);
        }

        /// <summary>
        /// The window places the viewer partly off its left edge, so the text starts 50 pixels in.
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get { return new Rectangle(50, 0, Math.Max(0, Width - 50), Height); }
        }

        public bool CanSave { get; set; }
        public Color FindTextHighLightColor { get; set; }
        public bool FormFillEnabled { get; set; }
        public bool IgnoreCase { get; set; }
        public bool IsToolBarVisible { get; set; }
        public int MultiPagesThreshold { get; set; }
        public object OnRenderPageExceptionEvent { get; set; }
        public int Threshold { get; set; }
        public Color ViewerBackgroundColor { get; set; }

        /// <summary>
        /// Throws on a missing or broken file, and then shows nothing.
        /// </summary>
        public void LoadFromFile(string path)
        {
            CloseDocument();
            document = UglyToad.PdfPig.PdfDocument.Open(path);
            pageText.Text = string.Join("\r\n\r\n", document.GetPages().Select(page => ContentOrderTextExtractor.GetText(page).Replace("\n", "\r\n")));
        }

        public void CloseDocument()
        {
            if (document != null)
            {
                document.Dispose();
                document = null;
            }
            pageText.Clear();
        }
    }
}
