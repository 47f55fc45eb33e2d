/*
 * Holds one static string constant; the private constructor stops anyone creating instances.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using C5;
using MidaNia.Data.External.Xml;
using MidaNia.Properties;

namespace MidaNia.Data.External
{
    public class ExternalConstants
    {
        /// <summary>
        /// The concatenation yields a space followed by "{35}".
        /// </summary>
        public static readonly string TSEXT_DUP_NUMBER_PREFIX = " " + '{' + "35" + '}';

        // Prevent instantiation
        private ExternalConstants()
        {
        }
    }
}
