using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Data.OleDb;
using System.Web.Services;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

public sealed class AppStrings
{
    public static string PrimaryText = string.Empty;

    public static string SecondaryText = string.Empty;

    public static string TertiaryText = string.Empty;

    public static string QuaternaryText = string.Empty;

    public static string QuinaryText = string.Empty;

    public static string SenaryText = string.Empty;

    public static string SeptenaryText = StringLookup.abl(-1542715802);

    public static string OctonaryText = StringLookup.abl(-1542715278);
}

[DebuggerStepThrough]
[GeneratedCode("System.Web.Services", "4.8.3761.0")]
public sealed class TextResultCompletedEventArgs2 : AsyncCompletedEventArgs
{
    internal TextResultCompletedEventArgs2(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public string GetResult()
    {
        base.RaiseExceptionIfNecessary();
        return (string)this.results[0];
    }

    private object[] results;
}

[GeneratedCode("System.Web.Services", "4.8.3761.0")]
[DebuggerStepThrough]
public sealed class ValueResultCompletedEventArgs : AsyncCompletedEventArgs
{
    internal ValueResultCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public string GetValue()
    {
        base.RaiseExceptionIfNecessary();
        return (string)this.results[0];
    }

    private object[] results;
}

[GeneratedCode("System.Web.Services", "4.8.3761.0")]
[DebuggerStepThrough]
public sealed class NameResultCompletedEventArgs : AsyncCompletedEventArgs
{
    internal NameResultCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public string GetName()
    {
        base.RaiseExceptionIfNecessary();
        return (string)this.results[0];
    }

    private object[] results;
}
