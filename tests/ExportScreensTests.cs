/*
 * Drives the export and management forms directly through their controls and private handlers,
 * then checks the files and database rows they produce. Each test shows a form and sets controls
 * found by name through the ExportFixture helpers. It clicks buttons or invokes handlers by
 * reflection, and wraps any step that raises message boxes or dialogs in Ui.Answer, asserting on
 * the message texts it returns. Dictionary and Document build paths under the product's dictionary
 * and document folders, where the exports write. The shared fixture supplies the project ids,
 * person code and frmMain, and tests that add data use GUID-based names or clear rows first so
 * reruns do not collide.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DatabaseDictionaryClient;
using Xunit;
using static Tests.ExportFixture;

namespace Tests
{
    /// <summary>
    /// The screens frmMain opens: dictionary and archive exports, archive manager, exported files,
    /// code templates and generator options, on the fixture's project (two tables and a view).
    /// </summary>
    public class ExportScreensTests : IClassFixture<ExportFixture>
    {
        /// <summary>
        /// xUnit builds one fixture for the whole class and hands it to every test, so rows one
        /// test writes, such as archive notes or generator options, stay visible to tests that run
        /// later.
        /// </summary>
        readonly ExportFixture db;

        public ExportScreensTests(ExportFixture fixture)
        {
            db = fixture;
        }

        static string Dictionary(string file)
        {
            // Path of a file the dictionary export writes; for example, Dictionary("main.html")
            // joins main.html onto Product_DictionaryDirectory.
            return Path.Combine(DorbeTor.Information.Product_DictionaryDirectory, file);
        }

        static string Document(string file)
        {
            // Path of a file the archive export or the archive manager writes, under
            // Product_DocumentDirectory.
            return Path.Combine(DorbeTor.Information.Product_DocumentDirectory, file);
        }

        /// <summary>
        /// Chooses the file type and clicks Export, then waits for the export thread: it unlocks
        /// the form when done. Its last step, opening the written file, fails under Mono, and the
        /// message boxes that follow are answered.
        /// </summary>
        static void Export(Form form, int fileType)
        {
            // Index 0, 1 and 2 pick the HTML, Excel and Word outputs, as the dictionary test's
            // three calls and the .html, .xls and .doc files it then reads show.
            Find<ComboBox>(form, "cmbFileType").SelectedIndex = fileType;
            Button btnExport = Find<Button>(form, "btnExport");
            // The export thread must leave the form's controls to the form's own thread.
            Control.CheckForIllegalCrossThreadCalls = true;
            // Clicking inside Ui.Answer lets the message boxes raised during or after the export
            // be answered instead of blocking the test.
            Ui.Answer(() =>
            {
                btnExport.PerformClick();
                // DoEvents keeps the UI thread pumping so the export thread's calls back onto the
                // form can run; without it the button would never be re-enabled. The 60-second
                // limit stops a hung export from hanging the run.
                DateTime end = DateTime.Now.AddSeconds(60);
                while (!btnExport.Enabled && DateTime.Now < end)
                    Application.DoEvents();
            });
            // Turned back off so later tests run without the cross-thread check.
            Control.CheckForIllegalCrossThreadCalls = false;
            // A button that is still disabled means the 60-second wait ran out before the export
            // finished.
            Assert.True(btnExport.Enabled);
        }

        [Fact]
        public void ExportDictionaryWritesHtmlExcelAndWord()
        {
            // All three formats come from one form; each Export call waits for its run to end
            // before the next one starts.
            frmExportDictionary form = new frmExportDictionary();
            form.Show();
            Export(form, 0);
            Export(form, 1);
            Export(form, 2);
            form.Close();

            // main.html links each table with its caption in brackets, and the view's link must
            // come after the [ Views ] heading, which the two IndexOf positions check.
            string main = File.ReadAllText(Dictionary("main.html"));
            Assert.Contains("showDictionary('Customer.html')\">Customer<br>&nbsp;&nbsp;[ Customers ]", main);
            Assert.Contains("showDictionary('Orders.html')", main);
            Assert.True(main.IndexOf("v_Customer.html") > main.IndexOf("[ Views ]"));
            // The caption Name <b> comes out escaped, so a tag stored in a caption shows as text
            // in the page.
            Assert.Contains("<td>cName</td><td>Name &lt;b&gt;</td>", File.ReadAllText(Dictionary("Customer.html")));
            Assert.Contains("<td>iCustomer</td><td>Customer code</td>", File.ReadAllText(Dictionary("Orders.html")));
            string summary = File.ReadAllText(Dictionary("Copyright.html"));
            Assert.Contains("<td>Tables</td><td>2</td>", summary);
            Assert.Contains("<td>Views</td><td>1</td>", summary);
            Assert.Contains(DorbeTor.Information.Project_Name + " Database Dictionary", File.ReadAllText(Dictionary("Top.html")));
            Assert.True(File.Exists(Dictionary("Default.html")) && File.Exists(Dictionary("JavaScript.js")));

            // The .xls file is read as text with tab-separated cells; the row checked has order 2,
            // name iCustomer, its caption, type int and length 4.
            string excel = File.ReadAllText(Dictionary(DorbeTor.Information.Project_Name + " Dictionary.xls"));
            Assert.Contains("Customer[ Customers ] Table Dictionary", excel);
            Assert.Contains("v_Customer[ Customer names ] View Dictionary", excel);
            Assert.Contains("2\tiCustomer\tCustomer code\tint\t4", excel);

            // The Word file numbers the objects 1 to 3, with the tables before the view and
            // full-width parentheses around each caption.
            string word = File.ReadAllText(Dictionary(DorbeTor.Information.Project_Name + ".doc"));
            Assert.Contains("1. Customer（Customers）", word);
            Assert.Contains("2. Orders（Orders）", word);
            Assert.Contains("3. v_Customer（Customer names）", word);
        }

        [Fact]
        public void ExportArchiveWritesTheNotesSite()
        {
            // Three notes are added: iTableID 0 attaches the first to the project itself, and the
            // others go to Orders and the customer view. Customer gets none.
            Scalar("insert into Archive_List(iTableID, cTitle, cContent, iProjectID) values(0, 'Naming', 'Names in <English>', @p0)", db.FullProject);
            Scalar("insert into Archive_List(iTableID, cTitle, cContent, iProjectID) values(@p0, 'Keys', 'iOrder is the key', @p1)", db.Orders, db.FullProject);
            Scalar("insert into Archive_List(iTableID, cTitle, cContent, iProjectID) values(@p0, 'Names', 'One name each', @p1)", db.CustomerView, db.FullProject);
            frmExportArchive form = new frmExportArchive();
            form.Show();
            Export(form, 0);
            form.Close();

            // The project-level note goes into a page named after Project_Database, with its angle
            // brackets escaped.
            Assert.Contains("Names in &lt;English&gt;", File.ReadAllText(Document(DorbeTor.Information.Project_Database + ".html")));
            string orders = File.ReadAllText(Document("Orders.html"));
            Assert.Contains("iOrder is the key", orders);
            Assert.Contains("SELNEREX Version: " + DatabaseDictionaryClient.Information.ProductVersion + " auto created", orders);
            Assert.True(File.Exists(Document("v_Customer.html")));
            // Only objects that have notes get a page, so no Customer.html is written.
            Assert.False(File.Exists(Document("Customer.html")));
            string main = File.ReadAllText(Document("main.html"));
            // Here the headings are singular, [ Table ] and [ View ], and each must come before
            // its object's link.
            Assert.True(main.IndexOf("[ Table ]") < main.IndexOf("Orders.html") && main.IndexOf("[ View ]") < main.IndexOf("v_Customer.html"));
            string summary = File.ReadAllText(Document("Copyright.html"));
            Assert.Contains("<td>Tables</td><td>1</td><td>1</td>", summary);
            Assert.True(File.Exists(Document("Default.html")) && File.Exists(Document("Style.css")));
        }

        [Fact]
        public void ArchiveManagerWritesFindsAndExportsAProjectNote()
        {
            // Opened through frmMain's menu handler, the archive manager becomes an MDI child of
            // the fixture's main window and is fetched from MdiChildren.
            Call(db.Main, "tsmiArchiveManage_Click", db.Main, EventArgs.Empty);
            frmArchiveManage form = (frmArchiveManage)db.Main.MdiChildren.Single(f => f is frmArchiveManage);
            // A six-character GUID suffix keeps the title unique, so the search below finds only
            // this note even if earlier runs left notes behind.
            string title = "Project rule " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var texts = Ui.Answer(() =>
            {
                Field<ToolStripButton>(form, "tsbArchiveNew").PerformClick();
                Find<TextBox>(form, "tbArchiveTitle").Text = title;
                // The content holds a line break and a tag, which the HTML export has to turn into
                // <br/> and escaped text.
                Find<TextBox>(form, "tbArchiveContent").Text = "Every table has\r\na <key>";
                Field<ToolStripButton>(form, "tsbArchiveSave").PerformClick();
            });
            // The save confirmation is the only message shown.
            Assert.Equal(new[] { "Save Successfully!" }, texts);

            Field<ToolStripComboBox>(form, "tscmbArchiveSearch").Text = title;
            Field<ToolStripButton>(form, "tsbArchiveSearch").PerformClick();
            ListView lvArchive = Find<ListView>(form, "lvArchive");
            Assert.Equal(new[] { title }, lvArchive.Items.Cast<ListViewItem>().Select(i => i.Text));
            // The item must be selected before the double-click handler runs, which loads that
            // note back into the editor.
            lvArchive.Items[0].Selected = true;
            Call(form, "lvArchive_DoubleClick", lvArchive, EventArgs.Empty);
            Assert.Equal("Every table has\r\na <key>", Find<TextBox>(form, "tbArchiveContent").Text);
            // The list still holds a single item afterward, so saving a note that was loaded
            // updates it rather than adding a second one.
            Assert.Equal(new[] { "Save Successfully!" }, Ui.Answer(() => Field<ToolStripButton>(form, "tsbArchiveSave").PerformClick()));
            Assert.Equal(new[] { title }, lvArchive.Items.Cast<ListViewItem>().Select(i => i.Text));

            Exported(() => Field<ToolStripMenuItem>(form, "tsmiArchiveExportToHtml").PerformClick());
            Ui.Answer(() => Field<ToolStripMenuItem>(form, "tsmiArchiveExportToWord").PerformClick());
            // In the HTML, spaces become &nbsp;, the CRLF becomes <br/> and the tag is escaped.
            // The Word file keeps the raw text, with the break splitting it into separate lines.
            Assert.Contains("Every&nbsp;table&nbsp;has<br/>a&nbsp;&lt;key&gt;", File.ReadAllText(Document(title + ".html")));
            Assert.Contains("a <key>", File.ReadAllLines(Document(title + ".doc")));
            form.Close();
        }

        [Fact]
        public void ArchiveManagerRefusesAnEmptyTitle()
        {
            // Created on its own, without frmMain; the title check runs before anything is
            // written.
            frmArchiveManage form = new frmArchiveManage();
            form.Show();
            Find<TextBox>(form, "tbArchiveContent").Text = "Content without a title";
            var texts = Ui.Answer(() => Field<ToolStripButton>(form, "tsbArchiveSave").PerformClick());

            Assert.Equal(new[] { "'Title' is not allow empty." }, texts);
            // LIKE with no wildcards matches the whole content, so a count of zero shows no row
            // was inserted.
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from Archive_List where cContent like 'Content without a title'")));
            form.Close();
        }

        [Fact]
        public void ExportedFilesAreListedByKindAndDeleted()
        {
            // The form is pointed at this subfolder through currentDirection before Show, so its
            // lists load from there.
            string folder = Path.Combine(DorbeTor.Information.Product_DocumentDirectory, "files");
            Directory.CreateDirectory(folder);
            // There is one file for each listed kind, plus e.txt, which none of the three lists
            // shows and which must survive the delete.
            foreach (string name in new[] { "a.html", "b.html", "c.xls", "d.doc", "e.txt" })
                File.WriteAllText(Path.Combine(folder, name), name);
            frmExportFiles form = new frmExportFiles();
            form.currentDirection = folder;
            form.Show();
            ListView lvHtml = Find<ListView>(form, "lvHtml");
            // The names are sorted before comparing, since the list's own order is not what is
            // tested.
            Assert.Equal(new[] { "a.html", "b.html" }, lvHtml.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(n => n));
            Assert.Equal("c.xls", Find<ListView>(form, "lvExcel").Items[0].Text);
            Assert.Equal("d.doc", Find<ListView>(form, "lvWord").Items[0].Text);

            lvHtml.Items[0].Selected = true;
            // The context menu's Opening handler is run before each menu click, as opening the
            // menu would do.
            Call(form, "cmsDealHtml_Opening", form, new System.ComponentModel.CancelEventArgs());
            Field<ToolStripMenuItem>(form, "tsmiSelect").PerformClick();
            Assert.True(lvHtml.Items.Cast<ListViewItem>().All(i => i.Checked));
            Call(form, "cmsDealHtml_Opening", form, new System.ComponentModel.CancelEventArgs());
            var texts = Ui.Answer(() => Field<ToolStripMenuItem>(form, "tsmiDeleteChecked").PerformClick());
            Assert.Equal(new[] { "Delete Successfully!" }, texts);
            Assert.Empty(lvHtml.Items);
            // Only the checked HTML files are removed; the xls, doc and txt files remain on disk.
            Assert.Equal(new[] { "c.xls", "d.doc", "e.txt" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
            form.Close();
        }

        [Fact]
        public void TemplatesAndCategoriesAreAddedEditedRenamedAndDeleted()
        {
            // Template categories are folders under Template in the current directory, and
            // templates are XML files inside them.
            string root = Path.Combine(DorbeTor.Information.Product_CurrentDirectory, "Template");
            string category = "Cat" + Guid.NewGuid().ToString("N").Substring(0, 6);
            frmTemplate form = new frmTemplate();
            form.Show();
            TreeView tree = Find<TreeView>(form, "tvCategory");
            // default is selected first, and the dialog's Root box then puts the new category at
            // the top level, where the later lookup in tree.Nodes finds it.
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "default");
            Ui.Answer(() => Field<ToolStripMenuItem>(form, "tsmiCategoryAdd").PerformClick(), dialog: f =>
            {
                Find<TextBox>(f, "tbCategoryName").Text = category;
                Find<CheckBox>(f, "cbRoot").Checked = true;
                Find<Button>(f, "btnOK").PerformClick();
            });
            Assert.True(Directory.Exists(Path.Combine(root, category)));

            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == category);
            Field<ToolStripMenuItem>(form, "tsmiTemplateAdd").PerformClick();
            Find<TextBox>(form, "tbText").Text = "class $ObjectName$ {}";
            Field<ToolStripButton>(form, "tsbSave").PerformClick();
            // A new template gets the name New Template(1) and is the category's first child.
            TreeNode template = tree.SelectedNode.Nodes[0];
            Assert.Equal("New Template(1)", template.Text);
            // retieveContent reads the Template text back from the saved XML file.
            Assert.Equal("class $ObjectName$ {}", new DorbeTor.CodeTemplate().retieveContent(Path.Combine(root, category, "New Template(1).xml"), "Template", 1));

            tree.SelectedNode = template;
            // The label-edit handler renames the file on disk. The node's text is then set by hand
            // because no real edit ran, and the Save below needs the new name.
            Call(form, "tvCategory_AfterLabelEdit", tree, new NodeLabelEditEventArgs(template, "Entity"));
            Assert.True(File.Exists(Path.Combine(root, category, "Entity.xml")));
            template.Text = "Entity";
            Find<TextBox>(form, "tbText").Text = "class Entity {}";
            Field<ToolStripButton>(form, "tsbSave").PerformClick();
            Assert.Equal("class Entity {}", new DorbeTor.CodeTemplate().retieveContent(Path.Combine(root, category, "Entity.xml"), "Template", 1));
            Ui.Answer(() => Field<ToolStripMenuItem>(form, "tsmiTemplateDelete").PerformClick());
            Assert.False(File.Exists(Path.Combine(root, category, "Entity.xml")));

            TreeNode node = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == category);
            tree.SelectedNode = node;
            // The same handler on a category node renames its folder.
            Call(form, "tvCategory_AfterLabelEdit", tree, new NodeLabelEditEventArgs(node, category + "x"));
            Assert.True(Directory.Exists(Path.Combine(root, category + "x")));
            node.Text = category + "x";
            Ui.Answer(() => Field<ToolStripMenuItem>(form, "tsmiCategoryDelete").PerformClick());
            Assert.False(Directory.Exists(Path.Combine(root, category + "x")));
            form.Close();
        }

        [Fact]
        public void DefaultCategoryIsKept()
        {
            frmTemplate form = new frmTemplate();
            form.Show();
            TreeView tree = Find<TreeView>(form, "tvCategory");
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "default");
            // The handler is invoked directly rather than through the menu item.
            var texts = Ui.Answer(() => Call(form, "tsmiCategoryDelete_Click", form, EventArgs.Empty));

            Assert.Equal(new[] { "default category is not allow to be deleted!" }, texts);
            // default's Select.xml is still there, so the refusal left the folder in place.
            Assert.True(File.Exists(Path.Combine(DorbeTor.Information.Product_CurrentDirectory, "Template", "default", "Select.xml")));
            form.Close();
        }

        [Fact]
        public void GeneratorOptionTurnsAColumnOffForTheNextExcelExport()
        {
            // Clearing this person's saved options for the project lets the form start from its
            // defaults and makes the count below find exactly one row.
            Scalar("delete from Generator_Option where iPersonCode = @p0 and iProjectCode = @p1", db.PersonCode, db.FullProject);
            frmGeneratorOption form = new frmGeneratorOption();
            form.Show();
            Find<CheckBox>(form, "cbfPrecision").Checked = false;
            Find<CheckBox>(form, "cbfMemo").Checked = true;
            var texts = Ui.Answer(() => Find<Button>(form, "btnSave").PerformClick());

            Assert.Equal(new[] { "Config Successfully!" }, texts);
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from Generator_Option where iPersonCode = @p0 and iProjectCode = @p1 and bPrecision = 0 and bMemo = 1", db.PersonCode, db.FullProject)));
            // Saving also updates the in-memory column list the exports read, so Precision is gone
            // before any export runs.
            Assert.DoesNotContain("Precision", DorbeTor.Information.arrExportName);
            frmExportDictionary export = new frmExportDictionary();
            export.Show();
            Export(export, 1);
            export.Close();
            // Line index 3 of the .xls text is the column header row.
            string header = File.ReadAllLines(Dictionary(DorbeTor.Information.Project_Name + " Dictionary.xls"))[3];
            Assert.StartsWith("Order\tName\tCaption\tType\tLength\t", header);
            Assert.Contains("\tMemo", header);
            Assert.DoesNotContain("Precision", header);

            // A fresh form reloads the saved options, which shows they were stored and not just
            // kept in the first form.
            frmGeneratorOption again = new frmGeneratorOption();
            again.Show();
            Assert.False(Find<CheckBox>(again, "cbfPrecision").Checked);
            Assert.True(Find<CheckBox>(again, "cbfMemo").Checked);
            again.Close();
        }
    }
}
