using System;
using System.Linq;
using System.Runtime.Serialization;
using ValriRix;
using PDINet;
using DALNETRA;
using System.Reflection;

namespace MidaTra
{
    /// <summary>
    ///     Represents a fixture chuck base.
    /// </summary>
    [DataContract]
    public partial class Chuck : Fixture, IStepContainer
    {
        /// <summary>
        ///     Gets or sets the base diameter.
        /// </summary>
        /// <value>
        ///     The base diameter.
        /// </value>
        public Measure BaseDiameter
        {
            get { return this._BaseDiameter; }
            set
            {
                this._BaseDiameter = value;
                this.OnPropertyChanged(MethodBase.GetCurrentMethod().Name);
            }
        }
        /// <summary>
        /// Each Measure field starts with an empty Description. FilterByChucksCanGrabCurrentPart
        /// reads an empty description as "no limit set", so a new chuck is never filtered out by
        /// its gripping distance.
        /// </summary>
        [DataMember]
        private Measure _BaseDiameter = new Measure() { Description = "" };

        /// <summary>
        ///     Gets or sets the bore diameter.
        /// </summary>
        /// <value>
        ///     The bore diameter.
        /// </value>
        public Measure BoreDiameter
        {
            get { return this._BoreDiameter; }
            set
            {
                this._BoreDiameter = value;
                this.OnPropertyChanged(MethodBase.GetCurrentMethod().Name);
            }
        }
        [DataMember]
        private Measure _BoreDiameter = new Measure() { Description = "" };

        /// <summary>
        ///     Gets or sets the length of the base.
        /// </summary>
        /// <value>
        ///     The length of the base.
        /// </value>
        public Measure BaseLength
        {
            get { return this._BaseLength; }
            set
            {
                this._BaseLength = value;
                this.OnPropertyChanged(MethodBase.GetCurrentMethod().Name);
            }
        }
        [DataMember]
        private Measure _BaseLength = new Measure() { Description = "" };

        /// <summary>
        ///     Gets or sets the jaw protrusion.
        /// </summary>
        /// <value>
        ///     The jaw protrusion.
        /// </value>
        public Measure JawProtrusion
        {
            get { return this._JawProtrusion; }
            set
            {
                this._JawProtrusion = value;
                this.OnPropertyChanged(MethodBase.GetCurrentMethod().Name);
            }
        }
        [DataMember]
        private Measure _JawProtrusion = new Measure() { Description = "" };


        /// <summary>
        /// Gets or sets the maximum gripping distance.
        /// </summary>
        /// <value>
        /// The maximum gripping distance.
        /// </value>
        public Measure MaximumGrippingDistance
        {
            get { return this._MaximumGrippingDistance; }
            set
            {
                this._MaximumGrippingDistance = value;
                this.OnPropertyChanged(MethodBase.GetCurrentMethod().Name);
            }
        }
        [DataMember]
        private Measure _MaximumGrippingDistance = new Measure() { Description = "" };

        /// <summary>
        /// Gets or sets a value indicating whether the jaw is reversed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [jaw reversed]; otherwise, <c>false</c>.
        /// </value>
        public Boolean JawReversed
        {
            get { return this._JawReversed; }
            set
            {
                this._JawReversed = value;
                this.OnPropertyChanged(MethodBase.GetCurrentMethod().Name);
            }
        }
        [DataMember]
        private Boolean _JawReversed = false;

        /// <summary>
        ///     Gets or sets the jaw model filepath.
        /// </summary>
        /// <value>
        ///     The jaw model filepath.
        /// </value>
        public String JawModelPath
        {
            get
            {
                // Null or whitespace-only paths read back as an empty string, so callers and
                // ToDBChuck never receive null from this getter.
                if (String.IsNullOrWhiteSpace(_JawModelPath))
                    return "";
                return _JawModelPath;
            }
            set
            {
                this._JawModelPath = value;
                this.OnPropertyChanged(MethodBase.GetCurrentMethod().Name);
            }
        }
        [DataMember]
        private String _JawModelPath = "";

        /// <summary>
        ///     Gets or sets the jaw diameter.
        /// </summary>
        /// <value>
        ///     The jaw diameter.
        /// </value>
        public Measure JawDiameter
        {
            get { return this._JawDiameter; }
            set
            {
                this._JawDiameter = value;
                this.OnPropertyChanged(MethodBase.GetCurrentMethod().Name);
            }
        }
        [DataMember]
        private Measure _JawDiameter = new Measure() { Description = "" };

