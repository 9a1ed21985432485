/*
 * Defines four kinds of database object: table, view, procedure and trigger.
 */
using System.Windows.Forms;

using SynoRix.Data;
using SynoRix.Data.SqlClient;
using SynoRix.Data.MySqlClient;
using SynoRix.Text;
using System.Xml.XPath;

namespace DorbeTor
{
    public enum ObjectType { Table, View, Procedure, Trigger };
}
