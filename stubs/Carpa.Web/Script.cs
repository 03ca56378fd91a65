// Stand-in for the Carpa.Web framework, which no registry serves: only the members this app calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using MySqlConnector;

namespace Carpa.Web.Script
{
    public class DbHelper : IDisposable
    {
        public DbHelper(string connectionString) { Connection = new MySqlConnection(connectionString + ";AutoEnlist=false"); }

        public MySqlConnection Connection { get; }

        public int ExecuteNonQuerySQL(string sql) { return new MySqlCommand(sql, Connection).ExecuteNonQuery(); }

        public DataTable ExecuteSQL(string sql)
        {
            DataTable dt = new DataTable();
            dt.Load(new MySqlCommand(sql, Connection).ExecuteReader());
            return dt;
        }

        public void Dispose() { Connection.Dispose(); }
    }

    public abstract class DbPagerDataSource
    {
        private readonly string conn;

        protected DbPagerDataSource(string conn) { this.conn = conn; }

        protected abstract DataTable DoQuery(DbHelper dbHelper);

        public override string ToString()
        {
            using (DbHelper dbHelper = new DbHelper(conn))
            {
                return string.Join("\n", DoQuery(dbHelper).Rows.Cast<DataRow>().Select(row => string.Join(" ", row.ItemArray)));
            }
        }
    }

    public class Page : IHttpHandler
    {
        public Dictionary<string, object> Context { get; } = new Dictionary<string, object>();

        public bool IsReusable { get { return false; } }

        public virtual void Initialize() { }

        public void ProcessRequest(HttpContext http)
        {
            string name = http.Request.PathInfo.TrimStart('/');
            http.Response.ContentType = "text/plain";
            if (name == "")
            {
                Initialize();
                foreach (var item in Context) http.Response.Write(item.Key + ": " + item.Value + "\n");
                return;
            }
            var method = GetType().GetMethod(name) ?? throw new HttpException(404, name);
            http.Response.Write(method.Invoke(this, method.GetParameters().Select(p => http.Request.Form[p.Name]).ToArray<object>()));
        }
    }
}
