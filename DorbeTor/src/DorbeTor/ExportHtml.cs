/*
 * Builds HTML page fragments as strings for exported database documentation, and copies or writes
 * the static pages that go with them. The header methods leave a table open and the bottom methods
 * close it, so a page is the header string, then its rows, then the matching bottom string:
 * RetrieveTableHeaderDocument goes with RetrieveDocumentBottom, and RetrieveTableHeader goes with
 * RetrieveTableBottom. Project, product and login values come from Information, and every fragment
 * uses CRLF line ends. HTMLType chooses between the Archive and Dictionary source folders and
 * output directories in the two file methods.
 */
using System;
using System.Text;
using System.Windows.Forms;
using SynoRix.Text;

namespace DorbeTor
{
	/// <summary>
	/// ExportHtml 的摘要描述。
	/// </summary>
	public class ExportHtml
	{
		/// <summary>
		/// Main and Normal are aliases: Main has the value of xArchive (0) and Normal has that of
		/// xDictionary (1). A comparison with xDictionary is therefore also true for Normal.
		/// </summary>
		public enum HTMLType
		{
			xArchive,
			xDictionary,
			Main = xArchive,
			Normal = xDictionary
		};

		/// <summary>
		/// Header for the project-level archive page: it opens html, head and body plus one table,
		/// whose first row is a white-on-blue caption spanning 14 columns.
		/// </summary>
		public static string RetrieveTableHeaderDocument()
		{
			StringBuilder Html = new StringBuilder();

			Html.Append("<HTML>" + "\r\n");
			Html.Append("\t<HEAD>" + "\r\n");
			// Title and caption join Project_Database, '[ ', Project_Name passed through
			// StringReplace first with xSingle and then with All, and ' ] Archive'. If
			// StringReplace leaves 'Y' unchanged, database 'X' gives 'X[ Y ] Archive'.
			Html.Append("\t\t<title>" + Information.Project_Database + @"[ " + StringReplace.Replace(StringReplace.Replace(Information.Project_Name, StringReplaceType.xSingle), StringReplaceType.All) + " ] Archive" + "</title>" + "\r\n");
			Html.Append("\t\t<link rel='stylesheet' type='text/css' href='style.css'>" + "\r\n");
			Html.Append("\t\t<script language='javascript' src='javascript.js'></script>" + "\r\n");
			Html.Append("\t</HEAD>" + "\r\n");
			Html.Append("<body style='margin-top:10px;'>" + "\r\n");
			Html.Append("<table border=0 cellpadding=1 cellspacing=1 align=center bgcolor='#CFD4ED'>" + "\r\n");
			Html.Append("   <tr>" + "\r\n");
			Html.Append("   \t<td bgcolor='#919AC0' colspan=14 style='height:23px;color:white;'>" + Information.Project_Database + @"[ " + StringReplace.Replace(StringReplace.Replace(Information.Project_Name, StringReplaceType.xSingle), StringReplaceType.All) + " ] Archive" + "</td>" + "\r\n");
			Html.Append("   </tr>" + "\r\n");
			return Html.ToString();
		}

		/// <summary>
		/// Same page frame as the parameterless overload, but labelled with one object's Name and
		/// Caption; here the label ends in ' ]Archive', with no space.
		/// </summary>
		public static string RetrieveTableHeaderDocument(ObjectData tableMain)
		{
			StringBuilder Html = new StringBuilder();

			Html.Append("<HTML>" + "\r\n");
			Html.Append("\t<HEAD>" + "\r\n");
			Html.Append("\t\t<title>" + tableMain.Name + @"[ " + StringReplace.Replace(tableMain.Caption, StringReplaceType.All) + " ]Archive" + "</title>" + "\r\n");
			Html.Append("\t\t<link rel='stylesheet' type='text/css' href='style.css'>" + "\r\n");
			Html.Append("\t\t<script language='javascript' src='javascript.js'></script>" + "\r\n");
			Html.Append("\t</HEAD>" + "\r\n");
			Html.Append("<body style='margin-top:10px;'>" + "\r\n");
			Html.Append("<table border=0 cellpadding=1 cellspacing=1 align=center bgcolor='#CFD4ED'>" + "\r\n");
			Html.Append("   <tr>" + "\r\n");
			Html.Append("   \t<td bgcolor='#919AC0' colspan=14 style='height:23px;color:white;'>" + tableMain.Name + @"[ " + StringReplace.Replace(tableMain.Caption, StringReplaceType.All) + " ]Archive" + "</td>" + "\r\n");
			Html.Append("   </tr>" + "\r\n");
			return Html.ToString();
		}

