/*
 * WCF data contract carrying one service instance's machine, status, address, port and site
 * definitions between endpoints.
 */
#region Using Directives

using System;
using System.Runtime.Serialization;

#endregion

namespace JobReports.Util.WCF 
{
    [DataContract]
	public class LiveJobReportsServiceData 
    {
        [DataMember]
        public string MachineName { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public string Uri { get; set; }

        [DataMember]
        public int Port { get; set; }

        /// <summary>
        /// Starts as an empty array so a freshly constructed instance returns no null, though the
        /// setter still accepts null.
        /// </summary>
        private SiteDefinition[] _SiteDefinitions = new SiteDefinition[0];
        [DataMember]
        public SiteDefinition[] SiteDefinitions
        {
            get { return _SiteDefinitions; }
            set { _SiteDefinitions = value; }
        }
	}
}
