/*
 * Declares an empty internal class, VariantConvert, with only a parameterless constructor and no
 * fields, methods or state.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using SynoRix.Windows.Forms;
using SynoRix.Data.SqlClient;
using SynoRix.Text;
using SynoRix.Security.Cryptograhpy;

using SynoRix.CSharpClass;
using SynoRix.Special;

namespace DatabaseDictionaryClient.Class
{
    class VariantConvert
    {
        public VariantConvert()
        { }
    }
}
