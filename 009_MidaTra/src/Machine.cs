/*
 * Models one machine record (name, type, controller and X/Y/Z extents) as a bindable object, and
 * keeps it in step with the TS_MACHINES table through a connection opened by
 * WMTDatabase.CreateMidaniaConnection. Each property setter raises PropertyChanged, and setting
 * Name also refreshes MachineImage, which is reloaded from disk on every read. The post-processor
 * constructor works out a PostProcessorTypes value from the file extension and the description the
 * post reports. Add stores a new row and writes its generated key back into ID, which Update,
 * Delete and GetMachines-built objects then use to find the row. Job queries and copy naming match
 * on Name, ignoring case.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media.Imaging;
using System.IO;
using System.Text;
using ValriRix;
using MidaTra.Properties;
using PDINet;

namespace MidaTra
{
    public class Machine : INotifyPropertyChanged
    {
        #region Constant variables

        /// <summary>
        /// Image extensions tried in this order by LoadMachineImage: jpg first, then bmp, then png.
        /// </summary>
        private const string DEFAULT_IMAGE_EXTENSION = ".jpg";
        private const string BMP_IMAGE_EXTENSION = ".bmp";
        private const string PNG_IMAGE_EXTENSION = ".png";

        #endregion

        #region Public variables

        private int _ID;

        public int ID
        {
            get { return _ID; }
            set
            {
                _ID = value;
                RaisePropertyChanged("ID");
            }
        }

        private string _Name = "";

        /// <summary>
        /// Whitespace-only names read back as "", so the IsNullOrEmpty checks in Add and Update
        /// also reject names made only of spaces.
        /// </summary>
        public string Name
        {
            get
            {
                if (String.IsNullOrWhiteSpace(_Name))
                    return "";
                return _Name;
            }
            set
            {
                _Name = value;
                RaisePropertyChanged("Name");
                // MachineImage is computed from Name, so bound views are told to re-read the image
                // whenever the name changes.
                RaisePropertyChanged("MachineImage");
            }
        }

        private MachineType _Type = new MachineType();

        public MachineType Type
        {
            get { return _Type; }
            set
            {
                _Type = value;
                RaisePropertyChanged("Type");
            }
        }

        private string _Controller = "";

        public string Controller
        {
            get { return _Controller; }
            set
            {
                _Controller = value;
                RaisePropertyChanged("Controller");
            }
        }

        private Measure _X = new Measure { Description = "" };

        public Measure X
        {
            get { return _X; }
            set
            {
                _X = value;
                RaisePropertyChanged("X");
            }
        }

        private Measure _Y = new Measure { Description = "" };

        public Measure Y
        {
            get { return _Y; }
            set
            {
                _Y = value;
                RaisePropertyChanged("Y");
            }
        }

        private Measure _Z = new Measure { Description = "" };

        public Measure Z
        {
            get { return _Z; }
            set
            {
                _Z = value;
                RaisePropertyChanged("Z");
            }
        }

        /// <summary>
        /// Returns the segment between the first and second dot of Name, so "Mill.mcp" gives "mcp";
        /// Name is expected to contain at least one dot.
        /// </summary>
        public string NameExtension
        {
            get
            {
                return Name.Split('.')[1];
            }
        }

        /// <summary>
        /// True when Name contains the Resources.COPY text anywhere, which is the text MakeCopyName
        /// inserts.
        /// </summary>
        public bool IsCopy
        {
            get
            {
                return this.Name.Contains(Resources.COPY);
            }
        }

        /// <summary>
        /// Each read resolves the path and loads a new bitmap from disk; nothing is cached.
        /// </summary>
        public BitmapImage MachineImage
        {
            get
            {
                if (String.IsNullOrWhiteSpace(Name))
                    return null;
                return LoadMachineImage(Name);
            }
        }

        #endregion

        #region Property changed

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check skips raising when no handler is attached, for example during
        /// object-initializer construction in GetMachines.
        /// </summary>
        private void RaisePropertyChanged(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        #endregion

        #region Default constructor

        public Machine()
        {
        }

        /// <summary>
        /// Constructs a machine with the machine name and a string associated with the post processor
        /// </summary>
        /// <param name="postProcessor">Post Processor string</param>
        public Machine(string postProcessor)
        {
            // Assigning through the property raises Name and MachineImage notifications before the
            // type is known.
            Name = postProcessor;
            // Starting value used when the post's description cannot be read or matches no
            // pattern: an .mcp post defaults to M3X, and any other extension to Default.
            PostProcessorTypes prType = Path.GetExtension(postProcessor).ToLower() == ".mcp" ? PostProcessorTypes.M3X : PostProcessorTypes.Default;


            //need to get mac type from the path ( - 3x vs 5x , does post have ctr defined etc
            StringBuilder mcType = new StringBuilder(81);
            if (MachineInterop.GetMachineTypeStringFromPost(postProcessor, mcType))
            {
                // mcInfo is the machine description text returned by the post; the branches below
                // look for axis and option keywords in it.
                var mcInfo = mcType.ToString();
                switch (Path.GetExtension(postProcessor).ToLower())
                {
                    //WM
                    case ".wcp":
                        {
                        }
                        break;

                    //MC
                    case ".mcp":
                        {
                            // The match is case-sensitive here, unlike the .tcp branch. It is
                            // checked 3, then 4, then 5 axis, so the first keyword found decides
                            // the type.
                            if (mcInfo.Contains(" 3 axis") || mcInfo.Contains(" 3axis"))
                                prType = PostProcessorTypes.M3X;
                            else if (mcInfo.Contains(" 4 axis") || mcInfo.Contains(" 4axis"))
                                prType = PostProcessorTypes.M4X;
                            else if (mcInfo.Contains(" 5 axis") || mcInfo.Contains(" 5axis"))
                                prType = PostProcessorTypes.M5X;
                        }
                        break;

                    //TNC
                    case ".tcp":
                        {
                            // Each flag tests a lower-cased copy of the description, so keyword
                            // case does not matter for .tcp posts.
                            bool isT4X = mcInfo.ToLower().Contains(" 4 axis") || mcInfo.ToLower().Contains(" 4axis");
                            bool isSS = mcInfo.ToLower().Contains(" subspindle");
                            bool isCYB = mcInfo.ToLower().Contains(" c y b") || mcInfo.ToLower().Contains(" cyb");
                            // " c y" and " cy" are also prefixes of " c y b" and " cyb", so CY is
                            // only set when CYB is absent; otherwise a CYB post would also count
                            // as CY.
                            bool isCY = !isCYB && (mcInfo.ToLower().Contains(" c y") || mcInfo.ToLower().Contains(" cy"));

                            // Worked case: "Lathe 4 axis C Y B subspindle" gives isT4X, isCYB and
                            // isSS true and isCY false, so the result is T4CYBSS. Without "4 axis"
                            // the same text would give T2CYBSS.
                            if (isT4X)
                            {
                                prType = PostProcessorTypes.T4X;
                                if (isCY)
                                {
                                    prType = PostProcessorTypes.T4CY;
                                    if (isSS)
                                        prType = PostProcessorTypes.T4CYSS;
                                }
                                else if (isCYB)
                                {
                                    prType = PostProcessorTypes.T4CYB;
                                    if (isSS)
                                        prType = PostProcessorTypes.T4CYBSS;
                                }
                                else if (isSS)
                                    prType = PostProcessorTypes.T4SS;
                            }
                            else
                            {
                                prType = PostProcessorTypes.T2X;
                                if (isCY)
                                {
                                    prType = PostProcessorTypes.T2CY;
                                    if (isSS)
                                        prType = PostProcessorTypes.T2CYSS;
                                }
                                else if (isCYB)
                                {
                                    prType = PostProcessorTypes.T2CYB;
                                    if (isSS)
                                        prType = PostProcessorTypes.T2CYBSS;
                                }
                                else if (isSS)
                                    prType = PostProcessorTypes.T2SS;
                            }
                        }
                        break;
                }
            }


            // Replaces the Type object rather than changing it, so a Type notification is raised
            // once the final value is known.
            Type = new MachineType(prType);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Copies this object's fields onto an existing or new entity. Name and Controller are
        /// trimmed, but the axis descriptions and units are copied unchanged.
        /// </summary>
        public void ToDBMachine(TS_MACHINES machine)
        {
            machine.MAC_MACHINE_NAME = Name.TrimIfNotNull();
            machine.MAC_TYPE = Type.ID;
            machine.MAC_CONTROLLER_NAME = Controller.TrimIfNotNull();
            machine.MAC_X_INT = X.Description;
            machine.MAC_X_UNIT = X.Unit;
            machine.MAC_Y_INT = Y.Description;
            machine.MAC_Y_UNIT = Y.Unit;
            machine.MAC_Z_INT = Z.Description;
            machine.MAC_Z_UNIT = Z.Unit;
        }

        /// <summary>
        /// Names are compared after trimming and lower-casing on both sides, so "Mill A " matches
        /// "mill a". With checkID set, the row carrying this object's own ID is ignored, so an
        /// update may keep its current name.
        /// </summary>
        bool CheckUniqueness(WMTEntities cn, out string errorMessage, bool checkID = false)
        {
            if (cn.TS_MACHINES.FirstOrDefault(machine => (machine.MAC_MACHINE_NAME.Trim().ToLower() == Name.Trim().ToLower())
                                          && (!checkID || (checkID && machine.MAC_MACHINE_ID != ID))) != null)
            {
                errorMessage = Resources.MACHINE_DUPLICATEDNAME_ERROR;
                return false;
            }
            errorMessage = "";
            return true;
        }

        public bool Add(out string ErrorMessage)
        {
            // The out parameter must be assigned on every path; the early returns below overwrite
            // it with a specific message.
            ErrorMessage = "";

            WMTEntities cn;
            if (!WMTDatabase.CreateMidaniaConnection(out cn))
            {
                ErrorMessage = Resources.INVALID_CONNECTION;
                return false;
            }
            try
            {
                // Validation runs after the connection opens, so a missing name on a failed
                // connection reports INVALID_CONNECTION instead.
                if (String.IsNullOrEmpty(Name))
                {
                    ErrorMessage = Resources.MACHINE_MANDATORYNAME_ERROR;
                    return false;
                }

                if (!CheckUniqueness(cn, out ErrorMessage)) return false;

                TS_MACHINES machine = new TS_MACHINES();
                ToDBMachine(machine);
                cn.AddToTS_MACHINES(machine);
                cn.SaveChanges();
                // The key is read back only after SaveChanges, because the database assigns it
                // when the row is inserted.
                ID = machine.MAC_MACHINE_ID;
                cn.Dispose();
            }
            catch
            {
                ErrorMessage = Resources.MACHINE_ADD_ERROR;
                return false;
            }
            return true;
        }

        public bool Update(out string ErrorMessage)
        {
            ErrorMessage = "";

            WMTEntities cn;
            if (!WMTDatabase.CreateMidaniaConnection(out cn))
            {
                ErrorMessage = Resources.INVALID_CONNECTION;
                return false;
            }
            try
            {
                if (String.IsNullOrEmpty(Name))
                {
                    ErrorMessage = Resources.MACHINE_MANDATORYNAME_ERROR;
                    return false;
                }

                // Passes checkID so that the row being edited is not reported as its own
                // duplicate.
                if (!CheckUniqueness(cn, out ErrorMessage, true)) return false;

                // The row is found by ID, so this object must carry the key from Add or
                // GetMachines.
                TS_MACHINES machine = cn.TS_MACHINES.FirstOrDefault(objMac => objMac.MAC_MACHINE_ID == ID);
                ToDBMachine(machine);
                cn.SaveChanges();
                cn.Dispose();
            }
            catch
            {
                ErrorMessage = Resources.MACHINE_EDIT_ERROR;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the type by setting the ID on this object's existing MachineType, so Machine's
        /// own Type notification is not raised here. The X, Y and Z values are assigned from the
        /// source as they are.
        /// </summary>
        public void Copy(Machine objToCopy, bool addCopyOf = true)
        {
            // With addCopyOf set, MakeCopyName queries the database to pick a name that is not yet
            // taken.
            this.Name = addCopyOf ? MakeCopyName(objToCopy) :  objToCopy.Name;
            this.Type.ID = objToCopy.Type.ID;
            this.Controller = objToCopy.Controller;
            this.X = objToCopy.X;
            this.Y = objToCopy.Y;
            this.Z = objToCopy.Z;
        }

        public bool Delete(out string ErrorMessage)
        {
            WMTEntities cn;
            if (!WMTDatabase.CreateMidaniaConnection(out cn))
            {
                ErrorMessage = Resources.INVALID_CONNECTION;
                return false;
            }
            try
            {
                // The row is located by ID only, and no name check is done before removal.
                TS_MACHINES machine = cn.TS_MACHINES.FirstOrDefault(obj => obj.MAC_MACHINE_ID == ID);
                cn.TS_MACHINES.DeleteObject(machine);
                cn.SaveChanges();
            }
            catch
            {
                ErrorMessage = Resources.MACHINE_DELETE_ERROR;
                return false;
            }
            ErrorMessage = "";
            return true;
        }

        #endregion

        #region Static functions

        public bool DimensionFitsInMachine(point boundingBox)
        {
            // An extent that is infinite on all three axes is rejected outright. Any other box
            // goes on to the per-axis test.
            if (Double.IsInfinity(boundingBox.x) && Double.IsInfinity(boundingBox.y) && Double.IsInfinity(boundingBox.z))
                return false;
            // Limits are inclusive and compared in millimetres. A box of (100, 50, 20) fits axes
            // of 200, 50 and 30 mm, because 50 <= 50.
            return boundingBox.x <= X.ValueInMillimetres && boundingBox.y <= Y.ValueInMillimetres && boundingBox.z <= Z.ValueInMillimetres;
        }

        public static BitmapImage LoadMachineImage(string MachineName)
        {
            string fileName;
            // Resolves the machine name to the full path of its machine-definition config file; an
            // empty result means no config was found.
            Registry.uac_get_full_cfg_name(MachineName, out fileName, Registry.MACHDEF_CFG_REC);
            if (String.IsNullOrWhiteSpace(fileName))
                return null;

            // The image is expected beside the config file with the same base name, so only the
            // extension is swapped.
            fileName = fileName.Replace(Path.GetExtension(fileName), DEFAULT_IMAGE_EXTENSION);

            // Each fallback only runs when the previous candidate is missing, giving the order
            // jpg, bmp, png.
            if (!File.Exists(fileName))
                fileName = fileName.Replace(Path.GetExtension(fileName), BMP_IMAGE_EXTENSION);
            if (!File.Exists(fileName))
                fileName = fileName.Replace(Path.GetExtension(fileName), PNG_IMAGE_EXTENSION);

            //try to load
            if (File.Exists(fileName))
                return new System.Windows.Media.Imaging.BitmapImage(new Uri(fileName));

            // Returns null when no image file exists under any of the three extensions.
            return null;
        }

        public static Machine[] GetMachines()
        {
            WMTEntities cn;
            // A failed connection yields an empty array rather than null, so callers can enumerate
            // the result directly.
            if (!WMTDatabase.CreateMidaniaConnection(out cn))
                return new Machine[0];

            var machines = new System.Collections.Generic.List<Machine>();
            foreach (TS_MACHINES obj in cn.TS_MACHINES)
            {
                // MAC_TYPE is read with .Value, so each row is expected to carry a type. The Name
                // setter applies here too, and its notifications fire before any handler is
                // attached.
                Machine m = new Machine
                {
                    ID = obj.MAC_MACHINE_ID,
                    Name = obj.MAC_MACHINE_NAME,
                    Type = new MachineType { ID = obj.MAC_TYPE.Value },
                    Controller = obj.MAC_CONTROLLER_NAME,
                    X = new Measure() { Description = obj.MAC_X_INT, Unit = obj.MAC_X_UNIT },
                    Y = new Measure() { Description = obj.MAC_Y_INT, Unit = obj.MAC_Y_UNIT },
                    Z = new Measure() { Description = obj.MAC_Z_INT, Unit = obj.MAC_Z_UNIT },
                };
                machines.Add(m);
            }

            return machines.ToArray();
        }

        public Job[] GetJobs()
        {
            WMTEntities cn;
            if (!WMTDatabase.CreateMidaniaConnection(out cn))
                return new Job[0];

            var jobs = new System.Collections.Generic.List<Job>();

            // Keeps jobs with an ID above 1 whose location equals this machine's Name, ignoring
            // case. The filter depends on Name, not on ID.
            foreach (TS_JOB job in cn.TS_JOB.Where(job => job.JOB_JOB_ID > 1 && job.JOB_LOCATION.ToLower() == Name.ToLower()))
            {
                Job j = new Job
                {
                    ID = job.JOB_JOB_ID,
                    ParentID = job.JOB_PARENT_JOB_ID,
                    Name = job.JOB_JOB_DESCRIPTION.TranslateFromSQLString(),
                    SequenceName = job.JOB_SEQUENCE,
                    Machine = job.JOB_LOCATION,
                    Comment = job.JOB_COMMENT,
                    Family = job.JOB_FAMILY,
                    Customer = job.JOB_CUSTOMER,
                    Programmer = job.JOB_PROGRAMMER,
                    Revision = job.JOB_REVISION,
                    MaterialDescription = job.JOB_MATERIAL_DESC,
                    StatusID = (JobStatus?)job.JOB_JOB_STATUS_ID,
                    CAMFile = job.JOB_CAM_FILE,
                    CADFile = job.JOB_CAD_FILE,
                    NCFile = job.JOB_NC_FILE,
                    PredefinedTooling = job.JOB_PREDEFINED_TOOLING,
                    History = job.JOB_HISTORY,
                    CycleTime = job.JOB_CYCLE_TIME,
                    NotesSubject = job.JOB_NOTES_SUBJECT,
                    NotesFile = job.JOB_NOTES_FILE,
                    Notes = job.JOB_NOTES,
                    FixtureNotesSubject = job.JOB_FIXTURE_NOTES_SUBJECT,
                    FixtureNotesFile = job.JOB_FIXTURE_NOTES_FILE,
                    FixtureNotes = job.JOB_FIXTURE_NOTES,
                    StockNotesSubject = job.JOB_STOCK_NOTES_SUBJECT,
                    StockNotesFile = job.JOB_STOCK_NOTES_FILE,
                    StockNotes = job.JOB_STOCK_NOTES,
                    Visibility = job.JOB_VISIBILITY,
                    TurretWarning = job.JOB_TURRET_WARNING,
                    ProgID1 = job.JOB_PROGID1,
                    ProgID2 = job.JOB_PROGID2,
                    StickOut = job.JOB_STICKOUT,
                };

                jobs.Add(j);
            }

            return jobs.ToArray();
        }

        public Job[] GetTopParentJobs()
        {
            WMTEntities cn;
            if (!WMTDatabase.CreateMidaniaConnection(out cn))
                return new Job[0];

            var jobs = new System.Collections.Generic.List<Job>();

            // Same filter as GetJobs, plus a null parent ID, so only jobs at the top of a
            // hierarchy are returned.
            foreach (TS_JOB job in cn.TS_JOB.Where(job => job.JOB_JOB_ID > 1 && job.JOB_PARENT_JOB_ID == null && job.JOB_LOCATION.ToLower() == Name.ToLower()))
            {
                jobs.Add(new Job
                {
                    ID = job.JOB_JOB_ID,
                    ParentID = job.JOB_PARENT_JOB_ID,
                    Name = job.JOB_JOB_DESCRIPTION.TranslateFromSQLString(),
                    SequenceName = job.JOB_SEQUENCE,
                    Machine = job.JOB_LOCATION,
                    Comment = job.JOB_COMMENT,
                    Family = job.JOB_FAMILY,
                    Customer = job.JOB_CUSTOMER,
                    Programmer = job.JOB_PROGRAMMER,
                    Revision = job.JOB_REVISION,
                    MaterialDescription = job.JOB_MATERIAL_DESC,
                    StatusID = (JobStatus?)job.JOB_JOB_STATUS_ID,
                    CAMFile = job.JOB_CAM_FILE,
                    CADFile = job.JOB_CAD_FILE,
                    NCFile = job.JOB_NC_FILE,
                    PredefinedTooling = job.JOB_PREDEFINED_TOOLING,
                    History = job.JOB_HISTORY,
                    CycleTime = job.JOB_CYCLE_TIME,
                    NotesSubject = job.JOB_NOTES_SUBJECT,
                    NotesFile = job.JOB_NOTES_FILE,
                    Notes = job.JOB_NOTES,
                    FixtureNotesSubject = job.JOB_FIXTURE_NOTES_SUBJECT,
                    FixtureNotesFile = job.JOB_FIXTURE_NOTES_FILE,
                    FixtureNotes = job.JOB_FIXTURE_NOTES,
                    StockNotesSubject = job.JOB_STOCK_NOTES_SUBJECT,
                    StockNotesFile = job.JOB_STOCK_NOTES_FILE,
                    StockNotes = job.JOB_STOCK_NOTES,
                    Visibility = job.JOB_VISIBILITY,
                    TurretWarning = job.JOB_TURRET_WARNING,
                    ProgID1 = job.JOB_PROGID1,
                    ProgID2 = job.JOB_PROGID2,
                    StickOut = job.JOB_STICKOUT,
                });
            }

            return jobs.ToArray();
        }

        public static Machine[] FilterMachinesFromMachineEnvironment(Machine[] machines, DisciplineEnvironment DisciplineEnvironment)
        {
            var lstIDs = new System.Collections.Generic.List<int>();

            // Type IDs are grouped in ranges: MILL takes 0-100, MILLTURN takes 101-200 and
            // 301-400, and TURN takes 201-300. Only keys actually present in
            // dctPostProcessorTypeName are collected.
            switch (DisciplineEnvironment)
            {
                case DisciplineEnvironment.MILL:
                    {
                        foreach (var meth in MachineType.dctPostProcessorTypeName)
                            if (0 <= meth.Key && meth.Key <= 100)
                                lstIDs.Add(meth.Key);
                        break;
                    }
                case DisciplineEnvironment.MILLTURN:
                    {
                        foreach (var meth in MachineType.dctPostProcessorTypeName)
                            if (101 <= meth.Key && meth.Key <= 200)
                                lstIDs.Add(meth.Key);
                        foreach (var meth in MachineType.dctPostProcessorTypeName)
                            if (301 <= meth.Key && meth.Key <= 400)
                                lstIDs.Add(meth.Key);
                        break;
                    }
                case DisciplineEnvironment.TURN:
                    {
                        foreach (var meth in MachineType.dctPostProcessorTypeName)
                            if (201 <= meth.Key && meth.Key <= 300)
                                lstIDs.Add(meth.Key);
                        break;
                    }
            }

            var lstMachines = new System.Collections.Generic.List<Machine>();
            // Input order is kept. A machine whose type ID is 150 passes only the MILLTURN filter,
            // provided 150 is a key in the dictionary.
            foreach (Machine meth in machines)
            {
                if (lstIDs.Contains(meth.Type.ID))
                    lstMachines.Add(meth);
            }
            return lstMachines.ToArray();
        }

        /// <summary>
        /// Checks against every stored machine whose name starts with the source name, ignoring
        /// case; this normally includes the source row itself.
        /// </summary>
        private static string MakeCopyName(Machine objToCopy)
        {
            Machine[] copies = GetMachines().Where(s => s.Name.ToLower().StartsWith(objToCopy.Name.ToLower())).ToArray();
            // A single prefix match means only the source exists, so the plain Name + COPY form is
            // used.
            if (copies.Length == 1)
                return objToCopy.Name + Resources.COPY;

            // Otherwise it counts up from 1 until Name + COPY + "." + index is unused. For
            // example, with "Haas" and "Haas" + COPY already stored, index 1 is tried first and
            // "Haas" + COPY + ".1" is returned.
            int index = 1;
            while (copies.Where(s => s.Name.ToLower() == String.Concat(objToCopy.Name, Resources.COPY, ".", index).ToLower()).Count() > 0)
                index++;

            return String.Concat(objToCopy.Name, Resources.COPY, ".", index);
        }

        #endregion
    }
}
