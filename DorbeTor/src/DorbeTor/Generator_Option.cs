/*
 * Maps one row of the Generator_Option table onto an object holding 23 settings: seven strings,
 * two integers and fourteen flags. The retrieve methods build a select statement from a single
 * key, and DoRetrieveObject copies the returned columns into the properties and reports whether
 * any row came back. The four parameterized write methods read the current property values and
 * bind each one to a named SqlParameter. They send these values either as SQL text or to a stored
 * procedure, and return a two-element string array. Callers set or retrieve the properties first
 * and then call a write, because each of those writes takes its values from the properties at the
 * moment of the call.
 */
using System;
using System.Data;
using SynoRix.Data.SqlClient;
using System.Data.SqlClient;

namespace DorbeTor {
    /// <summary>
    /// An instance holds one set of values at a time. Retrieving into an instance that already
    /// holds values overwrites only the columns that are not NULL in the result, so values from an
    /// earlier load or from earlier assignments can remain alongside the new ones.
    /// </summary>
    public class Generator_Option {
        /// <summary>
        /// Backing store for cCSharpClass. All seven string fields are written as VarChar
        /// parameters of size 255, so any value longer than 255 characters reaches the database cut
        /// to its first 255.
        /// </summary>
        private string _cCSharpClass;
        private string _cDatabaseTableInsert;
        private string _cDatabaseTableUpdate;
        private string _cDatabaseTableDelete;
        private string _cDatabaseTableList;
        private string _cConnection;
        private string _cNameSpace;
        /// <summary>
        /// Along with _iProjectCode, this value chooses which rows UpdateObjectByTextParameter
        /// rewrites. The inserts write it as an ordinary column.
        /// </summary>
        private int _iPersonCode;
        /// <summary>
        /// The fourteen bool fields from here through _bIdentitySeed each map to one Bit parameter
        /// and one column of the same name.
        /// </summary>
        private bool _bName;
        private bool _bCaption;
        private bool _bType;
        private bool _bLength;
        private bool _bPrecision;
        private bool _bScale;
        private bool _bConstraint;
        private bool _bAllowEmpty;
        private bool _bMemo;
        private bool _bOrder;
        private bool _bCollation;
        private bool _bDefaultValue;
        private bool _bIdentityIncrement;
        private bool _bIdentitySeed;
        /// <summary>
        /// The second half of the pair that UpdateObjectByTextParameter matches on, together with
        /// _iPersonCode.
        /// </summary>
        private int _iProjectCode;

        /// <summary>
        /// Puts every property into a defined starting state. Strings start as empty rather than
        /// null, so the string parameters of the write methods carry a value even if a caller never
        /// assigns them.
        /// </summary>
        public Generator_Option() {
            this.cCSharpClass = string.Empty;
            this.cDatabaseTableInsert = string.Empty;
            this.cDatabaseTableUpdate = string.Empty;
            this.cDatabaseTableDelete = string.Empty;
            this.cDatabaseTableList = string.Empty;
            this.cConnection = string.Empty;
            this.cNameSpace = string.Empty;
            // The two integers start at 0. A retrieve that finds their column NULL leaves them at
            // 0 on a fresh instance.
            this.iPersonCode = 0;
            // Each flag starts false, and a NULL bit column on retrieve keeps it false.
            this.bName = false;
            this.bCaption = false;
            this.bType = false;
            this.bLength = false;
            this.bPrecision = false;
            this.bScale = false;
            this.bConstraint = false;
            this.bAllowEmpty = false;
            this.bMemo = false;
            this.bOrder = false;
            this.bCollation = false;
            this.bDefaultValue = false;
            this.bIdentityIncrement = false;
            this.bIdentitySeed = false;
            this.iProjectCode = 0;

        }

        /// <summary>
        /// Plain pass-through properties with no checks. A null string or any integer is stored
        /// exactly as given. The constructor and DoRetrieveObject assign through these properties,
        /// not through the fields.
        /// </summary>
        public string cCSharpClass {
            get { return _cCSharpClass; }
            set { _cCSharpClass = value; }
        }
        public string cDatabaseTableInsert {
            get { return _cDatabaseTableInsert; }
            set { _cDatabaseTableInsert = value; }
        }
        public string cDatabaseTableUpdate {
            get { return _cDatabaseTableUpdate; }
            set { _cDatabaseTableUpdate = value; }
        }
        public string cDatabaseTableDelete {
            get { return _cDatabaseTableDelete; }
            set { _cDatabaseTableDelete = value; }
        }
        public string cDatabaseTableList {
            get { return _cDatabaseTableList; }
            set { _cDatabaseTableList = value; }
        }
        public string cConnection {
            get { return _cConnection; }
            set { _cConnection = value; }
        }
        public string cNameSpace {
            get { return _cNameSpace; }
            set { _cNameSpace = value; }
        }
        /// <summary>
        /// No range check is made here. Whatever integer is set goes unchanged into the Int
        /// parameter of every write, and for the text update it is also the match key.
        /// </summary>
        public int iPersonCode {
            get { return _iPersonCode; }
            set { _iPersonCode = value; }
        }
        public bool bName {
            get { return _bName; }
            set { _bName = value; }
        }
        public bool bCaption {
            get { return _bCaption; }
            set { _bCaption = value; }
        }
        public bool bType {
            get { return _bType; }
            set { _bType = value; }
        }
        public bool bLength {
            get { return _bLength; }
            set { _bLength = value; }
        }
        public bool bPrecision {
            get { return _bPrecision; }
            set { _bPrecision = value; }
        }
        public bool bScale {
            get { return _bScale; }
            set { _bScale = value; }
        }
        public bool bConstraint {
            get { return _bConstraint; }
            set { _bConstraint = value; }
        }
        public bool bAllowEmpty {
            get { return _bAllowEmpty; }
            set { _bAllowEmpty = value; }
        }
        public bool bMemo {
            get { return _bMemo; }
            set { _bMemo = value; }
        }
        public bool bOrder {
            get { return _bOrder; }
            set { _bOrder = value; }
        }
        public bool bCollation {
            get { return _bCollation; }
            set { _bCollation = value; }
        }
        public bool bDefaultValue {
            get { return _bDefaultValue; }
            set { _bDefaultValue = value; }
        }
        public bool bIdentityIncrement {
            get { return _bIdentityIncrement; }
            set { _bIdentityIncrement = value; }
        }
        public bool bIdentitySeed {
            get { return _bIdentitySeed; }
            set { _bIdentitySeed = value; }
        }
        /// <summary>
        /// Written unchanged by every parameterized write, and used as the second match key by the
        /// text update.
        /// </summary>
        public int iProjectCode {
            get { return _iProjectCode; }
            set { _iProjectCode = value; }
        }

