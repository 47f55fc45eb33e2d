/*
 * Holds one tool-match entry: an ID, a rule ID, a tool category and subtype, and three nullable
 * flags. The string getters never hand back whitespace, and each flag can be true, false or left
 * unset.
 */
using System;
using MidaTra;

namespace MidaTra.Blocks
{
    public class BlockToolMatch
    {
        #region Properties

        private int _ID;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private int _RuleID;

        public int RuleID
        {
            get { return _RuleID; }
            set { _RuleID = value; }
        }


        private string _ToolCategory = "";
        public string ToolCategory
        {
            get
            {
                // Null, empty and whitespace-only values all read back as "", so a setter given "
                // " yields "" from the getter while the field keeps the raw value.
                if (String.IsNullOrWhiteSpace(_ToolCategory)) return "";
                return _ToolCategory;
            }
            set { _ToolCategory = value; }
        }

        private string _ToolSubType = "";
        public string ToolSubType
        {
            get
            {
                if (String.IsNullOrWhiteSpace(_ToolSubType)) return "";
                return _ToolSubType;
            }
            set { _ToolSubType = value; }
        }


        /// <summary>
        /// Null here is a third state, distinct from both true and false; it is the value until a
        /// setter assigns one.
        /// </summary>
        private Nullable<bool> _RadialLoading = null;
        public Nullable<bool> RadialLoading
        {
            get { return _RadialLoading; }
            set { _RadialLoading = value; }
        }

        private Nullable<bool> _Driven = null;
        public Nullable<bool> Driven
        {
            get { return _Driven; }
            set { _Driven = value; }
        }

        private Nullable<bool> _Floating = null;
        public Nullable<bool> Floating
        {
            get { return _Floating; }
            set { _Floating = value; }
        }

        #endregion

    }
}
