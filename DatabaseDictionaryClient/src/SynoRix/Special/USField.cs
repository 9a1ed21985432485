/*
 * Holds one table column's metadata and turns it into text fragments. The metadata covers name,
 * type, length, precision and scale, default, collation, nullability, identity settings and order.
 * RetrieveByFieldType is the entry point. The three xVariant kinds go to the Defination8,
 * Property8 and Evaluation8 classes. Every other kind goes to one of five private builders chosen
 * by the type name. Each builder then switches on the kind to produce a T-SQL piece. The pieces
 * include a bracketed column reference, a typed definition, a DECLARE or parameter line, a full
 * column clause, and the select or value expressions used when extracting insert data.
 */
using System;
using SynoRix.CSharpClass;
namespace SynoRix.Special
{
	public class USField
	{
		/// <summary>
		/// Every string field starts as "". The builders' checks against "" therefore treat an
		/// unset default or collation as absent instead of failing on null.
		/// </summary>
		private string _Name = "";
		private string _Caption = "";
		private string _Type = "";
		/// <summary>
		/// Length, Precision and Scale default to 0. Length feeds the "(n)" suffix of character
		/// types, and Precision and Scale feed the "(p,s)" suffix of decimal and numeric.
		/// </summary>
		private int _Length;
		private int _Precision;
		private int _Scale;
		/// <summary>
		/// A non-empty collation adds a COLLATE clause to the column clause of every type, not only
		/// character types.
		/// </summary>
		private string _Collcation = "";
		/// <summary>
		/// The default is spliced after DEFAULT exactly as stored, with no quoting added. A
		/// character default therefore has to hold its own quotes.
		/// </summary>
		private string _DefaultValue = "";
		private bool _IsConstraint;
		/// <summary>
		/// Nullability chooses between NULL and NOT NULL in column clauses. It also decides whether
		/// the insert-extract fragments substitute a value for NULL or empty input.
		/// </summary>
		private bool _IsAllowEmpty;
		/// <summary>
		/// The identity seed and increment are held as text, and no builder in this class reads
		/// them.
		/// </summary>
		private string _iIdentityIncrement = "";
		private string _iIdentitySeed = "";
		private string _Memo = "";
		private int _Order;

		public int Order
		{
			get { return _Order; }
			set { _Order = value; }
		}

		public USField()
		{
		}

		public string IdentityIncrement
		{
			get { return _iIdentityIncrement; }
			set { _iIdentityIncrement = value; }
		}

		public string IdentitySeed
		{
			get { return _iIdentitySeed; }
			set { _iIdentitySeed = value; }
		}

		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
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

		public string Collcation
		{
			get { return _Collcation; }
			set { _Collcation = value; }
		}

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
		public bool IsConstraint
		{
			get { return _IsConstraint; }
			set { _IsConstraint = value; }
		}

		public bool IsAllowEmpty
		{
			get { return _IsAllowEmpty; }
			set { _IsAllowEmpty = value; }
		}

		/// <summary>
		/// Values 2, 3 and 4 are handed to other classes. The rest are built here, and every
		/// builder handles all seven of them.
		/// </summary>
		public enum xKind
		{
			xFieldDefination = 0, xFieldSelection = 1,
			xVariantDefination = 2, xVariantEvaluation = 3, xVariantProperty = 4
			, xFieldDeclare = 5, xFieldParameter = 6, xFieldColumn = 7, xFieldInsertExtractSelect = 8
			, xFieldInsertExtractValue = 9
		};

		/// <summary>
		/// Reads only the objField argument, never this instance's own fields, so any USField can
		/// serve as the caller. The variant kinds are tested first and do not depend on the type
		/// name.
		/// </summary>
		public string RetrieveByFieldType(USField objField, xKind KindType)
		{
			string strType = objField.Type.ToString();
			string strResult = "";
			if (KindType == xKind.xVariantDefination)
			{
				strResult = Defination8.RetrieveVariantDefination(objField);
			}
			else if (KindType == xKind.xVariantProperty)
			{
				strResult = Property8.RetrieveVariantProperty(objField);
			}
			else if (KindType == xKind.xVariantEvaluation)
			{
				strResult = Evaluation8.RetrieveVariantEvalution(objField);
			}
			else
			{
				// Unlike Property8, this match is case-sensitive and has no ToLower. "INT",
				// "tinyint", "smallmoney" or any unlisted type falls to the default and yields the
				// literal "_Error".
				switch (strType)
				{
					case "varchar":
					case "char":
					case "nchar":
					case "ntext":
					case "nvarchar":
					case "text":
						strResult = RetrieveVarchar(objField, KindType);
						break;
					case "smalldatetime":
					case "datetime":
						strResult = RetrieveDateTime(objField, KindType);
						break;
					case "bit":
						strResult = RetrieveBit(objField, KindType);
						break;
					case "int":
					case "smallint":
					case "bigint":
						strResult = RetrieveInt(objField, KindType);
						break;
					case "real":
					case "float":
					case "money":
					case "decimal":
					case "numeric":
						strResult = RetrieveFloat(objField, KindType);
						break;
					default:
						strResult = "_Error";
						break;
				}
			}
			return strResult;
		}

