using System;

namespace SynoRix.Text
{
    /// <summary>
    /// 字符串替换
    /// </summary>
    public class StringReplace
    {
        /// <summary>
        /// StringReplace
        /// </summary>
        public StringReplace()
        {
        }

        #region SaleString(string sourceText)
        /// <summary>
        /// SaleString
        /// </summary>
        /// <param name="sourceText">sourceText</param>
        /// <returns>String</returns>
        public static string SaleString(string sourceText)
		{
            // Doubles each single quote so the text can sit inside a single-quoted SQL literal,
            // then deletes every equals sign. A null sourceText throws NullReferenceException
            // here; unlike the methods below, nothing maps null to an empty string.
            return sourceText.Replace("'", "''").Replace("=", "");
		}
        #endregion

        #region eWebEditorReplace(string SourceString,StringReplaceType ReplaceType)
        /// <summary>
        /// 处理eWebEditor的内容
        /// </summary>
        /// <param name="SourceString">源字符串</param>
        /// <param name="ReplaceType">替换类型</param>
        /// <returns>替换后的字符串</returns>
        public static string eWebEditorReplace(string SourceString,StringReplaceType ReplaceType)
        {
            // Unlike Replace, the xInsert branch here leaves '/' as it is, while every read branch
            // still turns _AI47_ back into '/'. A slash that was stored as _AI47_ by Replace
            // therefore still reads back correctly through this method.
            string strResult;

            // Null input gives an empty string for every ReplaceType, so callers can bind the
            // result without a null check.
            if (SourceString == null)
            {
                strResult = "";
            }
            else
            {
                strResult = SourceString;

                switch (ReplaceType)
                {
                    // Quote, apostrophe and hyphen become the _AI34_, _AI39_ and _AI45_ markers.
                    // Example: it's becomes it_AI39_s. A literal "_AI39_" already in the input
                    // cannot be told apart from an escaped apostrophe afterwards.
                    case StringReplaceType.xInsert:
                        strResult = strResult.Replace('\"'.ToString(), "_AI34_");
                        strResult = strResult.Replace('\''.ToString(), "_AI39_");
                        strResult = strResult.Replace('-'.ToString(), "_AI45_");
                        break;
                    // The web edit, web read, Windows and xPrevious branches in this method all do
                    // the same thing: they turn every marker back into its character.
                    case StringReplaceType.xWebEdit:
                        strResult = strResult.Replace("_AI34_", '\"'.ToString());
                        strResult = strResult.Replace("_AI39_", '\''.ToString());
                        strResult = strResult.Replace("_AI45_", '-'.ToString());
                        strResult = strResult.Replace("_AI47_", '/'.ToString());
                        break;
                    case StringReplaceType.xWebRead:
                        strResult = strResult.Replace("_AI34_", '\"'.ToString());
                        strResult = strResult.Replace("_AI39_", '\''.ToString());
                        strResult = strResult.Replace("_AI45_", '-'.ToString());
                        strResult = strResult.Replace("_AI47_", '/'.ToString());
                        break;
                    case StringReplaceType.xWindowsEdit:
                    case StringReplaceType.xWindowsRead:
                    case StringReplaceType.xPrevious:
                        strResult = strResult.Replace("_AI34_", '\"'.ToString());
                        strResult = strResult.Replace("_AI39_", '\''.ToString());
                        strResult = strResult.Replace("_AI45_", '-'.ToString());
                        strResult = strResult.Replace("_AI47_", '/'.ToString());
                        break;
                    default:
                        break;
                }
            }
            return strResult;
        }
        #endregion