        #region RetrieveObject
        /// <summary>
        /// Embeds the integer directly into the text. For paraSysCode 42 the statement ends in
        /// "where iSysCode = 42", and for -5 it ends in "= -5". No property holds iSysCode; it only
        /// filters.
        /// </summary>
        public bool RetrieveObjectBySysCode(int paraSysCode) {
            string cSentence = "select * from Generator_Option where iSysCode = " + paraSysCode;
            return (DoRetrieveObject(cSentence));
        }
        /// <summary>
        /// Works the same way as the sys-code lookup, but filters on iCode, which no property of
        /// this class reads or writes.
        /// </summary>
        public bool RetrieveObjectByCode(int paraCode) {
            string cSentence = "select * from Generator_Option where iCode = " + paraCode;
            return (DoRetrieveObject(cSentence));
        }
        /// <summary>
        /// Matches on cName, which no property holds. Null is first replaced by an empty string, so
        /// a null argument selects rows whose cName is the empty string.
        /// </summary>
        public bool RetrieveObjectByName(string paraName) {
            // Each single quote is doubled so the value stays inside the literal. The argument a'b
            // produces where cName = 'a''b'.
            string cSentence = "select * from Generator_Option where cName = '" + (paraName ?? string.Empty).Replace("'", "''") + "'";
            return (DoRetrieveObject(cSentence));
        }
        public bool RetrieveObjectByGUID(string paraGUID) {
            // Uses the same null and quote handling as the name lookup. cGUID is compared as text,
            // so the match depends on the exact characters passed, including case if the column's
            // collation is case sensitive.
            string cSentence = "select * from Generator_Option where cGUID = '" + (paraGUID ?? string.Empty).Replace("'", "''") + "'";
            return (DoRetrieveObject(cSentence));
        }

        /// <summary>
        /// Runs whatever select text it is given and copies the columns of each row into the
        /// properties. The result must contain all 23 column names read below, because the reader's
        /// string indexer throws IndexOutOfRangeException for a name that is not in the result.
        /// </summary>
        public bool DoRetrieveObject(string paraSQL) {
            // Stays false when the reader yields no rows. In that case no property is touched and
            // the method returns false.
            bool bExists = false;
            SqlDatabaseConnectionServer cDBConnectionServer = new SqlDatabaseConnectionServer();
            cDBConnectionServer.WebOpen("ConnectionString");
            SqlDataReader sqlr = cDBConnectionServer.ExecuteReader(paraSQL);
            // Every row is copied in turn. When the select matches several rows, the properties
            // end up with the last row's non-NULL values, and each column that is NULL in the last
            // row keeps the value from an earlier row or from before the call.
            while (sqlr.Read()) {
                // A NULL column is skipped, which leaves the property as it was instead of setting
                // it to empty.
                if (!Convert.IsDBNull(sqlr["cCSharpClass"])) {
                    this.cCSharpClass = ((sqlr["cCSharpClass"]).ToString());
                }
                if (!Convert.IsDBNull(sqlr["cDatabaseTableInsert"])) {
                    this.cDatabaseTableInsert = ((sqlr["cDatabaseTableInsert"]).ToString());
                }
                if (!Convert.IsDBNull(sqlr["cDatabaseTableUpdate"])) {
                    this.cDatabaseTableUpdate = ((sqlr["cDatabaseTableUpdate"]).ToString());
                }
                if (!Convert.IsDBNull(sqlr["cDatabaseTableDelete"])) {
                    this.cDatabaseTableDelete = ((sqlr["cDatabaseTableDelete"]).ToString());
                }
                if (!Convert.IsDBNull(sqlr["cDatabaseTableList"])) {
                    this.cDatabaseTableList = ((sqlr["cDatabaseTableList"]).ToString());
                }
                if (!Convert.IsDBNull(sqlr["cConnection"])) {
                    this.cConnection = ((sqlr["cConnection"]).ToString());
                }
                if (!Convert.IsDBNull(sqlr["cNameSpace"])) {
                    this.cNameSpace = ((sqlr["cNameSpace"]).ToString());
                }
                if (!Convert.IsDBNull(sqlr["iPersonCode"])) {
                    // The value passes through its string form before conversion. An int column
                    // holding 15 becomes "15" and then 15. A value outside the Int32 range would
                    // throw OverflowException here.
                    this.iPersonCode = (Convert.ToInt32(sqlr["iPersonCode"].ToString()));
                }
                if (!Convert.IsDBNull(sqlr["bName"])) {
                    // Convert.ToBoolean on a string accepts only "True" or "False", ignoring case
                    // and surrounding white space. A bit column is read as a bool, whose ToString
                    // gives exactly one of those two. A column whose text is something else, such
                    // as "1", throws FormatException.
                    this.bName = (Convert.ToBoolean(sqlr["bName"].ToString()));
                }
                if (!Convert.IsDBNull(sqlr["bCaption"])) {
                    this.bCaption = (Convert.ToBoolean(sqlr["bCaption"].ToString()));
                }
                if (!Convert.IsDBNull(sqlr["bType"])) {
                    this.bType = (Convert.ToBoolean(sqlr["bType"].ToString()));
                }
                if (!Convert.IsDBNull(sqlr["bLength"])) {
                    this.bLength = (Convert.ToBoolean(sqlr["bLength"].ToString()));
                }
                if (!Convert.IsDBNull(sqlr["bPrecision"])) {
                    this.bPrecision = (Convert.ToBoolean(sqlr["bPrecision"].ToString()));
                }
                if (!Convert.IsDBNull(sqlr["bScale"])) {
                    this.bScale = (Convert.ToBoolean(sqlr["bScale"].ToString()));
                }
                if (!Convert.IsDBNull(sqlr["bConstraint"])) {
                    this.bConstraint = (Convert.ToBoolean(sqlr["bConstraint"].ToString()));
                }
                if (!Convert.IsDBNull(sqlr["bAllowEmpty"])) {
                    this.bAllowEmpty = (Convert.ToBoolean(sqlr["bAllowEmpty"].ToString()));
                }
                if (!Convert.IsDBNull(sqlr["bMemo"])) {
                    this.bMemo = (Convert.ToBoolean(sqlr["bMemo"].ToString()));
                }
                if (!Convert.IsDBNull(sqlr["bOrder"])) {
                    this.bOrder = (Convert.ToBoolean(sqlr["bOrder"].ToString()));
                }
                if (!Convert.IsDBNull(sqlr["bCollation"])) {
                    this.bCollation = (Convert.ToBoolean(sqlr["bCollation"].ToString()));
                }
                if (!Convert.IsDBNull(sqlr["bDefaultValue"])) {
                    this.bDefaultValue = (Convert.ToBoolean(sqlr["bDefaultValue"].ToString()));
                }
                if (!Convert.IsDBNull(sqlr["bIdentityIncrement"])) {
                    this.bIdentityIncrement = (Convert.ToBoolean(sqlr["bIdentityIncrement"].ToString()));
                }
                if (!Convert.IsDBNull(sqlr["bIdentitySeed"])) {
                    this.bIdentitySeed = (Convert.ToBoolean(sqlr["bIdentitySeed"].ToString()));
                }
                if (!Convert.IsDBNull(sqlr["iProjectCode"])) {
                    // The same string-then-Int32 conversion as iPersonCode.
                    this.iProjectCode = (Convert.ToInt32(sqlr["iProjectCode"].ToString()));
                }

                // Set inside the loop, so it records that at least one row was read, however many
                // followed.
                bExists = true;
            }
            // The reader is closed first, and then the connection wrapper is closed and disposed,
            // before the result is returned.
            sqlr.Close();
            cDBConnectionServer.Close();
            cDBConnectionServer.Dispose();
            return (bExists);
        }
        #endregion

