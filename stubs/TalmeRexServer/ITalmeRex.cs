// Stands in for the Wrench server's TalmeRex web service contract: the web methods the library calls,
// under the SOAP namespaces and wire names of the proxy (Shared.talmerex.TalmeRex, six files under src/Shared/talmerex/).
// TalmeRex.WrenchGlobal.cs holds the http://WrenchGlobal/ operations, the other five files http://VelveLix/ ones.
// A DataSet passed by value needs [XmlElement(name)]: SoapCore would otherwise expect it under its XmlRoot name.
using System.Data;
using System.ServiceModel;
using System.Xml.Serialization;

namespace TalmeRexServer
{
    [ServiceContract(Namespace = "http://VelveLix/")]
    public partial interface IVelveLix
    {
        #region Session
        [OperationContract(Action = "http://VelveLix/Login")]
        int Login([XmlElement("roDs")] DataSet roDs, int iMODE, ref bool bAvailable, ref string sToken, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/LogOut")]
        int LogOut(string vsToken, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/UpdateLastAccess")]
        int UpdateLastAccess(string vsToken, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/GetDate")]
        int GetDate(ref string rsDate, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/GetServerList")]
        int GetServerList(ref DataSet roDS, ref string rsErr);
        #endregion

        #region Data
        [OperationContract(Action = "http://VelveLix/GetData")]
        int GetData(string vsToken, string[] vsSqls, int iOnTran, ref DataSet roDS, ref string rsErr, ref int userstate);

        [OperationContract(Action = "http://VelveLix/GetDataZipped")]
        int GetDataZipped(string vsToken, string[] vsSqls, int iOnTran, ref byte[] rbData, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/ExecuteSQL")]
        int ExecuteSQL(string vsToken, string[] vsSqls, int iOnTran, ref int[] rsStatus, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/ExecSQLOutOfTrans")]
        int ExecSQLOutOfTrans(string vsSQL, ref DataSet roDS, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/DBTransaction")]
        int DBTransaction(string vsToken, string vsTransation, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/BulkCopy")]
        int BulkCopy(string vsToken, string[] vsSQLs, int iOnTran, ref int[] rsStatus, [XmlElement("oDsBulkCopy")] DataSet oDsBulkCopy, string sDestinationTableName, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/GetPrivateDBLink")]
        int GetPrivateDBLink(ref string rsCS, ref string rsErr);
        #endregion
    }

    /// <summary>The http://WrenchGlobal/ operations (src/Shared/talmerex/TalmeRex.WrenchGlobal.cs), served on the same endpoint.</summary>
    [ServiceContract(Namespace = "http://WrenchGlobal/")]
    public partial interface IWrenchGlobal
    {
    }
}
