using System.Data;
using System.IO;
using Mono.Data.Sqlite;

/// <summary>
/// The program's data: an SQLite file in the settings' data folder. Each call opens the file and
/// applies schema.sql, so a new data folder gets its tables on first use.
/// </summary>
public sealed class DataAccess
{
    /// <summary>
    /// The companies of one kind, with GM_COM_NAME and GM_COM_NSRSBH.
    /// </summary>
    public DataTable GetUsertitl(string kind)
    {
        return Query("SELECT GM_COM_NAME, GM_COM_NSRSBH FROM USERTITL WHERE GM_COM_KIND = @p0 ORDER BY rowid", kind);
    }

    /// <summary>
    /// Replaces the companies of one kind with the rows of the table; rows with no name are left
    /// out.
    /// </summary>
    public void SaveUsertitl(string kind, DataTable companies)
    {
        using (SqliteConnection connection = Open())
        using (SqliteTransaction transaction = connection.BeginTransaction())
        {
            CreateCommand(connection, "DELETE FROM USERTITL WHERE GM_COM_KIND = @p0", kind).ExecuteNonQuery();
            foreach (DataRow row in companies.Select())
            {
                if (row["GM_COM_NAME"].ToString().Trim() != string.Empty)
                {
                    CreateCommand(connection, "INSERT INTO USERTITL (GM_COM_NAME, GM_COM_NSRSBH, GM_COM_KIND) VALUES (@p0, @p1, @p2)", row["GM_COM_NAME"], row["GM_COM_NSRSBH"], kind).ExecuteNonQuery();
                }
            }
            transaction.Commit();
        }
    }

    public DataTable Query(string sql, params object[] values)
    {
        using (SqliteConnection connection = Open())
        using (SqliteDataAdapter adapter = new SqliteDataAdapter(CreateCommand(connection, sql, values)))
        {
            DataTable table = new DataTable();
            adapter.Fill(table);
            return table;
        }
    }

    public int Execute(string sql, params object[] values)
    {
        using (SqliteConnection connection = Open())
        {
            return CreateCommand(connection, sql, values).ExecuteNonQuery();
        }
    }

    private static SqliteConnection Open()
    {
        DirectoryHelper.EnsureExists(ConfigStore.DataFolder);
        SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(ConfigStore.DataFolder, "data.db"));
        connection.Open();
        using (StreamReader reader = new StreamReader(typeof(DataAccess).Assembly.GetManifestResourceStream("schema.sql")))
        {
            CreateCommand(connection, reader.ReadToEnd()).ExecuteNonQuery();
        }
        return connection;
    }

    /// <summary>
    /// The values become the parameters @p0, @p1 and so on.
    /// </summary>
    private static SqliteCommand CreateCommand(SqliteConnection connection, string sql, params object[] values)
    {
        SqliteCommand command = new SqliteCommand(sql, connection);
        for (int i = 0; i < values.Length; i++)
        {
            command.Parameters.AddWithValue("@p" + i, values[i]);
        }
        return command;
    }
}
