/*
 * Data contract that pairs a drive letter with the path it maps to.
 */
using Microsoft.Win32;
using System.Runtime.Serialization;

namespace JobReports.Util
{
    [DataContract]
    public class MappedNetworkDrive
    {
        [DataMember]
        public string Letter { get; set; }
        [DataMember]
        public string ActualPath { get; set; }
    }
}
