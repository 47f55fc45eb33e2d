using System;
using System.Collections.Generic;
using System.IO;
using System.Data.SqlClient;
using MidaNia.Data.External.Translator.Heidenhain.Data;
using MidaNia.Data.External.Translator.Heidenhain.Properties;
using MidaNia.Data.External.Xml;
using HeidenhainDNCLib;

namespace MidaNia.Data.External.Translator.Heidenhain
{
    public class TranslatorMgr : ITranslator
    {
        public TranslatorMgr()
        {
            // HeidenhainDNCLib is a COM library. SetApartmentState only works before the thread
            // starts, so on a running thread it throws. The apartment the COM objects get is set
            // by the thread that hosts them. A thread that is already STA (TsAdmin's UI thread) is
            // left as it is.
            if (System.Threading.Thread.CurrentThread.GetApartmentState() != System.Threading.ApartmentState.STA)
                System.Threading.Thread.CurrentThread.TrySetApartmentState(System.Threading.ApartmentState.STA);
        }

        /// <summary>
        /// Invokes user input interface of DNC components.
        /// </summary>
        /// <returns></returns>
        public List<string> PromptForInputFiles()
        {

            List<string> inputFiles = new List<string>();
            string machineName = "";
            object o_machineName = machineName;
            try {
                JHMachineInProcess jh = new JHMachineInProcess();
                // The DNC configuration dialog may change the machine name in o_machineName. An
                // empty result adds no entry, and any failure is reported as the library being
                // unavailable.
                jh.ConfigureConnection(DNC_CONFIGURE_MODE.DNC_CONFIGURE_MODE_ALL, ref o_machineName);
                machineName = (string)o_machineName;
                if (machineName.Length > 0)
                {
                    inputFiles.Add(machineName);
                }
            }
            catch (Exception) {
                throw new TranslatorException(Resources.TS_UI_HEIDENHAIN_LIBRARY_NOT_AVAILABLE);
            }
            return inputFiles;
        }

        public List<string> ProbeForInputFiles(string path){
            List<string> inputFiles = new List<string>();
            try {
                JHMachineInProcess jhMachineInProcess = new JHMachineInProcess();
                // This connects and then disconnects only to see if the path is a reachable
                // machine. An unreachable path gives an empty list, not an exception.
                jhMachineInProcess.Connect(path);
                jhMachineInProcess.Disconnect();
                inputFiles.Add(path);
            }
            catch(Exception){
            }
            return inputFiles;
        }
        /// <summary>
        /// Converts the Heidenhain tool data to Midania tool data in XML.
        /// </summary>
        /// <param name="inputFiles"></param>
        /// <param name="toolingUnits"></param>
        /// <param name="machineTool"></param>
        /// <param name="holderType"></param>
        /// <param name="connection"></param>
        /// <returns></returns>
        public Stream ConvertToXml(List<string> inputFiles, ToolingUnits toolingUnits, string machineTool, string holderType, SqlConnection connection)
        {
            Stream xmlOutputStream = null;
            if (inputFiles.Count != Constants.TRMK_NUM_INPUT_FILES)
            {
                throw new TranslatorException ("The incorrect number of input files were specified.");
            }
            // The single input entry is a DNC machine name, not a file path.
            string machineName = inputFiles[0];
            // First, get Heidenhain tool table information via DNC
            // attempt to establish connection to specified machine name
            JHMachineInProcess jh;
            try {
                jh = new JHMachineInProcess();
            }
            catch (Exception) {
                throw new TranslatorException(Resources.TS_UI_HEIDENHAIN_LIBRARY_NOT_AVAILABLE);
            }
            try {
                jh.Connect( machineName );
            }
            catch (Exception) {
                throw new TranslatorException(string.Format(Resources.TS_UI_HEIDENHAIN_MACHINE_INACCESSIBLE, machineName));
            }
            // object which controls access to tool table via DNC
            Array columns = null;
            Array positions = null;
            Array lines = null;
            try
            {
                TNCTable tncTable = (TNCTable)jh.GetInterface(DNC_INTERFACE_OBJECT.DNC_INTERFACE_TNCTABLE);
                string tableName = ToolDataConstants.HH_TOOL_TABLE_PATH;
                tncTable.GetTableInfo(tableName, ref columns, ref positions);
                // The filter "WHERE T >= 0" asks for every row with a non-negative tool number T.
                tncTable.ReceiveTableLines(tableName, "WHERE T >= 0", ref lines);
            }
            catch (Exception)
            {
                throw new TranslatorException(string.Format(Resources.TS_UI_HEIDENHAIN_MACHINE_INACCESSIBLE, machineName));
            }
            finally
            {
                jh.Disconnect();
            }

            // Pass the information to the tool object which will parse the rows and columns
            Data.ToolReader toolReader = new Data.ToolReader((string[])columns, (int[])positions, (string[])lines, toolingUnits, machineTool, holderType);
            ToolingData toolingData = toolReader.ParseData();

            // Produce XML of tool reader output
            TsToolXmlDataMgr toolXmlDataMgr = new TsToolXmlDataMgr();
            toolXmlDataMgr.SetToolingData( toolingData.Tools );
            Stream hhXmlStream = toolXmlDataMgr.Serialize();
            // The converter reads the stream from its start.
            hhXmlStream.Seek(0, SeekOrigin.Begin);

            // Convert Heidenhain format XML to MidaNia XML and text (UCF)
            Data.ToolDataConverter toolDataConv = new Data.ToolDataConverter(hhXmlStream);
            xmlOutputStream = toolDataConv.ConvertToMidaNiaXml(connection);
            return xmlOutputStream;
        }

        /// <summary>
        /// Returns Heidenhain resources to display in MidaNia GUI.
        /// </summary>
        /// <param name="resourceItem"></param>
        /// <returns></returns>
        public object GetResource(TranslatorResources resourceItem)
        {
            object retItem = null;
            if (resourceItem == TranslatorResources.Icon)
            {
                retItem = MidaNia.Data.External.Translator.Heidenhain.Properties.Resources.Tooling_ICON_padded_32_n_p;
            }
            else if (resourceItem == TranslatorResources.AppletName)
            {
                retItem = MidaNia.Data.External.Translator.Heidenhain.Properties.Resources.TS_UI_APPLET_NAME;
            }
            else if (resourceItem == TranslatorResources.DialogTitle)
            {
                retItem = MidaNia.Data.External.Translator.Heidenhain.Properties.Resources.TS_UI_SELECT_INPUT_FILE;
            } else if (resourceItem == TranslatorResources.Kits_Name_Exists) {
                retItem = MidaNia.Data.External.Translator.Heidenhain.Properties.Resources.TS_UI_KIT_NAME_EXISTS;
            }
            return retItem;
        }

    }

}
