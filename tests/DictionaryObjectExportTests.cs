/*
 * Exercises frmDictionaryObject as an MDI child of the fixture's logged-in frmMain. It covers code
 * generation from templates, the HTML, Excel and Word dictionary exports, and saving, searching
 * and exporting archive notes. Controls are reached with Find, tool-strip items with Field by
 * their field names, and private handlers with Call. The export files are read back from
 * DorbeTor.Information's dictionary and document directories.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DatabaseDictionaryClient;
using DorbeTor;
using Xunit;
using static Tests.ExportFixture;

namespace Tests
{
    /// <summary>
    /// frmDictionaryObject on a table of the dictionary: code generation, the exports and the archives tab.
    /// </summary>
    public class DictionaryObjectExportTests : IClassFixture<ExportFixture>
    {
        readonly ExportFixture db;

        public DictionaryObjectExportTests(ExportFixture fixture)
        {
            db = fixture;
        }

        /// <summary>
        /// Name and type are set before Show, and the form gets the fixture's main window as its
        /// MDI parent.
        /// </summary>
        frmDictionaryObject Open(string name)
        {
            frmDictionaryObject form = new frmDictionaryObject();
            form.ObjectDataMain.Name = name;
            form.ObjectDataMain.Type = new ObjectDataType("U");
            form.MdiParent = db.Main;
            form.Show();
            return form;
        }

        /// <summary>
        /// Matches items by exact Text. First throws when no item matches.
        /// </summary>
        static ToolStripItem Item(ToolStripDropDownItem parent, string text)
        {
            return parent.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == text);
        }

        [Fact]
        public void GenerateFillsTheTemplateWithTheCheckedFields()
        {
            frmDictionaryObject form = Open("Customer");
            ListView lvField = Find<ListView>(form, "lvField");
            // Items 0 and 2 are the fields with order 1 and 3, iSysCode and cCity, so the Select
            // template lists those two and skips cName.
            lvField.Items[0].Checked = true;
            lvField.Items[2].Checked = true;

            ToolStripDropDownButton generator = Field<ToolStripDropDownButton>(form, "tsddbGenerator");
            Item((ToolStripMenuItem)Item(generator, "default"), "Select").PerformClick();

            frmCodeShow show = (frmCodeShow)OpenForms<frmCodeShow>().Single();
            Assert.Equal("Customer's code", show.Text);
            // "Customers" is the caption ClientFixture gave the Customer row in
            // Project_Table_List.
            Assert.Equal("-- Customers\nselect iSysCode, cCity\nfrom Customer", Find<TextBox>(show, "tbCode").Text);
            show.Close();
            form.Close();
        }

        [Fact]
        public void GenerateGivesCSharpTypesAndLeavesStrayCloseTags()
        {
            // Measure gets one field each of smallint, real, float and money, so the template can
            // show their C# names.
            int measure = db.AddObject("Measure", "U", "Measures", "");
            db.AddField(measure, 1, "sCount", "Count", "smallint", 2);
            db.AddField(measure, 2, "rRate", "Rate", "real", 4);
            db.AddField(measure, 3, "fValue", "Value", "float", 8);
            db.AddField(measure, 4, "mPrice", "Price", "money", 8);
            string template = Path.Combine(Path.GetTempPath(), "Types.xml");
            // The template repeats the text between [Field] and the first [/Field] once per
            // checked field. [/Separator] is not a tag here, and the second [/Field] stands alone.
            File.WriteAllText(template, "<Templates><Template><Directory>x</Directory><Content>[Field]$FieldName$ $Field.DataType.CSharpVariant$ is a field[/Separator];[/Field] [/Field]</Content></Template></Templates>");

            frmDictionaryObject form = Open("Measure");
            foreach (ListViewItem item in Find<ListView>(form, "lvField").Items) item.Checked = true;
            // DoGenerator takes the template path from the clicked item's Tag, so any file can be
            // passed without a menu entry.
            Call(form, "DoGenerator", new ToolStripMenuItem { Tag = template }, EventArgs.Empty);

            frmCodeShow show = (frmCodeShow)OpenForms<frmCodeShow>().Single();
            // smallint becomes short, real becomes float, float becomes double and money becomes
            // decimal. [/Separator] and the stray " [/Field]" pass through as literal text.
            Assert.Equal("sCount short is a field[/Separator];rRate float is a field[/Separator];fValue double is a field[/Separator];mPrice decimal is a field[/Separator]; [/Field]", Find<TextBox>(show, "tbCode").Text);
            show.Close();
            form.Close();
        }

        [Fact]
        public void GenerateWithNoFieldCheckedIsRefused()
        {
            frmDictionaryObject form = Open("Customer");
            ToolStripDropDownButton generator = Field<ToolStripDropDownButton>(form, "tsddbGenerator");
            // No field is checked, so generation stops with a message and opens no code window.
            var texts = Ui.Answer(() => Item((ToolStripMenuItem)Item(generator, "default"), "Select").PerformClick());
            Assert.Equal(new[] { "One field must be selected!" }, texts);
            Assert.Empty(OpenForms<frmCodeShow>());
            form.Close();
        }

        [Fact]
        public void HtmlExportHoldsTheFieldsAndEscapesACaption()
        {
            frmDictionaryObject form = Open("Customer");
            // Exported lets the opening of the written file fail, while Ui.Answer still collects
            // the success message.
            var texts = Ui.Answer(() => Exported(() => Field<ToolStripMenuItem>(form, "tsmiExportHtml").PerformClick()));

            Assert.Equal(new[] { "Export Customer.html Successfully!" }, texts);
            string html = File.ReadAllText(Path.Combine(DorbeTor.Information.Product_DictionaryDirectory, "Customer.html"));
            Assert.Contains("<td>1</td><td>iSysCode</td><td>Code</td><td>int</td><td>4</td>", html);
            Assert.Contains("<td>3</td><td>cCity</td><td>City</td>", html);
            // The caption "Name <b>" is HTML-escaped in the table cell.
            Assert.Contains("<td>cName</td><td>Name &lt;b&gt;</td>", html);
            Assert.Contains("Customer [ Customers ] Table Dictionary", html);
            Assert.True(File.Exists(Path.Combine(DorbeTor.Information.Product_DictionaryDirectory, "Style.css")));
            form.Close();
        }

        [Fact]
        public void ExcelAndWordExportsCarryTheExportColumns()
        {
            frmDictionaryObject form = Open("Customer");
            // The handler is called by reflection; its private name differs from the tsmi pattern
            // of the other items.
            Exported(() => Call(form, "tsmExportExcel_Click", form, EventArgs.Empty));
            Ui.Answer(() => Field<ToolStripMenuItem>(form, "tsmiExportWord").PerformClick());

            string[] excel = File.ReadAllLines(Path.Combine(DorbeTor.Information.Product_DictionaryDirectory, "CustomerDictionary.xls"));
            Assert.Equal("Customer[ Customers ] Table Dictionary", excel[0].Trim());
            Assert.Equal(string.Join("\t", DorbeTor.Information.arrExportName), excel[1]);
            Assert.StartsWith("3\tcCity\tCity\tvarchar\t50", excel[4]);

            string word = File.ReadAllText(Path.Combine(DorbeTor.Information.Product_DictionaryDirectory, DorbeTor.Information.Project_Name + ".doc"));
            // The Word file numbers each object and puts its caption in full-width parentheses;
            // captions are not escaped there.
            Assert.Contains("1. Customer（Customers）", word);
            Assert.Contains("Order\tName\tCaption\tType\tLength", word);
            Assert.Contains("2\tcName\tName <b>\tvarchar\t50", word);
            form.Close();
        }

        [Fact]
        public void NoteSavesIsFoundBySearchAndExports()
        {
            frmDictionaryObject form = Open("Orders");
            Find<TabControl>(form, "tbMain").SelectedTab = Field<TabPage>(form, "tpArchive");
            TextBox title = Find<TextBox>(form, "tbArchiveTitle");
            TextBox content = Find<TextBox>(form, "tbArchiveContent");
            // The random tag keeps this run's note titles apart from notes saved by earlier runs.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            var texts = Ui.Answer(() =>
            {
                title.Text = "Totals " + tag;
                content.Text = "Sum of <amount>\r\nper order";
                Field<ToolStripButton>(form, "tsbArchiveSave").PerformClick();
                Field<ToolStripButton>(form, "tsbArchiveNew").PerformClick();
                title.Text = "Status " + tag;
                content.Text = "Open or closed";
                Field<ToolStripButton>(form, "tsbArchiveSave").PerformClick();
            });
            Assert.Equal(new[] { "Archieve save successfully!", "Archieve save successfully!" }, texts);

            Field<ToolStripComboBox>(form, "tscmbArchiveSearch").Text = "Totals " + tag;
            Field<ToolStripButton>(form, "tsbArchiveSearch").PerformClick();
            ListView lvArchive = Find<ListView>(form, "lvArchive");
            // Searching by the first title lists only that note, not the second one saved under
            // the same tag.
            Assert.Equal(new[] { "Totals " + tag }, lvArchive.Items.Cast<ListViewItem>().Select(i => i.Text));

            lvArchive.Items[0].Selected = true;
            Call(form, "lvArchive_DoubleClick", lvArchive, EventArgs.Empty);
            Assert.Equal("Sum of <amount>\r\nper order", content.Text);
            // Saving a reopened note keeps one entry with that title, as the next assertion
            // checks.
            Assert.Equal(new[] { "Archieve save successfully!" }, Ui.Answer(() => Field<ToolStripButton>(form, "tsbArchiveSave").PerformClick()));
            Assert.Equal(new[] { "Totals " + tag }, lvArchive.Items.Cast<ListViewItem>().Select(i => i.Text));
            Exported(() => Field<ToolStripMenuItem>(form, "tsmiArchiveExportToHtml").PerformClick());
            Ui.Answer(() => Field<ToolStripMenuItem>(form, "tsmiArchiveExportToWord").PerformClick());

            string html = File.ReadAllText(Path.Combine(DorbeTor.Information.Product_DocumentDirectory, "Totals " + tag + ".html"));
            // In the HTML export, spaces become &nbsp;, angle brackets are escaped and the CRLF
            // becomes <br/>.
            Assert.Contains("Sum&nbsp;of&nbsp;&lt;amount&gt;<br/>per&nbsp;order", html);
            Assert.True(File.Exists(Path.Combine(DorbeTor.Information.Product_DocumentDirectory, "JavaScript.js")));
            string[] word = File.ReadAllLines(Path.Combine(DorbeTor.Information.Product_DocumentDirectory, "Totals " + tag + ".doc"));
            Assert.Equal("Totals " + tag, word[0]);
            // The content's line break survives, so "per order" is a line of its own in the Word
            // file.
            Assert.Contains("per order", word);
            form.Close();
        }

        [Fact]
        public void NoteWithEmptyTitleIsRefused()
        {
            frmDictionaryObject form = Open("Orders");
            Find<TextBox>(form, "tbArchiveContent").Text = "No title";
            var texts = Ui.Answer(() => Field<ToolStripButton>(form, "tsbArchiveSave").PerformClick());

            Assert.Equal(new[] { "'Archieve title' is not allow empty." }, texts);
            // A like pattern without wildcards matches the exact content, so this counts rows
            // saved by this test.
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from Archive_List where cContent like 'No title'")));
            form.Close();
        }
    }
}