        /// <summary>
        ///     Gets or sets the jaw length.
        /// </summary>
        /// <value>
        ///     The jaw length.
        /// </value>
        public Measure JawLength
        {
            get { return this._JawLength; }
            set
            {
                this._JawLength = value;
                this.OnPropertyChanged(MethodBase.GetCurrentMethod().Name);
            }
        }
        [DataMember]
        private Measure _JawLength = new Measure() { Description = "" };

        /// <summary>
        ///     Gets or sets the jaw width.
        /// </summary>
        /// <value>
        ///     The jaw width.
        /// </value>
        public Measure JawWidth
        {
            get { return this._JawWidth; }
            set
            {
                this._JawWidth = value;
                this.OnPropertyChanged(MethodBase.GetCurrentMethod().Name);
            }
        }
        [DataMember]
        private Measure _JawWidth = new Measure() { Description = "" };

        /// <summary>
        ///     Gets or sets the jaw height.
        /// </summary>
        /// <value>
        ///     The jaw height.
        /// </value>
        public Measure JawHeight
        {
            get { return this._JawHeight; }
            set
            {
                this._JawHeight = value;
                this.OnPropertyChanged(MethodBase.GetCurrentMethod().Name);
            }
        }
        [DataMember]
        private Measure _JawHeight = new Measure() { Description = "" };

        /// <summary>
        ///     Gets or sets the first jaw angle.
        /// </summary>
        /// <value>
        ///     The first jaw angle.
        /// </value>
        public Double FirstJawAngle
        {
            get { return this._FirstJawAngle; }
            set
            {
                this._FirstJawAngle = value;
                this.OnPropertyChanged(MethodBase.GetCurrentMethod().Name);
            }
        }
        [DataMember]
        private Double _FirstJawAngle = 0;

        /// <summary>
        /// Gets or sets the number jaws.
        /// </summary>
        /// <value>
        /// The number jaws.
        /// </value>
        public Int16 NumberJaws
        {
            get { return this._NumberJaws; }
            set
            {
                this._NumberJaws = value;
                this.OnPropertyChanged(MethodBase.GetCurrentMethod().Name);
            }
        }
        /// <summary>
        /// A new chuck starts with three jaws. A chuck loaded from the database takes its count
        /// from the row instead, which becomes zero when the column is null.
        /// </summary>
        [DataMember]
        private Int16 _NumberJaws = 3;

        /// <summary>
        ///     Gets or sets a value indicating whether the steps are equal.
        /// </summary>
        /// <value>
        ///     <c>true</c> if steps are equal; otherwise, <c>false</c>.
        /// </value>
        public Boolean EqualSteps
        {
            get { return this._EqualSteps; }
            set
            {
                this._EqualSteps = value;
                this.OnPropertyChanged(MethodBase.GetCurrentMethod().Name);
            }
        }
        /// <summary>
        /// Equal steps is the default, so a new chuck has its steps generated on save from
        /// JawLength, JawHeight and NumberSteps rather than entered one by one.
        /// </summary>
        [DataMember]
        private Boolean _EqualSteps = true;

        /// <summary>
        ///     Gets or sets the number of steps.
        /// </summary>
        /// <value>
        ///     The number of steps.
        /// </value>
        public Int16 NumberSteps
        {
            get
            {
                // With unequal steps the stored count is ignored and overwritten by the length of
                // Steps, so NumberSteps always matches the array once EqualSteps is false. With
                // equal steps the stored count is returned as set, and ToDBChuck uses it to
                // rebuild Steps.
                if (!this.EqualSteps)
                    this._NumberSteps = (Int16)this.Steps.Count();
                return this._NumberSteps;
            }
            set
            {
                this._NumberSteps = value;
                this.OnPropertyChanged(MethodBase.GetCurrentMethod().Name);
            }
        }
        /// <summary>
        /// With no initializer this is zero. An equal-step chuck saved with zero steps gets
        /// whatever DivideEquallyBy returns for a divisor of zero.
        /// </summary>
        [DataMember]
        private Int16 _NumberSteps;

        /// <summary>
        ///     Gets or sets the steps.
        /// </summary>
        /// <value>
        ///     The steps.
        /// </value>
        public JawStep[] Steps
        {
            get { return this._Steps; }
            set
            {
                // A null assignment becomes an empty array, so Steps is never null after the
                // setter and callers can call Count, Sum or Length without a null check.
                // Deserialization writes the field directly, so this guarantee holds only for
                // values set through the property.
                this._Steps = (value == null ? new JawStep[0] : value);
                this.OnPropertyChanged(MethodBase.GetCurrentMethod().Name);
            }
        }
        [DataMember]
        private JawStep[] _Steps = new JawStep[0];
    }
}