		private string RetrieveFloat(USField objField, xKind KindType)
		{
			string strResult = "";
			// Only decimal and numeric take a precision and scale; real, float and money take none.
			string strSize = "";
			if (objField.Type.ToLower() == "decimal" || objField.Type.ToLower() == "numeric")
				strSize = "(" + objField.Precision.ToString() + "," + objField._Scale.ToString() + ")";
			if (KindType == xKind.xFieldSelection)
				strResult = "[" + objField.Name + "]";
			else if (KindType == xKind.xFieldDefination)
				strResult = "[" + objField.Name + "][" + objField.Type.ToUpper() + "]" + strSize;
			else if (KindType == xKind.xFieldDeclare)
				strResult = "DECLARE @" + objField.Name + "	" + objField.Type.ToUpper() + strSize;
			else if (KindType == xKind.xFieldParameter)
				strResult = "@" + objField.Name + "	" + objField.Type.ToUpper() + strSize;
			else if (KindType == xKind.xFieldColumn)
			{
				// The column clause keeps Type's stored casing, unlike the upper-cased definition
				// and declare forms. When not nullable and no default is set, it reads "[Price]
				// [decimal](18,2) NOT NULL".
				strResult = "[" + objField.Name + "] [" + objField.Type + "]" + strSize;
				// The clause order is fixed as DEFAULT, then COLLATE, then NULL or NOT NULL.
				if (objField.DefaultValue != "")
					strResult += " DEFAULT " + objField.DefaultValue;
				if (objField.Collcation != "")
					strResult += " COLLATE " + objField.Collcation;
				if (objField.IsAllowEmpty)
					strResult += " NULL";
				else
					strResult += " NOT NULL";
			}
			else if (KindType == xKind.xFieldInsertExtractSelect)
			{
				if (!objField.IsAllowEmpty)
				{
					// For a non-nullable column, IsNull turns NULL into 0 before the value is
					// compared to ''. A nullable column is returned bare, so its NULLs pass
					// through unchanged.
					strResult = "case convert(varchar(50), IsNull([" + objField.Name + "], 0)) when '' then 0 else [" + objField.Name + "] end";
				}
				else
				{
					strResult = "[" + objField.Name + "]";
				}
			}
			else if (KindType == xKind.xFieldInsertExtractValue)
			{
				if (!objField.IsAllowEmpty)
				{
					// Value fragments begin and end with " + " so they can sit between
					// neighbouring string pieces of a concatenation expression. Even the nullable
					// form maps NULL to 0 before converting to varchar(50) and trimming.
					strResult = " + rtrim(Ltrim(convert(varchar(50), case str(IsNull([" + objField.Name + "], 0)) when '' then 0 else [" + objField.Name + "] end))) + ";
				}
				else
				{
					strResult = " + rtrim(Ltrim(convert(varchar(50), IsNull([" + objField.Name + "], 0)))) + ";
				}
			}
			return strResult;
		}

