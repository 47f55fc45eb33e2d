using System.Data;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Transactions;

using MidaTra.Inserts;
using MidaTra.Properties;
using ValriRix;


namespace MidaTra.Tools
{
    public partial class Tool
    {
        /// <summary>
        /// Commits tool data to the current database connection-attached data context.
        /// </summary>
        /// <param name="ErrorMessage">Output a localized error message if something goes wrong.</param>
        /// <returns>True if the commit was successful.</returns>
        public bool Save(out string ErrorMessage)
        {
            WMTEntities cn;
            if (!WMTDatabase.CreateMidaniaConnection(out cn))
            {
                ErrorMessage = Properties.Resources.INVALID_CONNECTION;
                return false;
            }

            try
            {
                TS_TOOL objTool = new TS_TOOL();

                // A positive ID means the row exists and is fetched. First throws if that row is
                // gone, which ends in TOOL_ADD_ERROR. Otherwise a new row is filled.
                if (this.ID > 0)
                {
                    // Existing tool, get object.
                    objTool = cn.TS_TOOL.Where(tool => tool.TL_TOOL_ID == this.ID).First();
                }

                // Set object properties.
                this.ToDBTool(ref objTool);

                // Commit object properties to database. A fetched row is already tracked, so
                // only a new one is added.
                if (this.ID <= 0)
                    cn.AddToTS_TOOL(objTool);
                // Any failure in the lookup, the mapping or SaveChanges is reported as
                // TOOL_ADD_ERROR without rethrowing.
                cn.SaveChanges();
            }
            catch
            {
                ErrorMessage = Properties.Resources.TOOL_ADD_ERROR;
                return false;
            }

            ErrorMessage = "";
            return true;
        }

        /// <summary>
        /// Removes a tool from the current database connection-attached data context.
        /// </summary>
        /// <param name="ErrorMessage">Outputs a localized error message if something goes wrong.</param>
        /// <returns>True if the delete was successful.</returns>
        public bool Delete(out string ErrorMessage)
        {
            // Mountings are removed first, in their own step, so if the tool row then fails to
            // delete the mountings stay removed. Reading Mountings may load them first.
            if (!Mounting.DeleteMountings(this.Mountings, out ErrorMessage))
            {
                return false;
            }

            try
            {
                WMTEntities cn;
                if (!WMTDatabase.CreateMidaniaConnection(out cn))
                {
                    ErrorMessage = Properties.Resources.INVALID_CONNECTION;
                    return false;
                }

                // First throws when no row has this ID, which is reported as TOOL_DELETE_ERROR.
                TS_TOOL objTool = cn.TS_TOOL.First(t => t.TL_TOOL_ID == this.ID);

                cn.TS_TOOL.DeleteObject(objTool);
                cn.SaveChanges();
                cn.Dispose();
            }
            catch
            {
                ErrorMessage = Properties.Resources.TOOL_DELETE_ERROR;
                return false;
            }

            ErrorMessage = "";
            return true;
        }
    }
}
