/*
 * Turns a column into its name and type, each wrapped in square brackets, such as "[Id][bigint]"
 * for a bigint column named Id. Only bigint and binary columns produce text, and any other type
 * yields an empty string.
 */
using SynoRix.Special;
namespace SynoRix
{
    using System;

    internal class FieldDefination
    {
        public static string RetrieveFieldDefination(USField objField)
        {
            string strType = objField.Type.ToString();
            string strResult = "";
            switch (strType.ToLower())
            {
                case "bigint":
                    strResult = "[" + objField.Name + "][" + objField.Type + "]";
                    break;

                case "binary":
                    strResult = "[" + objField.Name + "][" + objField.Type + "]";
                    break;
            }
            return strResult;
        }
    }
}
