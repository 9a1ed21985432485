/*
 * Translates a field's SQL type name into C# source text: the variable type, the SqlDbType member,
 * the parameter length and a default-value expression. All four are fixed once, in the
 * constructor, from the DataField passed in. There are no setters, so a changed field needs a new
 * instance. Matching is case-insensitive through ToLower, and an unlisted name leaves every
 * property null.
 */
using System;

namespace DorbeTor
{
    public class DataType
    {
        /// <summary>
        /// A C# type name. It is null for image, binary and varbinary, which assign no variant, and
        /// for unlisted types.
        /// </summary>
        private string _CSharpVariant;
        public string CSharpVariant
        {
            get { return _CSharpVariant; }
        }
        private string _CSharpSqlDbType;
        public string CSharpSqlDbType
        {
            get { return _CSharpSqlDbType; }
        }
        /// <summary>
        /// Empty except for char, nchar, varchar and nvarchar, where it is the field's Length as
        /// text, e.g. "50" for nvarchar(50).
        /// </summary>
        private string _CSharpSqlDbLength;
        public string CSharpSqlDbLength
        {
            get { return _CSharpSqlDbLength; }
        }
        /// <summary>
        /// A C# expression rather than a value: "0", "false", "DateTime.Now", "string.Empty", or
        /// empty for the binary types.
        /// </summary>
        private string _CSharpDefaultValue;
        public string CSharpDefaultValue
        {
            get { return _CSharpDefaultValue; }
        }

        public DataType(DataField dfMain) 
        {
            RetrieveType(dfMain);
        }

        /// <summary>
        /// Reads dfMain.Type, and for the character types dfMain.Length, at this moment only.
        /// dfMain.Type must not be null, since ToLower is called on it.
        /// </summary>
        private void RetrieveType(DataField dfMain)
        {
            switch (dfMain.Type.ToLower ())
	        {
                case "bigint" :
                    _CSharpVariant = "long";
                    _CSharpSqlDbType = "SqlDbType.BigInt";
                    _CSharpSqlDbLength = "";
                    _CSharpDefaultValue = "0";
                    break ;
		        case "int" :
                    _CSharpVariant = "int";
                    _CSharpSqlDbType = "SqlDbType.Int";
                    _CSharpSqlDbLength = "";
                    _CSharpDefaultValue = "0";
			        break;
                // tinyint maps to short, the same C# type as smallint, while keeping its own
                // SqlDbType.
                case "tinyint":
                    _CSharpVariant = "short";
                    _CSharpSqlDbType = "SqlDbType.TinyInt";
                    _CSharpSqlDbLength = "";
                    _CSharpDefaultValue = "0";

                    break;
                case "smallint":
                    _CSharpVariant = "short";
                    _CSharpSqlDbType = "SqlDbType.SmallInt";
                    _CSharpSqlDbLength = "";
                    _CSharpDefaultValue = "0";
                    break;
                case "numeric":
                    _CSharpVariant = "decimal";
                    _CSharpSqlDbType = "SqlDbType.Decimal";
                    _CSharpSqlDbLength = "";
                    _CSharpDefaultValue = "0";
                    break;
                case "decimal":
                    _CSharpVariant = "decimal";
                    _CSharpSqlDbType = "SqlDbType.Decimal";
                    _CSharpSqlDbLength = "";
                    _CSharpDefaultValue = "0";
                    break;
                case "float":
                    _CSharpVariant = "double";
                    _CSharpSqlDbType = "SqlDbType.Float";
                    _CSharpSqlDbLength = "";
                    _CSharpDefaultValue = "0";
                    break;
                case "money":
                    _CSharpVariant = "decimal";
                    _CSharpSqlDbType = "SqlDbType.Money";
                    _CSharpSqlDbLength = "";
                    _CSharpDefaultValue = "0";
                    break;
                case "smallmoney":
                    _CSharpVariant = "decimal";
                    _CSharpSqlDbType = "SqlDbType.SmallMoney";
                    _CSharpSqlDbLength = "";
                    _CSharpDefaultValue = "0";
                    break;
                case "real":
                    _CSharpVariant = "float";
                    _CSharpSqlDbType = "SqlDbType.Real";
                    _CSharpSqlDbLength = "";
                    _CSharpDefaultValue = "0";
                    break;

                // The binary types leave _CSharpVariant unassigned, so it stays null while the
                // other three are set.
                case "image":
                    _CSharpSqlDbType = "SqlDbType.Image";
                    _CSharpSqlDbLength = "";
                    _CSharpDefaultValue = "";
                    break;
                case "binary":
                    _CSharpSqlDbType = "SqlDbType.Binary";
                    _CSharpSqlDbLength = "";
                    _CSharpDefaultValue = "";
                    break;
                case "varbinary":
                    _CSharpSqlDbType = "SqlDbType.VarBinary";
                    _CSharpSqlDbLength = "";
                    _CSharpDefaultValue = "";
                    break;
                case "bit":
                    _CSharpVariant = "bool";
                    _CSharpSqlDbType = "SqlDbType.Bit";
                    _CSharpSqlDbLength = "";
                    _CSharpDefaultValue = "false";
                    break;

                case "datetime":
                    _CSharpVariant = "DateTime";
                    _CSharpSqlDbType = "SqlDbType.DateTime";
                    _CSharpSqlDbLength = "";
                    _CSharpDefaultValue = "DateTime.Now";
                    break;
                case "smalldatetime":
                    _CSharpVariant = "DateTime";
                    _CSharpSqlDbType = "SqlDbType.SmallDateTime";
                    _CSharpSqlDbLength = "";
                    _CSharpDefaultValue = "DateTime.Now";
                    break;

                case "char":
                    _CSharpVariant = "string";
                    _CSharpSqlDbType = "SqlDbType.Char";
                    _CSharpSqlDbLength = dfMain.Length.ToString();
                    _CSharpDefaultValue = "string.Empty";
                    break;
                case "nchar":
                    _CSharpVariant = "string";
                    _CSharpSqlDbType = "SqlDbType.NChar";
                    _CSharpSqlDbLength = dfMain.Length.ToString();
                    _CSharpDefaultValue = "string.Empty";
                    break;
                case "varchar":
                    _CSharpVariant = "string";
                    _CSharpSqlDbType = "SqlDbType.VarChar";
                    _CSharpSqlDbLength = dfMain.Length.ToString();
                    _CSharpDefaultValue = "string.Empty";
                    break;
                case "nvarchar":
                    _CSharpVariant = "string";
                    _CSharpSqlDbType = "SqlDbType.NVarChar";
                    _CSharpSqlDbLength = dfMain.Length.ToString();
                    _CSharpDefaultValue = "string.Empty";
                    break;
                case "text":
                    _CSharpVariant = "string";
                    _CSharpSqlDbType = "SqlDbType.Text";
                    _CSharpSqlDbLength = "";
                    _CSharpDefaultValue = "string.Empty";
                    break;
                case "ntext":
                    _CSharpVariant = "string";
                    _CSharpSqlDbType = "SqlDbType.NText";
                    _CSharpSqlDbLength = "";
                    _CSharpDefaultValue = "string.Empty";
                    break;
                // uniqueidentifier is carried as a string and bound through SqlDbType.VarChar with
                // no length.
                case "uniqueidentifier":
                    _CSharpVariant = "string";
                    _CSharpSqlDbType = "SqlDbType.VarChar";
                    _CSharpSqlDbLength = "";
                    _CSharpDefaultValue = "string.Empty";
                    break;
		        // Unlisted names, such as xml, land here and leave all four properties null.
		        default :
			        break;
	        }
        }
    }
}