        #region InsertObject
        /// <summary>
        /// Returns the first two columns of the last row its reader yields, as strings. If no row
        /// comes back, the array stays {"0", ""}. It reads none of the properties.
        /// </summary>
        public string[] InsertObject() {
            string[] cReturn = { "0", "" };
            string cSQL = "";
            SqlDatabaseConnectionServer cDBConnectionServer = new SqlDatabaseConnectionServer();
            cDBConnectionServer.WebOpen("ConnectionString");
            SqlDataReader sqlr = cDBConnectionServer.ExecuteReader(cSQL);
            while (sqlr.Read()) {
                // Each row needs at least two columns for these indexers. Later rows overwrite
                // both elements.
                cReturn[0] = sqlr[0].ToString();
                cReturn[1] = sqlr[1].ToString();
            }
            cDBConnectionServer.Close();
            cDBConnectionServer.Dispose();
            return (cReturn);
        }
        #endregion

        #region UpdateObject
        /// <summary>
        /// Follows the same shape as InsertObject: starts from {"0", ""}, keeps columns 0 and 1 of
        /// the last row read, and uses no property values.
        /// </summary>
        public string[] UpdateObject() {
            string[] cReturn = { "0", "" };
            string cSQL = "";
            SqlDatabaseConnectionServer cDBConnectionServer = new SqlDatabaseConnectionServer();
            cDBConnectionServer.WebOpen("ConnectionString");
            SqlDataReader sqlr = cDBConnectionServer.ExecuteReader(cSQL);
            while (sqlr.Read()) {
                cReturn[0] = sqlr[0].ToString();
                cReturn[1] = sqlr[1].ToString();
            }
            cDBConnectionServer.Close();
            cDBConnectionServer.Dispose();
            return (cReturn);
        }
        #endregion

