/*
 * Page that asks the connection service for database 1 connection strings and exposes the results
 * for rendering. Each instance fetches a write string (isSelect false) when constructed.
 * Initialize then fetches a select string 5000 times, recording a timestamp per call, and gives
 * one more select string to a paged grid source. UpdateData runs against the stored write string,
 * and SelectData against whatever string the caller passes.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Carpa.Web.Script;

namespace LoadBalancingTest
{
    public class Default : Carpa.Web.Script.Page
    {
        /// <summary>
        /// Evaluated when the page object is constructed, before Initialize, so a failing service
        /// call stops page creation.
        /// </summary>
        private string wconn = AppUtilties.GetConnectionString(1, false);
         
        public override void Initialize()
        {
            base.Initialize();

            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < 5000; i++)
            {
                AppUtilties.GetConnectionString(1, true);
                // Reads the clock twice per entry, so the time text and the millisecond in
                // parentheses can come from different instants.
                sb.Append(string.Format("{0} ({1}) |", DateTime.Now, DateTime.Now.Millisecond));
            }
            Context["sessionID"] = sb.ToString();
            Context["grid"] = new PTypeListDataSource(AppUtilties.GetConnectionString(1, true));
        }

        public void UpdateData()
        {
            using (DbHelper dbHelper = new DbHelper(this.wconn)) 
            {
                dbHelper.Connection.Open();
                for (int i = 0; i < 1; i++)
                {
                    dbHelper.ExecuteNonQuerySQL("update a set name = name limit 10");
                }
            }
        }

        public void SelectData(string conn)
        {
            using (DbHelper dbHelper = new DbHelper(conn))
            {
                dbHelper.Connection.Open();
                dbHelper.ExecuteNonQuerySQL("select * from a limit 1000");
            }         
        }

        internal sealed class PTypeListDataSource : DbPagerDataSource
        {
            public PTypeListDataSource(string conn) : base(conn) { }

            protected override System.Data.DataTable DoQuery(DbHelper dbHelper)
            {
                dbHelper.Connection.Open();
                return dbHelper.ExecuteSQL("select * from a order by id desc");
            }
        }
    }
}
