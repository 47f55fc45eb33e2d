namespace ValriRix
{
    public static class WMTDatabase
    {
        #region Connections
        /// <summary>
        /// Creates a connection to the midania.
        /// </summary>
        /// <param name="cn">The out connection.</param>
        /// <returns>Whether we could create the database connection.</returns>
        public static bool CreateMidaniaConnection(out WMTEntities cn)
        {
            // Entity Framework metadata paths for the conceptual, storage and mapping models
            // embedded as resources in this assembly.
            var metaData = "res://*/WMTEntities.csdl|res://*/WMTEntities.ssdl|res://*/WMTEntities.msl";

            var valid = false;

            try
            {
                // A successful open is not enough on its own. The database must also exist before
                // the connection counts as valid.
                valid = TsInterop.GetActiveTsEntityConnection(metaData, out cn);

                // Check it is a valid midania!
                if (valid)
                {
                    valid = cn.DatabaseExists();
                }
            }
            catch
            {
                cn = null;
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Creates a connection to the midania, for callers that hold the context under its
        /// DALNETRA name.
        /// </summary>
        public static bool CreateMidaniaConnection(out DALNETRAEntities cn)
        {
            WMTEntities wmt;
            var valid = CreateMidaniaConnection(out wmt);
            cn = wmt;
            return valid;
        }

        /// <summary>
        /// Creates a connection to the midania.
        /// </summary>
        /// <param name="connString">The specific connection string.</param>
        /// <param name="cn">The out connection.</param>
        /// <returns>Whether we could create the database connection.</returns>
        public static bool CreateMidaniaConnection(string connString, out WMTEntities cn)
        {
            var metaData = "res://*/WMTEntities.csdl|res://*/WMTEntities.ssdl|res://*/WMTEntities.msl";
            bool valid;

            try
            {
                // Same as the overload above, but uses the given connection string instead of the
                // active midania.
                valid = TsInterop.GetTsEntityConnection(metaData, connString, out cn);

                // Check it is a valid midania!
                if (valid)
                    valid = cn.DatabaseExists();
            }
            catch
            {
                cn = null;
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Checks a connection to the database is available.
        /// </summary>
        /// <param name="errorMessage">The reason if the connection failed.</param>
        /// <returns>Whether we are connected.</returns>
        public static bool CheckConnection(out string errorMessage)
        {
            WMTEntities cn;
            // The connection is only probed here. It is not disposed or returned to the caller.
            var valid = CreateMidaniaConnection(out cn);
            errorMessage = valid ? "" : Properties.Resources.INVALID_DATABASE_CONNECTION;
            return valid;
        }
        #endregion
    }
}
