using System.Web;

using Carpa.Web;
using Carpa.Web.Script;

namespace LoadBalancingTest
{
    public class AppUtilties
    {
        private static Service1Client client;
        private static readonly object sync = new object();

        /// <summary>
        /// 返回连接字符串
        /// </summary>
        public static string GetConnectionString(ulong dbId, bool isSelect)
        {
            // Created on first use and kept until a call fails; the next call builds a new one.
            lock (sync)
            {
                if (client == null) client = new Service1Client("NetNamedPipeBinding_IService1");
                try
                {
                    return client.GetDbConnStr(dbId, isSelect);
                }
                catch (System.Exception e) when (!(e is System.ServiceModel.FaultException))
                {
                    client.Abort();
                    client = null;
                    throw;
                }
            }
        }
    }
}