        #region Insert TEXTPARAMETER
        /// <summary>
        /// Builds a parameterized INSERT over all 23 columns from the current property values. The
        /// array starts as {"1", ""}. On success it is replaced by whatever
        /// ExecuteSQLCommandToArray returns. On any exception while building or running the
        /// command, element 0 becomes "1" and element 1 holds the exception text.
        /// </summary>
        public string[] InsertObjectByTextParameter() {
            string[] cReturn = { "1", "" };
            System.Text.StringBuilder cSQL;
            SqlDatabaseConnectionServer cDBConnectionServer = new SqlDatabaseConnectionServer();

            cSQL = new System.Text.StringBuilder();
            cSQL.Append("INSERT INTO Generator_Option");
            // The column list and the VALUES list pair up by position, so both must keep the same
            // order. Each @ name must also match a parameter added below, or the server reports an
            // undeclared variable.
            cSQL.Append(" (cCSharpClass, cDatabaseTableInsert, cDatabaseTableUpdate, cDatabaseTableDelete, cDatabaseTableList, cConnection, cNameSpace, iPersonCode, bName, bCaption, bType, bLength, bPrecision, bScale, bConstraint, bAllowEmpty, bMemo, bOrder, bCollation, bDefaultValue, bIdentityIncrement, bIdentitySeed, iProjectCode)");
            cSQL.Append(" VALUES (@cCSharpClass, @cDatabaseTableInsert, @cDatabaseTableUpdate, @cDatabaseTableDelete, @cDatabaseTableList, @cConnection, @cNameSpace, @iPersonCode, @bName, @bCaption, @bType, @bLength, @bPrecision, @bScale, @bConstraint, @bAllowEmpty, @bMemo, @bOrder, @bCollation, @bDefaultValue, @bIdentityIncrement, @bIdentitySeed, @iProjectCode)");

            // Opened before the try block, so a failure here is not turned into the return array
            // and reaches the caller directly.
            cDBConnectionServer.WebOpen();
            try {

                // No connection is set on the command at this point. It is handed to
                // ExecuteSQLCommandToArray, which runs it.
                SqlCommand cmd = new SqlCommand(cSQL.ToString());
                cmd.CommandType = CommandType.Text;
                // With size 255, SqlClient truncates a longer string before sending, so a
                // 300-character value is stored as its first 255 characters.
                SqlParameter sp_cCSharpClass = new SqlParameter("@cCSharpClass", SqlDbType.VarChar, 255);
                sp_cCSharpClass.Value = cCSharpClass;
                cmd.Parameters.Add(sp_cCSharpClass);
                SqlParameter sp_cDatabaseTableInsert = new SqlParameter("@cDatabaseTableInsert", SqlDbType.VarChar, 255);
                sp_cDatabaseTableInsert.Value = cDatabaseTableInsert;
                cmd.Parameters.Add(sp_cDatabaseTableInsert);
                SqlParameter sp_cDatabaseTableUpdate = new SqlParameter("@cDatabaseTableUpdate", SqlDbType.VarChar, 255);
                sp_cDatabaseTableUpdate.Value = cDatabaseTableUpdate;
                cmd.Parameters.Add(sp_cDatabaseTableUpdate);
                SqlParameter sp_cDatabaseTableDelete = new SqlParameter("@cDatabaseTableDelete", SqlDbType.VarChar, 255);
                sp_cDatabaseTableDelete.Value = cDatabaseTableDelete;
                cmd.Parameters.Add(sp_cDatabaseTableDelete);
                SqlParameter sp_cDatabaseTableList = new SqlParameter("@cDatabaseTableList", SqlDbType.VarChar, 255);
                sp_cDatabaseTableList.Value = cDatabaseTableList;
                cmd.Parameters.Add(sp_cDatabaseTableList);
                SqlParameter sp_cConnection = new SqlParameter("@cConnection", SqlDbType.VarChar, 255);
                sp_cConnection.Value = cConnection;
                cmd.Parameters.Add(sp_cConnection);
                SqlParameter sp_cNameSpace = new SqlParameter("@cNameSpace", SqlDbType.VarChar, 255);
                sp_cNameSpace.Value = cNameSpace;
                cmd.Parameters.Add(sp_cNameSpace);
                // For Int and Bit the size argument sets no limit; the full 32-bit integer or the
                // flag is sent.
                SqlParameter sp_iPersonCode = new SqlParameter("@iPersonCode", SqlDbType.Int, 4);
                sp_iPersonCode.Value = iPersonCode;
                cmd.Parameters.Add(sp_iPersonCode);
                // The bool property is sent as a Bit value: true as 1, false as 0.
                SqlParameter sp_bName = new SqlParameter("@bName", SqlDbType.Bit, 1);
                sp_bName.Value = bName;
                cmd.Parameters.Add(sp_bName);
                SqlParameter sp_bCaption = new SqlParameter("@bCaption", SqlDbType.Bit, 1);
                sp_bCaption.Value = bCaption;
                cmd.Parameters.Add(sp_bCaption);
                SqlParameter sp_bType = new SqlParameter("@bType", SqlDbType.Bit, 1);
                sp_bType.Value = bType;
                cmd.Parameters.Add(sp_bType);
                SqlParameter sp_bLength = new SqlParameter("@bLength", SqlDbType.Bit, 1);
                sp_bLength.Value = bLength;
                cmd.Parameters.Add(sp_bLength);
                SqlParameter sp_bPrecision = new SqlParameter("@bPrecision", SqlDbType.Bit, 1);
                sp_bPrecision.Value = bPrecision;
                cmd.Parameters.Add(sp_bPrecision);
                SqlParameter sp_bScale = new SqlParameter("@bScale", SqlDbType.Bit, 1);
                sp_bScale.Value = bScale;
                cmd.Parameters.Add(sp_bScale);
                SqlParameter sp_bConstraint = new SqlParameter("@bConstraint", SqlDbType.Bit, 1);
                sp_bConstraint.Value = bConstraint;
                cmd.Parameters.Add(sp_bConstraint);
                SqlParameter sp_bAllowEmpty = new SqlParameter("@bAllowEmpty", SqlDbType.Bit, 1);
                sp_bAllowEmpty.Value = bAllowEmpty;
                cmd.Parameters.Add(sp_bAllowEmpty);
                SqlParameter sp_bMemo = new SqlParameter("@bMemo", SqlDbType.Bit, 1);
                sp_bMemo.Value = bMemo;
                cmd.Parameters.Add(sp_bMemo);
                SqlParameter sp_bOrder = new SqlParameter("@bOrder", SqlDbType.Bit, 1);
                sp_bOrder.Value = bOrder;
                cmd.Parameters.Add(sp_bOrder);
                SqlParameter sp_bCollation = new SqlParameter("@bCollation", SqlDbType.Bit, 1);
                sp_bCollation.Value = bCollation;
                cmd.Parameters.Add(sp_bCollation);
                SqlParameter sp_bDefaultValue = new SqlParameter("@bDefaultValue", SqlDbType.Bit, 1);
                sp_bDefaultValue.Value = bDefaultValue;
                cmd.Parameters.Add(sp_bDefaultValue);
                SqlParameter sp_bIdentityIncrement = new SqlParameter("@bIdentityIncrement", SqlDbType.Bit, 1);
                sp_bIdentityIncrement.Value = bIdentityIncrement;
                cmd.Parameters.Add(sp_bIdentityIncrement);
                SqlParameter sp_bIdentitySeed = new SqlParameter("@bIdentitySeed", SqlDbType.Bit, 1);
                sp_bIdentitySeed.Value = bIdentitySeed;
                cmd.Parameters.Add(sp_bIdentitySeed);
                SqlParameter sp_iProjectCode = new SqlParameter("@iProjectCode", SqlDbType.Int, 4);
                sp_iProjectCode.Value = iProjectCode;
                cmd.Parameters.Add(sp_iProjectCode);

                // Replaces the array reference. The initial {"1", ""} therefore survives only when
                // this call throws before returning.
                cReturn = cDBConnectionServer.ExecuteSQLCommandToArray(cmd);

            } catch (System.Exception e) {
                // Writes into the initial array, which is still the one held when the exception
                // happened before the assignment above.
                cReturn[0] = "1";
                // e.ToString gives the exception type, message and stack trace, not only the
                // message.
                cReturn[1] = e.ToString();
            }

            // Reached after both the success path and the exception path, because the catch
            // handles every exception type.
            cDBConnectionServer.Close();
            cDBConnectionServer.Dispose();
            return (cReturn);
        }
        #endregion

