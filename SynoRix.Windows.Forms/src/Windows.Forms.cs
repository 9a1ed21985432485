using System;

namespace SynoRix.Windows.Forms
{
	/// <summary>
	/// Static helpers around MessageBox, with a shared default caption and two blank-text checks.
	/// Every Show method does nothing and shows no dialog when the content is null.
	/// </summary>
	public class RemindMessage
	{

		/// <summary>
		/// The caption is static, so every instance and every overload without a caption shares it.
		/// Setting Text on any instance changes the caption of all later default-caption dialogs.
		/// </summary>
		static string _Text = "系统提示";

		/// <summary>
		/// This is an instance property over a static field, so you need an instance to change the
		/// shared caption even though every Show method is static.
		/// </summary>
		public string Text
		{
			get
			{
				return _Text;
			}
			set
			{
				_Text = value;
			}
		}

		public RemindMessage()
		{
		}

		/// <summary>
		/// 显示默认标头的 OK 和 Cancel 信息框
		/// </summary>
		/// <param name="DialogContent">对话框内容</param>
		public static System.Windows.Forms.DialogResult ShowQuestionOkCancelBox( string DialogContent )
		{
			// With null content the dialog is never shown and Cancel is returned, so callers treat
			// it as if the user declined.
			if ( DialogContent != null )
				return System.Windows.Forms.MessageBox.Show
					( DialogContent,
					_Text, 
					System.Windows.Forms.MessageBoxButtons.OKCancel,
					System.Windows.Forms.MessageBoxIcon.Question);
			else
				return System.Windows.Forms.DialogResult.Cancel;
		}

		/// <summary>
		/// 显示指定标头的 OK 和 Cancel 信息框
		/// </summary>
		/// <param name="DialogContent">对话框内容</param>
		/// <param name="DialogText">对话框标头</param>
		public static System.Windows.Forms.DialogResult ShowQuestionOkCancelBox( string DialogContent, string DialogText )
		{
			// The caption is passed through unchecked; only null content skips the dialog and
			// returns Cancel.
			if ( DialogContent != null )
				return System.Windows.Forms.MessageBox.Show
					( DialogContent,
					DialogText, 
					System.Windows.Forms.MessageBoxButtons.OKCancel,
					System.Windows.Forms.MessageBoxIcon.Question );
			else
				return System.Windows.Forms.DialogResult.Cancel;
		}

		/// <summary>
		/// 显示默认标头的 OK 信息框
		/// </summary>
		/// <param name="DialogContent">对话框内容</param>
		public static void ShowInformationOkBox( string DialogContent )
		{
			// A null message is skipped silently; an empty string still opens an empty dialog.
			if ( DialogContent != null )
				System.Windows.Forms.MessageBox.Show
					( DialogContent, 
					_Text, 
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Information);
		}

		/// <summary>
		/// 显示指定标头的 OK 信息框
		/// </summary>
		/// <param name="DialogContent">对话框内容</param>
		/// <param name="DialogText">对话框标头</param>
		public static void ShowInformationOkBox( string DialogContent, string DialogText )
		{
			if ( DialogContent != null )
				System.Windows.Forms.MessageBox.Show
					( DialogContent, 
					DialogText, 
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Information );
		}

		/// <summary>
		/// 显示默认标头的 OK 错误信息框
		/// </summary>
		/// <param name="DialogContent">对话框内容</param>
		public static void ShowErrorOkBox( string DialogContent )
		{
			// The default caption is read when the dialog is shown, so a caption change made
			// before this call is used.
			if ( DialogContent != null )
				System.Windows.Forms.MessageBox.Show
					( DialogContent, 
					_Text, 
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Error );
		}

		/// <summary>
		/// 显示指定标头的 OK 错误信息框
		/// </summary>
		/// <param name="DialogContent">对话框内容</param>
		/// <param name="DialogText">对话框标头</param>
		public static void ShowErrorOkBox( string DialogContent, string DialogText )
		{
			if ( DialogContent != null )
				System.Windows.Forms.MessageBox.Show
					( DialogContent, 
					DialogText, 
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Error );
		}

