/*
 * Writes one dictionary block for a database object into an Excel worksheet, across the fourteen
 * columns A to N. ExportExcelTop fills a merged, coloured title row at RowIndex and a caption row
 * at RowIndex+1. ExportExcelBody writes one field per row, putting each property under the caption
 * that ExportExcelTop gave the same column letter. ExportExcelBottom writes the object's memo into
 * one merged row. The methods keep no state: the caller supplies every row number, so the caller
 * decides where the caption row ends and where the body and memo rows go.
 */
using System;
using System.Reflection;
using System.Data.SqlClient;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using SynoRix.Text;
using SynoRix.Special;

namespace DatabaseDictionaryClient
{
	/// <summary>
	/// 将指定对象导出到Excel文件
	/// </summary>
	public class ExportExcel
	{
        /// <summary>
        /// Excel顶部数据及表样式
        /// </summary>
        /// <param name="m_objSheet">工作表</param>
        /// <param name="USObjectMain">对象实例</param>
        /// <param name="RowIndex">行索引</param>
        public static void ExportExcelTop(Excel.Worksheet m_objSheet, USObject USObjectMain, int RowIndex)
        {
            Excel.Range oRange;
            // Passing Missing.Value as the second corner makes the range a single cell, the first
            // cell of the title row.
            oRange = m_objSheet.get_Range("A" + RowIndex.ToString(), Missing.Value);
            // The title is Name, then the Caption in square brackets after conversion with
            // UnicodeToHtml, then the object type's caption and the fixed suffix. Field values in
            // ExportExcelBody are written without this conversion.
            oRange.Value2 = USObjectMain.Name + "[ " + StringReplace.Replace(USObjectMain.Caption,
                                                            StringReplaceType.UnicodeToHtml)
                            + " ]" + Common.RetrieveObjectTypeCaption(USObjectMain.Type) + "字典";

            // Merging A to N lets the title span the same fourteen columns that the caption row
            // and the field rows use.
            m_objSheet.get_Range("A" + RowIndex.ToString(), "N" + RowIndex.ToString()).Merge(null);
            // Only the title row gets this palette colour index; the caption row below it is left
            // unfilled.
            m_objSheet.get_Range("A" + RowIndex.ToString(), "N" + RowIndex.ToString()).Interior.ColorIndex = 42;
            //绘制表格的表样式
            m_objSheet.get_Range("A" + (RowIndex + 1).ToString(), Missing.Value).Value2 = "字段序号";
            // The caption row is always RowIndex+1. Adding or moving a column means changing this
            // list and ExportExcelBody together.
            m_objSheet.get_Range("B" + (RowIndex + 1).ToString(), Missing.Value).Value2 = "字段名称";
            m_objSheet.get_Range("C" + (RowIndex + 1).ToString(), Missing.Value).Value2 = "字段标题";
            m_objSheet.get_Range("D" + (RowIndex + 1).ToString(), Missing.Value).Value2 = "字段类型";
            m_objSheet.get_Range("E" + (RowIndex + 1).ToString(), Missing.Value).Value2 = "字段长度";
            m_objSheet.get_Range("F" + (RowIndex + 1).ToString(), Missing.Value).Value2 = "字段整长";
            m_objSheet.get_Range("G" + (RowIndex + 1).ToString(), Missing.Value).Value2 = "字段精度";
            m_objSheet.get_Range("H" + (RowIndex + 1).ToString(), Missing.Value).Value2 = "是否主键";
            m_objSheet.get_Range("I" + (RowIndex + 1).ToString(), Missing.Value).Value2 = "允许空值";
            m_objSheet.get_Range("J" + (RowIndex + 1).ToString(), Missing.Value).Value2 = "默认值";
            m_objSheet.get_Range("K" + (RowIndex + 1).ToString(), Missing.Value).Value2 = "标识种子";
            m_objSheet.get_Range("L" + (RowIndex + 1).ToString(), Missing.Value).Value2 = "标识增量";
            m_objSheet.get_Range("M" + (RowIndex + 1).ToString(), Missing.Value).Value2 = "备注";
            m_objSheet.get_Range("N" + (RowIndex + 1).ToString(), Missing.Value).Value2 = "排序规则";
        }