        #region Insert PROCEDUREPARAMETER
        /// <summary>
        /// Uses the same 23 values and the same return convention as the text insert. The statement
        /// itself lives in the stored procedure p_Generator_Option_Insert, which must declare a
        /// parameter for each name added below.
        /// </summary>
        public string[] InsertObjectByProcedureParameter() {
            string[] cReturn = { "1", "" };

            SqlDatabaseConnectionServer cDBConnectionServer = new SqlDatabaseConnectionServer();

            // As in the text insert, the open happens outside the try, so its failure is not
            // caught by this method.
            cDBConnectionServer.WebOpen();
            try {
                SqlCommand cmd = new SqlCommand("p_Generator_Option_Insert");
                // With StoredProcedure, SqlClient calls the procedure by name and binds parameters
                // by name. The Add order therefore does not have to follow the procedure's
                // declaration order.
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sp_cCSharpClass = new SqlParameter("@cCSharpClass", SqlDbType.VarChar, 255);
                sp_cCSharpClass.Value = cCSharpClass;
                cmd.Parameters.Add(sp_cCSharpClass);
                SqlParameter sp_cDatabaseTableInsert = new SqlParameter("@cDatabaseTableInsert", SqlDbType.VarChar, 255);
                sp_cDatabaseTableInsert.Value = cDatabaseTableInsert;
                cmd.Parameters.Add(sp_cDatabaseTableInsert);
                SqlParameter sp_cDatabaseTableUpdate = new SqlParameter("@cDatabaseTableUpdate", SqlDbType.VarChar, 255);
                sp_cDatabaseTableUpdate.Value = cDatabaseTableUpdate;
                cmd.Parameters.Add(sp_cDatabaseTableUpdate);
                SqlParameter sp_cDatabaseTableDelete = new SqlParameter("@cDatabaseTableDelete", SqlDbType.VarChar, 255);
                sp_cDatabaseTableDelete.Value = cDatabaseTableDelete;
                cmd.Parameters.Add(sp_cDatabaseTableDelete);
                SqlParameter sp_cDatabaseTableList = new SqlParameter("@cDatabaseTableList", SqlDbType.VarChar, 255);
                sp_cDatabaseTableList.Value = cDatabaseTableList;
                cmd.Parameters.Add(sp_cDatabaseTableList);
                SqlParameter sp_cConnection = new SqlParameter("@cConnection", SqlDbType.VarChar, 255);
                sp_cConnection.Value = cConnection;
                cmd.Parameters.Add(sp_cConnection);
                SqlParameter sp_cNameSpace = new SqlParameter("@cNameSpace", SqlDbType.VarChar, 255);
                sp_cNameSpace.Value = cNameSpace;
                cmd.Parameters.Add(sp_cNameSpace);
                SqlParameter sp_iPersonCode = new SqlParameter("@iPersonCode", SqlDbType.Int, 4);
                sp_iPersonCode.Value = iPersonCode;
                cmd.Parameters.Add(sp_iPersonCode);
                SqlParameter sp_bName = new SqlParameter("@bName", SqlDbType.Bit, 1);
                sp_bName.Value = bName;
                cmd.Parameters.Add(sp_bName);
                SqlParameter sp_bCaption = new SqlParameter("@bCaption", SqlDbType.Bit, 1);
                sp_bCaption.Value = bCaption;
                cmd.Parameters.Add(sp_bCaption);
                SqlParameter sp_bType = new SqlParameter("@bType", SqlDbType.Bit, 1);
                sp_bType.Value = bType;
                cmd.Parameters.Add(sp_bType);
                SqlParameter sp_bLength = new SqlParameter("@bLength", SqlDbType.Bit, 1);
                sp_bLength.Value = bLength;
                cmd.Parameters.Add(sp_bLength);
                SqlParameter sp_bPrecision = new SqlParameter("@bPrecision", SqlDbType.Bit, 1);
                sp_bPrecision.Value = bPrecision;
                cmd.Parameters.Add(sp_bPrecision);
                SqlParameter sp_bScale = new SqlParameter("@bScale", SqlDbType.Bit, 1);
                sp_bScale.Value = bScale;
                cmd.Parameters.Add(sp_bScale);
                SqlParameter sp_bConstraint = new SqlParameter("@bConstraint", SqlDbType.Bit, 1);
                sp_bConstraint.Value = bConstraint;
                cmd.Parameters.Add(sp_bConstraint);
                SqlParameter sp_bAllowEmpty = new SqlParameter("@bAllowEmpty", SqlDbType.Bit, 1);
                sp_bAllowEmpty.Value = bAllowEmpty;
                cmd.Parameters.Add(sp_bAllowEmpty);
                SqlParameter sp_bMemo = new SqlParameter("@bMemo", SqlDbType.Bit, 1);
                sp_bMemo.Value = bMemo;
                cmd.Parameters.Add(sp_bMemo);
                SqlParameter sp_bOrder = new SqlParameter("@bOrder", SqlDbType.Bit, 1);
                sp_bOrder.Value = bOrder;
                cmd.Parameters.Add(sp_bOrder);
                SqlParameter sp_bCollation = new SqlParameter("@bCollation", SqlDbType.Bit, 1);
                sp_bCollation.Value = bCollation;
                cmd.Parameters.Add(sp_bCollation);
                SqlParameter sp_bDefaultValue = new SqlParameter("@bDefaultValue", SqlDbType.Bit, 1);
                sp_bDefaultValue.Value = bDefaultValue;
                cmd.Parameters.Add(sp_bDefaultValue);
                SqlParameter sp_bIdentityIncrement = new SqlParameter("@bIdentityIncrement", SqlDbType.Bit, 1);
                sp_bIdentityIncrement.Value = bIdentityIncrement;
                cmd.Parameters.Add(sp_bIdentityIncrement);
                SqlParameter sp_bIdentitySeed = new SqlParameter("@bIdentitySeed", SqlDbType.Bit, 1);
                sp_bIdentitySeed.Value = bIdentitySeed;
                cmd.Parameters.Add(sp_bIdentitySeed);
                SqlParameter sp_iProjectCode = new SqlParameter("@iProjectCode", SqlDbType.Int, 4);
                sp_iProjectCode.Value = iProjectCode;
                cmd.Parameters.Add(sp_iProjectCode);

                // On success the array comes entirely from ExecuteSQLCommandToArray, just as in
                // the text insert.
                cReturn = cDBConnectionServer.ExecuteSQLCommandToArray(cmd);
            } catch (System.Exception e) {
                // Marks failure the same way as the text insert, so callers can test element 0 for
                // "1" from either method.
                cReturn[0] = "1";
                cReturn[1] = e.ToString();
            }

            // Closes and disposes on both paths, as the catch handles every exception.
            cDBConnectionServer.Close();
            cDBConnectionServer.Dispose();
            return (cReturn);
        }
        #endregion

