/*
 * Fills text templates by swapping $Name$ tokens for values from the static Information settings
 * or from a single ObjectData or DataField, and by expanding [Name]...[/Name] blocks once per list
 * item. Each single-value method chains string.Replace calls over a copy of its input and returns
 * the result. CommonReplace runs the login, product and project sets in turn. The object and field
 * sets need an item, so they are reached through the two PropertyReplace overloads. Those
 * overloads cut a block out, repeat its body per item with an optional separator, splice the
 * result back, and call themselves until no complete block of that name remains.
 */
using System;
using System.Data;

using System.Windows.Forms;

using SynoRix.Data;
using SynoRix.Data.SqlClient;



using System.Collections.Generic;





using Microsoft.Office.Interop.Word;

using Word  = Microsoft.Office.Interop.Word;





namespace DorbeTor
{
    /// <summary>
    /// Stateless helpers: every method is static and reads values only from its parameters or the
    /// Information class.
    /// </summary>
    public class Exporting
    {
        /// <summary>
        /// Replaces the login tokens with Information.Login_UserName and Login_CompanyName. The
        /// time and date tokens get DateTime.Now in the current culture's short formats, read at
        /// the moment of the call. Matching is ordinal and case-sensitive, so $loginname$ is left
        /// as it is.
        /// </summary>
        public static string ReplaceLogin(string sourceText)
        {
            string exportText = sourceText;

            exportText = exportText.Replace("$LoginName$", Information.Login_UserName);
            exportText = exportText.Replace("$LoginCompany$", Information.Login_CompanyName);
            exportText = exportText.Replace("$CurrentTime$", System.DateTime.Now.ToShortTimeString());
            exportText = exportText.Replace("$CurrentDate$", System.DateTime.Now.ToShortDateString());

            return exportText;
        }

        /// <summary>
        /// Only the product name and version are substituted; the other Product_ fields in
        /// Information have no token.
        /// </summary>
        public static string ReplaceProduct(string sourceText)
        {
            string exportText = sourceText;

            exportText = exportText.Replace("$ProductName$", Information.Product_Name);
            exportText = exportText.Replace("$ProductVersion$", Information.Product_Version);
            
            return exportText;
        }

        /// <summary>
        /// Substitutes the project name and memo plus connection details from the Project_ fields.
        /// The server type token becomes the enum member name, such as MSSqlServer.
        /// Project_UserPassword has no token here.
        /// </summary>
        public static string ReplaceProject(string sourceText)
        {
            string exportText = sourceText;


            exportText = exportText.Replace("$ProjectName$", Information.Project_Name);
            exportText = exportText.Replace("$ProjectMemo$", Information.Project_Memo);

            exportText = exportText.Replace("$DatabaseServerVersion$", Information.Project_Version);
            exportText = exportText.Replace("$DatabaseServerDataSource$", Information.Project_DataSource);
            exportText = exportText.Replace("$DatabaseServerDatabaseName$", Information.Project_Database);
            exportText = exportText.Replace("$DatabaseServerType$", Information.Project_DatabaseType.ToString());
            exportText = exportText.Replace("$DatabaseServerUserName$", Information.Project_UserName);
            
            return exportText;
        }

        /// <summary>
        /// Fills the object tokens from one ObjectData; $ObjectType$ takes the FullName of
        /// odMain.Type, so both odMain and its Type must be non-null.
        /// </summary>
        public static string ReplaceObject(ObjectData odMain, string sourceText)
        {
            string exportText = sourceText;

            exportText = exportText.Replace("$ObjectName$", odMain.Name);
            exportText = exportText.Replace("$ObjectScript$", odMain.Script);
            exportText = exportText.Replace("$ObjectCaption$", odMain.Caption);
            exportText = exportText.Replace("$ObjectType$", odMain.Type.FullName);
            
            return exportText;
        }

