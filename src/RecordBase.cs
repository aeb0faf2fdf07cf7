using System;

/// <summary>
/// Base of the records that write themselves as XML. A new record starts with a fresh id in pe.
/// </summary>
public abstract class RecordBase
{
    protected string pe = Guid.NewGuid().ToString();
    protected string pf = string.Empty;
    protected DateTime pg;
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
