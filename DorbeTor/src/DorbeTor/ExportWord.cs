/*
 * Writes one row of a Word table from a DataField, with one cell for each entry of
 * Information.arrExportName. Entry d fills column d+1 with the matching property, compared in
 * lower case. An entry that matches no known name leaves its cell unwritten. Constraint and
 * AllowEmpty write text only when true, so otherwise their cells keep whatever the table already
 * held.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using SynoRix.Data.SqlClient;
using SynoRix.Text;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;

namespace DorbeTor
{
	public class ExportWord
	{
		// 写入内容
		public static void ExportContent(Microsoft.Office.Interop.Word.Document activeDocument, Int32 iTableLength, Int32 RowNumber, DataField fieldMain)
		{
			// Word's Tables and Cell indexes are 1-based, hence d+1. The table at iTableLength
			// needs a row RowNumber and at least as many columns as arrExportName has entries, or
			// the cell call fails.
			for (Int32 d=0; d<Information.arrExportName.Length; d++)
			{
				// For example, arrExportName holding Name then Type puts the field name in column
				// 1 and its type in column 2.
				if (Information.arrExportName[d].ToString().ToLower()=="order")
				{
					activeDocument.Tables[iTableLength].Cell(RowNumber,d+1).Range.Text=fieldMain.Order.ToString();
				}
				else if (Information.arrExportName[d].ToString().ToLower()=="name")
				{
					activeDocument.Tables[iTableLength].Cell(RowNumber,d+1).Range.Text=fieldMain.Name.ToString();
				}
				else if (Information.arrExportName[d].ToString().ToLower()=="caption")
				{
					activeDocument.Tables[iTableLength].Cell(RowNumber,d+1).Range.Text=StringReplace.Replace(fieldMain.Caption, StringReplaceType.TabToBlank);
				}
				else if (Information.arrExportName[d].ToString().ToLower()=="type")
				{
					activeDocument.Tables[iTableLength].Cell(RowNumber,d+1).Range.Text=fieldMain.Type;
				}
				else if (Information.arrExportName[d].ToString().ToLower()=="length")
				{
					activeDocument.Tables[iTableLength].Cell(RowNumber,d+1).Range.Text=fieldMain.Length.ToString();
				}
				else if (Information.arrExportName[d].ToString().ToLower()=="precision")
				{
					activeDocument.Tables[iTableLength].Cell(RowNumber,d+1).Range.Text=fieldMain.Precision.ToString();
				}
				else if (Information.arrExportName[d].ToString().ToLower()=="scale")
				{
					activeDocument.Tables[iTableLength].Cell(RowNumber,d+1).Range.Text=fieldMain.Scale.ToString();
				}
				else if (Information.arrExportName[d].ToString().ToLower()=="constraint")
				{
					// The flag is printed and parsed back by Convert.ToBoolean, so it must print
					// as True or False; a true value is shown as 是 (yes).
					if (Convert.ToBoolean(fieldMain.Constraint.ToString()))
					{
						activeDocument.Tables[iTableLength].Cell(RowNumber,d+1).Range.Text="是";
					}
				}
				else if (Information.arrExportName[d].ToString().ToLower()=="allowempty")
				{
					if (Convert.ToBoolean(fieldMain.AllowEmpty.ToString()))
					{
						// Same pattern: the cell shows 允许 (allowed) only when AllowEmpty is true.
						activeDocument.Tables[iTableLength].Cell(RowNumber,d+1).Range.Text="允许";
					}
				}
				else if (Information.arrExportName[d].ToString().ToLower()=="defaultvalue")
				{
					activeDocument.Tables[iTableLength].Cell(RowNumber,d+1).Range.Text=fieldMain.DefaultValue.ToString();
				}
				else if (Information.arrExportName[d].ToString().ToLower()=="identityseed")
				{
					activeDocument.Tables[iTableLength].Cell(RowNumber,d+1).Range.Text=fieldMain.IdentitySeed.ToString();
				}
				else if (Information.arrExportName[d].ToString().ToLower()=="identityincrement")
				{
					activeDocument.Tables[iTableLength].Cell(RowNumber,d+1).Range.Text=fieldMain.IdentityIncrement.ToString();
				}
				else if (Information.arrExportName[d].ToString().ToLower()=="memo")
				{
					activeDocument.Tables[iTableLength].Cell(RowNumber,d+1).Range.Text=StringReplace.Replace(fieldMain.Memo, StringReplaceType.TabToBlank);
				}
				else if (Information.arrExportName[d].ToString().ToLower()=="collation")
				{
					activeDocument.Tables[iTableLength].Cell(RowNumber,d+1).Range.Text=fieldMain.Collation;
				}
			}
		}
	}
}
