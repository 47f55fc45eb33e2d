/*
 * WCF service contract for querying and changing live job report site definitions. The add, modify
 * and remove operations each answer with the updated service data.
 */
using System.ServiceModel;

namespace JobReports.Util.WCF
{		
    [ServiceContract(Namespace = "LiveJobReports.Service")]
    public interface ILiveJobReportsService
    {
        [OperationContract]
        string Ping();

        [OperationContract]
        LiveJobReportsServiceData GetServiceData();

        [OperationContract]
        LiveJobReportsServiceData AddSite(SiteDefinition SiteDefinition);

        [OperationContract]
        LiveJobReportsServiceData ModifySite(SiteDefinition NewSiteDefinition);

        [OperationContract]
        LiveJobReportsServiceData RemoveSite(int SiteID);  
      
        /// <summary>
        /// Unlike the other site operations, this one returns no service data, so a caller wanting
        /// the new state has to request it separately.
        /// </summary>
        [OperationContract]
        void RestoreSiteFactorySettings(int SiteID);
    }
}
