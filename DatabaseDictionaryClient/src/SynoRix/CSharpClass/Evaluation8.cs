/*
 * Produces the text of a C# field initialiser for a database column by mapping the column's SQL
 * type name to a default value. Only the column's Name and Type are read from the USField passed
 * in.
 */
using SynoRix.Special;
namespace SynoRix.CSharpClass
{
    using System;

    /// <summary>
    /// 用于描述字段的初始化
    /// </summary>
    internal class Evaluation8
    {
        /// <summary>
        /// Builds a C# default assignment from the column's SQL type. A type not listed gets no
        /// assignment, so its field keeps the C# default value.
        /// </summary>
        public static string RetrieveVariantEvalution(USField objField)
        {
            // The type's text is lowercased at the switch, so matching ignores case: a type
            // printing as "NVarChar" still matches "nvarchar".
            string strType = objField.Type.ToString();
            // The name prefix is built before the type is checked, and the default branch discards
            // it by returning "" directly.
            string strResult = objField.Name + " = ";
            switch (strType.ToLower())
            {
                case "bigint":
                case "int":
                case "tinyint":
                case "smallint":
                case "numeric":
                case "decimal":
                case "float":
                case "money":
                case "smallmoney":
                case "real":
                    // For example, a column named Price of type money yields "Price = 0;".
                    strResult = strResult + "0";
                    break;

                case "bit":
                    strResult = strResult + "false";
                    break;

                case "datetime":
                case "smalldatetime":
                    // The result is emitted as code text, so it evaluates to the current time when
                    // the generated code runs.
                    strResult = strResult + "DateTime.Now";
                    break;

                case "char":
                case "nchar":
                case "varchar":
                case "nvarchar":
                case "text":
                case "ntext":
                    strResult = strResult + "string.Empty";
                    break;

                default:
                    return "";
            }
            // Only a matched type reaches this line, so only those results end with a semicolon.
            return (strResult + ";");
        }
    }
}
