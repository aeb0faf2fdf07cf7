/*
 * Covers the import window. It checks that the company box is filled from the stored companies and
 * that the last company and folder come back when the window is reopened. The list editor and the
 * folder picker must feed their results back into the window. Generate must check the folder and
 * the company before importing and, in an unregistered copy, must leave every file and record
 * untouched. The last test uses the record store's duplicate check directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class ImportWindowTests : WindowTest
{
    /// <summary>
    /// Shows the window and pumps pending messages so load-time work runs; any message box raised
    /// while opening fails the test.
    /// </summary>
    private static MainForm2 OpenWindow()
    {
        MainForm2 window = new MainForm2();
        Assert.Empty(Answering(() =>
        {
            window.Show();
            Application.DoEvents();
        }));
        return window;
    }

    private static string[] Companies(MainForm2 window)
    {
        ComboBox box = Get<ComboBox>(window, "companyComboBox");
        // GetItemText yields the text the box displays for each item, whatever the item's type.
        return box.Items.Cast<object>().Select(item => box.GetItemText(item)).ToArray();
    }

    [Fact]
    public void Window_lists_the_companies_and_brings_back_the_last_company_and_folder()
    {
        AddCompany("Alpha Co", "91110108MA01A2B3C4");
        AddCompany("Beta Co", "91310115MA1K4D5E6F");
        MainForm2 window = OpenWindow();
        Assert.Equal(new[] { "Alpha Co", "Beta Co" }, Companies(window));
        // With no saved folder, the folder box defaults to the user's documents folder.
        Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Get<TextBox>(window, "outputFolderTextBox").Text);
        Assert.EndsWith("(试用)", window.Text);

        Get<ComboBox>(window, "companyComboBox").Text = "Beta Co";
        Get<TextBox>(window, "outputFolderTextBox").Text = Work;
        // Closing the window saves the chosen company and folder, which the second window reads
        // back.
        window.Close();

        MainForm2 again = OpenWindow();
        Assert.Equal("Beta Co", Get<ComboBox>(again, "companyComboBox").Text);
        Assert.Equal(Work, Get<TextBox>(again, "outputFolderTextBox").Text);
    }

    [Fact]
    public void Edit_list_adds_and_renames_companies_in_the_box()
    {
        AddCompany("Alpha Co", "91110108MA01A2B3C4");
        MainForm2 window = OpenWindow();
        // The second callback handles the dialog that opens: it renames the first row, adds a row
        // and saves.
        Answering(() => Call(window, "EditListButton_Click", null, EventArgs.Empty), dialog =>
        {
            DataGridView grid = Get<DataGridView>(dialog, "companyGrid");
            grid.Rows[0].Cells[0].Value = "Alpha Group";
            grid.Rows.Add("Gamma Co", "91440300MA5F7G8H9J");
            Get<Button>(dialog, "saveButton").PerformClick();
        });
        // The company box is refilled after the dialog closes and shows the renamed company and
        // the new one.
        Assert.Equal(new[] { "Alpha Group", "Gamma Co" }, Companies(window));
    }

    [Fact]
    public void Select_folder_fills_the_folder_box()
    {
        MainForm2 window = OpenWindow();
        // The folder browser is given Work in advance, so accepting the dialog yields that path.
        Get<FolderBrowserDialog>(window, "folderBrowserDialog").SelectedPath = Work;
        Answering(() => Call(window, "SelectFolderButton_Click", null, EventArgs.Empty), dialog => dialog.AcceptButton.PerformClick());
        Assert.Equal(Work, Get<TextBox>(window, "outputFolderTextBox").Text);
    }

    [Fact]
    public void Generate_asks_for_an_existing_folder_and_then_for_a_company()
    {
        MainForm2 window = OpenWindow();
        // A folder that does not exist is refused first; only once the folder is valid does a
        // blank company name get its own message.
        Get<TextBox>(window, "outputFolderTextBox").Text = Path.Combine(Work, "missing");
        Assert.Equal(new[] { "选择电子票据文件要存放的目录！" }, Answering(() => Call(window, "GenerateButton_Click", null, EventArgs.Empty)));
        Get<TextBox>(window, "outputFolderTextBox").Text = Work;
        Get<ComboBox>(window, "companyComboBox").Text = " ";
        Assert.Equal(new[] { "请输入导出的目录名称！" }, Answering(() => Call(window, "GenerateButton_Click", null, EventArgs.Empty)));
    }

    [Fact]
    public void Generate_in_this_unregistered_copy_leaves_every_file_and_keeps_the_settings()
    {
        AddCompany("Alpha Co", "91110108MA01A2B3C4");
        string pdf = MakePdf("invoice.pdf", Invoice("12345678"));
        MainForm2 window = OpenWindow();
        Get<TextBox>(window, "outputFolderTextBox").Text = Work;
        Get<ComboBox>(window, "companyComboBox").Text = "Alpha Co";
        // The summary reports zero duplicates and zero files without a code, yet the PDF stays in
        // place and no record is stored.
        Assert.Equal(new[] { "处理了0个重复文件,及0个没有二维码的文件" }, Answering(() => Call(window, "GenerateButton_Click", null, EventArgs.Empty)));
        Assert.True(File.Exists(pdf));
        Assert.False(new OptionsDialog().Repeat("12345678"));
        // The company and folder chosen before Generate are still saved afterwards.
        ConfigStore config = new ConfigStore();
        Assert.Equal("Alpha Co", config.GetCompanyName());
        Assert.Equal(Work, config.GetOutputFolder());
    }

    [Fact]
    public void Record_store_finds_a_duplicate_number_and_forgets_a_deleted_record()
    {
        // OptionsDialog serves here only as the record store, and all three calls work by the
        // invoice number set through Settings.SetTitle.
        OptionsDialog store = new OptionsDialog();
        Settings invoice = new Settings();
        invoice.SetTitle("12345678");
        Assert.False(store.Repeat("12345678"));
        Assert.True(store.InsGSRecord(invoice));
        Assert.True(store.Repeat("12345678"));
        store.DelGSRecord("12345678");
        Assert.False(store.Repeat("12345678"));
    }
}
