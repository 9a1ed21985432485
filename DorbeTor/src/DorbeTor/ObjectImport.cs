/*
 * Copies database objects (tables, procedures, views and triggers) and their field metadata from a
 * SQL Server or MySQL server into a local project catalogue. The catalogue has two tables:
 * Project_Table_List holds one row per object, keyed by iSysCode and scoped by
 * Information.Project_Code, and Project_Table_Field_List holds one row per field, linked through
 * iTableID. The import overloads write the object row first, read back its generated iSysCode,
 * then store all field rows in one transaction, removing the object row if that transaction fails.
 * Modify, Delete and Change edit local rows, ObjectExistStatus classifies a name on the server,
 * and the Refresh overloads reconcile stored fields with the server in one transaction. Results
 * are string arrays whose element 0 is a message and element 1 is "0" on success or "1" on
 * failure.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using SynoRix.Data.SqlClient;
using SynoRix.Data.MySqlClient;
using SynoRix.Text;

using MySql.Data.MySqlClient;


namespace DorbeTor
{
    /// <summary>
    /// 该类用于导入对象
    /// </summary>
    public class ObjectImport
    {
        /// <summary> 
        /// 静态方法：导入服务器对象
        /// </summary>
        /// <param name="sqlConn">服务器数据库连接对象</param>
        /// <param name="SqlDConn">本地sql数据库连接对象</param>
        /// <param name="ObjectDataMain">对象信息</param>
        /// <param name="IsCaption">true:导入对象说明，false:不导入对象说明</param>
        /// <returns>string[] 返回提示信息数组
        ///[0]:结果提示
        ///[1]:错误状态码：0.成功，1.执行错误，2.不存在错误
        ///</returns>
        public static string[] Import(SqlDatabaseConnectionServer sqlConn, SqlDatabaseConnectionLocal SqlDConn, ObjectData ObjectDataMain, bool IsCaption)
        {
            // Reused for each statement in turn: the object script query, the object insert, the
            // id lookup, the field query and the rollback delete.
            string tsql = "";//SQL语句字符串
            // Holds the final message pair; it is replaced wholesale once the field transaction
            // has run, so its initial empty values are never returned.
            string[] Bef = { "", "" };//返回结果的临时数组
            // Reset on every field row, so a caption never carries over from the previous field.
            string fieldCaption = "";//数据项说明
            // Collects one insert per server field so that all of them can be committed together
            // in a single ExecuteTransation call.
            ArrayList tsqlList = new ArrayList();//执行SQL的数组
            // The first reader serves the object script and the second the field list; each is
            // closed before the next step starts.
            SqlDataReader loDataReader, loDataReader1;
            //1.获取对象代码和说明

            //1.1返回代码和说明
            tsql = ObjectData.RetrieveServerObjectsScriptSql(" a.name='" + SqlText(ObjectDataMain.Name) + "'", "'U','P','V','TR'");
            // Looks the object up by name on the server, limited to the type codes U, P, V and TR.
            loDataReader = sqlConn.ExecuteReader(tsql);
            // If several rows come back, Script is appended to, so a script split over rows is
            // joined in read order, while Caption and Type are overwritten and the last row wins.
            // If no row matches, all three keep the values the caller passed in.
            while (loDataReader.Read())
            {
                // Caption takes the row's cName column and is escaped at this point, because the
                // insert below embeds Caption without escaping it again.
                ObjectDataMain.Caption = StringReplace.Replace(loDataReader["cName"].ToString(), StringReplaceType.SQLSingleMark);
                // Script is not cleared before the loop, so any text ObjectDataMain already held
                // stays in front of the server script.
                ObjectDataMain.Script += StringReplace.Replace(loDataReader["cScript"].ToString(), StringReplaceType.SQLSingleMark);
                // The type code is trimmed before ObjectDataType is built. Its Abbreviation is
                // stored in the insert, and its FullName appears in every message this method
                // returns.
                ObjectDataMain.Type = new ObjectDataType(loDataReader["cType"].ToString().Trim());
            }
            // The reader is closed before any local SQL runs, which leaves the server connection
            // free for the field query later on.
            loDataReader.Close();
            loDataReader.Dispose();

            //2.保存对象

            //2.1保存对象
            tsql = "Insert Into Project_Table_List(cName, cOwner, cCaption, cMemo, cScript, cType, iProjectID) values('" +
                SqlText(ObjectDataMain.Name) + "','" + SqlText(ObjectDataMain.Owner) + "','" + ObjectDataMain.Caption + "','','" +
                ObjectDataMain.Script + "','" +
                SqlText(ObjectDataMain.Type.Abbreviation) + "','" + Information.Project_Code.ToString() + "')";
            // A false result here means the object row was not written, so the method returns
            // status 1 before any field is read.
            if (SqlDConn.ExecuteSQL(tsql) == false)
            {
                // The message reuses tsql and is built from the type's FullName, for example
                // "Table add failed!" when FullName is "Table".
                tsql = ObjectDataMain.Type.FullName + " add failed!";
                return new string[] { tsql, "1" };
            }

            //2.2取对象ID
            tsql = "select iSysCode from Project_Table_List where cName='" + SqlText(ObjectDataMain.Name) + "' and iProjectID=" + Information.Project_Code.ToString();
            // The new row is found again by name within the current project, so this lookup
            // depends on cName being unique per iProjectID. If the value read cannot be converted,
            // the catch returns status 1.
            try
            {
                // Id becomes the iTableID of every field row queued below, and the rollback delete
                // targets this same value.
                ObjectDataMain.Id = Convert.ToInt32(SqlDConn.RetrieveFirstCellValue(tsql));
            }
            catch
            {
                // Returned without closing anything, because the caller owns both connections in
                // this overload.
                return new string[] { ObjectDataMain.Type.FullName + " add failed!", "1" };
            }

            //3.2复制对象数据项

            //3.2.1获取数据项信息
            tsql = DataField.RetrieveServerDataFieldSql("", ObjectDataMain.Name);
            // The empty first argument adds no extra filter, so fields are selected by object name
            // alone.
            loDataReader1 = sqlConn.ExecuteReader(tsql);
            // Guards the read loop only; any failure turns into the "retrieve field failed!"
            // message with status 1.
            try
            {
                // Each server field row becomes one queued insert, and nothing reaches the local
                // database until every row has been read.
                while (loDataReader1.Read())
                {
                    if (IsCaption)//判断是否引入属性说明
                    {
                        // Captions longer than 50 characters are cut to their first 50. For
                        // example, a 72-character caption keeps characters 0 to 49.
                        if (loDataReader1["cCaption"].ToString().Length > 50)
                        {
                            // The cut happens before escaping, so escape characters do not count
                            // toward the 50-character limit.
                            fieldCaption = SqlText(loDataReader1["cCaption"].ToString().Substring(0, 50));
                        }
                        else
                        {
                            fieldCaption = SqlText(loDataReader1["cCaption"]);
                        }
                    }
                    else
                    {
                        // When IsCaption is false, every field is stored with an empty caption.
                        fieldCaption = "";
                    }
                    // iLength, iPrecision, iScale and iOrder are inserted unquoted as the reader's
                    // text, while bConstraint and bAllowEmpty pass through
                    // BooleanStringToNumericString and are quoted. cDefaultValue is escaped with
                    // StringReplace, the other text columns go through SqlText, and the row is
                    // linked to the object through iTableID = Id.
                    tsqlList.Add("Insert into Project_Table_Field_List( cName, cCaption, cType, iLength, iPrecision, iScale, bConstraint, bAllowEmpty, cMemo, iOrder, cDefaultValue, cCollation, cIdentityIncrement, cIdentitySeed, iTableID)  values('" +
                    SqlText(loDataReader1["cName"]) + "' ,'" + fieldCaption + "' ,'" + SqlText(loDataReader1["cType"]) + "' ,"
                    + loDataReader1["iLength"].ToString() + " ," + loDataReader1["iPrecision"].ToString() + " ," + loDataReader1["iScale"].ToString()
                    + " ,'" + CommonInfo.BooleanStringToNumericString(loDataReader1["bConstraint"].ToString()) + "' ,'"
                    + CommonInfo.BooleanStringToNumericString(loDataReader1["bAllowEmpty"].ToString()) + "' ,'" + SqlText(loDataReader1["cMemo"]) + "' ,"
                    + loDataReader1["iOrder"].ToString() + ",'" + StringReplace.Replace(loDataReader1["cDefaultValue"].ToString(), StringReplaceType.SQLSingleMark) + "','"
                    + SqlText(loDataReader1["cCollation"]) + "' ,'" + SqlText(loDataReader1["cIdentityIncrement"]) + "' ,'" + SqlText(loDataReader1["cIdentitySeed"])
                    + "'," + ObjectDataMain.Id.ToString() + ")");
                }
            }
            catch
            {
                // The early return skips the normal close further down, so the reader is closed
                // and disposed here as well.
                loDataReader1.Close();
                loDataReader1.Dispose();
                // The message says "retrieve field failed" so the caller can tell a read error
                // from a failed write.
                return new string[] { ObjectDataMain.Type.FullName + " retrieve field failed!", "1" };
            }
            // This is the normal close after all field rows are read and before the local
            // transaction runs.
            loDataReader1.Close();
            loDataReader1.Dispose();

            //3.2.2保存对象数据项
            if (SqlDConn.ExecuteTransation(tsqlList))
            {
                // Status 0 is reported only after both the object row and all of its field rows
                // are stored.
                Bef = new string[] { ObjectDataMain.Type.FullName + " add successfully!", "0" };
            }
            else
            {
                // When the field transaction fails, the object row inserted in step 2.1 is deleted
                // by its id, so no object is left without its fields.
                tsql = "delete from Project_Table_List where iSysCode=" + ObjectDataMain.Id.ToString();
                // The result of this delete is not checked; the method reports failure either way.
                SqlDConn.ExecuteSQL(tsql);
                Bef = new string[] { ObjectDataMain.Type.FullName + " add failed!", "1" };
            }

            // Bef was replaced in exactly one of the two branches above, so it always carries a
            // message and a status here.
            return Bef;
        }


        /// <summary>
        /// 该方法为静态方法用于导入MySql 中的对象
        /// </summary>
        /// <param name="sqlConn">MySql数据库连接</param>
        /// <param name="SqlDConn">本地sql数据库连接对象</param>
        /// <param name="ObjectDataMain">对象信息</param>
        /// <param name="IsCaption">true:导入对象说明，false:不导入对象说明</param>
        /// <returns>string[] 返回提示信息数组
        ///[0]:结果提示
        ///[1]:错误状态码：0.成功，1.执行错误，2.不存在错误
        ///</returns>
        public static string[] Import(MySqlDatabaseConnectionServer sqlConn, SqlDatabaseConnectionLocal SqlDConn, ObjectData ObjectDataMain, bool IsCaption)
        {
            // SQL语句字符串
            string tsql = "";
            // 返回结果的临时数组
            string[] Bef = { "", "" };
            // 数据项说明
            string fieldCaption = "";
            // 执行SQL的数组
            ArrayList tsqlList = new ArrayList();
            // Server rows are read with MySqlDataReader, while the local catalogue is still
            // written through SqlDatabaseConnectionLocal.
            MySqlDataReader loDataReader, loDataReader1;

            //1.获取对象代码和说明

            //1.1返回代码和说明
            tsql = ObjectData.RetrieveServerObjectsScriptSql(" b.cName='" + MySqlText(ObjectDataMain.Name) + "'", "'U','P','V','TR'");
            // The name filter uses alias b.cName and MySqlText escaping, because it runs on the
            // MySQL server. The type list is the same U, P, V, TR set as in the SQL Server
            // overload.
            loDataReader = sqlConn.ExecuteReader(tsql);
            // Same merge rule as the SQL Server overload: Script is appended to, and Caption and
            // Type take the last row's values.
            while (loDataReader.Read())
            {
                // Escaped for the local insert, which embeds Caption as it stands.
                ObjectDataMain.Caption = StringReplace.Replace(loDataReader["cName"].ToString(), StringReplaceType.SQLSingleMark);
                // The script text is escaped for the local database, not for MySQL, because it is
                // only written locally.
                ObjectDataMain.Script += StringReplace.Replace(loDataReader["cScript"].ToString(), StringReplaceType.SQLSingleMark);
                // The trimmed code decides Abbreviation and FullName for the rest of the method.
                ObjectDataMain.Type = new ObjectDataType(loDataReader["cType"].ToString().Trim());
            }
            // The first MySQL reader is released before local statements run.
            loDataReader.Close();
            loDataReader.Dispose();

            //2.保存对象

            //2.1保存对象
            tsql = "Insert Into Project_Table_List(cName, cOwner, cCaption, cMemo, cScript, cType, iProjectID) values('" +
                SqlText(ObjectDataMain.Name) + "','" + SqlText(ObjectDataMain.Owner) + "','" + ObjectDataMain.Caption + "','','" +
                ObjectDataMain.Script + "','" +
                SqlText(ObjectDataMain.Type.Abbreviation) + "','" + Information.Project_Code.ToString() + "')";
            // The insert targets the local catalogue, so values go through SqlText, not MySqlText.
            if (SqlDConn.ExecuteSQL(tsql) == false)
            {
                // Returns status 1 with the object row not written.
                tsql = ObjectDataMain.Type.FullName + " add failed!";
                return new string[] { tsql, "1" };
            }

            //2.2取对象ID
            tsql = "select iSysCode from Project_Table_List where cName='" + SqlText(ObjectDataMain.Name) + "' and iProjectID=" + Information.Project_Code.ToString();
            // The id is read back by name and project, exactly as in the SQL Server overload.
            try
            {
                // If the lookup value cannot be converted, control jumps to the catch.
                ObjectDataMain.Id = Convert.ToInt32(SqlDConn.RetrieveFirstCellValue(tsql));

            }
            catch
            {
                // Returns failure without issuing any delete.
                return new string[] { ObjectDataMain.Type.FullName + " add failed!", "1" };

            }

            //3.2复制对象数据项

            //3.2.1获取数据项信息
            tsql = DataField.RetrieveServerDataFieldSql("", ObjectDataMain.Name);
            // The empty extra filter means fields are matched by table name only, with no schema
            // (Owner) condition, unlike the MySQL branch of the ListView Refresh.
            loDataReader1 = sqlConn.ExecuteReader(tsql);

            // Covers the field read loop; any exception is turned into the "retrieve field
            // failed!" result.
            try
            {
                // One queued insert per MySQL field row; each insert carries the id found above.
                while (loDataReader1.Read())
                {
                    // 判断是否引入属性说明
                    if (IsCaption)
                    {
                        // Captions over 50 characters are cut to 50 before escaping. A caption of
                        // exactly 50 characters is kept whole.
                        if (loDataReader1["cCaption"].ToString().Length > 50)
                        {
                            fieldCaption = SqlText(loDataReader1["cCaption"].ToString().Substring(0, 50));
                        }
                        else
                        {
                            // Short captions are escaped as they are; SqlText turns a null value
                            // into an empty string.
                            fieldCaption = SqlText(loDataReader1["cCaption"]);
                        }
                    }
                    else
                    {
                        // Without IsCaption, field captions are stored empty.
                        fieldCaption = "";
                    }

                    // Same column order and quoting as the SQL Server overload, so both server
                    // types produce identical local field rows.
                    tsqlList.Add("Insert into Project_Table_Field_List( cName, cCaption, cType, iLength, iPrecision, iScale, bConstraint, bAllowEmpty, cMemo, iOrder, cDefaultValue, cCollation, cIdentityIncrement, cIdentitySeed, iTableID)  values('" +
                    SqlText(loDataReader1["cName"]) + "' ,'" + fieldCaption + "' ,'" + SqlText(loDataReader1["cType"]) + "' ,"
                    + loDataReader1["iLength"].ToString() + " ," + loDataReader1["iPrecision"].ToString() + " ," + loDataReader1["iScale"].ToString()
                    + " ,'" + CommonInfo.BooleanStringToNumericString(loDataReader1["bConstraint"].ToString()) + "' ,'"
                    + CommonInfo.BooleanStringToNumericString(loDataReader1["bAllowEmpty"].ToString()) + "' ,'" + SqlText(loDataReader1["cMemo"]) + "' ,"
                    + loDataReader1["iOrder"].ToString() + ",'" + StringReplace.Replace(loDataReader1["cDefaultValue"].ToString(), StringReplaceType.SQLSingleMark) + "','"
                    + SqlText(loDataReader1["cCollation"]) + "' ,'" + SqlText(loDataReader1["cIdentityIncrement"]) + "' ,'" + SqlText(loDataReader1["cIdentitySeed"])
                    + "'," + ObjectDataMain.Id.ToString() + ")");
                }
            }
            catch
            {
                // The reader is closed here because the return skips the normal close below.
                loDataReader1.Close();
                loDataReader1.Dispose();
                return new string[] { ObjectDataMain.Type.FullName + " retrieve field failed!", "1" };
            }
            // Normal release after all rows are read.
            loDataReader1.Close();
            loDataReader1.Dispose();

            //3.2.2保存对象数据项
            if (SqlDConn.ExecuteTransation(tsqlList))
            {
                // Success means the object row and all of its fields are stored.
                Bef = new string[] { ObjectDataMain.Type.FullName + " add successfully!", "0" };
            }
            else
            {
                // Undoes the object insert by id when the field transaction fails.
                tsql = "delete from Project_Table_List where iSysCode=" + ObjectDataMain.Id.ToString();
                SqlDConn.ExecuteSQL(tsql);
                // Reported as status 1 whether or not the compensating delete worked.
                Bef = new string[] { ObjectDataMain.Type.FullName + " add failed!", "1" };
            }

            // Bef always holds one of the two results set above.
            return Bef;
        }

        /// <summary> 
        /// 静态方法：导入本地对象
        /// </summary>
        /// <param name="ObjectDataMain">对象信息</param>
        /// <param name="lvField">本地数据项ListView</param>
        /// <returns>string[] 返回提示信息数组
        ///[0]:结果提示
        ///[1]:错误状态码：0.成功，1.执行错误，2.不存在错误
        ///</returns>
        public static string[] Import(ObjectData ObjectDataMain, ListView lvField)
        {
            // Holds the object insert and the id lookup.
            string tsql = "";//SQL语句字符串
            string[] Bef = { "", "" };//返回结果的临时数组
            // Gathers one insert per ListView row for a single transaction.
            ArrayList tsqlList = new ArrayList();//执行SQL的数组
            // This overload opens and owns its own local connection instead of receiving one from
            // the caller.
            SqlDatabaseConnectionLocal SqlDConn;
            //1.保存对象

            //1.1保存对象
            SqlDConn = new SqlDatabaseConnectionLocal();
            // Every return path below closes and disposes this connection: the insert failure, the
            // id failure and the normal end.
            SqlDConn.WindowsOpen();
            // Caption, Memo and Script come from ObjectDataMain and are escaped here, unlike the
            // server overloads, and iProjectID is written unquoted.
            tsql = "Insert Into Project_Table_List(cName, cOwner, cCaption, cMemo, cScript, cType, iProjectID) values('" +
                SqlText(ObjectDataMain.Name) + "','" + SqlText(ObjectDataMain.Owner) + "','" + StringReplace.Replace(ObjectDataMain.Caption, StringReplaceType.SQLSingleMark)
                + "','" + StringReplace.Replace(ObjectDataMain.Memo, StringReplaceType.SQLSingleMark) + "','"
                + StringReplace.Replace(ObjectDataMain.Script, StringReplaceType.SQLSingleMark) + "','" + SqlText(ObjectDataMain.Type.Abbreviation) + "',"
                + Information.Project_Code.ToString() + ")";
            // On a failed insert, the connection is released before the failure is returned.
            if (SqlDConn.ExecuteSQL(tsql) == false)
            {
                SqlDConn.Close();
                SqlDConn.Dispose();
                // Message and status follow the same pattern as the server imports.
                return new string[] { ObjectDataMain.Type.FullName + " add failed!", "1" };
            }

            //1.2取对象ID
            tsql = "select iSysCode from Project_Table_List where cName='" + SqlText(ObjectDataMain.Name) + "' and iProjectID=" + Information.Project_Code.ToString();
            // Reads back the generated id by name and project.
            try
            {
                // Id becomes iTableID for every ListView field row.
                ObjectDataMain.Id = Convert.ToInt32(SqlDConn.RetrieveFirstCellValue(tsql));
            }
            catch
            {
                // The connection is released on the lookup failure path too.
                SqlDConn.Close();
                SqlDConn.Dispose();
                return new string[] { ObjectDataMain.Type.FullName + " add failed!", "1" };
            }

            //2.导入本地数据项

            //2.1建立插入本地对象数据项SQL脚本
            for (int i = 0; i < lvField.Items.Count; i++)
            {
                // ListView subitems map by position: 1 name, 2 caption, 3 type, 4 length, 5
                // precision, 6 scale, 7 constraint, 8 allow-empty, 9 memo, 0 order, 10 default, 11
                // collation, 12 identity increment and 13 identity seed. Reordering the view's
                // columns changes what is stored, and here the numeric columns are written as
                // quoted strings.
                tsql = "Insert into Project_Table_Field_List( cName, cCaption, cType, iLength,  " +
                    "iPrecision, iScale, bConstraint, bAllowEmpty, cMemo, iOrder, cDefaultValue, cCollation,  " +
                    "cIdentityIncrement, cIdentitySeed, iTableID)  values('" +
                    SqlText(lvField.Items[i].SubItems[1].Text) + "' ,'" +  //cName
                    StringReplace.Replace(lvField.Items[i].SubItems[2].Text.ToString(), StringReplaceType.SQLSingleMark) + "' ,'" +  //cCaption
                    SqlText(lvField.Items[i].SubItems[3].Text) + "' ,'" +  //cType
                    SqlText(lvField.Items[i].SubItems[4].Text) + "' ,'" +  //iLength
                    SqlText(lvField.Items[i].SubItems[5].Text) + "' ,'" +
                    SqlText(lvField.Items[i].SubItems[6].Text) + "' ,'" +
                    CommonInfo.BooleanStringToNumericString(lvField.Items[i].SubItems[7].Text.ToString()) + "' ,'" +
                    CommonInfo.BooleanStringToNumericString(lvField.Items[i].SubItems[8].Text.ToString()) + "' ,'" +
                    StringReplace.Replace(lvField.Items[i].SubItems[9].Text.ToString(), StringReplaceType.SQLSingleMark) + "' ,'" +
                    SqlText(lvField.Items[i].SubItems[0].Text) + "' ,'" +
                    StringReplace.Replace(lvField.Items[i].SubItems[10].Text.ToString(), StringReplaceType.SQLSingleMark) + "' ,'" +
                    SqlText(lvField.Items[i].SubItems[11].Text) + "' ,'" +
                    SqlText(lvField.Items[i].SubItems[12].Text) + "' ,'" +
                    SqlText(lvField.Items[i].SubItems[13].Text) + "'," +
                    ObjectDataMain.Id.ToString() + ")";
                // Each statement is only queued; the whole list runs in one transaction below.
                tsqlList.Add(tsql);
            }

            //2.2保存本地对象数据项
            if (SqlDConn.ExecuteTransation(tsqlList))
            {
                // Success is reported only after every ListView field row has been stored.
                Bef = new string[] { ObjectDataMain.Type.FullName + " add successfully!", "0" };
            }
            else
            {
                // On transaction failure, the object row inserted above is removed by id.
                tsql = "delete from Project_Table_List where iSysCode=" + ObjectDataMain.Id.ToString();
                SqlDConn.ExecuteSQL(tsql);
                Bef = new string[] { ObjectDataMain.Type.FullName + " add failed!", "1" };
            }

            // The connection is closed after both outcomes, just before returning.
            SqlDConn.Close();
            SqlDConn.Dispose();
            return Bef;
        }

        /// <summary> 
        /// 静态方法：修改本地对象
        /// </summary>
        /// <param name="ObjectDataMain">对象信息</param>
        /// <param name="lvField">数据项ListView</param>
        /// <returns>string[] 返回提示信息数组
        ///[0]:结果提示
        ///[1]:错误状态码：0.成功，1.执行错误，2.不存在错误
        ///</returns>
        public static string[] Modify(ObjectData ObjectDataMain, ListView lvField)
        {
            // Replaced by one of the two results after the transaction.
            string[] Bef = { "", "" };//返回结果的临时数组
            // Holds the object update and one update per field, so all edits commit together or
            // not at all.
            ArrayList tsqlList = new ArrayList();//执行SQL的数组
            // This method opens and owns its local connection.
            SqlDatabaseConnectionLocal SqlDConn;
            //1.保存对象

            //1.1保存对象
            SqlDConn = new SqlDatabaseConnectionLocal();
            // The connection is opened before statements are built and closed at the end on both
            // outcomes.
            SqlDConn.WindowsOpen();
            // Only cCaption and cMemo of the object are changed. The row is addressed by
            // ObjectDataMain.Id, so Id must already hold the stored iSysCode.
            tsqlList.Add("update Project_Table_List set cCaption='" + StringReplace.Replace(ObjectDataMain.Caption, StringReplaceType.SQLSingleMark) + "', cMemo='" + StringReplace.Replace(ObjectDataMain.Memo, StringReplaceType.SQLSingleMark) + "' where iSysCode=" + ObjectDataMain.Id.ToString());

            //2.导入本地数据项

            //2.1建立插入本地对象数据项SQL脚本
            for (int i = 0; i < lvField.Items.Count; i++)
            {
                // Fields are matched by name (subitem 1) within the object's iTableID, and only
                // caption (subitem 2) and memo (subitem 9) are written. A ListView row without a
                // matching stored field updates no row.
                tsqlList.Add("Update Project_Table_Field_List  set  " +
                   "cCaption='" + StringReplace.Replace(lvField.Items[i].SubItems[2].Text.ToString(), StringReplaceType.SQLSingleMark) + "',cMemo='"
                   + StringReplace.Replace(lvField.Items[i].SubItems[9].Text.ToString(), StringReplaceType.SQLSingleMark) +
                   "' where cName='" +
                   SqlText(lvField.Items[i].SubItems[1].Text) + "' and iTableID=" + ObjectDataMain.Id.ToString());
            }

            //2.2保存本地对象数据项
            if (SqlDConn.ExecuteTransation(tsqlList))
            {
                // The message mentions fields even though the object's own caption and memo are in
                // the same transaction.
                Bef = new string[] { ObjectDataMain.Type.FullName + " field edit successfully!", "0" };
            }
            else
            {
                // Status 1 means none of the queued updates were kept, since they ran as one
                // transaction.
                Bef = new string[] { ObjectDataMain.Type.FullName + " field edit failed!", "1" };
            }

            // Released after both outcomes.
            SqlDConn.Close();
            SqlDConn.Dispose();
            return Bef;
        }

        /// <summary> 
        /// 静态方法：检查导入的服务器对象的状态
        /// </summary>
        /// <param name="ObjectDataMain">对象信息</param>
        /// <returns>int 返回对象状态码
        ///0:导入时发生错误
        ///1:不存在，服务器上该对象根本就不存在
        ///2:名称重复，服务器上的对象名的类型与源类型不同，不允许添加
        ///3:同类型，服务器上的对象名与源类型相同，可以添加
        ///</returns>
        public static int ObjectExistStatus(ObjectData ObjectDataMain)
        {
            // Reused for the type-specific count and then the name-only count.
            string tsql = "";//SQL语句字符串
            // Starts at 0 and stays 0 when Project_DatabaseType is neither MSSqlServer nor MySql,
            // because then no branch runs.
            int iStatus = 0;//返回状态码

            // Each branch opens its own server connection, so the caller does not need an open
            // one.
            if (Information.Project_DatabaseType == Information.DatabaseType.MSSqlServer)
            {
                SqlDatabaseConnectionServer sqlConn = new SqlDatabaseConnectionServer();
                // Opened here and closed at the end of this branch.
                sqlConn.WindowsOpen();

                // The first count requires both the name and the exact type code in
                // sysobjects.xType.
                tsql = "select count(*)  from sysobjects a  where a.name='" + SqlText(ObjectDataMain.Name) + "' and a.xType in('"
                    + SqlText(ObjectDataMain.Type.Abbreviation) + "')";

                // A positive first count gives 3. For example, a table with type U that exists on
                // the server as U is counted here.
                if (Convert.ToInt32(sqlConn.RetrieveFirstCellValue(tsql)) <= 0)
                {
                    // The second count ignores the type, so a name in use by an object of another
                    // type still counts.
                    tsql = "select count(*)  from sysobjects a  where a.name='" + SqlText(ObjectDataMain.Name) + "'";
                    // For example, importing "Orders" as type U when the server only has a view
                    // named Orders gives 0 on the first count and 1 here, so the status is 2.
                    if (Convert.ToInt32(sqlConn.RetrieveFirstCellValue(tsql)) <= 0)
                    {
                        // The name does not exist on the server at all.
                        iStatus = 1;
                    }
                    else
                    {
                        // The name exists, but with a different type code.
                        iStatus = 2;
                    }
                }
                else
                {
                    // Name and type both match.
                    iStatus = 3;
                }
                // The SQL Server connection is released before the status is returned.
                sqlConn.Close();
                sqlConn.Dispose();
            }

            else if (Information.Project_DatabaseType == Information.DatabaseType.MySql)
            {

                // The MySQL branch likewise opens its own server connection.
                MySqlDatabaseConnectionServer sqlConn = new MySqlDatabaseConnectionServer();
                sqlConn.WindowsOpen();

                // The query builds a derived table b from the union of Information_Schema.tables
                // and routines, mapping Table_Type and Routine_Type to U, P or V. It joins b to
                // Schemata and filters on name, type and the Owner schema, skipping the listed
                // system schemas; any other type maps to a null cType, which no type filter
                // matches.
                tsql = "SELECT count(*) FROM Information_Schema.Schemata a, " +
                    "( select Table_Schema as cDatabase, Table_Name as cName, " +
                    " case Table_Type " +
                    "  when 'Base Table' then 'U' " +
                    "  when 'Procedure' then 'P' " +
                    "  when 'View' then 'V' end as cType " +
                    "from Information_Schema.tables " +
                    "union select Routine_Schema, Specific_Name, " +
                    "  case Routine_Type " +
                    "  when 'Base Table' then 'U' " +
                    "  when 'Procedure' then 'P' " +
                    "  when 'View' then 'V' end as cType " +
                    "from information_schema.routines " +
                    ") b where a.Schema_Name=b.cDatabase and b.cType in ('" + MySqlText(ObjectDataMain.Type.Abbreviation) + "') and b.cName ='" + MySqlText(ObjectDataMain.Name) +
                    "' and b.cDatabase='" + MySqlText(ObjectDataMain.Owner) + "' and a.Schema_Name not in('Information_Schema','MySql','Test');";

                // As in the SQL Server branch, a positive count for name plus type gives status 3.
                if (Convert.ToInt32(sqlConn.RetrieveFirstCellValue(tsql)) <= 0)
                {
                    // The same query without the type condition, still limited to the Owner
                    // schema.
                    tsql = "SELECT count(*) FROM Information_Schema.Schemata a, " +
                    "( select Table_Schema as cDatabase, Table_Name as cName, " +
                    " case Table_Type " +
                    "  when 'Base Table' then 'U' " +
                    "  when 'Procedure' then 'P' " +
                    "  when 'View' then 'V' end as cType " +
                    "from Information_Schema.tables " +
                    "union select Routine_Schema, Specific_Name, " +
                    "  case Routine_Type " +
                    "  when 'Base Table' then 'U' " +
                    "  when 'Procedure' then 'P' " +
                    "  when 'View' then 'V' end as cType " +
                    "from information_schema.routines " +
                    ") b where a.Schema_Name=b.cDatabase and b.cName ='" + MySqlText(ObjectDataMain.Name) +
                    "' and b.cDatabase='" + MySqlText(ObjectDataMain.Owner) + "' and a.Schema_Name not in('Information_Schema','MySql','Test');";
                    // A zero count here means no object of any type with this name exists in that
                    // schema.
                    if (Convert.ToInt32(sqlConn.RetrieveFirstCellValue(tsql)) <= 0)
                    {
                        // The name is absent in the Owner schema.
                        iStatus = 1;
                    }
                    else
                    {
                        // The name exists in the schema with another type.
                        iStatus = 2;
                    }
                }
                else
                {
                    // Name, type and schema all match.
                    iStatus = 3;
                }
                // Released before returning.
                sqlConn.Close();
                sqlConn.Dispose();
            }
            // Returns 0, 1, 2 or 3 as set by whichever branch ran.
            return iStatus;
        }

        /// <summary> 
        /// 静态方法：删除本地对象
        /// </summary>
        /// <param name="ObjectDataMain">对象信息</param>        
        /// <returns>string[] 返回提示信息数组
        ///[0]:结果提示
        ///[1]:错误状态码：0.成功，1.执行错误，2.不存在错误
        ///</returns>
        public static string[] Delete(ObjectData ObjectDataMain)
        {
            // Holds the two deletes, which run as one transaction.
            ArrayList tsqlList = new ArrayList();//存储SQL语句集合
            // Replaced by one of the two results after the transaction.
            string[] tstr = { "", "" };//返回结果集合
            SqlDatabaseConnectionLocal SqlDConn;
            SqlDConn = new SqlDatabaseConnectionLocal();
            // This method opens and owns its local connection.
            SqlDConn.WindowsOpen();
            // Field rows go first, found through a subquery on the object rows. If the object row
            // were deleted first, the subquery would find no iSysCode and the fields would remain.
            tsqlList.Add("delete from Project_Table_Field_List where iTableID in(select iSysCode from Project_Table_List where cname='"
                + SqlText(ObjectDataMain.Name) + "' and iProjectID=" + Information.Project_Code.ToString() + ")");
            // Objects are matched by name and project, not by Id, so every row with this name in
            // the project is removed.
            tsqlList.Add("delete from Project_Table_List where cname='" + SqlText(ObjectDataMain.Name) + "' and iProjectID="
                + Information.Project_Code.ToString() + "");
            // Both deletes commit together, or neither does.
            if (SqlDConn.ExecuteTransation(tsqlList))
            {
                // The message is prefixed with "Local" because only the catalogue rows are
                // removed, not anything on the server.
                tstr = new string[] { "Local " + ObjectDataMain.Type.FullName + " delete successfully!", "0" };
            }
            else
            {
                tstr = new string[] { "Local " + ObjectDataMain.Type.FullName + " delete failed!", "1" };
            }

            // The connection is released whatever the outcome.
            SqlDConn.Close();
            SqlDConn.Dispose();

            // Returns the message and status pair.
            return tstr;
        }

        /// <summary> 
        /// 静态方法：变化本地对象
        /// </summary>
        /// <param name="ObjectDataMain">对象信息</param>        
        /// <returns>string[] 返回提示信息数组
        ///[0]:结果提示
        ///[1]:错误状态码：0.成功，1.执行错误，2.不存在错误
        ///[2]: 对象类型
        ///</returns>
        public static string[] Change(ObjectData ObjectDataMain)
        {
            // Rebuilt for each server row in the loop below.
            string tsql = "";//存储SQL语句
            // Three elements: message, status, and the new type code on success. If no server row
            // matches, all three stay empty strings.
            string[] tBullen = { "", "", "" };//返回结果集合
            // Change always reads through the SQL Server connection, whatever Project_DatabaseType
            // is set to.
            SqlDatabaseConnectionServer sqlConn;
            SqlDatabaseConnectionLocal sqlDConn;
            SqlDataReader loDataReader;

            // Both connections are opened here and closed together at the end.
            sqlConn = new SqlDatabaseConnectionServer();
            sqlConn.WindowsOpen();
            sqlDConn = new SqlDatabaseConnectionLocal();
            sqlDConn.WindowsOpen();

            // Looks the object up on the server by name across the listed type codes.
            tsql = ObjectData.RetrieveServerObjectsSingleSql(" a.name='" + SqlText(ObjectDataMain.Name) + "'", "'U','P','V','TR',''");

            // A local update runs while this server reader is still open, which works because the
            // two use different connections.
            loDataReader = sqlConn.ExecuteReader(tsql);
            // Each matching row triggers its own immediate update outside any transaction, and the
            // last row decides the returned result.
            while (loDataReader.Read())
            {
                // Writes the server's type code to the object row identified by ObjectDataMain.Id.
                tsql = "update Project_Table_List set cType='" +
                    SqlText(loDataReader["cType"]) + "' where iSysCode=" +
                    ObjectDataMain.Id.ToString();
                   

                // ExecuteSQL's boolean result chooses between the success and failure arrays.
                if (sqlDConn.ExecuteSQL(tsql))
                {
                    // Element 2 is the server's cType text, untrimmed, so it can carry trailing
                    // spaces that Import strips.
                    tBullen =  new string[] { "type changed successfully", "0" , loDataReader["cType"].ToString() };
                }
                else
                {
                    // On failure, element 2 is empty.
                    tBullen =  new string[] { "type changed failed", "1", "" };
                }
               
            } 
            
            // The reader is closed before its connection.
            loDataReader.Close();
            loDataReader.Dispose();
            // The local connection is released first, then the server connection.
            sqlDConn.Close();
            sqlDConn.Dispose();
            sqlConn.Close();
            sqlConn.Dispose();

            // If no row was read, this returns three empty strings, so element 1 matches neither
            // "0" nor "1".
            return tBullen;
        }

        /// <summary> 
        /// 静态方法：刷新本地对象
        /// </summary>
        /// <param name="ObjectDataMain">对象信息</param>
        /// <param name="lvField">数据项ListView</param>
        /// <returns>string[] 返回提示信息数组
        ///[0]:结果提示
        ///[1]:错误状态码：0.成功，1.执行错误，2.不存在错误
        ///[2]:更新对话框需要的数据
        ///</returns>
        public static string[] Refresh(ObjectData ObjectDataMain, ListView lvField)
        {
            // Names of every server field handled in the read loop; used afterwards to find
            // ListView fields that no longer exist on the server.
            ArrayList fieldCheck = new ArrayList();
            // Set when a server field matches a ListView row, and reset after each row and after
            // each phase.
            bool IsFind = false;
            // The current server field name, used for matching and recorded in fieldCheck.
            string fieldName = "";

            // Three elements: message, status, and the '^'-joined data on success. It stays three
            // empty strings when neither database branch runs.
            string[] Bef = { "", "", "" };//返回结果的临时数组
            // Gathers the object update plus field updates, inserts and deletes for one
            // transaction.
            ArrayList tsqlList = new ArrayList();//执行SQL的数组
            // Reused for the server queries and each field update.
            string tsql = "";//SQL语句字符串

            //1.获取对象代码和说明
            ObjectData tObject = ObjectDataMain;//复制对象
            // Script is cleared before the loop appends server rows, so the refreshed script holds
            // only what the server returns.
            tObject.Script = "";
            // Unlike the connection-taking Refresh overloads, this one opens its own local
            // connection and closes it after either branch.
            SqlDatabaseConnectionLocal SqlDConn;
            SqlDConn = new SqlDatabaseConnectionLocal();
            // Opened before the branch choice and closed at the end of the method.
            SqlDConn.WindowsOpen();

            // Only MSSqlServer and MySql are handled; for any other value, Bef is returned
            // unchanged.
            if (Information.Project_DatabaseType == Information.DatabaseType.MSSqlServer)
            {
                
                // A server connection local to this branch, opened here and closed at its end.
                SqlDatabaseConnectionServer sqlConn;
                sqlConn = new SqlDatabaseConnectionServer();
                sqlConn.WindowsOpen();
                SqlDataReader loDataReader;

                //1.1返回代码和说明
                tsql = ObjectData.RetrieveServerObjectsScriptSql("a.Name='" + SqlText(tObject.Name) + "'", "'" + SqlText(tObject.Type.Abbreviation) + "'");

                // The object is looked up by name and its current type code only.
                loDataReader = sqlConn.ExecuteReader(tsql);
                // Script is appended row by row, and Type takes the trimmed code of the last row
                // read.
                while (loDataReader.Read())
                {
                    // Script is stored unescaped here, because the update below escapes it once
                    // through SqlText.
                    tObject.Script += loDataReader["cScript"].ToString();
                    tObject.Type = new ObjectDataType(loDataReader["cType"].ToString().Trim());
                } //end while
                // The object update is queued first and rewrites caption, script, memo and type.
                // Caption and memo keep the values already on the object.
                tsqlList.Add("update Project_Table_List set  cCaption='" + SqlText(tObject.Caption) + "',  cScript='" + SqlText(tObject.Script) + "', cMemo='" + SqlText(tObject.Memo) + "', cType='" + SqlText(tObject.Type.Abbreviation) + "' where iSysCode=" + tObject.Id.ToString());
              
    
                // The same reader variable is reused for the field query.
                loDataReader.Close();

                //1.2取得服务器上的对象数据项字段
                tsql = DataField.RetrieveServerDataFieldSql("", tObject.Name);
                // The field list is selected by object name only.
                loDataReader = sqlConn.ExecuteReader(tsql);

                // For each server field, the inner loop searches ListView subitem 1 for the same
                // name. A match queues an update and a miss queues an insert.
                while (loDataReader.Read())
                {
                    // The comparison below is exact, case-sensitive string equality.
                    fieldName = loDataReader["cName"].ToString();

                    //1.4对比数据项信息将数据项添加到SQL脚本
                    for (int i = 0; i < lvField.Items.Count; i++)
                    {
                        // The first matching ListView row wins; break stops the search.
                        if (fieldName == lvField.Items[i].SubItems[1].Text.ToString())
                        {
                            // Updates type, size, flags, order, default, collation and identity
                            // columns. cCaption and cMemo are left as edited locally.
                            tsql = "Update Project_Table_Field_List set   cType='" +
                                SqlText(loDataReader["cType"]) + "', iLength=" +
                                loDataReader["iLength"].ToString() + ", iPrecision=" +
                                loDataReader["iPrecision"].ToString() + ", iScale=" +
                                loDataReader["iScale"].ToString() + ", bConstraint='" +
                                CommonInfo.BooleanStringToNumericString(loDataReader["bConstraint"].ToString()) +
                                "'" + ", bAllowEmpty='" + CommonInfo.BooleanStringToNumericString(loDataReader["bAllowEmpty"].ToString()) +
                                "', iOrder=" + loDataReader["iOrder"].ToString() + ", cDefaultValue='" +
                                StringReplace.Replace(loDataReader["cDefaultValue"].ToString(), StringReplaceType.SQLSingleMark) + "', cCollation='" + SqlText(loDataReader["cCollation"]) + "', cIdentityIncrement='" + 
                                SqlText(loDataReader["cIdentityIncrement"]) + "', cIdentitySeed='" +
                                SqlText(loDataReader["cIdentitySeed"]) + "' where cName='" + 
                                SqlText(fieldName) + "' and iTableID=" +
                                tObject.Id.ToString();
                            // Queued for the final transaction.
                            tsqlList.Add(tsql);
                            // Marks the field found so the insert branch below is skipped.
                            IsFind = true;
                            // Records the name so the delete pass keeps this field.
                            fieldCheck.Add(fieldName);
                            break;
                        }//end if
                    }//end for
                    //1.5添加新数据项
                    if (IsFind == false)
                    {
                        //建立插入本地对象数据项SQL脚本
                        tsqlList.Add("Insert into Project_Table_Field_List( cName, cCaption, " +
                            "cType, iLength, iPrecision,  iScale, bConstraint, bAllowEmpty, cMemo, iOrder, " +
                            "cDefaultValue, cCollation, cIdentityIncrement, cIdentitySeed, iTableID)  " +
                            "values('" + SqlText(loDataReader["cName"]) + "' ,'" + 
                            SqlText(loDataReader["cCaption"]) + "' ,'" + 
                            SqlText(loDataReader["cType"]) + "' ," + 
                            loDataReader["iLength"].ToString() + " ," +
                            loDataReader["iPrecision"].ToString() + " ," +
                            loDataReader["iScale"].ToString() + " ,'" + 
                            CommonInfo.BooleanStringToNumericString(loDataReader["bConstraint"].ToString()) + "' ,'" + 
                            CommonInfo.BooleanStringToNumericString(loDataReader["bAllowEmpty"].ToString()) + "' ,'" + 
                            SqlText(loDataReader["cMemo"]) + "' ," +
                            loDataReader["iOrder"].ToString() + ",'" +
                            StringReplace.Replace(loDataReader["cDefaultValue"].ToString(), StringReplaceType.SQLSingleMark) + "','" +
                            SqlText(loDataReader["cCollation"]) + "' ,'" + 
                            SqlText(loDataReader["cIdentityIncrement"]) + "' ,'" +
                            SqlText(loDataReader["cIdentitySeed"]) +
                            "'," + tObject.Id.ToString() + ")");
                        // New fields are recorded too, so the delete pass ignores them.
                        fieldCheck.Add(fieldName);
                    }//end if
                    // Reset so the next server field starts unmatched.
                    IsFind = false;
                }//end while
                // The field reader is released before the delete pass, which needs only the
                // ListView and fieldCheck.
                loDataReader.Close();
                loDataReader.Dispose();
                // Cleared before the delete pass, which reuses the same flag.
                IsFind = false;

                //1.8删除本地数据项已经没有的服务器上的对象数据项

                //2.对比数据项
                for (int i = 0; i < lvField.Items.Count; i++)
                {
                    // A ListView field missing from fieldCheck is no longer on the server and gets
                    // a delete. For example, with ListView fields A, B, C and server fields A, C,
                    // D, A and C are updated, D is inserted and B is deleted.
                    for (int j = 0; j < fieldCheck.Count; j++)
                    {
                        // Compares subitem 1 with every recorded name and stops at the first hit.
                        if (lvField.Items[i].SubItems[1].Text == fieldCheck[j].ToString())
                        {
                            IsFind = true;
                            break;
                        }
                    }//end for
                    // Queued only for fields the server no longer returns.
                    if (IsFind == false)
                    {
                        // The delete is scoped to this object's iTableID, so a field of the same
                        // name on another object is untouched.
                        tsqlList.Add("delete from Project_Table_Field_List where cName='" + SqlText(lvField.Items[i].SubItems[1].Text) + "' and iTableID=" + tObject.Id.ToString());
                    }
                    else
                    {
                        // Reset for the next ListView row.
                        IsFind = false;
                    }//end if
                }//end for

                //2.更新对象相关信息
                if (SqlDConn.ExecuteTransation(tsqlList))
                {
                    // Element 2 joins caption, script, memo and type FullName with '^' in that
                    // order, for the caller's dialog.
                    Bef = new string[] { tObject.Caption + " update successfully!", "0", tObject.Caption + "^" + tObject.Script + "^" + tObject.Memo + "^" + tObject.Type.FullName };
                }
                else
                {
                    // On failure, element 2 is empty and none of the queued statements are kept.
                    Bef = new string[] { tObject.Caption + " update failed!", "1", "" };

                }
                // The server connection is released before leaving the branch.
                sqlConn.Close();
                sqlConn.Dispose();
            }
            else if (Information.Project_DatabaseType == Information.DatabaseType.MySql)
            {
                
                // The MySQL branch opens its own server connection.
                MySqlDatabaseConnectionServer sqlConn;
                sqlConn = new MySqlDatabaseConnectionServer();
                sqlConn.WindowsOpen();
                // Server rows come through MySqlDataReader; local writes still go through
                // SqlDConn.
                MySqlDataReader loDataReader;

                //1.1返回代码和说明
                tsql = ObjectData.RetrieveServerObjectsScriptSql(" b.cDatabase='" + MySqlText(ObjectDataMain.Owner) + "' and b.cName='" + MySqlText(tObject.Name) + "'", "'" + MySqlText(tObject.Type.Abbreviation) + "'");
                // The filter adds the Owner schema as b.cDatabase, so objects of the same name in
                // other schemas are ignored.
                loDataReader = sqlConn.ExecuteReader(tsql);

                // Same append-and-overwrite rule as the SQL Server branch.
                while (loDataReader.Read())
                {
                    // Kept unescaped until the queued update applies SqlText.
                    tObject.Script += loDataReader["cScript"].ToString();
                    // Type follows the last row read.
                    tObject.Type = new ObjectDataType(loDataReader["cType"].ToString().Trim());
                } //end while
                // The object update is queued in the same way as the SQL Server branch.
                tsqlList.Add("update Project_Table_List set  cCaption='" + SqlText(tObject.Caption) + "',  cScript='" + SqlText(tObject.Script) + "', cMemo='" + SqlText(tObject.Memo) + "', cType='" + SqlText(tObject.Type.Abbreviation) + "' where iSysCode=" + tObject.Id.ToString());
                
                // The reader variable is reused for the field query.
                loDataReader.Close();
                
                //1.2取得服务器上的对象数据项字段
                tsql = DataField.RetrieveServerDataFieldSql(" and table_schema='" + MySqlText(ObjectDataMain.Owner) + "'" ,tObject.Name);
               

                // The extra filter limits fields to the Owner schema through table_schema, unlike
                // the MySQL Import.
                loDataReader = sqlConn.ExecuteReader(tsql);
                // Server fields are matched against ListView subitem 1, as in the SQL Server
                // branch.
                while (loDataReader.Read())
                {
                    // Recorded below whether the field is updated or inserted.
                    fieldName = loDataReader["cName"].ToString();
                    //1.4对比数据项信息将数据项添加到SQL脚本
                    for (int i = 0; i < lvField.Items.Count; i++)
                    {
                        // Exact string match; the first hit ends the search.
                        if (fieldName == lvField.Items[i].SubItems[1].Text.ToString())
                        {
                            // Structural columns only; caption and memo keep their local values.
                            tsql = "Update Project_Table_Field_List set   cType='" +
                                SqlText(loDataReader["cType"]) + "', iLength=" +
                                loDataReader["iLength"].ToString() + ", iPrecision=" +
                                loDataReader["iPrecision"].ToString() + ", iScale=" +
                                loDataReader["iScale"].ToString() + ", bConstraint='" +
                                CommonInfo.BooleanStringToNumericString(loDataReader["bConstraint"].ToString()) +
                                "'" + ", bAllowEmpty='" + CommonInfo.BooleanStringToNumericString(loDataReader["bAllowEmpty"].ToString()) +
                                "', iOrder=" + loDataReader["iOrder"].ToString() + ", cDefaultValue='" +
                                StringReplace.Replace(loDataReader["cDefaultValue"].ToString(), StringReplaceType.SQLSingleMark) + "', cCollation='" + SqlText(loDataReader["cCollation"]) + "', cIdentityIncrement='" + 
                                SqlText(loDataReader["cIdentityIncrement"]) + "', cIdentitySeed='" +
                                SqlText(loDataReader["cIdentitySeed"]) + "' where cName='" + 
                                SqlText(fieldName) + "' and iTableID=" +
                                tObject.Id.ToString();
                            // Queued for the shared transaction.
                            tsqlList.Add(tsql);
                            // Prevents the insert below for this field.
                            IsFind = true;
                            // Marks the field as still present on the server.
                            fieldCheck.Add(fieldName);
                            // Stops searching after the first match.
                            break;
                        }//end if
                    }//end for
                    //1.5添加新数据项
                    if (IsFind == false)
                    {
                        //建立插入本地对象数据项SQL脚本
                        tsqlList.Add("Insert into Project_Table_Field_List( cName, cCaption, " +
                            "cType, iLength, iPrecision,  iScale, bConstraint, bAllowEmpty, cMemo, iOrder, " +
                            "cDefaultValue, cCollation, cIdentityIncrement, cIdentitySeed, iTableID)  " +
                            "values('" + SqlText(loDataReader["cName"]) + "' ,'" + 
                            SqlText(loDataReader["cCaption"]) + "' ,'" + 
                            SqlText(loDataReader["cType"]) + "' ," + 
                            loDataReader["iLength"].ToString() + " ," +
                            loDataReader["iPrecision"].ToString() + " ," +
                            loDataReader["iScale"].ToString() + " ,'" + 
                            CommonInfo.BooleanStringToNumericString(loDataReader["bConstraint"].ToString()) + "' ,'" + 
                            CommonInfo.BooleanStringToNumericString(loDataReader["bAllowEmpty"].ToString()) + "' ,'" + 
                            SqlText(loDataReader["cMemo"]) + "' ," +
                            loDataReader["iOrder"].ToString() + ",'" +
                            StringReplace.Replace(loDataReader["cDefaultValue"].ToString(), StringReplaceType.SQLSingleMark) + "','" +
                            SqlText(loDataReader["cCollation"]) + "' ,'" + 
                            SqlText(loDataReader["cIdentityIncrement"]) + "' ,'" +
                            SqlText(loDataReader["cIdentitySeed"]) +
                            "'," + tObject.Id.ToString() + ")");
                        // Inserted names are recorded so the delete pass keeps them.
                        fieldCheck.Add(fieldName);
                    }//end if
                    // Reset before the next server field.
                    IsFind = false;
                }//end while
                // The field reader is released.
                loDataReader.Close();
                loDataReader.Dispose();
                // Cleared for the delete pass.
                IsFind = false;

                //1.8删除本地数据项已经没有的服务器上的对象数据项

                //2.对比数据项
                for (int i = 0; i < lvField.Items.Count; i++)
                {
                    // Same delete rule: any ListView field absent from fieldCheck is removed
                    // locally.
                    for (int j = 0; j < fieldCheck.Count; j++)
                    {
                        // Exact match between subitem 1 and a recorded server name.
                        if (lvField.Items[i].SubItems[1].Text == fieldCheck[j].ToString())
                        {
                            IsFind = true;
                            break;
                        }
                    }//end for
                    // Not found among the server fields, so it is deleted.
                    if (IsFind == false)
                    {
                        // Scoped to this object through iTableID.
                        tsqlList.Add("delete from Project_Table_Field_List where cName='" + SqlText(lvField.Items[i].SubItems[1].Text) + "' and iTableID=" + tObject.Id.ToString());
                    }
                    else
                    {
                        // Reset for the next ListView row.
                        IsFind = false;
                    }//end if
                }//end for

                //2.更新对象相关信息
                if (SqlDConn.ExecuteTransation(tsqlList))
                {
                    // Same '^'-joined payload as the SQL Server branch, with FullName as the last
                    // part.
                    Bef = new string[] { tObject.Caption + " update successfully!", "0", tObject.Caption + "^" + tObject.Script + "^" + tObject.Memo + "^" + tObject.Type.FullName };
                }
                else
                {
                    // Status 1; the transaction left nothing changed.
                    Bef = new string[] { tObject.Caption + " update failed!", "1", "" };

                }
                // Released before leaving the MySQL branch.
                sqlConn.Close();
                sqlConn.Dispose();

            }
            // The local connection opened at the top is released after whichever branch ran.
            SqlDConn.Close();
            SqlDConn.Dispose();
            // Returns Bef, set by one of the branches or still empty.
            return Bef;
        }

        /// <summary> 
        /// 静态方法：刷新本地对象
        /// </summary>
        /// <param name="sqlConn">服务器数据库连接对象</param>
        /// <param name="SqlDConn">本地sql数据库连接对象</param>
        /// <param name="ObjectDataMain">对象信息</param>
        /// <returns>string[] 返回提示信息数组
        ///[0]:结果提示
        ///[1]:错误状态码：0.成功，1.执行错误，2.不存在错误
        ///[2]:更新对话框需要的数据
        ///</returns>
        public static string[] Refresh(SqlDatabaseConnectionServer sqlConn, SqlDatabaseConnectionLocal SqlDConn, ObjectData ObjectDataMain)
        {
            // Server field names that were updated or inserted; used to keep them in the delete
            // pass.
            ArrayList fieldCheck = new ArrayList();
            // Names of the fields already stored locally, which take the place of the ListView
            // used by the other Refresh.
            ArrayList fieldCheckLocal = new ArrayList();
            // Shared match flag, reset after each field and after each pass.
            bool IsFind = false;
            string fieldName = "";
            // Three elements, with the '^' payload filled only on success.
            string[] Bef = { "", "", "" };//返回结果的临时数组
            // Gathers the script update plus field updates, inserts and deletes for one
            // transaction.
            ArrayList tsqlList = new ArrayList();//执行SQL的数组
            // fieldCaption is only set for new fields, which are cut to 50 characters.
            string tsql = "", fieldCaption = "";//SQL语句字符串
            // The four values returned in element 2 on success.
            string pCaption, pScript, pMemo, pType;

            //1.获取对象代码和说明
            ObjectData tObject = ObjectDataMain;//复制对象
            // Finds the local object row by name and current type to learn its iSysCode.
            tsql = ObjectData.RetrieveLocalObjectsSql("cName='" + SqlText(tObject.Name) + "'", "'" + SqlText(ObjectDataMain.Type.Abbreviation) + "'");
            SqlDataReader loDataReader = SqlDConn.ExecuteReader(tsql);
            // If several rows match, the last one's iSysCode is kept; with none, Id stays as the
            // caller passed it.
            while (loDataReader.Read())
            {
                // Converts the id through its string form.
                ObjectDataMain.Id = Convert.ToInt32(loDataReader["iSysCode"].ToString());
            }
            // The local reader is closed before the server query, and its variable is reused
            // later.
            loDataReader.Close();

            //1.1返回代码和说明
            tsql = ObjectData.RetrieveServerObjectsScriptSql("a.Name='" + SqlText(tObject.Name) + "'", "'U','P','V','TR',''");
            // Reads the object script from the server by name.
            loDataReader = sqlConn.ExecuteReader(tsql);
            // The four parts start empty, so element 2 still has four '^'-separated parts even
            // when no server row is read.
            pCaption = "";
            pScript = "";
            pMemo = "";
            pType = "";

            // Script rows are appended in read order; caption, memo and type are reassigned on
            // each row.
            while (loDataReader.Read())
            {
                // pCaption and pMemo come from tObject, not from the server; only pScript and
                // pType are taken from server rows.
                pCaption = StringReplace.Replace(tObject.Caption, StringReplaceType.SQLSingleMark);
                // Escaped as it is built, because the update below embeds pScript directly.
                pScript += StringReplace.Replace(loDataReader["cScript"].ToString(), StringReplaceType.SQLSingleMark);
                pMemo = StringReplace.Replace(tObject.Memo, StringReplaceType.SQLSingleMark);
                // Raw server type code; it is escaped when written and returned as is in element
                // 2.
                pType = loDataReader["cType"].ToString();

            } //end while
            // Only cScript and cType of the object row are rewritten, and caption and memo are
            // left as stored locally.
            tsqlList.Add("update Project_Table_List set  cScript='" + pScript + "', cType='" + SqlText(pType) + "' where iSysCode=" + tObject.Id.ToString());            
            // The server reader is closed before the next query.
            loDataReader.Close();
            

            //1.2取得本地对象所有字段
            tsql = CommonInfo.RetrieveLocalDataFieldSql(tObject.Name);

            // A failure opening the local field reader returns status 1 before anything has been
            // written.
            try
            {
                loDataReader = SqlDConn.ExecuteReader(tsql);
            }
            catch
            {
                // The queued script update is simply dropped.
                return new string[] { tObject.Caption + " update failed!", "1", "" };

            }

            // Collects every stored field name for this object.
            while (loDataReader.Read())
            {
                fieldCheckLocal.Add(loDataReader["cName"].ToString());//添加当前数据项
            }
            // Closed before the server field query.
            loDataReader.Close();

            //1.3取得服务器上的对象数据项字段
            tsql = DataField.RetrieveServerDataFieldSql("", tObject.Name);
            // A failure to open the server field reader also returns status 1 with no writes made.
            try
            {
                // Fields are selected by table name only.
                loDataReader = sqlConn.ExecuteReader(tsql);

            }
            catch
            {
                return new string[] { tObject.Caption + " update failed!", "1", "" };
            }
            // Any error while reading rows closes the reader and returns failure.
            try
            {
                // Each server field is looked up among the stored names: a match queues an update
                // and a miss queues an insert.
                while (loDataReader.Read())
                {
                    // Compared exactly with each stored name.
                    fieldName = loDataReader["cName"].ToString();

                    //1.4对比数据项信息将数据项添加到SQL脚本
                    for (int i = 0; i < fieldCheckLocal.Count; i++)
                    {
                        // The first stored name that matches ends the search.
                        if (fieldName == fieldCheckLocal[i].ToString())
                        {
                            // Updates the structural columns only; caption and memo are not
                            // changed.
                            tsql = "Update Project_Table_Field_List set   cType='" +
                                SqlText(loDataReader["cType"]) + "', iLength=" +
                                loDataReader["iLength"].ToString() + ", iPrecision=" +
                                loDataReader["iPrecision"].ToString() + ", iScale=" +
                                loDataReader["iScale"].ToString() + ", bConstraint='" +
                                CommonInfo.BooleanStringToNumericString(loDataReader["bConstraint"].ToString()) +
                                "'" + ", bAllowEmpty='" + CommonInfo.BooleanStringToNumericString(loDataReader["bAllowEmpty"].ToString()) +
                                "', iOrder=" + loDataReader["iOrder"].ToString() + ", cDefaultValue='" +
                                StringReplace.Replace(loDataReader["cDefaultValue"].ToString(), StringReplaceType.SQLSingleMark) + "', cCollation='" + SqlText(loDataReader["cCollation"]) + "', cIdentityIncrement='" + SqlText(loDataReader["cIdentityIncrement"]) + "', cIdentitySeed='" + SqlText(loDataReader["cIdentitySeed"]) + "' where cName='" + SqlText(fieldName) + "' and iTableID=" +
                                tObject.Id.ToString();
                            // Queued for the single transaction at the end.
                            tsqlList.Add(tsql);
                            // Skips the insert branch for this field.
                            IsFind = true;
                            // Keeps this field out of the delete pass.
                            fieldCheck.Add(fieldName);
                            break;
                        }//end if
                    }//end for
                    //1.5添加新数据项
                    if (IsFind == false)
                    {
                        //强制字段注释长度不超过50字符
                        if (loDataReader["cCaption"].ToString().Length > 50)
                        {
                            // Captions over 50 characters are cut before escaping, for new fields
                            // only.
                            fieldCaption = SqlText(loDataReader["cCaption"].ToString().Substring(0, 50));
                        }
                        else
                        {
                            // Captions of 50 characters or fewer are escaped whole.
                            fieldCaption = SqlText(loDataReader["cCaption"]);
                        }
                        // 建立插入本地对象数据项SQL脚本
                        tsqlList.Add("Insert into Project_Table_Field_List( cName, cCaption, cType, iLength, iPrecision, iScale, bConstraint, bAllowEmpty, cMemo, iOrder, cDefaultValue, cCollation, cIdentityIncrement, cIdentitySeed, iTableID)  values('" + SqlText(loDataReader["cName"]) + "' ,'" + fieldCaption + "' ,'" + SqlText(loDataReader["cType"]) + "' ," + loDataReader["iLength"].ToString() + " ," + loDataReader["iPrecision"].ToString() + " ," + loDataReader["iScale"].ToString() + " ,'" + CommonInfo.BooleanStringToNumericString(loDataReader["bConstraint"].ToString()) + "' ,'" + CommonInfo.BooleanStringToNumericString(loDataReader["bAllowEmpty"].ToString()) + "' ,'" + SqlText(loDataReader["cMemo"]) + "' ," + loDataReader["iOrder"].ToString() + ",'" + StringReplace.Replace(loDataReader["cDefaultValue"].ToString(), StringReplaceType.SQLSingleMark) + "','" + SqlText(loDataReader["cCollation"]) + "' ,'" + SqlText(loDataReader["cIdentityIncrement"]) + "' ,'" + SqlText(loDataReader["cIdentitySeed"]) + "'," + tObject.Id.ToString() + ")");
                        // Inserted names are recorded too, so they are not deleted afterwards.
                        fieldCheck.Add(fieldName);
                    }//end if
                    // Reset for the next server field.
                    IsFind = false;
                }//end while
            }
            catch
            {
                // The reader is closed on the error path, because the return skips the normal
                // close.
                loDataReader.Close();
                loDataReader.Dispose();
                return new string[] { tObject.Caption + " update failed!", "1", "" };
            }
            // Normal release after all server fields are processed.
            loDataReader.Close();
            loDataReader.Dispose();
            // Cleared before the delete pass.
            IsFind = false;

            //1.8删除本地数据项已经没有的服务器上的对象数据项

            //2.对比数据项
            for (int i = 0; i < fieldCheckLocal.Count; i++)
            {
                // A stored field missing from fieldCheck is gone from the server and is deleted.
                // For example, stored fields A, B and server fields B, C lead to an update of B,
                // an insert of C and a delete of A.
                for (int j = 0; j < fieldCheck.Count; j++)
                {
                    // Compares the stored name with each handled server name.
                    if (fieldCheckLocal[i].ToString() == fieldCheck[j].ToString())
                    {
                        IsFind = true;
                        break;
                    }
                }//end for
                // Queued only for fields the server no longer returns.
                if (IsFind == false)
                {
                    // Scoped to this object's iTableID.
                    tsqlList.Add("delete from Project_Table_Field_List where cName='" + SqlText(fieldCheckLocal[i]) + "' and iTableID=" + tObject.Id.ToString());

                }
                else
                {
                    // Reset for the next stored field.
                    IsFind = false;

                }//end if
            }//end for

            //2.更新对象相关信息
            if (SqlDConn.ExecuteTransation(tsqlList))
            {

                // Element 2 holds escaped caption, script and memo plus the raw type code, unlike
                // the ListView overload, which sends FullName.
                Bef = new string[] { tObject.Caption + " update successfully!", "0", pCaption + "^" + pScript + "^" + pMemo + "^" + pType };
            }
            else
            {
                // Status 1 with an empty payload.
                Bef = new string[] { tObject.Caption + " update failed!", "1", "" };

            }

            // The caller owns both connections, and they stay open after this method returns.
            return Bef;
        }

        /// <summary> 
        /// 静态方法：刷新本地对象
        /// </summary>
        /// <param name="sqlConn">MySql数据库连接</param>
        /// <param name="SqlDConn">本地sql数据库连接对象</param>
        /// <param name="ObjectDataMain">对象信息</param>
        /// <returns>string[] 返回提示信息数组
        ///[0]:结果提示
        ///[1]:错误状态码：0.成功，1.执行错误，2.不存在错误
        ///[2]:更新对话框需要的数据
        ///</returns>
        public static string[] Refresh(MySqlDatabaseConnectionServer sqlConn, SqlDatabaseConnectionLocal SqlDConn, ObjectData ObjectDataMain)
        {
            // Server field names handled in the read loop, kept out of the delete pass.
            ArrayList fieldCheck = new ArrayList();
            // Local field names, the set to reconcile against the server.
            ArrayList fieldCheckLocal = new ArrayList();
            // Match flag, reset after each field and each pass.
            bool IsFind = false;
            string fieldName = "";
            // Three elements; the payload is filled only on success.
            string[] Bef = { "", "", "" };//返回结果的临时数组
            // All writes are gathered here and committed in one transaction.
            ArrayList tsqlList = new ArrayList();//执行SQL的数组
            // fieldCaption is used only for newly inserted fields.
            string tsql = "", fieldCaption = "";//SQL语句字符串
            // The four parts returned in element 2.
            string pCaption, pScript, pMemo, pType;

            //1.获取对象代码和说明
            ObjectData tObject = ObjectDataMain;//复制对象
            // Finds the local object row by name and type to get its iSysCode.
            tsql = ObjectData.RetrieveLocalObjectsSql("cName='" + SqlText(tObject.Name) + "'", "'" + SqlText(ObjectDataMain.Type.Abbreviation) + "'");
            // The local side is read with SqlDataReader, while the server side below uses a
            // separate MySqlDataReader variable.
            SqlDataReader loDataReader = SqlDConn.ExecuteReader(tsql);
            // The last matching row's id wins; with no match, Id is unchanged.
            while (loDataReader.Read())
            {
                // Converts the id from its string form.
                ObjectDataMain.Id = Convert.ToInt32(loDataReader["iSysCode"].ToString());
                
            }
            // Closed, and reopened later for the local field list.
            loDataReader.Close();

            //1.1返回代码和说明
            tsql = ObjectData.RetrieveServerObjectsScriptSql("b.cName='" + MySqlText(tObject.Name) + "'", "'U','P','V','TR',''");
            // A separate reader variable is needed because the MySQL and SqlClient reader types
            // differ.
            MySqlDataReader loMyDataReader = null;
            // The filter uses alias b.cName with MySqlText escaping but no schema condition.
            loMyDataReader = sqlConn.ExecuteReader(tsql);
            // The parts start empty so that element 2 keeps four parts even when no row is read.
            pCaption = "";
            pScript = "";
            pMemo = "";
            pType = "";

            // Script rows are joined in order, and the type comes from the last row.
            while (loMyDataReader.Read())
            {
                // Caption and memo come from tObject, escaped for the local database.
                pCaption = StringReplace.Replace(tObject.Caption, StringReplaceType.SQLSingleMark);
                // Escaped once here and embedded directly in the update below.
                pScript += StringReplace.Replace(loMyDataReader["cScript"].ToString(), StringReplaceType.SQLSingleMark);
                pMemo = StringReplace.Replace(tObject.Memo, StringReplaceType.SQLSingleMark);
                // Raw type code from MySQL.
                pType = loMyDataReader["cType"].ToString();

            } //end while
            // Only script and type of the object row are updated.
            tsqlList.Add("update Project_Table_List set  cScript='" + pScript + "', cType='" + SqlText(pType) + "' where iSysCode=" + tObject.Id.ToString());            
            // The MySQL reader is closed before its variable is reused for the field query.
            loMyDataReader.Close();

            //1.2取得本地对象所有字段
            tsql = CommonInfo.RetrieveLocalDataFieldSql(tObject.Name);

            // A failure opening the local field list returns status 1 with nothing written.
            try
            {
                loDataReader = SqlDConn.ExecuteReader(tsql);
            }
            catch
            {
                return new string[] { tObject.Caption + " update failed!", "1", "" };

            }

            // Collects the stored field names for this object.
            while (loDataReader.Read())
            {
                fieldCheckLocal.Add(loDataReader["cName"].ToString());//添加当前数据项
            }
            // Closed here and disposed after the server pass.
            loDataReader.Close();

            //1.3取得服务器上的对象数据项字段
            tsql = DataField.RetrieveServerDataFieldSql("", tObject.Name);
          
            // The field query has no schema filter, and an open failure returns status 1.
            try
            {
                loMyDataReader = sqlConn.ExecuteReader(tsql);
            }
            catch
            {
                return new string[] { tObject.Caption + " update failed!", "1", "" };
            }

            // Read errors close the MySQL reader and return failure.
            try
            {
                // Each MySQL field is compared with the stored names: a match queues an update and
                // a miss queues an insert.
                while (loMyDataReader.Read())
                {
                    // Used for matching and for fieldCheck.
                    fieldName = loMyDataReader["cName"].ToString();

                    //1.4对比数据项信息将数据项添加到SQL脚本
                    for (int i = 0; i < fieldCheckLocal.Count; i++)
                    {
                        // Exact string comparison; the first match ends the search.
                        if (fieldName == fieldCheckLocal[i].ToString())
                        {
                            // Structural columns only; caption and memo keep their local values.
                            tsql = "Update Project_Table_Field_List set   cType='" +
                                SqlText(loMyDataReader["cType"]) + "', iLength=" +
                                loMyDataReader["iLength"].ToString() + ", iPrecision=" +
                                loMyDataReader["iPrecision"].ToString() + ", iScale=" +
                                loMyDataReader["iScale"].ToString() + ", bConstraint='" +
                                CommonInfo.BooleanStringToNumericString(loMyDataReader["bConstraint"].ToString()) +
                                "'" + ", bAllowEmpty='" + CommonInfo.BooleanStringToNumericString(loMyDataReader["bAllowEmpty"].ToString()) +
                                "', iOrder=" + loMyDataReader["iOrder"].ToString() + ", cDefaultValue='" +
                                StringReplace.Replace(loMyDataReader["cDefaultValue"].ToString(), StringReplaceType.SQLSingleMark) + "', cCollation='" + SqlText(loMyDataReader["cCollation"]) + "', cIdentityIncrement='" + SqlText(loMyDataReader["cIdentityIncrement"]) + "', cIdentitySeed='" + SqlText(loMyDataReader["cIdentitySeed"]) + "' where cName='" + SqlText(fieldName) + "' and iTableID=" +
                                tObject.Id.ToString();
                            // Queued for the final transaction.
                            tsqlList.Add(tsql);
                            // Skips the insert for this field.
                            IsFind = true;
                            // Protects this field from the delete pass.
                            fieldCheck.Add(fieldName);
                            break;
                        }//end if
                    }//end for
                    //1.5添加新数据项
                    if (IsFind == false)
                    {
                        //强制字段注释长度不超过50字符
                        if (loMyDataReader["cCaption"].ToString().Length > 50)
                        {
                            // New captions over 50 characters are cut to 50 before escaping.
                            fieldCaption = SqlText(loMyDataReader["cCaption"].ToString().Substring(0, 50));
                        }
                        else
                        {
                            // Shorter captions are escaped whole.
                            fieldCaption = SqlText(loMyDataReader["cCaption"]);
                        }

                        // 建立插入本地对象数据项SQL脚本
                        tsqlList.Add("Insert into Project_Table_Field_List( cName, cCaption, cType, iLength, iPrecision, iScale, bConstraint, bAllowEmpty, cMemo, iOrder, cDefaultValue, cCollation, cIdentityIncrement, cIdentitySeed, iTableID)  values('" + SqlText(loMyDataReader["cName"]) + "' ,'" + fieldCaption + "' ,'" + SqlText(loMyDataReader["cType"]) + "' ," + loMyDataReader["iLength"].ToString() + " ," + loMyDataReader["iPrecision"].ToString() + " ," + loMyDataReader["iScale"].ToString() + " ,'" + CommonInfo.BooleanStringToNumericString(loMyDataReader["bConstraint"].ToString()) + "' ,'" + CommonInfo.BooleanStringToNumericString(loMyDataReader["bAllowEmpty"].ToString()) + "' ,'" + SqlText(loMyDataReader["cMemo"]) + "' ," + loMyDataReader["iOrder"].ToString() + ",'" + StringReplace.Replace(loMyDataReader["cDefaultValue"].ToString(), StringReplaceType.SQLSingleMark) + "','" + SqlText(loMyDataReader["cCollation"]) + "' ,'" + SqlText(loMyDataReader["cIdentityIncrement"]) + "' ,'" + SqlText(loMyDataReader["cIdentitySeed"]) + "'," + tObject.Id.ToString() + ")");
                        // Recorded so the delete pass keeps it.
                        fieldCheck.Add(fieldName);
                    }//end if
                    // Reset before the next MySQL field.
                    IsFind = false;
                }//end while
            }
            catch
            {
                // Released on the error path, because the normal close is skipped.
                loMyDataReader.Close();
                loMyDataReader.Dispose();
                return new string[] { tObject.Caption + " update failed!", "1", "" };
            }
            // Normal release of the MySQL reader.
            loMyDataReader.Close();
            loMyDataReader.Dispose();

            // Disposes the local field reader closed earlier.
            loDataReader.Dispose();
            // Cleared for the delete pass.
            IsFind = false;

            //1.8删除本地数据项已经没有的服务器上的对象数据项
            for (int i = 0; i < fieldCheckLocal.Count; i++)
            {
                // Stored fields not found in fieldCheck are queued for deletion.
                for (int j = 0; j < fieldCheck.Count; j++)
                {
                    // Exact match against the handled server names.
                    if (fieldCheckLocal[i].ToString() == fieldCheck[j].ToString())
                    {
                        IsFind = true;
                        break;
                    }
                }//end for
                // Only fields absent from the server are deleted.
                if (IsFind == false)
                {
                    // Scoped to this object through iTableID.
                    tsqlList.Add("delete from Project_Table_Field_List where cName='" + SqlText(fieldCheckLocal[i]) + "' and iTableID=" + tObject.Id.ToString());

                }
                else
                {
                    // Reset for the next stored field.
                    IsFind = false;

                }//end if
            }//end for

            //2.更新对象相关信息
            if (SqlDConn.ExecuteTransation(tsqlList))
            {
                // The payload carries escaped caption, script and memo plus the raw type code.
                Bef = new string[] { tObject.Caption + " update successfully!", "0", pCaption + "^" + pScript + "^" + pMemo + "^" + pType };
            }
            else
            {
                // Status 1; nothing from the list was kept.
                Bef = new string[] { tObject.Caption + " update failed!", "1", "" };

            }

            // Both connections remain open for the caller.
            return Bef;
        }

        /// <summary>
        /// 将值转换为SQL Server字符串常量中的文本（单引号转义）
        /// </summary>
        private static string SqlText(object value)
        {
            // A null value becomes an empty string; anything else goes through ToString before
            // escaping, so DBNull.Value, whose ToString is empty, also yields an empty string.
            return value == null ? "" : StringReplace.Replace(value.ToString(), StringReplaceType.SQLSingleMark);
        }

        /// <summary>
        /// 将值转换为MySql字符串常量中的文本
        /// </summary>
        private static string MySqlText(object value)
        {
            // Used only in queries sent to the MySQL server. A null value gives an empty string,
            // and other values are escaped by MySqlHelper.EscapeString for MySQL string literals.
            return value == null ? "" : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value.ToString());
        }

    }
}
