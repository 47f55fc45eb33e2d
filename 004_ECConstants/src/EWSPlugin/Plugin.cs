using System;
using ObtavexPluginFramework;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Windows.Forms;
using System.Diagnostics;

namespace EWSPlugin
{
    /// <summary>
    /// An abstract base class which wraps the Obtavex PCI and is implemented both by PCI and PDI.
    /// </summary>
    public abstract class IPCIWrapper
    {
        /// <summary>
        /// Initialisation function that should be called before any PCI/PDI operations.
        /// </summary>
        /// <returns>True if successful</returns>
        public abstract bool Init();

        /// <summary>
        /// Cleanup call to release any resources that have been used.  Should be called before
        /// the object is destroyed.
        /// </summary>
        public abstract void Cleanup();

        /// <summary>
        /// Sets the value of a text PCI/PDI variable.
        /// </summary>
        /// <param name="strName">The name of the variable to set</param>
        /// <param name="strVal">The value to be set</param>
        /// <returns>True if successful</returns>
        public abstract bool SetPCIVariable(string strName, string strVal);

        /// <summary>
        /// Gets the value of a text PCI/PDI variable
        /// </summary>
        /// <param name="strName">The name of the variable to get</param>
        /// <returns>The value of the variable</returns>
        public abstract string GetPCIVariable(string strName);

        /// <summary>
        /// Deletes a text PCI/PDI variable.
        /// </summary>
        /// <param name="strName">The name of the variable to delete</param>
        public abstract void DeletePCIVariable(string strName);

        /// <summary>
        /// General PCI/PDI command execution abstract function
        /// </summary>
        /// <param name="nVerb">PCI Verb to execute</param>
        /// <param name="nNoun">PCI Noun to execute</param>
        /// <param name="mods">A list of modifier structures for the command</param>
        /// <param name="dig_ents">A list of sketch IDs to execute the command on</param>
        /// <returns></returns>
        public abstract bool Exec(int nVerb, int nNoun, PCIMods mods = null, System.Collections.Generic.List<int> dig_ents = null);

        /// <summary>
        /// A structure which is used in the Exec function containing a list of modifier structures
        /// which should be applied along with the command
        /// </summary>
        public class PCIMods
        {
            /// <summary>
            /// A structure containing a command and a variable name.
            /// </summary>
            public class PCIMod
            {
                /// <summary>
                /// Values are stored as given with no check, so a null variable name is accepted
                /// here.
                /// </summary>
                public PCIMod(int nCmd, string strVar)
                {
                    m_nCmd = nCmd;
                    m_strVar = strVar;
                }

                /// <summary>
                /// The modifier command
                /// </summary>
                public int m_nCmd;

                /// <summary>
                /// The name of the variable to set the modifier to.
                /// </summary>
                public string m_strVar;
            };

            /// <summary>
            /// Constructor, adds a single modifier to the instance passed in the constructor
            /// </summary>
            /// <param name="nCmd">Command for the modifier</param>
            /// <param name="strVar">Name of the variable to set the modifier to</param>
            public PCIMods(int nCmd, string strVar)
            {
                // An instance always starts with exactly one modifier. Further ones are appended
                // to m_mods, and Exec applies them in that order.
                PCIMod mod = new PCIMod(nCmd, strVar);
                m_mods.Add(mod);
            }
	        
            /// <summary>
            /// The internal list of modifier commands to be added
            /// </summary>
            public System.Collections.Generic.List<PCIMod> m_mods = new System.Collections.Generic.List<PCIMod>();
        };
    };

    /// <summary>
    /// This class provides a set of functions to call the Obtavex PCI.
    /// </summary>
    class PCIWrapper : IPCIWrapper
    {
        /// <summary>
        /// Instance of the Obtavex PCI used for PCI operations
        /// </summary>
        private Obtavex.PCI m_pci;

        public override bool Init()
        {
            try
            {
                //Create the PCI using it's Guid
                System.Guid pciClsid = new System.Guid("CAC51EB4-EB8A-4946-8C6A-2A3510B78F20");

                // If no class is registered for this CLSID, CreateInstance throws and Init returns
                // false instead of passing the error on.
                System.Type t = System.Type.GetTypeFromCLSID(pciClsid);
                m_pci = (Obtavex.PCI)Activator.CreateInstance(t);
            }
            catch (Exception)
            {
                return false;
            }

            if (m_pci == null)
                return false;

            return true;
        }