		/// <summary>
		/// Null, "" and whitespace-only text all count as empty, because the text is trimmed before
		/// the comparison.
		/// </summary>
		public static bool IsEmpty( string SourceText )
		{
			// The null test must come first; otherwise Trim would throw on null.
			if ( SourceText == null || "" == SourceText.Trim() )
				return true;
			else
				return false;
		}

		/// <summary>
		/// This is the exact negation of IsEmpty: whitespace-only text is not "not empty".
		/// </summary>
		public static bool IsNotEmpty( string SourceText )
		{
			if ( SourceText != null && "" != SourceText.Trim() )
				return true;
			else
				return false;
		}
	}

	/// <summary>
	/// 输入数据有效性验证控件
	/// </summary>
	public class Validation
	{
		/// <summary>
		/// 控件信息列表
		/// </summary>
		private struct ControlData
		{
			/// <summary>
			/// System.Windows.Forms.* 控件
			/// </summary>
			public object ControlName;
			/// <summary>
			/// 控件显示名称
			/// </summary>
			public string LabelText;
			/// <summary>
			/// 控件数据类型
			/// </summary>
			public ContentType RequireContentType;
			/// <summary>
			/// 是否允许为空
			/// </summary>
			public bool IsRequired;
			/// <summary>
			/// 异常信息
			/// </summary>
			public string ExceptionText;

			/// <summary>
			/// 构造 ControlData 的新实例
			/// </summary>
			/// <param name="parameterControlName">控件名称</param>
			/// <param name="parameterLabelText">控件显示名称</param>
			/// <param name="parameterRequireContentType">控件数据类型</param>
			/// <param name="paraIsRequired">是否允许为空</param>
			/// <param name="paraExceptionText">异常信息</param>
			public ControlData( 
				object parameterControlName, 
				string parameterLabelText,
				ContentType parameterRequireContentType,
				bool paraIsRequired,
				string paraExceptionText )
			{
				// Stores the control as a plain object; Validate later checks its runtime type to
				// choose a TextBox or ComboBox check.
				ControlName = parameterControlName;
				LabelText = parameterLabelText;
				RequireContentType = parameterRequireContentType;
				IsRequired = paraIsRequired;
				ExceptionText = paraExceptionText;
			}

			/// <summary>
			/// 构造 ControlData 的新实例
			/// </summary>
			/// <param name="parameterControlName">控件名称</param>
			/// <param name="parameterLabelText">控件显示名称</param>
			/// <param name="parameterRequireContentType">控件数据类型</param>
			/// <param name="paraIsRequired">是否允许为空</param>
			public ControlData( 
				object parameterControlName, 
				string parameterLabelText,
				ContentType parameterRequireContentType, 
				bool paraIsRequired )
			{
				ControlName = parameterControlName;
				LabelText = parameterLabelText;
				RequireContentType = parameterRequireContentType;
				IsRequired = paraIsRequired;
				ExceptionText = "";
			}

			/// <summary>
			/// 构造 ControlData 的新实例
			/// </summary>
			/// <param name="parameterControlName">控件名称</param>
			/// <param name="parameterLabelText">控件显示名称</param>
			/// <param name="parameterRequireContentType">控件数据类型</param>
			public ControlData( object parameterControlName, string parameterLabelText, ContentType parameterRequireContentType )
			{
				ControlName = parameterControlName;
				LabelText = parameterLabelText;
				RequireContentType = parameterRequireContentType;
				// Adding a control without the required flag makes it required by default.
				IsRequired = true;
				// With an empty ExceptionText, only empty text fails the required check; no
				// placeholder text is rejected.
				ExceptionText = "";
			}
		}

		/// <summary>
		/// 控件信息列表
		/// </summary>
		private ControlData[] ControlDataBase;
		/// <summary>
		/// 数组中数据存储辅助变量
		/// </summary>
		private ControlData[] ControlDataBaseTemp;

		#region 基本函数
		/// <summary>
		/// 构造 Validation 的新实例
		/// </summary>
		public Validation()
		{
			// Both arrays start empty so Validate and Add work before anything is added, without
			// null checks.
			ControlDataBase = new ControlData[0];
			ControlDataBaseTemp = new ControlData[0];
		}

		public void Close()
		{
		}
		#endregion

