// Stand-in for the host's PCI COM server (coclass PCI, CLSID CAC51EB4-EB8A-4946-8C6A-2A3510B78F20)
// and its interface IPCI, with only the members the plug-ins call. The real server lives in the
// host; this one hands each call on to the host's PDI interface (PDINet), so it works on whatever
// serves PDI: the host itself, or the host stand-in.
using PDINet;

namespace Obtavex
{
    public interface IPCI
    {
        void SetPCIVariable(string name, string value);
        string GetPCIVariable(string name);
        void Delete(string name);
        long InitCommand(short verb, short noun);
        void ClearMods(long command);
        void SetModifier(long command, short modifier, string value);
        void GetModifier(long command, short modifier, string variableName);
        string GetModifierList(long command, short modifier);
        int GetModifierState(long command, short modifier, int what);
        short ExecCommand(long command, long digInfo);
        void EndCommand(short result);
        void FreeCommand(long command);
        long InitDigInfo();
        void AddEntnoDig(long digInfo, int entno, int mode, int direction);
        void AddFreeDig(long digInfo, string coordinates);
        void AddFinishDig(long digInfo, short finish);
        void FreeDigInfo(long digInfo);
    }

    public class PCI : IPCI
    {
        const short DIG_COORDSTR = 11;
        const short FREEDIG = 241;

        public void SetPCIVariable(string name, string value)
        {
            PDI.Write_PCI_Variable(new param_var { name = name, str = value });
        }

        public string GetPCIVariable(string name)
        {
            var variable = new param_var { name = name };
            PDI.Read_PCI_Variable(ref variable);
            return variable.str;
        }

        public void Delete(string name)
        {
            PDI.Delete_PCI_Variable(name);
        }

        /// <summary>
        /// Returns the command handle, -1 when the host could not create the command.
        /// </summary>
        public long InitCommand(short verb, short noun)
        {
            int command = PDI.Init_PAMS_Command_SW(0, verb, noun);
            return command > 0 ? command : -1;
        }

        public void ClearMods(long command)
        {
            PDI.Clear_PAMS_Mods((int)command);
        }

        public void SetModifier(long command, short modifier, string value)
        {
            PDI.Set_Mod_Def_Value((int)command, modifier, value, true);
        }

        /// <summary>
        /// Writes the modifier's value into the named PCI variable.
        /// </summary>
        public void GetModifier(long command, short modifier, string variableName)
        {
            string value = "";
            PDI.Get_Mod_Value((int)command, modifier, ref value);
            SetPCIVariable(variableName, value);
        }

        /// <summary>
        /// The list is the modifier's text, "^a^b..."; empty when the command has no such modifier.
        /// </summary>
        public string GetModifierList(long command, short modifier)
        {
            string value = "";
            return PDI.Get_Mod_Value((int)command, modifier, ref value) ? value : "";
        }

        /// <summary>
        /// 1 (enabled) for a modifier the command holds, otherwise 0.
        /// </summary>
        public int GetModifierState(long command, short modifier, int what)
        {
            string value = "";
            return PDI.Get_Mod_Value((int)command, modifier, ref value) ? 1 : 0;
        }

        /// <summary>
        /// A dig buffer of -1 executes the command with its modifiers only.
        /// </summary>
        public short ExecCommand(long command, long digInfo)
        {
            if (digInfo == -1)
                return PDI.Execute_PAMS_Command((int)command);
            return PDI.Exec_Dig_Buffer_Command((int)command, (short)digInfo, false);
        }

        public void EndCommand(short result)
        {
            PDI.End_PAMS_Command(result);
        }

        /// <summary>
        /// PAMS command handles are released by the host itself.
        /// </summary>
        public void FreeCommand(long command)
        {
        }

        public long InitDigInfo()
        {
            return PDI.Init_Dig_Buffer();
        }

        public void AddEntnoDig(long digInfo, int entno, int mode, int direction)
        {
            PDI.Add_EntNo_Buffer((short)digInfo, entno, (Direction)direction);
        }

        public void AddFreeDig(long digInfo, string coordinates)
        {
            PDI.Add_String_Buffer((short)digInfo, 1, DIG_COORDSTR, coordinates, FREEDIG);
        }

        public void AddFinishDig(long digInfo, short finish)
        {
            PDI.Add_Finish_Buffer((short)digInfo, (EndCode)finish);
        }

        public void FreeDigInfo(long digInfo)
        {
            PDI.Close_Dig_Buffer((short)digInfo);
        }
    }
}