        #region UpdateObject TEXTPARAMETER
        /// <summary>
        /// Updates the row of iPersonCode and iProjectCode through plain SQL text with the same
        /// named parameters as the insert. The return array works as in the insert methods.
        /// </summary>
        public string[] UpdateObjectByTextParameter() {
            // The initial value and the catch below follow the same rules as the inserts.
            string[] cReturn = { "1", "" };
            SqlDatabaseConnectionServer cDBConnectionServer = new SqlDatabaseConnectionServer();
            // Here the connection is opened before the SQL text is built, still outside the try,
            // so an open failure reaches the caller directly.
            cDBConnectionServer.WebOpen();
            System.Text.StringBuilder cSQL;
            cSQL = new System.Text.StringBuilder();
            // Every column is listed in SET, so a matched row takes all 23 current property
            // values, including empty strings and false flags that were never assigned.
            cSQL.Append("UPDATE Generator_Option SET ");
            cSQL.Append(" cCSharpClass=@cCSharpClass");
            cSQL.Append(", cDatabaseTableInsert=@cDatabaseTableInsert");
            cSQL.Append(", cDatabaseTableUpdate=@cDatabaseTableUpdate");
            cSQL.Append(", cDatabaseTableDelete=@cDatabaseTableDelete");
            cSQL.Append(", cDatabaseTableList=@cDatabaseTableList");
            cSQL.Append(", cConnection=@cConnection");
            cSQL.Append(", cNameSpace=@cNameSpace");
            // iPersonCode and iProjectCode are also assigned in SET, with the same values the
            // WHERE clause matches. Those two columns therefore keep their values on every row
            // that is updated.
            cSQL.Append(", iPersonCode=@iPersonCode");
            cSQL.Append(", bName=@bName");
            cSQL.Append(", bCaption=@bCaption");
            cSQL.Append(", bType=@bType");
            cSQL.Append(", bLength=@bLength");
            cSQL.Append(", bPrecision=@bPrecision");
            cSQL.Append(", bScale=@bScale");
            cSQL.Append(", bConstraint=@bConstraint");
            cSQL.Append(", bAllowEmpty=@bAllowEmpty");
            cSQL.Append(", bMemo=@bMemo");
            cSQL.Append(", bOrder=@bOrder");
            cSQL.Append(", bCollation=@bCollation");
            cSQL.Append(", bDefaultValue=@bDefaultValue");
            cSQL.Append(", bIdentityIncrement=@bIdentityIncrement");
            cSQL.Append(", bIdentitySeed=@bIdentitySeed");
            cSQL.Append(", iProjectCode=@iProjectCode");
            // A parameter used twice carries one value for both uses. With iPersonCode 7 and
            // iProjectCode 3, every row holding that pair is rewritten. A pair that matches no row
            // changes nothing and raises no error.
            cSQL.Append(" where iPersonCode=@iPersonCode and iProjectCode=@iProjectCode");

            try {
                // The command text is plain SQL, so the parameters below bind to the @ names by
                // name, not by position.
                SqlCommand cmd = new SqlCommand(cSQL.ToString());
                cmd.CommandType = CommandType.Text;
                SqlParameter sp_cCSharpClass = new SqlParameter("@cCSharpClass", SqlDbType.VarChar, 255);
                sp_cCSharpClass.Value = cCSharpClass;
                cmd.Parameters.Add(sp_cCSharpClass);
                SqlParameter sp_cDatabaseTableInsert = new SqlParameter("@cDatabaseTableInsert", SqlDbType.VarChar, 255);
                sp_cDatabaseTableInsert.Value = cDatabaseTableInsert;
                cmd.Parameters.Add(sp_cDatabaseTableInsert);
                SqlParameter sp_cDatabaseTableUpdate = new SqlParameter("@cDatabaseTableUpdate", SqlDbType.VarChar, 255);
                sp_cDatabaseTableUpdate.Value = cDatabaseTableUpdate;
                cmd.Parameters.Add(sp_cDatabaseTableUpdate);
                SqlParameter sp_cDatabaseTableDelete = new SqlParameter("@cDatabaseTableDelete", SqlDbType.VarChar, 255);
                sp_cDatabaseTableDelete.Value = cDatabaseTableDelete;
                cmd.Parameters.Add(sp_cDatabaseTableDelete);
                SqlParameter sp_cDatabaseTableList = new SqlParameter("@cDatabaseTableList", SqlDbType.VarChar, 255);
                sp_cDatabaseTableList.Value = cDatabaseTableList;
                cmd.Parameters.Add(sp_cDatabaseTableList);
                SqlParameter sp_cConnection = new SqlParameter("@cConnection", SqlDbType.VarChar, 255);
                sp_cConnection.Value = cConnection;
                cmd.Parameters.Add(sp_cConnection);
                SqlParameter sp_cNameSpace = new SqlParameter("@cNameSpace", SqlDbType.VarChar, 255);
                sp_cNameSpace.Value = cNameSpace;
                cmd.Parameters.Add(sp_cNameSpace);
                // This one parameter supplies both the SET value and the WHERE value for
                // iPersonCode.
                SqlParameter sp_iPersonCode = new SqlParameter("@iPersonCode", SqlDbType.Int, 4);
                sp_iPersonCode.Value = iPersonCode;
                cmd.Parameters.Add(sp_iPersonCode);
                SqlParameter sp_bName = new SqlParameter("@bName", SqlDbType.Bit, 1);
                sp_bName.Value = bName;
                cmd.Parameters.Add(sp_bName);
                SqlParameter sp_bCaption = new SqlParameter("@bCaption", SqlDbType.Bit, 1);
                sp_bCaption.Value = bCaption;
                cmd.Parameters.Add(sp_bCaption);
                SqlParameter sp_bType = new SqlParameter("@bType", SqlDbType.Bit, 1);
                sp_bType.Value = bType;
                cmd.Parameters.Add(sp_bType);
                SqlParameter sp_bLength = new SqlParameter("@bLength", SqlDbType.Bit, 1);
                sp_bLength.Value = bLength;
                cmd.Parameters.Add(sp_bLength);
                SqlParameter sp_bPrecision = new SqlParameter("@bPrecision", SqlDbType.Bit, 1);
                sp_bPrecision.Value = bPrecision;
                cmd.Parameters.Add(sp_bPrecision);
                SqlParameter sp_bScale = new SqlParameter("@bScale", SqlDbType.Bit, 1);
                sp_bScale.Value = bScale;
                cmd.Parameters.Add(sp_bScale);
                SqlParameter sp_bConstraint = new SqlParameter("@bConstraint", SqlDbType.Bit, 1);
                sp_bConstraint.Value = bConstraint;
                cmd.Parameters.Add(sp_bConstraint);
                SqlParameter sp_bAllowEmpty = new SqlParameter("@bAllowEmpty", SqlDbType.Bit, 1);
                sp_bAllowEmpty.Value = bAllowEmpty;
                cmd.Parameters.Add(sp_bAllowEmpty);
                SqlParameter sp_bMemo = new SqlParameter("@bMemo", SqlDbType.Bit, 1);
                sp_bMemo.Value = bMemo;
                cmd.Parameters.Add(sp_bMemo);
                SqlParameter sp_bOrder = new SqlParameter("@bOrder", SqlDbType.Bit, 1);
                sp_bOrder.Value = bOrder;
                cmd.Parameters.Add(sp_bOrder);
                SqlParameter sp_bCollation = new SqlParameter("@bCollation", SqlDbType.Bit, 1);
                sp_bCollation.Value = bCollation;
                cmd.Parameters.Add(sp_bCollation);
                SqlParameter sp_bDefaultValue = new SqlParameter("@bDefaultValue", SqlDbType.Bit, 1);
                sp_bDefaultValue.Value = bDefaultValue;
                cmd.Parameters.Add(sp_bDefaultValue);
                SqlParameter sp_bIdentityIncrement = new SqlParameter("@bIdentityIncrement", SqlDbType.Bit, 1);
                sp_bIdentityIncrement.Value = bIdentityIncrement;
                cmd.Parameters.Add(sp_bIdentityIncrement);
                SqlParameter sp_bIdentitySeed = new SqlParameter("@bIdentitySeed", SqlDbType.Bit, 1);
                sp_bIdentitySeed.Value = bIdentitySeed;
                cmd.Parameters.Add(sp_bIdentitySeed);
                // Like @iPersonCode, this parameter serves both the SET assignment and the WHERE
                // match.
                SqlParameter sp_iProjectCode = new SqlParameter("@iProjectCode", SqlDbType.Int, 4);
                sp_iProjectCode.Value = iProjectCode;
                cmd.Parameters.Add(sp_iProjectCode);

                // The update reports its outcome through the same replacement of the array as the
                // inserts.
                cReturn = cDBConnectionServer.ExecuteSQLCommandToArray(cmd);

            } catch (System.Exception e) {
                // Leaves "1" in element 0 and the exception text in element 1.
                cReturn[0] = "1";
                cReturn[1] = e.ToString();
            }
            // Closes and disposes after either path, before returning the array.
            cDBConnectionServer.Close();
            cDBConnectionServer.Dispose();
            return (cReturn);
        }
        #endregion

