/*
 * Maps rows of the TS_JOB table to bindable Job objects and writes them back, forming a parent and
 * child tree of jobs for a tree view. Static loaders open a connection, read rows (several skip
 * IDs of 1 or less) and fill a new Job through its setters. ChildrenJobs, ParentJob and Mountings
 * load on first use and cache the result. Save, CopyandSave and Delete each open a connection into
 * the shared cn field, run a recursive private worker inside one TransactionScope, and complete it
 * only when the worker succeeds, so child jobs and mountings are written or removed together with
 * the job. Every setter raises PropertyChanged, and static helpers build copy names, filter job
 * arrays and produce Value/Display lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Transactions;
using ValriRix;
using MidaTra.Properties;
using System.Reflection;
using System.IO;

namespace MidaTra
{
    #region Class Member
    /// <summary>
    /// Only fields marked DataMember take part in DataContract serialization, so ID, the
    /// connection, the cached parent and children, and the tree-view flags other than IsLocked are
    /// left out.
    /// </summary>
    [DataContract]
    public class Job : INotifyPropertyChanged
    {
        #region Public Members
        /// <summary>
        /// Zero or less marks a job not yet in the database: _Save inserts such a job and writes
        /// the new key back here, while a positive ID makes _Save update the existing row.
        /// </summary>
        public int ID
        {
            set
            {
                this._ID = value;
                this.RaisePropertyChanged("ID");
            }
            get
            {
                return this._ID;
            }
        }

        /// <summary>
        /// Null for a top-level job; ToDBJob also stores zero or a negative value as null, so the
        /// field default of 0 means no parent once saved.
        /// </summary>
        public int? ParentID
        {
            set
            {
                this._ParentID = value;
                this.RaisePropertyChanged("ParentID");
            }
            get
            {
                return this._ParentID;
            }
        }

        public string Name
        {
            set
            {
                this._Name = value;
                this.RaisePropertyChanged("Name");
            }
            get
            {
                // Null, empty and whitespace-only names read as an empty string, so callers such
                // as _Save and Filter never get null, while the field keeps whatever was set. The
                // other string properties below follow the same rule.
                if (string.IsNullOrWhiteSpace(this._Name))
                    return "";
                return this._Name;
            }
        }

        public string SequenceName
        {
            set
            {
                this._SequenceName = value;
                this.RaisePropertyChanged("SequenceName");
            }
            get
            {
                if (string.IsNullOrWhiteSpace(this._SequenceName))
                    return "";
                return this._SequenceName;
            }
        }
       
        /// <summary>
        /// Holds a file path: MachineFileName takes its last segment, and Filter matches its
        /// extension against the chosen discipline.
        /// </summary>
        public string Machine
        {
            set
            {
                this._Machine = value;
                this.RaisePropertyChanged("Machine");
            }
            get
            {
                if (string.IsNullOrWhiteSpace(this._Machine))
                    return "";
                return this._Machine;
            }
        }

        /// <summary>
        /// Provides file name from machine path 
        /// </summary>
        public string MachineFileName
        {
            get
            {
                // Path.GetFileName keeps only the part after the last directory separator, so
                // Jobs\part.mcp gives part.mcp; a blank Machine gives an empty string.
                return string.IsNullOrWhiteSpace(this.Machine)
                    ? ""
                    : System.IO.Path.GetFileName(this.Machine);
            }
        }

        public string Comment
        {
            set
            {
                this._Comment = value;
                this.RaisePropertyChanged("Comment");
            }
            get
            {
                if (string.IsNullOrWhiteSpace(this._Comment))
                    return "";
                return this._Comment;
            }
        }

        public string Family
        {
            set
            {
                this._Family = value;
                this.RaisePropertyChanged("Family");
            }
            get
            {
                if (string.IsNullOrWhiteSpace(this._Family))
                    return "";
                return this._Family;
            }
        }

        public string Customer
        {
            set
            {
                this._Customer = value;
                this.RaisePropertyChanged("Customer");
            }
            get
            {
                if (string.IsNullOrWhiteSpace(this._Customer))
                    return "";
                return this._Customer;
            }
        }

        public string Programmer
        {
            set
            {
                this._Programmer = value;
                this.RaisePropertyChanged("Programmer");
            }
            get
            {
                if (string.IsNullOrWhiteSpace(this._Programmer))
                    return "";
                return this._Programmer;
            }
        }

        public string Revision
        {
            set
            {
                this._Revision = value;
                this.RaisePropertyChanged("Revision");
            }
            get
            {
                if (string.IsNullOrWhiteSpace(this._Revision))
                    return "";
                return this._Revision;
            }
        }

        public string MaterialDescription
        {
            set
            {
                this._MaterialDescription = value;
                this.RaisePropertyChanged("MaterialDescription");
            }
            get
            {
                if (string.IsNullOrWhiteSpace(this._MaterialDescription))
                    return "";
                return this._MaterialDescription;
            }
        }

        /// <summary>
        /// Null when the row has no status; ToDBJob writes it as a nullable short, and the loaders
        /// cast the column back to JobStatus.
        /// </summary>
        public JobStatus? StatusID
        {
            set
            {
                this._StatusID = value;
                this.RaisePropertyChanged("StatusID");
            }
            get
            {
                return this._StatusID;
            }
        }

        public string StatusUI
        {
            get
            {
                string statustext = "";
                // The list is rebuilt on every read and includes the Any entry, so a StatusID of
                // Any also finds its display text.
                List<object> _Statuses = new List<object>(Job.GetListJobStatus(true));
                // Every entry is created with the same property names and types in the same
                // assembly, so all share one anonymous type and the PropertyInfo taken from the
                // first entry reads them all.
                PropertyInfo piValue = (PropertyInfo)(_Statuses[0].GetType().GetProperty("Value"));
                PropertyInfo piDisplay = (PropertyInfo)(_Statuses[0].GetType().GetProperty("Display"));
                // Value is a boxed JobStatus compared with the boxed StatusID; a null StatusID
                // matches no entry, so the getter then returns null rather than an empty string.
                statustext = (string)_Statuses.Where(item => piValue.GetValue(item, null).Equals(StatusID))
                                   .Select(item => piDisplay.GetValue(item, null))
                                   .FirstOrDefault();

                return statustext;
            }
        }

        public string CAMFile
        {
            set
            {
                this._CAMFile = value;
                this.RaisePropertyChanged("CAMFile");
            }
            get
            {
                if (string.IsNullOrWhiteSpace(this._CAMFile))
                    return "";
                return this._CAMFile;
            }
        }

        public string CADFile
        {
            set
            {
                this._CADFile = value;
                this.RaisePropertyChanged("CADFile");
            }
            get
            {
                if (string.IsNullOrWhiteSpace(this._CADFile))
                    return "";
                return this._CADFile;
            }
        }

        public string NCFile
        {
            set
            {
                this._NCFile = value;
                this.RaisePropertyChanged("NCFile");
            }
            get
            {
                if (string.IsNullOrWhiteSpace(this._NCFile))
                    return "";
                return this._NCFile;
            }
        }

        [DataMember]
        private bool _PredefinedTooling = false;
        public bool PredefinedTooling
        {
            set
            {
                this._PredefinedTooling = value;
                this.RaisePropertyChanged("PredefinedTooling");
            }
            get
            {
                return this._PredefinedTooling;
            }
        }

        public string History
        {
            set
            {
                this._History = value;
                this.RaisePropertyChanged("History");
            }
            get
            {
                if (string.IsNullOrWhiteSpace(this._History))
                    return "";
                return this._History;
            }
        }

        public string CycleTime
        {
            set
            {
                this._CycleTime = value;
                this.RaisePropertyChanged("CycleTime");
            }
            get
            {
                if (string.IsNullOrWhiteSpace(this._CycleTime))
                    return "";
                return this._CycleTime;
            }
        }

        public string NotesSubject
        {
            set
            {
                this._NotesSubject = value;
                this.RaisePropertyChanged("NotesSubject");
            }
            get
            {
                if (string.IsNullOrWhiteSpace(this._NotesSubject))
                    return "";
                return this._NotesSubject;
            }
        }

        public string NotesFile
        {
            set
            {
                this._NotesFile = value;
                this.RaisePropertyChanged("NotesFile");
            }
            get
            {
                if (string.IsNullOrWhiteSpace(this._NotesFile))
                    return "";
                return this._NotesFile;
            }
        }

        public string Notes
        {
            set
            {
                this._Notes = value;
                this.RaisePropertyChanged("Notes");
            }
            get
            {
                if (string.IsNullOrWhiteSpace(this._Notes))
                    return "";
                return this._Notes;
            }
        }

        public string FixtureNotesSubject
        {
            set
            {
                this._FixtureNotesSubject = value;
                this.RaisePropertyChanged("FixtureNotesSubject");
            }
            get
            {
                if (string.IsNullOrWhiteSpace(this._FixtureNotesSubject))
                    return "";
                return this._FixtureNotesSubject;
            }
        }

        public string FixtureNotesFile
        {
            set
            {
                this._FixtureNotesFile = value;
                this.RaisePropertyChanged("FixtureNotesFile");
            }
            get
            {
                if (string.IsNullOrWhiteSpace(this._FixtureNotesFile))
                    return "";
                return this._FixtureNotesFile;
            }
        }

        public string FixtureNotes
        {
            set
            {
                this._FixtureNotes = value;
                this.RaisePropertyChanged("FixtureNotes");
            }
            get
            {
                if (string.IsNullOrWhiteSpace(this._FixtureNotes))
                    return "";
                return this._FixtureNotes;
            }
        }

        public string StockNotesSubject
        {
            set
            {
                this._StockNotesSubject = value;
                this.RaisePropertyChanged("StockNotesSubject");
            }
            get
            {
                if (string.IsNullOrWhiteSpace(this._StockNotesSubject))
                    return "";
                return this._StockNotesSubject;
            }
        }

        public string StockNotesFile
        {
            set
            {
                this._StockNotesFile = value;
                this.RaisePropertyChanged("StockNotesFile");
            }
            get
            {
                if (string.IsNullOrWhiteSpace(this._StockNotesFile))
                    return "";
                return this._StockNotesFile;
            }
        }

        public string StockNotes
        {
            set
            {
                this._StockNotes = value;
                this.RaisePropertyChanged("StockNotes");
            }
            get
            {
                if (string.IsNullOrWhiteSpace(this._StockNotes))
                    return "";
                return this._StockNotes;
            }
        }

        /// <summary>
        /// If Visible jobs are shown to normal users
        /// </summary>
        public bool Visibility
        {
            // Defaults to true through _Visibility; Filter can keep only visible or only hidden
            // jobs through its visibility argument.
            set
            {
                this._Visibility = value;
                this.RaisePropertyChanged("Visibility");
            }
            get
            {
                return this._Visibility;
            }
        }

        /// <summary>
        /// If Turret Warning is shown to users
        /// </summary>
        public bool TurretWarning
        {
            // Defaults to true through _TurretWarning, so a job built in code shows the warning
            // unless a loader or caller sets it to false.
            set
            {
                this._TurretWarning = value;
                this.RaisePropertyChanged("TurretWarning");
            }
            get
            {
                return this._TurretWarning;
            }
        }

        /// <summary>
        /// Copied to and from JOB_PROGID1 without trimming or conversion, like ProgID2 and
        /// StickOut.
        /// </summary>
        public double? ProgID1
        {
            set
            {
                this._ProgID1 = value;
                this.RaisePropertyChanged("ProgID1");
            }
            get
            {
                return this._ProgID1;
            }
        }
        public double? ProgID2
        {
            set
            {
                this._ProgID2 = value;
                this.RaisePropertyChanged("ProgID2");
            }
            get
            {
                return this._ProgID2;
            }
        }
        public double? StickOut
        {
            set
            {
                this._StickOut = value;
                this.RaisePropertyChanged("StickOut");
            }
            get
            {
                return this._StickOut;
            }
        }

        /// <summary>
        /// Null means not loaded yet; RefreshMountings sets it back to null, and _CopyandSave
        /// replaces it with the copy's array.
        /// </summary>
        [DataMember]
        private Mounting[] _Mountings = null;
        public Mounting[] Mountings
        {
            get
            {
                //Search the mountings only when needed
                //Mountings only load from database, so if the connection exists, not needs to create it
                if (this._Mountings == null)
                {
                    // cn is set while Save, CopyandSave or Delete hold an open connection, or
                    // after ChildrenJobs has opened one, and in those cases the mountings are read
                    // with _GetMountings on that connection rather than through
                    // GetMountings(this).
                    if (cn == null)
                    {
                        this._Mountings = Mounting.GetMountings(this);
                    }
                    else
                    {
                        this._Mountings = Mounting._GetMountings(this, cn);
                    }
                }
                // The array stays cached until RefreshMountings clears it, so database changes
                // made in the meantime are not seen.
                return this._Mountings;
            }
        }

        /// <summary>
        /// Backing delegate for the PropertyChanged event; null while nobody is subscribed.
        /// </summary>
        private PropertyChangedEventHandler propertyChanged;
        /// <summary>
        /// Add and remove swap the handler list without a lock. Each pass combines onto a snapshot
        /// and stores the result only if propertyChanged still holds that snapshot. If another thread changed propertyChanged
        /// in between, CompareExchange returns the newer list and the loop retries, so no
        /// subscription is lost.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler = propertyChanged;
                PropertyChangedEventHandler original;
                do
                {
                    original = handler;
                    // Delegate.Combine with a null snapshot returns value itself, so the first
                    // subscriber is stored directly.
                    PropertyChangedEventHandler updated = (PropertyChangedEventHandler)Delegate.Combine(original, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, updated, original);
                } while (handler != original);
            }
            remove
            {
                PropertyChangedEventHandler handler = propertyChanged;
                PropertyChangedEventHandler original;
                do
                {
                    original = handler;
                    // Delegate.Remove drops the last matching occurrence and returns null once the
                    // list is empty, which puts propertyChanged back to null.
                    PropertyChangedEventHandler updated = (PropertyChangedEventHandler)Delegate.Remove(original, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, updated, original);
                } while (handler != original);
            }
        }
        /// <summary>
        /// Called by every setter after the field is written, so a handler that reads the property
        /// sees the new value; does nothing when no handler is subscribed.
        /// </summary>
        private void RaisePropertyChanged(string property)
        {
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        /// <summary>
        /// Cached only once a parent row is found. A top-level job (ParentID null) matches nothing
        /// and returns null, which ends the ancestor walk in IsSelected. If the connection fails,
        /// null is returned as well.
        /// </summary>
        public Job ParentJob
        {
            get
            {
                // The cached parent may have been set by ChildrenJobs to the instance the child
                // was loaded from, so a walk from a child reaches the same objects a tree view
                // displays.
                if (_ParentJob != null)
                    return _ParentJob;

                WMTEntities cn;
                // Each uncached lookup opens its own connection instead of using the cn field.
                if (!WMTDatabase.CreateMidaniaConnection(out cn))
                    return null;

                // The ID filter excludes rows with an ID of 1 or less, so such a row is never
                // returned as a parent.
                TS_JOB _tsParentJob = cn.TS_JOB.Where(j => j.JOB_JOB_ID > 1)
                                               .FirstOrDefault(j => j.JOB_JOB_ID == ParentID);
                if (_tsParentJob != null)
                {
                    // The parent is mapped the same way as in the static loaders, but as a new
                    // instance that is not linked to any node already in a tree.
                    _ParentJob = new Job
                    {
                        ID = _tsParentJob.JOB_JOB_ID,
                        ParentID = _tsParentJob.JOB_PARENT_JOB_ID,
                        Name = _tsParentJob.JOB_JOB_DESCRIPTION.TranslateFromSQLString(),
                        SequenceName = _tsParentJob.JOB_SEQUENCE,
                        Machine = _tsParentJob.JOB_LOCATION,
                        Comment = _tsParentJob.JOB_COMMENT,
                        Family = _tsParentJob.JOB_FAMILY,
                        Customer = _tsParentJob.JOB_CUSTOMER,
                        Programmer = _tsParentJob.JOB_PROGRAMMER,
                        Revision = _tsParentJob.JOB_REVISION,
                        MaterialDescription = _tsParentJob.JOB_MATERIAL_DESC,
                        StatusID = (JobStatus?)_tsParentJob.JOB_JOB_STATUS_ID,
                        CAMFile = _tsParentJob.JOB_CAM_FILE,
                        CADFile = _tsParentJob.JOB_CAD_FILE,
                        NCFile = _tsParentJob.JOB_NC_FILE,
                        PredefinedTooling = _tsParentJob.JOB_PREDEFINED_TOOLING,
                        History = _tsParentJob.JOB_HISTORY,
                        CycleTime = _tsParentJob.JOB_CYCLE_TIME,
                        NotesSubject = _tsParentJob.JOB_NOTES_SUBJECT,
                        NotesFile = _tsParentJob.JOB_NOTES_FILE,
                        Notes = _tsParentJob.JOB_NOTES,
                        FixtureNotesSubject = _tsParentJob.JOB_FIXTURE_NOTES_SUBJECT,
                        FixtureNotesFile = _tsParentJob.JOB_FIXTURE_NOTES_FILE,
                        FixtureNotes = _tsParentJob.JOB_FIXTURE_NOTES,
                        StockNotesSubject = _tsParentJob.JOB_STOCK_NOTES_SUBJECT,
                        StockNotesFile = _tsParentJob.JOB_STOCK_NOTES_FILE,
                        StockNotes = _tsParentJob.JOB_STOCK_NOTES,
                        Visibility = _tsParentJob.JOB_VISIBILITY,
                        TurretWarning = _tsParentJob.JOB_TURRET_WARNING,
                        ProgID1 = _tsParentJob.JOB_PROGID1,
                        ProgID2 = _tsParentJob.JOB_PROGID2,
                        StickOut = _tsParentJob.JOB_STICKOUT,

                    };
                }
                return _ParentJob;
            }
        }
        public Job[] _ChildrenJobs;
        public Job[] ChildrenJobs
        {
            get
            {
                // The connection check comes before the cache check: with cn null it opens a
                // connection and keeps it in cn, and if opening fails an empty array is returned
                // even when children were already cached.
                if (cn == null && !WMTDatabase.CreateMidaniaConnection(out cn))
                {
                    return new Job[] { };
                }

                // Loaded once per instance; nothing in this class sets _ChildrenJobs back to null,
                // so later additions in the database are not seen by this object.
                if (_ChildrenJobs == null)
                {
                    List<Job> children = new List<Job>();
                    // Only direct children with an ID above 1 are read; grandchildren load when
                    // each child's own ChildrenJobs is read.
                    foreach (TS_JOB tsJob in cn.TS_JOB.Where(j => j.JOB_JOB_ID > 1 && j.JOB_PARENT_JOB_ID == this.ID))
                    {
                        Job _Job = new Job
                                    {
                                        ID = tsJob.JOB_JOB_ID,
                                        ParentID = tsJob.JOB_PARENT_JOB_ID,
                                        Name = tsJob.JOB_JOB_DESCRIPTION.TranslateFromSQLString(),
                                        SequenceName = tsJob.JOB_SEQUENCE,
                                        Machine = tsJob.JOB_LOCATION,
                                        Comment = tsJob.JOB_COMMENT,
                                        Family = tsJob.JOB_FAMILY,
                                        Customer = tsJob.JOB_CUSTOMER,
                                        Programmer = tsJob.JOB_PROGRAMMER,
                                        Revision = tsJob.JOB_REVISION,
                                        MaterialDescription = tsJob.JOB_MATERIAL_DESC,
                                        StatusID = (JobStatus?)tsJob.JOB_JOB_STATUS_ID,
                                        CAMFile = tsJob.JOB_CAM_FILE,
                                        CADFile = tsJob.JOB_CAD_FILE,
                                        NCFile = tsJob.JOB_NC_FILE,
                                        PredefinedTooling = tsJob.JOB_PREDEFINED_TOOLING,
                                        History = tsJob.JOB_HISTORY,
                                        CycleTime = tsJob.JOB_CYCLE_TIME,
                                        NotesSubject = tsJob.JOB_NOTES_SUBJECT,
                                        NotesFile = tsJob.JOB_NOTES_FILE,
                                        Notes = tsJob.JOB_NOTES,
                                        FixtureNotesSubject = tsJob.JOB_FIXTURE_NOTES_SUBJECT,
                                        FixtureNotesFile = tsJob.JOB_FIXTURE_NOTES_FILE,
                                        FixtureNotes = tsJob.JOB_FIXTURE_NOTES,
                                        StockNotesSubject = tsJob.JOB_STOCK_NOTES_SUBJECT,
                                        StockNotesFile = tsJob.JOB_STOCK_NOTES_FILE,
                                        StockNotes = tsJob.JOB_STOCK_NOTES,
                                        Visibility = tsJob.JOB_VISIBILITY,
                                        TurretWarning = tsJob.JOB_TURRET_WARNING,
                                        ProgID1 = tsJob.JOB_PROGID1,
                                        ProgID2 = tsJob.JOB_PROGID2,
                                        StickOut = tsJob.JOB_STICKOUT,
                                    };
                        // Links the child to this instance so its ParentJob returns this object
                        // without a query, which lets IsSelected expand the nodes already in the
                        // tree.
                        _Job._ParentJob = this;
                        children.Add( _Job);
                    }
                    this._ChildrenJobs = children.ToArray();
                }
                return this._ChildrenJobs;
            }
        }

        #region IsSelected
        private bool _IsSelected;
        /// <summary>
        /// This field doesn't exist in database. It's used for binding TreeView selection
        /// </summary>
        public bool IsSelected
        {
            set
            {
                // The field is written before the check so that the getter below returns the new
                // value.
                this._IsSelected = value;
                if (this.IsSelected)
                {
                    // Walks up through ParentJob until a job without a parent returns null,
                    // setting IsExpanded on each ancestor; selecting a grandchild expands its
                    // parent and grandparent. Setting false leaves the ancestors as they are.
                    for (Job parentJob = this.ParentJob; parentJob != null; parentJob = parentJob.ParentJob)
                    {
                        parentJob.IsExpanded = true;
                    }
                }
                this.RaisePropertyChanged("IsSelected");
            }
            get
            {
                return this._IsSelected;
            }
        }
        #endregion

        #region IsLocked
        /// <summary>
        /// Starts as true, so every new Job, including those the loaders build, begins locked until
        /// the form sets it to false.
        /// </summary>
        [DataMember]
        private bool _IsLocked = true;
        /// <summary>
        /// This field doesn't exist in database. It's used for bind the form lock
        /// </summary>
        public bool IsLocked
        {
            set
            {
                this._IsLocked = value;
                this.RaisePropertyChanged("IsLocked");
            }
            get
            {
                return this._IsLocked;
            }
        }
        #endregion

        #region IsExpanded
        /// <summary>
        /// Set to true by IsSelected on each ancestor of a selected job, and reset to false by
        /// SetSelectedProperties.
        /// </summary>
        private bool _IsExpanded;
        /// <summary>
        /// This field doesn't exist in database. It's used for binding TreeView expand status
        /// </summary>
        public bool IsExpanded
        {
            set
            {
                this._IsExpanded = value;
                this.RaisePropertyChanged("IsExpanded");
            }
            get
            {
                return this._IsExpanded;
            }
        }
        #endregion

        #region IsCopy
        private bool _IsCopy;
        /// <summary>
        /// Property to define if Job is a copy
        /// </summary>
        public bool IsCopy
        {
            set
            {
                this._IsCopy = value;
                this.RaisePropertyChanged("IsCopy");
            }
            get
            {
                // The getter recomputes the flag from _Name on every read, overwriting whatever
                // the setter stored; Contains is case-sensitive, so only the lower-case form of
                // Resources.COPY in the name counts.
                _IsCopy = this._Name.Contains(Resources.COPY.ToLower());
                return this._IsCopy;
            }
        }
        #endregion
        #endregion

        #region Public static methods for handling Jobs
        /// <summary>
        /// Clears IsSelected and IsExpanded over the whole tree below TopParentJobs and marks the
        /// job whose ID equals SelectedJobId. Each job is reset before its children are visited, so
        /// when a selected descendant expands its ancestors, those later writes remain. Only a
        /// match in the array given to this call is returned; the recursive results are discarded,
        /// so a deeper match is selected but this call returns null for it. Each level reads
        /// ChildrenJobs, which queries the database the first time.
        /// </summary>
        public static Job SetSelectedProperties(Job[] TopParentJobs, int SelectedJobId)
        {
            Job selectedJob = null;
            foreach (Job j in TopParentJobs)
            {
                j.IsSelected = false;
                j.IsExpanded = false;
                if (j.ID == SelectedJobId)
                {
                    j.IsSelected = true;
                    selectedJob = j;
                }
                SetSelectedProperties(j.ChildrenJobs, SelectedJobId);
            }
            return selectedJob;
        }

        /// <summary>
        /// Provides all jobs in database
        /// </summary>
        /// <returns></returns>
        public static Job[] GetJobs()
        {
            WMTEntities cn;
            // Returns an empty array, not null, when the connection cannot be opened.
            if (!WMTDatabase.CreateMidaniaConnection(out cn))
                return new Job[] { };

            List<Job> jobs = new List<Job>();
            // Returns all rows with an ID above 1 as a flat list, whatever their parent; ParentJob
            // and ChildrenJobs are not filled and load on first use.
            foreach (TS_JOB tsJob in cn.TS_JOB.Where(j => j.JOB_JOB_ID > 1))
            {
                // Each loader maps the columns the same way: only the description passes through
                // TranslateFromSQLString, the status column is cast to JobStatus, and null text
                // columns are stored as null and read back as empty strings by the getters.
                jobs.Add(new Job
                {
                    ID = tsJob.JOB_JOB_ID,
                    ParentID = tsJob.JOB_PARENT_JOB_ID,
                    Name = tsJob.JOB_JOB_DESCRIPTION.TranslateFromSQLString(),
                    SequenceName = tsJob.JOB_SEQUENCE,
                    Machine = tsJob.JOB_LOCATION,
                    Comment = tsJob.JOB_COMMENT,
                    Family = tsJob.JOB_FAMILY,
                    Customer = tsJob.JOB_CUSTOMER,
                    Programmer = tsJob.JOB_PROGRAMMER,
                    Revision = tsJob.JOB_REVISION,
                    MaterialDescription = tsJob.JOB_MATERIAL_DESC,
                    StatusID = (JobStatus?)tsJob.JOB_JOB_STATUS_ID,
                    CAMFile = tsJob.JOB_CAM_FILE,
                    CADFile = tsJob.JOB_CAD_FILE,
                    NCFile = tsJob.JOB_NC_FILE,
                    PredefinedTooling = tsJob.JOB_PREDEFINED_TOOLING,
                    History = tsJob.JOB_HISTORY,
                    CycleTime = tsJob.JOB_CYCLE_TIME,
                    NotesSubject = tsJob.JOB_NOTES_SUBJECT,
                    NotesFile = tsJob.JOB_NOTES_FILE,
                    Notes = tsJob.JOB_NOTES,
                    FixtureNotesSubject = tsJob.JOB_FIXTURE_NOTES_SUBJECT,
                    FixtureNotesFile = tsJob.JOB_FIXTURE_NOTES_FILE,
                    FixtureNotes = tsJob.JOB_FIXTURE_NOTES,
                    StockNotesSubject = tsJob.JOB_STOCK_NOTES_SUBJECT,
                    StockNotesFile = tsJob.JOB_STOCK_NOTES_FILE,
                    StockNotes = tsJob.JOB_STOCK_NOTES,
                    Visibility = tsJob.JOB_VISIBILITY,
                    TurretWarning = tsJob.JOB_TURRET_WARNING,
                    ProgID1 = tsJob.JOB_PROGID1,
                    ProgID2 = tsJob.JOB_PROGID2,
                    StickOut = tsJob.JOB_STICKOUT,
                });
            }
            return jobs.ToArray();
        }

        /// <summary>
        /// Provides an instance of Job with Database information, based on the name of job in database
        /// </summary>
        /// <param name="jobName"></param>
        /// <returns></returns>
        public static Job GetJobByName(string jobName)
        {
            WMTEntities cn;
            // Returns null both when the connection fails and when no row matches.
            if (!WMTDatabase.CreateMidaniaConnection(out cn))
                return null;

            // Reads every row, including IDs of 1 or less, and compares in memory after
            // translating each description, so it sees the same text as Name. Case is ignored
            // through ToLower, jobName must not be null, and the first matching row wins.
            foreach (TS_JOB tsJob in cn.TS_JOB)
            {
                if (tsJob.JOB_JOB_DESCRIPTION.TranslateFromSQLString().ToLower() == jobName.ToLower())
                {
                    return new Job
                    {
                        ID = tsJob.JOB_JOB_ID,
                        ParentID = tsJob.JOB_PARENT_JOB_ID,
                        Name = tsJob.JOB_JOB_DESCRIPTION.TranslateFromSQLString(),
                        SequenceName = tsJob.JOB_SEQUENCE,
                        Machine = tsJob.JOB_LOCATION,
                        Comment = tsJob.JOB_COMMENT,
                        Family = tsJob.JOB_FAMILY,
                        Customer = tsJob.JOB_CUSTOMER,
                        Programmer = tsJob.JOB_PROGRAMMER,
                        Revision = tsJob.JOB_REVISION,
                        MaterialDescription = tsJob.JOB_MATERIAL_DESC,
                        StatusID = (JobStatus?)tsJob.JOB_JOB_STATUS_ID,
                        CAMFile = tsJob.JOB_CAM_FILE,
                        CADFile = tsJob.JOB_CAD_FILE,
                        NCFile = tsJob.JOB_NC_FILE,
                        PredefinedTooling = tsJob.JOB_PREDEFINED_TOOLING,
                        History = tsJob.JOB_HISTORY,
                        CycleTime = tsJob.JOB_CYCLE_TIME,
                        NotesSubject = tsJob.JOB_NOTES_SUBJECT,
                        NotesFile = tsJob.JOB_NOTES_FILE,
                        Notes = tsJob.JOB_NOTES,
                        FixtureNotesSubject = tsJob.JOB_FIXTURE_NOTES_SUBJECT,
                        FixtureNotesFile = tsJob.JOB_FIXTURE_NOTES_FILE,
                        FixtureNotes = tsJob.JOB_FIXTURE_NOTES,
                        StockNotesSubject = tsJob.JOB_STOCK_NOTES_SUBJECT,
                        StockNotesFile = tsJob.JOB_STOCK_NOTES_FILE,
                        StockNotes = tsJob.JOB_STOCK_NOTES,
                        Visibility = tsJob.JOB_VISIBILITY,
                        TurretWarning = tsJob.JOB_TURRET_WARNING,
                        ProgID1 = tsJob.JOB_PROGID1,
                        ProgID2 = tsJob.JOB_PROGID2,
                        StickOut = tsJob.JOB_STICKOUT,
                    };
                }
            }
            return null;
        }

        /// <summary>
        /// Provides an instance of Job with Database information, based on the id of job in database
        /// </summary>
        /// <param name="jobId"></param>
        /// <returns></returns>
        public static Job GetJobById(int jobId)
        {
            WMTEntities cn;
            if (!WMTDatabase.CreateMidaniaConnection(out cn))
                return null;

            // Unlike GetJobs, this has no lower ID limit, so any row can be fetched by its key;
            // returns null when no row has that ID.
            TS_JOB tsJob = cn.TS_JOB.Where(p => p.JOB_JOB_ID == jobId).FirstOrDefault();
            if (tsJob != null)
            {
                return new Job
                {
                    ID = tsJob.JOB_JOB_ID,
                    ParentID = tsJob.JOB_PARENT_JOB_ID,
                    Name = tsJob.JOB_JOB_DESCRIPTION.TranslateFromSQLString(),
                    SequenceName = tsJob.JOB_SEQUENCE,
                    Machine = tsJob.JOB_LOCATION,
                    Comment = tsJob.JOB_COMMENT,
                    Family = tsJob.JOB_FAMILY,
                    Customer = tsJob.JOB_CUSTOMER,
                    Programmer = tsJob.JOB_PROGRAMMER,
                    Revision = tsJob.JOB_REVISION,
                    MaterialDescription = tsJob.JOB_MATERIAL_DESC,
                    StatusID = (JobStatus?)tsJob.JOB_JOB_STATUS_ID,
                    CAMFile = tsJob.JOB_CAM_FILE,
                    CADFile = tsJob.JOB_CAD_FILE,
                    NCFile = tsJob.JOB_NC_FILE,
                    PredefinedTooling = tsJob.JOB_PREDEFINED_TOOLING,
                    History = tsJob.JOB_HISTORY,
                    CycleTime = tsJob.JOB_CYCLE_TIME,
                    NotesSubject = tsJob.JOB_NOTES_SUBJECT,
                    NotesFile = tsJob.JOB_NOTES_FILE,
                    Notes = tsJob.JOB_NOTES,
                    FixtureNotesSubject = tsJob.JOB_FIXTURE_NOTES_SUBJECT,
                    FixtureNotesFile = tsJob.JOB_FIXTURE_NOTES_FILE,
                    FixtureNotes = tsJob.JOB_FIXTURE_NOTES,
                    StockNotesSubject = tsJob.JOB_STOCK_NOTES_SUBJECT,
                    StockNotesFile = tsJob.JOB_STOCK_NOTES_FILE,
                    StockNotes = tsJob.JOB_STOCK_NOTES,
                    Visibility = tsJob.JOB_VISIBILITY,
                    TurretWarning = tsJob.JOB_TURRET_WARNING,
                    ProgID1 = tsJob.JOB_PROGID1,
                    ProgID2 = tsJob.JOB_PROGID2,
                    StickOut = tsJob.JOB_STICKOUT,
                };
            }
            return null;
        }

        /// <summary>
        /// Provides all the parents of jobs in database. The children are called from each parent
        /// </summary>
        /// <returns></returns>
        public static Job[] GetTopParentsJobs()
        {
            WMTEntities cn;
            if (!WMTDatabase.CreateMidaniaConnection(out cn))
                return new Job[] { };

            List<Job> jobs = new List<Job>();
            // Top-level jobs are rows above ID 1 with no parent value; their subtrees load on
            // demand through ChildrenJobs, so these are the roots of the job tree.
            foreach (TS_JOB tsJob in cn.TS_JOB.Where(j => j.JOB_JOB_ID > 1 && !j.JOB_PARENT_JOB_ID.HasValue))
            {
                jobs.Add(new Job
                {
                    ID = tsJob.JOB_JOB_ID,
                    ParentID = tsJob.JOB_PARENT_JOB_ID,
                    Name = tsJob.JOB_JOB_DESCRIPTION.TranslateFromSQLString(),
                    SequenceName = tsJob.JOB_SEQUENCE,
                    Machine = tsJob.JOB_LOCATION,
                    Comment = tsJob.JOB_COMMENT,
                    Family = tsJob.JOB_FAMILY,
                    Customer = tsJob.JOB_CUSTOMER,
                    Programmer = tsJob.JOB_PROGRAMMER,
                    Revision = tsJob.JOB_REVISION,
                    MaterialDescription = tsJob.JOB_MATERIAL_DESC,
                    StatusID = (JobStatus?)tsJob.JOB_JOB_STATUS_ID,
                    CAMFile = tsJob.JOB_CAM_FILE,
                    CADFile = tsJob.JOB_CAD_FILE,
                    NCFile = tsJob.JOB_NC_FILE,
                    PredefinedTooling = tsJob.JOB_PREDEFINED_TOOLING,
                    History = tsJob.JOB_HISTORY,
                    CycleTime = tsJob.JOB_CYCLE_TIME,
                    NotesSubject = tsJob.JOB_NOTES_SUBJECT,
                    NotesFile = tsJob.JOB_NOTES_FILE,
                    Notes = tsJob.JOB_NOTES,
                    FixtureNotesSubject = tsJob.JOB_FIXTURE_NOTES_SUBJECT,
                    FixtureNotesFile = tsJob.JOB_FIXTURE_NOTES_FILE,
                    FixtureNotes = tsJob.JOB_FIXTURE_NOTES,
                    StockNotesSubject = tsJob.JOB_STOCK_NOTES_SUBJECT,
                    StockNotesFile = tsJob.JOB_STOCK_NOTES_FILE,
                    StockNotes = tsJob.JOB_STOCK_NOTES,
                    Visibility = tsJob.JOB_VISIBILITY,
                    TurretWarning = tsJob.JOB_TURRET_WARNING,
                    ProgID1 = tsJob.JOB_PROGID1,
                    ProgID2 = tsJob.JOB_PROGID2,
                    StickOut = tsJob.JOB_STICKOUT,
                });
            }
            return jobs.ToArray();
        }

        /// <summary>
        /// Copies every stored property onto the given row but leaves its key alone, so the same
        /// method serves an insert and an update; _Save calls it on either a new TS_JOB or the
        /// loaded one.
        /// </summary>
        public void ToDBJob(TS_JOB job)
        {
            // A ParentID of 0 or less becomes null, and a null ParentID fails the comparison and
            // also stays null. For example, the field default 0 is written as no parent, and 12 is
            // written as 12.
            job.JOB_PARENT_JOB_ID = (this.ParentID <= 0) ? null : this.ParentID;
            // The getters already turn null or blank text into an empty string, so TrimIfNotNull
            // is always called here on a non-null value.
            job.JOB_LOCATION = this.Machine.TrimIfNotNull();
            // Only the description passes through TsInterop.TranslateToSQLString, matching the
            // loaders, which pass only this column through TranslateFromSQLString.
            job.JOB_JOB_DESCRIPTION = ValriRix.TsInterop.TranslateToSQLString(Name).TrimIfNotNull();
            job.JOB_SEQUENCE = this.SequenceName.TrimIfNotNull();
            job.JOB_COMMENT = this.Comment.TrimIfNotNull();
            job.JOB_CUSTOMER = this.Customer.TrimIfNotNull();
            job.JOB_PROGRAMMER = this.Programmer.TrimIfNotNull();
            job.JOB_FAMILY = this.Family.TrimIfNotNull();
            job.JOB_REVISION = this.Revision.TrimIfNotNull();
            job.JOB_PREDEFINED_TOOLING = this.PredefinedTooling;
            job.JOB_VISIBILITY = this.Visibility;
            job.JOB_TURRET_WARNING = this.TurretWarning;
            job.JOB_MATERIAL_DESC = this.MaterialDescription.TrimIfNotNull();
            // Written as a nullable short; a null status stays null.
            job.JOB_JOB_STATUS_ID = (short?)this.StatusID;
            job.JOB_CAM_FILE = this.CAMFile.TrimIfNotNull();
            job.JOB_CAD_FILE = this.CADFile.TrimIfNotNull();
            job.JOB_NC_FILE = this.NCFile.TrimIfNotNull();
            job.JOB_HISTORY = this.History.TrimIfNotNull();
            job.JOB_CYCLE_TIME = this.CycleTime.TrimIfNotNull();
            job.JOB_NOTES_SUBJECT = this.NotesSubject.TrimIfNotNull();
            job.JOB_NOTES_FILE = this.NotesFile.TrimIfNotNull();
            job.JOB_NOTES = this.Notes.TrimIfNotNull();
            job.JOB_FIXTURE_NOTES_SUBJECT = this.FixtureNotesSubject.TrimIfNotNull();
            job.JOB_FIXTURE_NOTES_FILE = this.FixtureNotesFile.TrimIfNotNull();
            job.JOB_FIXTURE_NOTES = this.FixtureNotes.TrimIfNotNull();
            job.JOB_STOCK_NOTES_SUBJECT = this.StockNotesSubject.TrimIfNotNull();
            job.JOB_STOCK_NOTES_FILE = this.StockNotesFile.TrimIfNotNull();
            job.JOB_STOCK_NOTES = this.StockNotes.TrimIfNotNull();
            job.JOB_PROGID1 = this.ProgID1;
            job.JOB_PROGID2 = this.ProgID2;
            job.JOB_STICKOUT = this.StickOut;
        }

        /// <summary>
        /// Saves the job and its mountings in a transaction
        /// </summary>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool Save(out string ErrorMessage)
        {
            try
            {
                // The connection goes into the cn field, not a local, because _Save and the
                // Mountings getter read it from there and pass it on to Mounting._Save.
                if (!WMTDatabase.CreateMidaniaConnection(out cn))
                {
                    ErrorMessage = Resources.INVALID_CONNECTION;
                    return false;
                }
                // The TransactionScope is disposed before cn, and without Complete it rolls back
                // everything _Save wrote, including the mountings.
                using (cn)
                {
                    using (TransactionScope trx = new TransactionScope())
                    {
                        if (!this._Save(out ErrorMessage))
                        {
                            // cn is cleared on both the failure and success paths so later reads
                            // of Mountings or ChildrenJobs do not reach the disposed connection.
                            cn = null;
                            return false;
                        }
                        trx.Complete();
                    }
                }
                cn = null;
            }
            catch
            {
                // Any exception, including one from creating the transaction, is reported as the
                // generic add error.
                ErrorMessage = Resources.JOB_ADD_ERROR;
                return false;
            }
            ErrorMessage = "";
            return true;
        }
        /// <summary>
        /// Expects cn to hold an open connection; it is called from Save and from _CopyandSave,
        /// both inside a TransactionScope.
        /// </summary>
        private bool _Save(out string ErrorMessage)
        {
            try
            {
                // Because the getter returns an empty string for whitespace, a name of only spaces
                // is rejected here as well.
                if (string.IsNullOrEmpty(this.Name))
                {
                    ErrorMessage = Resources.JOB_MANDATORYNAME_ERROR;
                    return false;
                }

                TS_JOB tsJob = new TS_JOB();
                // A positive ID means the row exists: it is loaded with First, which throws if the
                // row is gone, and the catch below turns that into JOB_ADD_ERROR.
                if (this.ID > 0)
                {
                    //Update
                    tsJob = cn.TS_JOB.Where(job => job.JOB_JOB_ID == this.ID).First();
                }
                string translatedName = ValriRix.TsInterop.TranslateToSQLString(this.Name);
                // The duplicate check runs for a new job, or when the translated name differs from
                // the stored one ignoring case, and it covers all rows. For example, renaming Part
                // to PART skips the check, while renaming it to Part2 fails if any row already has
                // that description in any case.
                if (this.ID <= 0 || tsJob.JOB_JOB_DESCRIPTION.ToLower() != translatedName.ToLower())
                {
                    //If is new or changed name and the new name already exist
                    if (cn.TS_JOB.Where(job => job.JOB_JOB_DESCRIPTION.ToLower() == translatedName.ToLower()).FirstOrDefault() != null)
                    {
                        ErrorMessage = Resources.JOB_DUPLICATEDNAME_ERROR;
                        return false;
                    }
                }
                this.ToDBJob(tsJob);
                if (this.ID <= 0)
                {
                    // Only a new row is added; an existing one is already tracked by the context,
                    // so SaveChanges writes the changes ToDBJob made to it.
                    cn.AddToTS_JOB(tsJob);
                }
                cn.SaveChanges();
                // SaveChanges runs first so a new row's key is available; copying it back makes
                // later saves of this object update rather than insert.
                this.ID = tsJob.JOB_JOB_ID;

                // Mountings are saved after the job row, each given the job's translated name and
                // the same cn; the first failure returns its message, and the caller then leaves
                // the transaction uncompleted.
                foreach (var m in this.Mountings)
                {
                    m.JobDescription = ValriRix.TsInterop.TranslateToSQLString(this.Name);
                    if (!m._Save(out ErrorMessage, cn))
                    {
                        return false;
                    }
                }
            }
            catch
            {
                ErrorMessage = Resources.JOB_ADD_ERROR;
                return false;
            }
            ErrorMessage = "";
            return true;
        }


        /// <summary>
        /// Overwrites every stored property except ID with the current database values, raising
        /// PropertyChanged for each so bound views refresh. The row must exist and the connection
        /// must open, because the GetJobById result is used directly. Mountings, children and the
        /// cached parent are left as they are; RefreshMountings reloads the mountings.
        /// </summary>
        public void ReloadFromDB()
        {
            Job loadedJob = Job.GetJobById(ID); 
            this.ParentID = loadedJob.ParentID;
            this.Name = loadedJob.Name;
            this.SequenceName = loadedJob.SequenceName;
            this.Machine = loadedJob.Machine;
            this.Comment = loadedJob.Comment;
            this.Family = loadedJob.Family;
            this.Customer = loadedJob.Customer;
            this.Programmer = loadedJob.Programmer;
            this.Revision = loadedJob.Revision;
            this.MaterialDescription = loadedJob.MaterialDescription;
            this.StatusID = loadedJob.StatusID;
            this.CAMFile = loadedJob.CAMFile;
            this.CADFile = loadedJob.CADFile;
            this.NCFile = loadedJob.NCFile;
            this.PredefinedTooling = loadedJob.PredefinedTooling;
            this.History = loadedJob.History;
            this.CycleTime = loadedJob.CycleTime;
            this.NotesSubject = loadedJob.NotesSubject;
            this.NotesFile = loadedJob.NotesFile;
            this.Notes = loadedJob.Notes;
            this.FixtureNotesSubject = loadedJob.FixtureNotesSubject;
            this.FixtureNotesFile = loadedJob.FixtureNotesFile;
            this.FixtureNotes = loadedJob.FixtureNotes;
            this.StockNotesSubject = loadedJob.StockNotesSubject;
            this.StockNotesFile = loadedJob.StockNotesFile;
            this.StockNotes = loadedJob.StockNotes;
            this.Visibility = loadedJob.Visibility;
            this.TurretWarning = loadedJob.TurretWarning;
            this.ProgID1 = loadedJob.ProgID1;
            this.ProgID2 = loadedJob.ProgID2;
            this.StickOut = loadedJob.StickOut;
        }

        /// <summary>
        /// Turns this instance into a saved copy of itself, optionally with copies of its whole
        /// subtree, inside one transaction, so nothing is committed if any part fails. It follows
        /// the same connection and transaction pattern as Save.
        /// </summary>
        public bool CopyandSave(out string ErrorMessage, bool WithChildren, bool CopyAsChild)
        {
            try
            {
                if (!WMTDatabase.CreateMidaniaConnection(out cn))
                {
                    ErrorMessage = Resources.INVALID_CONNECTION;
                    return false;
                }
                using (cn)
                {
                    using (TransactionScope trx = new TransactionScope())
                    {
                        if (!this._CopyandSave(out ErrorMessage, WithChildren, CopyAsChild))
                        {
                            cn = null;
                            return false;
                        }
                        trx.Complete();
                    }
                }
                cn = null;
            }
            catch
            {
                ErrorMessage = Resources.JOB_ADD_ERROR;
                return false;
            }
            ErrorMessage = "";
            return true;
        }

        /// <summary>
        /// Recursive worker that runs on the connection in cn, which the caller must have opened;
        /// every failure goes back to CopyandSave, which then leaves the transaction uncompleted.
        /// </summary>
        private bool _CopyandSave(out string ErrorMessage, bool WithChildren, bool CopyAsChild)
        {
            try
            {
                // Children are read before ID changes because ChildrenJobs looks them up by
                // this.ID and caches them; read afterwards, they would be looked up under ID 0.
                Job[] jobChildren = this.ChildrenJobs;
                // With CopyAsChild the copy gets the original as its parent: copying job 40 gives
                // a new row whose ParentID is 40.
                if (CopyAsChild)
                    this.ParentID = this.ID;
                // This job takes the copy's name, ID 0 and new mountings, so it is saved as the new
                // row and the caller reads the copy's ID from it.
                Job copyJob = this.Copy(true);
                this.Name = copyJob.Name;
                this.ID = 0;
                this._Mountings = copyJob._Mountings;
                // Saving inserts a new row because ID is now 0, and the key written back to
                // this.ID becomes the parent of the copied children.
                if (!this._Save(out ErrorMessage))
                {
                    return false;
                }
                if (WithChildren)
                {
                    foreach (Job child in jobChildren)
                    {
                        // Each original child is reparented to the new copy in memory and then
                        // copies itself the same way, sharing this.cn so its rows go into the same
                        // transaction. WithChildren stays true so the whole subtree is copied,
                        // CopyAsChild is false so the child's copy sits under the new parent, and
                        // each child copy gets its own .n name.
                        child.ParentID = this.ID;
                        child.cn = this.cn;
                        if (!child._CopyandSave(out ErrorMessage, true, false))
                        {
                            return false;
                        }
                    }
                }
            }
            catch
            {
                ErrorMessage = Resources.JOB_ADD_ERROR;
                return false;
            }
            ErrorMessage = "";
            return true;
        }

        public static string GetSafeCopyName(string Name)
        {
            Job job = new Job();
            // The connection goes into the throwaway Job's cn field because _GetSafeCopyName
            // queries through this.cn; the using block disposes it once a name is found.
            WMTDatabase.CreateMidaniaConnection(out job.cn);
            using (job.cn)
            {
                return job._GetSafeCopyName(Name);
            }
        }

        private string _GetSafeCopyName(string Name)
        {
            //Search for a safe name with a number
            bool IsValidName = false;
            int Suffix = 0;
            // The first candidate is the name with Resources.COPY appended; each collision moves
            // to a counter in parentheses starting at 0. For example, if Name+COPY and
            // Name+COPY+(0) both exist, the loop checks (1), finds it free and returns it.
            string Answer = Name + Resources.COPY;
            while (!IsValidName)
            {
                // The lookup ignores case and skips rows with an ID of 1 or less; it runs once per
                // candidate until one is free.
                if (this.cn.TS_JOB.Where(j => j.JOB_JOB_ID > 1 && j.JOB_JOB_DESCRIPTION.ToLower() == Answer.ToLower()).FirstOrDefault() != null)
                {
                    Answer = Name + Resources.COPY + "(" + Suffix + ")";
                    Suffix++;
                }
                else
                {
                    IsValidName = true;
                }
            }
            return Answer;
        }

        public bool Delete(out string ErrorMessage)
        {
            try
            {
                // As in Save, the connection goes into cn, so _Delete, ChildrenJobs and every
                // child job share it within one transaction.
                if (!WMTDatabase.CreateMidaniaConnection(out cn))
                {
                    ErrorMessage = Resources.INVALID_CONNECTION;
                    return false;
                }
                using (cn)
                {
                    using (TransactionScope trx = new TransactionScope())
                    {
                        // Returning without Complete lets the scope roll back any rows the
                        // recursion already deleted.
                        if (!this._Delete(out ErrorMessage))
                        {
                            return false;
                        }
                        trx.Complete();
                    }
                }
            }
            catch
            {
                ErrorMessage = Resources.JOB_DELETE_ERROR;
                return false;
            }
            ErrorMessage = "";
            return true;
        }
        /// <summary>
        /// Deletes depth first: every child subtree, then this job's mountings, then its own row,
        /// saving after each row so children are removed before their parent. The first failure
        /// stops the walk and returns its message. For example, deleting A with child B removes B's
        /// mountings and row before A's mountings and A's row.
        /// </summary>
        internal bool _Delete(out string ErrorMessage)
        {
            try
            {
                foreach (Job j in ChildrenJobs)
                {
                    // Each child takes this connection so its ChildrenJobs, Mountings and deletes
                    // run inside the caller's transaction.
                    j.cn = this.cn;
                    if (!j._Delete(out ErrorMessage))
                    {
                        return false;
                    }
                }
                if (!Mounting._DeleteMountings(this.Mountings, out ErrorMessage, this.cn))
                {
                    return false;
                }
                // First throws if the row is missing, and the catch reports that as
                // JOB_DELETE_ERROR.
                TS_JOB tsJob = cn.TS_JOB.Where(j => j.JOB_JOB_ID == this.ID).First();
                cn.TS_JOB.DeleteObject(tsJob);
                cn.SaveChanges();
            }
            catch
            {
                ErrorMessage = Resources.JOB_DELETE_ERROR;
                return false;
            }
            ErrorMessage = "";
            return true;
        }

        /// <summary>
        /// Returns a clone; with CopyToAddToDatabase the clone is prepared for insertion with a new
        /// .n name, ID 0, and mountings reset so they save as new rows. Without the flag, nothing
        /// is changed after Clone.
        /// </summary>
        public Job Copy(bool CopyToAddToDatabase)
        {
            // Reading Mountings here forces the lazy load, so _Mountings is filled before Clone
            // runs.
            var mountings = this.Mountings;
            Job copyJob = this.Clone<Job>();
            if (CopyToAddToDatabase)
            {
                // CreateCopyName opens its own connection, separate from any cn this job holds.
                copyJob.Name = CreateCopyName(copyJob);
                copyJob.ID = 0;
                foreach (Mounting m in copyJob.Mountings)
                {
                    m.ID = 0;//This ID is from Job Table
                    // The description is cleared here and set again by _Save from the copy's name.
                    m.JobDescription = "";
                }
            }
            return copyJob;
        }

        /// <summary>
        /// Keeps jobs that pass four tests: the search regex matches one of nine text fields, the
        /// machine path ends with the discipline's extension, the status equals the one requested,
        /// and visibility equals the one requested. A value of Any or null skips its test. For
        /// example, Turn keeps a job whose Machine ends in .tcp, and Proven drops jobs whose
        /// StatusID is null. Null or empty input gives an empty array.
        /// </summary>
        public static Job[] Filter(Job[] jobs, string search, Job.Discipline discipline = Discipline.Any, JobStatus status = JobStatus.Any, bool? visibility = null)
        {
            if (jobs == null || jobs.Length == 0)
            {
                return new Job[] { };
            }
            // The regex is built once from the search text and reused for every job.
            System.Text.RegularExpressions.Regex filter = RegexUtils.CreateGlobalPatternRegex(search);
            // The string getters never return null, so the field array and EndsWith work for every
            // job; EndsWith is case-sensitive, so a path ending in .TCP does not count as Turn.
            return jobs.Where(j => RegexUtils.FieldMatch(new string[] { j.Name, j.Comment, j.MaterialDescription, j.Machine, j.Customer, j.Programmer, j.Notes, j.FixtureNotes, j.StockNotes }, filter)
                                   && (discipline == Job.Discipline.Any || (discipline != Job.Discipline.Any && j.Machine.EndsWith(Job.GetJobDisciplineFilter(discipline))))
                                   && (status == JobStatus.Any || (j.StatusID == status))
                                   && (visibility == null || (j.Visibility == visibility))                           
                              ).ToArray();
        }

        /// <summary>
        /// Maps a discipline to the machine-file extension Filter looks for; Any and any unlisted
        /// value give an empty string, which every path ends with.
        /// </summary>
        public static string GetJobDisciplineFilter(Job.Discipline discipline)
        {
            switch (discipline)
            {
                case Discipline.Mill:
                    return ".mcp";
                case Discipline.Turn:
                    return ".tcp";
                case Discipline.Wire:
                    return ".wcp";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Clears the cache so the next read of Mountings loads them again, through cn if one is
        /// set.
        /// </summary>
        public void RefreshMountings()
        {
            this._Mountings = null;
        }
        #endregion

        #region private members
        /// <summary>
        /// Has no DataMember attribute, unlike the stored fields below, so DataContract
        /// serialization does not carry the key.
        /// </summary>
        private int _ID;
        /// <summary>
        /// Connection shared by the job, its Mountings and its child jobs during Save, CopyandSave
        /// and Delete; ChildrenJobs also opens one here when none is set.
        /// </summary>
        private WMTEntities cn;
        [DataMember]
        private int? _ParentID = 0;
        [DataMember]
        private string _Name = "";
        [DataMember]
        private string _SequenceName = "";
        [DataMember]
        private string _Machine = "";
        [DataMember]
        private string _Comment = "";
        [DataMember]
        private string _Family = "";
        [DataMember]
        private string _Customer = "";
        [DataMember]
        private string _Programmer = "";
        [DataMember]
        private string _Revision = "";
        [DataMember]
        private string _MaterialDescription = "";
        [DataMember]
        private JobStatus? _StatusID = null;
        [DataMember]
        private string _CAMFile = "";
        [DataMember]
        private string _CADFile = "";
        [DataMember]
        private string _NCFile = "";
        [DataMember]
        private string _History = "";
        [DataMember]
        private string _CycleTime = "";
        [DataMember]
        private string _NotesSubject = "";
        [DataMember]
        private string _NotesFile = "";
        [DataMember]
        private string _Notes = "";
        [DataMember]
        private string _FixtureNotesSubject = "";
        [DataMember]
        private string _FixtureNotesFile = "";
        [DataMember]
        private string _FixtureNotes = "";
        [DataMember]
        private string _StockNotesSubject = "";
        [DataMember]
        private string _StockNotesFile = "";
        [DataMember]
        private string _StockNotes = "";
        /// <summary>
        /// _Visibility and _TurretWarning start true, so a Job built in code is visible and shows
        /// the warning until a loader or caller changes them.
        /// </summary>
        [DataMember]
        private bool _Visibility = true;
        [DataMember]
        private bool _TurretWarning = true;
        [DataMember]
        private double? _ProgID1 = null;
        [DataMember]
        private double? _ProgID2 = null;
        [DataMember]
        private double? _StickOut = null;

        #region _ParentJob
        /// <summary>
        /// Set either by ChildrenJobs, pointing a child at the instance that loaded it, or by
        /// ParentJob after its first successful lookup.
        /// </summary>
        private Job _ParentJob;
        #endregion
        #endregion

        #region copy methods
        /// <summary>
        /// Appends .n to the job's name, using the smallest n from 1 whose description is not
        /// already taken, compared after translation and ignoring case. For example, for Shaft with
        /// shaft.1 and Shaft.2 present, it returns Shaft.3. Returns an empty string when the job is
        /// null or the connection fails.
        /// </summary>
        public static string CreateCopyName(Job jobToCopyName)
        {
            WMTEntities cn;
            if (jobToCopyName == null || !WMTDatabase.CreateMidaniaConnection(out cn))
            {
                return "";
            }

            string translatedName = ValriRix.TsInterop.TranslateToSQLString(jobToCopyName.Name);

            // Rows are fetched once by prefix across all IDs, and the loop then tests each
            // candidate in memory against that array.
            TS_JOB[] jobs = cn.TS_JOB.Where(j => j.JOB_JOB_DESCRIPTION.ToLower().StartsWith(translatedName.ToLower())).ToArray();

            int index = 1;
            while (jobs.Where(j => j.JOB_JOB_DESCRIPTION.ToLower() == (ValriRix.TsInterop.TranslateToSQLString(jobToCopyName.Name) + "." + index).ToLower()).Count() > 0)
            {
                index++;
            }
            // The suffix goes on the untranslated Name while the check used the translated form,
            // in line with _Save, which translates the name when it stores it.
            return jobToCopyName.Name + "." + index;
        }
        #endregion

        #region Get lists
        /// <summary>
        /// Each entry is an anonymous object with Value and Display; StatusUI relies on these two
        /// property names and on every entry sharing one type. Any comes first when requested.
        /// </summary>
        public static IEnumerable<object> GetListJobStatus(bool AddAnyItem = true)
        {
            List<object> ret = new List<object>();
            if (AddAnyItem)
            {
                ret.Add(new { Value = JobStatus.Any, Display = Resources.JOB_STATUS_ANY });
            }

            ret.Add(new { Value = JobStatus.Unproven, Display = Resources.JOB_STATUS_UNPROVEN });
            ret.Add(new { Value = JobStatus.Proven, Display = Resources.JOB_STATUS_PROVEN });
            ret.Add(new { Value = JobStatus.Quarantined, Display = Resources.JOB_STATUS_QUARANTINED });
            ret.Add(new { Value = JobStatus.Superceded, Display = Resources.JOB_STATUS_SUPERCEDED });
            return ret.ToArray();
        }

        /// <summary>
        /// Any is the default for Filter and has no extension in GetJobDisciplineFilter.
        /// </summary>
        public enum Discipline
        {
            Mill,
            Turn,
            Wire,
            Any
        }

        /// <summary>
        /// Same Value/Display shape as GetListJobStatus, with Any first when requested.
        /// </summary>
        public static IEnumerable<object> GetListJobDisciplines(bool AddAnyItem = true)
        {
            List<object> ret = new List<object>();
            if (AddAnyItem)
            {
                ret.Add(new { Value = Job.Discipline.Any, Display = Resources.JOB_DISCIPLINE_ANY });
            }
            ret.Add(new { Value = Job.Discipline.Mill, Display = Resources.JOB_DISCIPLINE_MILL });
            ret.Add(new { Value = Job.Discipline.Turn, Display = Resources.JOB_DISCIPLINE_TURN });
            ret.Add(new { Value = Job.Discipline.Wire, Display = Resources.JOB_DISCIPLINE_WIRE });

            return ret.ToArray();
        }

        /// <summary>
        /// Returns null rather than a list when the connection fails, even though the All entry may
        /// already have been added.
        /// </summary>
        public static IEnumerable<object> GetListCustomers(bool AddAllItem = true)
        {
            List<object> ret = new List<object>();
            if (AddAllItem)
            {
                ret.Add(new { Value = ValriRix.Properties.Resources.ALL, Display = ValriRix.Properties.Resources.ALL });
            }

            WMTEntities cn = null;
            if (!WMTDatabase.CreateMidaniaConnection(out cn))
                return null;

            // Distinct runs on the raw column values; null or empty values are skipped, and the
            // rest are translated before being used as both value and display text.
            foreach (string c in cn.TS_JOB.Select(job => job.JOB_CUSTOMER).Distinct())
            {
                if (!string.IsNullOrEmpty(c))
                {
                    string cust = c.TranslateFromSQLString();
                    ret.Add(new { Value = cust, Display = cust });
                }
            }
            cn.Dispose();
            return ret.ToArray();
        }

        /// <summary>
        /// Builds the programmer list the same way as GetListCustomers, from the JOB_PROGRAMMER
        /// column.
        /// </summary>
        public static IEnumerable<object> GetListProgramers(bool AddAllItem = true)
        {
            List<object> ret = new List<object>();
            if (AddAllItem)
            {
                ret.Add(new { Value = ValriRix.Properties.Resources.ALL, Display = ValriRix.Properties.Resources.ALL });
            }

            WMTEntities cn = null;
            if (!WMTDatabase.CreateMidaniaConnection(out cn))
                return null;

            foreach (string c in cn.TS_JOB.Select(job => job.JOB_PROGRAMMER).Distinct())
            {
                if (!string.IsNullOrEmpty(c))
                {
                    string programmer = c.TranslateFromSQLString();
                    ret.Add(new { Value = programmer, Display = programmer });
                }
            }
            cn.Dispose();
            return ret.ToArray();
        }
        #endregion
    }
    #endregion
}
