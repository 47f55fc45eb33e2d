using System;
using System.Collections.Specialized;
using System.Reflection;
using System.Data.SqlClient;
using System.IO;

namespace MidaNia.Data
{
    /// <summary>
    /// Runs a SQL script stored as a resource in this assembly, batch by batch at each GO line,
    /// after substituting the "$(name)" parameters.
    /// </summary>
    public class EmbeddedSqlRunner
    {
        /* ********************** PUBLIC MEMBERS ********************** */
        
        public EmbeddedSqlRunner(string scriptName, SqlConnection dbConnection)
        {
            this.ScriptName = scriptName;
            this.DbConnection = dbConnection;
        }
        
        [System.ComponentModel.Description("Occurs when a section of a script is executed.")]
        [System.ComponentModel.Category("Behaviour")]
        public event SqlRunnerEventHandler ScriptProgress;
        
        public void SetParameter(string paramName, string paramVal)
        {
            // NameValueCollection.Add appends, so a repeated name gives Get a comma-joined value
            // such as "a,b".
            ParamValsMap.Add(paramName, paramVal);
        }
        
        public void Run()
        {
            // Load the SQL script
            Assembly thisExe;
            thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            // The resource name is resolved relative to this class's namespace. A missing resource
            // returns null, and the StreamReader then throws.
            Stream scriptStream = thisExe.GetManifestResourceStream(this.GetType(), ScriptName);
            
            StreamReader scriptReader = new StreamReader(scriptStream);
                        
            // Now break it up into GO-based chunks
            SqlCommand sqlCommand = new SqlCommand("", DbConnection);
            sqlCommand.CommandTimeout = 300;  // Large timeout for the initial install
            
            bool fillerFilled;
            fillerFilled = true;
            
            string fillerLiner;
            fillerLiner = "";
            
            while (fillerFilled)
            {
                string linebuf = scriptReader.ReadLine();
                
                if (null != linebuf)
                {
                    // The check is case-sensitive and uses a prefix, so "go" is kept as SQL while
                    // "GOTO" or "GO55" ends a batch.
                    if (!linebuf.StartsWith("GO"))
                    {
                       // Test for parameters and if we find one, do substitution.  We do this on a line-by-line basis because
                       // that seems easier than trying to do a substitution on the entire giant stream of SQL goop.
                       // We look for the '$(' string and if we find '$(key)', we'll replace that sequence with the
                       // value that's mapped to 'key'.
                       foreach (string key in ParamValsMap.AllKeys)
                       {                                                          
                            if (linebuf.Contains("$(" + key + ")"))
                            {
                                string val = this.ParamValsMap.Get(key);
                                // Values are inserted verbatim and not quoted. With key=db and
                                // value=Tools, "USE $(db)" becomes "USE Tools".
                                linebuf = linebuf.Replace("$(" + key + ")", val);
                            }
                        }
                        
                        fillerLiner += linebuf + "\n";
                    }
                    else  // go marker found
                    {
                        sqlCommand.CommandText = fillerLiner;
                        // An empty batch, such as two GO lines in a row, is still sent.
                        sqlCommand.ExecuteNonQuery();
                        fillerLiner = "";
                        
                        // Note that GO is included as a prefix, e.g.: "GO55" is treated as a GO marker.  We don't
                        // allow specifying copies in this manner, though.
                        if (this.ScriptProgress != null)
                        {
                            this.ScriptProgress(this, new EventArgs());
                        }
                    }
                }
                else
                {
                    // Text after the last GO is never executed, so every script must end with a GO
                    // line.
                    fillerFilled = false;
                }
            }
        }
        
        /* ********************** PRIVATE MEMBERS ********************** */
        
        private string ScriptName;
        private SqlConnection DbConnection;
        
        // Maps script parameter names to the values substituted for "$(name)" in the script.
        private NameValueCollection ParamValsMap = new NameValueCollection();
    }
    
    public class DataProgressEventArgs : EventArgs
    {
        private string progressMessage = "";
        
        public DataProgressEventArgs(string progressMessage)
        {
            this.progressMessage = progressMessage;
        }
        
        public string ProgressMessage
        {
            get { return progressMessage; }
        }
    }
}