		/// <summary>
		/// The definition, declare and parameter kinds always append "(Length)". For example, Name
		/// "Code", Type "varchar" and Length 20 give "[Code][VARCHAR](20)", and text and ntext get
		/// a length here too.
		/// </summary>
		private string RetrieveVarchar(USField objField, xKind KindType)
		{
			string strResult = "";
			if (KindType == xKind.xFieldSelection)
				strResult = "[" + objField.Name + "]";
			else if (KindType == xKind.xFieldDefination)
				strResult = "[" + objField.Name + "][" + objField.Type.ToUpper() + "](" + objField.Length.ToString() + ")";
			else if (KindType == xKind.xFieldDeclare)
				strResult = "DECLARE @" + objField.Name + "	" + objField.Type.ToUpper() + "(" + objField.Length.ToString() + ")";
			else if (KindType == xKind.xFieldParameter)
				strResult = "@" + objField.Name + "	" + objField.Type.ToUpper() + "(" + objField.Length.ToString() + ")";
			else if (KindType == xKind.xFieldColumn)
			{
				strResult = "[" + objField.Name + "] [" + objField.Type + "]";
				// Only the column clause skips the length for text and ntext. Both branches of the
				// nullability test append the same "(Length)".
				if (objField.Type != "ntext" && objField.Type != "text")
				{
					if (objField.IsAllowEmpty)
						strResult += "(" + objField.Length.ToString() + ")";
					else
						strResult += "(" + objField.Length.ToString() + ")";
				}
				if (objField.DefaultValue != "")
					strResult += " DEFAULT " + objField.DefaultValue;
				if (objField.Collcation != "")
					strResult += " COLLATE " + objField.Collcation;
				if (objField.IsAllowEmpty)
					strResult += " NULL";
				else
					strResult += " NOT NULL";
			}
			else if (KindType == xKind.xFieldInsertExtractSelect)
			{
				if (!objField.IsAllowEmpty)
				{
					// For a non-nullable column, both NULL and '' are replaced by 'u', so the
					// extracted value is never empty.
					strResult = "case IsNull([" + objField.Name + "], 'u') when '' then 'u' else [" + objField.Name + "] end";
				}
				else
				{
					strResult = "[" + objField.Name + "]";
				}
			}
			else if (KindType == xKind.xFieldInsertExtractValue)
			{
				if (!objField.IsAllowEmpty)
				{
					// The non-nullable form keeps inner spaces and maps NULL or '' to 'u'. The
					// nullable form maps NULL to '' and trims both ends.
					strResult = "'' + case IsNull([" + objField.Name + "], 'u') when '' then 'u' else [" + objField.Name + "] end + ''";
				}
				else
				{
					strResult = "'' + rtrim(Ltrim(IsNull([" + objField.Name + "], ''))) + ''";
				}
			}
			return strResult;
		}

		/// <summary>
		/// Date types never take a size suffix in any kind.
		/// </summary>
		private string RetrieveDateTime(USField objField, xKind KindType)
		{
			string strResult = "";
			if (KindType == xKind.xFieldSelection)
				strResult = "[" + objField.Name + "]";
			else if (KindType == xKind.xFieldDefination)
				strResult = "[" + objField.Name + "][" + objField.Type.ToUpper() + "]";
			else if (KindType == xKind.xFieldDeclare)
				strResult = "DECLARE @" + objField.Name + "	" + objField.Type.ToUpper();
			else if (KindType == xKind.xFieldParameter)
				strResult = "@" + objField.Name + "	" + objField.Type.ToUpper();
			else if (KindType == xKind.xFieldColumn)
			{
				strResult = "[" + objField.Name + "] [" + objField.Type + "]";
				if (objField.DefaultValue != "")
					strResult += " DEFAULT " + objField.DefaultValue;
				if (objField.Collcation != "")
					strResult += " COLLATE " + objField.Collcation;
				if (objField.IsAllowEmpty)
					strResult += " NULL";
				else
					strResult += " NOT NULL";
			}
			else if (KindType == xKind.xFieldInsertExtractSelect)
			{
				if (!objField.IsAllowEmpty)
				{
					// CONVERT style 120 into char(10) gives the current date as yyyy-mm-dd. That
					// date is substituted for NULL or '' in a non-nullable column.
					strResult = "case IsNull([" + objField.Name + "], convert(char(10), getdate(), 120)) when '' then convert(char(10), getdate(), 120) else [" + objField.Name + "] end";
				}
				else
				{
					strResult = "[" + objField.Name + "]";
				}
			}
			else if (KindType == xKind.xFieldInsertExtractValue)
			{
				if (!objField.IsAllowEmpty)
				{
					strResult = "'' + convert(varchar(50),case IsNull([" + objField.Name + "], convert(char(10), getdate(), 120)) when '' then convert(char(10), getdate(), 120) else [" + objField.Name + "] end) + ''";
				}
				else
				{
					// For a nullable date, the value is converted to text first, so NULL becomes ''.
					strResult = "'' + IsNull(convert(varchar(50), [" + objField.Name + "]), '') + ''";
				}
			}
			return strResult;
		}

