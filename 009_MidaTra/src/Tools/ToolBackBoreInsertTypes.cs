/*
 * Enumerates the two back-bore insert types, with Backbore as zero.
 */
namespace MidaTra.Tools
{
    using System.Data.SqlClient;

    public enum ToolBackBoreInsertTypes
    {
        Backbore,
        Backfacing
    }
}
