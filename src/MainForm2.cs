/*
 * Imports invoice PDFs from a chosen folder into a record store and files them away.
 * GenerateButton_Click first loads per-field regex rules from a web service into two panels. It
 * then calls ProcessPdf for each top-level PDF: that reads the first page's text, has ParseInvoice
 * fill a Settings object, rejects duplicates, inserts the record and copies the PDF into an
 * archive folder. Both panels are read by child index: the text box at index i in fieldPanel names
 * the field whose patterns sit in the combo box at index i in regexPanel. The shared ConfigStore
 * supplies company name and output folder on load and is saved after every run and on closing.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

public sealed class MainForm2 : Form
{
    private int counter;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    private System.Windows.Forms.ImageList imageList;
    private System.Windows.Forms.TextBox outputFolderTextBox;
    private System.Windows.Forms.Button generateButton;
    private System.Windows.Forms.Button selectFolderButton;
    private System.Windows.Forms.Label executeLabel;
    private System.Windows.Forms.Panel regexPanel;
    private System.Windows.Forms.ComboBox regexComboBox1;
    private System.Windows.Forms.ComboBox regexComboBox2;
    private System.Windows.Forms.ComboBox regexComboBox3;
    private System.Windows.Forms.ComboBox regexComboBox4;
    private System.Windows.Forms.ComboBox regexComboBox5;
    private System.Windows.Forms.Panel fieldPanel;
    private System.Windows.Forms.TextBox fieldTextBox1;
    private System.Windows.Forms.TextBox fieldTextBox2;
    private System.Windows.Forms.TextBox fieldTextBox3;
    private System.Windows.Forms.TextBox fieldTextBox4;
    private System.Windows.Forms.TextBox fieldTextBox5;
    private System.Windows.Forms.Label fromLabel;
    private System.Windows.Forms.Button closeButton;
    private System.Windows.Forms.Label hintLabel;
    private System.Windows.Forms.ProgressBar progressBar1;
    private System.Windows.Forms.Label taxNumberLabel;
    private System.Windows.Forms.GroupBox accountGroupBox;
    private System.Windows.Forms.Label accountLabel;
    private System.Windows.Forms.Button editListButton;
    private System.Windows.Forms.ComboBox companyComboBox;
    /// <summary>
    /// Shared settings store. RefreshFields reads company name and output folder from it, and the
    /// XML folder button saves into it at once. The run and the closing handler write both values
    /// back before saving. ParseInvoice and LoadRegexRules also read the company name and tax
    /// number from it.
    /// </summary>
    private ConfigStore config = new ConfigStore();

    public MainForm2()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Companies are bound first and RefreshFields runs after. That way the saved company name goes
    /// into the box after the binding and the cleared selection in LoadCompanies are done.
    /// </summary>
    private void MainForm2_Load(object sender, EventArgs e)
    {
        LoadCompanies();
        RefreshFields();
        counter = 0;

    }

    private void MainForm2_Shown(object sender, EventArgs e)
    {
        // The hint is made visible only when no current company is set. A registered copy then
        // hides it again in the else branch, even when no company is set.
        if (AppState.CurrentCompany == null)
        {
            hintLabel.Visible = true;
        }
        // An unregistered copy gets a fixed suffix, decoded from UTF-8 bytes, appended to the
        // title. Its hint keeps whatever visibility the first check gave it.
        if (!LicenseChecker.IsRegistered())
        {
            Text = Text + "  (" + Encoding.UTF8.GetString(new byte[] { 0xE8, 0xAF, 0x95, 0xE7, 0x94, 0xA8 }) + ")";
        }
        else
        {
            hintLabel.Visible = false;
        }
    }

    private void MainForm2_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Any failure while saving is swallowed, so closing goes ahead and the current values are
        // not persisted.
        try
        {
            config.SetCompanyName(companyComboBox.Text);
            config.SetOutputFolder(outputFolderTextBox.Text);

            config.Save();
        }
        catch { }
    }

    private void ExitButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void Link_MouseEnter(object sender, EventArgs e)
    {
        this.Cursor = Cursors.Hand;
    }

    private void Link_MouseLeave(object sender, EventArgs e)
    {
        this.Cursor = Cursors.Default;
    }

    private void Link_Click(object sender, EventArgs e)
    {
        System.Diagnostics.Process.Start(StringLookup.Get(-1542709211));
    }

    public void RefreshFields()
    {
        try
        {
            // An empty or missing saved output folder falls back to SpecialFolder.Personal. A
            // failure reading the settings is shown as a warning instead of propagating, and
            // fields not yet assigned keep their text.
            var outputFolder = config.GetOutputFolder();
            companyComboBox.Text = config.GetCompanyName();
            outputFolderTextBox.Text = string.IsNullOrEmpty(outputFolder) ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) : outputFolder;
        }
        catch (Exception ex)
        {
            MessageBox.Show("导出的目录名称不正确！" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

    }

    private void SelectXmlFolderButton_Click(object sender, EventArgs e)
    {
        // Unlike the output folder, the chosen XML folder is saved to the store straight away.
        folderBrowserDialog.Description = "请选择电子票据XML文件的目录！";
        if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
        {
            config.SetXmlFolder(folderBrowserDialog.SelectedPath);
            config.Save();
        }
    }

    /// <summary>
    /// Only one specific stored company name triggers the check; for any other name the method
    /// returns true. If that company has no XML folder, or the folder no longer exists, the setup
    /// dialog is shown and false is returned. This happens even if the dialog sets a folder, so a
    /// caller has to check again.
    /// </summary>
    private bool CheckXmlFolder()
    {
        bool result = true;
        if (config.GetCompanyName() == "中*二**局(本市)支行")
        {
            string xmlFolder = config.GetXmlFolder();
            if (string.IsNullOrEmpty(xmlFolder) || !Directory.Exists(xmlFolder))
            {
                MessageBox.Show("首次使用本功能您需要选择一个【微信随手记】安装所在的文档目录！\r\n例如：\r\nC:\\Users\\Administrator\\AppData\\Roaming\\Tencent\\WeChat\\WeChat Files\\wxid_A5A947A9A3A4742\\Msg\\FileStorage\\File\\2019-08", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                FolderSetupDialog setupDialog = new FolderSetupDialog();
                setupDialog.ShowDialog();
                return false;
            }
        }
        return result;
    }

    /// <summary>
    /// Returns true at once for a registered copy. Otherwise a fresh OptionsDialog decides: a true
    /// from CheckActivation yields false (after a trial notice when IsTrialPeriod holds), and a
    /// false yields true. GenerateButton_Click calls this once per file, so an unregistered copy
    /// repeats the check and any notice for every file. Each file refused here stays in the source
    /// folder and is not counted.
    /// </summary>
    private bool CanProcess()
    {
        bool allowed = false;
        bool needsCheck = true;
        if (LicenseChecker.IsRegistered())
        {
            needsCheck = false;
            allowed = true;
        }
        if (needsCheck)
        {
            OptionsDialog optionsDialog = new OptionsDialog();
            if (optionsDialog.CheckActivation())
            {
                if (LicenseChecker.IsTrialPeriod())
                {
                    MessageBox.Show("您没有注册，系统允许本月内免费使用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                allowed = false;
            }
            else
            {
                allowed = true;
            }
        }
        return allowed;
    }

    private void SelectFolderButton_Click(object sender, EventArgs e)
    {
        // Only the text box changes here; the folder reaches the store when a run finishes or the
        // form closes.
        folderBrowserDialog.Description = "请选择生成的PDF文件要存放的目录！";
        if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
        {
            outputFolderTextBox.Text = folderBrowserDialog.SelectedPath;
        }
    }

    private void GenerateButton_Click(object sender, EventArgs e)
    {
        //转换PDF 
        try
        {
            // The output folder must exist before the company name is checked. On either early
            // return the finally block still saves both values.
            if (!Directory.Exists(outputFolderTextBox.Text))
            {
                MessageBox.Show("选择电子票据文件要存放的目录！");
                return;
            }
            if (companyComboBox.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请输入导出的目录名称！");
                companyComboBox.Focus();
                return;
            }
            config.SetCompanyName(companyComboBox.Text);
            string repeatFolder = Path.Combine(outputFolderTextBox.Text, "重复导入");
            string noCodeFolder = Path.Combine(outputFolderTextBox.Text, "无二维码");
            DirectoryInfo directory = new DirectoryInfo(outputFolderTextBox.Text);
            // GetFiles scans only the top level, so files already moved into the two subfolders
            // are not picked up by a later run. A folder with no PDFs ends the run without a
            // message.
            var files = directory.GetFiles("*.pdf");//只获取PDF文件
            if (files.Length > 0)
            {
                // Rules are fetched once per run and only when there is at least one PDF. A failed
                // fetch stops before any file is touched.
                if (!LoadRegexRules())
                {
                    MessageBox.Show("录入规则错误，无法导入！\r\n请检查日志提示");
                    return;
                }
                int successCount = 0;
                int failCount = 0;
                // The bar starts at 1 with Maximum equal to the file count. It is advanced before
                // each allowed file and clamped by Math.Min, so with 3 files it shows 2, 3, 3.
                progressBar1.Minimum = 1;
                progressBar1.Value = 1;
                progressBar1.Maximum = files.Length;

                foreach (FileInfo file in files)
                {
                    // When CanProcess refuses, the file is skipped without advancing the bar or
                    // touching either count.
                    if (CanProcess())
                    {
                        //处理文件
                        progressBar1.Value = Math.Min(progressBar1.Value + 1, progressBar1.Maximum);
                        progressBar1.Refresh();
                        // Every processed file leaves the source folder: an imported one for the
                        // repeat folder, any other for the no-code folder. File.Move throws if the
                        // subfolder already holds that name, and the catch below then ends the
                        // whole run; files moved before that stay moved.
                        if (ProcessPdf(file.FullName))
                        {
                            DirectoryHelper.EnsureExists(repeatFolder);
                            File.Move(file.FullName, Path.Combine(repeatFolder, file.Name));
                            successCount++;
                        }
                        else
                        {
                            DirectoryHelper.EnsureExists(noCodeFolder);
                            File.Move(file.FullName, Path.Combine(noCodeFolder, file.Name));
                            failCount++;
                        }
                    }
                }
                // successCount holds files ProcessPdf imported; failCount holds every other file
                // that was processed, including duplicates and files whose title could not be
                // parsed.
                MessageBox.Show("处理了" + successCount.ToString() + "个重复文件,及" + failCount.ToString() + "个没有二维码的文件");
            }

        }
        catch (Exception ex)
        {
            // Exceptions from rule loading, the folder scan, ProcessPdf or a move all end up as
            // this single warning.
            MessageBox.Show("微信导出PDF文件出现异常" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        finally
        {
            // Runs on every exit path, including the validation returns, so the current company
            // name and folder are persisted even when nothing was processed.
            config.SetCompanyName(companyComboBox.Text);
            config.SetOutputFolder(outputFolderTextBox.Text);
            config.Save();
        }

    }

    /// <summary>
    /// Returns true only when every step succeeds: the first page yields text, a title is parsed,
    /// the title is not already stored, InsGSRecord succeeds and the archive copy succeeds. A
    /// duplicate, an empty title or a failed insert returns false.
    /// </summary>
    public bool ProcessPdf(string filePath)
    {
        //读取PDF文件 
        bool result = false;
        try
        {
            Spire.Pdf.PdfDocument document = new Spire.Pdf.PdfDocument(filePath);
            string pageText;
            try
            {
                pageText = document.Pages[0].ExtractText();
            }
            finally
            {
                // Closing sits in finally, so the document is closed and disposed even when
                // ExtractText throws.
                document.Close();
                document.Dispose();
            }
            if (pageText.Length > 0)
            {
                Settings invoice = ParseInvoice(pageText);
                if (invoice.GetTitle() != string.Empty)
                {
                    OptionsDialog invoiceStore = new OptionsDialog();
                    if (invoiceStore.Repeat(invoice.GetTitle()))
                    {
                        MessageBox.Show("发票号码：" + invoice.GetTitle() + " 已经存在，不能重复录入数据库", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // The region is the first seven characters of the formatted number. For
                        // example, "12345678" becomes "1234-56-78" in ParseInvoice and gives
                        // region "1234-56". A summary of seven characters or fewer leaves the
                        // region as Settings already holds it.
                        if (invoice.GetSummary().Length > 7)
                        {
                            invoice.SetRegion(invoice.GetSummary().Substring(0, 7));
                        }
                        //继续录入
                        if (invoiceStore.InsGSRecord(invoice))
                        {
                            // The archive path is PdfFolder, then region, then title plus ".pdf".
                            // File.Copy does not overwrite, so an existing archive file throws
                            // IOException.
                            var archiveFolder = Path.Combine(ConfigStore.PdfFolder, invoice.GetRegion());
                            DirectoryHelper.EnsureExists(archiveFolder);
                            var archivePath = Path.Combine(archiveFolder, invoice.GetTitle() + ".pdf");
                            try
                            {
                                File.Copy(filePath, archivePath);//复制到PDF文件下面
                                result = true;
                            }
                            catch (IOException ex)
                            {
                                // The record was already inserted, so it is deleted again to keep
                                // store and archive in step. Only IOException is handled here; any
                                // other copy failure reaches the outer catch.
                                result = false;
                                //移动失败删除纪录
                                invoiceStore.DelGSRecord(invoice.GetTitle());
                                MessageBox.Show("重复的发票号码：" + invoice.GetTitle() + " \n 相同号码的发票只允许保留一个，请检是否上传了已经报销的票据。\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);


                            }
                        }
                    }

                }
            }
            else
            {
                //无二维码
                MessageBox.Show("文件【" + filePath + "】未发现二维码", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
        }
        catch (Exception ex)
        {
            result = false;
            // The original exception is replaced by a plain Exception carrying only its message.
            // GenerateButton_Click catches it, which ends the run.
            throw new Exception("查找和处理二维码文件出现异常" + ex.Message);
        }
        return result;
    }


    /// <summary>
    /// Builds the token from the store's tax number plus AppConfig.ServiceSuffix, encrypted with
    /// Crypto.Key, and asks the web service for field rules. Row i of the first returned table
    /// renames field text box i and fills combo box i with its non-empty regex1 to regex4 columns.
    /// Returns true if any row supplied at least one pattern. Boxes past the last row keep their
    /// current text and patterns.
    /// </summary>
    private bool LoadRegexRules()
    {
        bool result = false;
        try
        {
            this.Cursor = Cursors.WaitCursor;
            //生成校验码
            string token = config.GetTaxNumber() + AppConfig.ServiceSuffix;
            token = Crypto.Encrypt(token, Crypto.Key);
            OcrRegexService service = new OcrRegexService();
            DataSet dataSet = service.GetUser_OCR_Regex(token);
            // Remove(1) keeps just the first character, so only a name starting with "F" counts as
            // success; any other name is shown as an error. An empty name makes Remove throw,
            // which the catch reports as a failure.
            if (dataSet.DataSetName.Remove(1) == "F")
            {
                if (dataSet.Tables.Count > 0)
                {
                    DataTable table = dataSet.Tables[0];
                    // Each panel holds five controls, so a sixth row throws on Controls[i]. A
                    // missing column name throws too. Either way the whole load returns false,
                    // even after earlier rows succeeded.
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        string key = table.Rows[i]["key"].ToString();
                        string regex1 = table.Rows[i]["regex1"].ToString();
                        string regex2 = table.Rows[i]["regex2"].ToString();
                        string regex3 = table.Rows[i]["regex3"].ToString();
                        string regex4 = table.Rows[i]["regex4"].ToString();
                        ((TextBox)fieldPanel.Controls[i]).Text = key;
                        ComboBox regexBox = ((ComboBox)regexPanel.Controls[i]);
                        // Clearing first drops the designer's sample patterns, so a row whose four
                        // columns are all empty leaves its box with no patterns.
                        regexBox.Items.Clear();
                        if (!string.IsNullOrEmpty(regex1))
                        {
                            result = true;
                            regexBox.Items.Add(regex1);
                        }
                        if (!string.IsNullOrEmpty(regex2))
                        {
                            result = true;
                            regexBox.Items.Add(regex2);
                        }
                        if (!string.IsNullOrEmpty(regex3))
                        {
                            result = true;
                            regexBox.Items.Add(regex3);
                        }
                        if (!string.IsNullOrEmpty(regex4))
                        {
                            result = true;
                            regexBox.Items.Add(regex4);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("返回错误提示信息：" + dataSet.DataSetName + "");
            }
        }
        catch (Exception ex)
        {
            // The cursor is reset both here and after the try, so every exit restores the default
            // cursor.
            this.Cursor = Cursors.Default;
            result = false;

            MessageBox.Show("当您看到本提示并且导出的文件没有二维码信息，请检查本单位是否已经在账管家系统开通电子发票服务…\r\n错误信息：" + ex.Message);
        }
        this.Cursor = Cursors.Default;
        return result;
    }

    /// <summary>
    /// Walks the field boxes by index and uses each box's exact text to choose a case. Where the
    /// case uses the combo box at the same index, its patterns are tried against the page text in
    /// list order and the first match wins. The value is taken from the named group "p2", which is
    /// empty when a pattern lacks that group. Results go into Settings: code as title, number as
    /// summary, company name as subtitle, amount as category and check code as code.
    /// </summary>
    private Settings ParseInvoice(string text)
    {
        Settings invoice = new Settings();
        for (int index = 0; index < fieldPanel.Controls.Count; index++)
        {
            string value;
            TextBox fieldBox = (TextBox)(fieldPanel.Controls[index]);
            fieldBox.Tag = fieldBox.Text;//将名称提取出来
            // Blank names are skipped, but the switch compares the untrimmed text, so a name with
            // surrounding spaces matches no case.
            if (fieldBox.Text.Trim() != string.Empty)
            {
                value = string.Empty;
                Match match = null;
                switch (fieldBox.Text)
                {
                    case "发票代码":
                        //取出发票代码
                        ComboBox codeBox = (ComboBox)regexPanel.Controls[index];
                        for (int b = 0; b < codeBox.Items.Count; b++)
                        {
                            match = Regex.Match(text, codeBox.Items[b].ToString());
                            if (match.Success)
                            {
                                value = match.Groups["p2"].Value;//得到文本值
                                invoice.SetTitle(value);
                                break;
                            }
                        }
                        break;
                    case "发票号码":
                        //取出发票号码
                        ComboBox numberBox = (ComboBox)regexPanel.Controls[index];
                        for (int c = 0; c < numberBox.Items.Count; c++)
                        {
                            match = Regex.Match(text, numberBox.Items[c].ToString());
                            if (match.Success)
                            {
                                value = match.Groups["p2"].Value;//得到文本值
                                value = value.Replace("Code", string.Empty);
                                value = value.Replace("Invoice", string.Empty);
                                value = value.Replace("Number", string.Empty);
                                value = value.Replace(":", string.Empty);
                                // The two inserts need at least six characters after stripping, or
                                // Insert throws and ProcessPdf rethrows. For example, "12345678"
                                // becomes "1234-5678", then "1234-56-78".
                                value = value.Insert(4, "-");
                                value = value.Insert(7, "-");
                                invoice.SetSummary(value);
                                break;
                            }
                        }
                        break;
                    case "管理人":
                        // Both preset boxes carry this name, so by default the subtitle is set
                        // twice to the same company name.
                        invoice.SetSubtitle(config.GetCompanyName());
                        break;
                    case "发票金额":

                        ComboBox amountBox = (ComboBox)regexPanel.Controls[index];
                        for (int d = 0; d < amountBox.Items.Count; d++)
                        {
                            match = Regex.Match(text, amountBox.Items[d].ToString());
                            if (match.Success)
                            {
                                value = match.Groups["p2"].Value;//得到文本值
                                // Each Replace removes every occurrence, including ones inside
                                // longer words.
                                value = value.Replace("Amount", string.Empty);
                                value = value.Replace("No", string.Empty);
                                value = value.Replace("Tax", string.Empty);
                                value = value.Replace("Information", string.Empty);
                                // If the first capture is the company name itself, the next match
                                // of the same pattern is used instead. If there is no next match,
                                // no category is set.
                                if (value == config.GetCompanyName())
                                {
                                    value = string.Empty;
                                    match = match.NextMatch();
                                    if (match.Success)
                                    {
                                        value = match.Groups["p2"].Value;
                                        value = value.Replace("Amount", string.Empty);
                                        value = value.Replace("No", string.Empty);
                                        value = value.Replace("Tax", string.Empty);
                                        value = value.Replace("Information", string.Empty);

                                        invoice.SetCategory(value);
                                    }
                                }
                                else
                                {
                                    invoice.SetCategory(value);
                                }
                                break;
                            }
                        }
                        break;
                    case "CK码":

                        // Uses a fixed pattern instead of a combo box. It keeps the largest of the
                        // first match and up to 50 further ones as a decimal, so captures "120",
                        // "75", "300" give "300". A capture containing letters makes
                        // Convert.ToDecimal throw, which ProcessPdf rethrows.
                        match = Regex.Match(text, "Check Code: (?<p2>[0-9a-z]+)");
                        if (match.Success)
                        {
                            decimal maxValue = Convert.ToDecimal(match.Groups["p2"].Value);
                            for (int n = 0; n < 50; n++)
                            {
                                match = match.NextMatch();
                                if (!match.Success)
                                {
                                    break;
                                }
                                decimal current = Convert.ToDecimal(match.Groups["p2"].Value);
                                if (maxValue < current)
                                {
                                    maxValue = current;
                                }
                            }
                            invoice.SetCode(maxValue.ToString());
                        }
                        break;
                }
            }
        }
        return invoice;
    }

    private void RefreshProgress()
    {
        progressBar1.Refresh();
    }

    private void AboutButton_Click(object sender, EventArgs e)
    {

        AboutDialog aboutDialog = new AboutDialog();
        aboutDialog.ShowDialog();

    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// The list is rebound after the modal dialog closes, and LoadCompanies clears the current
    /// selection.
    /// </summary>
    private void EditListButton_Click(object sender, EventArgs e)
    {
        EditListDialog editDialog = new EditListDialog();
        editDialog.ShowDialog();
        LoadCompanies();
    }

    /// <summary>
    /// Binds the table returned for "F", showing GM_COM_NAME and carrying GM_COM_NSRSBH as each
    /// item's value. SelectedIndex -1 leaves no item selected, so the text comes from RefreshFields
    /// or the user.
    /// </summary>
    private void LoadCompanies()
    {
        DataAccess dataAccess = new DataAccess();
        DataTable companies = dataAccess.GetUsertitl("F");
        BindingSource bindingSource = new BindingSource();
        bindingSource.DataSource = companies;

        companyComboBox.DisplayMember = "GM_COM_NAME";
        companyComboBox.ValueMember = "GM_COM_NSRSBH";
        companyComboBox.DataSource = bindingSource;
        companyComboBox.SelectedIndex = -1;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region 
    /// <summary>
    /// Adds five text boxes to fieldPanel and five combo boxes to regexPanel in matching order.
    /// That order gives the index pairing LoadRegexRules and ParseInvoice rely on. Their preset
    /// names and patterns apply until a rule load replaces them. Both panels sit below the
    /// 310-pixel client height, so they hold the rules without being visible.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm2));
        this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
        this.imageList = new System.Windows.Forms.ImageList(this.components);
        this.outputFolderTextBox = new System.Windows.Forms.TextBox();
        this.selectFolderButton = new System.Windows.Forms.Button();
        this.executeLabel = new System.Windows.Forms.Label();
        this.regexPanel = new System.Windows.Forms.Panel();
        this.regexComboBox1 = new System.Windows.Forms.ComboBox();
        this.regexComboBox2 = new System.Windows.Forms.ComboBox();
        this.regexComboBox3 = new System.Windows.Forms.ComboBox();
        this.regexComboBox4 = new System.Windows.Forms.ComboBox();
        this.regexComboBox5 = new System.Windows.Forms.ComboBox();
        this.fieldPanel = new System.Windows.Forms.Panel();
        this.fieldTextBox1 = new System.Windows.Forms.TextBox();
        this.fieldTextBox2 = new System.Windows.Forms.TextBox();
        this.fieldTextBox3 = new System.Windows.Forms.TextBox();
        this.fieldTextBox4 = new System.Windows.Forms.TextBox();
        this.fieldTextBox5 = new System.Windows.Forms.TextBox();
        this.fromLabel = new System.Windows.Forms.Label();
        this.closeButton = new System.Windows.Forms.Button();
        this.hintLabel = new System.Windows.Forms.Label();
        this.progressBar1 = new System.Windows.Forms.ProgressBar();
        this.taxNumberLabel = new System.Windows.Forms.Label();
        this.accountGroupBox = new System.Windows.Forms.GroupBox();
        this.accountLabel = new System.Windows.Forms.Label();
        this.editListButton = new System.Windows.Forms.Button();
        this.generateButton = new System.Windows.Forms.Button();
        this.companyComboBox = new System.Windows.Forms.ComboBox();
        this.regexPanel.SuspendLayout();
        this.fieldPanel.SuspendLayout();
        this.accountGroupBox.SuspendLayout();
        this.SuspendLayout();
        // 
        // folderBrowserDialog1
        // 
        this.folderBrowserDialog.Description = "选择已经归档的电子票据文件(.pdf)所保存的一个目录，例如：D:\\2019电子票据";
        this.folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
        // 
        // imageList1
        // 
        this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
        this.imageList.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList.Images.SetKeyName(0, "计算机.png");
        this.imageList.Images.SetKeyName(1, "1 M2典型软画 Media 素材.jpg");
        // 
        // textBox2
        // 
        this.outputFolderTextBox.Location = new System.Drawing.Point(97, 12);
        this.outputFolderTextBox.Multiline = true;
        this.outputFolderTextBox.Name = "textBox2";
        this.outputFolderTextBox.Size = new System.Drawing.Size(379, 66);
        this.outputFolderTextBox.TabIndex = 2;
        this.outputFolderTextBox.Text = "这里可以输入文件的路径\r\n（例如：D:\\44\r\n或者通过选择文件夹进行写入）";
        // 
        // button4
        // 
        this.selectFolderButton.BackColor = System.Drawing.Color.FromArgb(64, 139, 234);
        this.selectFolderButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.selectFolderButton.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.selectFolderButton.ForeColor = System.Drawing.Color.White;
        this.selectFolderButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.selectFolderButton.Location = new System.Drawing.Point(16, 12);
        this.selectFolderButton.Name = "button4";
        this.selectFolderButton.Size = new System.Drawing.Size(75, 66);
        this.selectFolderButton.TabIndex = 18;
        this.selectFolderButton.Text = "选择目录";
        this.selectFolderButton.UseVisualStyleBackColor = false;
        this.selectFolderButton.Click += new System.EventHandler(this.SelectFolderButton_Click);
        // 
        // label5
        // 
        this.executeLabel.AutoSize = true;
        this.executeLabel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.executeLabel.Location = new System.Drawing.Point(12, 177);
        this.executeLabel.Name = "label5";
        this.executeLabel.Size = new System.Drawing.Size(51, 20);
        this.executeLabel.TabIndex = 37;
        this.executeLabel.Text = "执行：";
        // 
        // panel2
        // 
        this.regexPanel.Controls.Add(this.regexComboBox1);
        this.regexPanel.Controls.Add(this.regexComboBox2);
        this.regexPanel.Controls.Add(this.regexComboBox3);
        this.regexPanel.Controls.Add(this.regexComboBox4);
        this.regexPanel.Controls.Add(this.regexComboBox5);
        this.regexPanel.Location = new System.Drawing.Point(183, 321);
        this.regexPanel.Name = "panel2";
        this.regexPanel.Size = new System.Drawing.Size(199, 168);
        this.regexPanel.TabIndex = 62;
        // 
        // comboBox5
        // 
        this.regexComboBox1.FormattingEnabled = true;
        this.regexComboBox1.Items.AddRange(new object[] {
        "E-Invoice      ([0-9]*)",
        "([0-9]+) 1(7|5) ([0-9]+)",
        "           ([0-9]+)     "});
        this.regexComboBox1.Location = new System.Drawing.Point(3, 3);
        this.regexComboBox1.Name = "comboBox5";
        this.regexComboBox1.Size = new System.Drawing.Size(189, 20);
        this.regexComboBox1.TabIndex = 52;
        // 
        // comboBox4
        // 
        this.regexComboBox2.FormattingEnabled = true;
        this.regexComboBox2.Items.AddRange(new object[] {
        "Invoice No:([0-9]+)",
        "Invoice No:  ([0-9]*)"});
        this.regexComboBox2.Location = new System.Drawing.Point(3, 33);
        this.regexComboBox2.Name = "comboBox4";
        this.regexComboBox2.Size = new System.Drawing.Size(189, 20);
        this.regexComboBox2.TabIndex = 53;
        // 
        // comboBox3
        // 
        this.regexComboBox3.FormattingEnabled = true;
        this.regexComboBox3.Items.AddRange(new object[] {
        "Invoice"});
        this.regexComboBox3.Location = new System.Drawing.Point(3, 63);
        this.regexComboBox3.Name = "comboBox3";
        this.regexComboBox3.Size = new System.Drawing.Size(189, 20);
        this.regexComboBox3.TabIndex = 54;
        // 
        // comboBox2
        // 
        this.regexComboBox4.FormattingEnabled = true;
        this.regexComboBox4.Items.AddRange(new object[] {
        "Check Code: ([0-9a-z]+)"});
        this.regexComboBox4.Location = new System.Drawing.Point(3, 94);
        this.regexComboBox4.Name = "comboBox2";
        this.regexComboBox4.Size = new System.Drawing.Size(189, 20);
        this.regexComboBox4.TabIndex = 55;
        // 
        // comboBox1
        // 
        this.regexComboBox5.FormattingEnabled = true;
        this.regexComboBox5.Items.AddRange(new object[] {
        "Invoice"});
        this.regexComboBox5.Location = new System.Drawing.Point(3, 125);
        this.regexComboBox5.Name = "comboBox1";
        this.regexComboBox5.Size = new System.Drawing.Size(189, 20);
        this.regexComboBox5.TabIndex = 56;
        // 
        // panel1
        // 
        this.fieldPanel.Controls.Add(this.fieldTextBox1);
        this.fieldPanel.Controls.Add(this.fieldTextBox2);
        this.fieldPanel.Controls.Add(this.fieldTextBox3);
        this.fieldPanel.Controls.Add(this.fieldTextBox4);
        this.fieldPanel.Controls.Add(this.fieldTextBox5);
        this.fieldPanel.Location = new System.Drawing.Point(54, 319);
        this.fieldPanel.Name = "panel1";
        this.fieldPanel.Size = new System.Drawing.Size(113, 170);
        this.fieldPanel.TabIndex = 61;
        // 
        // textBox3
        // 
        this.fieldTextBox1.Location = new System.Drawing.Point(3, 3);
        this.fieldTextBox1.Name = "textBox3";
        this.fieldTextBox1.Size = new System.Drawing.Size(108, 21);
        this.fieldTextBox1.TabIndex = 47;
        this.fieldTextBox1.Text = "发票代码";
        // 
        // textBox4
        // 
        this.fieldTextBox2.Location = new System.Drawing.Point(3, 34);
        this.fieldTextBox2.Name = "textBox4";
        this.fieldTextBox2.Size = new System.Drawing.Size(108, 21);
        this.fieldTextBox2.TabIndex = 48;
        this.fieldTextBox2.Text = "发票号码";
        // 
        // textBox5
        // 
        this.fieldTextBox3.Location = new System.Drawing.Point(3, 65);
        this.fieldTextBox3.Name = "textBox5";
        this.fieldTextBox3.Size = new System.Drawing.Size(108, 21);
        this.fieldTextBox3.TabIndex = 49;
        this.fieldTextBox3.Text = "管理人";
        // 
        // textBox6
        // 
        this.fieldTextBox4.Location = new System.Drawing.Point(3, 96);
        this.fieldTextBox4.Name = "textBox6";
        this.fieldTextBox4.Size = new System.Drawing.Size(108, 21);
        this.fieldTextBox4.TabIndex = 50;
        this.fieldTextBox4.Text = "发票金额";
        // 
        // textBox7
        // 
        this.fieldTextBox5.Location = new System.Drawing.Point(3, 127);
        this.fieldTextBox5.Name = "textBox7";
        this.fieldTextBox5.Size = new System.Drawing.Size(108, 21);
        this.fieldTextBox5.TabIndex = 51;
        this.fieldTextBox5.Text = "管理人";
        // 
        // label2
        // 
        this.fromLabel.AutoSize = true;
        this.fromLabel.Location = new System.Drawing.Point(262, 322);
        this.fromLabel.Name = "label2";
        this.fromLabel.Size = new System.Drawing.Size(23, 12);
        this.fromLabel.TabIndex = 60;
        this.fromLabel.Text = "从";
        // 
        // button1
        // 
        this.closeButton.Location = new System.Drawing.Point(482, 269);
        this.closeButton.Name = "button1";
        this.closeButton.Size = new System.Drawing.Size(75, 33);
        this.closeButton.TabIndex = 63;
        this.closeButton.Text = "关闭(&C)";
        this.closeButton.UseVisualStyleBackColor = true;
        this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
        // 
        // label1
        // 
        this.hintLabel.AutoSize = true;
        this.hintLabel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.hintLabel.ForeColor = System.Drawing.SystemColors.Highlight;
        this.hintLabel.Location = new System.Drawing.Point(13, 274);
        this.hintLabel.Name = "label1";
        this.hintLabel.Size = new System.Drawing.Size(402, 17);
        this.hintLabel.TabIndex = 64;
        this.hintLabel.Text = "如果标题栏没有任何企业名称，请单击右侧详细选择进行设置。";
        // 
        // progressBar1
        // 
        this.progressBar1.Location = new System.Drawing.Point(16, 200);
        this.progressBar1.Name = "progressBar1";
        this.progressBar1.Size = new System.Drawing.Size(541, 51);
        this.progressBar1.TabIndex = 65;
        // 
        // label6
        // 
        this.taxNumberLabel.AutoSize = true;
        this.taxNumberLabel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.taxNumberLabel.Location = new System.Drawing.Point(20, 29);
        this.taxNumberLabel.Name = "label6";
        this.taxNumberLabel.Size = new System.Drawing.Size(80, 17);
        this.taxNumberLabel.TabIndex = 87;
        this.taxNumberLabel.Text = "公司税号：";
        // 
        // groupBox1
        // 
        this.accountGroupBox.Controls.Add(this.companyComboBox);
        this.accountGroupBox.Controls.Add(this.editListButton);
        this.accountGroupBox.Controls.Add(this.accountLabel);
        this.accountGroupBox.Controls.Add(this.taxNumberLabel);
        this.accountGroupBox.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.accountGroupBox.Location = new System.Drawing.Point(16, 94);
        this.accountGroupBox.Name = "groupBox1";
        this.accountGroupBox.Size = new System.Drawing.Size(541, 80);
        this.accountGroupBox.TabIndex = 89;
        this.accountGroupBox.TabStop = false;
        this.accountGroupBox.Text = "帐套类型选择";
        // 
        // label8
        // 
        this.accountLabel.AutoSize = true;
        this.accountLabel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.accountLabel.Location = new System.Drawing.Point(6, 51);
        this.accountLabel.Name = "label8";
        this.accountLabel.Size = new System.Drawing.Size(100, 17);
        this.accountLabel.TabIndex = 89;
        this.accountLabel.Text = "帐套(单位名)：";
        // 
        // button3
        // 
        this.editListButton.Cursor = System.Windows.Forms.Cursors.Hand;
        this.editListButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.editListButton.Image = ((System.Drawing.Image)(resources.GetObject("button3.Image")));
        this.editListButton.Location = new System.Drawing.Point(501, 30);
        this.editListButton.Name = "button3";
        this.editListButton.Size = new System.Drawing.Size(34, 29);
        this.editListButton.TabIndex = 90;
        this.editListButton.UseVisualStyleBackColor = true;
        this.editListButton.Click += new System.EventHandler(this.EditListButton_Click);
        // 
        // button2
        // 
        this.generateButton.BackColor = System.Drawing.Color.FromArgb(94, 186, 115);
        this.generateButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.generateButton.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.generateButton.ForeColor = System.Drawing.Color.White;
        this.generateButton.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
        this.generateButton.Location = new System.Drawing.Point(482, 12);
        this.generateButton.Name = "button2";
        this.generateButton.Size = new System.Drawing.Size(75, 66);
        this.generateButton.TabIndex = 14;
        this.generateButton.Text = "生成Excel";
        this.generateButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.generateButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.generateButton.UseVisualStyleBackColor = false;
        this.generateButton.Click += new System.EventHandler(this.GenerateButton_Click);
        // 
        // comboBox6
        // 
        this.companyComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        this.companyComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.companyComboBox.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.companyComboBox.FormattingEnabled = true;
        this.companyComboBox.Location = new System.Drawing.Point(112, 30);
        this.companyComboBox.Name = "comboBox6";
        this.companyComboBox.Size = new System.Drawing.Size(383, 28);
        this.companyComboBox.TabIndex = 91;
        // 
        // FrmMakeExcel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(571, 310);
        this.Controls.Add(this.accountGroupBox);
        this.Controls.Add(this.progressBar1);
        this.Controls.Add(this.hintLabel);
        this.Controls.Add(this.closeButton);
        this.Controls.Add(this.regexPanel);
        this.Controls.Add(this.fieldPanel);
        this.Controls.Add(this.fromLabel);
        this.Controls.Add(this.executeLabel);
        this.Controls.Add(this.selectFolderButton);
        this.Controls.Add(this.generateButton);
        this.Controls.Add(this.outputFolderTextBox);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FrmMakeExcel";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "电子票据 -账管家";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm2_FormClosing);
        this.Load += new System.EventHandler(this.MainForm2_Load);
        this.Shown += new System.EventHandler(this.MainForm2_Shown);
        this.regexPanel.ResumeLayout(false);
        this.fieldPanel.ResumeLayout(false);
        this.fieldPanel.PerformLayout();
        this.accountGroupBox.ResumeLayout(false);
        this.accountGroupBox.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
}
