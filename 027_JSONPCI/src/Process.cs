using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;


namespace JSONPCI
{
    public class Process
    {
        [JsonProperty(PropertyName = "Name", Order = 1, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "Commands", Required = Required.Always, Order = 2, ItemTypeNameHandling = TypeNameHandling.All)]
        public List<Command> Commands { get; set; }
    
        public Process()
        {
            Commands = new List<Command>();
        }

        /*Method used to instantiate a new Process object.  THIS SHOULD ONLY BE INVOKED BY NX_Process.dll*/
        public static void CreateProcess()
        {
            CurrentProcess = new Process();
        }

        /*Method used to create a new Command object if do not specify a command mask (Since PCI only used for Wires)  THIS SHOULD ONLY BE INVOKED BY NX_Process.dll  */
        public static void AddCommandToProcess(string commandName, Int16 verb, Int16 name)
        {
            Command.InitCommand(commandName, verb, name);
        }


        /*Method used to create a new Command object   THIS SHOULD ONLY BE INVOKED BY NX_Process.dll  */
        public static void AddCommandToProcess(string commandName, short verb, short name, string maskName)
        {
            Command.InitCommand(commandName, verb, name, maskName);
        }

        /*Method used to create a new ModifierDefinition object and place it in the modifiers list for the current command   THIS SHOULD ONLY BE INVOKED BY NX_Process.dll  */
        public static void AddModifierDefinition(string id, string name, string type, string defaultValue, string[] supportedValues, bool midaniaFilter)
        { 
            Command.AddModifierDefinition(Convert.ToInt16(id), name, Convert.ToUInt32(type), defaultValue, supportedValues, midaniaFilter);
        }

        //Method used to create a new ModifierDefinition object and place it in the modifiers list for the current command   THIS SHOULD ONLY BE INVOKED BY NX_Process.dll
        public static void AddModifierDefinition(string id, string name, string type, string defaultValue, string[] supportedValues)
        {
            Command.AddModifierDefinition(Convert.ToInt16(id), name, Convert.ToUInt32(type), defaultValue, supportedValues, null);
        }

        /*Method used to create a new PickDefinition object and place it in the picks list for the current command   THIS SHOULD ONLY BE INVOKED BY NX_Process.dll  */
        public static void AddGenericPick(string pickType)
        {
            Command.AddGenericPick(Convert.ToInt16(pickType));
        }

        //Method used to add the current Command to the current Process.  THIS SHOULD ONLY BE INVOKED BY NX_Process.dll
        public static void FinishCommandDefinition()
        {
            if (CurrentProcess == null)
                return;

            if (CurrentProcess.Commands == null)
                return;

            CurrentProcess.Commands.Add(Command.CurrentCommand);
        }

        /*Method used to write the current Process to a script file and clear it.  THIS SHOULD ONLY BE INVOKED BY NX_Process.dll   */
        public static void SaveProcessJSONToFile(string fileName)
        {
            if (CurrentProcess == null)
                return;
            
            string newFileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName)  + "_JSON.js");
            
            FileStream scriptFile = new FileStream(newFileName, FileMode.Create);
            StreamWriter stm = new StreamWriter(scriptFile);
            
            stm.WriteLine("var " + Properties.Resources.RECORDED_PROCESS_VARIABLE + " = ");
            stm.WriteLine(JsonConvert.SerializeObject(CurrentProcess, Formatting.Indented));
            stm.WriteLine("");
            stm.WriteLine("ExecuteProcessJSON(JSON.stringify(" + Properties.Resources.RECORDED_PROCESS_VARIABLE + "));");
            stm.WriteLine("");
            stm.Close();
            scriptFile.Close();
            
            CurrentProcess = null;
        }

        public static Process Deserialize(string processJSON)
        {
            try
            {
                return JsonConvert.DeserializeObject<Process>(processJSON);
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception");
                return new Process();
            }

        }

        public static string SerializeProcesses(List<Process> processes)
        {
            return JsonConvert.SerializeObject(processes, Formatting.Indented);
        }

        public string Serialize()
        {
                return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        static Process CurrentProcess; 
    }


}
