/*
 * Upper-cases the first character of an export name to form its title, so "name" becomes "Name";
 * an empty string throws in Substring.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using SynoRix.Data.SqlClient;
using SynoRix.Text;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;

namespace DorbeTor
{
	public class ExportEntity
	{
		public static String RetrieveExportTitle(String parameteraExportName)
		{
			String reseult="";
			reseult=parameteraExportName.Substring(0,1).ToUpper() + parameteraExportName.Substring(1);
			return reseult;
		}
	}
}
