/*
 * ASP.NET application class whose start, end and error handlers are all empty, so these events run
 * no application code.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using Carpa.Web.Script;

namespace LoadBalancingTest
{
    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }

        private void Application_Error(object sender, EventArgs e)
        {

        }
    }
}
