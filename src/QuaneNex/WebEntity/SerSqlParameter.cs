/*
 * Holds the name, size, value and SQL type of a SqlParameter in fields that can be serialized or
 * written as XML text. A SqlParameter is copied in through the constructor and rebuilt by
 * ToSqlParameter, which converts the stored value to the CLR type its SQL type needs.
 * ToSerialString writes the four fields as child elements. FromXmlText and FromXmlNode read them
 * back by matching upper-cased element names, and keep the value as text until ToSqlParameter
 * converts it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security;
using System.Text;
using System.Xml;

namespace QuaneNex.WebEntity
{
    [Serializable]
    public sealed class SerSqlParameter : MarshalByRefObject
    {
        /// <summary>
        /// The defaults are an empty name, size 0, a null value and NVarChar; an instance built by
        /// the empty constructor keeps them until the setters run.
        /// </summary>
        private int paraLen;
        private object paraVal;
        private string paraName = string.Empty;
        private SqlDbType sqlDbType = SqlDbType.NVarChar;

        public SerSqlParameter()
        {
        }

        /// <summary>
        /// A null source throws on the first property read.
        /// </summary>
        public SerSqlParameter(SqlParameter source)
        {
            this.paraName = source.ParameterName;
            this.paraLen = source.Size;
            this.paraVal = source.Value;
            this.sqlDbType = source.SqlDbType;
        }

        public SqlParameter ToSqlParameter()
        {
            SqlParameter parameter = new SqlParameter();
            parameter.ParameterName = this.GetParameterName();
            parameter.SqlDbType = this.GetSqlDbType();
            parameter.Size = this.GetSize();
            // The stored value is converted to the CLR type for the SQL type. Values read from XML
            // are strings, so Convert parses them with the current culture. Types not listed here
            // get a null value. A database null, which ToSerialString writes as empty text, stays a
            // database null for the numeric and date types.
            bool dbNull = Convert.IsDBNull(this.GetValue()) || string.Empty.Equals(this.GetValue());
            switch (parameter.SqlDbType)
            {
                case SqlDbType.BigInt:
                    parameter.Value = dbNull ? DBNull.Value : (object) Convert.ToInt64(this.GetValue());
                    return parameter;

                case SqlDbType.Int:
                    parameter.Value = dbNull ? DBNull.Value : (object) Convert.ToInt32(this.GetValue());
                    return parameter;

                case SqlDbType.NText:
                case SqlDbType.NVarChar:
                case SqlDbType.Text:
                case SqlDbType.VarChar:
                    // Text types skip the null check: a DBNull value becomes its empty string
                    // form, and a null value throws.
                    parameter.Value = this.GetValue().ToString();
                    return parameter;

                case SqlDbType.Float:
                    parameter.Value = dbNull ? DBNull.Value : (object) Convert.ToDouble(this.GetValue());
                    return parameter;

                case SqlDbType.Decimal:
                    parameter.Value = dbNull ? DBNull.Value : (object) Convert.ToDecimal(this.GetValue());
                    return parameter;

                case SqlDbType.DateTime:
                case SqlDbType.Date:
                case SqlDbType.DateTime2:
                    parameter.Value = dbNull ? DBNull.Value : (object) Convert.ToDateTime(this.GetValue());
                    return parameter;

                case SqlDbType.SmallInt:
                    parameter.Value = dbNull ? DBNull.Value : (object) Convert.ToInt16(this.GetValue());
                    return parameter;
            }
            parameter.Value = null;
            return parameter;
        }

        public string GetParameterName()
        {
            return this.paraName;
        }

        public void SetParameterName(string value)
        {
            this.paraName = value;
        }

        public int GetSize()
        {
            return this.paraLen;
        }

        public void SetSize(int value)
        {
            this.paraLen = value;
        }

        public object GetValue()
        {
            return this.paraVal;
        }

        public void SetValue(object value)
        {
            this.paraVal = value;
        }

        public SqlDbType GetSqlDbType()
        {
            return this.sqlDbType;
        }

        public void SetSqlDbType(SqlDbType value)
        {
            this.sqlDbType = value;
        }

        public static SerSqlParameter FromXmlText(string xmlString)
        {
            SerSqlParameter parameter = new SerSqlParameter();
            XmlDocument document = new XmlDocument();
            // With no resolver, external resources referenced from the text are not fetched while
            // loading.
            document.XmlResolver = null;
            // Malformed text throws XmlException out of this method, since nothing here catches
            // it.
            document.LoadXml(xmlString);
            // Only direct children of the root are read. Names are compared after ToUpper, unknown
            // elements are skipped, and a repeated element overwrites the earlier one.
            foreach (XmlNode node in document.DocumentElement.ChildNodes)
            {
                string innerText = node.InnerText;
                string tagName = node.Name.ToUpper();
                if (tagName == StringLookup.abl(-1542643687))
                {
                    parameter.paraName = innerText;
                    continue;
                }
                if (tagName == StringLookup.abl(-1542643695))
                {
                    // Empty or non-numeric size text throws FormatException.
                    parameter.paraLen = Convert.ToInt32(innerText);
                    continue;
                }
                if (tagName == StringLookup.abl(-1542643607))
                {
                    // The value stays a string here; typed conversion waits for ToSqlParameter.
                    parameter.paraVal = innerText;
                    continue;
                }
                if (tagName == StringLookup.abl(-1542643615))
                {
                    // The type is read as a 16-bit integer and cast, so a number outside the
                    // SqlDbType members is kept without a check.
                    parameter.sqlDbType = (SqlDbType) Convert.ToInt16(innerText);
                }
            }
            return parameter;
        }

        public static SerSqlParameter FromXmlNode(XmlNode xmlNode)
        {
            SerSqlParameter parameter = new SerSqlParameter();
            // Uses the same matching as FromXmlText, applied to the children of a node the caller
            // already holds.
            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                string innerText = node.InnerText;
                string tagName = node.Name.ToUpper();
                if (tagName == StringLookup.abl(-1542643687))
                {
                    parameter.paraName = innerText;
                    continue;
                }
                if (tagName == StringLookup.abl(-1542643695))
                {
                    parameter.paraLen = Convert.ToInt32(innerText);
                    continue;
                }
                if (tagName == StringLookup.abl(-1542643607))
                {
                    parameter.paraVal = innerText;
                    continue;
                }
                if (tagName == StringLookup.abl(-1542643615))
                {
                    parameter.sqlDbType = (SqlDbType) Convert.ToInt16(innerText);
                }
            }
            return parameter;
        }

        /// <summary>
        /// Writes name, size, value and type in that order, with the type as its integer and the
        /// texts escaped for XML. The value must be set, since a null value throws on ToString.
        /// </summary>
        public string ToSerialString()
        {
            // 50 is only the starting capacity; the builder grows as needed.
            StringBuilder builder = new StringBuilder(50);
            builder.Append(StringLookup.abl(-1542643591));
            builder.Append(StringLookup.abl(-1542643597));
            builder.Append(SecurityElement.Escape(this.paraName));
            builder.Append(StringLookup.abl(-1542643643));
            builder.Append(StringLookup.abl(-1542643624));
            builder.Append(this.paraLen);
            builder.Append(StringLookup.abl(-1542643630));
            builder.Append(StringLookup.abl(-1542641755));
            builder.Append(SecurityElement.Escape(this.paraVal.ToString()));
            builder.Append(StringLookup.abl(-1542641729));
            builder.Append(StringLookup.abl(-1542641742));
            // The type is written as its integer, which the readers parse back with
            // Convert.ToInt16.
            builder.Append(((int) this.sqlDbType).ToString());
            builder.Append(StringLookup.abl(-1542641788));
            builder.Append(StringLookup.abl(-1542641761));
            return builder.ToString();
        }
    }
}
