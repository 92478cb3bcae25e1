using System.Data;

namespace ExpenseManager.Functions.Forms
{
    /// <summary>
    /// A table of a report's data set: text columns, but for the clinic logo, which is an image.
    /// </summary>
    public class ReportTable : DataTable
    {
        public ReportTable(string tableName, params string[] columnNames) : base(tableName)
        {
            foreach (string columnName in columnNames)
            {
                Columns.Add(columnName, columnName == "Logo" ? typeof(byte[]) : typeof(string));
            }
        }
    }
}
