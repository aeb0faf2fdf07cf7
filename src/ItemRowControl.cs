using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// One row of the scanner driver list: a label for each field. A click on the row or Tab focuses
/// it, which raises its Enter and Leave events.
/// </summary>
public sealed class ItemRowControl : UserControl
{
    private static readonly int[] widths = { 40, 110, 200, 110, 80, 80, 100, 76 };
    private readonly Label[] labels = new Label[8];

    public ItemRowControl()
    {
        int left = 0;
        for (int i = 0; i < labels.Length; i++)
        {
            labels[i] = new Label();
            labels[i].Location = new Point(left, 0);
            labels[i].Size = new Size(widths[i], 66);
            labels[i].TextAlign = ContentAlignment.MiddleLeft;
            labels[i].Click += new EventHandler(this.Row_Click);
            this.Controls.Add(labels[i]);
            left += widths[i];
        }
        this.Click += new EventHandler(this.Row_Click);
    }

    public void SetRowData(ItemRowData data)
    {
        string[] texts = { data.RowNum, data.Code, data.Name, data.Category, data.Version, data.Tax, data.Remark, data.Extra };
        for (int i = 0; i < labels.Length; i++)
        {
            labels[i].Text = texts[i];
        }
    }

    public void AddEnterHandler(EventHandler handler)
    {
        this.Enter += handler;
    }

    public void AddLeaveHandler(EventHandler handler)
    {
        this.Leave += handler;
    }

    private void Row_Click(object sender, EventArgs e)
    {
        this.Select();
    }
}
