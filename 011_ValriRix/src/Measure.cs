/*
 * Holds one dimension as a unit string plus a text value, and works out millimetre, inch and
 * part-unit numbers from them each time they are read rather than from stored numbers. The text
 * (serialized as InterfaceUse) and Unit are passed to DimensionUnitsHandler. ValueInMillimetres
 * evaluates them, ValueInInches converts that result, and ValueInCurrentPartUnit picks one of the
 * two by the part's unit setting. Setters raise PropertyChanged with the property's name so bound
 * views refresh.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using System.Data.EntityClient;
using System.Text.RegularExpressions;
using PDINet;
using ValriRix;

namespace ValriRix
{
    [DataContract]
    public class Measure : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts from the configured default unit; a null or whitespace unit is reported as an
        /// empty string by the getter.
        /// </summary>
        private string _Unit = Configurations.DefaultUnit;
        [DataMember]
        public string Unit
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_Unit))
                    return "";

                return _Unit;
            }
            set 
            {
                _Unit = value;
                // Listeners receive the property name "Unit".
                OnPropertyChanged("Unit");
            }
        }

        //Name is a reserved spcific field name thus we need to adjust DataMember property
        private string _Description = "";
        [DataMember(Name = "InterfaceUse")]
        public string Description
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_Description))
                    return "";

                return _Description;
            }
            set 
            {
                _Description = value;
                OnPropertyChanged("Description");
            }
        }

        private double _ValueInMillimetres = 0;
        [DataMember]
        public double ValueInMillimetres
        {
            get
            {
                // Computed from Description and Unit on every read, so changing either of them
                // changes this value without a separate change event.
                return DimensionUnitsHandler.EvalDimensionToMillimetres(Description, Unit);
            }
            set
            {
                _ValueInMillimetres = value;
                OnPropertyChanged("ValueInMillimetres");
            }
        }


        public double ValueInCurrentPartUnit
        {
            get
            {
                short unit = 0;
                // A non-zero PART_UNITS reading selects millimetres; zero selects inches.
                PDI.Get_Part_Info(Part_Information.PART_UNITS, out unit);
                if (unit != 0)
                {
                    return ValueInMillimetres;
                }
                else
                {
                    return ValueInInches;
                }
            }
        }

        private double _ValueInInches = 0;
        public double ValueInInches
        {
            get
            {
                // Rounded to four decimal places, with midpoints going to the even digit.
                return System.Math.Round(DimensionUnitsHandler.EvalMillimetreToUnit(ValueInMillimetres, "in"), 4, MidpointRounding.ToEven);
            }

            set
            {
                _ValueInInches = value;
                OnPropertyChanged("ValueInInches");
            }
        }

        public string Interface
        {
            get
            {
                return DimensionUnitsHandler.HandleInterfaceDimension(Description, Unit);
            }
        }

        public bool IsMetric
        {
            // The Unit getter never returns null, so an unset unit gives false here. The
            // comparison ignores case, so "MM" also counts as metric.
            get { return Unit.ToLower() == "mm" || Unit.ToLower() == "cm" || Unit.ToLower() == "m"; }
        }

        public bool IsInches
        {
            get { return Unit.ToLower() == "in"; }
        }


        public virtual bool IsMatchinAllProperties(Regex Regex)
        {
            // Tests the raw backing fields rather than the normalizing getters; it is virtual so
            // derived types can match on more fields.
            return Regex.IsMatch(_Description) || Regex.IsMatch(_Unit);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string PropertyName)
        {
            // Skipped when nothing has subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }
        }

        public override string ToString()
        {
            return Interface;
        }
    }
}
