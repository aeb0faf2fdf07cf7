using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;

/// <summary>
/// The program's settings, kept as a plain XML file in the data folder under the user's
/// application data. A value that was never saved reads as empty.
/// </summary>
public sealed class ConfigStore
{
    private readonly Dictionary<string, string> values = new Dictionary<string, string>();

    public ConfigStore()
    {
        if (File.Exists(SettingsFile))
        {
            foreach (XElement element in XElement.Load(SettingsFile).Elements())
            {
                values[element.Name.LocalName] = element.Value;
            }
        }
    }

    public static string DataFolder
    {
        get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "InvoiceImport"); }
    }

    /// <summary>
    /// The archive root: each imported invoice is copied to PdfFolder\yyyy-MM\number.pdf.
    /// </summary>
    public static string PdfFolder
    {
        get { return Path.Combine(DataFolder, "PDF"); }
    }

    private static string SettingsFile
    {
        get { return Path.Combine(DataFolder, "settings.xml"); }
    }

    public string GetCompanyName()
    {
        return Read("CompanyName");
    }

    public void SetCompanyName(string value)
    {
        values["CompanyName"] = value;
    }

    public string GetOutputFolder()
    {
        return Read("OutputFolder");
    }

    public void SetOutputFolder(string value)
    {
        values["OutputFolder"] = value;
    }

    public string GetXmlFolder()
    {
        return Read("XmlFolder");
    }

    public void SetXmlFolder(string value)
    {
        values["XmlFolder"] = value;
    }

    /// <summary>
    /// The tax number of the company list entry named like the company name set here, or empty
    /// when no entry has that name.
    /// </summary>
    public string GetTaxNumber()
    {
        foreach (DataRow row in new DataAccess().GetUsertitl("F").Rows)
        {
            if (row["GM_COM_NAME"].ToString() == GetCompanyName())
            {
                return row["GM_COM_NSRSBH"].ToString();
            }
        }
        return string.Empty;
    }

    public void Save()
    {
        DirectoryHelper.EnsureExists(DataFolder);
        new XElement("settings", values.Select(pair => new XElement(pair.Key, pair.Value))).Save(SettingsFile);
    }

    private string Read(string name)
    {
        string value;
        return values.TryGetValue(name, out value) ? value : string.Empty;
    }
}
