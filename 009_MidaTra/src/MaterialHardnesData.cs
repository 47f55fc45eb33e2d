/*
 * Holds the hardness range a form edits, kept as one begin/end text pair per scale (tensile,
 * Vickers, Brinell, Rockwell, Shore) plus one selection flag per scale, and converts it to and
 * from a Material, which stores a single Hardness scale with a numeric HardnessMin and
 * HardnessMax. GetHardnessData turns a Material into this form state, and FillMaterial writes the
 * selected scale and its pair back. HardnessUI builds a one-line summary from the selected pair.
 * Every settable property raises PropertyChanged so bound controls refresh, while HardnessUI is
 * computed on each read and raises no notification of its own.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using ValriRix;

namespace MidaTra
{
    public class MaterialHardnesData : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check makes the call a no-op when no handler is attached, so setters can run
        /// before any binding exists.
        /// </summary>
        void RaisePropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        /// <summary>
        /// Every begin and end text starts as an empty string, so a scale that was never filled
        /// formats as empty text rather than null.
        /// </summary>
        private string _TensileBegin = "";
        public string TensileBegin
        {
            get { return _TensileBegin; }
            set { _TensileBegin = value; RaisePropertyChanged("TensileBegin"); }
        }

        private string _VickersBegin = "";
        public string VickersBegin
        {
            get { return _VickersBegin; }
            set { _VickersBegin = value; RaisePropertyChanged("VickersBegin"); }
        }

        private string _BrinellBegin = "";
        public string BrinellBegin
        {
            get { return _BrinellBegin; }
            set { _BrinellBegin = value; RaisePropertyChanged("BrinellBegin"); }
        }

        private string _RockwellBegin = "";
        public string RockwellBegin
        {
            get { return _RockwellBegin; }
            set { _RockwellBegin = value; RaisePropertyChanged("RockwellBegin"); }
        }

        private string _ShoreBegin = "";
        public string ShoreBegin
        {
            get { return _ShoreBegin; }
            set { _ShoreBegin = value; RaisePropertyChanged("ShoreBegin"); }
        }

        private string _TensileEnd = "";
        public string TensileEnd
        {
            get { return _TensileEnd; }
            set { _TensileEnd = value; RaisePropertyChanged("TensileEnd"); }
        }

        private string _VickersEnd = "";
        public string VickersEnd
        {
            get { return _VickersEnd; }
            set { _VickersEnd = value; RaisePropertyChanged("VickersEnd"); }
        }

        private string _BrinellEnd = "";

        public string BrinellEnd
        {
            get { return _BrinellEnd; }
            set { _BrinellEnd = value; RaisePropertyChanged("BrinellEnd"); }
        }

        private string _RockwellEnd = "";
        public string RockwellEnd
        {
            get { return _RockwellEnd; }
            set { _RockwellEnd = value; RaisePropertyChanged("RockwellEnd"); }
        }

        private string _ShoreEnd = "";
        public string ShoreEnd
        {
            get { return _ShoreEnd; }
            set { _ShoreEnd = value; RaisePropertyChanged("ShoreEnd"); }
        }

        /// <summary>
        /// Nothing here keeps the flags exclusive, so several can be true at once; HardnessUI and
        /// FillMaterial then let the last true flag they check win.
        /// </summary>
        private bool _IsTensileSelected;

        public bool IsTensileSelected
        {
            get { return _IsTensileSelected; }
            set { _IsTensileSelected = value; RaisePropertyChanged("IsTensileSelected"); }
        }

        private bool _IsVickersSelected;

        public bool IsVickersSelected
        {
            get { return _IsVickersSelected; }
            set { _IsVickersSelected = value; RaisePropertyChanged("IsVickersSelected"); }
        }

        private bool _IsBrinellSelected;

        public bool IsBrinellSelected
        {
            get { return _IsBrinellSelected; }
            set { _IsBrinellSelected = value; RaisePropertyChanged("IsBrinellSelected"); }
        }

        private bool _IsRockwellSelected;

        public bool IsRockwellSelected
        {
            get { return _IsRockwellSelected; }
            set { _IsRockwellSelected = value; RaisePropertyChanged("IsRockwellSelected"); }
        }

        private bool _IsShoreSelected;

        public bool IsShoreSelected
        {
            get { return _IsShoreSelected; }
            set { _IsShoreSelected = value; RaisePropertyChanged("IsShoreSelected"); }
        }


        /// <summary>
        /// The flags are checked in the order Tensile, Vickers, Brinell, Rockwell, Shore, and each
        /// true one overwrites the previous values. For example, Vickers selected with "200" and
        /// "250" gives "200 - 250 HV". With no flag set, the result is " -  ": the separator and
        /// trailing space around empty texts.
        /// </summary>
        public string HardnessUI
        {
            get
            {
                string begin =  "";
                string end = "";
                string matrix = "";

                if (IsTensileSelected)
                {
                    begin = TensileBegin;
                    end = TensileEnd;
                    matrix = "N/mm2";
                }
                if (IsVickersSelected)
                {
                    begin = VickersBegin;
                    end = VickersEnd;
                    matrix = "HV";
                }
                if (IsBrinellSelected)
                {
                    begin = BrinellBegin;
                    end = BrinellEnd;
                    matrix = "HB";
                }
                if (IsRockwellSelected)
                {
                    begin = RockwellBegin;
                    end = RockwellEnd;
                    matrix = "HRC";
                }
                if (IsShoreSelected)
                {
                    begin = ShoreBegin;
                    end = ShoreEnd;
                    matrix = "C";
                }

                return begin + " - " + end + " " + matrix;
            }
        }

        /// <summary>
        /// Builds the form state by setting each flag from a comparison with the material's one
        /// Hardness value. At most one flag ends up true, and none is true if Hardness matches none
        /// of the five scales.
        /// </summary>
        public static MaterialHardnesData GetHardnessData(Material MaterialData)
        {
            MaterialHardnesData generated = new MaterialHardnesData();
            generated.IsBrinellSelected = MaterialData.Hardness == MaterialHardness.Brinell;
            generated.IsRockwellSelected = MaterialData.Hardness == MaterialHardness.Rockwell;
            generated.IsShoreSelected = MaterialData.Hardness == MaterialHardness.Shore;
            generated.IsTensileSelected = MaterialData.Hardness == MaterialHardness.Tensile;
            generated.IsVickersSelected = MaterialData.Hardness == MaterialHardness.Vickers;

            // Only the selected scale's pair is filled, and the other pairs keep their empty text.
            // A null bound becomes "0": for example, Rockwell with HardnessMin null and
            // HardnessMax 45 gives RockwellBegin "0" and RockwellEnd "45".
            if (generated.IsBrinellSelected)
            {
                generated.BrinellBegin = (MaterialData.HardnessMin ?? 0).ToString();
                generated.BrinellEnd = (MaterialData.HardnessMax ?? 0).ToString();
            }
            if (generated.IsRockwellSelected)
            {
                generated.RockwellBegin = (MaterialData.HardnessMin ?? 0).ToString();
                generated.RockwellEnd = (MaterialData.HardnessMax ?? 0).ToString();
            }
            if (generated.IsShoreSelected)
            {
                generated.ShoreBegin = (MaterialData.HardnessMin ?? 0).ToString();
                generated.ShoreEnd = (MaterialData.HardnessMax ?? 0).ToString();
            }
            if (generated.IsTensileSelected)
            {
                generated.TensileBegin = (MaterialData.HardnessMin ?? 0).ToString();
                generated.TensileEnd = (MaterialData.HardnessMax ?? 0).ToString();
            }
            if (generated.IsVickersSelected)
            {
                generated.VickersBegin = (MaterialData.HardnessMin ?? 0).ToString();
                generated.VickersEnd = (MaterialData.HardnessMax ?? 0).ToString();
            }


            return generated;
        }

        /// <summary>
        /// Writes the selection back into the given material. The flags are checked in the order
        /// Brinell, Rockwell, Shore, Tensile, Vickers, which differs from the order HardnessUI
        /// uses. If no flag is set, Hardness keeps the value the material already had.
        /// </summary>
        public void FillMaterial(Material MaterialData)
        {
            if (IsBrinellSelected)
            {
                MaterialData.Hardness = MaterialHardness.Brinell;
            }
            if (IsRockwellSelected)
            {
                MaterialData.Hardness = MaterialHardness.Rockwell;
            }
            if (IsShoreSelected)
            {
                MaterialData.Hardness = MaterialHardness.Shore;
            }
            if (IsTensileSelected)
            {
                MaterialData.Hardness = MaterialHardness.Tensile;
            }
            if (IsVickersSelected)
            {
                MaterialData.Hardness = MaterialHardness.Vickers;
            }

            // The switch reads Hardness after the flags above have been applied, so both bounds
            // come from the pair of the scale just stored, or from the material's existing scale
            // when no flag was set. If Hardness matches none of the cases, HardnessMin and
            // HardnessMax are left unchanged.
            switch (MaterialData.Hardness)
            {
                case MaterialHardness.Brinell:
                    MaterialData.HardnessMin = BrinellBegin.ToDouble(0);
                    MaterialData.HardnessMax = BrinellEnd.ToDouble(0); break;
                case MaterialHardness.Rockwell:
                    MaterialData.HardnessMin = RockwellBegin.ToDouble(0);
                    MaterialData.HardnessMax = RockwellEnd.ToDouble(0); break;
                case MaterialHardness.Shore:
                    MaterialData.HardnessMin = ShoreBegin.ToDouble(0);
                    MaterialData.HardnessMax = ShoreEnd.ToDouble(0); break;
                case MaterialHardness.Tensile:
                    MaterialData.HardnessMin = TensileBegin.ToDouble(0);
                    MaterialData.HardnessMax = TensileEnd.ToDouble(0); break;
                case MaterialHardness.Vickers:
                    MaterialData.HardnessMin = VickersBegin.ToDouble(0);
                    MaterialData.HardnessMax = VickersEnd.ToDouble(0); break;
            }
        }
    }
}