		/// <summary>
		/// Opens a two-part page for one object: a tab strip row, then row trMain holding an inner
		/// table whose second row holds the column titles. The outer table, trMain and the inner
		/// table stay open for RetrieveTableBottom.
		/// </summary>
		public static string RetrieveTableHeader(ObjectData tableMain, string[] arrExportName)
		{
			StringBuilder Html = new StringBuilder();

			Html.Append("<HTML>" + "\r\n");
			Html.Append("\t<HEAD>" + "\r\n");
			Html.Append("\t\t<title>" + tableMain.Name + @"[ " + StringReplace.Replace(tableMain.Caption, StringReplaceType.All) + " ] " + tableMain.Type.FullName + " Dictionary" + "</title>" + "\r\n");
			Html.Append("\t\t<link rel='stylesheet' type='text/css' href='style.css'>" + "\r\n");
			Html.Append("\t\t<script language='javascript' src='javascript.js'></script>" + "\r\n");
			Html.Append("\t</HEAD>" + "\r\n");
			Html.Append("<body style='margin-top:10px;'>" + "\r\n");
			Html.Append("<table border=0 cellpadding=0 cellspading=0>" + "\r\n");
			Html.Append("<tr>" + "\r\n");
			Html.Append("<td height=23>" + "\r\n");
			Html.Append("\t<table border=0 cellpadding=1 cellspacing=1 bgcolor=red>" + "\r\n");
			Html.Append("\t<tr>" + "\r\n");
			// Objects other than tables get a clickable Script tab beside Data Field, wired to
			// showTabPage in javascript.js. A table gets only the Data Field tab, without onclick.
			if (tableMain.Type.Name != ObjectType.Table)
			{
				Html.Append("\t\t<td width=80 bgcolor=white style='cursor:hand;color:red;' height=20 id='tabMain' onMouseOver=\"Javascript:MouseAction('tabMain', true)\" onMouseOut=\"Javascript:MouseAction('tabMain', false)\" onclick=\"Javascript:showTabPage('Main')\">Data Field</td>" + "\r\n");
				Html.Append("\t\t<td width=80 bgcolor=white style='cursor:hand;' height=20 id='tabScript' onMouseOver=\"Javascript:MouseAction('tabScript', true)\" onMouseOut=\"Javascript:MouseAction('tabScript', false)\" onclick=\"JavaScript:showTabPage('Script')\">Script</td>" + "\r\n");
			}
			else
			{
				Html.Append("\t\t<td width=80 bgcolor=white style='cursor:hand;color:red;' height=20 id='tabMain' onMouseOver=\"Javascript:MouseAction('tabMain', true)\" onMouseOut=\"Javascript:MouseAction('tabMain', false)\">Data Field</td>" + "\r\n");
			}
			Html.Append("\t</tr>" + "\r\n");
			Html.Append("\t</table>" + "\r\n");
			Html.Append("</td>" + "\r\n");
			Html.Append("</tr>" + "\r\n");
			Html.Append("<tr name=trMain id=trMain>" + "\r\n");
			Html.Append("<td algin=center valign=top>" + "\r\n");
			Html.Append("   <table border=0 cellpadding=1 cellspacing=1 align=center bgcolor='#CFD4ED'>" + "\r\n");
			Html.Append("   <tr>" + "\r\n");
			// colspan follows arrExportName.Length; for example, three export names give
			// colspan='3', so the caption spans exactly the title row below it.
			Html.Append("   \t<td bgcolor='#919AC0' colspan='" + arrExportName.Length.ToString() + "' style='height:23px;color:white;'>" + tableMain.Name + @"[ " + StringReplace.Replace(tableMain.Caption, StringReplaceType.All) + " ] Database Dictionary" + "</td>" + "\r\n");
			Html.Append("   </tr>" + "\r\n");
			Html.Append("   <tr bgcolor='#F2F2F2'>" + "\r\n");
			for (int i = 0; i < arrExportName.Length; i++)
			{
				// Each title cell takes its text from ExportEntity.RetrieveExportTitle for that
				// name, in array order. An empty array yields a title row with no cells.
				Html.Append("   \t<td style='width:30px;height:23px;' align=center nowrap>" + ExportEntity.RetrieveExportTitle(arrExportName[i].ToString()) + "</td>" + "\r\n");
			}
			Html.Append("   </tr>" + "\r\n");

			return Html.ToString();
		}

		/// <summary>
		/// Closes the table and page opened by the parameterless RetrieveTableHeaderDocument.
		/// </summary>
		public static string RetrieveDocumentBottom()
		{
			StringBuilder Html = new StringBuilder();

			// When Login_CompanyRegistered is false, a footer row naming Product_Name and
			// Product_Version is added before the table closes. When it is true, no footer is
			// added.
			if (Information.Login_CompanyRegistered == false)
			{
				Html.Append("   <tr>" + "\r\n");
				Html.Append("   \t<td bgcolor='#919AC0' colspan=1 style='height:23px;color:white;'>" + Information.Product_Name + " Version: " + Information.Product_Version + " auto created" + "</td>" + "\r\n");
				Html.Append("   </tr>" + "\r\n");
			}

			Html.Append("</table></body>" + "\r\n");
			Html.Append("</html>" + "\r\n");

			return Html.ToString();
		}

