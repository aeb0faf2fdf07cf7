/*
 * Opens a MainForm for each test and inspects the panelBG flow panel, whose child rows each hold
 * labels. The tests check which rows are visible for the first menu, the label texts of a row,
 * that the close button disposes the form, and that the chosen menu item and the clicked or
 * focused row get the light blue background while the others revert.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class DriverWindowTests : WindowTest
{
    /// <summary>
    /// The highlight colour the window is expected to use for the chosen menu item and the current
    /// row.
    /// </summary>
    private static readonly Color LightBlue = Color.FromArgb(194, 224, 255);
    private readonly MainForm window = new MainForm();
    private readonly FlowLayoutPanel rows;

    public DriverWindowTests()
    {
        // Answering runs the action and returns the texts of any dialogs it answered, so an empty
        // result means opening the window showed no message.
        Assert.Empty(Answering(() =>
        {
            window.Show();
            Application.DoEvents();
        }));
        rows = Get<FlowLayoutPanel>(window, "panelBG");
    }

    private string[] RowTexts(int row)
    {
        // Returns the Text of each control in one row in control order; the column positions used
        // in the tests rely on that order.
        return rows.Controls[row].Controls.Cast<Control>().Select(label => label.Text).ToArray();
    }

    [Fact]
    public void The_window_lists_the_first_menus_drivers_and_closes()
    {
        Assert.Equal(new[] { true, true, true, true, false, false, false, false }, rows.Controls.Cast<Control>().Select(row => row.Visible));
        Assert.Equal(new[] { "1", "SD-1001", "Flatbed scanner TWAIN driver", "Flatbed", "3.2.1", "13%", "Windows 7/10/11 x64", "sd1001_setup.exe" }, RowTexts(0));
        Assert.Equal("4", RowTexts(3)[0]);
        Get<Button>(window, "BtnClose").PerformClick();
        Assert.True(window.IsDisposed);
    }

    [Fact]
    public void The_chosen_menu_and_the_focused_row_are_highlighted()
    {
        ToolStripMenuItem first = Get<ToolStripMenuItem>(window, "menuDiqu");
        ToolStripMenuItem second = Get<ToolStripMenuItem>(window, "menuXuqiu");
        Assert.Equal(LightBlue, first.BackColor);
        second.PerformClick();
        Assert.Equal(LightBlue, second.BackColor);
        Assert.Equal(SystemColors.Control, first.BackColor);
        Assert.Equal(new[] { "1", "HD-2001" }, RowTexts(0).Take(2));
        Assert.Equal(new[] { true, true, true, false }, rows.Controls.Cast<Control>().Take(4).Select(row => row.Visible));

        Control label = rows.Controls[1].Controls[2];
        // OnClick is protected, so it is invoked through reflection to raise the label's Click
        // event as a user click would.
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(label, new object[] { EventArgs.Empty });
        Assert.Equal(new[] { Color.White, LightBlue, Color.White }, rows.Controls.Cast<Control>().Take(3).Select(row => row.BackColor));
        // Moves focus forward from row 1 to the next selectable control, which the test expects to
        // move the highlight to row 2.
        window.SelectNextControl(rows.Controls[1], true, true, true, true);
        Assert.Equal(new[] { Color.White, Color.White, LightBlue }, rows.Controls.Cast<Control>().Take(3).Select(row => row.BackColor));
    }
}
