using System.Data.EntityClient;

namespace ValriRix
{
    /// <summary>
    /// The tool store context under the name the WMT-era callers use. It is the same context as
    /// DALNETRAEntities (same container, entity sets and metadata), so a WMTEntities can be handed
    /// to any code that takes a DALNETRAEntities.
    /// </summary>
    public partial class WMTEntities : DALNETRAEntities
    {
        public WMTEntities(string connectionString) : base(connectionString)
        {
        }

        public WMTEntities(EntityConnection connection) : base(connection)
        {
        }
    }
}
