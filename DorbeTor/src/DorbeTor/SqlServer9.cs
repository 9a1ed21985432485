/*
 * Maps a DataField to a SQL Server column-definition string by its lower-cased type name, inside
 * the private nested FieldDefination class. Only bigint and binary produce text; every other
 * listed type, and the default case, returns an empty string.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DorbeTor
{
	/// <summary>
	/// SqlServer9 的摘要描述。
	/// </summary>
	class SqlServer9
	{
		public SqlServer9()
		{
		}

		private class FieldDefination
		{
			public static string RetrieveFieldDefination(DataField objField)
			{
				string TypeField = objField.Type.ToString();
				string Text = "";

				switch (TypeField.ToLower())
				{
					case "bigint":
						// Matching ignores case, but the output keeps objField.Type as given: Name
						// 'Id' with Type 'BIGINT' gives '[Id][BIGINT]'.
						Text = "[" + objField.Name + "][" + objField.Type + "]";
						break;
					case "binary":
						Text = "[" + objField.Name + "][" + objField.Type + "]";
						break;
					case "bit":
						break;
					case "char":
						break;
					case "datetime":
						break;
					case "decimal":
						break;
					case "float":
						break;
					case "image":
						break;
					case "int":
						break;
					case "money":
						break;
					case "nchar":
						break;
					case "ntext":
						break;
					case "numeric":
						break;
					case "nvarchar":
						break;
					case "real":
						break;
					case "smalldatetime":
						break;
					case "smallint":
						break;
					case "smallmoney":
						break;
					case "sql_variant":
						break;
					case "text":
						break;
					case "timestamp":
						break;
					case "tinyint":
						break;
					case "uniqueidentifier":
						break;
					case "varbinary":
						break;
					case "varchar":
						break;
					default:
						break;
				}

				return Text;
			}
		}
	}
}
