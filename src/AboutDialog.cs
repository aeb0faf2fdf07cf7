/*
 * Builds a fixed-size about box in code: a label showing the application's product name and
 * version, and an OK button that closes the dialog with DialogResult.OK.
 */
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Shows the program's title and version.
/// </summary>
public sealed class AboutDialog : Form
{
    public AboutDialog()
    {
        Label titleLabel = new Label();
        Button okButton = new Button();
        titleLabel.AutoSize = true;
        titleLabel.Location = new Point(20, 20);
        titleLabel.Text = Application.ProductName + "  " + Application.ProductVersion;
        // Setting DialogResult is what closes the form when it is shown modally, so the button
        // needs no click handler; AcceptButton makes Enter press it too.
        okButton.DialogResult = DialogResult.OK;
        okButton.Location = new Point(100, 55);
        okButton.Size = new Size(75, 33);
        okButton.Text = "确定";
        this.AcceptButton = okButton;
        this.ClientSize = new Size(280, 100);
        this.Controls.Add(titleLabel);
        this.Controls.Add(okButton);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "关于";
    }
}