		/// <summary>
		/// Closes what RetrieveTableHeader opened. It adds a memo row and the optional footer, ends
		/// the inner table and row trMain, adds the script row when the object type calls for it,
		/// then ends the outer table and the page.
		/// </summary>
		public static string RetrieveTableBottom(ObjectData tableMain)
		{
			StringBuilder Html = new StringBuilder();

			Html.Append("   <tr>" + "\r\n");
			Html.Append("   \t<td bgcolor='white' colspan=14 style='height:23px;'>" + StringReplace.Replace(tableMain.Memo, StringReplaceType.All) + "</td>" + "\r\n");
			Html.Append("   </tr>" + "\r\n");

			if (Information.Login_CompanyRegistered == false)
			{
				Html.Append("   <tr>" + "\r\n");
				Html.Append("   \t<td bgcolor='#919AC0' colspan=14 style='height:23px;color:white;'>" + Information.Product_Name + " Version: " + Information.Product_Version + " auto created" + "</td>" + "\r\n");
				Html.Append("   </tr>" + "\r\n");
			}

			Html.Append("   </table>" + "\r\n");
			Html.Append("</tr>" + "\r\n");
			// Only procedures and views get row trScript. It starts hidden (display:none) and
			// shows the object's Script, passed through StringReplace with xBoth, in a read-only
			// textarea.
			if (tableMain.Type.Name == ObjectType.Procedure || tableMain.Type.Name == ObjectType.View)
			{
				Html.Append("<tr name=trScript id=trScript style='display:none;'>" + "\r\n");
				Html.Append("   <td style='width:1110; height:500;'><textarea style='width:100%; height:100%;background-color:#F0F0F0;border:1 solid #919AC0;' readonly>" + StringReplace.Replace(tableMain.Script, StringReplaceType.xBoth) + "</textarea></td>" + "\r\n");
				Html.Append("</tr>" + "\r\n");
			}
			Html.Append("</table></body>" + "\r\n");
			Html.Append("</html>" + "\r\n");

			return Html.ToString();
		}

		/// <summary>
		/// Copies Data\&lt;Archive or Dictionary&gt;\Default.html from Product_CurrentDirectory
		/// into the matching output directory, overwriting any existing copy. xDictionary (and so
		/// Normal) chooses Dictionary and Product_DictionaryDirectory; any other value chooses
		/// Archive and Product_DocumentDirectory.
		/// </summary>
		public static void CopyDefaultHTML(ExportHtml.HTMLType paraType)
		{
			string BuilderName = "Archive";
			if (paraType == ExportHtml.HTMLType.xDictionary)
			{
				BuilderName = "Dictionary";
			}

			string SavedPath = Information.Product_DocumentDirectory;
			if (paraType == ExportHtml.HTMLType.xDictionary)
			{
				SavedPath = Information.Product_DictionaryDirectory;
			}
			System.IO.File.Copy(Information.Product_CurrentDirectory + "\\Data\\" + BuilderName + "\\" + "Default.html", SavedPath + "\\Default.html", true);
		}

		/// <summary>
		/// Writes Top.html into the chosen output directory from the Top.html.txt template in the
		/// same Data subfolder that CopyDefaultHTML uses.
		/// </summary>
		public static void RetrieveDictionaryTop(ExportHtml.HTMLType paraType)
		{
			string BuilderName = "Archive";
			if (paraType == ExportHtml.HTMLType.xDictionary)
			{
				BuilderName = "Dictionary";
			}

			string SavedPath = Information.Product_DocumentDirectory;
			if (paraType == ExportHtml.HTMLType.xDictionary)
			{
				SavedPath = Information.Product_DictionaryDirectory;
			}

			string FileName = Information.Product_CurrentDirectory + "\\Data\\" + BuilderName + "\\Top.html.txt";
			// The template is read with Encoding.Default, and the page is written with it too, so
			// one encoding applies to both.
			string fs = System.IO.File.ReadAllText(FileName, System.Text.Encoding.Default);
			// The page saved is the text returned by Exporting.ReplaceProject, not the raw
			// template.
			fs = Exporting.ReplaceProject(fs);

			FileName = SavedPath + "\\Top.html";
			// FileMode.Create replaces any existing Top.html, and FileShare.None blocks other
			// opens until the streams are closed. The writer is closed before the FileStream so
			// that its buffered text is flushed first.
			System.IO.FileStream objFS = new System.IO.FileStream(FileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
			System.IO.StreamWriter file = new System.IO.StreamWriter(objFS, System.Text.Encoding.Default);
			file.Write(fs);
			file.Close();
			objFS.Close();
		}
	}
}
