using System;
using System.Windows.Forms;

public static class Program
{
    /// <summary>
    /// No argument opens the invoice import window, --drivers the scanner driver window, and a
    /// PDF path the PDF viewer.
    /// </summary>
    [STAThread]
    public static void Main(string[] args)
    {
        if (args.Length == 0)
        {
            Application.Run(new MainForm2());
        }
        else if (args[0] == "--drivers")
        {
            Application.Run(new MainForm());
        }
        else
        {
            Application.Run(new PdfViewerForm(args[0]));
        }
    }
}
