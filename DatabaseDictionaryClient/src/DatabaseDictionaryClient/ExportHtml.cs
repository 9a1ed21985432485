/*
 * Builds the HTML, script and stylesheet text of a browsable database dictionary as plain strings,
 * one static method per fragment, each line ending in "\r\n". A table page is assembled in order:
 * RetrieveTableHeader opens the nested layout tables and the column titles, RetrieveTableField
 * adds one row per field, and RetrieveTableBottom adds the memo row, an optional script row and
 * closes the page. RetrieveTableHeaderDocument and RetrieveDocumentBottom bracket a page holding a
 * single table in the same way. The ids and function names these fragments use (trMain, tabMain,
 * trScript, tabScript, tr plus a field order, MouseAction, showTabPage) must match what
 * RetrieveDictionaryScript defines, and pages reach the script and stylesheet through the relative
 * paths script.js and style.css.
 */
using System;
using System.Text;

namespace DatabaseDictionaryClient
{
    public class ExportHtml
    {
        /// <summary>
        /// Opens a page about the whole database: head with title, stylesheet and script links,
        /// then one table whose first row is a title bar. The table is left open for rows appended
        /// afterwards, and RetrieveDocumentBottom, which closes exactly one table plus body and
        /// html, completes it.
        /// </summary>
        public static string RetrieveTableHeaderDocument()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<HTML>" + "\r" + "\n");
            sb.Append("	<HEAD>" + "\r" + "\n");
            // The inner Replace applies the Html mode to Information.Server_Name and the outer one
            // applies Lower2Upper to that result; the title bar cell repeats the same expression
            // so both texts stay identical.
            sb.Append("		<title>" + Information.Server_Database + "[ " + SynoRix.Text.StringReplace.Replace(SynoRix.Text.StringReplace.Replace(Information.Server_Name, SynoRix.Text.StringReplaceType.Html), SynoRix.Text.StringReplaceType.Lower2Upper) + " ]文档</title>" + "\r" + "\n");
            sb.Append("		<link rel='stylesheet' type='text/css' href='style.css'>" + "\r" + "\n");
            sb.Append("		<script language='javascript' src='script.js'></script>" + "\r" + "\n");
            sb.Append("	</HEAD>" + "\r" + "\n");
            sb.Append("<body style='margin-top:10px;'>" + "\r" + "\n");
            // colspan=14 is the same span used by the field rows and bottom rows in this class, so
            // the title bar covers a full fourteen-column row.
            sb.Append("<table border=0 cellpadding=1 cellspacing=1 align=center bgcolor='#CFD4ED'>" + "\r" + "\n");
            sb.Append("   <tr>" + "\r" + "\n");
            sb.Append("   	<td bgcolor='#919AC0' colspan=14 style='height:23px;color:white;'>" + Information.Server_Database + "[ " + SynoRix.Text.StringReplace.Replace(SynoRix.Text.StringReplace.Replace(Information.Server_Name, SynoRix.Text.StringReplaceType.Html), SynoRix.Text.StringReplaceType.Lower2Upper) + " ]文档</td>" + "\r" + "\n");
            sb.Append("   </tr>" + "\r" + "\n");

            return sb.ToString();
        }