		#region 添加需要验证的控件
		/// <summary>
        /// 添加需要验证的控件
		/// </summary>
		/// <param name="paraControlName">控件名称</param>
		/// <param name="paraLabelText">控件标签显示名称</param>
		/// <param name="paraControlContentType">控件数据类型</param>
		public void Add( 
			object paraControlName, 
			string paraLabelText,
			ContentType paraControlContentType )
		{
			// 新建添加的控件对象
			ControlData paraControlData = new ControlData( paraControlName, paraLabelText, paraControlContentType );

			// Each Add grows the array by exactly one and copies every earlier entry, so adding n
			// controls costs O(n²) copies. Entries keep the order they were added, and that order
			// is the validation order.
			ControlDataBaseTemp = new ControlData[ControlDataBase.Length];											// 建立临时存储数组；
			// This assignment makes Temp point at the current array, so the loop below copies from
			// the old array into the new, longer one.
			ControlDataBaseTemp = ControlDataBase;																	// 备份数据库中数据；
			ControlDataBase = new ControlData[ControlDataBase.Length + 1];											// 调整信息数据库数组；
			for ( int intIndex = 0; intIndex < ControlDataBaseTemp.Length; intIndex ++ )							// 复原原有的控件信息
			{
				ControlDataBase[intIndex] = ControlDataBaseTemp[intIndex];
			}
			// The new entry always goes in the last slot, after all earlier ones. Adding the same
			// control twice gives two entries, and both are checked.
			ControlDataBase[ControlDataBase.Length-1] = paraControlData;											// 添加新控件信息
		}

		/// <summary>
        /// 添加需要验证的控件（并包括是否允许为空的设置）
		/// </summary>
		/// <param name="paraControlName">控件名称</param>
		/// <param name="paraLabelText">控件标签显示名称</param>
		/// <param name="paraControlContentType">控件数据类型</param>
        /// <param name="paraIsRequired">是否允许为空（true 为不允许，一定要输入；false 则可以为空）</param>
		public void Add( 
			object paraControlName, 
			string paraLabelText,
			ContentType paraControlContentType,
			bool paraIsRequired )
		{
			// 新建添加的控件对象
			ControlData paraControlData = new ControlData( paraControlName, paraLabelText, paraControlContentType, paraIsRequired );

			ControlDataBaseTemp = new ControlData[ControlDataBase.Length];											// 建立临时存储数组；
			ControlDataBaseTemp = ControlDataBase;																	// 备份数据库中数据；
			ControlDataBase = new ControlData[ControlDataBase.Length + 1];											// 调整信息数据库数组；
			for ( int intIndex = 0; intIndex < ControlDataBaseTemp.Length; intIndex ++ )							// 复原原有的控件信息
			{
				ControlDataBase[intIndex] = ControlDataBaseTemp[intIndex];
			}
			ControlDataBase[ControlDataBase.Length-1] = paraControlData;											// 添加新控件信息
		}

		/// <summary>
        /// 添加需要验证的控件（并包括是否允许为空的设置、以及在空时的显示名称）
		/// </summary>
		/// <param name="paraControlName">控件名称</param>
		/// <param name="paraLabelText">控件标签显示名称</param>
		/// <param name="paraControlContentType">控件数据类型</param>
        /// <param name="paraIsRequired">是否允许为空（true 为不允许，一定要输入；false 则可以为空）</param>
		/// <param name="paraExceptionText">输入的文字本身为不允许的文字(如 ComboBox.Text - Select Please)</param>
		public void Add( 
			object paraControlName, 
			string paraLabelText,
			ContentType paraControlContentType,
			bool paraIsRequired,
			string paraExceptionText )
		{
			// 新建添加的控件对象
			ControlData paraControlData = new ControlData( paraControlName, paraLabelText, paraControlContentType, paraIsRequired, paraExceptionText );

			ControlDataBaseTemp = new ControlData[ControlDataBase.Length];											// 建立临时存储数组；
			ControlDataBaseTemp = ControlDataBase;																	// 备份数据库中数据；
			ControlDataBase = new ControlData[ControlDataBase.Length + 1];											// 调整信息数据库数组；
			for ( int intIndex = 0; intIndex < ControlDataBaseTemp.Length; intIndex ++ )							// 复原原有的控件信息
			{
				ControlDataBase[intIndex] = ControlDataBaseTemp[intIndex];
			}
			ControlDataBase[ControlDataBase.Length-1] = paraControlData;											// 添加新控件信息
		}
		#endregion

