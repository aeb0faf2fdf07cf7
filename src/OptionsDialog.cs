/// <summary>
/// The activation check and the invoice records. The main window creates it but never shows it.
/// </summary>
public sealed class OptionsDialog
{
    private readonly DataAccess dataAccess = new DataAccess();

    /// <summary>
    /// True while this copy is not registered.
    /// </summary>
    public bool CheckActivation()
    {
        return !LicenseChecker.IsRegistered();
    }

    /// <summary>
    /// True when an invoice record with this number exists.
    /// </summary>
    public bool Repeat(string no)
    {
        return dataAccess.Query("SELECT TITLE FROM GS_RECORD WHERE TITLE = @p0", no).Rows.Count > 0;
    }

    public bool InsGSRecord(Settings invoice)
    {
        dataAccess.Execute("INSERT INTO GS_RECORD (TITLE, SUMMARY, SUBTITLE, CATEGORY, CODE, REGION) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
            invoice.GetTitle(), invoice.GetSummary(), invoice.GetSubtitle(), invoice.GetCategory(), invoice.GetCode(), invoice.GetRegion());
        return true;
    }

    public void DelGSRecord(string no)
    {
        dataAccess.Execute("DELETE FROM GS_RECORD WHERE TITLE = @p0", no);
    }
}
