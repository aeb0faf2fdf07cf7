/*
 * Opens a folder browser when the single button is clicked. On OK, the chosen path is stored
 * through ConfigStore.SetXmlFolder, persisted with Save, and the dialog closes; cancelling leaves
 * the settings unchanged and keeps the dialog open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Lets the user pick the XML folder and saves it in the settings.
/// </summary>
public sealed class FolderSetupDialog : Form
{
    private FolderBrowserDialog folderBrowserDialog;
    private Button selectButton;

    public FolderSetupDialog()
    {
        InitializeComponent();
    }

    private void SelectButton_Click(object sender, EventArgs e)
    {
        if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
        {
            ConfigStore config = new ConfigStore();
            config.SetXmlFolder(folderBrowserDialog.SelectedPath);
            config.Save();
            Close();
        }
    }

    private void InitializeComponent()
    {
        this.folderBrowserDialog = new FolderBrowserDialog();
        this.selectButton = new Button();
        this.folderBrowserDialog.Description = "请选择电子票据XML文件的目录！";
        this.selectButton.Location = new Point(20, 20);
        this.selectButton.Size = new Size(240, 40);
        this.selectButton.Text = "选择目录";
        this.selectButton.Click += new EventHandler(this.SelectButton_Click);
        this.ClientSize = new Size(280, 80);
        this.Controls.Add(this.selectButton);
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "选择目录";
    }
}
