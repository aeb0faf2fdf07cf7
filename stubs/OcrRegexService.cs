// Stand-in for the maker's web service, which can't be had here. It does the server's work on the
// tables in stubs/ocr_rules.tsv (import rules by tax number) and stubs/scanner_drivers.tsv
// (scanner drivers by category), which are embedded in the program. The first column of each
// table is the one looked up; the rest are the columns returned.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

public sealed class OcrRegexService
{
    /// <summary>
    /// The token is the tax number followed by AppConfig.ServiceSuffix, encrypted with Crypto.Key.
    /// The reply is a DataSet named "F" and the tax number, with that tax number's rules (up to
    /// five rows of key and regex1 to regex4), or, for a bad token or an unknown tax number, an
    /// empty one whose name is the error text.
    /// </summary>
    public DataSet GetUser_OCR_Regex(string token)
    {
        DataSet reply = new DataSet();
        string text;
        try
        {
            text = Decrypt(token, Crypto.Key);
        }
        catch (Exception)
        {
            text = string.Empty;
        }
        if (!text.EndsWith(AppConfig.ServiceSuffix, StringComparison.Ordinal))
        {
            reply.DataSetName = "校验码错误";
            return reply;
        }
        string taxNumber = text.Substring(0, text.Length - AppConfig.ServiceSuffix.Length);
        DataTable rules = ReadTable("ocr_rules.tsv", taxNumber, 5);
        if (rules.Rows.Count == 0)
        {
            reply.DataSetName = "税号" + taxNumber + "没有开通录入规则";
            return reply;
        }
        reply.DataSetName = "F" + taxNumber;
        reply.Tables.Add(rules);
        return reply;
    }

    /// <summary>
    /// The condition is a category followed by AppConfig.DriverKind, encrypted with
    /// Crypto.SQLAesKey. An unknown category gives an empty table.
    /// </summary>
    public DataTable ScannerDriver_GetList(string where)
    {
        string text = Decrypt(where, Crypto.SQLAesKey);
        string category = text.EndsWith(AppConfig.DriverKind, StringComparison.Ordinal) ? text.Substring(0, text.Length - AppConfig.DriverKind.Length) : null;
        return ReadTable("scanner_drivers.tsv", category, int.MaxValue);
    }

    private static string Decrypt(string text, string key)
    {
        byte[] cipher = Convert.FromBase64String(text);
        using (Aes aes = Aes.Create())
        using (ICryptoTransform decryptor = aes.CreateDecryptor(Encoding.UTF8.GetBytes(key), Encoding.UTF8.GetBytes(key.Substring(0, 16))))
        {
            return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
        }
    }

    /// <summary>
    /// The rows, at most the given number, whose first column equals the key, without that column.
    /// </summary>
    private static DataTable ReadTable(string resource, string key, int most)
    {
        DataTable table = new DataTable(Path.GetFileNameWithoutExtension(resource));
        using (StreamReader reader = new StreamReader(typeof(OcrRegexService).Assembly.GetManifestResourceStream(resource)))
        {
            foreach (string name in reader.ReadLine().Split('\t').Skip(1))
            {
                table.Columns.Add(name);
            }
            string line;
            while (table.Rows.Count < most && (line = reader.ReadLine()) != null)
            {
                string[] cells = line.Split('\t');
                if (cells[0] == key)
                {
                    table.Rows.Add(cells.Skip(1).ToArray<object>());
                }
            }
        }
        return table;
    }
}