		/// <summary>
		/// Bit columns produce the same shapes as integer columns, with NULL read as 0 in the
		/// insert-extract kinds.
		/// </summary>
		private string RetrieveBit(USField objField, xKind KindType)
		{
			string strResult = "";
			if (KindType == xKind.xFieldSelection)
				strResult = "[" + objField.Name + "]";
			else if (KindType == xKind.xFieldDefination)
				strResult = "[" + objField.Name + "][" + objField.Type.ToUpper() + "]";
			else if (KindType == xKind.xFieldDeclare)
				strResult = "DECLARE @" + objField.Name + "	" + objField.Type.ToUpper();
			else if (KindType == xKind.xFieldParameter)
				strResult = "@" + objField.Name + "	" + objField.Type.ToUpper();
			else if (KindType == xKind.xFieldColumn)
			{
				strResult = "[" + objField.Name + "] [" + objField.Type + "]";
				if (objField.DefaultValue != "")
					strResult += " DEFAULT " + objField.DefaultValue;
				if (objField.Collcation != "")
					strResult += " COLLATE " + objField.Collcation;
				if (objField.IsAllowEmpty)
					strResult += " NULL";
				else
					strResult += " NOT NULL";
			}
			else if (KindType == xKind.xFieldInsertExtractSelect)
			{
				if (!objField.IsAllowEmpty)
				{
					// For a non-nullable column, IsNull maps NULL to 0 before str() turns the
					// number into text for the '' test.
					strResult = "case str(IsNull([" + objField.Name + "], 0)) when '' then 0 else [" + objField.Name + "] end";
				}
				else
				{
					strResult = "[" + objField.Name + "]";
				}
			}
			else if (KindType == xKind.xFieldInsertExtractValue)
			{
				if (!objField.IsAllowEmpty)
				{
					strResult = " + rtrim(Ltrim(convert(varchar(50),case str(IsNull([" + objField.Name + "], 0)) when '' then 0 else [" + objField.Name + "] end))) + ";
				}
				else
				{
					strResult = " + rtrim(Ltrim(convert(varchar(50),IsNull([" + objField.Name + "], 0)))) + ";
				}
			}
			return strResult;
		}

		private string RetrieveInt(USField objField, xKind KindType)
		{
			string strResult = "";
			if (KindType == xKind.xFieldSelection)
				strResult = "[" + objField.Name + "]";
			else if (KindType == xKind.xFieldDefination)
				strResult = "[" + objField.Name + "][" + objField.Type.ToUpper() + "]";
			else if (KindType == xKind.xFieldDeclare)
				strResult = "DECLARE @" + objField.Name + "	" + objField.Type.ToUpper();
			else if (KindType == xKind.xFieldParameter)
				strResult = "@" + objField.Name + "	" + objField.Type.ToUpper();
			else if (KindType == xKind.xFieldColumn)
			{
				strResult = "[" + objField.Name + "] [" + objField.Type + "]";
				if (objField.DefaultValue != "")
					strResult += " DEFAULT " + objField.DefaultValue;
				if (objField.Collcation != "")
					strResult += " COLLATE " + objField.Collcation;
				if (objField.IsAllowEmpty)
					strResult += " NULL";
				else
					strResult += " NOT NULL";
			}
			else if (KindType == xKind.xFieldInsertExtractSelect)
			{
				if (!objField.IsAllowEmpty)
				{
					strResult = "case str(IsNull([" + objField.Name + "], 0)) when '' then 0 else [" + objField.Name + "] end";
				}
				else
				{
					strResult = "[" + objField.Name + "]";
				}
			}
			else if (KindType == xKind.xFieldInsertExtractValue)
			{
				if (!objField.IsAllowEmpty)
				{
					strResult = " + rtrim(Ltrim(convert(varchar(50),case str(IsNull([" + objField.Name + "], 0)) when '' then 0 else [" + objField.Name + "] end))) + ";
				}
				else
				{
					// A nullable integer still becomes 0 rather than NULL in the value fragment.
					strResult = " + rtrim(Ltrim(convert(varchar(50),IsNull([" + objField.Name + "], 0)))) + ";
				}
			}
			return strResult;
		}
	}
}