        #region Replace for Text 处理文本中带有如"'"等影响JavaScript的字符
        /// <summary>
        /// Replace 替换字符串
        /// </summary>
        /// <param name="SourceString">源字符串</param>
        /// <param name="ReplaceType">替换类型</param>
        /// <returns>替换后的字符串</returns>
        public static string Replace(string SourceString,StringReplaceType ReplaceType)
        {
            string strResult;

            // Null input gives an empty string for every ReplaceType.
            if (SourceString == null)
            {
                strResult = "";
            }
            else
            {
                strResult = SourceString;

                switch (ReplaceType)
                {
                    // Also escapes '/', as _AI47_, which eWebEditorReplace does not. Example:
                    // a-b/c becomes a_AI45_b_AI47_c.
                    case StringReplaceType.xInsert:
                        strResult = strResult.Replace('\"'.ToString(), "_AI34_");
                        strResult = strResult.Replace('\''.ToString(), "_AI39_");
                        strResult = strResult.Replace('-'.ToString(), "_AI45_");
                        strResult = strResult.Replace('/'.ToString(), "_AI47_");
                        break;
                    case StringReplaceType.xWebEdit:
                        strResult = strResult.Replace("_AI34_", '\"'.ToString());
                        strResult = strResult.Replace("_AI39_", '\''.ToString());
                        strResult = strResult.Replace("_AI45_", '-'.ToString());
                        strResult = strResult.Replace("_AI47_", '/'.ToString());
                        break;
                    // The markers must be restored before the HTML escaping below, so that the
                    // restored characters are in place when spaces and angle brackets are escaped.
                    case StringReplaceType.xWebRead:
                        strResult = strResult.Replace("_AI34_", '\"'.ToString());
                        strResult = strResult.Replace("_AI39_", '\''.ToString());
                        strResult = strResult.Replace("_AI45_", '-'.ToString());
                        strResult = strResult.Replace("_AI47_", '/'.ToString());
                        // Each space becomes its own &nbsp;, which keeps runs of spaces in HTML.
                        // This must run before the <br/> step, or the space inside "<br/>" would
                        // become &nbsp;.
                        strResult = strResult.Replace(' '.ToString(), "&nbsp;");
                        strResult = strResult.Replace('<'.ToString(), "&lt;");
                        strResult = strResult.Replace('>'.ToString(), "&gt;");
                        // Order matters here: '<' and '>' are escaped before <br/> is added, so
                        // the tag itself is not escaped. CR becomes a line break and LF is then
                        // dropped, so "a\r\nb" becomes "a<br/>b". A text with bare LF line endings
                        // loses its line breaks.
                        strResult = strResult.Replace('\r'.ToString(), "<br/>");
                        strResult = strResult.Replace('\n'.ToString(), "");
                        break;
                    // Windows controls need no HTML escaping, so these types only restore the
                    // markers.
                    case StringReplaceType.xWindowsEdit:
                    case StringReplaceType.xWindowsRead:
                    case StringReplaceType.xPrevious:
                        strResult = strResult.Replace("_AI34_", '\"'.ToString());
                        strResult = strResult.Replace("_AI39_", '\''.ToString());
                        strResult = strResult.Replace("_AI45_", '-'.ToString());
                        strResult = strResult.Replace("_AI47_", '/'.ToString());
                        break;
                    // Into a single-quoted SQL literal: each quote is doubled, so a quote in a
                    // name cannot end the literal. Example: it's becomes it''s.
                    case StringReplaceType.SQLSingleMark:
                    case StringReplaceType.ToSQLInstruction:
                    case StringReplaceType.PropertyReplace:
                    case StringReplaceType.None:
                        strResult = strResult.Replace("'", "''");
                        break;
                    // A value read back from the database: the markers become their characters.
                    case StringReplaceType.DBCharacter:
                    case StringReplaceType.Decode:
                    case StringReplaceType.xSingle:
                    case StringReplaceType.Html:
                        strResult = strResult.Replace("_AI34_", '\"'.ToString());
                        strResult = strResult.Replace("_AI39_", '\''.ToString());
                        strResult = strResult.Replace("_AI45_", '-'.ToString());
                        strResult = strResult.Replace("_AI47_", '/'.ToString());
                        break;
                    // Into an HTML page: the text shows as text, and its line breaks as <br/>.
                    // '&' goes first, so the entities added after it are not escaped again.
                    case StringReplaceType.All:
                    case StringReplaceType.Lower2Upper:
                    case StringReplaceType.ToHtmlDocument:
                    case StringReplaceType.ReplaceSpace:
                    case StringReplaceType.MultiLines:
                        strResult = strResult.Replace("&", "&amp;");
                        strResult = strResult.Replace("<", "&lt;");
                        strResult = strResult.Replace(">", "&gt;");
                        strResult = strResult.Replace("\"", "&quot;");
                        // A whole archive page also keeps its runs of spaces.
                        if (ReplaceType == StringReplaceType.ReplaceSpace || ReplaceType == StringReplaceType.MultiLines)
                            strResult = strResult.Replace(" ", "&nbsp;");
                        strResult = strResult.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "<br/>");
                        break;
                    // Into a <textarea>: only what HTML would read as markup is escaped; spaces and
                    // line breaks stay as they are.
                    case StringReplaceType.xBoth:
                    case StringReplaceType.ControlCharacter:
                        strResult = strResult.Replace("&", "&amp;");
                        strResult = strResult.Replace("<", "&lt;");
                        strResult = strResult.Replace(">", "&gt;");
                        break;
                    // Into a WinForms control or a Word paragraph: HTML line breaks become CR LF.
                    case StringReplaceType.ReplaceBR:
                        strResult = strResult.Replace("<br/>", "\r\n").Replace("<br>", "\r\n").Replace("<BR>", "\r\n");
                        break;
                    // Any line break, CR LF, LF or CR, becomes CR LF, as a TextBox shows it.
                    case StringReplaceType.ReplaceEnter:
                        strResult = strResult.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n");
                        break;
                    case StringReplaceType.Trim:
                        strResult = strResult.Trim();
                        break;
                    // A Word table cell: a tab becomes a space.
                    case StringReplaceType.TabToBlank:
                        strResult = strResult.Replace("\t", " ");
                        break;
                    // Normal, ToWinForm, Special, DotNet, ToExcel and UnicodeToHtml give the text
                    // back as it is: a control or an Office cell shows it as written.
                    default:
                        break;
                }
            }
            return strResult;
        }

