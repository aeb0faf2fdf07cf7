using System;

/// <summary>
/// Base of the records that write themselves as XML. A new record starts with a fresh id.
/// </summary>
public abstract class RecordBase
{
    protected string id = Guid.NewGuid().ToString();
    protected string pf = string.Empty;
    protected DateTime date;
    protected string pi = string.Empty;
    protected string pj = string.Empty;

    public abstract string ToXml();
}

/// <summary>
/// One item of a DocumentRecord's list.
/// </summary>
public sealed class RecordItem
{
}
