/*
 * Describes one serializable jaw step with a chamfer flag, height and length measures, and an
 * index. Every setter raises PropertyChanged with its property's name so that bound views can
 * refresh.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Reflection;
using ValriRix;


namespace MidaTra
{
    [DataContract]
    public class JawStep : INotifyPropertyChanged
    {
        #region Events

        /// <summary>
        /// Invokes only when at least one handler is attached, so a step with no listeners raises
        /// nothing.
        /// </summary>
        protected void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }
        }

        #endregion
        private bool _Chamfered;
        [DataMember]
        public bool Chamfered
        {
            get { return _Chamfered; }
            // The event fires on every assignment, even when the new value equals the old one.
            set {
                _Chamfered = value;
                OnPropertyChanged("Chamfered");
            }
        }
        /// <summary>
        /// The default Measure keeps Height non-null before any assignment, so callers can read it
        /// right away.
        /// </summary>
        private Measure _Height = new Measure() { Description = "" };
        [DataMember]
        public Measure Height
        {
            get { return this._Height; }
            set {
                this._Height = value;
                OnPropertyChanged("Height");
            }
        }
        private Measure _Length = new Measure() { Description = "" };
        [DataMember]
        public Measure Length
        {
            get { return this._Length; }
            set {
                this._Length = value;
                OnPropertyChanged("Length");
            }
        }


        /// <summary>
        /// Starts at 0 until a caller sets the step's position.
        /// </summary>
        private Int16 _Index = 0;
        [DataMember]
        public Int16 Index
        {
            get { return this._Index; }
            set {
                this._Index = value;
                OnPropertyChanged("Index");
            }
        }
        #region INotifyPropertyChanged Members

        /// <summary>
        /// The field target puts NonSerialized on the event's backing field, so subscribers are not
        /// written out with the step.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
