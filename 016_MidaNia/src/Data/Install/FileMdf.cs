using System;
using System.Data.SqlClient;
using System.IO;

namespace MidaNia.Data.Install
{
    /// <summary>
    /// Attaches a shipped .mdf file as a new database, named after the file unless another name is
    /// given.
    /// </summary>
    public class FileMdf
    {
        /* ******** PUBLIC METHODS *********** */

        public FileMdf(string mdfPath, DbServer destServer)
        {
            SourceMdfPath = mdfPath;
            DestServer = destServer;
        }
        
        public void Install()
        {
            this.Install(DbName);
        }
        
        /// <summary>
        /// Refuses to run if either the target file or the database already exists, so nothing is
        /// ever overwritten.
        /// </summary>
        public void Install(string destDbName)
        {
            // Construct full path to the destination MDF
            string destMdfPath = DestServer.DbDataDirPath + "\\" + destDbName + ".mdf";
            
            // Perform destination checks
            if (DestServer.MdfExists(destDbName))
            {
                throw new DataException("The MDF " + destMdfPath + " already exists.");
            }
            
            if (DestServer.DbExists(destDbName))
            {
                throw new DataException("The MidaNia Database '" + destDbName + "' already exists.");
            }
            
            // Copy the MDF to its final destination under the destination DB name.
            File.Copy(SourceMdfPath, destMdfPath);

            // CreateMdf may fail if the file to be copied is read-only.
            File.SetAttributes(destMdfPath, FileAttributes.Archive);

            // Connect to the server, where CreateDb will be called
            SqlConnection connection = new SqlConnection(DestServer.ConnectionString);
            // The connection is never closed or disposed here.
            connection.Open();

            // Create DB from file
            string sql;
            // "]" is doubled inside the name and "'" is doubled inside the path, so both are
            // quoted literally in the SQL.
            sql = "CREATE DATABASE [" + destDbName.Replace("]", "]]") + "] ON (FILENAME = '" + destMdfPath.Replace("'", "''") + "') FOR ATTACH";
            SqlCommand command = new SqlCommand(sql, connection);
            
            // Give task a long time.
            command.CommandTimeout = 300;
            command.ExecuteNonQuery();
        }
        
        public string DbName
        {
            get
            {
                string dbName = "";
                
                // This removes the folder name and extension from the full MDF path, which gives us
                // the database name
                dbName = Path.GetFileNameWithoutExtension(SourceMdfPath);
                
                return dbName;
            }
        }
        
        /* Private members */
        
        private DbServer DestServer;
        private string SourceMdfPath;
    }
}
