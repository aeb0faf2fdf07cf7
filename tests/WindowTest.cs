using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets its own work folder, which is also the user's settings and data folder.
/// </summary>
public abstract class WindowTest : IDisposable
{
    protected readonly string Work = Path.Combine(Path.GetTempPath(), "app-test-" + Guid.NewGuid().ToString("N"));

    protected WindowTest()
    {
        Directory.CreateDirectory(Work);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Work, "config"));
    }

    public void Dispose()
    {
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
        {
            form.Dispose();
        }
        Directory.Delete(Work, true);
    }

    protected static void AddCompany(string name, string taxNumber)
    {
        DataAccess dataAccess = new DataAccess();
        DataTable companies = dataAccess.GetUsertitl("F");
        companies.Rows.Add(name, taxNumber);
        dataAccess.SaveUsertitl("F", companies);
    }

    /// <summary>
    /// Runs the action while a timer answers the modal windows it opens: each message box is
    /// closed and its text returned, any other window is handed to the handler.
    /// </summary>
    protected static List<string> Answering(Action action, Action<Form> handler = null)
    {
        List<string> texts = new List<string>();
        using (Timer timer = new Timer())
        {
            timer.Interval = 50;
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add(Get<string>(form, "msgbox_text"));
                        form.Close();
                    }
                    else if (handler != null)
                    {
                        handler(form);
                    }
                }
            };
            timer.Start();
            action();
        }
        return texts;
    }

    protected static T Get<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
    }

    protected static object Call(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
    }

    /// <summary>
    /// The lines of a one-page invoice dated 2019-08-15, with two check codes.
    /// </summary>
    protected static string[] Invoice(string number)
    {
        return new[] { "E-Invoice", "Invoice No: " + number, "Invoice Date: 20190815", "Seller: Acme Trading Ltd", "Check Code: 7", "Check Code: 12" };
    }

    /// <summary>
    /// Writes a PDF with one page per array of lines.
    /// </summary>
    protected string MakePdf(string name, params string[][] pages)
    {
        PdfDocumentBuilder builder = new PdfDocumentBuilder();
        PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Helvetica);
        foreach (string[] lines in pages)
        {
            PdfPageBuilder page = builder.AddPage(595, 842);
            for (int i = 0; i < lines.Length; i++)
            {
                page.AddText(lines[i], 12, new PdfPoint(50, 780 - 20 * i), font);
            }
        }
        string path = Path.Combine(Work, name);
        File.WriteAllBytes(path, builder.Build());
        return path;
    }
}
