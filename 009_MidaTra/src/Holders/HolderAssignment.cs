/*
 * Holds one holder assignment (ID, rule ID, type and name) for data binding. Each setter stores
 * the value and then raises PropertyChanged with the property's own name, so bound views refresh.
 */
using System;
using System.ComponentModel;

namespace MidaTra.Holders
{
    public class HolderAssignment : INotifyPropertyChanged
    {
        public int ID
        {
            get { return _ID; }
            set { _ID = value; RaisePropertyChanged("ID"); }
        }
        private int _ID = 0;
        public int RuleID
        {
            get { return _RuleID; }
            set { _RuleID = value; RaisePropertyChanged("RuleID"); }
        }
        private int _RuleID = 0;
        public string Type
        {
            // Null or whitespace-only Type reads back as "", while the field keeps whatever was
            // set.
            get { return string.IsNullOrWhiteSpace(_Type) ? "" : _Type; }
            set { _Type = value; RaisePropertyChanged("Type"); }
        }
        private string _Type = "";

        public string Name
        {
            get { return string.IsNullOrWhiteSpace(_Name) ? "" : _Name; }
            set { _Name = value; RaisePropertyChanged("Name"); }
        }
        private string _Name = "";

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The event fires only when a handler is attached, and the name passed must match the
        /// property exactly for bindings to update.
        /// </summary>
        private void RaisePropertyChanged(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
    }
}
