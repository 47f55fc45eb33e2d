/*
 * Wraps one step of a machining sequence read through PDI calls. The main constructor pulls the
 * command description and the sequence image ID from PDI and stores the tool path. When that tool
 * path classifies as a tool change, it also scans the modifiers for the associative flag.
 * ToolchangeInstruction is built from an existing instance through the copy constructor, then
 * reads the tool name and position from the same tool path's modifiers.
 */
using System;
using PDINet;
using ValriRix;

namespace MidaTra.Obtavex
{
    [Serializable]
    public class SequenceInstruction
    {
       public int ID { get; set; }
       public Int16 SequenceID { get; set; }
       public Turret Turret { get; set; }
       public string Description { get; set; }
       public int ImageIndex { get; set; }
       public long TimeTicks { get; set; }

       internal tool_path Toolpath;

       private bool? _IsAssociativeToolChange = null;

       /// <summary>
       /// Computed on each read from the current Toolpath: a tool change when PDI.TOOLCHANGE
       /// accepts its ppmacro, or when the verb and ppmacro match the second tested pair, otherwise
       /// generic.
       /// </summary>
       public InstructionType Type
       {
           get
           {
               if (PDI.TOOLCHANGE(Toolpath.ppmacro) || (Toolpath.verb == 36 && Toolpath.ppmacro == 108))
                   return InstructionType.Toolchange;
               else
                   return InstructionType.Generic;
           }
       }

       //used in case it is a toolchange only.
       public bool? IsAssociativeToolChange
       {
           get
           {
               return _IsAssociativeToolChange;
           }
       }


        /// <summary>
        /// Copies every member, including the cached associative flag, so a derived instruction
        /// keeps what was read when the source was built.
        /// </summary>
        public SequenceInstruction(SequenceInstruction instruction)
        {
            ID = instruction.ID;
            SequenceID = instruction.SequenceID;
            Turret = instruction.Turret;
            Description = instruction.Description;
            ImageIndex = instruction.ImageIndex;
            Toolpath = instruction.Toolpath;
            TimeTicks = instruction.TimeTicks;
            _IsAssociativeToolChange = instruction._IsAssociativeToolChange;
        }

        /// <summary>
        /// TimeTicks is not set here and stays 0. Toolpath must be assigned before Type is read
        /// below, because Type is derived from it.
        /// </summary>
        public SequenceInstruction(int entity, Int16 sequenceIndex, Turret turret, tool_path tp)
        {
            string description;
            PDI.MC_Get_Command_Description(entity, out description);

            short imageIndex;
            PDI.MC_Get_Sequence_Info(SequenceInformation.IMAGE_ID, sequenceIndex, out imageIndex);

            ID = entity;
            SequenceID = sequenceIndex;
            Turret = turret;
            Description = description;
            ImageIndex = imageIndex;
            Toolpath = tp;

            if (Type == InstructionType.Toolchange)
            {
                short i = 0;
                mach_resp response;
                string responseString;
    
                //No se sabe porque, pero varios primeros modificadores son nulls cuando el ultimo 
                //es valido. Por eso puse como condicion de salida el success del MC_Get_Modifier_Info
                while(PDI.MC_Get_Modifier_Info(tp, out response, i, out responseString)!=0)
                {
                    // The first ASSOCIATIVE modifier decides the flag: true for use_flag 1, false
                    // otherwise. If the loop ends without one, the flag stays null.
                    if(response.mod_num == (UInt16)ModCode.ASSOCIATIVE)
                    {
                        _IsAssociativeToolChange = (response.use_flag == 1);
                        return;
                    }
                    i++;
                }
            }
        }
    }

    public class ToolchangeInstruction : SequenceInstruction
    {
        public string ToolName { get; set; }
        public int ToolPosition { get; set; }

        public ToolchangeInstruction(SequenceInstruction instruction)
            : base(instruction)
        {
            mach_resp response;
            string responseString;
            // Index 0 is queried only for its return value, which serves as the modifier count.
            // Modifiers are then read from 1 up to that count, and a later TOOLNAME or TOOLPOS
            // overwrites an earlier one.
            int numMods = PDI.MC_Get_Modifier_Info(instruction.Toolpath, out response, 0, out responseString);
            for (Int16 i = 1; i <= numMods; i++)
            {
                PDI.MC_Get_Modifier_Info(instruction.Toolpath, out response, i, out responseString);
                if (response.mod_num == (UInt16)ModCode.TOOLNAME)
                    ToolName = response.resp;
                else if (response.mod_num == (UInt16)ModCode.TOOLPOS)
                {
                    if (!string.IsNullOrWhiteSpace(response.resp))
                        ToolPosition = (int)response.resp.ToDouble(0d);
                }
            }
        }
    }
}
