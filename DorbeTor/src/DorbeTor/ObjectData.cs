/*
 * Describes one database object by id, owner, name, caption, memo, kind, script text and whether
 * it is local or on the server. It also provides static builders for the SQL that lists such
 * objects. Local lists come from Project_Table_List. Server lists come from SQL Server catalog
 * views or system tables, or from MySQL's Information_Schema, chosen by the Information settings.
 * The quote-escaping helper here is shared with DataField.
 */
using System;

namespace DorbeTor
{
    public class ObjectData
    {
        private int _Id = 0;
        private string _Name = String.Empty;
        private string _Caption = String.Empty;
        private string _Owner = String.Empty;
        private string _Memo = String.Empty;
        /// <summary>
        /// Defaults to a table, since "U" maps to ObjectType.Table.
        /// </summary>
        private ObjectDataType _Type = new ObjectDataType("U");
        private string _Script = String.Empty;
        /// <summary>
        /// Defaults to the local project store.
        /// </summary>
        private Position _Location = Position.xLocal;

        public ObjectData()
        {
        }

        public string Owner
        {
            get { return _Owner; }
            set { _Owner = value; }
        }

        /// <summary>
        /// 表名。
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public ObjectDataType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        public Position Location
        {
            get { return _Location; }
            set { _Location = value; }
        }
        
