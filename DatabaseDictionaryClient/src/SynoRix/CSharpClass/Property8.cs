/*
 * Builds the C# source text of one read-write property for a table column. The column is described
 * by a USField. It writes a summary doc-comment header, maps the column's SQL type name to a C#
 * type and adds a getter and setter body. USField.RetrieveByFieldType calls it when asked for
 * xVariantProperty.
 */
using SynoRix.CSharpClass;
using SynoRix.Special;

namespace SynoRix.CSharpClass
{
    class Property8
    {
        public static string RetrieveVariantProperty(USField objField)
        {
            string strType = objField.Type.ToString();
            // The header lines are indented with 16 spaces, but the body added later uses tabs.
            // Each line ends with CR LF. The summary holds a fixed label followed by the column
            // name.
            string strProperty = "                /// <summary>" + '\r' + '\n' +
                                            "                /// 属性 " + objField.Name + '\r' + '\n' +
                                            "                /// </summary>" + '\r' + '\n' +
                                            "                public ";
            #region 变量类型
            // The type name is lower-cased first, so "INT" and "int" both match. Both tinyint and
            // smallint become short, and money and smallmoney become decimal. Any type not listed,
            // such as "uniqueidentifier", appends nothing. For a column named Flag, that leaves
            // "public  Flag" with no type.
            switch (strType.ToLower())
            {
                case "bigint":
                    strProperty += "long";
                    break;
                case "int":
                    strProperty += "int";
                    break;

                case "tinyint":
                    strProperty += "short";
                    break;

                case "smallint":
                    strProperty += "short";
                    break;

                case "numeric":
                case "decimal":
                    strProperty += "decimal";
                    break;

                case "float":
                    strProperty += "double";
                    break;

                case "money":
                case "smallmoney":
                    strProperty += "decimal";
                    break;

                case "real":
                    strProperty += "float";
                    break;
                case "bit":
                    strProperty += "bool";
                    break;
                case "datetime":
                case "smalldatetime":
                    strProperty += "DateTime";
                    break;
                case "char":
                case "nchar":
                case "varchar":
                case "nvarchar":
                case "text":
                case "ntext":
                    strProperty += "string";
                    break;
            }
            #endregion
            // For Name "Age" and Type "int", the result is "public int Age" followed by the
            // braces. The get returns _Age and the set assigns value to _Age. This method does not
            // declare that underscore-named backing field.
            strProperty += " " + objField.Name + '\r' + '\n' +
                                        "\t\t{" + '\r' + '\n' +
                                        "\t\t\tget" + '\r' + '\n' +
                                        "\t\t\t{" + '\r' + '\n' +
                                        "\t\t\t\treturn _" + objField.Name + ";" + '\r' + '\n' +
                                        "\t\t\t}" + '\r' + '\n' +
                                        "\t\t\tset" + '\r' + '\n' +
                                        "\t\t\t{" + '\r' + '\n' +
                                        "\t\t\t\t_" + objField.Name + " = value;" + '\r' + '\n' +
                                        "\t\t\t}" + '\r' + '\n' +
                                        "\t\t}" + '\r' + '\n';

            return strProperty;
        }
    }
}
