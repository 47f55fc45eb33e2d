using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using C5;

namespace MidaNia.Data
{
    /// <summary>
    /// Rewrites bad values in an Access file in place: infinite doubles become null and string
    /// fields are escaped. Fields are registered per table with AddStringField/AddDoubleField, and
    /// every such table needs SetPrimaryKeys before Process runs.
    /// </summary>
    public class MdbPreprocessor
    {
        /* ******** PUBLIC METHODS *********** */

        public MdbPreprocessor(string mdbPath)
        {
            // The checks run in order: the file must exist, must end in .mdb, and must open
            // through the Jet provider. MdbPath is only set once all three have passed.
            FileInfo fileInfo = new FileInfo(mdbPath);

            if (!fileInfo.Exists)
            {
                throw new FileNotFoundException("", mdbPath);
            }
            
            // The check ignores case, so "TOOLS.MDB" is accepted.
            if (".mdb" != fileInfo.Extension.ToLower())
            {
                throw new Exception("Supplied database does not have the .MDB file extension: " +
                                    mdbPath + ".");
            }

            // Try connecting to the database to make sure it's ok.
            try
            {
                OleDbConnection database = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + mdbPath + ";");
                database.Open();
                database.Close();
            }
            catch (Exception e)
            {
                // The provider's own message is kept, but its exception type and stack trace are
                // lost.
                throw new Exception("Cannot open database: " + mdbPath + ": Error: " + e.Message);
            }

            MdbPath = mdbPath;
        }

        /// <summary>
        /// Passed straight to DataUtils.TsEscapeString for every string field. Set it before
        /// Process, because the field is otherwise left null.
        /// </summary>
        public string CharsToBeEscaped
        {
            set { charsToBeEscaped = value; }
        }

        /// <summary>
        /// Calling this twice for the same field adds two entries, and the field then appears twice
        /// in the UPDATE SET clause.
        /// </summary>
        public void AddStringField(string tableName, string fieldName)
        {
            if (FieldsToProcess.Contains(tableName))
            {
                FieldsToProcess[tableName].Add(new Rec<string, FieldType>(fieldName, FieldType.MDBPP_STRING_FIELD));
            }
            else
            {
                IList<Rec<string, FieldType>> nameList = new C5.LinkedList<Rec<string, FieldType>>();
                nameList.Add(new Rec<string, FieldType>(fieldName, FieldType.MDBPP_STRING_FIELD));
                FieldsToProcess.Add(tableName, nameList);
            }
        }

        public void AddDoubleField(string tableName, string fieldName)
        {
            if (FieldsToProcess.Contains(tableName))
            {
                FieldsToProcess[tableName].Add(new Rec<string, FieldType>(fieldName, FieldType.MDBPP_DOUBLE_FIELD));
            }
            else
            {
                IList<Rec<string, FieldType>> nameList = new C5.LinkedList<Rec<string, FieldType>>();
                nameList.Add(new Rec<string, FieldType>(fieldName, FieldType.MDBPP_DOUBLE_FIELD));
                FieldsToProcess.Add(tableName, nameList);
            }
        }

        /// <summary>
        /// A table given twice makes the dictionary Add throw, so each table may be keyed only
        /// once. The order of the fields here is the order of the WHERE parameters.
        /// </summary>
        public void SetPrimaryKeys(string tableName, string[] primaryKeyFields)
        {
            IList<string> primaryKeyList = new C5.LinkedList<string>();
            foreach (string fieldName in primaryKeyFields)
            {
                primaryKeyList.Add(fieldName);
            }

            // Update the primary key data structure
            PrimaryKeys.Add(tableName, primaryKeyList);
        }

        /// <summary>
        /// Tables are handled one by one. The first failing table aborts the run, and tables
        /// already updated stay changed. The connection is not closed on that path.
        /// </summary>
        public void Process()
        {
            // Open a connection (which we'll just leave alive for the duration) to the data source
            OleDbConnection database = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + MdbPath + ";");
            database.Open();

            // Process each table we've been given
            foreach (KeyValuePair<string, IList<Rec<string, FieldType>>> e in FieldsToProcess)
            {
                try
                {
                    // By default we select all fields on the table
                    OleDbDataAdapter dataAdapter = new OleDbDataAdapter("SELECT * FROM [" + e.Key + "]", database);
                    DataTable table = new DataTable();

                    // Fetch all of the table rows
                    dataAdapter.Fill(table);

                    // "Setup" means we tell the data adapter what Update SQL to use
                    SetupTable(database, dataAdapter, table, e.Key, e.Value);

                    // Go through each row, fix it up and update the database as we go
                    ProcessTable(dataAdapter, table, e.Value);
                }
                catch (Exception ex)
                {
                    // Only the message text of the inner exception survives.
                    throw new Exception("Unable to process MDB:\n    An error occurred while processing the '" + e.Key + "' table:\n    " + ex.Message);
                }
            }

