using System;

namespace SynoRix.Windows.Forms.English
{
	/// <summary>
	/// The English version of the helper. Its caption is separate from the Chinese class's, because
	/// each class has its own static field.
	/// </summary>
	public class RemindMessage
	{

		/// <summary>
		/// Shared across all instances and default-caption overloads, the same as in the Chinese
		/// version.
		/// </summary>
		static string _Text = "System information";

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
			// Asterisk is the same MessageBoxIcon value as Information, so the icon matches the
			// Chinese version.
			if ( DialogContent != null )
				System.Windows.Forms.MessageBox.Show
					( DialogContent, 
					_Text, 
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Asterisk);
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
					System.Windows.Forms.MessageBoxIcon.Asterisk );
		}

		/// <summary>
		/// 显示默认标头的 OK 错误信息框
		/// </summary>
		/// <param name="DialogContent">对话框内容</param>
		public static void ShowErrorOkBox( string DialogContent )
		{
			// Hand is the same MessageBoxIcon value as Error.
			if ( DialogContent != null )
				System.Windows.Forms.MessageBox.Show
					( DialogContent, 
					_Text, 
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Hand );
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
					System.Windows.Forms.MessageBoxIcon.Hand );
		}

		/// <summary>
		/// Null and whitespace-only text count as empty; null is tested before Trim is called.
		/// </summary>
		public static bool IsEmpty( string SourceText )
		{
			if ( SourceText == null || "" == SourceText.Trim() )
				return true;
			else
				return false;
		}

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
				IsRequired = true;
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

			// Each Add copies the whole list into a new array one element longer, so the order
			// entries are added in is the order they are validated in.
			ControlDataBaseTemp = new ControlData[ControlDataBase.Length];											// 建立临时存储数组；
			// Temp now refers to the old array; the copy loop moves its entries into the new,
			// larger one.
			ControlDataBaseTemp = ControlDataBase;																	// 备份数据库中数据；
			ControlDataBase = new ControlData[ControlDataBase.Length + 1];											// 调整信息数据库数组；
			for ( int intIndex = 0; intIndex < ControlDataBaseTemp.Length; intIndex ++ )							// 复原原有的控件信息
			{
				ControlDataBase[intIndex] = ControlDataBaseTemp[intIndex];
			}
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
			// The new entry is appended last. Adding the same control twice means it is checked
			// twice.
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
				// TextBox and ComboBox controls, subclasses included, are checked. Other types pass
				// without any check.
				if ( ControlDataBase[intIndex].ControlName is System.Windows.Forms.TextBox )
				{
					// The first failure stops the loop, so the user sees one message and focus
					// moves to that control.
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
			// An empty list passes.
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
			// The text is not trimmed, so a value of only spaces passes the empty check.
			strText = ((System.Windows.Forms.TextBox)InputObject.ControlName).Text;
			// 不允许为空时一定验证；允许为空但已填写时也验证格式是否正确。
			if ( InputObject.IsRequired || ( InputObject.IsRequired == false && strText != "" ) )
			{
				// 检查内容是否为空
				if ( strText == null || "" == strText || strText == InputObject.ExceptionText )
				{
					RemindMessage.ShowErrorOkBox( "'" + InputObject.LabelText + "' is not allow empty." );
					((System.Windows.Forms.TextBox)InputObject.ControlName).Focus();
					return false;
				}
				// 检查内容是否符合格式
				else
				{
					strTypeString = ValidateContentType( strText, InputObject.RequireContentType );
					if ( strTypeString != "" )
					{
						// strTypeString is "integer" or "numeric" and follows "enter" directly,
						// with no space between them.
						RemindMessage.ShowErrorOkBox( "'" + InputObject.LabelText + "' is not allow empty. Please enter" + strTypeString + "." );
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
			strText = ((System.Windows.Forms.ComboBox)InputObject.ControlName).Text;
			// 不允许为空时一定验证；允许为空但已填写时也验证格式是否正确。
			if ( InputObject.IsRequired || ( InputObject.IsRequired == false && strText != "" ) )
			{
				// 检查内容是否为空
				if ( strText == null || "" == strText || strText == InputObject.ExceptionText )
				{
					// 如果是下拉类型选择框的话
					if (((System.Windows.Forms.ComboBox)InputObject.ControlName).DropDownStyle == System.Windows.Forms.ComboBoxStyle.DropDownList )
						RemindMessage.ShowErrorOkBox( "'" + InputObject.LabelText + "' is not allow empty." );
					else // 如果是非下拉类型
						RemindMessage.ShowErrorOkBox( "'" + InputObject.LabelText + "' is not allow empty." );
					((System.Windows.Forms.ComboBox)InputObject.ControlName).Focus();
					return false;
				}
				// 检查内容是否符合格式
				else
				{
					strTypeString = ValidateContentType( strText, InputObject.RequireContentType );
					if ( strTypeString != "" )
					{
						RemindMessage.ShowErrorOkBox( "'" + InputObject.LabelText + "' is not allow empty. Please enter" + strTypeString + "." );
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
				// The kind name is returned in English and joined straight into the error message.
				bool bolCheck = IsInt( ContentText );
				if ( bolCheck == false )
					return "integer";
				return "";
			}
			// 如果是数值类型
			else if ( RequireContentType == ContentType.xNumeric )
			{
				bool bolCheck = IsNumeric( ContentText );
				if ( bolCheck == false )
					return "numeric";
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
				// Commas are removed anywhere in the text, so "1,000" parses as 1000. Input
				// outside Int32 and null input are caught and return false.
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
				// The parse depends on the current culture's decimal separator, and commas are
				// removed before it runs.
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
			// The value is rounded by formatting with "0.00": 1.005 gives 1.01 and 7 gives 7.00.
			// Invalid or null text throws instead of returning a value.
			return Convert.ToDecimal( Convert.ToDecimal(paraSourceString).ToString( "0.00" ) );
		}
		/// <summary>
		/// 将原Decimal的数字并最多只保留小数点后两位有效数字（四舍五入）
		/// </summary>
		/// <param name="paraSourceDecimal">原Decimal数字</param>
		public static decimal ToDecmalRound2( decimal paraSourceDecimal )
		{
			// The result always has two decimal places in scale because it is parsed back from the
			// "0.00" string.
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
		/// Only xText, xInt and xNumeric are acted on by Validation; the other values pass
		/// unchecked.
		/// </summary>
		xImage = 0,
		xText = 1,
		xDate = 2,
		xEmail = 3,
		xNumeric = 4,
		xInt = 5,
		xSWF = 6,
		xRAR = 7,
		/// <summary>
		/// 必须填写的文字（不作格式验证）
		/// </summary>
		NotNull = 8,
		NotEmpty = 9,
		MustEntry = 10
	}
}
