/*
 * Exports tabular data to an Excel sheet with ClosedXML. Each public Save gathers a list of header
 * texts and a list of rows of cell values. All of them end in Write, which asks for the file name,
 * puts the headers in row 1 and the data below, and saves. Grid columns are taken through
 * VisibleColumns, so exports follow the on-screen column order and skip hidden columns. A false
 * result means the file dialog was cancelled or writing failed, with the error logged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ClosedXML.Excel;
using Comp;

namespace TalleLia.Classes.Excel
{
    /// <summary>
    /// Экспорт таблиц и списков объектов в файл Excel: первая строка - заголовки, далее строки данных.
    /// Файл выбирается в диалоге; false - отказ от выбора файла или ошибка записи.
    /// </summary>
    public class ClassExport
    {
        /// <summary>
        /// Список или таблица окна (ListView, DataGridView)
        /// </summary>
        public static bool Save(Control control, string Name)
        {
            List<string> titles = new List<string>();
            List<List<object>> rows = new List<List<object>>();
            if (control is ListView)
            {
                ListView view = (ListView)control;
                foreach (ColumnHeader column in view.Columns)
                    titles.Add(column.Text);
                foreach (ListViewItem item in view.Items)
                {
                    List<object> row = new List<object>();
                    // SubItems includes the item's own text as its first element, so each row
                    // starts with the first column.
                    foreach (ListViewItem.ListViewSubItem sub in item.SubItems)
                        row.Add(sub.Text);
                    rows.Add(row);
                }
            }
            else if (control is DataGridView)
            {
                DataGridView grid = (DataGridView)control;
                List<DataGridViewColumn> columns = VisibleColumns(grid);
                foreach (DataGridViewColumn column in columns)
                    titles.Add(column.HeaderText);
                foreach (DataGridViewRow gridRow in grid.Rows)
                {
                    List<object> row = new List<object>();
                    foreach (DataGridViewColumn column in columns)
                        row.Add(gridRow.Cells[column.Index].FormattedValue);
                    rows.Add(row);
                }
            }
            return Write(Name, titles, rows);
        }

        /// <summary>
        /// Объекты по видимым столбцам таблицы: заголовки столбцов, значения свойств DataPropertyName
        /// </summary>
        public static bool Save(List<object> Objects, DataGridView grid, string Name = "Export")
        {
            List<string> fields = new List<string>();
            List<string> titles = new List<string>();
            foreach (DataGridViewColumn column in VisibleColumns(grid))
            {
                // The property name comes from each column's DataPropertyName, so the exported
                // values are the raw properties rather than the grid's formatted text.
                fields.Add(column.DataPropertyName);
                titles.Add(column.HeaderText);
            }
            return Save(Objects, fields, Name, titles);
        }

        /// <summary>
        /// Значения свойств Fields каждого объекта; заголовки - Titles, без них - имена свойств
        /// </summary>
        public static bool Save(List<object> Objects, IList<string> Fields, string Name = "Export", IList<string> Titles = null)
        {
            List<List<object>> rows = new List<List<object>>();
            foreach (object obj in Objects)
            {
                List<object> row = new List<object>();
                foreach (string field in Fields)
                {
                    // Looked up by name on each object's runtime type, so a list may mix types; a
                    // property missing on an object leaves that cell null.
                    System.Reflection.PropertyInfo property = obj.GetType().GetProperty(field);
                    row.Add(property == null ? null : property.GetValue(obj, null));
                }
                rows.Add(row);
            }
            // Without Titles, the property names themselves become the header row.
            return Write(Name, Titles ?? Fields, rows);
        }

        private static List<DataGridViewColumn> VisibleColumns(DataGridView grid)
        {
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn column in grid.Columns)
                if (column.Visible)
                    columns.Add(column);
            // DisplayIndex reflects columns reordered by the user, so the export matches what is
            // on screen, not the collection order.
            columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            return columns;
        }

        private static bool Write(string Name, IList<string> Titles, List<List<object>> Rows)
        {
            string FileName = Name;
            // FileName is passed by ref, and the path it holds afterwards is the one the workbook
            // is saved to.
            if (!ClassExcel.SelectSaveFile(ref FileName))
                return false;
            try
            {
                XLWorkbook wb = new XLWorkbook();
                IXLWorksheet ws = wb.Worksheets.Add("Sheet 1");
                for (int c = 0; c < Titles.Count; c++)
                {
                    // ClosedXML cells are 1-based and row 1 is the header, so title c goes to
                    // column c+1.
                    ws.Cell(1, c + 1).Value = Titles[c];
                    ws.Cell(1, c + 1).Style.Font.Bold = true;
                }
                for (int r = 0; r < Rows.Count; r++)
                    for (int c = 0; c < Rows[r].Count; c++)
                        ws.Cell(r + 2, c + 1).Value = Rows[r][c];
                ws.Columns().AdjustToContents();
                wb.SaveAs(FileName);
            }
            catch (Exception e)
            {
                // Any exception while building or saving is logged by its message only and turns
                // into a false result.
                ClassLog.WriteEx(e.Message);
                return false;
            }
            return true;
        }
    }
}

namespace Comp
{
    /// <summary>
    /// ClassExport is named without its namespace in the forms of namespace Comp; it is the same class.
    /// </summary>
    public class ClassExport : TalleLia.Classes.Excel.ClassExport { }
}
