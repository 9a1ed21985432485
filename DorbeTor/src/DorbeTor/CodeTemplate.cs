/*
 * Keeps template text in a small XML file. createXMLFile writes a skeleton with one Template
 * element holding empty Directory and Content elements. The other two methods load the file on
 * each call and read or overwrite one child, picked by element name and child index.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using SynoRix.Data.SqlClient;

namespace DorbeTor
{
	public class CodeTemplate
	{
		public void createXMLFile(String paraFileName)
		{
			FileStream fs = new FileStream(paraFileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
			StreamWriter wr = new StreamWriter(fs, Encoding.Default);
 
			// Whitespace is not preserved on load, so the \r separators drop out and Template's
			// children index as 0 for Directory and 1 for Content.
			wr.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + "\r" + "<Templates>" + "\r" + "  <Template>" + "\r" + "    <Directory></Directory>" + "\r" + "    <Content></Content>" + "\r" + "  </Template>" + "\r" + "</Templates>");
 
			wr.Close();
			wr.Dispose();
			fs.Close();
			fs.Dispose();
		}

		public String retieveContent(String FileName, String rootName, Int32 NodeIndex)
		{
			String s="";
			XmlNodeReader reader=null;
			try
			{
				XmlDocument xmlDoc=new XmlDocument();
				xmlDoc.XmlResolver=null;
				xmlDoc.Load(FileName);
				reader=new XmlNodeReader(xmlDoc);
				XmlElement root=xmlDoc.DocumentElement;
				XmlNodeList nodeList=root.GetElementsByTagName(rootName);
				// Only the first element named rootName anywhere under the root is used; for
				// example, "Template" with index 1 returns Content's text. No match, or an index
				// past the children, throws.
				s=nodeList.Item(0).ChildNodes[NodeIndex].InnerText;
			}
			finally
			{
				if (reader!=null) reader.Close();
			}
			return s;
		}

		public void saveContent(String FileName, String rootName, Int32 NodeIndex, String paraValue)
		{
			XmlNodeReader reader=null;
			try
			{
				XmlDocument xmlDoc=new XmlDocument();
				xmlDoc.XmlResolver=null;
				xmlDoc.Load(FileName);
				reader=new XmlNodeReader(xmlDoc);
				XmlElement root=xmlDoc.DocumentElement;
				XmlNodeList nodeList=root.GetElementsByTagName(rootName);
				// CDATA keeps any markup in paraValue as literal text, and Save rewrites the whole
				// file.
				nodeList.Item(0).ChildNodes[NodeIndex].InnerXml = "<![CDATA[" + paraValue + "]]>";
				xmlDoc.Save(FileName);
			}
			finally
			{
				if (reader!=null) reader.Close();
			}
		}
	}
}