            // Close the data source connection
            database.Close();
        }


        /* ******** PRIVATE MEMBERS *********** */

        private string MdbPath;
        private string charsToBeEscaped;
        
        // The key is the table name, and the val is a set of Recs, which we can interpret as field name, and field type
        private IDictionary<string, IList<Rec<string, FieldType>>> FieldsToProcess = new HashDictionary<string, IList<Rec<string, FieldType>>>();

        // There is an entry here for each of the tables found in FieldsToProcess.  The entry is a list of fields that
        // constitute a primary key.  We must have this information ahead of time (which this class can't get by itself)
        // because the OLE DB provider does not return primary key information.
        private IDictionary<string, IList<string>> PrimaryKeys = new HashDictionary<string, IList<string>>();

        // We define our own enumeration that matches the data types in the target database.  This is different from
        // the enumeration in OLE DB, for instance.
        private enum FieldType
        {
            MDBPP_STRING_FIELD,
            MDBPP_DOUBLE_FIELD
        }

        // Call both of these after filling a dataset, typically.  "Setup" must be called before "Process".
        private void SetupTable(OleDbConnection database, OleDbDataAdapter dataAdapter, DataTable table, string tableName, IList<Rec<string, FieldType>> fieldList)
        {
            // This table is of the form  "UPDATE table SET field=? WHERE primary_key=?", 
            // so we have as many parameters as there are fields we care about, plus as many as there are primary key fields.
            string updateSql;
            // Both names are placed inside brackets with no escaping, so a name containing "]"
            // breaks the SQL.
            updateSql = "UPDATE [" + tableName + "] SET ";

            string setClause = "";
            OleDbCommand command = new OleDbCommand();

            foreach (Rec<string, FieldType> field in fieldList)
            {
                if (setClause.Length > 0)
                {
                    setClause += ", ";
                }
                setClause += "[" + field.X1 + "] = ?";

                // Create the parameters in the SetClause
                OleDbParameter parm;
                // Any type that is not a string field is bound as Double.
                if (FieldType.MDBPP_STRING_FIELD == field.X2)
                {
                    // OleDb parameters are positional, so the order of Parameters.Add has to match
                    // the order of the "?" marks: SET fields first, then key fields.
                    parm = command.Parameters.Add("@" + field.X1, OleDbType.VarWChar);
                    parm.SourceColumn = field.X1;
                }
                else
                {
                    parm = command.Parameters.Add("@" + field.X1, OleDbType.Double);
                    parm.SourceColumn = field.X1;
                }
            }

            updateSql += setClause;

            // Now the WHERE clause
            IList<string> primaryKeys = PrimaryKeys[tableName];

            string whereClause = "";
            foreach (string field in primaryKeys)
            {
                if (whereClause.Length > 0)
                {
                    whereClause += " AND ";
                }
                whereClause += "[" + field + "] = ?";

                OleDbType primaryKeyType;

                // Create the parameters in the WHERE clause
                // Because we're relying on the field name to have the DataType for the table, this means the Commit needs to be done
                // for each row, and each table independently.
                TypeCode fieldType = Type.GetTypeCode(table.Columns[field].DataType);
                if (TypeCode.String == fieldType)
                {
                    primaryKeyType = OleDbType.VarWChar;
                }
                else if (TypeCode.Int16 == fieldType)
                {
                    // An Int16 key is bound as BigInt, which is a wider type that holds every
                    // Int16 value.
                    primaryKeyType = OleDbType.BigInt;
                }
                else
                {
                    throw new Exception("Unknown type: " + fieldType + " for field: " + field + " in table: " + tableName);
                }

                OleDbParameter parm = command.Parameters.Add(field, primaryKeyType);
                parm.SourceColumn = field;
                
                // Need to set this or else the UPDATE will fail.  This tells the adapter to use the OLD field values in the
                // "WHERE" clause.
                parm.SourceVersion = DataRowVersion.Original;
            }

            updateSql += " WHERE " + whereClause;

            command.CommandText = updateSql;
            command.Connection = database;

            dataAdapter.UpdateCommand = command;
        }

        // Go through this table's contents and fix all of the data we deem bad
        private void ProcessTable(OleDbDataAdapter dataAdapter, DataTable table, IList<Rec<string, FieldType>> fields)
        {
            // Columns that are not registered are never touched, and null values are skipped.
            foreach (DataRow row in table.Rows)
            {
                bool dataChanged = false;

                // For each row, look for bad data and fix it
                foreach (Rec<string, FieldType> field in fields)
                {
                    if (!row.IsNull(field.X1))
                    {
                        if (field.X2 == FieldType.MDBPP_DOUBLE_FIELD)
                        {
                            // The flag is overwritten on each field rather than accumulated.
                            // Because Update runs inside the field loop, each change is still
                            // written out.
                            dataChanged = ProcessDoubleField(field.X1, row);
                        }
                        else
                        {
                            // String handling
                            dataChanged = ProcessStringField(field.X1, row);
                        }

                        // Any changes to the row are updated now that we're done with it
                        if (dataChanged)
                        {
                            // This updates the whole table, but only rows still marked Modified
                            // are sent. Rows written earlier were accepted and are skipped.
                            dataAdapter.Update(table);
                        }
                    }
                }
            }
        }

        private bool ProcessDoubleField(string fieldName, DataRow row)
        {
            bool dataChanged = false;

            // Infinite values (like 1.#INF) are something Access chokes on, and which later cause other
            // problems, so such a value is cleared to null.
            double fieldVal = (double)row[fieldName];
            // Both +Inf and -Inf are cleared. NaN and finite values are kept.
            if (Double.IsInfinity(fieldVal))
            {
                row[fieldName] = DBNull.Value;
                dataChanged = true;
            }

            return dataChanged;
        }

        private bool ProcessStringField(string fieldName, DataRow row)
        {
            bool dataChanged = false;

            // This string should be trimmed and any unprintable characters changed into a unicode escape sequence
            string tempData = (string)row[fieldName];

            Rec<bool, string> escapedStr = DataUtils.TsEscapeString(tempData, charsToBeEscaped);

            // X1 reports whether escaping changed the text, and X2 holds the new text.
            if (escapedStr.X1)
            {
                row[fieldName] = escapedStr.X2;
                dataChanged = true;
            }

            return dataChanged;
        }
    }
}
