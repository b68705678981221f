/*
 * Builds a one-column table holding the distinct values of one field of a source table. The new
 * table is also added to the DataSet in Ds when one was given.
 */
using System;
using System.Data;

namespace VelmeNix.DB
{
    public class DataSetHelper
    {
        public DataSet Ds;

        public DataSetHelper(ref DataSet dataSet)
        {
            Ds = dataSet;
        }

        public DataSetHelper()
        {
            Ds = null;
        }

        /// <summary>
        /// Two DBNull values count as equal. A DBNull compared with a non-null value counts as
        /// unequal.
        /// </summary>
        static bool ColumnEqual(object a, object b)
        {

            if (a == System.DBNull.Value && b==System.DBNull.Value )
                return true;
            else if (a == System.DBNull.Value || b == System.DBNull.Value)
                return false;
            return (a.Equals(b));
        }

        public DataTable SelectDistinct(String tableName, DataTable sourceTable, String fieldName)
        {
            var dataTable = new DataTable(tableName);

            dataTable.Columns.Add(fieldName, sourceTable.Columns[fieldName].DataType);
            object lastValue = null;

            // Rows come back sorted by the field, so duplicates sit next to each other and
            // checking against the last value is enough. For example, B, A, B sorts to A, B, B and
            // yields A and B.
            foreach (DataRow dataRow in sourceTable.Select("", fieldName))
            {
                if (lastValue == null || !(ColumnEqual(lastValue, dataRow[fieldName])))
                {
                    lastValue = dataRow[fieldName];
                    dataTable.Rows.Add(new[] { lastValue });
                }
            }

            // Ds is null after the parameterless constructor.
            if (Ds != null)
                Ds.Tables.Add(dataTable);
            return dataTable;
        }
    }
}
