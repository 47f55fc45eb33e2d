/*
 * Classifies a machine by its integer ID, usually cast from PostProcessorTypes. Fixed ID ranges
 * decide whether it is mill, turn, wire or mill-turn. The display name comes from a static
 * dictionary keyed by the exact ID. Name works only for IDs present in that dictionary, while
 * DisciplineEnvironment answers for any ID.
 */
using System.Collections.Generic;
using MidaTra;
using System.Windows;
using PDINet;

namespace MidaTra
{
    public class MachineType
    {
        public int ID { get; set; }

        public string Name
        {
            // The indexer throws KeyNotFoundException for an ID with no entry, for example 6 or
            // 113, even though those IDs fall inside a known range.
            get { return dctPostProcessorTypeName[this.ID]; }
        }

        public bool IsMillTurn
        {
            get
            {
                // For example, 303 gives true, while 300 and 401 give false.
                return ((ID >= 301) && (ID <= 400));
            }
        }

        /// <summary>
        /// Gets the program mode.
        /// </summary>
        /// <value>The DisciplineEnvironment.</value>
        public DisciplineEnvironment DisciplineEnvironment
        {
            get
            {
                // The four ranges do not overlap, so the order of the checks does not change the
                // result.
                if ((ID >= 0) && (ID <= 100))
                {
                    //Mill
                    return DisciplineEnvironment.MILL;
                }
                if ((ID >= 101) && (ID <= 200))
                {
                    //Turn
                    return DisciplineEnvironment.TURN;
                }
                // Mill-turn machines report TURN here, so IsMillTurn is the only way to tell them
                // apart from plain lathes.
                if ((ID >= 301) && (ID <= 400))
                {
                    //Mill Turn
                    return DisciplineEnvironment.TURN;
                }
                if ((ID >= 201) && (ID <= 300))
                {
                    //Wire
                    return DisciplineEnvironment.WIRE;
                }
                // IDs outside 0–400, such as -1 or 500, fall back to MILL.
                return DisciplineEnvironment.MILL;
            }
        }
        /// <summary>
        /// Leaves ID at 0, which reads as the M3X name and the MILL discipline.
        /// </summary>
        public MachineType()
        {
        }

        public MachineType(PostProcessorTypes postType)
        {
            ID = (int)postType;
        }


        /// <summary>
        /// The keys are sparse and only partly in order (5 is listed after 1, and wire has just
        /// 201), so range membership does not guarantee a name.
        /// </summary>
        public static Dictionary<int, string> dctPostProcessorTypeName = new Dictionary<int, string>()
        {
            { 0,MidaTra.Properties.Resources.M3X},
            { 1,MidaTra.Properties.Resources.M4X},
            { 5,MidaTra.Properties.Resources.M5X},
            { 2,MidaTra.Properties.Resources.M5XTT},
            { 3,MidaTra.Properties.Resources.M5XHT},
            { 4,MidaTra.Properties.Resources.M5XHH},
            { 101,MidaTra.Properties.Resources.T2X},
            { 102,MidaTra.Properties.Resources.T2SS},
            { 105,MidaTra.Properties.Resources.T2CY},
            { 109,MidaTra.Properties.Resources.T2CYB},
            { 107,MidaTra.Properties.Resources.T2CYSS},
            { 111,MidaTra.Properties.Resources.T2CYBSS},
            { 103,MidaTra.Properties.Resources.T4X},
            { 104,MidaTra.Properties.Resources.T4SS},
            { 106,MidaTra.Properties.Resources.T4CY},
            { 110,MidaTra.Properties.Resources.T4CYB},
            { 108,MidaTra.Properties.Resources.T4CYSS},
            { 112,MidaTra.Properties.Resources.T4CYBSS},
            { 201,MidaTra.Properties.Resources.W4X},
            { 301,MidaTra.Properties.Resources.MT3X},
            { 302,MidaTra.Properties.Resources.MT4X},
            { 303,MidaTra.Properties.Resources.MT5XTT},
            { 304,MidaTra.Properties.Resources.MT5XHT},
        };
    }

}
