/*
 * Holds one database object's id, name, owner, type, kind, caption, memo and script. It also
 * splits a dotted name into two parts.
 */
using System;

namespace SynoRix.Special
{
	public class USObject
	{
		private int _Id;
		private string _Name = "";
		private USObjectType _Type;
		private string _Caption = "";
		private string _Memo = "";
		private string _Script = "";
		private string _Owner = "";
		/// <summary>
		/// Kind starts as xLocal. Type starts at the enum's zero value, xTable, and the strings
		/// start as "".
		/// </summary>
		private USObjectKind _Kind = USObjectKind.xLocal;

		public USObject()
		{
		}

		public string Owner
		{
			get { return _Owner; }
			set { _Owner = value; }
		}

		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		public USObjectType Type
		{
			get { return _Type; }
			set { _Type = value; }
		}
		public USObjectKind Kind
		{
			get { return this._Kind; }
			set { this._Kind = value; }
		}

		public string Caption
		{
			get { return _Caption; }
			set { _Caption = value; }
		}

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

		public enum USObjectKind { xServer, xLocal };

		public enum USObjectType { xTable, xView, xProcedure, xTrigger, xAll, xUnknown,xProject };

		/// <summary>
		/// Splits at the first dot: "dbo.Orders" gives ["dbo","Orders"], and "a.b.c" gives
		/// ["a","b.c"]. A name with no dot makes IndexOf return -1, and Substring then throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public static string[] RetrieveNameArray(string Name)
		{
			string[] strRet = new string[] { "", "" };
			int idx = 0;
			idx = Name.IndexOf(".");
			strRet[0] = Name.Substring(0, idx);
			strRet[1] = Name.Substring(idx + 1);
			return strRet;
		}
	}
}
