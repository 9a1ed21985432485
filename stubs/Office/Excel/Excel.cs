// Stand-in for Office interop (Excel): a workbook kept in memory; SaveAs writes its sheet as plain text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlLineStyle { xlContinuous = 1 }

    public enum XlSaveAsAccessMode { xlNoChange = 1, xlExclusive = 3 }

    public class Application
    {
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
            Workbooks.Close();
        }
    }

    public class ApplicationClass : Application { }

    public class Workbooks
    {
        private readonly List<Workbook> list = new List<Workbook>();

        // Adds an empty workbook with one sheet.
        public Workbook Add(object Template = null)
        {
            // Excel would open a template or file name given here; this stub takes only no
            // argument or Missing and throws for anything else.
            if (Template != null && !(Template is Missing))
                throw new NotSupportedException("Workbooks can only be added empty.");
            Workbook workbook = new Workbook();
            list.Add(workbook);
            return workbook;
        }

        public void Close()
        {
            list.Clear();
        }
    }

    public class Workbook
    {
        private readonly Worksheet sheet = new Worksheet();

        public object ActiveSheet { get { return sheet; } }

        // The used cells of the active sheet from A1 on: one line per row, cells separated by tabs.
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode,
            object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            StringBuilder text = new StringBuilder();
            if (sheet.Cells.Count > 0)
            {
                int rows = sheet.Cells.Keys.Max(k => k.Row), columns = sheet.Cells.Keys.Max(k => k.Column);
                for (int row = 1; row <= rows; row++)
                {
                    for (int column = 1; column <= columns; column++)
                    {
                        if (column > 1)
                            text.Append('\t');
                        object value;
                        if (sheet.Cells.TryGetValue((row, column), out value))
                            text.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
                    }
                    text.AppendLine();
                }
            }
            File.WriteAllText(Convert.ToString(Filename), text.ToString(), new UTF8Encoding(false));
        }

        /// <summary>
        /// The body is empty, so the workbook stays in its Workbooks list and keeps its cells,
        /// whereas Excel closes it.
        /// </summary>
        public void Close() { }
    }

    public class Worksheet
    {
        internal readonly Dictionary<(int Row, int Column), object> Cells = new Dictionary<(int Row, int Column), object>();

        internal Worksheet() { }

        // Cell1 and Cell2 are A1-style addresses of opposite corners; Cell2 may be Missing for one cell.
        public Range get_Range(object Cell1, object Cell2)
        {
            (int Row, int Column) a = Address(Cell1);
            (int Row, int Column) b = Cell2 == null || Cell2 is Missing ? a : Address(Cell2);
            return new Range(this, Math.Min(a.Row, b.Row), Math.Min(a.Column, b.Column),
                Math.Max(a.Row, b.Row), Math.Max(a.Column, b.Column));
        }

        private static (int Row, int Column) Address(object cell)
        {
            string text = Convert.ToString(cell, CultureInfo.InvariantCulture).Replace("$", "").Trim().ToUpperInvariant();
            int i = 0, column = 0, row;
            while (i < text.Length && text[i] >= 'A' && text[i] <= 'Z')
                column = column * 26 + (text[i++] - 'A' + 1);
            // An "A1:B2" address or a Range object given as Cell1 fails this parse and throws
            // here, while Excel accepts both.
            if (column == 0 || !int.TryParse(text.Substring(i), NumberStyles.None, CultureInfo.InvariantCulture, out row) || row < 1)
                throw new ArgumentException("Not an A1-style cell address: " + cell);
            return (row, column);
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int top, left, bottom, right;

        internal Range(Worksheet sheet, int top, int left, int bottom, int right)
        {
            this.sheet = sheet;
            this.top = top;
            this.left = left;
            this.bottom = bottom;
            this.right = right;
        }

        // One cell gives its value; several give a 1-based object[rows, columns].
        // Setting puts the value into every cell of the range; null empties them.
        public object Value2
        {
            get
            {
                object value;
                if (top == bottom && left == right)
                    return sheet.Cells.TryGetValue((top, left), out value) ? value : null;
                object[,] values = (object[,])Array.CreateInstance(typeof(object),
                    new[] { bottom - top + 1, right - left + 1 }, new[] { 1, 1 });
                for (int row = top; row <= bottom; row++)
                    for (int column = left; column <= right; column++)
                        if (sheet.Cells.TryGetValue((row, column), out value))
                            values[row - top + 1, column - left + 1] = value;
                return values;
            }
            set
            {
                // An array is stored whole in every cell here, whereas Excel spreads its elements
                // over the cells.
                for (int row = top; row <= bottom; row++)
                    for (int column = left; column <= right; column++)
                        if (value == null)
                            sheet.Cells.Remove((row, column));
                        else
                            sheet.Cells[(row, column)] = value;
            }
        }

        // Merging keeps only the top-left value.
        public void Merge(object Across)
        {
            // Across is ignored and the whole range becomes one merge, while Excel merges each row
            // on its own when Across is true.
            for (int row = top; row <= bottom; row++)
                for (int column = left; column <= right; column++)
                    if (row != top || column != left)
                        sheet.Cells.Remove((row, column));
        }

        public Interior Interior { get; } = new Interior();
        public Borders Borders { get; } = new Borders();
        public Font Font { get; } = new Font();
    }

    public class Interior
    {
        public object ColorIndex { get; set; }
    }

    public class Borders
    {
        public object LineStyle { get; set; }
    }

    public class Font
    {
        public object Size { get; set; }
    }
}
