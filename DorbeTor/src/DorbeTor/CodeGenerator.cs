/*
 * Loads an XML code template from the program's Template folder, cuts out the text between its
 * [PropertyDefination] markers, and fills that text's $PropertyName$ and $PropertyType$
 * placeholders from a DataField.
 */
using System;
using System.Windows.Forms;

namespace DorbeTor
{
	class CodeGenerator
	{
		public static string RetrieveTemplate(string TemplateFolder, string TemplateClass)
		{
			return System.IO.File.ReadAllText(Information.Product_CurrentDirectory + "\\Template\\" + TemplateFolder + "\\" + TemplateClass + ".xml");
		}

		public static string RetrievePropertyDefination(string paraTemplateText)
		{
			return RetrieveText(paraTemplateText, "PropertyDefination");
		}

		private static string RetrieveText(string paraTemplateText, string paraTagName)
		{
			int StartIndex = 0;
			int EndIndex = 0;
			string OutString = "";

			// Only the first occurrence is used: for
			// 'x[PropertyDefination]abc[/PropertyDefination]', StartIndex is 1 + 20 = 21, EndIndex
			// is 24, and the result is 'abc'. A missing closing tag makes EndIndex -1, and
			// Substring then throws.
			StartIndex = paraTemplateText.IndexOf("[" + paraTagName + "]") + ("[" + paraTagName + "]").Length;
			EndIndex = paraTemplateText.IndexOf("[/" + paraTagName + "]");
			OutString = paraTemplateText.Substring(StartIndex, EndIndex - StartIndex);

			return OutString ;
		}

		public static string ReplaceProperty(string paraTagText, DataField paraField)
		{
			string OutString = paraTagText;

			OutString = OutString.Replace("$PropertyName$", paraField.Name);
			OutString = OutString.Replace("$PropertyType$", paraField.Type);

			return OutString;
		}
	}
}
