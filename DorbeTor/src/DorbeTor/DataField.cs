/*
 * Holds the schema of one column or parameter, and builds the SQL text that reads such columns
 * from the local project tables or from a live SQL Server or MySQL catalog. The properties mirror
 * the column aliases (cName, cType, iLength, bAllowEmpty and so on), which line up across all the
 * builders. DoDataType must run after Type and Length are set, because the DataType it creates
 * reads them only once. The static builders only return strings and do not run anything.
 */
using System;

namespace DorbeTor
{
    public class DataField
    {
        /// <summary>
        /// Stays null until DoDataType is called, and is not refreshed when Type or Length change
        /// later.
        /// </summary>
        private DataType _DataType;
        private string _Name = String.Empty;
        private string _Caption = String.Empty;
        private string _Collation = String.Empty;
        private string _DefaultValue = String.Empty;
        private string _Type = String.Empty;
        private int _Length = 0;
        private int _Precision = 0;
        private int _Scale = 0;
        private bool _Constraint = false;

        /// <summary>
        /// Builds a fresh DataType from the current Type and Length. Call it again after changing
        /// either one, since DataType copies its derived strings at construction. For example, Type
        /// "nvarchar" with Length 50 gives CSharpVariant "string" and CSharpSqlDbLength "50".
        /// </summary>
        public void DoDataType()
        {
            _DataType = new DataType(this);
        }

        public DataType DataType
        {
            get { return _DataType; }
        }

        private bool _AllowEmpty = false;
        private int _Order = 0;
        public int Order
        {
            get { return _Order; }
            set { _Order = value; }
        }
        /// <summary>
        /// Kept as text. The SQL Server queries fill it from ident_Incr for identity columns and
        /// with an empty string otherwise, and the MySQL query always returns it empty.
        /// </summary>
        private string _IdentityIncrement = String.Empty;
        public string IdentityIncrement
        {
            get { return _IdentityIncrement; }
            set { _IdentityIncrement = value; }
        }
        private string _IdentitySeed = String.Empty;
        public string IdentitySeed
        {
            get { return _IdentitySeed; }
            set { _IdentitySeed = value; }
        }
        private string _Memo = String.Empty;

