using MidaTra;
using ValriRix;

namespace ToolkitManager
{
    /// <summary>
    /// Class to wrap a tool mounting and add functionality required for the Toolkit Manager
    /// </summary>
    public class ToolkitTool : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Bindings are notified by the literal names passed to RaisePropertyChanged, so each
        /// string must match its property name exactly.
        /// </summary>
        private Mounting _Mounting;

        /// <summary>
        /// Mounting Property
        /// </summary>
        public Mounting Mounting
        {
            get { return _Mounting; }
            set { _Mounting = value; RaisePropertyChanged("Mounting");}
        }

        private bool _Edited;

        /// <summary>
        /// True if tool has been edited in the Toolkit Manager, otherwise false
        /// </summary>
        public bool Edited
        {
            get { return _Edited; }
            set { _Edited = value; RaisePropertyChanged("Edited"); }
        }

        /// <summary>
        /// Starts as true, so a new wrapper counts as used in a sequence until something sets it
        /// false.
        /// </summary>
        private bool _UsedInSequence = true;

        /// <summary>
        /// True if tool is used in a Sequence, otherwise false
        /// </summary>
        public bool UsedInSequence
        {
            get { return _UsedInSequence; }
            set { _UsedInSequence = value; RaisePropertyChanged("UsedInSequence"); }
        }

        private bool _NonMidaniaTool;

        /// <summary>
        /// True if tool is not a MidaNia Tool, otherwise false
        /// </summary>
        public bool NonMidaniaTool
        {
            get { return _NonMidaniaTool; }
            set { _NonMidaniaTool = value; RaisePropertyChanged("NonMidaniaTool"); }
        }

        private bool _NonToolkitTool;

        /// <summary>
        /// True if tool does not belong in the Toolkit
        /// </summary>
        public bool NonToolkitTool
        {
            get { return _NonToolkitTool; }
            set { _NonToolkitTool = value; RaisePropertyChanged("NonToolkitTool"); }
        }

        private int _InstructionID;

        /// <summary>
        /// ID of the Instruction linked to the toolkit
        /// </summary>
        public int InstructionID
        {
            get { return _InstructionID; }
            set { _InstructionID = value; RaisePropertyChanged("InstructionID"); }
        }


        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached. Every setter calls it, even when the
        /// new value equals the old one.
        /// </summary>
        private void RaisePropertyChanged(string property)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
    }
}