        /// <summary>
        /// 表描述。
        /// </summary>
        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value; }
        }
        /// <summary>
        /// 表备注。
        /// </summary>
        public string Memo
        {
            get { return _Memo; }
            set { _Memo = value; }
        }

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string Script
        {
            get { return _Script; }
            set { _Script = value; }
        }

        /// <summary>
        /// Splits an owner-qualified name at its first dot: "dbo.Users" gives {"dbo", "Users"} (dot
        /// at index 3). With no dot, IndexOf returns -1, Math.Max clamps the first length to 0, and
        /// Substring(0) keeps the whole name, so "Users" gives {"", "Users"}. Any later dots stay
        /// in the second part, and a null name throws.
        /// </summary>
        public static string[] RetrieveNameArray(string Name)
        {
            string[] strSplit = { String.Empty, String.Empty };
            int strPosition = 0;
            strPosition = Name.IndexOf(".");

            strSplit[0] = Name.Substring(0, Math.Max(strPosition, 0));
            strSplit[1] = Name.Substring(strPosition + 1);

            return strSplit;
        }

        /// <summary>
        /// ObjectTypeStrings is placed inside in(...) as is, so it must already be a quoted,
        /// comma-separated list such as 'U','V'.
        /// </summary>
        public static string RetrieveLocalObjectsSql(string Condition, string ObjectTypeStrings)
        {
            string strSql = "";
            strSql = "select iSysCode, cOwner, cName, cCaption, cMemo, cType, cScript " +
                                        "from Project_Table_List where cType in (" + ObjectTypeStrings + ") " +
                                        RetrieveConditionSql(Condition) +
                                        " order by cType, cName asc";
            return strSql;
        }
        /// <summary>
        /// Lists server objects without their text. Every database type other than SQL Server takes
        /// the MySQL branch, which also limits rows to Information.Project_Database.
        /// </summary>
        public static string RetrieveServerObjectsSingleSql(string Condition, string strTypes)
        {
            string strSql = "";
            if (Information.Project_DatabaseType == Information.DatabaseType.MSSqlServer)
            {
                if (Information.Project_Version == "90")
                {
                    strSql = "select b.Name as cOwner, a.Name as cName, type as cType from sys.objects a " +
                        "inner join sys.schemas b on a.schema_id=b.schema_id " +
                        "where a.is_ms_shipped <> 1 " +
                        " and a.type in (" + strTypes + ")" +
                        RetrieveConditionSql(Condition) +
                        " order by b.Name, a.type, a.name";
                }
                else
                {
                    // Owner is fixed to 'dbo' here, and only sysobjects rows with status>0 are
                    // listed.
                    strSql = "select 'dbo' as cOwner, a.Name as cName, a.xType as cType from sysobjects a " +
                        "where a.status>0" +
                        " and a.xtype in (" + strTypes + ")" +
                        RetrieveConditionSql(Condition) +
                        " order by a.xType, a.Name asc";
                }
            }
            else
            {
                // Tables and routines are unioned into one list, and their Table_Type or
                // Routine_Type is mapped to the U, P and V codes. The list is then limited to the
                // project database and excludes the Information_Schema, MySql and Test schemas.
                strSql = "SELECT b.cDatabase as cOwner, b.cName, b.cType " +
                        "FROM Information_Schema.Schemata a, ( select Table_Schema as cDatabase, Table_Name as cName,  case Table_Type   when 'Base Table' then 'U'   when 'Procedure' then 'P'   when 'View' then 'V' end as cType from Information_Schema.tables union select Routine_Schema, Specific_Name,   case Routine_Type   when 'Base Table' then 'U'   when 'Procedure' then 'P'   when 'View' then 'V' end as cType from information_schema.routines ) b " +
                        "where a.Schema_Name=b.cDatabase and b.cType in (" + strTypes + ")" +
                        RetrieveConditionSql(Condition) +
                        " and b.cDatabase = '" + EscapeMySqlLiteral(Information.Project_Database) + "' " +
                        "and a.Schema_Name not in('Information_Schema','MySql','Test');";
                       
            }
            return strSql;
        }

        /// <summary>
        /// Like RetrieveServerObjectsSingleSql, but also returns each object's source text. For a
        /// database type that is neither SQL Server nor MySQL it returns an empty string.
        /// </summary>
        public static string RetrieveServerObjectsScriptSql(string Condition, string strTypes)
        {
            string strSql = "";
            if (Information.Project_DatabaseType == Information.DatabaseType.MSSqlServer)
            {
                if (Information.Project_Version == "90")
                {
                    // The left join keeps objects with no syscomments row, giving a null cScript.
                    // An object whose text spans several syscomments rows yields one row per
                    // piece.
                    strSql = "select c.Name as cOwner, a.Name as cName, a.Type as cType, b.Text as cScript " +
                         "from sys.objects a Left join syscomments b on a.object_id=b.id " +
                         "inner join sys.schemas c on a.schema_id=c.schema_id " +
                         "where a.is_ms_shipped <> 1 and  a.type in (" + strTypes + ")" + 
                         RetrieveConditionSql(Condition) +
                         " order by a.Type, a.Name asc";
                }
                else
                {
                    strSql = "select 'dbo' as cOwner, a.Name as cName, a.xType as cType, b.Text as cScript from sysobjects a " +
                        "Left join syscomments b on a.id=b.id " +
                        "where a.status>0 and a.xtype in (" + strTypes + ")" + 
                        RetrieveConditionSql(Condition) + 
                        " order by a.xType, a.Name asc";
                }
            }
            else if (Information.Project_DatabaseType == Information.DatabaseType.MySql)
            {
                // Tables contribute an empty script and routines their routine_definition. Views
                // are added again from Information_Schema.Views with their View_Definition under
                // type V.
                strSql = "SELECT b.cDatabase as cOwner, b.cName, b.cType, b.cScript " +
                        "FROM Information_Schema.Schemata a, ( select Table_Schema as cDatabase, Table_Name as cName,  case Table_Type   when 'Base Table' then 'U'   when 'Procedure' then 'P'   when 'View' then 'V' end as cType, '' as cScript from Information_Schema.tables union select Routine_Schema, Specific_Name,  case Routine_Type    when 'Base Table' then 'U'   when 'Procedure' then 'P'   when 'View' then 'V' end as cType, routine_definition as cScript from information_schema.routines union select Table_Schema, Table_Name, 'V', View_Definition from information_schema.views ) b " +
                        "where a.Schema_Name=b.cDatabase and b.cType in (" + strTypes + ")" +
                        RetrieveConditionSql(Condition) +
                        " and a.Schema_Name not in('Information_Schema','MySql','Test');";
            }
            return strSql;
        }
        /// <summary>
        /// Turns a caller's predicate into an " and ... " clause, or into nothing when it is empty
        /// or whitespace: "cName like 'T%'" becomes " and cName like 'T%' ". A null Condition
        /// throws at Trim.
        /// </summary>
        public static string RetrieveConditionSql(string Condition)
        {
            string strSql = "";
            if (Condition.Trim() != "")
            {
                strSql = " and " + Condition + " ";
            }

            return strSql;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' literal: a'b becomes a''b. Null
        /// is returned as is.
        /// </summary>
        internal static string EscapeSqlLiteral(string Value)
        {
            if (Value == null)
            {
                return Value;
            }
            return Value.Replace("'", "''");
        }

        /// <summary>
        /// For MySQL, backslashes are doubled first and then the quotes, so a\'b becomes a\\''b.
        /// </summary>
        private static string EscapeMySqlLiteral(string Value)
        {
            if (Value == null)
            {
                return Value;
            }
            return EscapeSqlLiteral(Value.Replace("\\", "\\\\"));
        }

        /// <summary>
        /// Server and Local have the same values as xServer and xLocal, so both spellings compare
        /// equal.
        /// </summary>
        public enum Position
        {
            xServer,
            xLocal,
            Server = xServer,
            Local = xLocal
        }
    }
}
