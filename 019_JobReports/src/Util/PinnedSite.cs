/*
 * Keeps the pinned sites as values under a registry subkey: each value name is a site URL and its
 * data is the live job report service URI. GetRegistryKeyForPinnedSites creates that subkey on
 * first use and returns a writable key. Every other static method goes through it to read, add,
 * remove or check entries. GetPinnedSites turns the values into PinnedSite objects.
 * SetPinnedSiteProperty flags the service's site definitions that are already pinned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace JobReports.Util
{
    public class PinnedSite
    {
        /// <summary>
        /// Parsed from Url on every read, so a Url that is not an absolute URI throws here and also
        /// from UI.
        /// </summary>
        public string MachineHostName { get { return new Uri(Url).Host; } }
        public string Url { get; set; }

        public string UriLiveJobReportService { get; set; }
        /// <summary>
        /// Display text: the resource format string receives Url as argument 0 and the host name as
        /// argument 1.
        /// </summary>
        public string UI
        {
            get { 
                return string.Format(JobReports.Util.Resources.General.LIVE_JOB_REPORTS_PINNEDSITE_ITEM, Url, MachineHostName); 
            }
        }

        /// <summary>
        /// Each registry value becomes one site, so an empty key gives an empty array.
        /// </summary>
        public static PinnedSite[] GetPinnedSites()
        {            
            List<PinnedSite> Sites = new List<PinnedSite>();
            RegistryKey KeyPinnedSites = GetRegistryKeyForPinnedSites();
            foreach (var NameUrl in KeyPinnedSites.GetValueNames())
            {
                string Url = NameUrl;
                string UriLiveJobReportService = KeyPinnedSites.GetValue(NameUrl).ToString();
                Sites.Add( new PinnedSite() { Url = Url, UriLiveJobReportService = UriLiveJobReportService }  );
            }
            return Sites.ToArray();
        }

        public static RegistryKey GetRegistryKeyForPinnedSites()
        {
            // Before trying to read the KeyPinnedSites values, we must make sure the registry key for PinnedSites
            // exists. It does not exist if it is the first time the user starts the software.
            if (ValriRix.Registry.CompanyKey.OpenSubKey(ValriRix.Registry.KeyLiveJobReports
                + @"\" + "LiveJobReportsPinnedSites") == null)
            {
                ValriRix.Registry.CompanyKey.CreateSubKey(ValriRix.Registry.KeyLiveJobReports
                + @"\" + "LiveJobReportsPinnedSites");
            }
            // Reopened with write access (true) so that callers can set and delete values; the
            // open used for the existence check is read-only.
            return ValriRix.Registry.CompanyKey.OpenSubKey(ValriRix.Registry.KeyLiveJobReports + @"\" + "LiveJobReportsPinnedSites", true);
        }

        public static bool IsPinnedSiteAlreadyAdded(string urlPinnedSite)
        {
            RegistryKey KeyPinnedSites = GetRegistryKeyForPinnedSites();
            string[] valueNames = KeyPinnedSites.GetValueNames();
            return (valueNames.Where((url) => url.Trim().ToLower() == urlPinnedSite.Trim().ToLower()).FirstOrDefault() != null) ? true : false;
        }

        /// <summary>
        /// Sets PinnedSite on every SiteDefinition by its SiteUrlAddress; each lookup reopens the
        /// registry key.
        /// </summary>
        public static void SetPinnedSiteProperty(WCF.LiveJobReportsServiceData ServiceData)
        {            
            foreach (var SiteDefinition in ServiceData.SiteDefinitions)
            {
                SiteDefinition.PinnedSite = IsPinnedSiteAlreadyAdded(SiteDefinition.SiteUrlAddress);
            }
        }
        
        public static void RemovePinnedSite(PinnedSite PinnedSite)
        {
            RegistryKey KeyPinnedSites = GetRegistryKeyForPinnedSites();
            // Matches the value name exactly, unlike the trimmed, case-insensitive check above;
            // false keeps a missing value from raising an exception.
            KeyPinnedSites.DeleteValue(PinnedSite.Url, false);
        }

        public static void AddPinnedSite(string Url, string UriLiveJobReportService)
        {
            RegistryKey KeyPinnedSites = GetRegistryKeyForPinnedSites();
            // Writing the same Url again replaces the stored service URI rather than adding a
            // second entry.
            KeyPinnedSites.SetValue(Url, UriLiveJobReportService);       
        }
    }
}
