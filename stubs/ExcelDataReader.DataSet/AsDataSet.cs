// Stand-in for the ExcelDataReader.DataSet package (AsDataSet), which is not served; the reader
// itself is the real ExcelDataReader. It reads every sheet into one DataTable named after the
// sheet, columns Column0..N, every row (the header row too) as data. A column whose cells all
// hold one type gets that type, otherwise object.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ExcelDataReader
{
    public static class ExcelDataReaderExtensions
    {
        public static DataSet AsDataSet(this IExcelDataReader reader)
        {
            DataSet result = new DataSet();
            do
            {
                List<object[]> rows = new List<object[]>();
                int width = 0;
                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    for (int i = 0; i < values.Length; i++) values[i] = reader.GetValue(i);
                    rows.Add(values);
                    width = Math.Max(width, values.Length);
                }
                DataTable table = new DataTable(reader.Name);
                for (int c = 0; c < width; c++)
                {
                    List<Type> types = rows.Where(r => c < r.Length && r[c] != null).Select(r => r[c].GetType()).Distinct().ToList();
                    table.Columns.Add("Column" + c, types.Count == 1 ? types[0] : typeof(object));
                }
                foreach (object[] values in rows)
                {
                    DataRow row = table.NewRow();
                    for (int c = 0; c < values.Length; c++) row[c] = values[c] ?? DBNull.Value;
                    table.Rows.Add(row);
                }
                result.Tables.Add(table);
            } while (reader.NextResult());
            return result;
        }
    }
}
