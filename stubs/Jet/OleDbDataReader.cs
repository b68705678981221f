// Stand-in for System.Data.OleDb with the Jet provider, handing on to SQLite (Mono.Data.Sqlite).
// Values come back typed as Jet gives them, by the column's declared type: Int32 (Jet has no
// 64-bit integer), Double, String, DateTime, Boolean, Decimal; NULL as DBNull.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace Jet
{
    public class OleDbDataReader : DbDataReader
    {
        private readonly OleDbConnection _connection;
        private readonly SqliteCommand _command;
        private readonly SqliteDataReader _reader;
        private readonly CommandBehavior _behavior;
        private Type[] _types;
        private bool _closed;

        internal OleDbDataReader(OleDbConnection connection, SqliteCommand command, SqliteDataReader reader, CommandBehavior behavior)
        {
            _connection = connection;
            _command = command;
            _reader = reader;
            _behavior = behavior;
            _connection.Track(this, true);
        }

        public override bool Read()
        {
            try
            {
                return _reader.Read();
            }
            catch (SqliteException ex)
            {
                throw OleDbCommand.Failed(ex);
            }
        }

        public override bool NextResult()
        {
            _types = null;
            return _reader.NextResult();
        }

        public override void Close()
        {
            if (_closed) return;
            _closed = true;
            _reader.Close();
            _command.Dispose();
            _connection.Track(this, false);
            if ((_behavior & CommandBehavior.CloseConnection) != 0) _connection.Close();
        }

        public override bool IsClosed
        {
            get { return _closed; }
        }

        public override bool HasRows
        {
            get { return _reader.HasRows; }
        }

        public override int FieldCount
        {
            get { return _reader.FieldCount; }
        }

        public override int Depth
        {
            get { return 0; }
        }

        public override int RecordsAffected
        {
            get { return _reader.RecordsAffected; }
        }

        public override string GetName(int ordinal)
        {
            return _reader.GetName(ordinal);
        }

        public override int GetOrdinal(string name)
        {
            int ordinal = _reader.GetOrdinal(name);
            if (ordinal < 0) throw new IndexOutOfRangeException(name);
            return ordinal;
        }

        /// <summary>
        /// Gives the type name declared in the SQLite table, as written in its CREATE TABLE, where
        /// OleDb gives an OLE DB type name such as DBTYPE_I4.
        /// </summary>
        public override string GetDataTypeName(int ordinal)
        {
            return _reader.GetDataTypeName(ordinal);
        }

        /// <summary>By the declared type; a computed column goes by its value (integers as Int32).</summary>
        public override Type GetFieldType(int ordinal)
        {
            if (_types == null) _types = new Type[FieldCount];
            if (_types[ordinal] == null)
            {
                Type type = JetSql.TypeOf(_reader.GetDataTypeName(ordinal));
                if (type == null)
                {
                    type = _reader.GetFieldType(ordinal);
                    if (type == typeof(long)) type = typeof(int);
                    else if (type == null || type == typeof(DBNull)) type = typeof(object);
                }
                _types[ordinal] = type;
            }
            return _types[ordinal];
        }

        /// <summary>
        /// SQLite stores a value by the column's affinity, not always as declared, so the stored
        /// value is read the way it is most likely kept and turned into the Jet type.
        /// </summary>
        public override object GetValue(int ordinal)
        {
            if (_reader.IsDBNull(ordinal)) return DBNull.Value;
            Type type = GetFieldType(ordinal);
            object value;
            if (type == typeof(int) || type == typeof(bool))
                value = Stored(ordinal, typeof(long));
            else if (type == typeof(double) || type == typeof(decimal))
                value = Stored(ordinal, typeof(double));
            else if (type == typeof(string) || type == typeof(DateTime))
                value = Stored(ordinal, typeof(string));
            else
                value = _reader.GetValue(ordinal);

            try
            {
                if (type == typeof(DateTime))
                    return value is string ? JetSql.ParseStoredDate((string)value) : DateTime.FromOADate(Convert.ToDouble(value));
                if (value is string && (type == typeof(int) || type == typeof(double) || type == typeof(decimal)))
                    value = JetSql.ParseDouble((string)value);
                if (type == typeof(bool) && value is string)
                {
                    bool b;
                    return bool.TryParse((string)value, out b) ? b : JetSql.ParseDouble((string)value) != 0;
                }
                if (type == typeof(string))
                    return value is double ? ((double)value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
                if (type == typeof(int) || type == typeof(double) || type == typeof(decimal) || type == typeof(bool))
                    return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                if (type == typeof(object) && value is long)
                    return Convert.ToInt32(value);
            }
            catch (FormatException)
            {
            }
            catch (OverflowException)
            {
            }
            // A value that cannot become the column's type comes back as stored, where OleDb
            // always gives the column's type. For example, 3000000000 in an INTEGER column makes
            // Convert.ChangeType to int throw OverflowException, so a long is returned and
            // GetInt32 then throws InvalidCastException. A DATE text that does not parse stays a
            // string.
            return value;
        }

        /// <summary>The stored value, asked for as the storage it most likely has, else as another.</summary>
        private object Stored(int ordinal, Type likely)
        {
            try
            {
                if (likely == typeof(long)) return _reader.GetInt64(ordinal);
                if (likely == typeof(double)) return _reader.GetDouble(ordinal);
                return _reader.GetString(ordinal);
            }
            catch (InvalidCastException)
            {
            }
            try
            {
                return _reader.GetString(ordinal);
            }
            catch (InvalidCastException)
            {
                return _reader.GetDouble(ordinal);
            }
        }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++) values[i] = GetValue(i);
            return count;
        }

        public override bool IsDBNull(int ordinal)
        {
            return _reader.IsDBNull(ordinal);
        }

        public override object this[int ordinal]
        {
            get { return GetValue(ordinal); }
        }

        public override object this[string name]
        {
            get { return GetValue(GetOrdinal(name)); }
        }

        // The typed getters cast as OleDb does: asking for another type than the column's throws.
        public override bool GetBoolean(int ordinal) { return (bool)GetValue(ordinal); }
        public override byte GetByte(int ordinal) { return (byte)GetValue(ordinal); }
        public override char GetChar(int ordinal) { return (char)GetValue(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return (DateTime)GetValue(ordinal); }
        public override decimal GetDecimal(int ordinal) { return (decimal)GetValue(ordinal); }
        public override double GetDouble(int ordinal) { return (double)GetValue(ordinal); }
        public override float GetFloat(int ordinal) { return (float)GetValue(ordinal); }
        public override Guid GetGuid(int ordinal) { return (Guid)GetValue(ordinal); }
        public override short GetInt16(int ordinal) { return (short)GetValue(ordinal); }
        public override int GetInt32(int ordinal) { return (int)GetValue(ordinal); }
        public override long GetInt64(int ordinal) { return (long)GetValue(ordinal); }
        public override string GetString(int ordinal) { return (string)GetValue(ordinal); }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            return _reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            return _reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        }

        public override IEnumerator GetEnumerator()
        {
            return new DbEnumerator(this);
        }

        /// <summary>
        /// SQLite's schema with the Jet types. A table without a primary key is matched on all
        /// its columns by the command builder, as the rows of the single-row settings tables are.
        /// </summary>
        public override DataTable GetSchemaTable()
        {
            DataTable schema = _reader.GetSchemaTable();
            bool hasKey = false;
            foreach (DataRow row in schema.Rows)
            {
                int ordinal = (int)row[SchemaTableColumn.ColumnOrdinal];
                string declared = _reader.GetDataTypeName(ordinal).Split('(')[0].Trim().ToUpperInvariant();
                row[SchemaTableColumn.DataType] = GetFieldType(ordinal);
                row[SchemaTableColumn.IsLong] = declared == "MEMO" || declared == "LONGTEXT" || declared == "OLEOBJECT";
                row[SchemaTableOptionalColumn.BaseCatalogName] = DBNull.Value;
                hasKey |= Equals(row[SchemaTableColumn.IsKey], true) || Equals(row[SchemaTableColumn.IsUnique], true);
            }
            if (!hasKey)
            {
                foreach (DataRow row in schema.Rows)
                    row[SchemaTableColumn.IsUnique] = !(bool)row[SchemaTableColumn.IsLong];
            }
            schema.AcceptChanges();
            return schema;
        }
    }
}
