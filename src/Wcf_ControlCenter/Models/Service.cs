using System.Runtime.Serialization;
using System.ServiceModel;

namespace Wcf_ControlCenter.Models
{
    [DataContract(Name = "Node", Namespace = "http://schemas.datacontract.org/2004/07/Wcf_ControlCenter.Models")]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough]
    public class Node : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData
        {
            get;
            set;
        }

        [DataMember]
        public string DBID
        {
            get;
            set;
        }

        [DataMember]
        public string Database
        {
            get;
            set;
        }

        [DataMember]
        public string DbSchema
        {
            get;
            set;
        }

        [DataMember]
        public string GroupName
        {
            get;
            set;
        }

        [DataMember]
        public string Host
        {
            get;
            set;
        }

        [DataMember]
        public bool IsActive
        {
            get;
            set;
        }

        [DataMember]
        public string Password
        {
            get;
            set;
        }

        [DataMember]
        public uint Port
        {
            get;
            set;
        }

        [DataMember]
        public string UserID
        {
            get;
            set;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
[ServiceContract(ConfigurationName = "IService1")]
public interface IService1
{
    [OperationContract(Action = "http://tempuri.org/IService1/GetServerList", ReplyAction = "http://tempuri.org/IService1/GetServerListResponse")]
    Wcf_ControlCenter.Models.Node[] GetServerList();

    [OperationContract(Action = "http://tempuri.org/IService1/GetDbConnStr", ReplyAction = "http://tempuri.org/IService1/GetDbConnStrResponse")]
    string GetDbConnStr(ulong dbId, bool isSelect);
}

public partial class Service1Client : ClientBase<IService1>, IService1
{
    public Service1Client(string endpointConfigurationName) :
        base(endpointConfigurationName)
    {
    }

    public Wcf_ControlCenter.Models.Node[] GetServerList()
    {
        return base.Channel.GetServerList();
    }

    public string GetDbConnStr(ulong dbId, bool isSelect)
    {
        return base.Channel.GetDbConnStr(dbId, isSelect);
    }
}
