using System.Web;

using Carpa.Web;
using Carpa.Web.Script;

namespace LoadBalancingTest
{
    public class AppUtilties
    {
        private static Service1Client client;

        /// <summary>
        /// 返回连接字符串
        /// </summary>
        public static string GetConnectionString(ulong dbId, bool isSelect)
        {
            // The client is created once on first use and kept for all later calls; this check is
            // not guarded, so concurrent first requests may each build one.
            if (client == null) client = new Service1Client("NetNamedPipeBinding_IService1");

            return client.GetDbConnStr(dbId, isSelect);
        }
    }
}
