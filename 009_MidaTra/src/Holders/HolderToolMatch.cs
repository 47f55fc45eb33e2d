/*
 * Data object linking a rule ID to a tool description made of category, sub-type, hand, and the
 * driven and floating flags. Each setter stores its value and then raises PropertyChanged with the
 * property's name, so bound listeners refresh. The event fires on every assignment, including one
 * that repeats the current value.
 */
using System;
using System.ComponentModel;

namespace MidaTra.Holders
{
    public class HolderToolMatch : INotifyPropertyChanged
    {
        private int _ID;
        public int ID
        {
            get { return _ID; }
            set
            {
                _ID = value;
                RaisePropertyChanged("ID");
            }
        }

        private int _RuleID;
        public int RuleID
        {
            get { return _RuleID; }
            set
            {
                _RuleID = value;
                RaisePropertyChanged("RuleID");
            }
        }

        private Int16 _ToolCategory;
        public Int16 ToolCategory
        {
            get { return _ToolCategory; }
            set
            {
                _ToolCategory = value;
                RaisePropertyChanged("ToolCategory");
            }
        }

        private Int16 _ToolSubType;
        public Int16 ToolSubType
        {
            get { return _ToolSubType; }
            set
            {
                _ToolSubType = value;
                RaisePropertyChanged("ToolSubType");
            }
        }

        private Int16 _Hand;
        public Int16 Hand
        {
            get { return _Hand; }
            set
            {
                _Hand = value;
                RaisePropertyChanged("Hand");
            }
        }

        private bool _Driven;
        public bool Driven
        {
            get { return _Driven; }
            set
            {
                _Driven = value;
                RaisePropertyChanged("Driven");
            }
        }

        private bool _Floating;
        public bool Floating
        {
            get { return _Floating; }
            set
            {
                _Floating = value;
                RaisePropertyChanged("Floating");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged for the given name. The null check skips the call when nothing
        /// has subscribed, since an event with no handlers is null. The name passed must match the
        /// property exactly for binding listeners to pick up the change.
        /// </summary>
        private void RaisePropertyChanged(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
    }
}
