/*
 * Checks the web entity types directly. SerSqlParameter carries a SqlParameter's name, size and
 * value and converts the stored text back according to the parameter's SqlDbType. DocumentRecord
 * keeps an ordered item list and serializes each field exactly once with XML escaping.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using QuaneNex.WebEntity;
using Xunit;

public class RecordTests
{
    [Fact]
    public void SerSqlParameter_carries_a_parameter_and_converts_its_value_by_type()
    {
        SqlParameter source = new SqlParameter("@amount", SqlDbType.Int, 4);
        source.Value = "42";
        SqlParameter back = new SerSqlParameter(source).ToSqlParameter();
        Assert.Equal("@amount", back.ParameterName);
        Assert.Equal(4, back.Size);
        // The text "42" comes back as the int 42 because the parameter's type is Int.
        Assert.Equal(42, back.Value);

        SerSqlParameter parameter = new SerSqlParameter();
        parameter.SetSqlDbType(SqlDbType.DateTime);
        parameter.SetValue("2019-08-15");
        Assert.Equal(new DateTime(2019, 8, 15), parameter.ToSqlParameter().Value);
        parameter.SetSqlDbType(SqlDbType.Decimal);
        parameter.SetValue("12");
        Assert.Equal(12m, parameter.ToSqlParameter().Value);
        parameter.SetSqlDbType(SqlDbType.Float);
        parameter.SetValue("0.1");
        Assert.Equal(0.1d, parameter.ToSqlParameter().Value);
        parameter.SetSqlDbType(SqlDbType.Bit);
        // With Bit as the type, the text "0.1" comes back as null rather than as a converted
        // value.
        Assert.Null(parameter.ToSqlParameter().Value);
    }

    [Fact]
    public void SerSqlParameter_keeps_a_database_null_and_escapes_its_texts()
    {
        SqlParameter source = new SqlParameter("@a<b", SqlDbType.Int);
        source.Value = DBNull.Value;
        SerSqlParameter parameter = new SerSqlParameter(source);
        // Both a DBNull source value and an empty text come back as DBNull.Value, not as an empty
        // string.
        Assert.Equal(DBNull.Value, parameter.ToSqlParameter().Value);
        parameter.SetValue("");
        Assert.Equal(DBNull.Value, parameter.ToSqlParameter().Value);

        parameter.SetValue("R&D");
        string text = parameter.ToSerialString();
        // ToSerialString escapes both the name and the value, so < and & appear as entities.
        Assert.Contains("@a&lt;b", text);
        Assert.Contains("R&amp;D", text);
    }

    [Fact]
    public void DocumentRecord_keeps_its_item_list()
    {
        DocumentRecord record = new DocumentRecord();
        RecordItem first = new RecordItem();
        RecordItem second = new RecordItem();
        record.AddItem(first);
        record.AddItem(second);
        // Adding first twice keeps two entries, and RemoveItem drops only the earlier one, which
        // leaves second followed by first.
        record.AddItem(first);
        record.RemoveItem(first);
        Assert.Equal(new[] { second, first }, record.GetItems());
        // IsNotListed stays false while any entry for the item remains and becomes true once the
        // last one is removed.
        Assert.False(record.IsNotListed(first));
        record.RemoveItem(first);
        Assert.True(record.IsNotListed(first));
    }

    [Fact]
    public void DocumentRecord_writes_each_field_once_escaped()
    {
        DocumentRecord record = new DocumentRecord("id-1");
        DateTime date = new DateTime(2019, 8, 15);
        Set(record, "pf", "Alpha");
        Set(record, "pj", "Beta & Co");
        Set(record, "date", date);
        Set(record, "pi", "Gamma");
        string xml = record.ToXml();
        foreach (string text in new[] { "id-1", "Alpha", "Beta &amp; Co", date.ToString(), "Gamma" })
        {
            // Splitting on a text and subtracting one counts how often it occurs; each value must
            // appear exactly once, with & written as &amp;.
            Assert.Equal(1, xml.Split(new[] { text }, StringSplitOptions.None).Length - 1);
        }
    }

    /// <summary>
    /// Sets a non-public instance field declared on RecordBase by name through reflection; an
    /// unmatched name makes GetField return null and the call throw.
    /// </summary>
    private static void Set(RecordBase record, string field, object value)
    {
        typeof(RecordBase).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(record, value);
    }
}
