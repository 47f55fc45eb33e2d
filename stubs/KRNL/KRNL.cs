// STAND-IN for the host kernel's chart structures (the native KRNL headers of the CAM host), not
// their real layout: plain unmanaged structs with only what the strategy-to-JavaScript converter
// (028_part, RBMJSConverter) reads, so a strategy chart can be built in memory and converted here.
namespace KRNL {
    public static class TimDefs {
        /// <summary>Number of blocks a strategy chart holds; block indices run 0..MAX_ARRAY-1.</summary>
        public const int MAX_ARRAY = 64;
    }

    public enum BlockType {
        Start, End, Data, Decision
    }

    /// <summary>
    /// One block of the strategy flow chart. Links are indices into RBM.Charts, -1 for none.
    /// </summary>
    public unsafe struct Chart {
        public int ID;
        public BlockType Type;
        public sbyte* Name;
        /// <summary>Decision: the clauses that must all hold. Data: the condition of each constraint ("" or null: always).</summary>
        public int ConditionCount;
        public sbyte** Conditions;
        /// <summary>Data only: ConditionCount assignments.</summary>
        public sbyte** Constraints;
        /// <summary>The next block; for a decision, the block taken when its conditions hold.</summary>
        public int TruePath;
        /// <summary>Decision only: the block taken when its conditions do not hold.</summary>
        public int FalsePath;
    }

    /// <summary>
    /// A strategy variable; Type is the RBMToJS.VariableType number, IsUser tells a user variable
    /// from a global one.
    /// </summary>
    public unsafe struct Variable {
        public sbyte* Name;
        public int Type;
        public sbyte* Value;
        public bool IsUser;
    }

    /// <summary>
    /// A strategy: its blocks (Charts[0] is the start block) and its variables.
    /// </summary>
    public unsafe struct RBM {
        public Chart* Charts;
        public int ChartCount;
        public Variable* Variables;
        public int VariableCount;
    }
}