        /// <summary>
        /// Replace 替换SQL语句中字符串的单引号
        /// </summary>
        /// <param name="SourceString">源字符串</param>
        /// <returns>替换后的字符串</returns>
        public static string Replace(string SourceString)
        {
            return Replace(SourceString, StringReplaceType.SQLSingleMark);
        }
        #endregion
    }

    /// <summary>
    /// text.Replace(StringReplaceType) 的写法
    /// </summary>
    public static class StringReplaceExtension
    {
        public static string Replace(this string SourceString, StringReplaceType ReplaceType)
        {
            return StringReplace.Replace(SourceString, ReplaceType);
        }
    }

    #region 字符串替换类型
    /// <summary>
    /// 字符串替换类型
    /// </summary>
    public enum StringReplaceType
    {
        /// <summary>
        /// 插入数据时
        /// </summary>
        xInsert,
        /// <summary>
        /// 编辑时 网页用
        /// </summary>
        xWebEdit,
        /// <summary>
        /// 显示时 网页用
        /// </summary>
        xWebRead,
        /// <summary>
        /// 编辑时 Windows窗口体用
        /// </summary>
        xWindowsEdit,
        /// <summary>
        /// 显示时 Windows窗口用
        /// </summary>
        xWindowsRead,
        /// <summary>
        /// 处理eWebEditor时上一个Version的Replace算法
        /// </summary>
        xPrevious,
        /// <summary>
        /// SQL语句中的字符串
        /// </summary>
        SQLSingleMark, ToSQLInstruction, PropertyReplace, None,
        /// <summary>
        /// 从数据库读出时
        /// </summary>
        DBCharacter, Decode, xSingle, Html,
        /// <summary>
        /// 网页用
        /// </summary>
        All, Lower2Upper, ToHtmlDocument, ReplaceSpace, MultiLines, xBoth, ControlCharacter,
        /// <summary>
        /// Windows窗口及Office用
        /// </summary>
        Normal, ReplaceEnter, ReplaceBR, ToWinForm, Special, Trim, TabToBlank, DotNet, ToExcel, UnicodeToHtml
    }
    #endregion
}
