/*
 * Mounting is a data-contract, change-notifying model of one TS_MOUNTING row. It pairs each table
 * column with a private field and a property. The entity constructor reads a row into the
 * properties, and ToDBMounting writes them back. The static GetMountings overloads load rows by
 * tool, by job or by both. Save/_Save insert or update, Delete/DeleteMountings remove rows, and
 * Renumber assigns turret positions inside one transaction, sharing one connection across its
 * _Save calls. Tool, Job and Insert are loaded lazily from the key values on first read. The UI
 * lists return anonymous Value/Display pairs, which FixedUI and TurretUI search by reflection to
 * turn a stored value into display text.
 */
namespace MidaTra
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using ValriRix;
    using PDINet;
    using System.Runtime.Serialization;
    using DALNETRAData = ValriRix;
    using System.Text.RegularExpressions;
    using MidaTra.Properties;
    using MidaTra.Tools;
    using System.Transactions;
    
    // TS_MOUNTING
    [DataContract]
    public class Mounting : INotifyPropertyChanged
    {
        /// <summary>
        /// Primary key of the row; a value of 0 or less tells _Save to insert a new row rather than
        /// update one, and _Save writes the store-generated key back here.
        /// </summary>
        [DataMember]
        private int _ID;
        
        /// <summary>
        /// String fields start as "" and their getters turn null or whitespace into "", so code
        /// reading the properties gets no null even when the database column was null.
        /// </summary>
        [DataMember]
        private string _JobDescription = "";
        
        [DataMember]
        private int? _ToolID = null;
        
        [DataMember]
        private string _Comment = "";
        
        [DataMember]
        private double? _LoadingAngle = null;
        
        [DataMember]
        private bool _Reverse;
        
        [DataMember]
        private double? _GaugeX = null;
        
        [DataMember]
        private double? _GaugeY = null;
        
        [DataMember]
        private double? _GaugeZ = null;
        
        /// <summary>
        /// Enum-typed fields are nullable so an empty column stays empty; the constructor and
        /// ToDBMounting convert them to and from the short? columns.
        /// </summary>
        [DataMember]
        private MountingGaugePointStoredIds? _GaugePointID = null;
        
        [DataMember]
        private MountingSpindleDirection? _SpindleDirID = null;
        
        [DataMember]
        private int? _TurretPosition = null;
        
        [DataMember]
        private int? _ToolOffset = null;
        
        [DataMember]
        private short? _MachiningModeID = null;
        
        [DataMember]
        private short? _ToolLife = null;
        
        [DataMember]
        private short? _Colour = null;
        
        [DataMember]
        private short? _Layer = null;
        
        [DataMember]
        private string _NotesSubject = "";
        
        [DataMember]
        private string _NotesFile = "";
        
        [DataMember]
        private string _Notes = "";
        
        [DataMember]
        private string _SpecSheet = "";
        
        [DataMember]
        private string _LastMaterial = "";
        
        [DataMember]
        private double? _CutDepth = null;
        
        [DataMember]
        private bool _Fixed;
        
        [DataMember]
        private string _ToolGraphicFile = "";
        
        [DataMember]
        private string _HolderType = "";
        
        [DataMember]
        private double? _XOffset = null;
        
        [DataMember]
        private double? _YOffset = null;
        
        [DataMember]
        private double? _ZOffset = null;
        
        [DataMember]
        private double? _Reach = null;
        
        [DataMember]
        private short? _ToolSortPriority = null;
        
        [DataMember]
        private int? _RadiusOffset = null;
        
        /// <summary>
        /// Turret as an enum; TurretIDToPDITurret maps it to the PDINet turret type, and TurretUI
        /// maps it to display text.
        /// </summary>
        [DataMember]
        private TurretID? _Turret = null;
        
        [DataMember]
        private double? _AngleB = null;
        
        [DataMember]
        private double? _AngleC = null;
        
        [DataMember]
        private string _GroupCode = "";
        
        [DataMember]
        private string _IDCode = "";
        
        [DataMember]
        private double? _MinimumBore = null;
        
        [DataMember]
        private double? _BoreReach = null;
        
        [DataMember]
        private double? _AHHeadAngle = null;
        
        [DataMember]
        private double? _AHArmOffset = null;
        
        [DataMember]
        private double? _AHLowerArmLength = null;
        
        [DataMember]
        private double? _AHUpperArmLength = null;
        
        [DataMember]
        private double? _AHLowerArmDiameter = null;
        
        [DataMember]
        private double? _AHUpperArmDiameter = null;
        
        [DataMember]
        private double? _AHLowerArmExtension = null;
        
        [DataMember]
        private string _AHGraphicFile = "";
        
        [DataMember]
        private bool _RoughingTool;
        
        [DataMember]
        private bool _FinishingTool;
        
        [DataMember]
        private double? _AHRatio = null;
        
        [DataMember]
        private bool _AHInvert;
        
        [DataMember]
        private double? _AHMNTAngle = null;
        
        [DataMember]
        private string _MultipointTool = "";
        
        [DataMember]
        private string _Description = "";
        
        [DataMember]
        private bool _IndexTurret;
        
        /// <summary>
        /// Raw byte value of the unique-constraint column, passed through untouched by the
        /// constructor, ToDBMounting and Copy.
        /// </summary>
        [DataMember]
        private byte[] _UniqueConstraint;
        
        [DataMember]
        private int? _ImportedDataState = null;
        
        [DataMember]
        private DateTime? _Imported = null;
        
        [DataMember]
        private int? _ToolOffsetSecondary = null;
        
        [DataMember]
        private double? _HolderMatingAngle = null;
        
        [DataMember]
        private double? _HolderMatingRotation = null;
        
        [DataMember]
        private MountingHolderOrigin? _HolderOffsetOrigin = null;
        
        [DataMember]
        private short? _Coolant = null;
        
        /// <summary>
        /// Every settable property follows the same pattern: store the value, then raise
        /// PropertyChanged with a name so bound UI controls refresh.
        /// </summary>
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                this._ID = value;
                this.RaisePropertyChanged("ID");
            }
        }
        
        /// <summary>
        /// JobDescription is the link to the owning Job: the Job getter looks the job up by this
        /// text, and _GetMountings matches rows against a job's name case-insensitively.
        /// </summary>
        public string JobDescription
        {
            get
            {
                // Null and whitespace both come back as "", so Job.GetJobByName and TrimIfNotNull
                // receive a string here rather than null.
                if ((string.IsNullOrWhiteSpace(_JobDescription)))
                {
                    return "";
                }
                return this._JobDescription;
            }
            set
            {
                this._JobDescription = value;
                this.RaisePropertyChanged("JobDescription");
            }
        }
        
        public Nullable<int> ToolID
        {
            get
            {
                return this._ToolID;
            }
            set
            {
                this._ToolID = value;
                this.RaisePropertyChanged("ToolID");
            }
        }
        
        public string Comment
        {
            get
            {
                if ((string.IsNullOrWhiteSpace(_Comment)))
                {
                    return "";
                }
                return this._Comment;
            }
            set
            {
                this._Comment = value;
                this.RaisePropertyChanged("Comment");
            }
        }
        
        public Nullable<double> LoadingAngle
        {
            get
            {
                return this._LoadingAngle;
            }
            set
            {
                this._LoadingAngle = value;
                this.RaisePropertyChanged("LoadingAngle");
            }
        }
        
        public bool Reverse
        {
            get
            {
                return this._Reverse;
            }
            set
            {
                this._Reverse = value;
                this.RaisePropertyChanged("Reverse");
            }
        }
        
        public Nullable<double> GaugeX
        {
            get
            {
                return this._GaugeX;
            }
            set
            {
                this._GaugeX = value;
                this.RaisePropertyChanged("GaugeX");
            }
        }
        
        public Nullable<double> GaugeY
        {
            get
            {
                return this._GaugeY;
            }
            set
            {
                this._GaugeY = value;
                this.RaisePropertyChanged("GaugeY");
            }
        }
        
        public Nullable<double> GaugeZ
        {
            get
            {
                return this._GaugeZ;
            }
            set
            {
                this._GaugeZ = value;
                this.RaisePropertyChanged("GaugeZ");
            }
        }
        
        public Nullable<MountingGaugePointStoredIds> GaugePointID
        {
            get
            {
                return this._GaugePointID;
            }
            set
            {
                this._GaugePointID = value;
                this.RaisePropertyChanged("GaugePointID");
            }
        }
        
        public Nullable<MountingSpindleDirection> SpindleDirID
        {
            get
            {
                return this._SpindleDirID;
            }
            set
            {
                this._SpindleDirID = value;
                this.RaisePropertyChanged("SpindleDirID");
            }
        }
        
        public Nullable<int> TurretPosition
        {
            get
            {
                return this._TurretPosition;
            }
            set
            {
                this._TurretPosition = value;
                this.RaisePropertyChanged("TurretPosition");
                // IsToolSetupValid is computed from TurretPosition and has no setter of its own,
                // so its change is announced here whenever the position changes.
                this.RaisePropertyChanged("IsToolSetupValid");
            }
        }
        
        public Nullable<int> ToolOffset
        {
            get
            {
                return this._ToolOffset;
            }
            set
            {
                this._ToolOffset = value;
                this.RaisePropertyChanged("ToolOffset");
            }
        }
        
        public Nullable<short> MachiningModeID
        {
            get
            {
                return this._MachiningModeID;
            }
            set
            {
                this._MachiningModeID = value;
                this.RaisePropertyChanged("MachiningModeID");
            }
        }
        
        public Nullable<short> ToolLife
        {
            get
            {
                return this._ToolLife;
            }
            set
            {
                this._ToolLife = value;
                this.RaisePropertyChanged("ToolLife");
            }
        }
        
        public Nullable<short> Colour
        {
            get
            {
                return this._Colour;
            }
            set
            {
                this._Colour = value;
                this.RaisePropertyChanged("Colour");
            }
        }
        
        public Nullable<short> Layer
        {
            get
            {
                return this._Layer;
            }
            set
            {
                this._Layer = value;
                this.RaisePropertyChanged("Layer");
            }
        }
        
        public string NotesSubject
        {
            get
            {
                if ((string.IsNullOrWhiteSpace(_NotesSubject)))
                {
                    return "";
                }
                return this._NotesSubject;
            }
            set
            {
                this._NotesSubject = value;
                this.RaisePropertyChanged("NotesSubject");
            }
        }
        
        public string NotesFile
        {
            get
            {
                if ((string.IsNullOrWhiteSpace(_NotesFile)))
                {
                    return "";
                }
                return this._NotesFile;
            }
            set
            {
                this._NotesFile = value;
                this.RaisePropertyChanged("NotesFile");
            }
        }
        
        public string Notes
        {
            get
            {
                if ((string.IsNullOrWhiteSpace(_Notes)))
                {
                    return "";
                }
                return this._Notes;
            }
            set
            {
                this._Notes = value;
                this.RaisePropertyChanged("Notes");
            }
        }
        
        public string SpecSheet
        {
            get
            {
                if ((string.IsNullOrWhiteSpace(_SpecSheet)))
                {
                    return "";
                }
                return this._SpecSheet;
            }
            set
            {
                this._SpecSheet = value;
                this.RaisePropertyChanged("SpecSheet");
            }
        }
        
        public string LastMaterial
        {
            get
            {
                if ((string.IsNullOrWhiteSpace(_LastMaterial)))
                {
                    return "";
                }
                return this._LastMaterial;
            }
            set
            {
                this._LastMaterial = value;
                this.RaisePropertyChanged("LastMaterial");
            }
        }

        public Nullable<double> CutDepth
        {
            get
            {
                return this._CutDepth;
            }
            set
            {
                this._CutDepth = value;
                this.RaisePropertyChanged("CutDepth");
            }
        }
        
        public bool Fixed
        {
            get
            {
                return this._Fixed;
            }
            set
            {
                this._Fixed = value;
                this.RaisePropertyChanged("Fixed");
            }
        }
        
        /// <summary>
        /// Display text for Fixed, looked up in GetListMountingFixed; true gives the
        /// MOUNTING_FIXED_YES resource and false gives MOUNTING_FIXED_NO.
        /// </summary>
        public string FixedUI
        {
            get
            {
                string result = "";
                // The list items are anonymous objects, so their Value and Display members can
                // only be read through reflection.
                var listFixed = new List<object>(GetListMountingFixed());
                // The PropertyInfo objects are taken from the first item; this works for every
                // item because all items in the list are built with the same member names and
                // types, so they share one anonymous type.
                System.Reflection.PropertyInfo piValue = listFixed[0].GetType().GetProperty("Value");
                System.Reflection.PropertyInfo piDisplay = listFixed[0].GetType().GetProperty("Display");
                // Keeps the items whose Value equals Fixed and takes the first Display;
                // FirstOrDefault gives null if no item matched.
                result = listFixed.Where(item => ((bool)piValue.GetValue(item, null)).Equals(Fixed)).Select(item => (string)piDisplay.GetValue(item, null)).FirstOrDefault();
                return result;
            }
        }

        public string ToolGraphicFile
        {
            get
            {
                if ((string.IsNullOrWhiteSpace(_ToolGraphicFile)))
                {
                    return "";
                }
                return this._ToolGraphicFile;
            }
            set
            {
                this._ToolGraphicFile = value;
                this.RaisePropertyChanged("ToolGraphicFile");
            }
        }
        
        public string HolderType
        {
            get
            {
                if ((string.IsNullOrWhiteSpace(_HolderType)))
                {
                    return "";
                }
                return this._HolderType;
            }
            set
            {
                this._HolderType = value;
                this.RaisePropertyChanged("HolderType");
            }
        }
        
        public Nullable<double> XOffset
        {
            get
            {
                return this._XOffset;
            }
            set
            {
                this._XOffset = value;
                this.RaisePropertyChanged("XOffset");
            }
        }
        
        public Nullable<double> YOffset
        {
            get
            {
                return this._YOffset;
            }
            set
            {
                this._YOffset = value;
                this.RaisePropertyChanged("YOffset");
            }
        }
        
        public Nullable<double> ZOffset
        {
            get
            {
                return this._ZOffset;
            }
            set
            {
                this._ZOffset = value;
                this.RaisePropertyChanged("ZOffset");
            }
        }
        
        public Nullable<double> Reach
        {
            get
            {
                return this._Reach;
            }
            set
            {
                this._Reach = value;
                this.RaisePropertyChanged("Reach");
            }
        }
        
        public Nullable<short> ToolSortPriority
        {
            get
            {
                return this._ToolSortPriority;
            }
            set
            {
                this._ToolSortPriority = value;
                this.RaisePropertyChanged("ToolSortPriority");
            }
        }
        
        public Nullable<int> RadiusOffset
        {
            get
            {
                return this._RadiusOffset;
            }
            set
            {
                this._RadiusOffset = value;
                this.RaisePropertyChanged("RadiusOffset");
            }
        }
        
        public Nullable<TurretID> Turret
        {
            get
            {
                return this._Turret;
            }
            set
            {
                this._Turret = value;
                this.RaisePropertyChanged("TurretID");
            }
        }

        /// <summary>
        /// Display text for Turret, found the same way as FixedUI but in GetListMountingTurret.
        /// That list holds only None, Upper and Lower, so Upper_2, Lower_2 or a null Turret give
        /// null here.
        /// </summary>
        public string TurretUI
        {
            get
            {
                string result = "";
                var listTurret = new List<object>(GetListMountingTurret());
                System.Reflection.PropertyInfo piValue = listTurret[0].GetType().GetProperty("Value");
                System.Reflection.PropertyInfo piDisplay = listTurret[0].GetType().GetProperty("Display");
                // Equals on the enum receives the nullable Turret boxed to object; a null Turret
                // boxes to null and matches no item.
                result = listTurret.Where(item => ((TurretID)piValue.GetValue(item, null)).Equals(Turret)).Select(item => (string)piDisplay.GetValue(item, null)).FirstOrDefault();
                return result;
            }
        }

        public Nullable<double> AngleB
        {
            get
            {
                return this._AngleB;
            }
            set
            {
                this._AngleB = value;
                this.RaisePropertyChanged("AngleB");
            }
        }
        
        public Nullable<double> AngleC
        {
            get
            {
                return this._AngleC;
            }
            set
            {
                this._AngleC = value;
                this.RaisePropertyChanged("AngleC");
            }
        }
        
        public string GroupCode
        {
            get
            {
                if ((string.IsNullOrWhiteSpace(_GroupCode)))
                {
                    return "";
                }
                return this._GroupCode;
            }
            set
            {
                this._GroupCode = value;
                this.RaisePropertyChanged("GroupCode");
            }
        }
        
        public string IDCode
        {
            get
            {
                if ((string.IsNullOrWhiteSpace(_IDCode)))
                {
                    return "";
                }
                return this._IDCode;
            }
            set
            {
                this._IDCode = value;
                this.RaisePropertyChanged("IDCode");
            }
        }
        
        public Nullable<double> MinimumBore
        {
            get
            {
                return this._MinimumBore;
            }
            set
            {
                this._MinimumBore = value;
                this.RaisePropertyChanged("MinimumBore");
            }
        }
        
        public Nullable<double> BoreReach
        {
            get
            {
                return this._BoreReach;
            }
            set
            {
                this._BoreReach = value;
                this.RaisePropertyChanged("BoreReach");
            }
        }
        
        public Nullable<double> AHHeadAngle
        {
            get
            {
                return this._AHHeadAngle;
            }
            set
            {
                this._AHHeadAngle = value;
                this.RaisePropertyChanged("AHHeadAngle");
            }
        }
        
        public Nullable<double> AHArmOffset
        {
            get
            {
                return this._AHArmOffset;
            }
            set
            {
                this._AHArmOffset = value;
                this.RaisePropertyChanged("AHArmOffset");
            }
        }
        
        public Nullable<double> AHLowerArmLength
        {
            get
            {
                return this._AHLowerArmLength;
            }
            set
            {
                this._AHLowerArmLength = value;
                this.RaisePropertyChanged("AHLowerArmLength");
            }
        }
        
        public Nullable<double> AHUpperArmLength
        {
            get
            {
                return this._AHUpperArmLength;
            }
            set
            {
                this._AHUpperArmLength = value;
                this.RaisePropertyChanged("AHUpperArmLength");
            }
        }
        
        public Nullable<double> AHLowerArmDiameter
        {
            get
            {
                return this._AHLowerArmDiameter;
            }
            set
            {
                this._AHLowerArmDiameter = value;
                this.RaisePropertyChanged("AHLowerArmDiameter");
            }
        }
        
        public Nullable<double> AHUpperArmDiameter
        {
            get
            {
                return this._AHUpperArmDiameter;
            }
            set
            {
                this._AHUpperArmDiameter = value;
                this.RaisePropertyChanged("AHUpperArmDiameter");
            }
        }
        
        public Nullable<double> AHLowerArmExtension
        {
            get
            {
                return this._AHLowerArmExtension;
            }
            set
            {
                this._AHLowerArmExtension = value;
                this.RaisePropertyChanged("AHLowerArmExtension");
            }
        }
        
        public string AHGraphicFile
        {
            get
            {
                if ((string.IsNullOrWhiteSpace(_AHGraphicFile)))
                {
                    return "";
                }
                return this._AHGraphicFile;
            }
            set
            {
                this._AHGraphicFile = value;
                this.RaisePropertyChanged("AHGraphicFile");
            }
        }
        
        public bool RoughingTool
        {
            get
            {
                return this._RoughingTool;
            }
            set
            {
                this._RoughingTool = value;
                this.RaisePropertyChanged("RoughingTool");
            }
        }
        
        public bool FinishingTool
        {
            get
            {
                return this._FinishingTool;
            }
            set
            {
                this._FinishingTool = value;
                this.RaisePropertyChanged("FinishingTool");
            }
        }
        
        public Nullable<double> AHRatio
        {
            get
            {
                return this._AHRatio;
            }
            set
            {
                this._AHRatio = value;
                this.RaisePropertyChanged("AHRatio");
            }
        }
        
        public bool AHInvert
        {
            get
            {
                return this._AHInvert;
            }
            set
            {
                this._AHInvert = value;
                this.RaisePropertyChanged("AHInvert");
            }
        }
        
        public Nullable<double> AHMNTAngle
        {
            get
            {
                return this._AHMNTAngle;
            }
            set
            {
                this._AHMNTAngle = value;
                this.RaisePropertyChanged("AHMNTAngle");
            }
        }

        public string MultipointTool
        {
            get
            {
                if ((string.IsNullOrWhiteSpace(_MultipointTool)))
                {
                    return "";
                }
                return this._MultipointTool;
            }
            set
            {
                this._MultipointTool = value;
                this.RaisePropertyChanged("MultipointTool");
            }
        }
        
        public string Description
        {
            get
            {
                if ((string.IsNullOrWhiteSpace(_Description)))
                {
                    return "";
                }
                return this._Description;
            }
            set
            {
                this._Description = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        public bool IndexTurret
        {
            get
            {
                return this._IndexTurret;
            }
            set
            {
                this._IndexTurret = value;
                this.RaisePropertyChanged("IndexTurret");
            }
        }
        
        public byte[] UniqueConstraint
        {
            get
            {
                return this._UniqueConstraint;
            }
            set
            {
                this._UniqueConstraint = value;
                this.RaisePropertyChanged("UniqueConstraint");
            }
        }
        
        public Nullable<int> ImportedDataState
        {
            get
            {
                return this._ImportedDataState;
            }
            set
            {
                this._ImportedDataState = value;
                this.RaisePropertyChanged("ImportedDataState");
            }
        }
        
        public Nullable<System.DateTime> Imported
        {
            get
            {
                return this._Imported;
            }
            set
            {
                this._Imported = value;
                this.RaisePropertyChanged("Imported");
            }
        }
        
        public Nullable<int> ToolOffsetSecondary
        {
            get
            {
                return this._ToolOffsetSecondary;
            }
            set
            {
                this._ToolOffsetSecondary = value;
                this.RaisePropertyChanged("ToolOffsetSecondary");
            }
        }
        
        public Nullable<double> HolderMatingAngle
        {
            get
            {
                return this._HolderMatingAngle;
            }
            set
            {
                this._HolderMatingAngle = value;
                this.RaisePropertyChanged("HolderMatingAngle");
            }
        }
        
        public Nullable<double> HolderMatingRotation
        {
            get
            {
                return this._HolderMatingRotation;
            }
            set
            {
                this._HolderMatingRotation = value;
                this.RaisePropertyChanged("HolderMatingRotation");
            }
        }
        
        public Nullable<MountingHolderOrigin> HolderOffsetOrigin
        {
            get
            {
                return this._HolderOffsetOrigin;
            }
            set
            {
                this._HolderOffsetOrigin = value;
                this.RaisePropertyChanged("HolderOffsetOrigin");
            }
        }
        
        public Nullable<short> Coolant
        {
            get
            {
                return this._Coolant;
            }
            set
            {
                this._Coolant = value;
                this.RaisePropertyChanged("Coolant");
            }
        }
        
        /// <summary>
        /// Cached Tool object; it is a DataMember, so once loaded it is serialized with the
        /// mounting.
        /// </summary>
        [DataMember]
        private MidaTra.Tools.Tool _Tool;

        /// <summary>
        /// Read-only; the Tool is obtained from this mounting on first read and then kept until
        /// Refresh clears the cache.
        /// </summary>
        public MidaTra.Tools.Tool Tool
        {
            get
            {
                if (_Tool == null)
                {
                    // Tool.GetTool receives the whole mounting, and PropertyChanged fires so
                    // bindings on Tool pick up the newly loaded object.
                    _Tool = MidaTra.Tools.Tool.GetTool(this);//Lazy loading
                    this.RaisePropertyChanged("Tool");
                }
                return _Tool;
            }
        }

        [DataMember]
        private Job _Job;
        /// <summary>
        /// Job is looked up by JobDescription on first read; if the lookup gives null, the next
        /// read tries again.
        /// </summary>
        public Job Job
        {
            get
            {
                if (_Job == null)
                {
                    _Job = Job.GetJobByName(this.JobDescription); //Lazy loading
                }
                return _Job;
            }

            // Setting Job fills the cache directly and raises no notification; a later change to
            // JobDescription does not clear it.
            set
            {
                this._Job = value;
            }
        }

        [DataMember]
        private MidaTra.Inserts.Insert _Insert;
        /// <summary>
        /// Insert is taken from the Tool, so the first read of Insert may also trigger the lazy
        /// load of Tool.
        /// </summary>
        public MidaTra.Inserts.Insert Insert
        {
            get
            {
                if (_Insert == null)
                {
                    _Insert = Tool.Insert; //using Lazy Loading on Tool.
                }
                return _Insert;
            }
        }
        #region Added fake properties for removal of serializable Binding object field issues
        /// <summary>
        /// Turning tool loading, derived from LoadingAngle, the Tool's hand and Reverse. Reading it
        /// loads Tool if it is not loaded yet. Angles other than 0, 90, -90 and 180 (tested with
        /// exact equality, so 89.9 does not count as 90) give None.
        /// </summary>
        public MountingToolLoadings TurnToolLoading
        {
            get
            {
                MountingToolLoadings result = MountingToolLoadings.None;

                // Lathe loading cases
                if ((LoadingAngle == 0) || (LoadingAngle == null))
                {
                    // At angle 0 or no angle: a right-hand tool not reversed, or a left-hand tool
                    // reversed, gives TurnAxial; the opposite pairing gives TurnInternalAxial. If
                    // the hand is neither Left nor Right, the result stays None.
                    if (((Tool.HandOfToolID == ToolHand.Left) && Reverse) ||
                        ((Tool.HandOfToolID == ToolHand.Right) && !Reverse))
                    {
                        result = MountingToolLoadings.TurnAxial;
                    }
                    else if (((Tool.HandOfToolID == ToolHand.Left) && !Reverse) ||
                            ((Tool.HandOfToolID == ToolHand.Right) && Reverse))
                    {
                        result = MountingToolLoadings.TurnInternalAxial;
                    }
                }
                else if (LoadingAngle == 90)
                {
                    // At 90 degrees: right-hand not reversed, or left-hand reversed, gives
                    // TurnBackRadial; e.g. a left-hand tool with Reverse false gives TurnRadial.
                    if (((Tool.HandOfToolID == ToolHand.Left) && Reverse) ||
                        ((Tool.HandOfToolID == ToolHand.Right) && !Reverse))
                    {
                        result = MountingToolLoadings.TurnBackRadial;
                    }
                    else if (((Tool.HandOfToolID == ToolHand.Left) && !Reverse) ||
                        ((Tool.HandOfToolID == ToolHand.Right) && Reverse))
                    {
                        result = MountingToolLoadings.TurnRadial;
                    }
                }
                else if (LoadingAngle == -90)
                {
                    // At -90 degrees the same hand/Reverse pairs give TurnInternalRadial, and the
                    // opposite pairs give TurnInternalBackRadial.
                    if (((Tool.HandOfToolID == ToolHand.Left) && Reverse) ||
                        ((Tool.HandOfToolID == ToolHand.Right) && !Reverse))
                    {
                        result = MountingToolLoadings.TurnInternalRadial;
                    }
                    else if (((Tool.HandOfToolID == ToolHand.Left) && !Reverse) ||
                        ((Tool.HandOfToolID == ToolHand.Right) && Reverse))
                    {
                        result = MountingToolLoadings.TurnInternalBackRadial;
                    }
                }
                else if (LoadingAngle == 180)
                {
                    // At 180 degrees: right-hand not reversed, or left-hand reversed, gives
                    // TurnInternalBackAxial; the other pairing gives TurnBackAxial.
                    if (((Tool.HandOfToolID == ToolHand.Left) && Reverse) ||
                        ((Tool.HandOfToolID == ToolHand.Right) && !Reverse))
                    {
                        result = MountingToolLoadings.TurnInternalBackAxial;
                    }
                    else if (((Tool.HandOfToolID == ToolHand.Left) && !Reverse) ||
                        ((Tool.HandOfToolID == ToolHand.Right) && Reverse))
                    {
                        result = MountingToolLoadings.TurnBackAxial;
                    }
                }

                // None is returned when no angle branch matched or the Tool's hand fit neither
                // pairing.
                return result;
            }
        }

        /// <summary>
        /// Milling loading depends only on LoadingAngle, not on hand or Reverse, and reuses the
        /// Turn values of MountingToolLoadings. Example: 180 maps to TurnBackRadial.
        /// </summary>
        public MountingToolLoadings MillToolLoading
        {
            get
            {
                MountingToolLoadings toolLoading = MountingToolLoadings.None;
                // No angle is treated like 0 and gives TurnAxial.
                if ((LoadingAngle == 0) || (LoadingAngle == null))
                {
                    toolLoading = MountingToolLoadings.TurnAxial;
                }
                else if (LoadingAngle == 90)
                {
                    toolLoading = MountingToolLoadings.TurnRadial;
                }
                else if (LoadingAngle == 180)
                {
                    // 180 gives TurnBackRadial and -90 gives TurnBackAxial; any other angle, such
                    // as 45, leaves None.
                    toolLoading = MountingToolLoadings.TurnBackRadial;
                }
                else if (LoadingAngle == -90)
                {
                    toolLoading = MountingToolLoadings.TurnBackAxial;
                }

                return toolLoading;
            }
        }
        /// <summary>
        /// True only when TurretPosition has a value of 1 or more. A null position makes the lifted
        /// comparison false, so an unset position counts as not valid.
        /// </summary>
        public Boolean IsToolSetupValid
        {
            get
            {
                return (TurretPosition >= 1 && TurretPosition != 0);
            }
        }
        #endregion
        #region "PropertyChanged"
        /// <summary>
        /// Notifications event, for UI bindings.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Notifications method, for UI bindings.
        /// </summary>
        private void RaisePropertyChanged(string Property)
        {
            // With no subscribers the event is null, and the check avoids invoking it.
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(Property));
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Parameterless constructor for serialization and new records; all fields keep their
        /// initial values and ID stays 0, so the first Save inserts a row.
        /// </summary>
        public Mounting()
        {
        }

        /// <summary>
        /// Reads every column of the row into the matching property. The optional tool pre-fills
        /// the Tool cache so callers that already hold the Tool avoid a second lookup.
        /// </summary>
        public Mounting(TS_MOUNTING objMounting, MidaTra.Tools.Tool tool = null)
        {
            // A null row leaves a default mounting; Refresh depends on this when the row no longer
            // exists.
            if (objMounting == null) { return; }

            // Values go through the setters, but no handler can be attached yet during
            // construction, so the raised notifications reach nobody.
            this.AHArmOffset = objMounting.MNT_AH_ARM_OFFSET;
            this.AHGraphicFile = objMounting.MNT_AH_GRAPHIC_FILE;
            this.AHHeadAngle = objMounting.MNT_AH_HEAD_ANGLE;
            this.AHInvert = objMounting.MNT_AH_INVERT;
            this.AHLowerArmDiameter = objMounting.MNT_AH_LOWER_ARM_DIAMETER;
            this.AHLowerArmExtension = objMounting.MNT_AH_LOWER_ARM_EXTENSION;
            this.AHLowerArmLength = objMounting.MNT_AH_LOWER_ARM_LENGTH;
            this.AHMNTAngle = objMounting.MNT_AH_MNT_ANGLE;
            this.AHRatio = objMounting.MNT_AH_RATIO;
            this.AHUpperArmDiameter = objMounting.MNT_AH_UPPER_ARM_DIAMETER;
            this.AHUpperArmLength = objMounting.MNT_AH_UPPER_ARM_LENGTH;
            this.AngleB = objMounting.MNT_ANGLE_B;
            this.AngleC = objMounting.MNT_ANGLE_C;
            this.BoreReach = objMounting.MNT_BORE_REACH;
            this.Colour = objMounting.MNT_COLOUR;
            this.Comment = objMounting.MNT_COMMENT;
            this.CutDepth = objMounting.MNT_CUT_DEPTH;
            this.Description = objMounting.MNT_DESCRIPTION;
            this.FinishingTool = objMounting.MNT_FINISHING_TOOL;
            this.Fixed = objMounting.MNT_FIXED;
            // The short? column is cast to the nullable enum only when it has a value, so an empty
            // column gives a null enum instead of value 0.
            this.GaugePointID = objMounting.MNT_GAUGE_POINT_ID.HasValue ? (MountingGaugePointStoredIds?)objMounting.MNT_GAUGE_POINT_ID : null;
            this.GaugeX = objMounting.MNT_GAUGE_X;
            this.GaugeY = objMounting.MNT_GAUGE_Y;
            this.GaugeZ = objMounting.MNT_GAUGE_Z;
            this.GroupCode = objMounting.MNT_GROUP_CODE;
            this.HolderMatingAngle = objMounting.MNT_HOLDER_MATING_ANGLE;
            this.HolderMatingRotation = objMounting.MNT_HOLDER_MATING_ROTATION;
            this.HolderType = objMounting.MNT_HOLDER_TYPE;
            this.ID = objMounting.MNT_MOUNTING_ID;
            this.IDCode = objMounting.MNT_ID_CODE;
            this.Imported = objMounting.MNT_IMPORTED;
            this.ImportedDataState = objMounting.MNT_IMPORTED_DATA_STATE;
            this.IndexTurret = objMounting.MNT_INDEX_TURRET;
            this.JobDescription = objMounting.MNT_JOB_DESC;
            this.LastMaterial = objMounting.MNT_LAST_MATERIAL;
            this.Layer = objMounting.MNT_LAYER;
            this.LoadingAngle = objMounting.MNT_LOADING_ANGLE;
            this.MachiningModeID = objMounting.MNT_MACHINING_MODE_ID;
            this.MinimumBore = objMounting.MNT_MINIMUM_BORE;
            this.MultipointTool = objMounting.MNT_MULTIPOINT_TOOL;
            this.Notes = objMounting.MNT_NOTES;
            this.NotesFile = objMounting.MNT_NOTES_FILE;
            this.NotesSubject = objMounting.MNT_NOTES_SUBJECT;
            this.RadiusOffset = objMounting.MNT_RADIUS_OFFSET;
            this.Reach = objMounting.MNT_REACH;
            this.Reverse = objMounting.MNT_REVERSE;
            this.RoughingTool = objMounting.MNT_ROUGHING_TOOL;
            this.SpecSheet = objMounting.MNT_SPEC_SHEET;
            this.SpindleDirID = objMounting.MNT_SPINDLE_DIR_ID.HasValue ? (MountingSpindleDirection?)objMounting.MNT_SPINDLE_DIR_ID : null;
            this.ToolGraphicFile = objMounting.MNT_TOOL_GRAPHIC_FILE;
            this.ToolID = objMounting.MNT_TOOL_ID;
            this.ToolLife = objMounting.MNT_TOOL_LIFE;
            this.ToolOffset = objMounting.MNT_TOOL_OFFSET;
            this.ToolOffsetSecondary = objMounting.MNT_TOOL_OFFSET_SECONDARY;
            this.ToolSortPriority = objMounting.MNT_TOOL_SORT_PRIORITY;
            this.Turret = objMounting.MNT_TURRET_ID.HasValue ? (TurretID?)objMounting.MNT_TURRET_ID : null;
            // Setting TurretPosition also announces IsToolSetupValid.
            this.TurretPosition = objMounting.MNT_TURRET_POSITION;
            this.UniqueConstraint = objMounting.MNT_UNIQUE_CONSTRAINT;
            this.XOffset = objMounting.MNT_X_OFFSET;
            this.YOffset = objMounting.MNT_Y_OFFSET;
            this.ZOffset = objMounting.MNT_Z_OFFSET;
            this.HolderOffsetOrigin = objMounting.MNT_HOLDER_OFFSET_ORIGIN.HasValue ? (MountingHolderOrigin?)objMounting.MNT_HOLDER_OFFSET_ORIGIN : null;
            this.Coolant = objMounting.MNT_COOLANT;
            // Assigned to the field, not a property, so no notification is raised; a null tool
            // leaves lazy loading to the Tool getter.
            this._Tool = tool; // Set this now if it was passed in.
        }
        #endregion

        /// <summary>
        /// Writes this object's values into an existing entity. The caller decides whether it is a
        /// new or a tracked row, and _Save does the saving. The created and modified dates are not
        /// touched here.
        /// </summary>
        public void ToDBMounting(TS_MOUNTING mounting)
        {
            // A null target is ignored and nothing is written.
            if ((mounting == null))
            {
                return;
            }

            mounting.MNT_AH_ARM_OFFSET = this.AHArmOffset;
            // Text read through the getters is never null. Some fields are trimmed with
            // TrimIfNotNull, while GroupCode, HolderType, IDCode and MultipointTool are written as
            // they are.
            mounting.MNT_AH_GRAPHIC_FILE = this.AHGraphicFile.TrimIfNotNull();
            mounting.MNT_AH_HEAD_ANGLE = this.AHHeadAngle;
            mounting.MNT_AH_INVERT = this.AHInvert;
            mounting.MNT_AH_LOWER_ARM_DIAMETER = this.AHLowerArmDiameter;
            mounting.MNT_AH_LOWER_ARM_EXTENSION = this.AHLowerArmExtension;
            mounting.MNT_AH_LOWER_ARM_LENGTH = this.AHLowerArmLength;
            mounting.MNT_AH_MNT_ANGLE = this.AHMNTAngle;
            mounting.MNT_AH_RATIO = this.AHRatio;
            mounting.MNT_AH_UPPER_ARM_DIAMETER = this.AHUpperArmDiameter;
            mounting.MNT_AH_UPPER_ARM_LENGTH = this.AHUpperArmLength;
            mounting.MNT_ANGLE_B = this.AngleB;
            mounting.MNT_ANGLE_C = this.AngleC;
            mounting.MNT_BORE_REACH = this.BoreReach;
            mounting.MNT_COLOUR = this.Colour;
            mounting.MNT_COMMENT = this.Comment.TrimIfNotNull();
            mounting.MNT_CUT_DEPTH = this.CutDepth;
            mounting.MNT_DESCRIPTION = this.Description.TrimIfNotNull();
            mounting.MNT_FINISHING_TOOL = this.FinishingTool;
            mounting.MNT_FIXED = this.Fixed;
            // Nullable enums go back to short?, and a null enum becomes a null column.
            mounting.MNT_GAUGE_POINT_ID = GaugePointID.HasValue ? (short?)GaugePointID : null;
            mounting.MNT_GAUGE_X = this.GaugeX;
            mounting.MNT_GAUGE_Y = this.GaugeY;
            mounting.MNT_GAUGE_Z = this.GaugeZ;
            mounting.MNT_GROUP_CODE = this.GroupCode;
            mounting.MNT_HOLDER_MATING_ANGLE = this.HolderMatingAngle;
            mounting.MNT_HOLDER_MATING_ROTATION = this.HolderMatingRotation;
            mounting.MNT_HOLDER_TYPE = this.HolderType;
            mounting.MNT_HOLDER_OFFSET_ORIGIN = HolderOffsetOrigin.HasValue ? (short?)HolderOffsetOrigin : null;
            mounting.MNT_COOLANT = this.Coolant;
            // The key is written too; for an existing row it equals the stored key because _Save
            // loaded the row by this ID.
            mounting.MNT_MOUNTING_ID = this.ID;
            mounting.MNT_ID_CODE = this.IDCode;
            mounting.MNT_IMPORTED = this.Imported;
            mounting.MNT_IMPORTED_DATA_STATE = this.ImportedDataState;
            mounting.MNT_INDEX_TURRET = this.IndexTurret;
            mounting.MNT_JOB_DESC = this.JobDescription.TrimIfNotNull();
            mounting.MNT_LAST_MATERIAL = this.LastMaterial.TrimIfNotNull();
            mounting.MNT_LAYER = this.Layer;
            mounting.MNT_LOADING_ANGLE = this.LoadingAngle;
            mounting.MNT_MACHINING_MODE_ID = this.MachiningModeID;
            mounting.MNT_MINIMUM_BORE = this.MinimumBore;
            mounting.MNT_MULTIPOINT_TOOL = this.MultipointTool;
            mounting.MNT_NOTES = this.Notes.TrimIfNotNull();
            mounting.MNT_NOTES_FILE = this.NotesFile.TrimIfNotNull();
            mounting.MNT_NOTES_SUBJECT = this.NotesSubject.TrimIfNotNull();
            mounting.MNT_RADIUS_OFFSET = this.RadiusOffset;
            mounting.MNT_REACH = this.Reach;
            mounting.MNT_REVERSE = this.Reverse;
            mounting.MNT_ROUGHING_TOOL = this.RoughingTool;
            mounting.MNT_SPEC_SHEET = this.SpecSheet.TrimIfNotNull();
            mounting.MNT_SPINDLE_DIR_ID = SpindleDirID.HasValue ? (short?)SpindleDirID : null;
            mounting.MNT_TOOL_GRAPHIC_FILE = this.ToolGraphicFile.TrimIfNotNull();
            mounting.MNT_TOOL_ID = this.ToolID;
            mounting.MNT_TOOL_LIFE = this.ToolLife;
            mounting.MNT_TOOL_OFFSET = this.ToolOffset;
            mounting.MNT_TOOL_OFFSET_SECONDARY = this.ToolOffsetSecondary;
            mounting.MNT_TOOL_SORT_PRIORITY = this.ToolSortPriority;
            mounting.MNT_TURRET_ID = Turret.HasValue ? (short?)Turret : null;
            mounting.MNT_TURRET_POSITION = this.TurretPosition;
            mounting.MNT_UNIQUE_CONSTRAINT = this.UniqueConstraint;
            mounting.MNT_X_OFFSET = this.XOffset;
            mounting.MNT_Y_OFFSET = this.YOffset;
            mounting.MNT_Z_OFFSET = this.ZOffset;
            
        }

        /// <summary>
        /// Loads every mounting row. A failed connection gives an empty array instead of an error.
        /// </summary>
        public static Mounting[] GetMountings()
        {
            DALNETRAEntities cn;

            if (!WMTDatabase.CreateMidaniaConnection(out cn))
            { return new Mounting[] { }; }

            List<Mounting> list = new List<Mounting>();
            
            // Each row becomes a Mounting without a Tool, so Tool is loaded lazily on each
            // instance if it is read later.
            foreach (TS_MOUNTING mounting in cn.TS_MOUNTING)
            {
                list.Add(new Mounting(mounting));
            }

            return list.ToArray();
        }

        /// <summary>
        /// Loads the mountings of one tool. A caller can pass its own context so several reads
        /// share one connection; otherwise a new one is opened.
        /// </summary>
        public static Mounting[] GetMountings(MidaTra.Tools.Tool objTool, DALNETRAEntities cn = null)
        {
            if ((objTool == null))
            { return new Mounting[] { }; }

            // Only when no context was given is a connection created; a failure gives an empty
            // array.
            if (cn == null)
            {
                if (!WMTDatabase.CreateMidaniaConnection(out cn))
                { return new Mounting[] { }; }
            }

            List<Mounting> list = new List<Mounting>();

            // The tool filter is part of the query, so only matching rows are read.
            foreach (TS_MOUNTING mounting in cn.TS_MOUNTING.Where(m => m.MNT_TOOL_ID == objTool.ID))
            {
                // The known tool is handed to every mounting so its Tool property needs no lookup.
                list.Add(new Mounting(mounting, objTool));
            }

            return list.ToArray();
        }

        /// <summary>
        /// Opens a connection and lets _GetMountings do the matching by job name; null job or a
        /// failed connection gives an empty array.
        /// </summary>
        public static Mounting[] GetMountings(Job objJob)
        {
            if ((objJob == null))
            { return new Mounting[] { }; }

            DALNETRAEntities cn;

            if (!WMTDatabase.CreateMidaniaConnection(out cn))
            { return new Mounting[] { }; }

            return _GetMountings(objJob, cn);
        }
        /// <summary>
        /// Helper method to allow one DB connection and context for multiple actions.
        /// </summary>
        public static Mounting[] _GetMountings(Job objJob, DALNETRAEntities cn)
        {
            if ((objJob == null))
            { return new Mounting[] { }; }

            List<Mounting> list = new List<Mounting>();

            // AsEnumerable brings every row into memory before filtering, because
            // TsInterop.HandleDatabaseChar is ordinary C# code and cannot be part of the database
            // query. The names are lower-cased on both sides, so "JOB1" and "job1" match.
            foreach (TS_MOUNTING mounting in cn.TS_MOUNTING.AsEnumerable().Where(m => TsInterop.HandleDatabaseChar(m.MNT_JOB_DESC).ToLower() == objJob.Name.ToLower()))
            {
                list.Add(new Mounting(mounting));
            }

            return list.ToArray();
        }

        /// <summary>
        /// Loads mountings that belong to both the given job and the given tool. Either argument
        /// null, or a failed connection, gives an empty array.
        /// </summary>
        public static Mounting[] GetMountings(Job objJob, MidaTra.Tools.Tool objTool)
        {
            if ((objJob == null) || (objTool == null))
            { return new Mounting[] { }; }

            DALNETRAEntities cn;

            if (!WMTDatabase.CreateMidaniaConnection(out cn))
            { return new Mounting[] { }; }

            List<Mounting> list = new List<Mounting>();

            // The job name is converted with TranslateToSQLString and the tool ID is copied to
            // locals before the query, so the query only compares columns with plain values. This
            // name test runs in the database and follows the store's string comparison, not the
            // lower-casing used by _GetMountings.
            string jobName = TsInterop.TranslateToSQLString(objJob.Name);
            int toolID = objTool.ID;
            foreach (TS_MOUNTING mounting in cn.TS_MOUNTING.Where(m => ((m.MNT_JOB_DESC == jobName) && (m.MNT_TOOL_ID == toolID))))
            {
                list.Add(new Mounting(mounting));
            }

            return list.ToArray();
        }

        
        /// <summary>
        /// Save this to the DB; create a new mounting if ID &lt; 1.
        /// Returns false on error.
        /// </summary>
        public bool Save(out string ErrorMessage)
        {
            // Opens its own connection, disposes it through using, and leaves the work to _Save.
            // Every path sets ErrorMessage: "" on success, otherwise a resource text.
            try
            {
                DALNETRAEntities cn = null;

                if (!WMTDatabase.CreateMidaniaConnection(out cn))
                {
                    ErrorMessage = MidaTra.Properties.Resources.INVALID_CONNECTION;
                    return false;
                }

                // The using block disposes the context whether _Save succeeds or fails.
                using (cn)
                {
                    if (!this._Save(out ErrorMessage, cn))
                    {
                        return false;
                    }
                }
            }
            catch
            {
                // Any exception, including one from opening or disposing the context, is reported
                // as the edit error text, not passed on.
                ErrorMessage = MidaTra.Properties.Resources.MOUNTING_EDIT_ERROR;
                return false;
            }

            ErrorMessage = "";
            return true;
        }

        /// <summary>
        /// Save this to the DB; create a new mounting if ID &lt; 1.
        /// Returns false on error.
        /// </summary>
        internal bool _Save(out string ErrorMessage, DALNETRAEntities cn)
        {
            try
            {
                // A new entity is used when inserting; for an update it is replaced by the tracked
                // row loaded from the context.
                TS_MOUNTING mounting = new TS_MOUNTING();

                if (this.ID > 0)
                {
                    // First throws when no row has this ID; the catch then returns false with the
                    // edit error text.
                    mounting = cn.TS_MOUNTING.Where(mouting => mouting.MNT_MOUNTING_ID == this.ID).First();
                }

                // All values are copied onto the entity before it is added or saved, so an insert
                // carries the full record.
                this.ToDBMounting(mounting);

                // Only new rows get MNT_CREATED and MNT_MODIFIED set here, both to the same local
                // time.
                if (this.ID <= 0)
                {
                    mounting.MNT_CREATED = DateTime.Now;
                    mounting.MNT_MODIFIED = DateTime.Now;
                    cn.AddToTS_MOUNTING(mounting);
                }

                // SaveChanges sends the insert or update for everything the context tracks. When
                // Renumber passes a shared context, this includes rows changed by earlier calls.
                cn.SaveChanges();
                // After an insert the entity holds the key the store generated. Copying it back
                // means a second _Save on this object updates that row instead of inserting again.
                this.ID = mounting.MNT_MOUNTING_ID;
            }
            catch
            {
                ErrorMessage = Resources.MOUNTING_EDIT_ERROR;
                return false;
            }
            ErrorMessage = "";
            return true;
        }

        /// <summary>
        /// Delete this mounting, based on ID.
        /// </summary>
        public bool Delete(out string ErrorMessage)
        {
            // Deletes the row whose key equals ID. No matching row makes First throw, and the
            // method returns false with the delete error text.
            try
            {
                DALNETRAEntities cn;

                if (!WMTDatabase.CreateMidaniaConnection(out cn))
                {
                    ErrorMessage = MidaTra.Properties.Resources.INVALID_CONNECTION;
                    return false;
                }

                TS_MOUNTING mounting = cn.TS_MOUNTING.Where(m => (m.MNT_MOUNTING_ID == this.ID)).First();

                // The entity is marked for deletion and removed when SaveChanges runs.
                cn.TS_MOUNTING.DeleteObject(mounting);
                cn.SaveChanges();
                cn.Dispose();
            }
            catch
            {
                ErrorMessage = Resources.MOUNTING_DELETE_ERROR;
                return false;
            }

            ErrorMessage = "";
            return true;
        }

        /// <summary>
        /// Batch delete of mountings by ID set.
        /// </summary>
        public static bool DeleteMountings(Mounting[] mountings, out string ErrorMessage)
        {
            // Opens one connection for the batch delete and disposes it through using. On success
            // ErrorMessage comes from _DeleteMountings.
            try
            {
                DALNETRAEntities cn;

                if (!WMTDatabase.CreateMidaniaConnection(out cn))
                {
                    ErrorMessage = MidaTra.Properties.Resources.INVALID_CONNECTION;
                    return false;
                }

                using (cn)
                {
                    if (!_DeleteMountings(mountings, out ErrorMessage, cn))
                    {
                        return false;
                    }
                }

            }
            catch
            {
                ErrorMessage = Resources.MOUNTING_DELETE_ERROR;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Helper method to allow one DB connection and context for multiple actions.
        /// </summary>
        internal static bool _DeleteMountings(Mounting[] mountings, out string ErrorMessage, DALNETRAEntities cn)
        {
            // A null or empty array counts as success with nothing to delete and no database work.
            if ((mountings == null) || (mountings.Length == 0))
            {
                ErrorMessage = "";
                return true;
            }

            try
            {
                TS_MOUNTING dbMounting;

                // Each mounting is found by ID and marked for deletion, but nothing is sent until
                // the single SaveChanges below. If any ID has no row, First throws before
                // SaveChanges, and no deletion from this batch is submitted.
                foreach (Mounting mounting in mountings)
                {
                    dbMounting = cn.TS_MOUNTING.Where(m => (m.MNT_MOUNTING_ID == mounting.ID)).First();
                    cn.TS_MOUNTING.DeleteObject(dbMounting);
                }

                cn.SaveChanges();
            }
            catch
            {
                ErrorMessage = Resources.MOUNTING_DELETE_ERROR;
                return false;
            }

            ErrorMessage = "";
            return true;
        }

        /// <summary>
        /// Copies the editable values of another mounting into this one through the setters, so
        /// bound views are notified. The ID is not copied, so this object keeps its own key. The
        /// cached Tool, Job and Insert are not copied. A null source changes nothing.
        /// </summary>
        public void Copy(Mounting objToCopy)
        {
            if (objToCopy == null)
            { return; }

            AHArmOffset = objToCopy.AHArmOffset;
            AHGraphicFile = objToCopy.AHGraphicFile;
            AHHeadAngle = objToCopy.AHHeadAngle;
            AHInvert = objToCopy.AHInvert;
            AHLowerArmDiameter = objToCopy.AHLowerArmDiameter;
            AHLowerArmExtension = objToCopy.AHLowerArmExtension ;
            AHLowerArmLength = objToCopy.AHLowerArmLength;
            AHMNTAngle = objToCopy.AHMNTAngle;
            AHRatio = objToCopy.AHRatio;
            AHUpperArmDiameter = objToCopy.AHUpperArmDiameter;
            AHUpperArmLength = objToCopy.AHUpperArmLength;
            AngleB = objToCopy.AngleB ;
            AngleC = objToCopy.AngleC ;
            BoreReach = objToCopy.BoreReach;
            Colour = objToCopy.Colour ;
            Comment = objToCopy.Comment ;
            CutDepth = objToCopy.CutDepth;
            Description = objToCopy.Description ;
            FinishingTool = objToCopy.FinishingTool;
            Fixed = objToCopy.Fixed ;
            GaugePointID = objToCopy.GaugePointID ;
            GaugeX = objToCopy.GaugeX;
            GaugeY = objToCopy.GaugeY ;
            GaugeZ = objToCopy.GaugeZ ;
            GroupCode = objToCopy.GroupCode ;
            HolderMatingAngle = objToCopy.HolderMatingAngle ;
            HolderMatingRotation = objToCopy.HolderMatingRotation ;
            HolderType = objToCopy.HolderType ;
            IDCode = objToCopy.IDCode ;
            Imported = objToCopy.Imported ;
            ImportedDataState = objToCopy.ImportedDataState ;
            IndexTurret = objToCopy.IndexTurret ;
            JobDescription = objToCopy.JobDescription ;
            LastMaterial = objToCopy.LastMaterial ;
            Layer = objToCopy.Layer ;
            LoadingAngle = objToCopy.LoadingAngle ;
            MachiningModeID = objToCopy.MachiningModeID ;
            MinimumBore = objToCopy.MinimumBore ;
            MultipointTool = objToCopy.MultipointTool ;
            Notes = objToCopy.Notes ;
            NotesFile = objToCopy.NotesFile ;
            NotesSubject = objToCopy.NotesSubject ;
            RadiusOffset = objToCopy.RadiusOffset ;
            Reach = objToCopy.Reach ;
            Reverse = objToCopy.Reverse ;
            RoughingTool = objToCopy.RoughingTool ;
            SpecSheet = objToCopy.SpecSheet ;
            SpindleDirID = objToCopy.SpindleDirID ;
            ToolGraphicFile = objToCopy.ToolGraphicFile ;
            ToolID = objToCopy.ToolID ;
            ToolLife = objToCopy.ToolLife ;
            ToolOffset = objToCopy.ToolOffset ;
            ToolOffsetSecondary = objToCopy.ToolOffsetSecondary ;
            ToolSortPriority = objToCopy.ToolSortPriority ;
            Turret = objToCopy.Turret ;
            TurretPosition = objToCopy.TurretPosition ;
            // A byte array is a reference type, so both mountings now refer to the same array
            // object.
            UniqueConstraint = objToCopy.UniqueConstraint ;
            XOffset = objToCopy.XOffset ;
            YOffset = objToCopy.YOffset ;
            ZOffset = objToCopy.ZOffset ;
        }

        /// <summary>
        /// Reloads this mounting's values from the database by ID. A failed connection leaves the
        /// object unchanged.
        /// </summary>
        public void Refresh()
        {
            DALNETRAEntities cn;

            if (!WMTDatabase.CreateMidaniaConnection(out cn))
            { return; }

            // If the row is gone, FirstOrDefault gives null and the constructor builds a default
            // mounting, so Copy resets the values to their defaults but keeps ID.
            TS_MOUNTING mounting = cn.TS_MOUNTING.Where(m => (m.MNT_MOUNTING_ID == this.ID)).FirstOrDefault();

            this.Copy(new Mounting(mounting));

            // Clearing the cache makes the next Tool read fetch the Tool again to match the
            // reloaded ToolID.
            _Tool = null; // NOTE: This starts lazy loading over again.
        }

        /// <summary>
        /// Gives each mounting the next free turret position, based on the used positions, and saves it.
        /// All saves happen in one transaction.
        /// </summary>
        /// <returns>true if operation successful, false otherwise</returns>
        public static bool Renumber(Mounting[] mountings, List<int> usedPositions, out string ErrorMessage)
        {
            // The connection is shared by all _Save calls inside the transaction below.
            // usedPositions is changed in place: every position handed out is added to the
            // caller's list.
            DALNETRAEntities cn;

            if (!WMTDatabase.CreateMidaniaConnection(out cn))
            {
                ErrorMessage = MidaTra.Properties.Resources.INVALID_CONNECTION;
                return false;
            }

            // TransactionScope groups the saves; without Complete they are rolled back.
            using (TransactionScope transaction = new TransactionScope())
            {
                //search through all mountings
                foreach (Mounting m in mountings)
                {
                    // The next free position is computed from the list as it stands now. Example:
                    // used {1,2,4} and two mountings give the first 3 and the second 5.
                    m.TurretPosition = GetNextAvailableTurretPosition(usedPositions);
                    // Adding the new position at once stops the next mounting in the loop from
                    // getting the same number.
                    usedPositions.Add((int)m.TurretPosition);

                    // On failure the _Save message is replaced by the add error text, and the
                    // scope is disposed without Complete, so earlier saves in this run are rolled
                    // back.
                    if (!m._Save(out ErrorMessage, cn))
                    {
                        transaction.Dispose(); // Forces rollback on any error.
                        ErrorMessage = Resources.MOUNTING_ADD_ERROR;
                        return false;
                    }
                }

                // Complete is reached only if every save succeeded; the changes are committed when
                // the scope is disposed at the end of the using block.
                transaction.Complete();
            }

            ErrorMessage = "";
            return true;
        }

        /// <summary>
        /// Gets the first available turret position, based on the passed in list.
        /// </summary>
        private static int GetNextAvailableTurretPosition(List<int> usedPositions)
        {
            // Positions are counted from 1, so an empty list gives 1.
            int result = 1;

            // Walks the used positions in ascending order, and each position that equals the
            // candidate moves the candidate up by one. Example: {1,2,3} gives 4.
            foreach (int pos in usedPositions.OrderBy(pos => pos))
            {
                // The first gap ends the search; e.g. {2,3} stops at once and gives 1, and {1,3}
                // gives 2.
                if (pos != result)
                {
                    break;
                }

                result++;
            }

            return result;
        }
    
        /// <summary>
        /// Tells you if there is cut data for the tool.
        /// </summary>
        public bool IsThereCutData()
        {
            // A tool with an insert description counts as having cut data without a database
            // query; this read loads Tool if it is not loaded yet.
            if (!string.IsNullOrEmpty(this.Tool.InsertDescription))
            {
                return true;
            }

            DALNETRAEntities cn;

            if (!WMTDatabase.CreateMidaniaConnection(out cn))
            { return false; }

            bool result = false;

            using (cn)
            {
                // Looks for a cut-data row that matches the tool description and the job's
                // material, and either this job or the "<All Kit>" entry. The "<All Kit>" test
                // lower-cases both sides. Reading Job here may trigger its lazy lookup, and a
                // failed connection above gives false.
                result = (cn.TS_TOOL_CUT_DATA.Where(cutdata =>
                    (cutdata.TCD_TOOL_DESC == this.Tool.Description) &&
                    (cutdata.TCD_MATERIAL_DESC == this.Job.MaterialDescription) && 
                    ((cutdata.TCD_JOB_DESC == this.JobDescription) || (cutdata.TCD_JOB_DESC.ToLower() == "<All Kit>".ToLower()))
                    ).FirstOrDefault() != null);
            }
            return result;
        }

        /// <summary>
        /// Converts a Turret ID to its PDI Turret enumeration.
        /// Used for Projects.
        /// </summary>
        public static PDINet.Turret TurretIDToPDITurret(TurretID id)
        {
            // Maps the local turret enum to the PDINet one for projects.
            switch (id)
            {
                // None has no PDINet counterpart and is treated as the upper turret.
                case TurretID.None:
                case TurretID.Upper:
                    return PDINet.Turret.UPPER;
                case TurretID.Lower:
                    return PDINet.Turret.LOWER;
                case TurretID.Upper_2:
                    return PDINet.Turret.UPPER_2;
                case TurretID.Lower_2:
                    return PDINet.Turret.LOWER_2;
                // Any value not listed above also falls back to UPPER.
                default:
                    return PDINet.Turret.UPPER;
            }
        }

        /// <summary>
        /// Keeps the mountings whose tool description matches the filter pattern, in their original
        /// order.
        /// </summary>
        public static Mounting[] Filter(Mounting[] mountings, string filter)
        {
            // RegexUtils builds the Regex from the filter text; the matching rules come from that
            // helper.
            Regex regex = RegexUtils.CreateGlobalPatternRegex(filter);
            // Each m.Tool read can trigger a lazy Tool lookup per mounting.
            return (from m in mountings where regex.IsMatch(m.Tool.Description) select m).ToArray();
        }
        #region UI Lists
        /// <summary>
        /// The UI list methods return arrays of anonymous objects with Value (the stored enum or
        /// bool) and Display (resource text), typed as object. This is why FixedUI and TurretUI
        /// read them through reflection.
        /// </summary>
        public static IEnumerable<object> GetListMountingHolderOrigins()
        {
            return new List<object>()
            {
                //Value = stored value, Display = string for UI display.
                new { Value = MountingHolderOrigin.FluteHeight_InsertCentre, Display = Resources.MOUNTING_HOLDERORIGIN_FLUTEHEIGHT},
                new { Value = MountingHolderOrigin.ToolTip, Display = Resources.MOUNTING_HOLDERORIGIN_TOOLTIP},
                new { Value = MountingHolderOrigin.GaugeDatum, Display = Resources.MOUNTING_HOLDERORIGIN_GAUGEDATUM}
            }.ToArray();
        }
        public static IEnumerable<object> GetListMountingCoolant()
        {
            return new List<object>()
            {
                //Value = stored value, Display = string for UI display.
                new { Value = MountingCoolant.Off, Display = Resources.MOUNTING_COOLANT_OFF},
                new { Value = MountingCoolant.Flood, Display = Resources.MOUNTING_COOLANT_FLOOD},
                new { Value = MountingCoolant.Mist, Display = Resources.MOUNTING_COOLANT_MIST},
                new { Value = MountingCoolant.Air, Display = Resources.MOUNTING_COOLANT_AIR}
            }.ToArray();
        }
        /// <summary>
        /// Lists only None, Upper and Lower, so TurretUI finds no text for other TurretID values.
        /// </summary>
        public static IEnumerable<object> GetListMountingTurret()
        {
            return new List<object>()
            {
                //Value = stored value, Display = string for UI display.
                new { Value = TurretID.None, Display = Resources.MOUNTING_TURRET_NONE},
                new { Value = TurretID.Upper, Display = Resources.MOUNTING_TURRET_UPPER},
                new { Value = TurretID.Lower, Display = Resources.MOUNTING_TURRET_LOWER},
            }.ToArray();
        }
        /// <summary>
        /// Two entries, true and false; FixedUI relies on Value being a bool when it casts it.
        /// </summary>
        public static IEnumerable<object> GetListMountingFixed()
        {
            return new List<object>()
            {
                //Value = stored value, Display = string for UI display.
                new { Value = true, Display = Resources.MOUNTING_FIXED_YES},
                new { Value = false, Display = Resources.MOUNTING_FIXED_NO},
            }.ToArray();
        }
        /// <summary>
        /// Gauge point choices for binding to GaugePointID; the Value members are the enum values
        /// stored through the nullable enum field.
        /// </summary>
        public static IEnumerable<object> GetListMountingGaugePointStoresIds()
        {
            return new List<object>()
            {
                //Value = stored value, Display = string for UI display.
                new { Value = MountingGaugePointStoredIds.Primary, Display = Resources.MOUNTING_GAUGEPOINT_PRIMARY},
                new { Value = MountingGaugePointStoredIds.Secondary, Display = Resources.MOUNTING_GAUGEPOINT_SECONDARY},
                new { Value = MountingGaugePointStoredIds.Orthogonal, Display = Resources.MOUNTING_GAUGEPOINT_ORTHOGONAL},
                new { Value = MountingGaugePointStoredIds.CentrePrimary, Display = Resources.MOUNTING_GAUGEPOINT_CENTRE_PRIMARY},
                new { Value = MountingGaugePointStoredIds.CentreSecondary, Display = Resources.MOUNTING_GAUGEPOINT_CENTRE_SECONDARY},
                new { Value = MountingGaugePointStoredIds.Radial, Display = Resources.MOUNTING_GAUGEPOINT_RADIAL}
            }.ToArray();
        }
        /// <summary>
        /// Spindle direction choices; SpindleDirID can also be null, which has no entry here.
        /// </summary>
        public static IEnumerable<object> GetListMountingSpindleDirection()
        {
            return new List<object>()
            {
                //Value = stored value, Display = string for UI display.
                new { Value = MountingSpindleDirection.Clockwise, Display = Resources.MOUNTING_SPINDLEDIRECTION_CLOCKWISE},
                new { Value = MountingSpindleDirection.Counterclockwise, Display = Resources.MOUNTING_SPINDLEDIRECTION_COUNTERCLOCKWISE}
            }.ToArray();
        }
        #endregion
    }
}
