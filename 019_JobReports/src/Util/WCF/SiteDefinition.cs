using System.Runtime.Serialization;

namespace JobReports.Util.WCF
{
    /// <summary>
    /// One Live Job Reports site as the service hands it to its clients. SiteID is the key that
    /// RemoveSite and RestoreSiteFactorySettings take.
    /// </summary>
    [DataContract]
    public class SiteDefinition
    {
        [DataMember]
        public int SiteID { get; set; }

        [DataMember]
        public string SiteUrlAddress { get; set; }

        /// <summary>
        /// Not sent: each client sets it from its own pinned sites (PinnedSite.SetPinnedSiteProperty).
        /// </summary>
        public bool PinnedSite { get; set; }
    }
}
