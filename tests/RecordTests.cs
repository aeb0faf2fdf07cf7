using System;
using System.Data;
using System.Data.SqlClient;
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
        Assert.Equal(42, back.Value);

        SerSqlParameter parameter = new SerSqlParameter();
        parameter.SetSqlDbType(SqlDbType.DateTime);
        parameter.SetValue("2019-08-15");
        Assert.Equal(new DateTime(2019, 8, 15), parameter.ToSqlParameter().Value);
        parameter.SetSqlDbType(SqlDbType.Decimal);
        parameter.SetValue("12");
        Assert.Equal(12m, parameter.ToSqlParameter().Value);
        parameter.SetSqlDbType(SqlDbType.Bit);
        Assert.Null(parameter.ToSqlParameter().Value);
    }

    [Fact]
    public void DocumentRecord_keeps_its_item_list()
    {
        DocumentRecord record = new DocumentRecord();
        RecordItem first = new RecordItem();
        RecordItem second = new RecordItem();
        record.AddItem(first);
        record.AddItem(second);
        record.AddItem(first);
        record.RemoveItem(first);
        Assert.Equal(new[] { second, first }, record.GetItems());
        Assert.False(record.IsNotListed(first));
        record.RemoveItem(first);
        Assert.True(record.IsNotListed(first));
    }
}
