using System;
using System.Reflection;
using System.IO;
using System.Data.SqlClient;
using MidaNia.Properties;

namespace MidaNia.Data.Install
{
    public class EmbeddedMdf
    {
        #region Private Members
        DbServer DestServer;
        string MdfName;
        #endregion

        #region Public Methods
        public EmbeddedMdf(string mdfName, DbServer destServer)
        {
            MdfName = mdfName;
            DestServer = destServer;
        }

        /// <summary>
        /// See if the destiniation produced by installing the Mdf already exists
        /// </summary>
        public bool DestMdfExists
        {
            get
            {
                bool bRet = false;
                string destPath;
                destPath = DestServer.DbDataDirPath + "\\" + MdfName;
                FileInfo mdfFile = new System.IO.FileInfo(destPath);
                bRet = mdfFile.Exists;
                return bRet;
            }
        }

        public void Install()
        {
            // get the path of the server we're installing onto
            string destPath;
            destPath = DestServer.DbDataDirPath + "\\" + MdfName;

            // Refuses to overwrite an existing MDF so that a database file already in place is not
            // replaced.
            if (DestMdfExists)
            {
                throw new DataException("The MDF " + destPath + " already exists.");
            }

            // extract the mdf to the destination path
            ExtractToDisk(destPath);

            // conenct to server and attach database
            // this should be a process that stays connected to the database, because we don't
            // want to release it to SQL server.
            SqlConnection conn = new SqlConnection(DestServer.ConnectionString);
            conn.Open();
            // The database name and file path are escaped for the bracket and quoted-string forms.
            string attachSQL = "CREATE DATABASE [" + DbName.Replace("]", "]]") + "] ON (FILENAME = '" + destPath.Replace("'", "''") + "') FOR ATTACH";

            SqlCommand attachCmd = new SqlCommand(attachSQL, conn);
            // A timeout of 300 seconds, because the attach was failing intermittently at the
            // 30-second default.
            attachCmd.CommandTimeout = 300; //This was failing intermittently at 30 seconds
            attachCmd.ExecuteNonQuery();


        }

        /// <summary>
        /// Named after the MDF file without its extension, so "Tools.mdf" attaches as "Tools".
        /// </summary>
        public String DbName
        {
            get
            {
                String DbName = "";
                DbName = Path.GetFileNameWithoutExtension(MdfName);
                return DbName;
            }
        }
        #endregion

        private void ExtractToDisk(string destPath)
        {
            Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            // The resource name has to match the embedded file exactly; if it is missing, the
            // stream is null and the read below throws.
            Stream file = thisExe.GetManifestResourceStream("TsAdmin.Data.Install." + MdfName);
            Stream outputStream = new System.IO.FileStream(destPath, System.IO.FileMode.Create, System.IO.FileAccess.Write);

            byte[] buffer = new Byte[4096];
            int bytesRead;
            while ((bytesRead = file.Read(buffer, 0, buffer.Length)) > 0)
            {
                outputStream.Write(buffer, 0, bytesRead);
            }

            outputStream.Close();
        }

    }


}