        /// <summary>
        /// Fills the field tokens from one DataField, passing non-string members through ToString.
        /// The $Field.DataType...$ tokens read members of paraDataField.DataType, which must
        /// therefore be set.
        /// </summary>
        public static string ReplaceField(DataField paraDataField, string sourceText)
        {
            string exportText = sourceText;

            exportText = exportText.Replace("$FieldType$", paraDataField.Type);
            exportText = exportText.Replace("$FieldOrder$", paraDataField.Order.ToString());
            exportText = exportText.Replace("$FieldCollation$", paraDataField.Collation);
            exportText = exportText.Replace("$FieldDefaultValue$", paraDataField.DefaultValue);
            exportText = exportText.Replace("$FieldIdentityIncrement$", paraDataField.IdentityIncrement);
            exportText = exportText.Replace("$FieldIdentitySeed$", paraDataField.IdentitySeed);
            exportText = exportText.Replace("$FieldPrecision$", paraDataField.Precision.ToString());
            exportText = exportText.Replace("$FieldMemo$", paraDataField.Memo);
            exportText = exportText.Replace("$FieldScale$", paraDataField.Scale.ToString());
            exportText = exportText.Replace("$FieldConstraint$", paraDataField.Constraint.ToString());
            exportText = exportText.Replace("$FieldName$", paraDataField.Name);
            exportText = exportText.Replace("$FieldAllowEmpty$", paraDataField.AllowEmpty.ToString());
            exportText = exportText.Replace("$FieldCaption$", paraDataField.Caption);
            exportText = exportText.Replace("$FieldLength$", paraDataField.Length.ToString());
            exportText = exportText.Replace("$Field.DataType.CSharpVariant$", paraDataField.DataType.CSharpVariant);
            exportText = exportText.Replace("$Field.DataType.CSharpSqlDbType$", paraDataField.DataType.CSharpSqlDbType);
            exportText = exportText.Replace("$Field.DataType.CSharpSqlDbLength$", paraDataField.DataType.CSharpSqlDbLength);
            exportText = exportText.Replace("$Field.DataType.CSharpDefaultValue$", paraDataField.DataType.CSharpDefaultValue);
            
            return exportText;
        }

        /// <summary>
        /// Applies the item-independent tokens in the order login, product, project. A value
        /// inserted by an earlier step that itself contains a later step's token gets replaced as
        /// well.
        /// </summary>
        public static string CommonReplace(string sourceText)
        {
            string exportText = sourceText;

            exportText = ReplaceLogin(exportText);
            exportText = ReplaceProduct(exportText);
            exportText = ReplaceProject(exportText);

            return exportText;
        }

        /// <summary>
        /// Expands the first [PropertyName]...[/PropertyName] block. Its body, minus any
        /// [Separator]...[/Separator] part, is filled by ReplaceObject once per item in list order,
        /// with the separator placed between items but not after the last. For example,
        /// "A[Tables]$ObjectName$[Separator], [/Separator][/Tables]B" with objects T1 and T2 gives
        /// "AT1, T2B". With an empty list the block is simply removed.
        /// </summary>
        public static string PropertyReplace(string PropertyName, List<ObjectData> ListObjectData, string sourceText)
        {
            string Separator = "";
            string ListTagName = "[" + PropertyName + "]";
            string ListEndTagName = "[/" + PropertyName + "]";
            string SeparatorTagName = "[Separator]";
            string SeparatorEndTagName = "[/Separator]";
            string exportText = sourceText;
            string subContent = "";
            string subContent2 = "";
            string content = "";

            // IndexOf returns -1 when the open tag is missing, giving Length - 1 here, below the
            // Length of a tag found at the start; a missing open tag therefore fails the check
            // below and the text is returned unchanged.
            int ListTagNameIndex = exportText.IndexOf(ListTagName) + ListTagName.Length;
            int ListEndTagNameIndex = exportText.IndexOf(ListEndTagName);
            // The block counts only when the first close tag lies after the end of the first open
            // tag; otherwise nothing changes and the recursion stops.
            if (ListTagNameIndex >= ListTagName.Length && ListEndTagNameIndex > ListTagNameIndex)
            {
                subContent = exportText.Substring(ListTagNameIndex, ListEndTagNameIndex - ListTagNameIndex);

                // The separator is looked up only inside the block body, with the same -1 handling
                // as the list tags.
                int SeparatorTagNameIndex = subContent.IndexOf(SeparatorTagName) + SeparatorTagName.Length;
                int SeparatorEndTagNameIndex = subContent.IndexOf(SeparatorEndTagName);

                if (SeparatorTagNameIndex >= SeparatorTagName.Length && SeparatorEndTagNameIndex > SeparatorTagNameIndex)
                {
                    Separator = subContent.Substring(SeparatorTagNameIndex, SeparatorEndTagNameIndex - SeparatorTagNameIndex);
                    // Cuts the separator tags and their text out of the body: the start is the
                    // separator open tag, and the length spans the open tag, the separator text
                    // and the close tag.
                    subContent = subContent.Replace(subContent.Substring(SeparatorTagNameIndex - SeparatorTagName.Length, SeparatorEndTagNameIndex - SeparatorTagNameIndex + SeparatorTagName.Length + SeparatorEndTagName.Length), "");
                }

                for (int i = 0; i < ListObjectData.Count; i++)
                {
                    subContent2 = ReplaceObject(ListObjectData[i], subContent);

                    if (i != ListObjectData.Count - 1)
                    {
                        subContent2 += Separator;
                    }
                    content += subContent2;
                }

                // Rebuilds the full block text, from the open tag through the close tag, and
                // replaces it. string.Replace swaps every identical occurrence, so repeated
                // identical blocks are all expanded in this pass.
                exportText = exportText.Replace(exportText.Substring(ListTagNameIndex - ListTagName.Length, ListEndTagNameIndex - ListTagNameIndex + ListEndTagName.Length + ListTagName.Length), content);
                // Recurses on the result to expand any further block of the same name. Blocks
                // cannot nest, because the first close tag always ends the first block.
                exportText = PropertyReplace(PropertyName, ListObjectData, exportText);
            }

            return exportText;
        }

