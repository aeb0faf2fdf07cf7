/*
 * Each test starts with two stored companies and Alpha Co saved as the current one, then runs
 * LoadRegexRules followed by ProcessPdf on a generated PDF and collects the messages shown. The
 * tests check the stored GS_RECORD row and the copy under its month folder. They also check that a
 * repeated invoice number is refused, that the record is removed again when the archive copy
 * already exists, the message for a PDF without text, and the error path when the selected company
 * has no rules.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The import itself, run behind the licence check the way the Generate loop runs it.
/// </summary>
public class ImportRulesTests : WindowTest
{
    private readonly MainForm2 window;

    public ImportRulesTests()
    {
        AddCompany("Alpha Co", "91110108MA01A2B3C4");
        AddCompany("Delta Co", "91500000MA60X1Y2Z3");
        // The company name is saved before MainForm2 is constructed, so the window starts with
        // Alpha Co selected.
        ConfigStore config = new ConfigStore();
        config.SetCompanyName("Alpha Co");
        config.Save();
        window = new MainForm2();
    }

    private bool Import(string pdf, out List<string> shown)
    {
        bool result = false;
        // The && skips ProcessPdf when LoadRegexRules returns false, so result stays false if
        // either step fails.
        shown = Answering(() => result = (bool)Call(window, "LoadRegexRules") && window.ProcessPdf(pdf));
        return result;
    }

    [Fact]
    public void Import_stores_the_record_and_archives_a_copy_under_its_month()
    {
        List<string> shown;
        Assert.True(Import(MakePdf("a.pdf", Invoice("12345678")), out shown));
        Assert.Empty(shown);
        Assert.Equal(new[] { "发票代码", "发票号码", "管理人", "发票金额", "CK码" }, Get<Panel>(window, "fieldPanel").Controls.Cast<Control>().Select(box => box.Text));
        Assert.Equal(new object[] { "Invoice No: ?(?<p2>[0-9]+)", "Invoice Number: ?(?<p2>[0-9]+)" }, ((ComboBox)Get<Panel>(window, "regexPanel").Controls[0]).Items.Cast<object>());

        // Repeat reports whether a record with this invoice number is already stored.
        Assert.True(new OptionsDialog().Repeat("12345678"));
        DataRow record = new DataAccess().Query("SELECT * FROM GS_RECORD").Rows[0];
        Assert.Equal(new object[] { "12345678", "2019-08-15", "Alpha Co", "Acme Trading Ltd", "12", "2019-08" }, record.ItemArray);
        Assert.True(File.Exists(Path.Combine(ConfigStore.PdfFolder, "2019-08", "12345678.pdf")));
    }

    [Fact]
    public void The_same_invoice_again_is_refused()
    {
        List<string> shown;
        string pdf = MakePdf("a.pdf", Invoice("12345678"));
        Assert.True(Import(pdf, out shown));
        Assert.False(Import(pdf, out shown));
        Assert.Contains("已经存在", Assert.Single(shown));
    }

    [Fact]
    public void An_archive_clash_deletes_the_new_record_again()
    {
        // The archive file exists before the import, so the copy clashes after the record is
        // inserted; the final Repeat check shows the record was deleted again.
        DirectoryHelper.EnsureExists(Path.Combine(ConfigStore.PdfFolder, "2019-08"));
        File.WriteAllText(Path.Combine(ConfigStore.PdfFolder, "2019-08", "12345678.pdf"), "archived before");
        List<string> shown;
        Assert.False(Import(MakePdf("a.pdf", Invoice("12345678")), out shown));
        Assert.StartsWith("重复的发票号码：12345678", Assert.Single(shown));
        Assert.False(new OptionsDialog().Repeat("12345678"));
    }

    [Fact]
    public void A_pdf_without_text_reports_no_code()
    {
        List<string> shown;
        string pdf = MakePdf("empty.pdf", new string[0]);
        Assert.False(Import(pdf, out shown));
        Assert.Equal(new[] { "文件【" + pdf + "】未发现二维码" }, shown);
    }

    [Fact]
    public void A_company_without_rules_stops_the_import_with_the_service_error()
    {
        MakePdf("a.pdf", Invoice("12345678"));
        window.Show();
        Get<TextBox>(window, "outputFolderTextBox").Text = Work;
        Get<ComboBox>(window, "companyComboBox").Text = "Delta Co";
        // GenerateButton_Click is private and is invoked through reflection with a null sender.
        List<string> shown = Answering(() => Call(window, "GenerateButton_Click", null, EventArgs.Empty));
        // The first message carries the service's reply for Delta Co's tax number, and the second
        // is the notice that stops the import.
        Assert.Equal(new[] { "返回错误提示信息：税号91500000MA60X1Y2Z3没有开通录入规则", "录入规则错误，无法导入！\r\n请检查日志提示" }, shown);
    }
}
