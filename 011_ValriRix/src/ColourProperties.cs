/*
 * Holds display colour and line-style settings for binding. The constructor reads each value from
 * its config record and keeps the field default when a record is missing or empty. Save writes the
 * values back and passes some colours on through IntfaceInterop. Highlight, Flyover, Background
 * and Graduation are held as Color values. Surface, RapidsAndNormals, HighFeed and Leads are held
 * as short palette numbers, which PDIUtils converts on every get and set. Each setter raises
 * PropertyChanged, so call Save to write any edits made through binding.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;

namespace ValriRix
{
    public class ColourProperties : INotifyPropertyChanged
    {
        /// <summary>
        /// Stays white unless the constructor's record read succeeds.
        /// </summary>
        Color _Background = Color.FromRgb(255, 255, 255);
        Color _Graduation = Color.FromRgb(255, 255, 255);
        bool _UseGraduation = true;
        Color _Highlight = Color.FromRgb(255, 255, 255);
        Color _Flyover = Color.FromRgb(255, 255, 255);
        /// <summary>
        /// Palette numbers, not colours; 0 until a record is read. The matching properties convert
        /// through PDIUtils.GetColour and GetColourNumber.
        /// </summary>
        short _Surface = 0;
        short _RapidsAndNormals = 0;
        short _HighFeed = 0;
        short _Leads = 0;
        /// <summary>
        /// Defaults to Solid (3) when the style record is empty.
        /// </summary>
        LineStyle _RapidsAndNormalsFont = LineStyle.Solid;
        LineStyle _HighFeedFont = LineStyle.Solid;
        LineStyle _LeadsFont = LineStyle.Solid;
        bool _WindowsBackground = false;
        bool _PartConfiguration = false;

        public ColourProperties()
        {
            // One buffer is reused for all four colour reads. Each call fills it by ref, and the
            // value is used only when the call returns true.
            rgb colour = new rgb();
            
            // Background

            if (Registry.ColourGetPutCfgRec(Registry.BACK_COL_CFG_REC, ref colour, true))
            {
                Background = Color.FromRgb(colour.r, colour.g, colour.b);
            }

            // Graduation

            if (Registry.ColourGetPutCfgRec(Registry.BACK_COL2_CFG_REC, ref colour, true))
            {
                Graduation = Color.FromRgb(colour.r, colour.g, colour.b);
            }

            // Graduation is turned on only when the two stored colours differ. If both reads fail,
            // both stay white and graduation is off.
            if (Background.R == Graduation.R && Background.G == Graduation.G && Background.B == Graduation.B && Background.A == Graduation.A)
            {
                UseGraduation = false;
            }
            else
            {
                UseGraduation = true;
            }

            // Highlight

            if (Registry.ColourGetPutCfgRec(Registry.HLIT_COL_CFG_REC, ref colour, true))
            {
                Highlight = Color.FromRgb(colour.r, colour.g, colour.b);
            }

            // Flyover

            if (Registry.ColourGetPutCfgRec(Registry.SHOW_COL_CFG_REC, ref colour, true))
            {
                Flyover = Color.FromRgb(colour.r, colour.g, colour.b);
            }

            // Surface

            string setting = Registry.get_cfg_rec(245);

            // An empty or whitespace record keeps the default. A non-numeric value makes
            // Convert.ToInt16 throw out of the constructor.
            if(!string.IsNullOrWhiteSpace(setting))
            {
                // Record 245 holds the palette number as-is, with no offset, and Save writes it
                // back the same way.
                Surface = PDIUtils.GetColour(Convert.ToInt16(setting));
            }

            // Rapids and Normals

            setting = Registry.get_cfg_rec(Registry.NORMAL_COL_CFG_REC);

            if (!string.IsNullOrWhiteSpace(setting))
            {
                // These colour records are one-based. Record "5" becomes palette number 4 here,
                // and Save adds the 1 back.
                RapidsAndNormals = PDIUtils.GetColour((short)(Convert.ToInt16(setting) - 1));
            }

            // High Feed

            setting = Registry.get_cfg_rec(Registry.MAXFEED_COL_CFG_REC);

            if (!string.IsNullOrWhiteSpace(setting))
            {
                HighFeed = PDIUtils.GetColour((short)(Convert.ToInt16(setting) - 1));
            }

            // Leads

            setting = Registry.get_cfg_rec(Registry.LEADS_COL_CFG_REC);

            if (!string.IsNullOrWhiteSpace(setting))
            {
                Leads = PDIUtils.GetColour((short)(Convert.ToInt16(setting) - 1));
            }

            // Rapids and Normals Font

            setting = Registry.get_cfg_rec(Registry.RAPIDS_STYLE_CFG_REC);

            if (!string.IsNullOrWhiteSpace(setting))
            {
                // The record holds the LineStyle number directly, so "4" gives Dotted. A number
                // outside the enum still casts without error.
                RapidsAndNormalsFont = (LineStyle)Convert.ToInt16(setting);
            }

            // High Feed Font

            setting = Registry.get_cfg_rec(Registry.MAXFEED_STYLE_CFG_REC);

            if (!string.IsNullOrWhiteSpace(setting))
            {
                HighFeedFont = (LineStyle)Convert.ToInt16(setting);
            }

            // Leads Font

            setting = Registry.get_cfg_rec(Registry.LEADS_STYLE_CFG_REC);

            if (!string.IsNullOrWhiteSpace(setting))
            {
                LeadsFont = (LineStyle)Convert.ToInt16(setting);
            }

            setting = Registry.get_cfg_rec(Registry.WIN_BACK_CFG_REC);

            if (!string.IsNullOrWhiteSpace(setting))
            {
                // The record holds a byte: "0" gives false and any other byte gives true. A value
                // such as "256" overflows Convert.ToByte and throws.
                WindowsBackground = Convert.ToBoolean(Convert.ToByte(setting));
            }

            setting = Registry.get_cfg_rec(Registry.PART_COLS_CFG_REC);

            if (!string.IsNullOrWhiteSpace(setting))
            {
                PartConfiguration = Convert.ToBoolean(Convert.ToByte(setting));
            }
        }

        public Color Background
        {
            get
            {
                return _Background;
            }
            set
            {
                _Background = value;

                RaisePropertyChanged("Background");
            }
        }

        public Color Graduation
        {
            get
            {
                return _Graduation;
            }
            set
            {
                _Graduation = value;

                RaisePropertyChanged("Graduation");
            }
        }

        public bool UseGraduation
        {
            get
            {
                return _UseGraduation;
            }
            set
            {
                _UseGraduation = value;

                RaisePropertyChanged("UseGraduation");
            }
        }

        public Color Highlight
        {
            get
            {
                return _Highlight;
            }
            set
            {
                _Highlight = value;

                RaisePropertyChanged("Highlight");
            }
        }

        public Color Flyover
        {
            get
            {
                return _Flyover;
            }
            set
            {
                _Flyover = value;

                RaisePropertyChanged("Flyover");
            }
        }

        public Color Surface
        {
            get
            {
                // Converts the stored palette number to a Color on every read.
                return PDIUtils.GetColour(_Surface);
            }
            set
            {
                // Stores the palette number PDIUtils gives for the colour. Later reads return
                // GetColour of that number.
                _Surface = PDIUtils.GetColourNumber(value);

                RaisePropertyChanged("Surface");
            }
        }

        public Color RapidsAndNormals
        {
            get
            {
                return PDIUtils.GetColour(_RapidsAndNormals);
            }
            set
            {
                _RapidsAndNormals = PDIUtils.GetColourNumber(value);

                RaisePropertyChanged("RapidsAndNormals");
            }
        }

        public Color HighFeed
        {
            get
            {
                return PDIUtils.GetColour(_HighFeed);
            }
            set
            {
                _HighFeed = PDIUtils.GetColourNumber(value);

                RaisePropertyChanged("HighFeed");
            }
        }

        public Color Leads
        {
            get
            {
                return PDIUtils.GetColour(_Leads);
            }
            set
            {
                _Leads = PDIUtils.GetColourNumber(value);

                RaisePropertyChanged("Leads");
            }
        }

        public LineStyle RapidsAndNormalsFont
        {
            get
            {
                return _RapidsAndNormalsFont;
            }
            set
            {
                _RapidsAndNormalsFont = value;

                RaisePropertyChanged("RapidsAndNormalsFont");
            }
        }

        public LineStyle HighFeedFont
        {
            get
            {
                return _HighFeedFont;
            }
            set
            {
                _HighFeedFont = value;

                RaisePropertyChanged("HighFeedFont");
            }
        }

        public LineStyle LeadsFont
        {
            get
            {
                return _LeadsFont;
            }
            set
            {
                _LeadsFont = value;

                RaisePropertyChanged("LeadsFont");
            }
        }

        public bool WindowsBackground
        {
            get
            {
                return _WindowsBackground;
            }
            set
            {
                _WindowsBackground = value;

                RaisePropertyChanged("WindowsBackground");
            }
        }

        public bool PartConfiguration
        {
            get
            {
                return _PartConfiguration;
            }
            set
            {
                _PartConfiguration = value;

                RaisePropertyChanged("PartConfiguration");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised only when a handler is attached. Setters call it even when the value is
        /// unchanged.
        /// </summary>
        void RaisePropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        public void Save()
        {
            // Background is written to its record and also defined as entity colour 0.
            rgb colour = ExtensionMethods.ToRGB(Background);
           
            Registry.ColourGetPutCfgRec(Registry.BACK_COL_CFG_REC, ref colour, false);

            IntfaceInterop.DefineEntityColour(0, ref colour);

            // Without graduation the buffer still holds the background colour, so both records get
            // the same value. On the next load the constructor then finds them equal and sets
            // UseGraduation to false.
            if (UseGraduation)
            {
                colour = Graduation.ToRGB();
            }

            Registry.ColourGetPutCfgRec(Registry.BACK_COL2_CFG_REC, ref colour, false);

            colour = Highlight.ToRGB();

            Registry.ColourGetPutCfgRec(Registry.HLIT_COL_CFG_REC, ref colour, false);

            IntfaceInterop.DefineEntityColour(-2, ref colour);

            colour = Flyover.ToRGB();

            Registry.ColourGetPutCfgRec(Registry.SHOW_COL_CFG_REC, ref colour, false);

            IntfaceInterop.DefineEntityColour(-5, ref colour);
  
            // Surface is stored without an offset, matching the constructor. The next three add 1,
            // so palette number 4 is stored as "5".
            Registry.put_cfg_rec(245, PDIUtils.GetColourNumber(Surface).ToString());

            Registry.put_cfg_rec(Registry.NORMAL_COL_CFG_REC, (PDIUtils.GetColourNumber(RapidsAndNormals) + 1).ToString());

            Registry.put_cfg_rec(Registry.MAXFEED_COL_CFG_REC, (PDIUtils.GetColourNumber(HighFeed) + 1).ToString());

            Registry.put_cfg_rec(Registry.LEADS_COL_CFG_REC, (PDIUtils.GetColourNumber(Leads) + 1).ToString());

            // Styles are stored as their numeric enum value, which the constructor casts straight
            // back.
            Registry.put_cfg_rec(Registry.RAPIDS_STYLE_CFG_REC, ((short)RapidsAndNormalsFont).ToString());

            Registry.put_cfg_rec(Registry.MAXFEED_STYLE_CFG_REC, ((short)HighFeedFont).ToString());

            Registry.put_cfg_rec(Registry.LEADS_STYLE_CFG_REC, ((short)LeadsFont).ToString());

            // Convert.ToByte turns the flag into "1" or "0", the form the constructor parses.
            Registry.put_cfg_rec(Registry.PART_COLS_CFG_REC, Convert.ToByte(PartConfiguration).ToString());

            // WindowsBackground is written only while PartConfiguration is on. Otherwise the
            // previously stored record stays as it was.
            if (PartConfiguration)
            {
                Registry.put_cfg_rec(Registry.WIN_BACK_CFG_REC, Convert.ToByte(WindowsBackground).ToString());
            }

            // Runs last, after every record and entity colour has been written.
            IntfaceInterop.UpdateGLView();
        }
    }
}
