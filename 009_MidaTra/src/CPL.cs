/*
 * Holds a named CPL for WPF data binding and picks its icon. Setting Name raises PropertyChanged,
 * and a flag fixed at construction chooses between the real and the potential icon.
 */
using System;
using System.ComponentModel;
using System.Windows.Media.Imaging;

namespace MidaTra
{
    /// <summary>
    /// This class represents a CPL
    /// </summary>
    public class CPL : INotifyPropertyChanged
    {

        public string Name
        {
            // Null, empty or whitespace-only names read back as "", so bindings never see null.
            get { return string.IsNullOrWhiteSpace(_Name) ? "" : _Name; }
            set { _Name = value; RaisePropertyChanged("Name"); }
        }
        private string _Name = "";


        public BitmapImage Image
        {
            get 
            {
                // A blank name gives no image at all, whatever the real/potential flag says.
                if (string.IsNullOrWhiteSpace(Name))
                    return null;
                if (isReal)
                    return new BitmapImage(new Uri(@"pack://application:,,,/MachineManager;component/ButtonIcons/CPL.png"));
                return new BitmapImage(new Uri(@"pack://application:,,,/MachineManager;component/ButtonIcons/cpl_potential.png"));
            }
        }


        /// <summary>
        /// Only the two-argument constructor can make this false, and nothing changes it
        /// afterwards.
        /// </summary>
        private bool isReal = true;
        public CPL() { isReal = true; }
        /// <summary>
        /// Constructors write the field directly, so they raise no PropertyChanged.
        /// </summary>
        public CPL(string name) { _Name = name; isReal = true; }
        /// <summary>
        /// Only the name is copied, so the copy is always real even when the source was potential.
        /// </summary>
        public CPL(CPL cpl) { _Name = cpl.Name; isReal = true; }
        public CPL(string name, bool _isReal) { _Name = name; isReal = _isReal; }


        public event PropertyChangedEventHandler PropertyChanged;
        private void RaisePropertyChanged(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
    }
}
