// Stand-in for Office interop (Word): a document kept in memory; SaveAs writes it as plain text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public enum WdPaperSize { wdPaperA3 = 6, wdPaperA4 = 7 }

    public enum WdOrientation { wdOrientPortrait = 0, wdOrientLandscape = 1 }

    public enum WdParagraphAlignment { wdAlignParagraphLeft = 0, wdAlignParagraphCenter = 1 }

    public enum WdLineStyle { wdLineStyleSingle = 1 }

    public enum WdColor { wdColorGray05 = 15987699 }

    public class _Application
    {
        public Documents Documents { get; } = new Documents();

        // The document added last.
        public Document ActiveDocument
        {
            get
            {
                if (Documents.List.Count == 0)
                    throw new InvalidOperationException("No document is open.");
                return Documents.List[Documents.List.Count - 1];
            }
        }

        // Closes every document; what was not saved is dropped.
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            // SaveChanges is ignored, whereas Word saves, discards or prompts as that argument
            // asks.
            Documents.List.Clear();
        }
    }

    public class Application : _Application { }

    public class ApplicationClass : Application { }

    public class Documents
    {
        internal readonly List<Document> List = new List<Document>();

        /// <summary>
        /// Template, DocumentType and Visible are ignored, whereas Word bases the new document on
        /// the given template.
        /// </summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            Document document = new Document();
            List.Add(document);
            return document;
        }
    }

    public class Document
    {
        internal readonly List<Paragraph> ParagraphList = new List<Paragraph>();
        internal readonly List<Table> TableList = new List<Table>();

        internal Document()
        {
            Paragraphs = new Paragraphs(this);
            Tables = new Tables(this);
            Characters = new Characters(this);
            // A new document holds one empty paragraph.
            ParagraphList.Add(new Paragraph());
        }

        public PageSetup PageSetup { get; } = new PageSetup();
        public Paragraphs Paragraphs { get; }
        public Tables Tables { get; }
        public Characters Characters { get; }

        // Positions count each paragraph's text and its paragraph mark; table text is not counted.
        internal string BodyText
        {
            get { return string.Concat(ParagraphList.Select(p => p.Range.Text + "\r")); }
        }

        /// <summary>
        /// Word's range may span paragraphs and takes new text; here it is tied to the paragraph
        /// holding Start, and its Text can only be read.
        /// </summary>
        public Range Range(ref object Start, ref object End)
        {
            int start = Convert.ToInt32(Start), end = Convert.ToInt32(End);
            if (start < 0 || end < start)
                throw new ArgumentOutOfRangeException("Start");
            Paragraph at = ParagraphList[ParagraphList.Count - 1];
            int position = 0;
            foreach (Paragraph paragraph in ParagraphList)
            {
                position += paragraph.Range.Text.Length + 1;
                if (start < position) { at = paragraph; break; }
            }
            return new Range(at, this, start, end);
        }

        // Paragraphs in order, each followed by the tables added at it: one line per row,
        // cells separated by tabs.
        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended,
            ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData,
            ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks,
            ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            StringBuilder text = new StringBuilder();
            foreach (Paragraph paragraph in ParagraphList)
            {
                text.AppendLine(paragraph.Range.Text);
                foreach (Table table in TableList.Where(t => t.Paragraph == paragraph))
                    foreach (Row row in table.Rows.List)
                        text.AppendLine(string.Join("\t", row.Cells.Select(c => c.Range.Text)));
            }
            // FileFormat and every other option are ignored, and page setup, alignment, bold, font
            // sizes, borders and shading are not written, unlike Word's SaveAs.
            File.WriteAllText(Convert.ToString(FileName), text.ToString(), new UTF8Encoding(false));
        }
    }

    public class PageSetup
    {
        public WdPaperSize PaperSize { get; set; }
        public WdOrientation Orientation { get; set; }
    }

    public class Characters
    {
        private readonly Document document;
        internal Characters(Document document) { this.document = document; }

        public int Count { get { return document.BodyText.Length; } }
    }

    public class Font
    {
        public float Size { get; set; }
    }

    public class Range
    {
        private string text = "";
        private readonly Document document;
        private readonly int start, end;

        // The paragraph this range lies in; null for a cell's range.
        internal readonly Paragraph Paragraph;

        internal Range(Paragraph paragraph) { Paragraph = paragraph; }

        internal Range(Paragraph paragraph, Document document, int start, int end)
        {
            Paragraph = paragraph;
            this.document = document;
            this.start = start;
            this.end = end;
        }

        public string Text
        {
            get
            {
                // A paragraph's or cell's range gives its stored text alone, where Word's ends
                // with the paragraph mark, or for a cell with the end-of-cell mark.
                if (document == null)
                    return text;
                string body = document.BodyText;
                int from = Math.Min(start, body.Length);
                return body.Substring(from, Math.Min(end, body.Length) - from);
            }
            set
            {
                if (document != null)
                    throw new NotSupportedException("Text can only be set on a paragraph's or a cell's range.");
                text = value ?? "";
            }
        }

        public int Bold { get; set; }
        public Font Font { get; } = new Font();
    }

    public class Paragraph
    {
        internal Paragraph() { Range = new Range(this); }

        public Range Range { get; }
        public WdParagraphAlignment Alignment { get; set; }
    }

    public class Paragraphs
    {
        private readonly Document document;
        internal Paragraphs(Document document) { this.document = document; }

        public Paragraph First { get { return document.ParagraphList[0]; } }
        public Paragraph Last { get { return document.ParagraphList[document.ParagraphList.Count - 1]; } }

        // Appends an empty paragraph at the end of the document.
        public Paragraph Add(ref object Range)
        {
            if (Range != null && !(Range is Missing))
                throw new NotSupportedException("Paragraphs can only be added at the end of the document.");
            Paragraph paragraph = new Paragraph();
            document.ParagraphList.Add(paragraph);
            return paragraph;
        }
    }

    public class Tables
    {
        private readonly Document document;
        internal Tables(Document document) { this.document = document; }

        // 1-based, in document order.
        public Table this[int Index] { get { return document.TableList[Index - 1]; } }

        // The table follows the paragraph the range lies in.
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            if (Range.Paragraph == null)
                throw new NotSupportedException("Tables can only be added in the document body.");
            if (NumRows < 1 || NumColumns < 1)
                throw new ArgumentOutOfRangeException(NumRows < 1 ? "NumRows" : "NumColumns");
            // Word puts the table at the range itself, replacing the range's text unless it is
            // collapsed; here the text stays and the table is only listed after the paragraph.
            Table table = new Table(Range.Paragraph, NumRows, NumColumns);
            int at = document.ParagraphList.IndexOf(Range.Paragraph);
            int index = document.TableList.Count(t => document.ParagraphList.IndexOf(t.Paragraph) <= at);
            document.TableList.Insert(index, table);
            return table;
        }
    }

    public class Table
    {
        internal readonly Paragraph Paragraph;

        internal Table(Paragraph paragraph, int rows, int columns)
        {
            Paragraph = paragraph;
            Rows = new Rows(columns);
            for (int i = 0; i < rows; i++)
                Rows.List.Add(new Row(columns));
        }

        public Rows Rows { get; }
        public Borders Borders { get; } = new Borders();

        // Row and Column are 1-based.
        public Cell Cell(int Row, int Column)
        {
            return Rows[Row].Cells[Column - 1];
        }
    }

    public class Rows
    {
        private readonly int columns;
        internal readonly List<Row> List = new List<Row>();
        internal Rows(int columns) { this.columns = columns; }

        // 1-based.
        public Row this[int Index] { get { return List[Index - 1]; } }

        // Appends an empty row at the bottom of the table.
        public Row Add(ref object BeforeRow)
        {
            if (BeforeRow != null && !(BeforeRow is Missing))
                throw new NotSupportedException("Rows can only be added at the bottom of the table.");
            Row row = new Row(columns);
            List.Add(row);
            return row;
        }
    }

    public class Row
    {
        internal readonly List<Cell> Cells = new List<Cell>();

        internal Row(int columns)
        {
            for (int i = 0; i < columns; i++)
                Cells.Add(new Cell());
        }

        public Shading Shading { get; } = new Shading();
    }

    public class Cell
    {
        internal Cell() { Range = new Range(null); }

        public Range Range { get; }
    }

    public class Borders
    {
        public WdLineStyle InsideLineStyle { get; set; }
        public WdLineStyle OutsideLineStyle { get; set; }
    }

    public class Shading
    {
        public WdColor BackgroundPatternColor { get; set; }
    }
}