        /// <summary>
        /// Excel底部数据
        /// </summary>
        /// <param name="m_objSheet">工作表</param>
        /// <param name="USObjectMain">对象实例</param>
        /// <param name="iCurrentRow">当前所在行数</param>
        public static void ExportExcelBottom(Excel.Worksheet m_objSheet, USObject USObjectMain, int iCurrentRow)
        {
            // The memo goes through the same UnicodeToHtml conversion as the title caption and is
            // placed in column A of the given row.
            m_objSheet.get_Range("A" + iCurrentRow.ToString(), Missing.Value).Value2 = StringReplace.Replace(USObjectMain.Memo, StringReplaceType.UnicodeToHtml);

            // Merged across A to N like the title row, so one long memo spans the whole width of
            // the block.
            m_objSheet.get_Range("A" + iCurrentRow.ToString(), "N" + iCurrentRow.ToString()).Merge(null);
        }

        /// <summary>
        /// Excel主体数据
        /// </summary>
        /// <param name="m_objSheet">工作表</param>
        /// <param name="fieldMain">字段实例</param>
        /// <param name="iCurrentRow">当前所在行数</param>
        public static void ExportExcelBody(Excel.Worksheet m_objSheet, USField fieldMain, int iCurrentRow)
        {
            // Each property lands in the column whose caption has the same letter, so A to N here
            // must stay in step with ExportExcelTop.
            m_objSheet.get_Range("A" + iCurrentRow.ToString(), Missing.Value).Value2 = fieldMain.Order.ToString();

            m_objSheet.get_Range("B" + iCurrentRow.ToString(), Missing.Value).Value2 = fieldMain.Name;

            m_objSheet.get_Range("C" + iCurrentRow.ToString(), Missing.Value).Value2 = fieldMain.Caption;

            m_objSheet.get_Range("D" + iCurrentRow.ToString(), Missing.Value).Value2 = fieldMain.Type;

            m_objSheet.get_Range("E" + iCurrentRow.ToString(), Missing.Value).Value2 = fieldMain.Length.ToString();

            // Column F gets Precision and column G gets Scale, matching the captions
            // ExportExcelTop wrote for F and G.
            m_objSheet.get_Range("F" + iCurrentRow.ToString(), Missing.Value).Value2 = fieldMain.Precision.ToString();

            m_objSheet.get_Range("G" + iCurrentRow.ToString(), Missing.Value).Value2 = fieldMain.Scale.ToString();

            m_objSheet.get_Range("H" + iCurrentRow.ToString(), Missing.Value).Value2 = fieldMain.IsConstraint.ToString();

            m_objSheet.get_Range("I" + iCurrentRow.ToString(), Missing.Value).Value2 = fieldMain.IsAllowEmpty.ToString();

            m_objSheet.get_Range("J" + iCurrentRow.ToString(), Missing.Value).Value2 = fieldMain.DefaultValue;

            m_objSheet.get_Range("K" + iCurrentRow.ToString(), Missing.Value).Value2 = fieldMain.IdentitySeed.ToString();

            m_objSheet.get_Range("L" + iCurrentRow.ToString(), Missing.Value).Value2 = fieldMain.IdentityIncrement.ToString();

            m_objSheet.get_Range("M" + iCurrentRow.ToString(), Missing.Value).Value2 = fieldMain.Memo;

            // Column N, the last of the fourteen columns, receives Collcation.
            m_objSheet.get_Range("N" + iCurrentRow.ToString(), Missing.Value).Value2 = fieldMain.Collcation;
        }
	}
}
