/*
 * Stores a 3D point as three nullable doubles, where null means the coordinate is unset. Each
 * coordinate is exposed twice: as a nullable number and as a string for UI binding. The private
 * fields carry the DataMember attributes, so the data contract serializes the fields directly.
 * Each string property reads and writes the same field as its numeric twin, mapping null to an
 * empty string and back. Every setter raises PropertyChanged with its own property name.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ValriRix;
using nullable_DOUBLE = System.Nullable<double>;

namespace ValriRix
{
    [DataContract]
    public class Point3D : INotifyPropertyChanged
    {
        [DataMember]
        private nullable_DOUBLE _X = default(nullable_DOUBLE);
        [DataMember]
        private nullable_DOUBLE _Y = default(nullable_DOUBLE);
        [DataMember]
        private nullable_DOUBLE _Z = default(nullable_DOUBLE);

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }
        }

        private string _X_UI;
        public string X_UI
        {
            get 
            {
                // Recomputed from _X on every read, so _X_UI only holds the last value handed out.
                // ToString formats the number with the current culture.
                _X_UI = _X.HasValue ? _X.ToString() : "";
                return _X_UI; 
            }

            set 
            {
                if (string.IsNullOrEmpty(value))
                {
                    _X = default(nullable_DOUBLE);
                }
                else
                {
                    _X = new nullable_DOUBLE(value.ToDouble());
                }
                // Only "X_UI" is announced here, not "X", although both read the same field.
                OnPropertyChanged("X_UI");
            }
        }

        public nullable_DOUBLE X
        {
            get { return _X; }
            set 
            {
                _X = value;
                OnPropertyChanged("X");
            }
        }

        private string _Y_UI;
        public string Y_UI
        {
            get 
            {
                _Y_UI = _Y.HasValue ? _Y.ToString() : "";
                return _Y_UI; 
            }

            set 
            {
                if (string.IsNullOrEmpty(value))
                {
                    _Y = default(nullable_DOUBLE);
                }
                else
                {
                    _Y = new nullable_DOUBLE(value.ToDouble());
                }
                OnPropertyChanged("Y_UI");
            }
        }

        public nullable_DOUBLE Y
        {
            get { return _Y; }
            set 
            {
                _Y = value;
                OnPropertyChanged("Y");
            }
        }

        private string _Z_UI;
        public string Z_UI
        {
            get 
            {
                _Z_UI = _Z.HasValue ? _Z.ToString() : "";
                return _Z_UI;
            }

            set 
            {
                if (string.IsNullOrEmpty(value))
                {
                    _Z = default(nullable_DOUBLE);
                }
                else
                {
                    _Z = new nullable_DOUBLE(value.ToDouble());
                }
                OnPropertyChanged("Z_UI");
            }
        }

        public nullable_DOUBLE Z
        {
            get { return _Z; }
            set 
            {
                _Z = value;
                OnPropertyChanged("Z");
            }
        }

        //default constructor required for deserialisation
        public Point3D ()
        {
        }

        public Point3D (nullable_DOUBLE X, nullable_DOUBLE Y, nullable_DOUBLE Z)
        {
            // Assigns through the properties, so the change events are raised, though no handler
            // can be attached yet during construction.
            this.X = X;
            this.Y = Y;
            this.Z = Z;
        }
    }

} //end of root namespace header
