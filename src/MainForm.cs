/*
 * Shows up to eight records in a fixed set of row controls, switching between two categories
 * picked from the menu bar. When the form is first shown, every row is hidden and the first menu
 * item's category is loaded. Each menu click highlights its item, and ShowList then builds an
 * encoded filter, fetches a DataTable and copies each record into the row control at the same
 * index, hiding the rest. Focus entering or leaving a row tints it with BackBlue or restores
 * white.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

public sealed class MainForm : Form
{
    /// <summary>
    /// 设计器所需的变量。
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private MenuStrip menuWindow;
    private ToolStripMenuItem menuDiqu;
    private ToolStripMenuItem menuXuqiu;
    /// <summary>
    /// ShowList depends on the order of these children: table row i goes into Controls[i], and
    /// every child is cast to ItemRowControl.
    /// </summary>
    private FlowLayoutPanel panelBG;
    private ItemRowControl ScannerDriver1;
    private ItemRowControl ScannerDriver2;
    private ItemRowControl ScannerDriver3;
    private ItemRowControl ScannerDriver4;
    private ItemRowControl ScannerDriver5;
    private ItemRowControl ScannerDriver6;
    private ItemRowControl ScannerDriver7;
    private ItemRowControl ScannerDriver8;
    private Button BtnClose;
    /// <summary>
    /// Shared highlight colour for the selected menu item and for the row that has focus.
    /// </summary>
    private Color BackBlue = Color.FromArgb(194, 224, 255);
    public MainForm()
    {
        this.InitializeComponent();
    }

    private void ShowList(string WCategory)
    {
        try
        {
            Cursor.Current = Cursors.WaitCursor;
            ItemRowData rowData;
            int i;
            DataRow dr;
            // The filter is the trimmed menu text followed by AppConfig.DriverKind, encoded with
            // Crypto.SQLAesKey before it reaches the service.
            string WhereClause = WCategory + AppConfig.DriverKind;
            WhereClause = Crypto.EncodeStr(WhereClause, Crypto.SQLAesKey);
            Cursor.Current = Cursors.WaitCursor;
            OcrRegexService biz = new OcrRegexService();
            DataTable dtl = biz.ScannerDriver_GetList(WhereClause);
            // A null table leaves the rows as the previous load left them.
            if (dtl != null)
            {
                for (i = 0; i < dtl.Rows.Count; i++)
                {
                    dr = dtl.Rows[i];
                    rowData = new ItemRowData();
                    // Numbering starts at one for display, so table row 0 shows as "1".
                    rowData.RowNum = (i + 1).ToString();
                    rowData.Code = dr[StringLookup.GetCode(-1542640519)].ToString();
                    rowData.Name = dr[StringLookup.GetCode(-1542640525)].ToString();
                    rowData.Category = dr[StringLookup.GetCode(-1542640572)].ToString();
                    rowData.Version = dr[StringLookup.GetCode(-1542640549)].ToString();
                    rowData.Tax = dr[StringLookup.GetCode(-1542642775)].ToString();
                    rowData.Remark = dr[StringLookup.GetCode(-1542642754)].ToString();
                    rowData.Extra = dr[StringLookup.GetCode(-1542642768)].ToString();
                    ((ItemRowControl)this.panelBG.Controls[i]).SetRowData(rowData);
                    this.panelBG.Controls[i].Visible = true;
                }
                // Rows left over from a longer list are hidden.
                for (; i < this.panelBG.Controls.Count; i++)
                {
                    this.panelBG.Controls[i].Visible = false;
                }
            }

            return;
        }
        catch (Exception ex)
        {
            // The cursor is reset here as well so the message box does not appear under the wait
            // cursor, and finally resets it again on every path.
            Cursor.Current = Cursors.Default;
            MessageBox.Show(StringLookup.GetCode(-1542642806) + ex.Message, StringLookup.GetCode(-1542716030), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }
        finally
        {
            Cursor.Current = Cursors.Default;
        }
    }

    private void MainForm_Shown(object sender, EventArgs e)
    {
        // Hiding every row first means that a category with fewer records, or a null table, shows
        // no leftover rows from the designer.
        for (int i = 0; i < this.panelBG.Controls.Count; i++)
        {
            if (this.panelBG.Controls[i] is ItemRowControl)
            {
                this.panelBG.Controls[i].Visible = false;
            }
        }

        // The handler ignores its arguments, so null is passed to load the first category at
        // startup.
        this.menuDiqu_Click(null, null);
    }

    private void menuDiqu_Click(object sender, EventArgs e)
    {
        this.menuXuqiu.BackColor = SystemColors.Control;
        this.menuDiqu.BackColor = this.BackBlue;
        this.ShowList(this.menuDiqu.Text.Trim());
    }

    private void menuXuqiu_Click(object sender, EventArgs e)
    {
        this.menuXuqiu.BackColor = this.BackBlue;
        this.menuDiqu.BackColor = SystemColors.Control;
        this.ShowList(this.menuXuqiu.Text.Trim());
    }

    private void ScannerDriver_Enter(object sender, EventArgs e)
    {
        // Enter and Leave can come from the row itself or from a control one level inside it, and
        // in the second case the containing row is tinted instead.
        if (((Control)sender).Parent != this.panelBG)
        {
            ((Control)sender).Parent.BackColor = this.BackBlue;
            return;
        }

        ((Control)sender).BackColor = this.BackBlue;
    }

    private void ScannerDriver_Leave(object sender, EventArgs e)
    {
        if (((Control)sender).Parent != this.panelBG)
        {
            ((Control)sender).Parent.BackColor = Color.White;
            return;
        }

        ((Control)sender).BackColor = Color.White;
    }

    private void BtnClose_Click(object sender, EventArgs e)
    {
        this.Close();
    }
    /// <summary>
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows 窗体设计器生成的代码
    /// <summary>
    /// 设计器支持所需的方法 - 不要
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.menuWindow = new System.Windows.Forms.MenuStrip();
        this.menuDiqu = new System.Windows.Forms.ToolStripMenuItem();
        this.menuXuqiu = new System.Windows.Forms.ToolStripMenuItem();
        this.panelBG = new System.Windows.Forms.FlowLayoutPanel();
        this.ScannerDriver1 = new ItemRowControl();
        this.ScannerDriver2 = new ItemRowControl();
        this.ScannerDriver3 = new ItemRowControl();
        this.ScannerDriver4 = new ItemRowControl();
        this.ScannerDriver5 = new ItemRowControl();
        this.ScannerDriver6 = new ItemRowControl();
        this.ScannerDriver7 = new ItemRowControl();
        this.ScannerDriver8 = new ItemRowControl();
        this.BtnClose = new System.Windows.Forms.Button();
        this.menuWindow.SuspendLayout();
        this.panelBG.SuspendLayout();
        this.SuspendLayout();
        // 
        // menuWindow
        // 
        this.menuWindow.BackColor = System.Drawing.SystemColors.Control;
        this.menuWindow.Font = new System.Drawing.Font(StringLookup.GetCode(-1542713161), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.menuWindow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.menuDiqu,
        this.menuXuqiu});
        this.menuWindow.Location = new System.Drawing.Point(0, 0);
        this.menuWindow.Name = StringLookup.GetCode(-1542640995);
        this.menuWindow.Padding = new System.Windows.Forms.Padding(0);
        this.menuWindow.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
        this.menuWindow.Size = new System.Drawing.Size(800, 25);
        this.menuWindow.TabIndex = 17;
        this.menuWindow.Text = StringLookup.GetCode(-1542641005);
        // 
        // menuDiqu
        // 
        this.menuDiqu.Name = StringLookup.GetCode(-1542642691);
        this.menuDiqu.Padding = new System.Windows.Forms.Padding(0);
        this.menuDiqu.Size = new System.Drawing.Size(102, 25);
        this.menuDiqu.Text = StringLookup.GetCode(-1542642738);
        this.menuDiqu.Click += new System.EventHandler(this.menuDiqu_Click);
        // 
        // menuXuqiu
        // 
        this.menuXuqiu.Name = StringLookup.GetCode(-1542642733);
        this.menuXuqiu.Padding = new System.Windows.Forms.Padding(0);
        this.menuXuqiu.Size = new System.Drawing.Size(86, 25);
        this.menuXuqiu.Text = StringLookup.GetCode(-1542642910);
        this.menuXuqiu.Click += new System.EventHandler(this.menuXuqiu_Click);
        // 
        // panelBG
        // 
        this.panelBG.AutoScroll = true;
        this.panelBG.BackColor = System.Drawing.Color.White;
        this.panelBG.Controls.Add(this.ScannerDriver1);
        this.panelBG.Controls.Add(this.ScannerDriver2);
        this.panelBG.Controls.Add(this.ScannerDriver3);
        this.panelBG.Controls.Add(this.ScannerDriver4);
        this.panelBG.Controls.Add(this.ScannerDriver5);
        this.panelBG.Controls.Add(this.ScannerDriver6);
        this.panelBG.Controls.Add(this.ScannerDriver7);
        this.panelBG.Controls.Add(this.ScannerDriver8);
        this.panelBG.Location = new System.Drawing.Point(0, 25);
        this.panelBG.Margin = new System.Windows.Forms.Padding(0);
        this.panelBG.Name = StringLookup.GetCode(-1542642939);
        this.panelBG.Size = new System.Drawing.Size(810, 561);
        this.panelBG.TabIndex = 18;
        // 
        // ScannerDriver1
        // 
        this.ScannerDriver1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.ScannerDriver1.BackColor = System.Drawing.Color.White;
        this.ScannerDriver1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.ScannerDriver1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.ScannerDriver1.Location = new System.Drawing.Point(0, 0);
        this.ScannerDriver1.Margin = new System.Windows.Forms.Padding(0);
        this.ScannerDriver1.Name = StringLookup.GetCode(-1542642925);
        this.ScannerDriver1.Size = new System.Drawing.Size(798, 68);
        this.ScannerDriver1.TabIndex = 0;
        this.ScannerDriver1.AddEnterHandler(new EventHandler(this.ScannerDriver_Enter));
        this.ScannerDriver1.AddLeaveHandler(new EventHandler(this.ScannerDriver_Leave));
        // 
        // ScannerDriver2
        // 
        this.ScannerDriver2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.ScannerDriver2.BackColor = System.Drawing.Color.White;
        this.ScannerDriver2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.ScannerDriver2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.ScannerDriver2.Location = new System.Drawing.Point(0, 68);
        this.ScannerDriver2.Margin = new System.Windows.Forms.Padding(0);
        this.ScannerDriver2.Name = StringLookup.GetCode(-1542642824);
        this.ScannerDriver2.Size = new System.Drawing.Size(798, 68);
        this.ScannerDriver2.TabIndex = 1;
        this.ScannerDriver2.AddEnterHandler(new EventHandler(this.ScannerDriver_Enter));
        this.ScannerDriver2.AddLeaveHandler(new EventHandler(this.ScannerDriver_Leave));
        // 
        // ScannerDriver3
        // 
        this.ScannerDriver3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.ScannerDriver3.BackColor = System.Drawing.Color.White;
        this.ScannerDriver3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.ScannerDriver3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.ScannerDriver3.Location = new System.Drawing.Point(0, 136);
        this.ScannerDriver3.Margin = new System.Windows.Forms.Padding(0);
        this.ScannerDriver3.Name = StringLookup.GetCode(-1542642875);
        this.ScannerDriver3.Size = new System.Drawing.Size(798, 68);
        this.ScannerDriver3.TabIndex = 2;
        this.ScannerDriver3.AddEnterHandler(new EventHandler(this.ScannerDriver_Enter));
        this.ScannerDriver3.AddLeaveHandler(new EventHandler(this.ScannerDriver_Leave));
        // 
        // ScannerDriver4
        // 
        this.ScannerDriver4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.ScannerDriver4.BackColor = System.Drawing.Color.White;
        this.ScannerDriver4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.ScannerDriver4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.ScannerDriver4.Location = new System.Drawing.Point(0, 204);
        this.ScannerDriver4.Margin = new System.Windows.Forms.Padding(0);
        this.ScannerDriver4.Name = StringLookup.GetCode(-1542642862);
        this.ScannerDriver4.Size = new System.Drawing.Size(798, 68);
        this.ScannerDriver4.TabIndex = 3;
        this.ScannerDriver4.AddEnterHandler(new EventHandler(this.ScannerDriver_Enter));
        this.ScannerDriver4.AddLeaveHandler(new EventHandler(this.ScannerDriver_Leave));
        // 
        // ScannerDriver5
        // 
        this.ScannerDriver5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.ScannerDriver5.BackColor = System.Drawing.Color.White;
        this.ScannerDriver5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.ScannerDriver5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.ScannerDriver5.Location = new System.Drawing.Point(0, 272);
        this.ScannerDriver5.Margin = new System.Windows.Forms.Padding(0);
        this.ScannerDriver5.Name = StringLookup.GetCode(-1542643009);
        this.ScannerDriver5.Size = new System.Drawing.Size(798, 68);
        this.ScannerDriver5.TabIndex = 4;
        this.ScannerDriver5.AddEnterHandler(new EventHandler(this.ScannerDriver_Enter));
        this.ScannerDriver5.AddLeaveHandler(new EventHandler(this.ScannerDriver_Leave));
        // 
        // ScannerDriver6
        // 
        this.ScannerDriver6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.ScannerDriver6.BackColor = System.Drawing.Color.White;
        this.ScannerDriver6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.ScannerDriver6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.ScannerDriver6.Location = new System.Drawing.Point(0, 340);
        this.ScannerDriver6.Margin = new System.Windows.Forms.Padding(0);
        this.ScannerDriver6.Name = StringLookup.GetCode(-1542643068);
        this.ScannerDriver6.Size = new System.Drawing.Size(798, 68);
        this.ScannerDriver6.TabIndex = 5;
        this.ScannerDriver6.AddEnterHandler(new EventHandler(this.ScannerDriver_Enter));
        this.ScannerDriver6.AddLeaveHandler(new EventHandler(this.ScannerDriver_Leave));
        // 
        // ScannerDriver7
        // 
        this.ScannerDriver7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.ScannerDriver7.BackColor = System.Drawing.Color.White;
        this.ScannerDriver7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.ScannerDriver7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.ScannerDriver7.Location = new System.Drawing.Point(0, 408);
        this.ScannerDriver7.Margin = new System.Windows.Forms.Padding(0);
        this.ScannerDriver7.Name = StringLookup.GetCode(-1542643055);
        this.ScannerDriver7.Size = new System.Drawing.Size(798, 68);
        this.ScannerDriver7.TabIndex = 6;
        this.ScannerDriver7.AddEnterHandler(new EventHandler(this.ScannerDriver_Enter));
        this.ScannerDriver7.AddLeaveHandler(new EventHandler(this.ScannerDriver_Leave));
        // 
        // ScannerDriver8
        // 
        this.ScannerDriver8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.ScannerDriver8.BackColor = System.Drawing.Color.White;
        this.ScannerDriver8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.ScannerDriver8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.ScannerDriver8.Location = new System.Drawing.Point(0, 476);
        this.ScannerDriver8.Margin = new System.Windows.Forms.Padding(0);
        this.ScannerDriver8.Name = StringLookup.GetCode(-1542642946);
        this.ScannerDriver8.Size = new System.Drawing.Size(798, 68);
        this.ScannerDriver8.TabIndex = 7;
        this.ScannerDriver8.AddEnterHandler(new EventHandler(this.ScannerDriver_Enter));
        this.ScannerDriver8.AddLeaveHandler(new EventHandler(this.ScannerDriver_Leave));
        // 
        // BtnClose
        // 
        this.BtnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringLookup.GetCode(-1542642997))));
        this.BtnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.BtnClose.Font = new System.Drawing.Font(StringLookup.GetCode(-1542713161), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.BtnClose.ForeColor = System.Drawing.Color.White;
        this.BtnClose.Location = new System.Drawing.Point(287, 591);
        this.BtnClose.Name = StringLookup.GetCode(-1542706037);
        this.BtnClose.Size = new System.Drawing.Size(260, 41);
        this.BtnClose.TabIndex = 19;
        this.BtnClose.Text = StringLookup.GetCode(-1542702843);
        this.BtnClose.UseVisualStyleBackColor = true;
        this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(800, 635);
        this.Controls.Add(this.BtnClose);
        this.Controls.Add(this.panelBG);
        this.Controls.Add(this.menuWindow);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringLookup.GetCode(-1542708724))));
        this.Name = StringLookup.GetCode(-1542643159);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringLookup.GetCode(-1542643145);
        this.Shown += new System.EventHandler(this.MainForm_Shown);
        this.menuWindow.ResumeLayout(false);
        this.menuWindow.PerformLayout();
        this.panelBG.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