        #region UpdateObject PROCEDUREPARAMETER
        /// <summary>
        /// Sends all 23 current property values to the stored procedure p_Generator_Option_Update.
        /// Which rows change is decided inside that procedure. The return array follows the same
        /// rules as the other parameterized writes.
        /// </summary>
        public string[] UpdateObjectByProcedureParameter() {
            string[] cReturn = { "1", "" };
            SqlDatabaseConnectionServer cDBConnectionServer = new SqlDatabaseConnectionServer();

            // The open is outside the try, as in the other writes, so its failure goes straight to
            // the caller.
            cDBConnectionServer.WebOpen();
            try {
                SqlCommand cmd = new SqlCommand("p_Generator_Option_Update");
                // Binding is by name here too, so the procedure's parameter names must match the
                // 23 names below exactly.
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sp_cCSharpClass = new SqlParameter("@cCSharpClass", SqlDbType.VarChar, 255);
                sp_cCSharpClass.Value = cCSharpClass;
                cmd.Parameters.Add(sp_cCSharpClass);
                SqlParameter sp_cDatabaseTableInsert = new SqlParameter("@cDatabaseTableInsert", SqlDbType.VarChar, 255);
                sp_cDatabaseTableInsert.Value = cDatabaseTableInsert;
                cmd.Parameters.Add(sp_cDatabaseTableInsert);
                SqlParameter sp_cDatabaseTableUpdate = new SqlParameter("@cDatabaseTableUpdate", SqlDbType.VarChar, 255);
                sp_cDatabaseTableUpdate.Value = cDatabaseTableUpdate;
                cmd.Parameters.Add(sp_cDatabaseTableUpdate);
                SqlParameter sp_cDatabaseTableDelete = new SqlParameter("@cDatabaseTableDelete", SqlDbType.VarChar, 255);
                sp_cDatabaseTableDelete.Value = cDatabaseTableDelete;
                cmd.Parameters.Add(sp_cDatabaseTableDelete);
                SqlParameter sp_cDatabaseTableList = new SqlParameter("@cDatabaseTableList", SqlDbType.VarChar, 255);
                sp_cDatabaseTableList.Value = cDatabaseTableList;
                cmd.Parameters.Add(sp_cDatabaseTableList);
                SqlParameter sp_cConnection = new SqlParameter("@cConnection", SqlDbType.VarChar, 255);
                sp_cConnection.Value = cConnection;
                cmd.Parameters.Add(sp_cConnection);
                SqlParameter sp_cNameSpace = new SqlParameter("@cNameSpace", SqlDbType.VarChar, 255);
                sp_cNameSpace.Value = cNameSpace;
                cmd.Parameters.Add(sp_cNameSpace);
                SqlParameter sp_iPersonCode = new SqlParameter("@iPersonCode", SqlDbType.Int, 4);
                sp_iPersonCode.Value = iPersonCode;
                cmd.Parameters.Add(sp_iPersonCode);
                SqlParameter sp_bName = new SqlParameter("@bName", SqlDbType.Bit, 1);
                sp_bName.Value = bName;
                cmd.Parameters.Add(sp_bName);
                SqlParameter sp_bCaption = new SqlParameter("@bCaption", SqlDbType.Bit, 1);
                sp_bCaption.Value = bCaption;
                cmd.Parameters.Add(sp_bCaption);
                SqlParameter sp_bType = new SqlParameter("@bType", SqlDbType.Bit, 1);
                sp_bType.Value = bType;
                cmd.Parameters.Add(sp_bType);
                SqlParameter sp_bLength = new SqlParameter("@bLength", SqlDbType.Bit, 1);
                sp_bLength.Value = bLength;
                cmd.Parameters.Add(sp_bLength);
                SqlParameter sp_bPrecision = new SqlParameter("@bPrecision", SqlDbType.Bit, 1);
                sp_bPrecision.Value = bPrecision;
                cmd.Parameters.Add(sp_bPrecision);
                SqlParameter sp_bScale = new SqlParameter("@bScale", SqlDbType.Bit, 1);
                sp_bScale.Value = bScale;
                cmd.Parameters.Add(sp_bScale);
                SqlParameter sp_bConstraint = new SqlParameter("@bConstraint", SqlDbType.Bit, 1);
                sp_bConstraint.Value = bConstraint;
                cmd.Parameters.Add(sp_bConstraint);
                SqlParameter sp_bAllowEmpty = new SqlParameter("@bAllowEmpty", SqlDbType.Bit, 1);
                sp_bAllowEmpty.Value = bAllowEmpty;
                cmd.Parameters.Add(sp_bAllowEmpty);
                SqlParameter sp_bMemo = new SqlParameter("@bMemo", SqlDbType.Bit, 1);
                sp_bMemo.Value = bMemo;
                cmd.Parameters.Add(sp_bMemo);
                SqlParameter sp_bOrder = new SqlParameter("@bOrder", SqlDbType.Bit, 1);
                sp_bOrder.Value = bOrder;
                cmd.Parameters.Add(sp_bOrder);
                SqlParameter sp_bCollation = new SqlParameter("@bCollation", SqlDbType.Bit, 1);
                sp_bCollation.Value = bCollation;
                cmd.Parameters.Add(sp_bCollation);
                SqlParameter sp_bDefaultValue = new SqlParameter("@bDefaultValue", SqlDbType.Bit, 1);
                sp_bDefaultValue.Value = bDefaultValue;
                cmd.Parameters.Add(sp_bDefaultValue);
                SqlParameter sp_bIdentityIncrement = new SqlParameter("@bIdentityIncrement", SqlDbType.Bit, 1);
                sp_bIdentityIncrement.Value = bIdentityIncrement;
                cmd.Parameters.Add(sp_bIdentityIncrement);
                SqlParameter sp_bIdentitySeed = new SqlParameter("@bIdentitySeed", SqlDbType.Bit, 1);
                sp_bIdentitySeed.Value = bIdentitySeed;
                cmd.Parameters.Add(sp_bIdentitySeed);
                SqlParameter sp_iProjectCode = new SqlParameter("@iProjectCode", SqlDbType.Int, 4);
                sp_iProjectCode.Value = iProjectCode;
                cmd.Parameters.Add(sp_iProjectCode);

                // On success the array is whatever ExecuteSQLCommandToArray returns.
                cReturn = cDBConnectionServer.ExecuteSQLCommandToArray(cmd);
            } catch (System.Exception e) {
                // Uses the same failure marking as the other three parameterized writes.
                cReturn[0] = "1";
                cReturn[1] = e.ToString();
            }
            // Closes and disposes after both the success path and the exception path.
            cDBConnectionServer.Close();
            cDBConnectionServer.Dispose();
            return (cReturn);
        }
        #endregion

    }
}
