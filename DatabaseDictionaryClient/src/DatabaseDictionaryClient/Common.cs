/*
 * Builds the SQL text this data-dictionary client runs against a SQL Server catalog and against
 * its own dictionary tables, and converts between Chinese display captions, USObject.USObjectType
 * values and the catalog's object type codes ('U', 'V', 'P', 'TR'). The conversion helpers feed
 * the query builders, which splice quoted code lists and optional condition text into fixed
 * statements. Server queries branch on Information.Server_Version, so that value must be set
 * before any server query is built. SearchAndCreateDocumentation prepares the export folder tree
 * and writes its paths into Information. The reader and ListView helpers turn query rows or grid
 * rows back into USField and USObject instances.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using System.IO;
using SynoRix.Special;
using System.Windows.Forms;
using SynoRix.Text;
using IOPath = System.IO.Path;

namespace DatabaseDictionaryClient
{
    class Common
    {
        /// <summary>
        /// Creates the tree currentDirectory\Export\&lt;Server_Name&gt;\Dictionary and \Document,
        /// checking each level before creating it, then stores both leaf paths in Information. For
        /// example, currentDirectory C:\App and Server_Name SRV give DirectionDocument
        /// C:\App\Export\SRV\Document.
        /// </summary>
        public static void SearchAndCreateDocumentation()
        {
            //搜索目录之前判断目录是否存在
            if (!Directory.Exists(Information.currentDirectory + "\\Export"))
            {
                Directory.CreateDirectory(Information.currentDirectory + "\\Export");
            }
            // The per-server folder sits under Export, so a different Server_Name gets its own
            // separate subtree.
            if (!Directory.Exists(Information.currentDirectory + "\\Export\\" + Information.Server_Name))
            {
                Directory.CreateDirectory(Information.currentDirectory + "\\Export\\" + Information.Server_Name);
            }
            if (!Directory.Exists(Information.currentDirectory + "\\Export\\" + Information.Server_Name + "\\Dictionary"))
            {
                Directory.CreateDirectory(Information.currentDirectory + "\\Export\\" + Information.Server_Name + "\\Dictionary");
            }
            if (!Directory.Exists(Information.currentDirectory + "\\Export\\" + Information.Server_Name + "\\Document"))
            {
                Directory.CreateDirectory(Information.currentDirectory + "\\Export\\" + Information.Server_Name + "\\Document");
            }
            //搜索并且创建文档目录
            Information.DirectionDocument = Information.currentDirectory + "\\Export\\" + Information.Server_Name + "\\Document";
            Information.DirectionDictionary = Information.currentDirectory + "\\Export\\" + Information.Server_Name + "\\Dictionary";
        }

        /// <summary>
        /// Yields "1" only when the text is "true" in any letter case ("True", "TRUE"). Every other
        /// input yields "0", including "1", "yes" and the empty string. A null argument throws when
        /// ToLower is called.
        /// </summary>
        public static string BooleanStringToNumericString(string SourceString)
        {
            string DesString = "0";
            if (SourceString.ToLower() == "true")
            {
                DesString = "1";
            }
            return DesString;
        }

        /// <summary>
        /// Maps a combo-box caption to an enum value, then passes it to the private enum overload,
        /// which returns the quoted code list. A caption that matches none of the six, such as
        /// "函数", keeps the xTable default and so yields "'U'".
        /// </summary>
        public static string RetrieveObjectTypeStringSql(string SelectText)
        {
            string typeSqlString = "''";
            USObject.USObjectType objectType = USObject.USObjectType.xTable;
            if (SelectText == "全部")
            {
                objectType = USObject.USObjectType.xAll;
            }
            else if (SelectText == "工程")
            {
                objectType = USObject.USObjectType.xProject;
            }
            else if (SelectText == "表")
            {
                objectType = USObject.USObjectType.xTable;
            }
            else if (SelectText == "视图")
            {
                objectType = USObject.USObjectType.xView;
            }
            else if (SelectText == "触发器")
            {
                objectType = USObject.USObjectType.xTrigger;
            }
            else if (SelectText == "存储过程")
            {
                objectType = USObject.USObjectType.xProcedure;
            }
            // The argument here is an enum, not a string, so this calls the private overload
            // rather than recursing into this method.
            typeSqlString = RetrieveObjectTypeStringSql(objectType);
            return typeSqlString;

        }

        /// <summary>
        /// Uses the same caption table as the string overload of RetrieveObjectTypeStringSql but
        /// returns the enum itself. Any unmatched caption also falls back to xTable.
        /// </summary>
        public static USObject.USObjectType RetrieveObjectTypeByTypeName(string SelectText)
        {
            USObject.USObjectType objectType = USObject.USObjectType.xTable;
            if (SelectText == "全部")
            {
                objectType = USObject.USObjectType.xAll;
            }
            else if (SelectText == "工程")
            {
                objectType = USObject.USObjectType.xProject;
            }
            else if (SelectText == "表")
            {
                objectType = USObject.USObjectType.xTable;
            }
            else if (SelectText == "视图")
            {
                objectType = USObject.USObjectType.xView;
            }
            else if (SelectText == "触发器")
            {
                objectType = USObject.USObjectType.xTrigger;
            }
            else if (SelectText == "存储过程")
            {
                objectType = USObject.USObjectType.xProcedure;
            }
            return objectType;

        }

        /// <summary>
        /// Produces the inside of a SQL "in (...)" list, with each code already single-quoted. xAll
        /// gives "'U','P','V','TR',''", which also matches rows whose type is the empty string.
        /// xProject gives only "''". Any other enum value gives the empty string.
        /// </summary>
        private static string RetrieveObjectTypeStringSql(USObject.USObjectType objectType)
        {
            string typeSqlString = "";
            if (objectType == USObject.USObjectType.xProcedure)
            {
                typeSqlString = "'P'";
            }
            else if (objectType == USObject.USObjectType.xTable)
            {
                typeSqlString = "'U'";
            }
            else if (objectType == USObject.USObjectType.xView)
            {
                typeSqlString = "'V'";
            }
            else if (objectType == USObject.USObjectType.xTrigger)
            {
                typeSqlString = "'TR'";
            }
            else if (objectType == USObject.USObjectType.xProject)
            {
                typeSqlString = "''";
            }
            else if (objectType == USObject.USObjectType.xAll)
            {
                typeSqlString = "'U','P','V','TR',''";
            }
            return typeSqlString;

        }

        /// <summary>
        /// Reverse of the caption mapping, returning the Chinese label for each of the six types.
        /// Any other value gives the empty string.
        /// </summary>
        public static string RetrieveObjectTypeCaption(USObject.USObjectType objectType)
        {
            string typeSqlString = "";
            if (objectType == USObject.USObjectType.xProcedure)
            {
                typeSqlString = "存储过程";
            }
            else if (objectType == USObject.USObjectType.xTable)
            {
                typeSqlString = "表";
            }
            else if (objectType == USObject.USObjectType.xView)
            {
                typeSqlString = "视图";
            }
            else if (objectType == USObject.USObjectType.xTrigger)
            {
                typeSqlString = "触发器";
            }
            else if (objectType == USObject.USObjectType.xProject)
            {
                typeSqlString = "工程";
            }
            else if (objectType == USObject.USObjectType.xAll)
            {
                typeSqlString = "全部";
            }
            return typeSqlString;
        }

        /// <summary>
        /// Builds a window title from location, name and type. Objects of kind xServer are labelled
        /// "服务器"; every other kind is labelled "本地". For example, a server table named Orders gives
        /// "服务器 Orders 表信息". Types other than table, view, procedure and trigger return the empty
        /// string, even though the location is computed.
        /// </summary>
        public static string RetrieveObjectWindowText(USObject USObjectInstance)
        {
            string objectWindowText = "";
            string objectPosition = "";
            if (USObjectInstance.Kind == USObject.USObjectKind.xServer)
            {
                objectPosition = "服务器";
            }
            else
            {
                objectPosition = "本地";
            }
            if (USObjectInstance.Type == USObject.USObjectType.xTable)
            {
                objectWindowText = objectPosition + " " + USObjectInstance.Name + " 表信息";
            }
            else if (USObjectInstance.Type == USObject.USObjectType.xView)
            {
                objectWindowText = objectPosition + " " + USObjectInstance.Name + " 视图信息";
            }
            else if (USObjectInstance.Type == USObject.USObjectType.xProcedure)
            {
                objectWindowText = objectPosition + " " + USObjectInstance.Name + " 存储过程信息";
            }
            else if (USObjectInstance.Type == USObject.USObjectType.xTrigger)
            {
                objectWindowText = objectPosition + " " + USObjectInstance.Name + " 触发器信息";
            }
            return objectWindowText;
        }

        /// <summary>
        /// Returns the bare code without quotes, unlike the private list builder. xProject, xAll
        /// and any other value give "Unknown" rather than an empty string.
        /// </summary>
        public static string RetrieveObjectTypeNameByUSObjectType(USObject.USObjectType objectType)
        {
            string typeName = "";
            if (objectType == USObject.USObjectType.xProcedure)
            {
                typeName = "P";
            }
            else if (objectType == USObject.USObjectType.xTable)
            {
                typeName = "U";
            }
            else if (objectType == USObject.USObjectType.xView)
            {
                typeName = "V";
            }
            else if (objectType == USObject.USObjectType.xTrigger)
            {
                typeName = "TR";
            }
            else
            {
                typeName = "Unknown";
            }
            return typeName;
        }



        /// <summary>
        /// Trims and lowercases the code before comparing, so padded catalog values such as "U "
        /// and mixed case such as "Tr" still match. Unrecognised codes, including the empty string,
        /// map to xTable. A null argument throws.
        /// </summary>
        public static USObject.USObjectType RetrieveUSObjectTypeByObjectType(string objectType)
        {
            USObject.USObjectType type = USObject.USObjectType.xTable;
            if (objectType.Trim().ToLower() == "p")
            {
                type = USObject.USObjectType.xProcedure;
            }
            else if (objectType.Trim().ToLower() == "u")
            {
                type = USObject.USObjectType.xTable;
            }
            else if (objectType.Trim().ToLower() == "v")
            {
                type = USObject.USObjectType.xView;
            }
            else if (objectType.Trim().ToLower() == "tr")
            {
                type = USObject.USObjectType.xTrigger;
            }
            return type;
        }


        /// <summary>
        /// Turns an optional filter into a clause that can follow an existing where condition. For
        /// example, "a.name like 'Ord%'" becomes " and a.name like 'Ord%' ". The empty string adds
        /// nothing. The condition text is inserted as written, without any quoting.
        /// </summary>
        public static string RetrieveConditionSql(string Condition)
        {
            string conditionSql = "";
            if (Condition != "")
            {
                conditionSql = " and " + Condition + " ";
            }
            return conditionSql;
        }

        #region 服务器端获取对象的方法
        /// <summary>
        /// With Server_Version "90" the query reads sys.objects, takes the owner from sys.schemas
        /// and excludes the listed diagram-support objects. Otherwise it reads sysobjects with
        /// status&gt;0 and reports every owner as 'dbo'. The left join to syscomments keeps objects
        /// that have no definition text, such as tables, with a null cScript. An object whose text
        /// spans several syscomments rows comes back as several rows, which RetrieveServerUSObject
        /// joins in order.
        /// </summary>
        public static string RetrieveServerObjectsScriptSql(string Condition, USObject.USObjectType objectType)
        {
            string serverDataSql = "";
            if (Information.Server_Version == "90")
            {
                serverDataSql = "select c.Name as cOwner, a.Name as cName, a.Type as cType, b.Text as cScript from sys.objects a Left join syscomments b on a.object_id=b.id inner join sys.schemas c on a.schema_id=c.schema_id where a.name not in('sysdiagrams','sp_upgraddiagrams','sp_helpdiagrams','sp_helpdiagramdefinition','sp_creatediagram','sp_renamediagram','sp_alterdiagram','sp_dropdiagram') and  a.type in (" + RetrieveObjectTypeStringSql(objectType) + ")" + RetrieveConditionSql(Condition) + " order by a.Type, a.Name asc";
            }
            else
            {
                serverDataSql = "select 'dbo' as cOwner, a.Name as cName, a.xType as cType, b.Text as cScript from sysobjects a Left join syscomments b on a.id=b.id where a.status>0 and a.xtype in (" + RetrieveObjectTypeStringSql(objectType) + ")" + RetrieveConditionSql(Condition) + " order by a.xType, a.Name asc";
            }
            return serverDataSql;
        }

        /// <summary>
        /// Uses the same filters as the script query but without the syscomments join, so each
        /// object appears once. The "90" variant sorts by schema, then type, then name. The other
        /// variant sorts by type and name only.
        /// </summary>
        public static string RetrieveServerObjectsSingleSql(string Condition, USObject.USObjectType objectType)
        {
            string serverDataSql = "";
            if (Information.Server_Version == "90")
            {
                serverDataSql = "select b.Name as cOwner, a.Name as cName, type as cType from sys.objects a inner join sys.schemas b on a.schema_id=b.schema_id where a.name not in('sysdiagrams','sp_upgraddiagrams','sp_helpdiagrams','sp_helpdiagramdefinition','sp_creatediagram','sp_renamediagram','sp_alterdiagram','sp_dropdiagram') and  a.type in (" + RetrieveObjectTypeStringSql(objectType) + ")" + RetrieveConditionSql(Condition) + " order by b.Name, a.type, a.name";
            }
            else
            {
                serverDataSql = "select 'dbo' as cOwner, a.Name as cName, a.xType as cType from sysobjects a where a.status>0 and a.xtype in (" + RetrieveObjectTypeStringSql(objectType) + ")" + RetrieveConditionSql(Condition) + " order by a.xType, a.Name asc";
            }
            return serverDataSql;
        }

        /// <summary>
        /// Reads the locally stored object list from Project_Table_List. The list is filtered by
        /// the quoted type codes for the given enum value and sorted by type and name.
        /// </summary>
        public static string RetrieveLocalObjectsSql(string Condition, USObject.USObjectType objectType)
        {
            string localDataSql = "";
            localDataSql = "select iSysCode, cOwner, cName, cCaption, cMemo, cType, cScript from Project_Table_List where cType in (" + RetrieveObjectTypeStringSql(objectType) + ") " + RetrieveConditionSql(Condition) + " order by cType, cName asc";
            return localDataSql;
        }

        /// <summary>
        /// Swaps each Chinese type caption for its code by plain substring replacement, so quotes
        /// and commas must already be in the input. For example, "'表','视图'" becomes "'U','V'".
        /// </summary>
        private static string ReplaceFullNameToShortName(string resourceText)
        {
            string destinationText = resourceText;
            destinationText = destinationText.Replace("表", "U");
            destinationText = destinationText.Replace("视图", "V");
            destinationText = destinationText.Replace("存储过程", "P");
            destinationText = destinationText.Replace("触发器", "TR");
            return destinationText;
        }

        /// <summary>
        /// Same query as the enum overload, but the cType list comes from caption text passed
        /// through ReplaceFullNameToShortName.
        /// </summary>
        public static string RetrieveLocalObjectsSql(string Condition, string ObjectFullName)
        {
            string localDataSql = "";
            localDataSql = "select iSysCode, cOwner, cName, cCaption, cMemo, cType, cScript from Project_Table_List where cType in (" + ReplaceFullNameToShortName(ObjectFullName) + ") " + RetrieveConditionSql(Condition) + " order by cType, cName asc";
            return localDataSql;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal. For example,
        /// O'Neil becomes O''Neil. A null value is returned unchanged.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            if (value == null)
            {
                return value;
            }
            return value.Replace("'", "''");
        }

        //获取服务器表字段信息
        public static string RetrieveServerTableFieldSql(string TableName)
        {
            string sTable = "";
            // The table name is used in three literals (ident_Incr, ident_Seed and the where
            // clause), so it is escaped once here before all of them.
            TableName = EscapeSqlLiteral(TableName);
            // The "90" query reads sys.columns and sys.types. It strips the wrapping parentheses
            // from each column default: text starting with "('" or "((" loses two characters at
            // each end, and other text loses one. For example, "((0))" gives "0", "('abc')" gives
            // "abc", and "(getdate())" gives "getdate()". That stripped default fills cCaption
            // (falling back to the column name), cMemo and cDefaultValue. Identity seed and
            // increment are filled only when is_identity is 1. Precision and scale are 0 unless
            // the type is decimal.
            if (Information.Server_Version == "90")
            { sTable = " select b.name as cName, IsNull(CONVERT(varchar(255),case when IsNUll(object_definition(b.default_object_id), '') = '' Then null    when charindex('(''',object_definition(b.default_object_id)) = 1 then SubString(object_definition(b.default_object_id), 3,Len(object_definition(b.default_object_id)) - 4)   when charindex('((',object_definition(b.default_object_id)) = 1 then SubString(object_definition(b.default_object_id), 3,Len(object_definition(b.default_object_id)) - 4)   else SubString(object_definition(b.default_object_id), 2, Len(object_definition(b.default_object_id)) - 2)   end), b.name) As cCaption,   c.name as cType, b.max_length as iLength,   case c.name when 'decimal' then rtrim(ltrim(str(b.precision))) else 0 end as iPrecision,   case c.name when 'decimal' then rtrim(ltrim(str(b.scale))) else 0 end as iScale,   b.is_Identity as bConstraint,   b.is_nullable as bAllowEmpty,   case when IsNUll(object_definition(b.default_object_id), '') = '' Then ''    when charindex('(''',object_definition(b.default_object_id)) = 1 then SubString(object_definition(b.default_object_id), 3,Len(object_definition(b.default_object_id)) - 4)   when charindex('((',object_definition(b.default_object_id)) = 1 then SubString(object_definition(b.default_object_id), 3,Len(object_definition(b.default_object_id)) - 4)   else SubString(object_definition(b.default_object_id), 2, Len(object_definition(b.default_object_id)) - 2)   end as cMemo,   b.column_id as iOrder, case when IsNUll(object_definition(b.default_object_id), '') = '' Then ''    when charindex('(''',object_definition(b.default_object_id)) = 1 then SubString(object_definition(b.default_object_id), 3,Len(object_definition(b.default_object_id)) - 4)   when charindex('((',object_definition(b.default_object_id)) = 1 then SubString(object_definition(b.default_object_id), 3,Len(object_definition(b.default_object_id)) - 4)   else SubString(object_definition(b.default_object_id), 2, Len(object_definition(b.default_object_id)) - 2)   end as cDefaultValue, ISNULL(b.Collation_name,'') as cCollation,   Case is_Identity when 1 then convert(varchar(10), ident_Incr('" + TableName + "')) else '' end as cIdentityIncrement,    Case is_Identity when 1 then convert(varchar(10), ident_Seed('" + TableName + "')) else '' end as cIdentitySeed,    Lower(a.xtype)   from sysobjects a    inner join sys.columns b on a.id=b.object_id   inner join sys.types c on b.user_type_id=c.user_type_id    where a.name='" + TableName + "'  order by a.xtype, b.column_id "; }
            else if (Information.Server_Version != "89")
            {
                // For versions other than "90" and "89", the query reads syscolumns and systypes.
                // Caption and memo come from sysproperties, and the default from syscomments,
                // where only text starting with "('" gets the two-character strip. A colstat of 1
                // marks the identity column. For "89", neither branch runs and the empty string is
                // returned.
                sTable = "select b.name as cName, IsNull(CONVERT(varchar(255),d.value), b.name) As cCaption, c.name as cType, b.Length as iLength, case c.name when 'decimal' then rtrim(ltrim(str(b.prec))) else 0 end as iPrecision, case c.name when 'decimal' then rtrim(ltrim(str(b.scale))) else 0 end as iScale, b.colstat as bConstraint, b.isnullable as bAllowEmpty, d.value As cMemo, b.colOrder as iOrder, case when IsNUll(e.text, '') = '' Then ''  when charindex('(''',e.text) = 1 then SubString(e.text, 3,Len(e.text) - 4) else SubString(e.text, 2, Len(e.text) - 2) end as cDefaultValue, ISNULL(b.Collation,'') as cCollation, Case convert(char(1), colstat) when '1' then convert(varchar(10), ident_Incr('" + TableName + "')) else '' end as cIdentityIncrement,  Case convert(char(1), colstat) when '1' then convert(varchar(10), ident_Seed('" + TableName + "')) else '' end as cIdentitySeed,  Lower(a.xtype) from sysobjects a  inner join syscolumns b on a.id=b.id  inner join systypes c on b.xtype=c.xusertype  left join sysproperties d on b.id=d.id and d.smallid=b.colid  left join syscomments e on b.cdefault=e.id  where a.name='" + TableName + "' order by a.xtype, b.colOrder"; }
            return sTable;
        }

        #endregion
        #region 获取本地字典对象的方法
        /// <summary>
        /// Lists archive entries for one table, newest dDate first. The integer id is written as a
        /// quoted literal, and its text holds only digits and an optional minus sign.
        /// </summary>
        public static string RetrieveDocumentSql(int TableID)
        {
            string sTable = "select cTitle, cContent, dDate from Archive_LiftOfAll where TableId='" + TableID.ToString() + "' order by dDate desc";
            return sTable;
        }
        /// <summary>
        /// IsNull turns missing length, precision and scale into 0. Without it, a null would reach
        /// Convert.ToInt32 in RetrieveFieldObject as an empty string and throw a FormatException.
        /// </summary>
        public static string RetrieveLocalTableFieldSql(int TableID)
        {
            string sTable = "select iSysCode, cName, cCaption, cType, IsNull(iLength, 0) as iLength, IsNull(iPrecision, 0) as iPrecision, IsNull(iScale, 0) as iScale, bConstraint,bAllowEmpty, cMemo, iOrder ,cCollation ,cDefaultValue, cIdentityIncrement, cIdentitySeed from Project_Table_Field_List where iTableID=" + TableID.ToString() + " order by iOrder asc";
            return sTable;
        }
        #endregion

        /// <summary>
        /// Reads only the reader's current row, so the caller must already have called Read. The
        /// row must carry every alias produced by the field queries above. Caption and memo are
        /// decoded through StringReplace. Numeric columns are read as text and parsed, and the two
        /// flags go through Convert.ToBoolean, where a bit or any non-zero number gives true.
        /// </summary>
        public static USField RetrieveFieldObject(SqlDataReader SqlFieldReader)
        {
            USField usField = new USField();
            usField.Name = SqlFieldReader["cName"].ToString();
            usField.Memo = StringReplace.Replace(SqlFieldReader["cMemo"].ToString(), StringReplaceType.Decode);
            usField.Order = Convert.ToInt32(SqlFieldReader["iOrder"].ToString());
            usField.Scale = Convert.ToInt32(SqlFieldReader["iScale"].ToString());
            usField.Type = SqlFieldReader["cType"].ToString();
            usField.Caption = StringReplace.Replace(SqlFieldReader["cCaption"].ToString(), StringReplaceType.Decode);
            usField.Length = Convert.ToInt32(SqlFieldReader["iLength"].ToString());
            usField.Collcation = SqlFieldReader["cCollation"].ToString();
            usField.DefaultValue = SqlFieldReader["cDefaultValue"].ToString();
            usField.IdentitySeed = SqlFieldReader["cIdentitySeed"].ToString();
            usField.IsAllowEmpty = Convert.ToBoolean(SqlFieldReader["bAllowEmpty"]);
            usField.IsConstraint = Convert.ToBoolean(SqlFieldReader["bConstraint"]);
            usField.Precision = Convert.ToInt32(SqlFieldReader["iPrecision"].ToString());
            usField.IdentityIncrement = SqlFieldReader["cIdentityIncrement"].ToString();
            return usField;
        }

        /// <summary>
        /// Maps one current row of Project_Table_List, as selected by RetrieveLocalObjectsSql. The
        /// text fields are decoded, the type code becomes an enum and iSysCode becomes Id.
        /// </summary>
        public static USObject RetrieveLocalUSObject(SqlDataReader SqlUSObjectReader)
        {
            USObject usObject = new USObject();
            usObject.Name = SqlUSObjectReader["cName"].ToString();
            usObject.Owner = SqlUSObjectReader["cOwner"].ToString();
            usObject.Caption = StringReplace.Replace(SqlUSObjectReader["cCaption"].ToString(), StringReplaceType.Decode);
            usObject.Memo = StringReplace.Replace(SqlUSObjectReader["cMemo"].ToString(), StringReplaceType.Decode);
            usObject.Script = StringReplace.Replace(SqlUSObjectReader["cScript"].ToString(), StringReplaceType.Decode);
            usObject.Type = RetrieveUSObjectTypeByObjectType(SqlUSObjectReader["cType"].ToString());
            usObject.Id = Convert.ToInt32(SqlUSObjectReader["iSysCode"].ToString());
            return usObject;
        }

        /// <summary>
        /// Unlike the other reader helpers, this one advances the reader itself and consumes every
        /// row. It appends each cScript piece in row order, so a definition split across
        /// syscomments rows is rebuilt. It is meant for a result holding one object's rows.
        /// </summary>
        public static USObject RetrieveServerUSObject(SqlDataReader SqlUSObjectReader)
        {
            USObject usObject = new USObject();
            string objectName = "";
            string objectScript = "";
            string objectOwner = "";
            USObject.USObjectType objectType = USObject.USObjectType.xTable;
            // Name, owner and type are overwritten on each row, so the last row's values win. An
            // empty reader gives an empty name and script with type xTable.
            while (SqlUSObjectReader.Read())
            {
                objectName = SqlUSObjectReader["cName"].ToString();
                objectOwner = SqlUSObjectReader["cOwner"].ToString();
                objectScript = objectScript + StringReplace.Replace(SqlUSObjectReader["cScript"].ToString(), StringReplaceType.Decode);
                objectType = RetrieveUSObjectTypeByObjectType(SqlUSObjectReader["cType"].ToString());
            }
            usObject.Name = objectName;
            usObject.Owner = objectOwner;
            usObject.Script = objectScript;
            usObject.Type = objectType;
            return usObject;
        }

        /// <summary>
        /// Rebuilds a field from one ListView row by fixed sub-item positions 0 to 13, so the
        /// grid's column order must match these indexes. A missing sub-item throws, and any
        /// non-numeric text in the numeric columns makes Convert.ToInt32 throw.
        /// </summary>
        public static USField RetrieveFieldObject(ListView currentListView, int currentItemIndex)
        {
            USField usField = new USField();
            usField.Name = currentListView.Items[currentItemIndex].SubItems[0].Text.ToString();
            usField.Caption = currentListView.Items[currentItemIndex].SubItems[1].Text.ToString();
            usField.Type = currentListView.Items[currentItemIndex].SubItems[2].Text.ToString();
            usField.Length = Convert.ToInt32(currentListView.Items[currentItemIndex].SubItems[3].Text.ToString());
            usField.Precision = Convert.ToInt32(currentListView.Items[currentItemIndex].SubItems[4].Text.ToString());
            usField.Scale = Convert.ToInt32(currentListView.Items[currentItemIndex].SubItems[5].Text.ToString());
            // The constraint column may hold "0"/"1" from the database or "True"/"False" text, so
            // the numeric forms are checked first. Any other text makes Convert.ToBoolean throw a
            // FormatException.
            if (currentListView.Items[currentItemIndex].SubItems[6].Text == "0")
            {
                usField.IsConstraint = false;
            }
            else if (currentListView.Items[currentItemIndex].SubItems[6].Text == "1")
            {
                usField.IsConstraint = true;
            }
            else
            {
                usField.IsConstraint = Convert.ToBoolean(currentListView.Items[currentItemIndex].SubItems[6].Text);
            }
            // Same handling as the constraint flag, applied to the allow-empty column at position
            // 7.
            if (currentListView.Items[currentItemIndex].SubItems[7].Text == "0")
            {
                usField.IsAllowEmpty = false;
            }
            else if (currentListView.Items[currentItemIndex].SubItems[7].Text == "1")
            {
                usField.IsAllowEmpty = true;
            }
            else
            {
                usField.IsAllowEmpty = Convert.ToBoolean(currentListView.Items[currentItemIndex].SubItems[7].Text);
            }
            usField.Memo = currentListView.Items[currentItemIndex].SubItems[8].Text.ToString();
            usField.Order = Convert.ToInt32(currentListView.Items[currentItemIndex].SubItems[9].Text);
            usField.DefaultValue = currentListView.Items[currentItemIndex].SubItems[10].Text.ToString();
            usField.Collcation = currentListView.Items[currentItemIndex].SubItems[11].Text.ToString();
            usField.IdentityIncrement = currentListView.Items[currentItemIndex].SubItems[12].Text.ToString();
            usField.IdentitySeed = currentListView.Items[currentItemIndex].SubItems[13].Text.ToString();
            return usField;
        }

    }
}
