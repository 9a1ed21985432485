using SynoRix.Special;
namespace SynoRix
{
    using System;

    internal class FieldDefination
    {
        /// <summary>
        /// Returns "[Name][Type]" only for bigint and binary columns, matched case-insensitively;
        /// every other type yields an empty string, so callers must handle "".
        /// </summary>
        public static string RetrieveFieldDefination(USField objField)
        {
            string str = objField.Type.ToString();
            string str2 = "";
            string key;
            if ((key = str.ToLower()) != null)
            {
                switch (key)
                {
                    case "bigint":
                        str2 = "[" + objField.Name + "][" + objField.Type + "]";
                        break;

                    case "binary":
                        str2 = "[" + objField.Name + "][" + objField.Type + "]";
                        break;
                }
            }
            return str2;
        }
    }
}
