using System.Data;

namespace Shared
{
    /// <summary>
    /// The host's explorer, handed to Tools.oExplorer: filled by GetDataAsync (AsyncDataLoad 0) and asked by the hyperlink events
    /// </summary>
    public interface IExplorer
    {
        void FillExplorer(DataSet roDs);
        void ShowNotification(string sMessage, DataSet oDsDetails);
        void PlantDetails(string sPlantName);
        void OpenCR(int iObjId, int iObjectKey, string sObjNo);
    }

    /// <summary>The host's task workspace (Tools.oTaskWKSpace), filled by GetDataAsync</summary>
    public interface ITaskWorkSpace
    {
        void FillTaskWorkSpace(DataSet roDs);
    }

    /// <summary>The host's part workspace (Tools.oPartWKSpace), filled by GetDataAsync</summary>
    public interface IPartWorkSpace
    {
        void FillPartWorkSpace(DataSet roDs);
    }

    /// <summary>The host's BOM workspace (Tools.oBOMWKSpace), filled by GetDataAsync</summary>
    public interface IBOMWorkSpace
    {
        void FillBOMWorkSpace(DataSet roDs);
    }

    /// <summary>The host's CR workspace (Tools.oCRWKSpace), filled by GetDataAsync</summary>
    public interface ICRWorkSpace
    {
        void FillCRWorkSpace(DataSet roDs);
    }

    /// <summary>The host's CN workspace (Tools.oCNWKSpace), filled by GetDataAsync</summary>
    public interface ICNWorkSpace
    {
        void FillCNWorkSpace(DataSet roDs);
    }
}
