/*
 * Loads the company rows returned by DataAccess.GetUsertitl for "F" into a two-column grid. On
 * save it clears that same DataTable, refills it from the grid, and passes it to SaveUsertitl.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Edits the company list (name and tax number). Save writes the rows to the database and closes;
/// closing the window otherwise drops the changes.
/// </summary>
public sealed class EditListDialog : Form
{
    private DataGridView companyGrid;
    private Button saveButton;
    private DataTable companies;

    public EditListDialog()
    {
        InitializeComponent();
        companies = new DataAccess().GetUsertitl("F");
        foreach (DataRow row in companies.Rows)
        {
            // Values are placed by position, so each row's first value fills the name column and
            // its second fills the tax-number column.
            companyGrid.Rows.Add(row.ItemArray);
        }
    }

    private void SaveButton_Click(object sender, EventArgs e)
    {
        // Commits a cell that is still being edited, so its typed value is included.
        companyGrid.EndEdit();
        companies.Clear();
        foreach (DataGridViewRow row in companyGrid.Rows)
        {
            // Skips the grid's empty placeholder row for new entries.
            if (!row.IsNewRow)
            {
                companies.Rows.Add(row.Cells[0].Value, row.Cells[1].Value);
            }
        }
        new DataAccess().SaveUsertitl("F", companies);
        Close();
    }

    private void InitializeComponent()
    {
        this.companyGrid = new DataGridView();
        this.saveButton = new Button();
        this.companyGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        this.companyGrid.Columns.Add("GM_COM_NAME", "帐套(单位名)");
        this.companyGrid.Columns.Add("GM_COM_NSRSBH", "公司税号");
        this.companyGrid.Dock = DockStyle.Fill;
        this.saveButton.Dock = DockStyle.Bottom;
        this.saveButton.Height = 33;
        this.saveButton.Text = "保存(&S)";
        this.saveButton.Click += new EventHandler(this.SaveButton_Click);
        this.ClientSize = new Size(480, 320);
        this.Controls.Add(this.companyGrid);
        this.Controls.Add(this.saveButton);
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "帐套(单位名)";
    }
}
