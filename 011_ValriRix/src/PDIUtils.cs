using System.Collections.Generic;
using System.Windows.Media;
using PDINet;

namespace ValriRix
{
    /// <summary>
    /// Managed conveniences over the host's PDI calls (PDINet) that the workflow tools share:
    /// colour numbers, PCI variables, command modifier values, part units, entity lookup and CPL
    /// matrices. Every call needs the host.
    /// </summary>
    public static class PDIUtils
    {
        /// <summary>
        /// The RGB of a host colour number.
        /// </summary>
        public static Color GetColour(short colourNumber)
        {
            short red, green, blue;
            PDI.Find_RGB_From_Colour((Colour)colourNumber, out red, out green, out blue);
            return Color.FromRgb((byte)red, (byte)green, (byte)blue);
        }

        /// <summary>
        /// The host colour number nearest to the colour.
        /// </summary>
        public static short GetColourNumber(Color colour)
        {
            return PDI.Find_Colour_From_RGB(colour.R, colour.G, colour.B);
        }

        /// <summary>
        /// The text of a session PCI variable, or "" when it is not set.
        /// </summary>
        public static string GetPCIVariable(string name)
        {
            var variable = new param_var { name = name };
            if (!PDI.Read_PCI_Variable(ref variable) || variable.str == null)
                return "";
            return variable.str;
        }

        public static void SetPCIVariable(string name, string value)
        {
            PDI.Write_PCI_Variable(new param_var { name = name, str = value });
        }

        /// <summary>
        /// The current value of a modifier of a host command, or "" when the host gives none.
        /// </summary>
        public static string GetModifierValue(long command, short modifier)
        {
            string reply = "";
            PDI.Get_Mod_Value((int)command, modifier, ref reply);
            return reply ?? "";
        }

        /// <summary>
        /// A length in the current part's units, in millimetres: inch parts are scaled by 25.4.
        /// </summary>
        public static double GetValueInMillimetres(double value)
        {
            short metric;
            PDI.Get_Part_Info(Part_Information.PART_UNITS, out metric);
            return metric != 0 ? value : value * 25.4;
        }

        /// <summary>
        /// The numbers of the part's entities whose type is one of the keys. The entity header the
        /// host gives carries no subtype, so the subtype values do not narrow the match.
        /// </summary>
        public static int[] GetEntitiesByType(Dictionary<Entities, int> types)
        {
            var result = new List<int>();
            int count = PDI.Get_Num_Ents(Entities.ALL);
            for (int i = 1; i <= count; i++)
            {
                ehead header;
                if (PDI.Get_Header(i, out header) && types.ContainsKey((Entities)header.etype))
                    result.Add(i);
            }
            return result.ToArray();
        }

        /// <summary>
        /// The matrix of a CPL entity.
        /// </summary>
        public static matrix GetCPLMatrix(int cplEntity)
        {
            matrix mat = new matrix();
            ehead header;
            if (PDI.Get_Header(cplEntity, out header))
                PDI.Get_Matrix(header, ref mat);
            return mat;
        }
    }
}
