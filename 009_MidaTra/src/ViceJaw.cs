/*
 * Holds a jaw's settings (model path, offset, length, height, fixed flag and steps), and each
 * property setter raises PropertyChanged for binding. A jaw's length and height are either split
 * into equal steps or given by an explicit Steps array whose sums must match the totals, which
 * ValidateSteps checks. ToDBViceJaw copies every value into a TS_FIXTURES_VICES_JAWS record, first
 * regenerating Steps when steps are equal. ToDBViceJaw never calls ValidateSteps, so callers must
 * do so before saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using ValriRix;

namespace MidaTra
{
    public class ViceJaw: INotifyPropertyChanged, IStepContainer
    {
        private short _Index;
        public short Index
        {
            get { return _Index; }
            set
            {
                _Index = value;
                // Inside a setter, GetCurrentMethod yields the accessor name, such as set_Index,
                // and OnPropertyChanged strips set_ so listeners receive Index; this holds only
                // while the call sits directly in the setter.
                OnPropertyChanged(System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private string _ModelPath = "";
        public string ModelPath
        {
            get
            {
                // Null or whitespace-only paths read back as an empty string, never null.
                if(String.IsNullOrWhiteSpace(_ModelPath)) return "";

                return _ModelPath;
            }
            set
            {
                _ModelPath = value;
                OnPropertyChanged(System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private Measure _XOffset = new Measure { Description = "" };
        public Measure XOffset
        {
            get { return _XOffset; }
            set
            {
                _XOffset = value;
                OnPropertyChanged(System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private bool _XOffsetIsEnabled = true;
        public bool XOffsetIsEnabled
        {
            get { return _XOffsetIsEnabled; }
            set
            {
                _XOffsetIsEnabled = value;
                OnPropertyChanged(System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private Measure _Length = new Measure { Description = "" };
        public Measure Length
        {
            get { return _Length; }
            set
            {
                _Length = value;
                OnPropertyChanged(System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private Measure _Height = new Measure { Description = "" };
        public Measure Height
        {
            get { return _Height; }
            set
            {
                _Height = value;
                OnPropertyChanged(System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private bool _Fixed;
        public bool Fixed
        {
            get { return _Fixed; }
            set
            {
                _Fixed = value;
                OnPropertyChanged(System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private bool _FixedIsEnabled = true;
        public bool FixedIsEnabled
        {
            get { return _FixedIsEnabled; }
            set
            {
                _FixedIsEnabled = value;
                OnPropertyChanged(System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        public string Tag { get; set; }

        private short _NumberSteps = 1;
        public short NumberSteps
        {
            get
            {
                // With unequal steps the count is taken from Steps and cached, with a floor of 1:
                // an empty array gives 1 and three steps give 3. This overwrites any value set
                // earlier and raises no change event.
                if(!EqualSteps)
                {
                    _NumberSteps = (short)Steps.Count();
                    if(_NumberSteps < 1)
                        _NumberSteps = 1;
                }

                return _NumberSteps;
            }
            set
            {
                _NumberSteps = value;
                OnPropertyChanged(System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private bool _EqualSteps = true;
        public bool EqualSteps
        {
            get { return _EqualSteps; }
            set
            {
                _EqualSteps = value;
                OnPropertyChanged(System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private JawStep[] _Steps = new JawStep[0];
        public JawStep[] Steps
        {
            get { return _Steps; }
            set
            {
               _Steps = value;
               OnPropertyChanged(System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

		/// <summary>
		/// Targets the event's backing field, so attached handlers are left out of serialization.
		/// </summary>
		[field:NonSerializedAttribute()]
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string PropertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(PropertyName.StartsWith("set_") ? PropertyName.Substring(4) : PropertyName));
		}
        
        public bool ValidateSteps(out string Error)
        {
            StringBuilder sbError = new StringBuilder();
            
            // Only explicit steps are checked; equal steps are generated from the totals in
            // ToDBViceJaw.
            if(!EqualSteps)
            {
                // The sums use exact double equality in millimetres: steps of 10 and 15 pass
                // against a height of 25, while 10 and 15.001 fail.
                if(Steps.Sum(step => step.Height.ValueInMillimetres) != Height.ValueInMillimetres)
                {
                    sbError.AppendLineIfNotEmpty(String.Format(Properties.Resources.STEPSHEIGHTSUM_ERROR, Height.Interface));
                }

                if(Steps.Sum(step => step.Length.ValueInMillimetres) != Length.ValueInMillimetres)
                {
                    sbError.AppendLineIfNotEmpty(String.Format(Properties.Resources.STEPSLENGTHSUM_ERROR, Length.Interface));
                }
            }

            Error = sbError.ToString();
            // Success means neither check added a message; Error is always assigned and is empty
            // on success.
            return Error.Length == 0;
        }

        public void ToDBViceJaw(int viceID, TS_FIXTURES_VICES_JAWS jaw)
        {
            jaw.VICEJAW_VICE_ID = viceID;
            jaw.VICEJAW_MODEL_PATH = ModelPath.TrimIfNotNull();
            jaw.VICEJAW_EQUALSTEPS = EqualSteps;
            jaw.VICEJAW_NUMBERSTEPS = NumberSteps;
            jaw.VICEJAW_INDEX = Index;
            jaw.VICEJAW_FIXED = Fixed;
            jaw.VICEJAW_LENGTH = Length.ValueInMillimetres;
            jaw.VICEJAW_LENGTH_INT = Length.Description;
            jaw.VICEJAW_LENGTH_UNIT = Length.Unit;
            jaw.VICEJAW_HEIGHT = Height.ValueInMillimetres;
            jaw.VICEJAW_HEIGHT_INT = Height.Description;
            jaw.VICEJAW_HEIGHT_UNIT = Height.Unit;
            jaw.VICEJAW_XOFFSET = XOffset.ValueInMillimetres;
            jaw.VICEJAW_XOFFSET_INT = XOffset.Description;
            jaw.VICEJAW_XOFFSET_UNIT = XOffset.Unit;

            if(EqualSteps)
            {
                List<JawStep> lsSteps = new List<JawStep>(Steps);
                // Copying Steps and then clearing leaves an empty list, so any earlier per-step
                // values are discarded and the steps are rebuilt from the totals.
                lsSteps.Clear();
                
                // Each step gets its share of the length as a millimetre Measure built from the
                // number's string form, indexed from 0.
                var lengths = Length.ValueInMillimetres.DivideEquallyBy(NumberSteps, 2);
                for(short i = 0; i < lengths.Length; i++)
                {
                    lsSteps.Add(new JawStep
                    {
                        Length = new Measure{ Description = Convert.ToString(lengths[i]), Unit = "mm"}, 
                        Index = i                        
                    });
                }

                var heights = Height.ValueInMillimetres.DivideEquallyBy(NumberSteps, 2);
                for(int i = 0; i < heights.Length; i++)
                {
                    // Heights attach by position to the steps made in the length loop, so step i
                    // receives the i-th share of both totals.
                    lsSteps[i].Height = new Measure{ Description = Convert.ToString(heights[i]), Unit = "mm"};
                }

                // Assigning through the property raises PropertyChanged, so bound views see the
                // regenerated steps.
                Steps = lsSteps.ToArray();
            }

            // Steps is stored as XML whether it was regenerated or entered.
            jaw.VICEJAW_STEPS = Steps.GetXml(false);
        }
    }
}
