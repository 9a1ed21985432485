/*
 * Builds Excel data-dictionary sheets and maps database rows and list view rows into DataField and
 * ObjectData objects. The three ExportExcel methods each write part of one object's block on a
 * worksheet: a title and header, one row per field, and a closing memo row. All three take their
 * column count and order from Information.arrExportName. CommonInfo creates the export folders and
 * builds query text whose column lists match what its reader methods read. It then turns a current
 * reader row, a whole reader, or a list view row into a model object, and DoDataType is called
 * last on each field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using SynoRix.Data.SqlClient;
using SynoRix.Text;

using MySql.Data;
using MySql.Data.MySqlClient;

namespace DorbeTor
{
    /// <summary>
    /// Column letters come from (char)(65 + index), so index 0 is A and each next export name moves
    /// one letter right. With 6 export names, the merged rows span A to F.
    /// </summary>
    public class ExportExcel
    {
        /// <summary>
        /// Writes two rows. RowIndex gets a title made of the object's name, its caption after
        /// StringReplace, and the ObjectDataType FullName. RowIndex + 1 gets one header cell per
        /// export name, with text from ExportEntity.RetrieveExportTitle. Body rows therefore belong
        /// at RowIndex + 2 or later, or they overwrite the header.
        /// </summary>
        public static void ExportExcelTop(Microsoft.Office.Interop.Excel.Worksheet m_objSheet, ObjectData ObjectDataMain, int RowIndex)
        {
            // A fresh ObjectDataType is built from the abbreviation here only to supply FullName
            // for the title.
            ObjectDataType ObjectDataTypeMain = new ObjectDataType(ObjectDataMain.Type.Abbreviation);
            m_objSheet.get_Range("A" + RowIndex.ToString(), Type.Missing).Value2 = ObjectDataMain.Name + "[ " + StringReplace.Replace(ObjectDataMain.Caption, StringReplaceType.DBCharacter) + " ] " + ObjectDataTypeMain.FullName + " Dictionary";
            // The title cell is merged from A through the last export column, so it spans the full
            // table width.
            m_objSheet.get_Range("A" + RowIndex.ToString(), ((char)(65 + Information.arrExportName.Length - 1)).ToString() + RowIndex.ToString()).Merge(Type.Missing);
            // The same merged range is shaded with Excel colour index 42, which sets the title row
            // apart from the header and body.
            m_objSheet.get_Range("A" + RowIndex.ToString(), ((char)(65 + Information.arrExportName.Length - 1)).ToString() + RowIndex.ToString()).Interior.ColorIndex = 42;
            
            // Header cells go on the row below the title, one per export name and in the same
            // column order the body uses.
            for (int i = 0; i < Information.arrExportName.Length; i++)
            {
                m_objSheet.get_Range(((char)(65 + i)).ToString() + (RowIndex + 1).ToString(), Type.Missing).Value2 = ExportEntity.RetrieveExportTitle(Information.arrExportName[i].ToString());
            }
        }

        /// <summary>
        /// Writes the object's memo, after StringReplace, into column A of iCurrentRow and merges
        /// it across all export columns. That gives one wide closing row for the block.
        /// </summary>
        public static void ExportExcelBottom(Microsoft.Office.Interop.Excel.Worksheet m_objSheet, ObjectData ObjectDataMain, int iCurrentRow)
        {
           m_objSheet.get_Range("A" + iCurrentRow.ToString(), Type.Missing).Value2 = StringReplace.Replace(ObjectDataMain.Memo, StringReplaceType.DBCharacter);
           m_objSheet.get_Range("A" + iCurrentRow.ToString(), ((char)(65 + Information.arrExportName.Length - 1)).ToString() + iCurrentRow.ToString()).Merge(Type.Missing);
        }

        /// <summary>
        /// Fills row iCurrentRow for one field. Each export name is lowercased and matched against
        /// the known property names, and the matching DataField value goes into that name's column.
        /// An export name that matches none of the cases leaves its cell empty. Each name matches
        /// at most one branch, so the branch order does not change the output.
        /// </summary>
        public static void ExportExcelBody(Microsoft.Office.Interop.Excel.Worksheet m_objSheet, DataField fieldMain, int iCurrentRow)
        {
            for (int i = 0; i < Information.arrExportName.Length; i++)
            {
                if (Information.arrExportName[i].ToString().ToLower() == "order")
                {
                    // Order, Length, Precision, Scale and the identity values are written through
                    // ToString; text properties such as Name and Type are written as they are.
                    m_objSheet.get_Range(((char)(65 + i)).ToString() + iCurrentRow.ToString(), Type.Missing).Value2 = fieldMain.Order.ToString();
                }
                else if (Information.arrExportName[i].ToString().ToLower() == "name")
                {
                    m_objSheet.get_Range(((char)(65 + i)).ToString() + iCurrentRow.ToString(), Type.Missing).Value2 = fieldMain.Name;
                }
                else if (Information.arrExportName[i].ToString().ToLower() == "caption")
                {
                    m_objSheet.get_Range(((char)(65 + i)).ToString() + iCurrentRow.ToString(), Type.Missing).Value2 = fieldMain.Caption;
                }
                else if (Information.arrExportName[i].ToString().ToLower() == "type")
                {
                    m_objSheet.get_Range(((char)(65 + i)).ToString() + iCurrentRow.ToString(), Type.Missing).Value2 = fieldMain.Type;
                }
                else if (Information.arrExportName[i].ToString().ToLower() == "length")
                {
                    m_objSheet.get_Range(((char)(65 + i)).ToString() + iCurrentRow.ToString(), Type.Missing).Value2 = fieldMain.Length.ToString();
                }
                else if (Information.arrExportName[i].ToString().ToLower() == "precision")
                {
                    m_objSheet.get_Range(((char)(65 + i)).ToString() + iCurrentRow.ToString(), Type.Missing).Value2 = fieldMain.Precision.ToString();
                }
                else if (Information.arrExportName[i].ToString().ToLower() == "scale")
                {
                    m_objSheet.get_Range(((char)(65 + i)).ToString() + iCurrentRow.ToString(), Type.Missing).Value2 = fieldMain.Scale.ToString();
                }
                else if (Information.arrExportName[i].ToString().ToLower() == "constraint")
                {
                    // Constraint and AllowEmpty write a fixed marker text only when true; a false
                    // value leaves the cell blank, not showing a no marker.
                    if (Convert.ToBoolean(fieldMain.Constraint.ToString()))
                    {
                        m_objSheet.get_Range(((char)(65 + i)).ToString() + iCurrentRow.ToString(), Type.Missing).Value2 = "是";
                    }
                }
                else if (Information.arrExportName[i].ToString().ToLower() == "allowempty")
                {
                    // Uses the same rule as Constraint: the marker appears only for true.
                    if (Convert.ToBoolean(fieldMain.AllowEmpty.ToString()))
                    {
                        m_objSheet.get_Range(((char)(65 + i)).ToString() + iCurrentRow.ToString(), Type.Missing).Value2 = "允许";
                    }
                }
                else if (Information.arrExportName[i].ToString().ToLower() == "defaultvalue")
                {
                    m_objSheet.get_Range(((char)(65 + i)).ToString() + iCurrentRow.ToString(), Type.Missing).Value2 = fieldMain.DefaultValue;
                }
                else if (Information.arrExportName[i].ToString().ToLower() == "identityseed")
                {
                    m_objSheet.get_Range(((char)(65 + i)).ToString() + iCurrentRow.ToString(), Type.Missing).Value2 = fieldMain.IdentitySeed.ToString();
                }
                else if (Information.arrExportName[i].ToString().ToLower() == "identityincrement")
                {
                    m_objSheet.get_Range(((char)(65 + i)).ToString() + iCurrentRow.ToString(), Type.Missing).Value2 = fieldMain.IdentityIncrement.ToString();
                }
                else if (Information.arrExportName[i].ToString().ToLower() == "memo")
                {
                    m_objSheet.get_Range(((char)(65 + i)).ToString() + iCurrentRow.ToString(), Type.Missing).Value2 = fieldMain.Memo;
                }
                else if (Information.arrExportName[i].ToString().ToLower() == "collation")
                {
                    m_objSheet.get_Range(((char)(65 + i)).ToString() + iCurrentRow.ToString(), Type.Missing).Value2 = fieldMain.Collation;
                }
            }
        }
    }

    public class CommonInfo
    {
        /// <summary>
        /// Creates Export, Export\&lt;project name&gt;, and its Dictionary and Document subfolders
        /// under Information.Product_CurrentDirectory when they are missing. It then stores the
        /// Document and Dictionary paths in Information for the export code to use. Existing
        /// folders are left untouched, so a repeated call only reassigns the two paths.
        /// </summary>
        public static void SearchAndCreateDocumentation()
        {
            // 导出的目录
            if (!System.IO.Directory.Exists(Information.Product_CurrentDirectory + "\\Export"))
            {
                System.IO.Directory.CreateDirectory(Information.Product_CurrentDirectory + "\\Export");
            }

            if (!System.IO.Directory.Exists(Information.Product_CurrentDirectory + "\\Export\\" + Information.Project_Name))
            {
                System.IO.Directory.CreateDirectory(Information.Product_CurrentDirectory + "\\Export\\" + Information.Project_Name);
            }

            if (!System.IO.Directory.Exists(Information.Product_CurrentDirectory + "\\Export\\" + Information.Project_Name + "\\Dictionary"))
            {
                System.IO.Directory.CreateDirectory(Information.Product_CurrentDirectory + "\\Export\\" + Information.Project_Name + "\\Dictionary");
            }

            if (!System.IO.Directory.Exists(Information.Product_CurrentDirectory + "\\Export\\" + Information.Project_Name + "\\Document"))
            {
                System.IO.Directory.CreateDirectory(Information.Product_CurrentDirectory + "\\Export\\" + Information.Project_Name + "\\Document");
            }

            // Both paths are set on every call, even when the folders already existed, so they
            // always follow the current Information.Project_Name.
            Information.Product_DocumentDirectory = Information.Product_CurrentDirectory + "\\Export\\" + Information.Project_Name + "\\Document";
            Information.Product_DictionaryDirectory = Information.Product_CurrentDirectory + "\\Export\\" + Information.Project_Name + "\\Dictionary";
        }

        /// <summary>
        /// 将Boolean数据类型转换为01形式
        /// </summary>
        /// <param name="SourceString">待转换数据</param>
        /// <returns>转换后状态</returns>
        public static string BooleanStringToNumericString(string SourceString)
        {
            // The comparison ignores case, so True or TRUE give 1. Any other text, such as False,
            // yes or an empty string, gives 0. A null argument throws on ToLower.
            string resultString = "0";
            if (SourceString.ToLower() == "true")
            {
                resultString = "1";
            }

            return resultString;
        }

        /// <summary>
        /// 获得对象工具条标题
        /// </summary>
        /// <param name="ObjectDataInstance"></param>
        /// <returns></returns>
        public static string RetrieveObjectWindowText(ObjectData ObjectDataInstance)
        {
            // The prefix is Server when Location is xServer and Local otherwise; the suffix names
            // one of four object types. For a server table named Orders, the result is Server
            // Orders Table Information. Any other object type returns the empty string.
            string returnstring = "";
            string ObjectPosition = "";

            if (ObjectDataInstance.Location == ObjectData.Position.xServer)
            {
                ObjectPosition = "Server";
            }
            else
            {
                ObjectPosition = "Local";
            }

            if (ObjectDataInstance.Type.Name == ObjectType.Table)
            {
                returnstring = ObjectPosition + " " + ObjectDataInstance.Name + " Table Information";
            }
            else if (ObjectDataInstance.Type.Name == ObjectType.View)
            {
                returnstring = ObjectPosition + " " + ObjectDataInstance.Name + " View Information";
            }
            else if (ObjectDataInstance.Type.Name == ObjectType.Procedure)
            {
                returnstring = ObjectPosition + " " + ObjectDataInstance.Name + " Procedure Information";
            }
            else if (ObjectDataInstance.Type.Name == ObjectType.Trigger)
            {
                returnstring = ObjectPosition + " " + ObjectDataInstance.Name + " Trigger Information";
            }

            return returnstring;
        }

        /// <summary>
        /// 获得Document中的Sql语句
        /// </summary>
        /// <param name="TableID"></param>
        /// <returns></returns>
        public static string RetrieveDocumentSql(int TableID)
        {
            // Lists one table's archive entries, newest dDate first. The int is written inside
            // quotes, so TableID 12 gives TableId='12'.
            string strSqlText = "select cTitle, cContent, dDate from Archive_LiftOfAll where TableId='" + TableID.ToString() + "' order by dDate desc";
            return strSqlText;
        }

        /// <summary>
        /// 重新生成获得DataField的Sql语句
        /// </summary>
        /// <returns>DataField列表的Sql语句</returns>
        public static string RetrieveLocalDataFieldSql(int TableID)
        {
            // IsNull turns NULL length, precision and scale into 0. RetrieveFieldObject passes
            // each value's text to Convert.ToInt32, and a NULL reads as an empty string that would
            // throw there. The selected columns are exactly the ones that method reads, and iOrder
            // sorting returns fields in their defined order.
            string strSqlText = "select iSysCode, iOrder, cName, cCaption, cType, IsNull(iLength, 0) as iLength, IsNull(iPrecision, 0) as iPrecision, IsNull(iScale, 0) as iScale, bConstraint," +
                                "bAllowEmpty, cMemo, cDefaultValue, cCollation, cIdentityIncrement, cIdentitySeed from Project_Table_Field_List where iTableID=" + TableID.ToString() + " order by iOrder asc";

            return strSqlText;
        }

        /// <summary>
        /// 重新生成获得DataField的Sql语句
        /// </summary>
        /// <returns>DataField列表的Sql语句</returns>
        public static string RetrieveLocalDataFieldSql(string TableName)
        {
            // Selects the same columns as the int overload, but finds the table by name within the
            // Information.Project_Code project through a subquery. Single quotes are doubled so
            // the name stays inside its literal, e.g. a'b becomes 'a''b'. Because of IN, fields
            // from several same-named tables in the project would come back merged and sorted by
            // iOrder.
            string strSqlText = "select iSysCode, iOrder, cName, cCaption, cType, IsNull(iLength, 0) as iLength, IsNull(iPrecision, 0) as iPrecision, IsNull(iScale, 0) as iScale, bConstraint," +
                                "bAllowEmpty, cMemo, cDefaultValue, cCollation, cIdentityIncrement, cIdentitySeed from Project_Table_Field_List where iTableID in ( " +
                                "select iSysCode from Project_Table_List where cName='" + TableName.ToString().Replace("'", "''") + "' and iProjectID=" + Information.Project_Code +
                                ") order by iOrder asc";

            return strSqlText;
        }

        /// <summary>
        /// 获取Field对象
        /// </summary>
        /// <param name="SqlFieldReader">SQLServer的Field的DataReader对象</param>
        /// <returns>DataField对象</returns>
        public static  DataField RetrieveFieldObject(System.Data.SqlClient.SqlDataReader SqlFieldReader)
        {
            // Reads only the reader's current row. The caller must have called Read and still owns
            // the reader. Caption and Memo pass through StringReplace, while the other text
            // columns are copied unchanged. Integer and bit columns are parsed from their text, so
            // bAllowEmpty and bConstraint must not be NULL. A bit reads as True or False, but a
            // NULL reads as an empty string that Convert.ToBoolean rejects.
            DataField objField = new DataField();
            objField.Name = SqlFieldReader["cName"].ToString();
            objField.Memo = StringReplace.Replace(SqlFieldReader["cMemo"].ToString(), StringReplaceType.DBCharacter);
            objField.Order = Convert.ToInt32(SqlFieldReader["iOrder"].ToString());
            objField.Scale = Convert.ToInt32(SqlFieldReader["iScale"].ToString());
            objField.Type = SqlFieldReader["cType"].ToString();
            objField.Caption = StringReplace.Replace(SqlFieldReader["cCaption"].ToString(), StringReplaceType.DBCharacter);
            objField.Length = Convert.ToInt32(SqlFieldReader["iLength"].ToString());
            objField.Collation = SqlFieldReader["cCollation"].ToString();
            objField.DefaultValue = SqlFieldReader["cDefaultValue"].ToString();
            objField.IdentitySeed = SqlFieldReader["cIdentitySeed"].ToString();
            objField.IdentityIncrement = SqlFieldReader["cIdentityIncrement"].ToString();
            objField.AllowEmpty = Convert.ToBoolean(SqlFieldReader["bAllowEmpty"].ToString());
            objField.Constraint = Convert.ToBoolean(SqlFieldReader["bConstraint"].ToString());
            objField.Precision = Convert.ToInt32(SqlFieldReader["iPrecision"].ToString());
            // DoDataType runs only after every column has been copied, so it sees the complete
            // field.
            objField.DoDataType();

            // 返回结果
            return objField;
        }

        /// <summary>
        /// 获取ObjectData对象
        /// </summary>
        /// <param name="SqlObjectDataReader">SQLServer的ObjectData的DataReader对象</param>
        /// <returns>ObjectData对象</returns>
        public static ObjectData RetrieveLocalObjectData(System.Data.SqlClient.SqlDataReader SqlObjectDataReader)
        {
            // Maps only the current row, like the reader overload of RetrieveFieldObject; the
            // caller advances the reader. cType is trimmed before ObjectDataType is built, so
            // surrounding spaces do not reach it. Id comes from iSysCode, which must be non-NULL
            // integer text.
            ObjectData ObjectDataInstance = new ObjectData();
            ObjectDataInstance.Name = SqlObjectDataReader["cName"].ToString();
            ObjectDataInstance.Owner = SqlObjectDataReader["cOwner"].ToString();
            ObjectDataInstance.Caption = StringReplace.Replace(SqlObjectDataReader["cCaption"].ToString(), StringReplaceType.DBCharacter);
            ObjectDataInstance.Memo = StringReplace.Replace(SqlObjectDataReader["cMemo"].ToString(), StringReplaceType.DBCharacter);
            ObjectDataInstance.Script = StringReplace.Replace(SqlObjectDataReader["cScript"].ToString(), StringReplaceType.DBCharacter);
            ObjectDataType ObjectDataTypeInstance = new ObjectDataType(SqlObjectDataReader["cType"].ToString().Trim());
            ObjectDataInstance.Type = ObjectDataTypeInstance;
            ObjectDataInstance.Id = Convert.ToInt32(SqlObjectDataReader["iSysCode"].ToString());

            // 返回结果
            return ObjectDataInstance;
        }

        /// <summary>
        /// 获取ObjectData对象
        /// </summary>
        /// <param name="SqlObjectDataReader">SQLServer的ObjectData的DataReader对象</param>
        /// <returns>ObjectData对象</returns>
        public static ObjectData RetrieveServerObjectData(System.Data.SqlClient.SqlDataReader SqlObjectDataReader)
        {
            // Unlike the local version, this method reads the whole reader itself. Script is
            // appended row by row, so rows holding AB and CD give the script ABCD. Name, Owner and
            // Type are overwritten on each row, so the last row wins. With no rows, the fresh
            // ObjectData is returned unchanged. Caption, Memo and Id are not set here.
            ObjectData ObjectDataInstance = new ObjectData();
            while (SqlObjectDataReader.Read())
            {
                ObjectDataInstance.Name = SqlObjectDataReader["cName"].ToString();
                ObjectDataInstance.Owner = SqlObjectDataReader["cOwner"].ToString();
                ObjectDataInstance.Script += StringReplace.Replace(SqlObjectDataReader["cScript"].ToString(), StringReplaceType.DBCharacter);
                ObjectDataInstance.Type = new ObjectDataType(SqlObjectDataReader["cType"].ToString().Trim());
            }

            // 返回结果
            return ObjectDataInstance;
        }
        
        /// <summary>
        /// 获取ObjectData对象
        /// </summary>
        /// <param name="SqlObjectDataReader">MySQL的ObjectData的DataReader对象</param>
        /// <returns>ObjectData对象</returns>
        public static ObjectData RetrieveServerObjectData(MySqlDataReader SqlObjectDataReader)
        {
            // Applies the same mapping to a MySQL reader: scripts are joined across all rows, and
            // the other values come from the last row read.
            ObjectData ObjectDataInstance = new ObjectData();
            while (SqlObjectDataReader.Read())
            {
                ObjectDataInstance.Name = SqlObjectDataReader["cName"].ToString();
                ObjectDataInstance.Owner = SqlObjectDataReader["cOwner"].ToString();
                ObjectDataInstance.Script += StringReplace.Replace(SqlObjectDataReader["cScript"].ToString(), StringReplaceType.DBCharacter);
                ObjectDataInstance.Type = new ObjectDataType(SqlObjectDataReader["cType"].ToString().Trim());
            }

            // 返回结果
            return ObjectDataInstance;
        }

        /// <summary>
        /// 获取Field对象
        /// </summary>
        /// <param name="currentListViewItem">ListViewItem对象</param>
        /// <returns>DataField对象</returns>
        public static DataField RetrieveFieldObject(ListViewItem currentListViewItem)
        {
            // Expects a list view row whose subitems 0 to 13 are Order, Name, Caption, Type,
            // Length, Precision, Scale, Constraint, AllowEmpty, Memo, DefaultValue, Collation,
            // IdentityIncrement and IdentitySeed. A row with fewer subitems throws. Order, Length,
            // Precision and Scale must be integer text. Unlike the reader version, Caption and
            // Memo are not passed through StringReplace.
            DataField Field = new DataField();
            Field.Order = Convert.ToInt32(currentListViewItem.SubItems[0].Text);
            Field.Name = currentListViewItem.SubItems[1].Text.ToString();
            Field.Caption = currentListViewItem.SubItems[2].Text.ToString();
            Field.Type = currentListViewItem.SubItems[3].Text.ToString();
            Field.Length = Convert.ToInt32(currentListViewItem.SubItems[4].Text.ToString());
            Field.Precision = Convert.ToInt32(currentListViewItem.SubItems[5].Text.ToString());
            Field.Scale = Convert.ToInt32(currentListViewItem.SubItems[6].Text.ToString());
            if (currentListViewItem.SubItems[7].Text == "0")
            {
                // Convert.ToBoolean(currentListViewItem.SubItems[7].Text);会发生，字符串输入不在格式中的错误
                Field.Constraint = false;
            } else if (currentListViewItem.SubItems[7].Text == "1"){
                Field.Constraint = true;
            } else {
                Field.Constraint = Convert.ToBoolean(currentListViewItem.SubItems[7].Text);
            }

            // AllowEmpty accepts the same forms as Constraint: 0, 1, or true or false in any
            // letter case. Any other text makes Convert.ToBoolean throw FormatException.
            if (currentListViewItem.SubItems[8].Text == "0")
            {
                Field.AllowEmpty = false;
            } else if (currentListViewItem.SubItems[8].Text == "1") {
                Field.AllowEmpty = true;
            } else {
                Field.AllowEmpty = Convert.ToBoolean(currentListViewItem.SubItems[8].Text);
            }
            Field.Memo = currentListViewItem.SubItems[9].Text.ToString();
            Field.DefaultValue = currentListViewItem.SubItems[10].Text.ToString();
            Field.Collation = currentListViewItem.SubItems[11].Text.ToString();
            Field.IdentityIncrement = currentListViewItem.SubItems[12].Text.ToString();
            Field.IdentitySeed = currentListViewItem.SubItems[13].Text.ToString();
            // DoDataType is called last, once every subitem has been copied into the field.
            Field.DoDataType();

            // 返回结果
            return Field;
        }
    }
}