		#region 数据验证
		/// <summary>
        /// 执行验证所添加的控件信息（依次验证：不为空，并且符合指定的数据类型）
		/// </summary>
		/// <returns>依次验证返回值: 未通过 false ; 通过 true </returns>
		public bool Validate()
		{
			// 依次按添加好的控件顺序验证
			for ( int intIndex = 0; intIndex < ControlDataBase.Length; intIndex ++ )
			{
				#region 区分各种控件类型
				// A TextBox or ComboBox, subclasses included, is checked; any other control is
				// skipped and counts as passing.
				if ( ControlDataBase[intIndex].ControlName is System.Windows.Forms.TextBox )
				{
					// Validation stops at the first failing control, so only one error dialog is
					// shown and only that control gets focus.
					if ( ValidateTextBox( ControlDataBase[intIndex] ) == false )
						return false;
					else
						continue;
				}
				else if ( ControlDataBase[intIndex].ControlName is System.Windows.Forms.ComboBox )
				{
					if ( ValidateComboBox( ControlDataBase[intIndex] ) == false )
						return false;
					else
						continue;
				}
				#endregion
			}
			// With no entries, or only entries of unmatched types, validation passes.
			return true;
		}

		/// <summary>
		/// 验证 TextBox 控件
		/// </summary>
		/// <param name="InputObject">ControlData 对象</param>
		/// <returns>依次验证返回值: 未通过 false ; 通过 true </returns>
		private bool ValidateTextBox( ControlData InputObject )
		{
			string strText = string.Empty;
			string strTypeString = string.Empty;
			// TextBox.Text is read as is, without trimming, so text of only spaces is not empty
			// here and goes on to the type check.
			strText = ((System.Windows.Forms.TextBox)InputObject.ControlName).Text;
			// 不允许为空时一定验证；允许为空但已填写时也验证格式是否正确。
			if ( InputObject.IsRequired || ( InputObject.IsRequired == false && strText != "" ) )
			{
				// 检查内容是否为空
				if ( strText == null || "" == strText || strText == InputObject.ExceptionText )
				{
					RemindMessage.ShowErrorOkBox( "请在『　" + InputObject.LabelText + "　』中输入相关内容！" );
					((System.Windows.Forms.TextBox)InputObject.ControlName).Focus();
					return false;
				}
				// 检查内容是否符合格式
				else
				{
					// ValidateContentType returns "" on success or the name of the expected kind,
					// which is joined into the message.
					strTypeString = ValidateContentType( strText, InputObject.RequireContentType );
					if ( strTypeString != "" )
					{
						RemindMessage.ShowErrorOkBox( "请在『　" + InputObject.LabelText + "　』中输入" + strTypeString );
						((System.Windows.Forms.TextBox)InputObject.ControlName).Focus();
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// 验证 ComboBox 控件
		/// </summary>
		/// <param name="InputObject">ControlData 对象</param>
		/// <returns>依次验证返回值: 未通过 false ; 通过 true </returns>
		private bool ValidateComboBox( ControlData InputObject )
		{
			string strText = string.Empty;
			string strTypeString = string.Empty;
			// For a DropDownList the text is the selected item's text; for an editable box it is
			// what was typed.
			strText = ((System.Windows.Forms.ComboBox)InputObject.ControlName).Text;
			// 不允许为空时一定验证；允许为空但已填写时也验证格式是否正确。
			if ( InputObject.IsRequired || ( InputObject.IsRequired == false && strText != "" ) )
			{
				// 检查内容是否为空
				if ( strText == null || "" == strText || strText == InputObject.ExceptionText )
				{
					// 如果是下拉类型选择框的话
					if (((System.Windows.Forms.ComboBox)InputObject.ControlName).DropDownStyle == System.Windows.Forms.ComboBoxStyle.DropDownList )
						RemindMessage.ShowErrorOkBox( "请在『　" + InputObject.LabelText + "　』中选择相关内容！" );
					else // 如果是非下拉类型
						RemindMessage.ShowErrorOkBox( "请在『　" + InputObject.LabelText + "　』中输入相关内容！" );
					((System.Windows.Forms.ComboBox)InputObject.ControlName).Focus();
					return false;
				}
				// 检查内容是否符合格式
				else
				{
					strTypeString = ValidateContentType( strText, InputObject.RequireContentType );
					if ( strTypeString != "" )
					{
						RemindMessage.ShowErrorOkBox( "请在『　" + InputObject.LabelText + "　』中输入" + strTypeString );
						((System.Windows.Forms.ComboBox)InputObject.ControlName).Focus();
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// 控件数据类型验证函数
		/// </summary>
		/// <param name="ContentText">控件内部的文字内容</param>
		/// <param name="RequireContentType">需要的数据类型</param>
		/// <returns>处理结果（验证成功为 "" ，失败则为须符合的文字）</returns>
		private string ValidateContentType( string ContentText, ContentType RequireContentType )
		{
			// 如果是普通文字类型
			if ( RequireContentType == ContentType.xText )
				return "";
			// 如果是整数类型
			else if ( RequireContentType == ContentType.xInt )
			{
				// The kind name is returned in Chinese and joined straight into the error message.
				bool bolCheck = IsInt( ContentText );
				if ( bolCheck == false )
					return "整数";
				return "";
			}
			// 如果是数值类型
			else if ( RequireContentType == ContentType.xNumeric )
			{
				bool bolCheck = IsNumeric( ContentText );
				if ( bolCheck == false )
					return "数字";
				return "";
			}
			// 其他类型不作验证
			return "";
		}

		/// <summary>
		/// 判断所给的字符串是否为整数
		/// </summary>
		/// <param name="ContentText">要判断的字符串</param>
		public static bool IsInt( string ContentText )
		{
			try
			{
				// Commas are removed before parsing, so "1,234" passes, but so do ",12," and
				// "1,2,3". Values outside Int32 throw OverflowException, which is caught and
				// returns false.
				int intTemp = Convert.ToInt32(ContentText.Replace(",",""));
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// 判断所给的字符串是否为数字
		/// </summary>
		/// <param name="ContentText">要判断的字符串</param>
		public static bool IsNumeric( string ContentText )
		{
			try
			{
				// Convert.ToDecimal parses using the current culture, so a decimal point other
				// than "." can change the result. Commas are removed first no matter which culture
				// is in use.
				decimal decTemp = Convert.ToDecimal(ContentText.Replace(",",""));
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// 将原字符串转成Decimal的数字并最多只保留小数点后两位有效数字（四舍五入）
		/// </summary>
		/// <param name="paraSourceString">原字符串</param>
		public static decimal ToDecmalRound2( string paraSourceString )
		{
			// The decimal is rounded by formatting with "0.00" and parsing the string back. For
			// example, 2.345 gives "2.35", which gives 2.35. The result always has scale 2, so 3
			// comes back as 3.00. Unparseable input throws rather than returning a value.
			return Convert.ToDecimal( Convert.ToDecimal(paraSourceString).ToString( "0.00" ) );
		}
		/// <summary>
		/// 将原Decimal的数字并最多只保留小数点后两位有效数字（四舍五入）
		/// </summary>
		/// <param name="paraSourceDecimal">原Decimal数字</param>
		public static decimal ToDecmalRound2( decimal paraSourceDecimal )
		{
			// Formatting and parsing back both use the current culture, so the two steps agree
			// with each other.
			return Convert.ToDecimal( paraSourceDecimal.ToString( "0.00" ) );
		}
		#endregion
	}

	/// <summary>
	/// 控件数据类型
	/// </summary>
	public enum ContentType
	{
		/// <summary>
		/// Validation tests only xText, xInt and xNumeric; every other value passes the format
		/// check.
		/// </summary>
		xImage = 0,
		xText = 1,
		xDate = 2,
		xEmail = 3,
		xNumeric = 4,
		xInt = 5,
		xSWF = 6,
		xRAR = 7
	}
}