        /// <summary>
        /// Cleanup.  Releases the PCI instance that was created.
        /// </summary>
        public override void Cleanup()
        {
            try
            {
                // ReleaseComObject drops the runtime wrapper's reference, but m_pci still points
                // at that wrapper, so no other member may be called after Cleanup.
                if (m_pci != null)
                    Marshal.ReleaseComObject(m_pci);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Sets the value of a PCI text variable in the Obtavex PCI.
        /// </summary>
        /// <param name="strName">The name of the variable to set</param>
        /// <param name="strVal">The value to be set</param>
        /// <returns></returns>
        public override bool SetPCIVariable(string strName, string strVal)
        {
            // Set the PCI variables
            try
            {
                // If Init was not called or failed, m_pci is null. The resulting
                // NullReferenceException is caught here and reported as false, and the same holds
                // for every other member that uses m_pci.
                m_pci.SetPCIVariable(strName, strVal);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets the value of a PCI text variable in the Obtavex PCI.
        /// </summary>
        /// <param name="strName">The name of the variable to get</param>
        /// <returns>The value of the variable requested</returns>
        public override string GetPCIVariable(string strName)
        {
            try
            {
                return m_pci.GetPCIVariable(strName);
            }
            catch (Exception)
            { }

            // This is reached only after an exception, so a caller cannot tell a failed read from
            // a variable whose text is empty.
            return "";
        }

        /// <summary>
        /// Deletes a PCI text variable in the Obtavex PCI.
        /// </summary>
        /// <param name="strName">The name of the variable to delete</param>
        public override void DeletePCIVariable(string strName)
        {
            try
            {
                // Failures are swallowed because this method has no way to report them.
                m_pci.Delete(strName);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// General PCI command execution function.  The PCI is used to execute the command based on the
        /// command parameters passed to the function.
        /// </summary>
        /// <param name="nVerb">The PCI verb for the command to execute</param>
        /// <param name="nNoun">The PCI noun for the command to execute</param>
        /// <param name="mods">Command modifiers to be applied to the command before execution</param>
        /// <param name="dig_ents">Sketch IDs which the command is to be applied to</param>
        /// <returns>True if successful</returns>
        public override bool Exec(int nVerb, int nNoun, PCIMods mods = null, System.Collections.Generic.List<int> dig_ents = null)
        {
            // The verb, the noun and each modifier command are cast to short without a check, so
            // values must lie in -32768..32767. For example, 40000 wraps to -25536.
            try
            {
                //Initialise the command using the verb and noun given
                long cmd = m_pci.InitCommand((short)nVerb, (short)nNoun);

                // Modifiers are cleared before the loop below sets the ones in mods, in list
                // order.
                m_pci.ClearMods(cmd);

                //If there are modifiers given to the function adj them to the command
                if (mods != null)
                {
                    foreach (PCIMods.PCIMod mod in mods.m_mods)
                    {
                        m_pci.SetModifier(cmd, (short)mod.m_nCmd, mod.m_strVar);
                    }
                }

                //Initialise the dig buffer for the command
                long dig_buf = m_pci.InitDigInfo();

                //If entities are to be added to dig_buf, add them via AddEntnoDig.
                if (dig_ents != null)
                {
                    foreach (int id in dig_ents)
                    {
                        // IDs are added in list order, and a repeated ID is added again rather
                        // than merged.
                        m_pci.AddEntnoDig(dig_buf, id, 0, 0);
                    }
                }

                // The finish call runs even when dig_ents is null or empty, so the buffer handed
                // to ExecCommand always ends with it.
                m_pci.AddFinishDig(dig_buf, ObtavexPlugin._FINISH);

                //Execute the command and clean up after ourselves
                short result = m_pci.ExecCommand(cmd, dig_buf);
                // The result of ExecCommand closes the command and, once the buffers are freed,
                // gives Exec's answer: as in the PDI wrapper, a zero result is a failure.
                m_pci.EndCommand(result);

                if (dig_buf != -1)
                    m_pci.FreeDigInfo(dig_buf);

                if (cmd != -1)
                    m_pci.FreeCommand(cmd);

                if (result == 0)
                    return false;
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
    };

    /// <summary>
    /// This class provides a set of functions to call the Obtavex PDI.  Most calls fail if the PDI
    /// hasn't previously been initialised, i.e. if 'Valid_Plugin' hasn't been called.
    /// </summary>
    class PDIWrapper : IPCIWrapper
    {

        public override bool Init()
        {
            // Success here means only that Valid_Plugin returned without throwing.
            try
            {
                //Validate that this is a valid plugin.  Fail if unsuccessful.
                PDINet.PDI.Valid_Plugin(EWSPluginEvents.GetName());
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Really don't do anything for a PDI wrapper
        /// </summary>
        public override void Cleanup()
        { }

        /// <summary>
        /// Sets the value of a PDI text variable in the Obtavex PDI.
        /// </summary>
        /// <param name="strName">The name of the variable to set</param>
        /// <param name="strVal">The value to set</param>
        /// <returns>True if successful</returns>
        public override bool SetPCIVariable(string strName, string strVal)
        {
            try
            {
                PDINet.param_var var = new PDINet.param_var();  //Set up a PDI parameter variable
                var.name = strName;
                var.str = strVal;
                // The PDI result is passed straight through, so false covers both a refused write
                // and an exception.
                return PDINet.PDI.Write_PCI_Variable(var);  //Write it to the PDI
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the value of a PDI text variable in the Obtavex PDI.
        /// </summary>
        /// <param name="strName">The name of the variable to get</param>
        /// <returns>The value of the requested variable</returns>
        public override string GetPCIVariable(string strName)
        {
            try
            {
                PDINet.param_var var = new PDINet.param_var();  //Create a PDI parameter variable
                var.name = strName;
                // var is passed by ref so that the call can fill in var.str.
                PDINet.PDI.Read_PCI_Variable(ref var);  //Read the PDI variable

                return var.str; //Return the value from the PDI variable
            }
            catch (Exception)
            { }

            return ""; //Return an empty string for failure
        }

        /// <summary>
        /// Deletes a PDI text variable in the Obtavex PCI.
        /// </summary>
        /// <param name="strName">The name of the variable to delete</param>
        public override void DeletePCIVariable(string strName)
        {
            try
            {
                PDINet.PDI.Delete_PCI_Variable(strName);  //Delete the variable from the PDI
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// General PDI command execution function.  The PDI is used to execute the command based on the
        /// command parameters passed to the function.
        /// </summary>
        /// <param name="nVerb">The PDI verb for the command to execute</param>
        /// <param name="nNoun">The PDI noun for the command to execute</param>
        /// <param name="mods">Command modifiers to be applied to the command before execution</param>
        /// <param name="dig_ents">Sketch IDs which the command is to be applied to</param>
        /// <returns>True if successful</returns>
        public override bool Exec(int nVerb, int nNoun, PCIMods mods = null, System.Collections.Generic.List<int> dig_ents = null)
        {
            try
            {
                // Creates a single command block for given activity and instances
                int cmdblock = PDINet.PDI.Init_PAMS_Command_SW(0, (short)nVerb, (short)nNoun);

                PDINet.PDI.Clear_PAMS_Mods(cmdblock);

                //If there are modifiers given to the function adj them to the command
                if (mods != null)
                {
                    foreach (PCIMods.PCIMod mod in mods.m_mods)
                    {
                        // As in the PCI wrapper, modifiers are cleared first and then set in list
                        // order, with each command cast to short.
                        PDINet.PDI.Set_Mod_Def_Value(cmdblock, (short)mod.m_nCmd, mod.m_strVar, true);
                    }
                }

                //Initialise the dig buffer for the command
                short dig_buf = PDINet.PDI.Init_Dig_Buffer();

                //If entities are to be added to dig_buf, add them via Add_EntNo_Buffer.
                if (dig_ents != null)
                {
                    foreach (int id in dig_ents)
                    {
                        // Every ID is added with DIR_NONE, in list order, and repeats are not
                        // merged.
                        PDINet.PDI.Add_EntNo_Buffer(dig_buf, id, PDINet.Direction.DIR_NONE);
                    }
                }

                //Execute the command
                int res = PDINet.PDI.Exec_Dig_Buffer_Command(cmdblock, dig_buf, false);

                //A non-zero result is reported as success
                if (res != 0)
                    return true;
            }
            catch (Exception)
            {
                return false;
            }

            // This is reached only when res is zero. An exception also gives false, so the caller
            // cannot tell the two cases apart.
            return false;
        }
    };

    /// <summary>
    /// The plugin stays locked for its whole lifetime: Start takes the lock, and the Ending handler
    /// added in the constructor releases it.
    /// </summary>
    public class EmbedEWSPlugin : ObtavexPlugin
    {
        /// <summary>
        /// This is static, so every instance shares one value, and outside code can only read it
        /// through EWSProcess.
        /// </summary>
        static Process m_ewsProcess;

        public static Process EWSProcess
        {
            get
            {
                return m_ewsProcess;
            }
        }

        //ObtavexPlugin interface implementation

        /// <summary>
        /// Constructor.  Used to add a 'Ending' EventHandler for the plugin.
        /// </summary>
        public EmbedEWSPlugin()
        {
            // Subscribing in the constructor puts the release handler in place before Start can
            // take the lock.
            Ending += EndPlugin;
        }

        /// <summary>
        /// The name of the plugin.
        /// </summary>
        public override string Name
        {
            get
            {
                return "EWS";
            }
        }
        
        /// <summary>
        /// Start function called by Obtavex when the plugin is loaded.  Locks the plugin.
        /// </summary>
        /// <returns></returns>
        public override bool Start()
        {
            LockPlugin();   //Lock out the plugin to prevent setup changes outside of plugin-recognised operations

            // Start always reports success, so loading never fails at this point.
            return true;
        }

        /// <summary>
        /// Closedown function.  Unlocks the plugin.
        /// </summary>
        /// <param name="Sender"></param>
        public void EndPlugin(ObtavexPlugin Sender)
        {
            // This pairs with LockPlugin in Start. Sender is not used.
            ReleasePlugin();    //Unlock the plugin
        }
    }
}
