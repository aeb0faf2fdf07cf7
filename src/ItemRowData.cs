/// <summary>
/// The fields of one row of the scanner driver list.
/// </summary>
public sealed class ItemRowData
{
    public string RowNum { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public string Category { get; set; }
    public string Version { get; set; }
    public string Tax { get; set; }
    public string Remark { get; set; }
    public string Extra { get; set; }
}
