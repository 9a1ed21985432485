/*
 * Extends ClientFixture. After the base constructor has built the dictionary and the Customer row,
 * it adds fields and two more objects, then shows frmMain and answers the login and project
 * dialogs so the client starts as it would for a user. Its static helpers are shared with
 * DictionaryObjectExportTests through using static. Dispose closes the main form once the test
 * class is done.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DatabaseDictionaryClient;

namespace Tests
{
    /// <summary>
    /// ClientFixture's dictionary with two tables (its Customer and Orders) and a view of its full
    /// project in Project_Table_List / Project_Table_Field_List, and the client started on that project
    /// (login and project choice answered), so DorbeTor.Information is set as the program sets it.
    /// </summary>
    public class ExportFixture : ClientFixture, IDisposable
    {
        public frmMain Main;
        public int Customer, Orders, CustomerView;

        public ExportFixture()
        {
            // Looks up the Customer row that the base constructor inserted for the Full project.
            Customer = Convert.ToInt32(Scalar("select max(iSysCode) from Project_Table_List where cName = 'Customer' and iProjectID = @p0", FullProject));
            AddField(Customer, 1, "iSysCode", "Code", "int", 4);
            // The caption contains markup so the exports' escaping can be checked.
            AddField(Customer, 2, "cName", "Name <b>", "varchar", 50);
            AddField(Customer, 3, "cCity", "City", "varchar", 50);
            Orders = AddObject("Orders", "U", "Orders", "What is bought");
            AddField(Orders, 1, "iOrder", "Order number", "int", 4);
            AddField(Orders, 2, "iCustomer", "Customer code", "int", 4);
            CustomerView = AddObject("v_Customer", "V", "Customer names", "Names only");
            AddField(CustomerView, 1, "cName", "Name", "varchar", 50);

            Main = new frmMain();
            // The dialogs are answered directly in the callback, and each login is tried with the
            // one right password.
            Ui.Answer(() => Main.Show(), dialog: f =>
            {
                if (f is frmLogin)
                {
                    Find<TextBox>(f, "tbAccount").Text = Account;
                    Find<TextBox>(f, "tbPassword").Text = Password;
                    Find<Button>(f, "btnLogin").PerformClick();
                }
                else if (f is frmProjectSelect)
                {
                    Find<ComboBox>(f, "cmbProject").SelectedValue = FullProject;
                    Find<Button>(f, "btnOK").PerformClick();
                }
            });
        }

        public void Dispose()
        {
            Main.Close();
        }

        /// <summary>
        /// Controls.Find searches nested controls; [0] throws when the name is missing.
        /// </summary>
        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the method's own exception, so callers can catch its real type, such as
                // the Win32Exception that Exported lets pass.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Tool-strip items are not controls, so Controls.Find cannot reach them. They are read
        /// from the form's fields by name.
        /// </summary>
        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>
        /// Runs an export whose last step opens the written file with Process.Start: Mono refuses
        /// to open a document that is no program ("Access denied"), so that one refusal is let pass.
        /// </summary>
        public static void Exported(Action export)
        {
            try { export(); }
            catch (Win32Exception) { }
        }

        /// <summary>
        /// Copies the matching forms out of Application.OpenForms, so closing one while looping
        /// over the result is possible.
        /// </summary>
        public static List<Form> OpenForms<T>()
        {
            List<Form> forms = new List<Form>();
            foreach (Form f in Application.OpenForms)
                if (f is T) forms.Add(f);
            return forms;
        }

        /// <summary>
        /// Also runs inserts, for which ExecuteScalar returns null. Each call opens its own
        /// connection to the dictionary database.
        /// </summary>
        public static object Scalar(string sql, params object[] values)
        {
            using (SqlConnection conn = new SqlConnection(StandIn.ConnectionString("DatabaseDictionary")))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn);
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return cmd.ExecuteScalar();
            }
        }

        public int AddObject(string name, string type, string caption, string memo)
        {
            Scalar("insert into Project_Table_List(cName, cCaption, iProjectID, cMemo, cType, cScript, cOwner) values(@p0, @p1, @p2, @p3, @p4, '', 'dbo')",
                name, caption, FullProject, memo, type);
            // max(iSysCode) gives the newest row with that name in the Full project.
            return Convert.ToInt32(Scalar("select max(iSysCode) from Project_Table_List where cName = @p0 and iProjectID = @p1", name, FullProject));
        }

        public void AddField(int table, int order, string name, string caption, string type, int length)
        {
            // Only the order-1 field is marked as constraint and not nullable. For example,
            // iSysCode gets bConstraint 1 and bAllowEmpty 0, and every other field gets 0 and 1.
            // The memo is the name plus " memo".
            Scalar("insert into Project_Table_Field_List(cName, cCaption, cType, iLength, iPrecision, iScale, bConstraint, bAllowEmpty, cMemo, iOrder, iTableID, cCollation, cDefaultValue, cIdentityIncrement, cIdentitySeed) " +
                "values(@p0, @p1, @p2, @p3, 0, 0, @p4, @p5, @p6, @p7, @p8, '', '', '', '')",
                name, caption, type, length, order == 1, order != 1, name + " memo", order, table);
        }
    }
}