        /// <summary>
        /// Same layout as the parameterless overload, but the text comes from tableMain.Name and
        /// tableMain.Caption, and Caption gets only the Lower2Upper pass, not the Html one.
        /// </summary>
        public static string RetrieveTableHeaderDocument(SynoRix.Special.USObject tableMain)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<HTML>" + "\r" + "\n");
            sb.Append("	<HEAD>" + "\r" + "\n");
            sb.Append("		<title>" + tableMain.Name + "[ " + SynoRix.Text.StringReplace.Replace(tableMain.Caption, SynoRix.Text.StringReplaceType.Lower2Upper) + " ]文档</title>" + "\r" + "\n");
            sb.Append("		<link rel='stylesheet' type='text/css' href='style.css'>" + "\r" + "\n");
            sb.Append("		<script language='javascript' src='script.js'></script>" + "\r" + "\n");
            sb.Append("	</HEAD>" + "\r" + "\n");
            sb.Append("<body style='margin-top:10px;'>" + "\r" + "\n");
            sb.Append("<table border=0 cellpadding=1 cellspacing=1 align=center bgcolor='#CFD4ED'>" + "\r" + "\n");
            sb.Append("   <tr>" + "\r" + "\n");
            sb.Append("   	<td bgcolor='#919AC0' colspan=14 style='height:23px;color:white;'>" + tableMain.Name + "[ " + SynoRix.Text.StringReplace.Replace(tableMain.Caption, SynoRix.Text.StringReplaceType.Lower2Upper) + " ]文档</td>" + "\r" + "\n");
            sb.Append("   </tr>" + "\r" + "\n");
            return sb.ToString();
        }

        /// <summary>
        /// Starts a field dictionary page for one object and leaves three levels open: the outer
        /// layout table, its trMain row and the inner field table. Callers append
        /// RetrieveTableField rows and then RetrieveTableBottom, which closes these levels and the
        /// page in reverse order.
        /// </summary>
        public static string RetrieveTableHeader(SynoRix.Special.USObject tableMain)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<HTML>" + "\r" + "\n");
            sb.Append("	<HEAD>" + "\r" + "\n");
            sb.Append("		<title>" + tableMain.Name + "[ " + SynoRix.Text.StringReplace.Replace(tableMain.Caption, SynoRix.Text.StringReplaceType.Lower2Upper) + " ]数据表字典</title>" + "\r" + "\n");
            sb.Append("		<link rel='stylesheet' type='text/css' href='style.css'>" + "\r" + "\n");
            sb.Append("		<script language='javascript' src='script.js'></script>" + "\r" + "\n");
            sb.Append("	</HEAD>" + "\r" + "\n");
            sb.Append("<body style='margin-top:10px;'>" + "\r" + "\n");
            // Outer layout table: its first row holds the tab strip, the second row (trMain) holds
            // the field table, and RetrieveTableBottom may add a third row (trScript) for the
            // script text.
            sb.Append("<table border=0 cellpadding=0 cellspading=0>" + "\r" + "\n");
            sb.Append("<tr>" + "\r" + "\n");
            sb.Append("<td height=23>" + "\r" + "\n");
            sb.Append("	<table border=0 cellpadding=1 cellspacing=1 bgcolor=red>" + "\r" + "\n");
            sb.Append("	<tr>" + "\r" + "\n");
            // Any object type other than xTable gets two tabs whose clicks call showTabPage with
            // 'Main' or 'Script'; an xTable gets only tabMain, with hover handlers but no click
            // handler.
            if (tableMain.Type != SynoRix.Special.USObject.USObjectType.xTable)
            {
                sb.Append("		<td width=80 bgcolor=white style='cursor:hand;color:red;' height=20 id='tabMain' onMouseOver=\"Javascript:MouseAction('tabMain', true)\" onMouseOut=\"Javascript:MouseAction('tabMain', false)\" onclick=\"Javascript:showTabPage('Main')\">·对象字段</td>" + "\r" + "\n");
                sb.Append("		<td width=80 bgcolor=white style='cursor:hand;' height=20 id='tabScript' onMouseOver=\"Javascript:MouseAction('tabScript', true)\" onMouseOut=\"Javascript:MouseAction('tabScript', false)\" onclick=\"JavaScript:showTabPage('Script')\">·脚本语句</td>" + "\r" + "\n");
            }
            else
            {
                sb.Append("		<td width=80 bgcolor=white style='cursor:hand;color:red;' height=20 id='tabMain' onMouseOver=\"Javascript:MouseAction('tabMain', true)\" onMouseOut=\"Javascript:MouseAction('tabMain', false)\">·对象字段</td>" + "\r" + "\n");
            }
            sb.Append("	</tr>" + "\r" + "\n");
            sb.Append("	</table>" + "\r" + "\n");
            sb.Append("</td>" + "\r" + "\n");
            sb.Append("</tr>" + "\r" + "\n");
            // showTabPage finds this row by id trMain to hide or show it. tabMain is drawn red
            // because this row starts visible while trScript starts hidden.
            sb.Append("<tr name=trMain id=trMain>" + "\r" + "\n");
            sb.Append("<td algin=center valign=top>" + "\r" + "\n");
            sb.Append("   <table border=0 cellpadding=1 cellspacing=1 align=center bgcolor='#CFD4ED'>" + "\r" + "\n");
            sb.Append("   <tr>" + "\r" + "\n");
            sb.Append("   	<td bgcolor='#919AC0' colspan=14 style='height:23px;color:white;'>" + tableMain.Name + "[ " + SynoRix.Text.StringReplace.Replace(tableMain.Caption, SynoRix.Text.StringReplaceType.Lower2Upper) + " ]数据字典</td>" + "\r" + "\n");
            sb.Append("   </tr>" + "\r" + "\n");
            // Fourteen column titles whose order must match the cells RetrieveTableField emits;
            // for example, the sixth and seventh titles sit above fieldMain.Precision and
            // fieldMain.Scale. Adding or removing a column means changing both methods and every
            // colspan=14.
            sb.Append("   <tr bgcolor='#F2F2F2'>" + "\r" + "\n");
            sb.Append("   	<td style='width:30px;height:23px;' align=center nowrap>序号</td>" + "\r" + "\n");
            sb.Append("   	<td style='width:120px;' align=center nowrap>名称</td>" + "\r" + "\n");
            sb.Append("   	<td style='width:120px;' align=center nowrap>标题</td>" + "\r" + "\n");
            sb.Append("   	<td style='width:100px;;' align=center nowrap>类型</td>" + "\r" + "\n");
            sb.Append("   	<td style='width:40px;' align=center nowrap>长度</td>" + "\r" + "\n");
            sb.Append("   	<td style='width:30px;' align=center nowrap>整长</td>" + "\r" + "\n");
            sb.Append("   	<td style='width:30px;' align=center nowrap>精度</td>" + "\r" + "\n");
            sb.Append("   	<td style='width:30px;' align=center nowrap>主键</td>" + "\r" + "\n");
            sb.Append("   	<td style='width:40px;' align=center nowrap>允许空</td>" + "\r" + "\n");
            sb.Append("   	<td style='width:100px;' align=center nowrap>默认值</td>" + "\r" + "\n");
            sb.Append("   	<td style='width:60px;' align=center nowrap>标识种子</td>" + "\r" + "\n");
            sb.Append("   	<td style='width:60px;' align=center nowrap>标识增量</td>" + "\r" + "\n");
            sb.Append("   	<td style='width:200px;' align=center nowrap>备注</td>" + "\r" + "\n");
            sb.Append("   	<td style='width:150px;' align=center nowrap>排序规则</td>" + "\r" + "\n");
            sb.Append("   </tr>" + "\r" + "\n");
            return sb.ToString();
        }

        /// <summary>
        /// Closes a page opened by RetrieveTableHeaderDocument. When Information.IsRegistered is
        /// false, a row naming Information.ProductName and Information.ProductVersion is added just
        /// before the table is closed.
        /// </summary>
        public static string RetrieveDocumentBottom()
        {
            StringBuilder sb = new StringBuilder();
            if (!Information.IsRegistered)
            {
                sb.Append("   <tr>" + "\r" + "\n");
                sb.Append("   	<td bgcolor='#919AC0' colspan=1 style='height:23px;color:white;'>" + Information.ProductName + " Version: " + Information.ProductVersion + " 自动生成</td>" + "\r" + "\n");
                sb.Append("   </tr>" + "\r" + "\n");
            }
            sb.Append("</table></body>" + "\r" + "\n");
            sb.Append("</html>" + "\r" + "\n");
            return sb.ToString();
        }

        /// <summary>
        /// Finishes a page opened by RetrieveTableHeader: memo row, optional product row, end of
        /// the field table and of the trMain row, an optional script row, then the outer table,
        /// body and html.
        /// </summary>
        public static string RetrieveTableBottom(SynoRix.Special.USObject tableMain)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("   <tr>" + "\r" + "\n");
            // The object's Memo goes through the Lower2Upper mode and spans all fourteen columns
            // beneath the field rows.
            sb.Append("   	<td bgcolor='white' colspan=14 style='height:23px;'>" + SynoRix.Text.StringReplace.Replace(tableMain.Memo, SynoRix.Text.StringReplaceType.Lower2Upper) + "</td>" + "\r" + "\n");
            sb.Append("   </tr>" + "\r" + "\n");
            // Same unregistered check and product row as RetrieveDocumentBottom, here with
            // colspan=14 to fit the field table.
            if (!Information.IsRegistered)
            {
                sb.Append("   <tr>" + "\r" + "\n");
                sb.Append("   	<td bgcolor='#919AC0' colspan=14 style='height:23px;color:white;'>" + Information.ProductName + " Version: " + Information.ProductVersion + " 自动生成</td>" + "\r" + "\n");
                sb.Append("   </tr>" + "\r" + "\n");
            }
            // This closes the inner field table opened inside trMain, and the following "</tr>"
            // ends the trMain row of the outer layout table.
            sb.Append("   </table>" + "\r" + "\n");
            sb.Append("</tr>" + "\r" + "\n");

            // Only procedures and views get the trScript row. It starts with display:none, and
            // showTabPage('Script') shows it while hiding trMain.
            if (tableMain.Type == SynoRix.Special.USObject.USObjectType.xProcedure
                || tableMain.Type == SynoRix.Special.USObject.USObjectType.xView)
            {
                sb.Append("<tr name=trScript id=trScript style='display:none;'>" + "\r" + "\n");
                // The Script text goes through the ControlCharacter mode before being placed in a
                // readonly textarea that fills the 1110 by 500 cell.
                sb.Append("   <td style='width:1110; height:500;'><textarea style='width:100%; height:100%;background-color:#F0F0F0;border:1 solid #919AC0;' readonly>" + SynoRix.Text.StringReplace.Replace(tableMain.Script, SynoRix.Text.StringReplaceType.ControlCharacter) + "</textarea></td>" + "\r" + "\n");
                sb.Append("</tr>" + "\r" + "\n");
            }
            // Closes the outer layout table that RetrieveTableHeader opened, followed by body and
            // html.
            sb.Append("</table></body>" + "\r" + "\n");
            sb.Append("</html>" + "\r" + "\n");
            return sb.ToString();
        }

        /// <summary>
        /// Emits one white row of fourteen cells for a field, in the same order as the titles from
        /// RetrieveTableHeader; it must be called between that header and RetrieveTableBottom.
        /// </summary>
        public static string RetrieveTableField(SynoRix.Special.USField fieldMain)
        {
            StringBuilder sb = new StringBuilder();

            // The row id is "tr" plus Order; for example, Order 3 gives id tr3, and the hover
            // handlers pass that id to MouseAction, so each row needs a distinct Order for the
            // highlight to target only that row.
            sb.Append("<tr bgcolor='white' id='tr" + fieldMain.Order.ToString() + "' onMouseOver=" + "\"" + "Javascript:MouseAction('tr" + fieldMain.Order.ToString() + "', true)" + "\"" + " onMouseOut=" + "\"" + "Javascript:MouseAction('tr" + fieldMain.Order.ToString() + "', false)" + "\"" + ">" + "\r" + "\n");
            sb.Append("	<td bgcolor='#F2F2F2' align=right>" + fieldMain.Order.ToString() + "</td>" + "\r" + "\n");
            sb.Append("	<td>" + fieldMain.Name + "</td>" + "\r" + "\n");
            sb.Append("	<td>" + SynoRix.Text.StringReplace.Replace(fieldMain.Caption, SynoRix.Text.StringReplaceType.Lower2Upper) + "</td>" + "\r" + "\n");
            // Type, Length, Precision and Scale are written through ToString without any replace
            // mode, right-aligned except Type.
            sb.Append("	<td>" + fieldMain.Type.ToString() + "</td>" + "\r" + "\n");
            sb.Append("	<td align=right>" + fieldMain.Length.ToString() + "</td>" + "\r" + "\n");
            sb.Append("	<td align=right>" + fieldMain.Precision.ToString() + "</td>" + "\r" + "\n");
            sb.Append("	<td align=right>" + fieldMain.Scale.ToString() + "</td>" + "\r" + "\n");
            // The flag is matched through its text, so a bool, a number or a string all work. For
            // example, bool true gives "True", lowered to "true", which matches; an integer 1
            // gives "1", which matches; 0, "Y" or false produce an unchecked box.
            if (fieldMain.IsConstraint.ToString().ToLower() == "true" || fieldMain.IsConstraint.ToString().ToLower() == "1")
            {
                sb.Append("	<td align=center><input type='checkbox' checked='true'></td>" + "\r" + "\n");
            }
            else
            {
                sb.Append("	<td align=center><input type='checkbox'></td>" + "\r" + "\n");
            }
            // Same text test as IsConstraint: "true" or "1" after lowering gives a checked box,
            // and anything else an unchecked one.
            if (fieldMain.IsAllowEmpty.ToString().ToLower() == "true" || fieldMain.IsAllowEmpty.ToString().ToLower() == "1")
            {
                sb.Append("	<td align=center><input type='checkbox' checked=true></td>" + "\r" + "\n");
            }
            else
            {
                sb.Append("	<td align=center><input type='checkbox'></td>" + "\r" + "\n");
            }
            // DefaultValue and Memo go through Lower2Upper, while Name, IdentitySeed,
            // IdentityIncrement and Collcation are concatenated as they are; a null operand in C#
            // string concatenation contributes an empty string.
            sb.Append("	<td>" + SynoRix.Text.StringReplace.Replace(fieldMain.DefaultValue, SynoRix.Text.StringReplaceType.Lower2Upper) + "</td>" + "\r" + "\n");
            sb.Append("	<td align=right>" + fieldMain.IdentitySeed + "</td>" + "\r" + "\n");
            sb.Append("	<td align=right>" + fieldMain.IdentityIncrement + "</td>" + "\r" + "\n");
            sb.Append("	<td>" + SynoRix.Text.StringReplace.Replace(fieldMain.Memo, SynoRix.Text.StringReplaceType.Lower2Upper) + "</td>" + "\r" + "\n");
            sb.Append("	<td align=right>" + fieldMain.Collcation + "</td>" + "\r" + "\n");

            sb.Append("</tr>" + "\r" + "\n");
            return sb.ToString();
        }

        #region 辅助界面窗口文档内容
        public static string RetrieveDictionaryDefault()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<HTML>" + "\r" + "\n");
            sb.Append("<HEAD>" + "\r" + "\n");
            sb.Append("<title></title>" + "\r" + "\n");
            sb.Append("</HEAD>" + "\r" + "\n");
            // rows='38,*' gives the top frame a fixed 38 pixels and the rest of the window to the
            // inner frameset.
            sb.Append ("<FRAMESET ROWS='38,*' FRAMESPACING='1' frameborder='yes' border='1' bordercolor='#6699CC' id='fsMain' style='BEHAVIOR: url(#default#savefavorite)' MARGINWIDTH='0' MARGINHEIGHT='0' LEFTMARGIN='0' TOPMARGIN='0'>" + "\r" + "\n");
            sb.Append("  <FRAME MARGINWIDTH='0' MARGINHEIGHT='0' LEFTMARGIN='0' TOPMARGIN='0' BORDER='0' FRAMEBORDER='no' SCROLLING='no' NORESIZE='false' SRC='Top.html'>" + "\r" + "\n");
            // The id fsCenter and cols '280,*' are read and written by HideShowTree in
            // RetrieveDictionaryTop, which compares against the exact text "280,*"; changing the
            // width here without changing that script breaks the toggle.
            sb.Append("  <frameset id='fsCenter' rows='*' cols='280,*' FRAMESPACING='5' FRAMEBORDER='yes' BORDER='5' MARGINWIDTH='0' MARGINHEIGHT='0' LEFTMARGIN='0' TOPMARGIN='0' >" + "\r" + "\n");
            sb.Append("    <frame src='Main.html' name='TableList' id='TableList' FRAMEBORDER='0' style='BORDER-RIGHT: #99ccff 1px solid; BORDER-TOP: #003366 1px solid' LEFTMARGIN='0' TOPMARGIN='0' BORDER='0'>" + "\r" + "\n");
            sb.Append("    <frame src='Copyright.html' name='TableDetail' id='TableDetail' style='BORDER-TOP: #003366 1px solid; BORDER-LEFT: #99ccff 2px groove' BORDER='0' FRAMEBORDER='no' SCROLLING='YES' BORDERCOLOR='#6699CC'>" + "\r" + "\n");
            sb.Append("  </frameset>" + "\r" + "\n");
            sb.Append("</FRAMESET>" + "\r" + "\n");
            sb.Append("<noframes>" + "\r" + "\n");
            sb.Append("<body>" + "\r" + "\n");
            sb.Append("</body>" + "\r" + "\n");
            sb.Append("</noframes>" + "\r" + "\n");
            sb.Append("</html>" + "\r" + "\n");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the top bar page for the frameset: a heading made of Information.Server_Name and
        /// bookCaption, a tree-toggle button and an exit button, both driven by inline VBScript.
        /// bookCaption is inserted unchanged into the title, the heading cell and a VBScript string
        /// literal.
        /// </summary>
        public static string RetrieveDictionaryTop(string bookCaption)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<HTML>" + "\r" + "\n");
            sb.Append("<HEAD>" + "\r" + "\n");
            sb.Append("	<title>" + Information.Server_Name + "数据库" + bookCaption + "</title>" + "\r" + "\n");
            sb.Append("	<link rel='stylesheet' href='style.css' type='text/css'>" + "\r" + "\n");
            sb.Append("	<script language=VBScript>" + "\r" + "\n");
            sb.Append("	Function HideShowTree()" + "\r" + "\n");
            // HideShowTree reads the cols of the parent's fsCenter frameset: "280,*" becomes
            // "0,*", collapsing the left frame and relabelling the leftTree cell; any other value
            // is set back to "280,*" with the original label.
            sb.Append("		If (window.parent.fsCenter.cols = " + '"' + "280,*" + '"' + ") Then" + "\r" + "\n");
            sb.Append("			window.parent.fsCenter.cols = " + '"' + "0,*" + '"' + "" + "\r" + "\n");
            sb.Append("			document.all.item(" + '"' + "leftTree" + '"' + ").innerHTML = " + '"' + "·显示表目录" + '"' + "" + "\r" + "\n");
            sb.Append("		Else" + "\r" + "\n");
            sb.Append("			window.parent.fsCenter.cols = " + '"' + "280,*" + '"' + "" + "\r" + "\n");
            sb.Append("			document.all.item(" + '"' + "leftTree" + '"' + ").innerHTML = " + '"' + "·隐藏表目录" + '"' + "" + "\r" + "\n");
            sb.Append("		End If" + "\r" + "\n");
            sb.Append("	End Function" + "\r" + "\n");
            sb.Append("	" + "\r" + "\n");
            sb.Append("	Function ExitSys()" + "\r" + "\n");
            // ExitSys asks for confirmation with a message built from bookCaption and acts only
            // when the user confirms.
            sb.Append("		If Confirm(" + '"' + "确实要退出" + bookCaption + "吗？" + '"' + ") Then" + "\r" + "\n");
            // Clears the parent's opener and then closes the parent window, which holds the whole
            // frameset rather than just this top frame.
            sb.Append("			window.parent.opener = null" + "\r" + "\n");
            sb.Append("			window.parent.close()" + "\r" + "\n");
            sb.Append("		End If" + "\r" + "\n");
            sb.Append("	End Function" + "\r" + "\n");
            sb.Append("	</Script>" + "\r" + "\n");
            sb.Append("</head>" + "\r" + "\n");
            sb.Append("<body bgcolor='#6699CC'>" + "\r" + "\n");
            sb.Append("<table width='100%' height='100%' border='0' cellpadding='0' cellspacing='0' ID='Table1'>" + "\r" + "\n");
            sb.Append("<tr> " + "\r" + "\n");
            sb.Append("    <td align='left' valign='bottom'> <table class=clsNavTo cellspacing=0 cellpadding=2 width='100%' border=0 ID='Table2'>" + "\r" + "\n");
            sb.Append("	    <tr> " + "\r" + "\n");
            sb.Append("		    <td valign=top>" + "\r" + "\n");
            sb.Append("			<table id=tblNavLinks cellspacing=0 cellpadding=0 border=0>" + "\r" + "\n");
            sb.Append("			<tr> " + "\r" + "\n");
            sb.Append("				<td width='280' style='color:#FFFFFF;font-weight:bold;font-size:15px;' align='center'>" + Information.Server_Name + "数据库" + bookCaption + "</td>" + "\r" + "\n");
            // The id leftTree is the cell whose label HideShowTree rewrites. Its starting label
            // pairs with the starting 280-pixel tree width set in RetrieveDictionaryDefault.
            sb.Append("				<td class='btnStyle' OnClick='HideShowTree()' name='leftTree' id='leftTree' nowrap height='30'  width=90 align='center' style='cursor:hand;color:#ffffff;font-weight:bold;'>·隐藏表目录</td>" + "\r" + "\n");
            sb.Append("				<td valign=top align='right'>&nbsp;</td>" + "\r" + "\n");
            sb.Append("		        <td class='btnStyle' OnClick='VBScript:ExitSys()' title='退出' nowrap height='30' width=90 align='center' style='cursor:hand;'><b><font color='#ffffff'>·退出</font></b></td>" + "\r" + "\n");
            sb.Append("		        <td width=5 nowrap></td>" + "\r" + "\n");
            sb.Append("			</tr>" + "\r" + "\n");
            sb.Append("			</table>" + "\r" + "\n");
            sb.Append("	        </td>" + "\r" + "\n");
            sb.Append("		</tr>" + "\r" + "\n");
            sb.Append("		</table>" + "\r" + "\n");
            sb.Append("	</td>" + "\r" + "\n");
            sb.Append("</tr>" + "\r" + "\n");
            sb.Append("</table>" + "\r" + "\n");
            sb.Append("</BODY>" + "\r" + "\n");
            sb.Append("</HTML>" + "\r" + "\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JavaScript that the generated pages call by name from their handlers.
        /// MouseAction serves both field rows and tabs, and showTabPage switches the Main and
        /// Script tabs of procedure and view pages.
        /// </summary>
        public static string RetrieveDictionaryScript()
        {
            StringBuilder sb = new StringBuilder();
            // MouseAction sets the background of the element with the given id to #F2F2F2 when
            // MouseStatus is true and to white otherwise. White is the bgcolor RetrieveTableField
            // gives each row, so moving the mouse out restores the row's first look.
            sb.Append("function MouseAction(trID, MouseStatus)" + "\r" + "\n");
            sb.Append("{" + "\r" + "\n");
            sb.Append("	with( document.all(trID).style )" + "\r" + "\n");
            sb.Append("	{" + "\r" + "\n");
            sb.Append("		if( MouseStatus == true )" + "\r" + "\n");
            sb.Append("		{" + "\r" + "\n");
            sb.Append("			backgroundColor = '#F2F2F2';" + "\r" + "\n");
            sb.Append("		}" + "\r" + "\n");
            sb.Append("		else" + "\r" + "\n");
            sb.Append("		{" + "\r" + "\n");
            sb.Append("			backgroundColor = 'white';" + "\r" + "\n");
            sb.Append("		}" + "\r" + "\n");
            sb.Append("	}" + "\r" + "\n");
            sb.Append("}" + "\r" + "\n");
            // showTabPage treats "Main" as one case and every other value as the Script case. Each
            // case sets all four elements trMain, tabMain, trScript and tabScript, so a page
            // calling it needs all four ids.
            sb.Append("function showTabPage(tabName)" + "\r" + "\n");
            sb.Append("{" + "\r" + "\n");
            sb.Append("	if(tabName == \"Main\")" + "\r" + "\n");
            sb.Append("	{" + "\r" + "\n");
            sb.Append("		with( document.all )" + "\r" + "\n");
            sb.Append("		{" + "\r" + "\n");
            sb.Append("			item(\"trMain\").style.display = \"\";" + "\r" + "\n");
            sb.Append("			item(\"tabMain\").style.color = \"red\";" + "\r" + "\n");
            sb.Append("			item(\"trScript\").style.display = \"none\";" + "\r" + "\n");
            sb.Append("			item(\"tabScript\").style.color = \"black\";" + "\r" + "\n");
            sb.Append("		}" + "\r" + "\n");
            sb.Append("	}" + "\r" + "\n");
            sb.Append("	else" + "\r" + "\n");
            sb.Append("	{" + "\r" + "\n");
            sb.Append("		with( document.all )" + "\r" + "\n");
            sb.Append("		{" + "\r" + "\n");
            sb.Append("			item(\"trMain\").style.display = \"none\";" + "\r" + "\n");
            sb.Append("			item(\"tabMain\").style.color = \"black\";" + "\r" + "\n");
            sb.Append("			item(\"trScript\").style.display = \"\";" + "\r" + "\n");
            sb.Append("			item(\"tabScript\").style.color = \"red\";" + "\r" + "\n");
            sb.Append("		}" + "\r" + "\n");
            sb.Append("	}" + "\r" + "\n");
            sb.Append("}" + "\r" + "\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the stylesheet the generated pages link as style.css: body font and scrollbar
        /// colours, link colours per state, and a default size and padding for every table cell.
        /// </summary>
        public static string RetrieveDictionaryCSS()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("body" + "\r" + "\n");
            sb.Append("{" + "\r" + "\n");
            // The commented-out margin stays as a CSS comment in the output. The margin-top of 0
            // here is overridden on the dictionary pages by their inline body style
            // margin-top:10px.
            sb.Append("	/*margin: 0 px;*/" + "\r" + "\n");
            sb.Append("	margin-top: 0px;" + "\r" + "\n");
            sb.Append("	word-break:break-all;" + "\r" + "\n");
            sb.Append("	font-size: 14px;" + "\r" + "\n");
            sb.Append("	line-height: 150%;" + "\r" + "\n");
            sb.Append("	SCROLLBAR-HIGHLIGHT-COLOR: buttonface;" + "\r" + "\n");
            sb.Append("	SCROLLBAR-SHADOW-COLOR: buttonface;" + "\r" + "\n");
            sb.Append("	SCROLLBAR-3DLIGHT-COLOR: buttonhighlight;" + "\r" + "\n");
            sb.Append("	SCROLLBAR-TRACK-COLOR: #eeeeee;" + "\r" + "\n");
            sb.Append("	SCROLLBAR-DARKSHADOW-COLOR: buttonshadow;" + "\r" + "\n");
            sb.Append("}" + "\r" + "\n");
            sb.Append("a:active" + "\r" + "\n");
            sb.Append("{" + "\r" + "\n");
            sb.Append("	font-size: 12px;" + "\r" + "\n");
            sb.Append("	color: #0066FF;" + "\r" + "\n");
            sb.Append("	text-decoration: none;" + "\r" + "\n");
            sb.Append("}" + "\r" + "\n");
            sb.Append("a:link" + "\r" + "\n");
            sb.Append("{" + "\r" + "\n");
            sb.Append("	font-size: 12px;" + "\r" + "\n");
            sb.Append("	color: #0066FF;" + "\r" + "\n");
            sb.Append("	text-decoration: none;" + "\r" + "\n");
            sb.Append("}" + "\r" + "\n");
            sb.Append("a:visited" + "\r" + "\n");
            sb.Append("{" + "\r" + "\n");
            sb.Append("	font-size: 12px;" + "\r" + "\n");
            sb.Append("	color: #0066FF;" + "\r" + "\n");
            sb.Append("	text-decoration: none;" + "\r" + "\n");
            sb.Append("}" + "\r" + "\n");
            sb.Append("a:hover" + "\r" + "\n");
            sb.Append("{" + "\r" + "\n");
            sb.Append("	font-size: 12px;" + "\r" + "\n");
            sb.Append("	color: #FF3300;" + "\r" + "\n");
            sb.Append("	text-decoration: none;" + "\r" + "\n");
            sb.Append("}" + "\r" + "\n");
            sb.Append("td" + "\r" + "\n");
            sb.Append("{" + "\r" + "\n");
            // This rule applies to every td, including the title bars and field cells built above,
            // so changing it resizes all generated tables.
            sb.Append("	font-size: 9pt;" + "\r" + "\n");
            sb.Append("	padding:2px;" + "\r" + "\n");
            sb.Append("}" + "\r" + "\n");
            return sb.ToString();
        }
        #endregion
    }
}
