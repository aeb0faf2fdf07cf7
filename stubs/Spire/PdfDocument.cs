// Stand-in for the commercial PDF library's document class, which no registry here serves. It has
// only the members that the program calls and hands the reading on to PdfPig.
using System;
using System.Collections.Generic;
using System.Linq;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace Spire.Pdf
{
    public class PdfDocument : IDisposable
    {
        private readonly UglyToad.PdfPig.PdfDocument document;

        public PdfDocument(string path)
        {
            document = UglyToad.PdfPig.PdfDocument.Open(path);
            Pages = document.GetPages().Select(page => new PdfPageBase(page)).ToList();
        }

        public IList<PdfPageBase> Pages { get; private set; }

        public void Close()
        {
            document.Dispose();
        }

        public void Dispose()
        {
            document.Dispose();
        }
    }

    public class PdfPageBase
    {
        private readonly Page page;

        internal PdfPageBase(Page page)
        {
            this.page = page;
        }

        /// <summary>
        /// The page's text in content order, one line of the page a line.
        /// </summary>
        public string ExtractText()
        {
            return ContentOrderTextExtractor.GetText(page);
        }
    }
}