        /// <summary>
        /// 字段名。
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        /// <summary>
        /// 字段描述。
        /// </summary>
        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value; }
        }
        /// <summary>
        /// 字段备注。
        /// </summary>
        public string Memo
        {
            get { return _Memo; }
            set { _Memo = value; }
        }

        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        public string DefaultValue
        {
            get { return _DefaultValue; }
            set { _DefaultValue = value; }
        }

        public string Collation
        {
            get { return _Collation; }
            set { _Collation = value; }
        }

        /// <summary>
        /// For nchar and nvarchar the SQL Server queries halve the byte length, so this holds
        /// characters: nvarchar(50) is 100 bytes in the catalog and arrives here as 50.
        /// </summary>
        public int Length
        {
            get { return _Length; }
            set { _Length = value; }
        }

        public int Scale
        {
            get { return _Scale; }
            set { _Scale = value; }
        }
        public int Precision
        {
            get { return _Precision; }
            set { _Precision = value; }
        }

        /// <summary>
        /// Its source differs by query. It is always 'false' in the sys.objects query, comes from
        /// colstat = 1 in the sysobjects query, and is true when Column_Key is non-empty in the
        /// MySQL query.
        /// </summary>
        public bool Constraint
        {
            get { return _Constraint; }
            set { _Constraint = value; }
        }

        public bool AllowEmpty
        {
            get { return _AllowEmpty; }
            set { _AllowEmpty = value; }
        }

        /// <summary>
        /// Reads the stored fields of one project table by its numeric id, in iOrder order. IsNull
        /// turns missing length, precision and scale into 0. The id is an int, so it goes into the
        /// text unquoted.
        /// </summary>
        public static string RetrieveLocalTableFieldSql(int TableID)
        {
            string strSql = "select iSysCode, cName, cCaption, cType, IsNull(iLength, 0) as iLength, IsNull(iPrecision, 0) as iPrecision, IsNull(iScale, 0) as iScale, bConstraint," + "bAllowEmpty, cMemo, iOrder ,cCollation ,cDefaultValue, cIdentityIncrement, cIdentitySeed from Project_Table_Field_List where iTableID=" + TableID.ToString() + " order by iOrder asc";
            return strSql;
        }

        /// <summary>
        /// Returns the same columns as the int overload, but finds the table id through a subquery
        /// on Project_Table_List. That subquery matches the name within the current
        /// Information.Project_Code. Quotes in the name are doubled, so a'b becomes a''b inside the
        /// literal.
        /// </summary>
        public static string RetrieveLocalTableFieldSql(string TableName)
        {
            string strSql = "select iSysCode, cName, cCaption, cType, IsNull(iLength, 0) as iLength, IsNull(iPrecision, 0) as iPrecision, IsNull(iScale, 0) as iScale, bConstraint," + "bAllowEmpty, cMemo, iOrder ,cCollation ,cDefaultValue, cIdentityIncrement, cIdentitySeed " + "from Project_Table_Field_List where iTableID in " + "( select iSysCode from Project_Table_List where " + "cName='" + ObjectData.EscapeSqlLiteral(TableName.ToString()) + "' and iProjectID=" + Information.Project_Code + ") order by iOrder asc";
            return strSql;
        }
        /// <summary>
        /// Builds the catalog query for one object's columns on the live server. The dialect comes
        /// from Information.Project_DatabaseType and, for SQL Server, from Project_Version.
        /// Condition is pasted straight after the name test with no added "and", so it must be
        /// empty or begin with one, e.g. " and a.type='U'". For a database type that is neither SQL
        /// Server nor MySQL the result is an empty string.
        /// </summary>
        public static string RetrieveServerDataFieldSql(string Condition, string TableName)
        {
            string strSql = "";
            // Escaped once here for every branch; the MySQL branch also doubles backslashes.
            TableName = ObjectData.EscapeSqlLiteral(TableName);
            if (Information.Project_DatabaseType == Information.DatabaseType.MSSqlServer)
            {
                // A Project_Version of "90" selects the sys.objects/sys.columns catalog views; any
                // other value uses the sysobjects/syscolumns tables.
                if (Information.Project_Version == "90")
                {
                    // Unions sys.columns with sys.parameters, so a procedure yields its parameters
                    // as rows, using parameter_id as the order. For those rows, nullability,
                    // collation and identity are fixed values. Default text is unwrapped: ((0))
                    // gives 0 (from position 3, length 5-4=1), ('abc') gives abc, and (getdate())
                    // loses only its outer pair to give getdate().
                    strSql = "select b.* from sys.objects a," +
                    "(" +
                    "	select a.name as cName, a.object_id, a.column_id as iOrder," +
                    "		case b.name when 'nchar' then a.max_length/2 when 'nvarchar' then a.max_length/2 else a.max_length end as iLength," +
                    "		'false' as bConstraint,  " +
                    "		case a.is_nullable when 1 then 'true' else 'false' end as bAllowEmpty,  " +
                    "		a.precision as iPrecision, a.scale as iScale, a.collation_Name as cCollation," +
                    "		b.name as cType," +
                    "		case when IsNUll(object_definition(a.default_object_id), '') = '' Then ''   " +
                    "			when charindex('(''',object_definition(a.default_object_id)) = 1 then SubString(object_definition(a.default_object_id), 3,Len(object_definition(a.default_object_id)) - 4)  " +
                    "			when charindex('((',object_definition(a.default_object_id)) = 1 then SubString(object_definition(a.default_object_id), 3,Len(object_definition(a.default_object_id)) - 4)  " +
                    "			else SubString(object_definition(a.default_object_id), 2, Len(object_definition(a.default_object_id)) - 2)  " +
                    "		end as cDefaultValue," +
                    "		'' as cMemo," +
                    "		'' as cCaption," +
                    "		Case is_Identity when 1 then convert(varchar(10), ident_Incr('" + TableName + "')) else '' end as cIdentityIncrement," +
                    "		Case is_Identity when 1 then convert(varchar(10), ident_Seed('" + TableName + "')) else '' end as cIdentitySeed" +
                    "	from (" +
                    "		select name, column_id, max_length, is_nullable, scale," +
                    "			precision, collation_Name, default_object_id, user_type_id, object_id," +
                    "			is_Identity" +
                    "		from sys.columns" +
                    "		union All" +
                    "		select name, parameter_id as column_id, max_length, '0' as is_nullable, scale," +
                    "			precision, '' as collation_Name, 0 as default_object_id," +
                    "			user_type_id, object_id, '0' as is_Identity" +
                    "		from sys.parameters) a, sys.types b" +
                    "	where a.user_type_id = b.user_type_id " +
                    ") as b where a.type in('U','P','V','TR')" +
                    "	and a.is_ms_shipped <> 1" +
                    "	and a.name = '" + TableName + "'" + Condition +
                    "	and a.object_id = b.object_id order by a.name desc, b.iOrder asc";
                }
                else
                {
                    // Uses the older system tables. Caption falls back to the column name when
                    // sysproperties has no description. Precision and scale are kept only for
                    // decimal. colstat 1 drives both the constraint flag and the identity columns.
                    // Default unwrapping recognises only the (' prefix, so a stored ((0)) comes
                    // out as (0). An extra unnamed Lower(a.xtype) column carries the object type.
                    strSql = "select b.name as cName, IsNull(CONVERT(varchar(255),d.value), b.name) As cCaption, c.name as cType, " + 
                         " case c.name when 'nchar' then b.length/2 when 'nvarchar' then b.length/2 else b.Length end as iLength," +
                         " case c.name when 'decimal' then rtrim(ltrim(str(b.prec))) else 0 end as iPrecision," +
                         " case c.name when 'decimal' then rtrim(ltrim(str(b.scale))) else 0 end as iScale," +
                         " case b.colstat when 1 then 'true' else 'false' end as bConstraint," +
                         " case b.isnullable when 1 then 'true' else 'false' end as bAllowEmpty," +
                         " d.value As cMemo, b.colOrder as iOrder," +
                         " case when IsNUll(e.text, '') = '' Then ''  when charindex('(''',e.text) = 1 then SubString(e.text, 3,Len(e.text) - 4) else SubString(e.text, 2, Len(e.text) - 2) end as cDefaultValue," +
                         " ISNULL(b.Collation,'') as cCollation," +
                         " Case convert(char(1), colstat) when '1' then convert(varchar(10), ident_Incr('" + TableName + "')) else '' end as cIdentityIncrement, " +
                         " Case convert(char(1), colstat) when '1' then convert(varchar(10), ident_Seed('" + TableName + "')) else '' end as cIdentitySeed, "+
                         " Lower(a.xtype) " + 
                         " from sysobjects a " +
                         " inner join syscolumns b on a.id=b.id " +
                         " inner join systypes c on b.xtype=c.xusertype " +
                         " left join sysproperties d on b.id=d.id and d.smallid=b.colid " +
                         " left join syscomments e on b.cdefault=e.id " +
                         " where a.name='" + TableName + "'" + Condition + " order by a.xtype, b.colOrder";
                }
            }
            else if( Information.Project_DatabaseType == Information.DatabaseType.MySql)
            {
                // Reads Information_Schema.Columns. Caption falls back to the column name when the
                // comment is empty, and length falls back to numeric precision and then 0. Any
                // Column_Key value sets bConstraint, not only a primary key. Identity columns come
                // back empty. No Table_Schema filter is applied unless Condition adds one.
                strSql = "select Ordinal_Position as iOrder, Column_Name as cName, " +
                        "case when Column_Comment='' then Column_Name " +
                        "  else Column_Comment end as cCaption, " +
                        "Data_Type as cType, " + 
                        "case when Character_Maximum_Length is null then ( " + 
                        "  case when Numeric_Precision is null then 0 " + 
                        "    else Numeric_Precision " + 
                        "  end) else Character_Maximum_Length end as iLength, " + 
                        "case when Numeric_Precision is null then 0 " + 
                        "  else Numeric_Precision end as iPrecision, " +
                        "case when Numeric_Scale is null then 0 " +
                        "  else Numeric_Scale end as iScale, " +
                        "case when Column_Key = '' then 'false' else 'true' end as bConstraint, " +
                        "case when Is_Nullable = 'no' then 'false' else 'true' end as bAllowEmpty, " + 
                        "Column_Comment as cMemo, " +
                        "case when Column_Default is null then '' " + 
                        "  else Column_Default end as cDefaultValue, " +
                        "Collation_Name as cCollation, '' as cIdentityIncrement, '' as cIdentitySeed " +
                        "from Information_Schema.Columns where Table_Name = '" + EscapeMySqlBackslashes(TableName) + "'" + Condition;
                        
            }
            return strSql;
        }
        /// <summary>
        /// Doubles each backslash, since MySQL by default treats backslash as an escape inside
        /// quoted strings: a\b becomes a\\b. Null is returned unchanged.
        /// </summary>
        private static string EscapeMySqlBackslashes(string Value)
        {
            if (Value == null)
            {
                return Value;
            }
            return Value.Replace("\\", "\\\\");
        }

        public enum xKind
		{
			xFieldDefination,
			xFieldSelection,
			xVariantDefination,
			xVariantEvaluation,
			xVariantProperty,
			xFieldDeclare,
			xFieldParameter,
			xFieldColumn,
			xFieldValue,
            xFieldInsertExtractSelect,
            xFieldInsertExtractValue
		}
    }
}
