/*
 * Normalises an object-kind token into one of four fixed descriptions. The token may be a code
 * such as "U", a singular or a plural, in any case. The result gives the ObjectType value,
 * singular and plural display names, and the short code used by the catalog queries.
 */
using System;

namespace DorbeTor
{
    public class ObjectDataType
    {
        private ObjectType _Name;
        public ObjectType Name
        {
            get { return _Name; }
        }

        public string FullName
        {
            get { return _FullName; }
        }

        public string Complex
        {
            get { return _Complex; }
        }

        public string Abbreviation
        {
            get { return _Abbreviation; }
        }

        private string _Complex = "";
        private string _FullName = "";
        private string _Abbreviation = "";

        /// <summary>
        /// Unmatched input leaves Name at the enum's zero value and all strings empty. A null
        /// argument throws at ToLower.
        /// </summary>
        public ObjectDataType(string paraString)
        {
            if (paraString.ToLower() == "u" || paraString.ToLower() == "table" || paraString.ToLower() == "tables")
            {
                setValues(0);
            }
            else if (paraString.ToLower() == "v" || paraString.ToLower() == "view" || paraString.ToLower() == "views")
            {
                setValues(1);
            }
            else if (paraString.ToLower() == "p" || paraString.ToLower() == "procedure" || paraString.ToLower() == "procedures")
            {
                setValues(2);
            }
            else if (paraString.ToLower() == "tr" || paraString.ToLower() == "trigger" || paraString.ToLower() == "triggers")
            {
                setValues(3);
            }
        }

        /// <summary>
        /// Codes 0 to 3 select table, view, procedure and trigger; any other code changes nothing.
        /// </summary>
        private void setValues(int paraCode)
        {
            switch (paraCode)
            {
                case 0:
                    _Name = ObjectType.Table;
                    _Complex = "Tables";
                    _FullName = "Table";
                    _Abbreviation = "U";
                    break;
                case 1:
                    _Name = ObjectType.View;
                    _Complex = "Views";
                    _FullName = "View";
                    _Abbreviation = "V";
                    break;
                case 2:
                    _Name = ObjectType.Procedure;
                    _Complex = "Procedures";
                    _FullName = "Procedure";
                    _Abbreviation = "P";
                    break;
                case 3:
                    _Name = ObjectType.Trigger;
                    _Complex = "Triggers";
                    _FullName = "Trigger";
                    _Abbreviation = "TR";
                    break;
            }
        }
    }
}
