using TelriNor.Probes;
using System;
using System.Linq;
using System.Windows.Forms;

namespace TelriNor.UI
{
    public static class DatatGridViewExtensions
    {
        /// <summary>
        /// Format a datagrid cell according to its content.
        /// </summary>
        public static void FormatCell(this DataGridView dataGridView, DataGridViewCellFormattingEventArgs e)
        {
            //Format Timestamps in date time format
            Type t = dataGridView.Columns[e.ColumnIndex].ValueType;
            // Assumes a DateTime column never holds null; a null value makes the cast throw.
            if (t == typeof(DateTime))
            {
                e.Value = ((DateTime)e.Value).ToString("yyyy-MM-dd HH:mm:ss");
            }
            else if (t == typeof(float) || t == typeof(double) || t == typeof(int))
            {
                //Align numbers to the right
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        /// <summary>
        /// Custom column resizing method using a minimum column width of 100px.
        /// </summary>
        public static void CustomAutoResizeColumns(this DataGridView dataGridView)
        {
            // Columns are first sized to their content, then widened to at least 100 pixels; a
            // 60-pixel column becomes 100, a 140-pixel one stays 140.
            dataGridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            foreach (DataGridViewColumn col in dataGridView.Columns)
            {
                col.Width = Math.Max(col.Width, 100);
            }
        }
    }
}