        /// <summary>
        /// Same block expansion as the overload above, except that each copy of the body is filled
        /// by ReplaceField from one DataField.
        /// </summary>
        public static string PropertyReplace(string PropertyName, List<DataField> ListDataField, string sourceText)
        {
            string Separator = "";
            string ListTagName = "[" + PropertyName + "]";
            string ListEndTagName = "[/" + PropertyName + "]";
            string SeparatorTagName = "[Separator]";
            string SeparatorEndTagName = "[/Separator]";
            string exportText = sourceText;
            string subContent = "";
            string subContent2 = "";
            string content = "";

            int ListTagNameIndex = exportText.IndexOf(ListTagName) + ListTagName.Length;
            int ListEndTagNameIndex = exportText.IndexOf(ListEndTagName);
            if (ListTagNameIndex >= ListTagName.Length && ListEndTagNameIndex > ListTagNameIndex)
            {
                subContent = exportText.Substring(ListTagNameIndex, ListEndTagNameIndex - ListTagNameIndex);

                int SeparatorTagNameIndex = subContent.IndexOf("[Separator]") + SeparatorTagName.Length;
                int SeparatorEndTagNameIndex = subContent.IndexOf("[/Separator]");
                if (SeparatorTagNameIndex >= SeparatorTagName.Length && SeparatorEndTagNameIndex > 0 && SeparatorEndTagNameIndex > SeparatorTagNameIndex)
                {
                    Separator = subContent.Substring(SeparatorTagNameIndex, SeparatorEndTagNameIndex - SeparatorTagNameIndex);
                    subContent = subContent.Replace(subContent.Substring(SeparatorTagNameIndex - SeparatorTagName.Length, SeparatorEndTagNameIndex - SeparatorTagNameIndex + SeparatorTagName.Length + SeparatorEndTagName.Length), "");
                }

                for (int i = 0; i < ListDataField.Count; i++)
                {
                    subContent2 = ReplaceField(ListDataField[i], subContent);

                    if (i != ListDataField.Count - 1)
                    {
                        subContent2 += Separator;
                    }
                    content += subContent2;
                }

                exportText = exportText.Replace(exportText.Substring(ListTagNameIndex - ListTagName.Length, ListEndTagNameIndex - ListTagNameIndex + ListEndTagName.Length + ListTagName.Length), content);
                // As above, recursion repeats until no further block of this name remains.
                exportText = PropertyReplace(PropertyName, ListDataField, exportText);
            }

            return exportText;
        }
    }
}
