/*
 * Opens PdfViewerForm on generated files and reads the text of the single TextBox inside its
 * viewer control. A two-page PDF shows the text of both pages separated by a blank line. A file
 * that is not a PDF produces one message, and the window stays open and empty.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class PdfViewerTests : WindowTest
{
    private static string ShownText(PdfViewerForm window)
    {
        return Get<Spire.PdfViewer.Forms.PdfViewer>(window, "pdfViewer").Controls.OfType<TextBox>().Single().Text;
    }

    [Fact]
    public void A_pdf_opens_with_the_text_of_each_page()
    {
        string pdf = MakePdf("two.pdf", new[] { "First page text" }, new[] { "Second page text" });
        PdfViewerForm window = null;
        Assert.Empty(Answering(() => window = new PdfViewerForm(pdf)));
        Assert.Equal("First page text\r\n\r\nSecond page text", ShownText(window));
    }

    [Fact]
    public void A_file_that_is_not_a_pdf_shows_an_error_and_leaves_the_window_empty()
    {
        string path = Path.Combine(Work, "notes.pdf");
        File.WriteAllText(path, "not a PDF");
        PdfViewerForm window = null;
        Assert.StartsWith("-1542643583", Assert.Single(Answering(() => window = new PdfViewerForm(path))));
        Assert.False(window.IsDisposed);
        Assert.Equal(string.Empty, ShownText(window));
    }
}
