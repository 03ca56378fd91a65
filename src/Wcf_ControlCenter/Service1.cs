/*
 * Hosts a WCF service that returns the node list, read once from Nodes.xml beside the executable,
 * and builds connection strings from it. For reads it rotates over a database's active Read nodes
 * through a shared counter. For writes it takes the first active Write node. Main opens the host
 * and blocks forever.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Threading;
using System.Xml;
using Wcf_ControlCenter.Models;

namespace Wcf_ControlCenter
{
    public class Service1 : IService1
    {
        private static readonly Node[] nodes = (Node[])new DataContractSerializer(typeof(Node[]))
            .ReadObject(XmlReader.Create(AppDomain.CurrentDomain.BaseDirectory + "Nodes.xml"));

        private static int next;

        public Node[] GetServerList()
        {
            return nodes;
        }

        public string GetDbConnStr(ulong dbId, bool isSelect)
        {
            string group = isSelect ? "Read" : "Write";
            Node[] found = nodes.Where(n => n.IsActive && n.DBID == dbId.ToString() && n.GroupName == group).ToArray();
            if (found.Length == 0) throw new FaultException("No active " + group + " node for database " + dbId);
            // The mask clears the sign bit after the counter wraps past int.MaxValue, so the index
            // stays non-negative. With three read nodes, counter values 1, 2 and 3 pick indices 1,
            // 2 and 0.
            Node node = found[isSelect ? (Interlocked.Increment(ref next) & int.MaxValue) % found.Length : 0];
            return string.Format("Server={0};Port={1};Database={2};User ID={3};Password={4}",
                node.Host, node.Port, node.Database, node.UserID, node.Password);
        }

        private static void Main()
        {
            ServiceHost host = new ServiceHost(typeof(Service1));
            host.Open();
            Console.WriteLine("Serving " + host.Description.Endpoints[0].Address);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
