/*
 * Holds a holder rule's ID, description and optional minimum and maximum sizes in metric and
 * imperial units. Every setter raises PropertyChanged with a property name, so bound views can
 * refresh.
 */
using System;
using System.ComponentModel;
using ValriRix;

namespace MidaTra.Holders
{
    public class HolderRule : INotifyPropertyChanged
    {
        private int _ID;
        private string _Description = "";

        /// <summary>
        /// The size bounds are nullable, so each one can be left unset; all of them start as null.
        /// </summary>
        private double? _MinSizeMetric = null;
        private double? _MaxSizeMetric = null;

        private double? _MinSizeImperial = null;
        private double? _MaxSizeImperial = null;

        public int ID
        {
            get { return _ID; }
            set { _ID = value;
            RaisePropertyChanged("ID");
            }
        }
        public string Description
        {
            get
            {
                // A null, empty or whitespace-only description reads back as an empty string,
                // while the setter still stores the raw value.
                if (String.IsNullOrWhiteSpace(_Description))
                {
                    return "";
                }
                return _Description;
            }
            // Each setter raises the event even when the new value equals the old one.
            set { _Description = value;
            RaisePropertyChanged("Description");
            }
        }
        public double? MinSizeMetric
        {
            get { return _MinSizeMetric; }
            set { _MinSizeMetric = value;
            RaisePropertyChanged("MinSizeMetric");
            }
        }
        public double? MaxSizeMetrix
        {
            get { return _MaxSizeMetric; }
            set { _MaxSizeMetric = value;
            // The raised name matches this property's own spelling, MaxSizeMetrix, so listeners
            // must compare against that name.
            RaisePropertyChanged("MaxSizeMetrix");
            }
        }
        public double? MinSizeImperial
        {
            get { return _MinSizeImperial; }
            set { _MinSizeImperial = value;
            RaisePropertyChanged("MinSizeImperial");
            }
        }
        public double? MaxSizeImperial
        {
            get { return _MaxSizeImperial; }
            set { _MaxSizeImperial = value;
            RaisePropertyChanged("MaxSizeImperial");
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string property)
        {
            // The event is null when nothing is subscribed, so raising it is skipped in that case.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        #endregion
    }
}
