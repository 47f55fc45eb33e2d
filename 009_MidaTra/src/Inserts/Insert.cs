using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using MidaTra.Tools;
using ValriRix;
using MidaTra.Properties;

namespace MidaTra.Inserts
{
    /// <summary>
    /// Class that represents an Insert object
    /// </summary>
    [DataContract]
    public class Insert : INotifyPropertyChanged
    {
        #region Private Fields
        /// <summary>
        /// The fields, not the properties, carry the DataMember attributes, so serialization
        /// bypasses the setters: no PropertyChanged is raised and the lazy loaders of CutData and
        /// Tecnologies are not triggered.
        /// </summary>
        [DataMember]
        private int _ID;
        [DataMember]
        private string _Description = "";
        [DataMember]
        private string _Comment = "";
        [DataMember]
        private string _Family = "";
        [DataMember]
        private InsertCategory _Category = InsertCategory.All;
        [DataMember]
        private InsertType _Type = InsertType.Both;
        [DataMember]
        private UnitID? _UnitsID = null;
        [DataMember]
        private bool _Visibility;
        [DataMember]
        private string _Supplier = "";
        [DataMember]
        private string _Grade = "";
        [DataMember]
        private string _NotesSubject = "";
        [DataMember]
        private string _NotesFile = "";
        [DataMember]
        private string _Notes = "";
        [DataMember]
        private short? _SolidToolTeeth = null;
        [DataMember]
        private InsertSolidToolSpeedUnit? _SolidToolSpeedID = null;
        [DataMember]
        private InsertSolidToolFeedUnit? _SolidToolFeedID = InsertSolidToolFeedUnit.PerTooth;
        [DataMember]
        private DateTime? _Created = null;
        [DataMember]
        private DateTime? _Modified = null;
        [DataMember]
        private Technology[] _CutData;
        [DataMember]
        private Technology[] _Tecnologies = new Technology[] { };
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the ID of the insert
        /// </summary>
        public int ID
        {
            get { return _ID; }
            set { this._ID = value; this.RaisePropertyChanged("ID"); }
        }
        /// <summary>
        /// Gets or sets the Description of the insert
        /// </summary>
        public string Description
        {
            get
            {
                // A null or whitespace-only description reads back as "", so callers never see
                // null here.
                if (string.IsNullOrWhiteSpace(_Description))
                {
                    return "";
                }
                else
                {
                    return _Description;
                }
            }
            set { this._Description = value; this.RaisePropertyChanged("Description"); }
        }
        /// <summary>
        /// Gets or sets the Name of the insert
        /// </summary>
        public string Name
        {
            // Name and Description share _Description. Setting Name raises only "Name", so
            // bindings to Description are not notified, and setting Description does not notify
            // Name.
            get
            {
                if (string.IsNullOrWhiteSpace(_Description))
                {
                    return "";
                }
                else
                {
                    return _Description;
                }
            }
            set { this._Description = value; this.RaisePropertyChanged("Name"); }
        }
        /// <summary>
        /// Gets or sets the comment of the insert
        /// </summary>
        public string Comment
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_Comment))
                {
                    return "";
                }
                else
                {
                    return _Comment;
                }
            }
            set { this._Comment = value; this.RaisePropertyChanged("Comment"); }
        }
        /// <summary>
        /// Gets or sets the Family of the insert
        /// </summary>
        public string Family
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_Family))
                {
                    return "";
                }
                else
                {
                    return _Family;
                }
            }
            set { this._Family = value; this.RaisePropertyChanged("Family"); }
        }
        /// <summary>
        /// Gets or sets the category of the insert
        /// </summary>
        public InsertCategory Category
        {
            get { return this._Category; }
            set { this._Category = value; this.RaisePropertyChanged("Category"); }
        }
        /// <summary>
        /// Gets the display value of the category of the insert
        /// </summary>
        public string CategoryUI
        {
            get
            {
                string ret = "";
                // The default argument includes the "All" item, so an insert whose category is All
                // still gets a display text.
                List<object> lst = new List<object>(GetListInsertCategories());
                // Each item is an anonymous type with the same property names and types in the
                // same order in one assembly, so every item shares one type. That lets the
                // PropertyInfo taken from the first item read every item. The list is never empty
                // because fixed items are always added.
                PropertyInfo piValue = lst[0].GetType().GetProperty("Value");
                PropertyInfo piDisplay = lst[0].GetType().GetProperty("Display");
                // Returns null, not "", when the category has no entry in the list, for example a
                // value read from the database that the enum does not name.
                ret = (string)lst.Where(item => ((InsertCategory)piValue.GetValue(item, null)).Equals(this.Category))
                    .Select(item => piDisplay.GetValue(item, null)).FirstOrDefault();
                return ret;
            }
        }
        /// <summary>
        /// Gets or sets the insert type
        /// </summary>
        public InsertType Type
        {
            get { return this._Type; }
            set { this._Type = value; this.RaisePropertyChanged("Type"); }
        }
        /// <summary>
        /// Gets the display value of the insert type
        /// </summary>
        public string TypeUI
        {
            get
            {
                string ret = "";
                List<object> lst = new List<object>(GetListInsertTypes());
                // Relies on the same shared anonymous type as CategoryUI. An insert type missing
                // from the list yields null.
                PropertyInfo piValue = lst[0].GetType().GetProperty("Value");
                PropertyInfo piDisplay = lst[0].GetType().GetProperty("Display");
                ret = (string)lst.Where(item => ((InsertType)piValue.GetValue(item, null)).Equals(this.Type))
                    .Select(item => piDisplay.GetValue(item, null)).FirstOrDefault();
                return ret;
            }
        }
        /// <summary>
        /// Gets or sets the Units of the insert ("Metric" or "Imperial")
        /// </summary>
        public UnitID? UnitsID
        {
            get { return this._UnitsID; }
            set { this._UnitsID = value; this.RaisePropertyChanged("UnitsID"); }
        }
        /// <summary>
        /// Gets or sets the Visibility of the insert ("Internal" or "Public")
        /// </summary>
        public bool Visibility
        {
            get { return this._Visibility; }
            set { this._Visibility = value; this.RaisePropertyChanged("Visibility"); }
        }
        /// <summary>
        /// Gets the display value of the visibility of the insert.
        /// </summary>
        public string VisibilityUI
        {
            get
            {
                string ret = "";
                // The visibility items must expose a bool "Value" and a string "Display". An empty
                // list would make lst[0] throw.
                List<object> lst = new List<object>(MidaTra.Tools.Tool.GetListToolVisibility(false));
                PropertyInfo piValue = lst[0].GetType().GetProperty("Value");
                PropertyInfo piDisplay = lst[0].GetType().GetProperty("Display");
                ret = (string)lst.Where(item => ((bool)piValue.GetValue(item, null)).Equals(this.Visibility))
                    .Select(item => piDisplay.GetValue(item, null)).FirstOrDefault();
                return ret;
            }
        }
        /// <summary>
        /// Gets or sets the supplier of the insert
        /// </summary>
        public string Supplier
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_Supplier))
                {
                    return "";
                }
                else
                {
                    return _Supplier;
                }
            }
            set { this._Supplier = value; this.RaisePropertyChanged("Supplier"); }
        }
        /// <summary>
        /// Gets or sets the grade of the insert
        /// </summary>
        public string Grade
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_Grade))
                {
                    return "";
                }
                else
                {
                    return _Grade;
                }
            }
            set { this._Grade = value; this.RaisePropertyChanged("Grade"); }
        }
        /// <summary>
        /// Gets or sets the notes subject of the insert
        /// </summary>
        public string NotesSubject
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_NotesSubject))
                {
                    return "";
                }
                else
                {
                    return _NotesSubject;
                }
            }
            set { this._NotesSubject = value; this.RaisePropertyChanged("NotesSubject"); }
        }
        /// <summary>
        /// Gets or sets the notes file of the insert
        /// </summary>
        public string NotesFile
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_NotesFile))
                {
                    return "";
                }
                else
                {
                    return _NotesFile;
                }
            }
            set { this._NotesFile = value; this.RaisePropertyChanged("NotesFile"); }
        }
        /// <summary>
        /// Gets or sets the notes of the insert
        /// </summary>
        public string Notes
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_Notes))
                {
                    return "";
                }
                else
                {
                    return _Notes;
                }
            }
            set { this._Notes = value; this.RaisePropertyChanged("Notes"); }
        }
        /// <summary>
        /// Gets or sets the number of teeth for a solid tool insert
        /// </summary>
        public short? SolidToolTeeth
        {
            get { return this._SolidToolTeeth; } 
            set { this._SolidToolTeeth = value; this.RaisePropertyChanged("SolidToolTeeth"); }
        }
        /// <summary>
        /// Gets or sets the speed unit ID for the solid tool insert
        /// </summary>
        public InsertSolidToolSpeedUnit? SolidToolSpeedID
        {
            get { return this._SolidToolSpeedID; }
            set { this._SolidToolSpeedID = value; this.RaisePropertyChanged("SolidToolSpeedID"); }
        }
        /// <summary>
        /// Gets or sets the feed unit ID for the solid tool insert
        /// </summary>
        public InsertSolidToolFeedUnit? SolidToolFeedID
        {
            get { return this._SolidToolFeedID; }
            set { this._SolidToolFeedID = value; this.RaisePropertyChanged("SolidToolFeedID"); }
        }
        /// <summary>
        /// Gets or sets the created date of the insert in database
        /// </summary>
        public DateTime? Created
        {
            get { return this._Created; }
            set { this._Created = value; this.RaisePropertyChanged("Created"); }
        }
        /// <summary>
        /// Gets or sets the modified date of the insert in database
        /// </summary>
        public DateTime? Modified
        {
            get { return this._Modified; }
            set { this._Modified = value; this.RaisePropertyChanged("Modified"); }
        }
        /// <summary>
        /// Gets the array of cutting data
        /// </summary>
        public Technology[] CutData
        {
            get
            {
                // Only null triggers a load. An empty array, whether loaded or pre-filled by the
                // constructor, is kept and is not queried again.
                if (_CutData == null)
                {
                    _CutData = Technology.GetTechnologiesForInsert(this.Name);
                }
                return _CutData;
            }
        }
        /// <summary>
        /// Gets or sets the array of available tecnologies for this insert
        /// </summary>
        public Technology[] Tecnologies
        {
            get
            {
                // An empty array means "not loaded", so an insert with no technologies repeats the
                // lookup on every read. The lookup is keyed by Name, which is the description.
                if (_Tecnologies.Length == 0)
                {
                    _Tecnologies = Technology.GetTechnologiesForInsert(this.Name);
                }
                return _Tecnologies;
            }
            set
            {
                // The setter raises no PropertyChanged. Assigning an empty array causes a fresh
                // lookup on the next read.
                this._Tecnologies = value;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Rise when a property has changed
        /// </summary>
        /// <param name="property">Name of the property that changed.</param>
        private void RaisePropertyChanged(string property)
        {
            // With no subscribers, the event field is null, so the check avoids a
            // NullReferenceException.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a new instance of the Insert class.
        /// </summary>
        public Insert()
        {
        }
        /// <summary>
        /// Creates a new instance of the Insert class with the data from the data base object.
        /// </summary>
        /// <param name="insert">The data base object used to fill the fields.</param>
        /// <param name="cn">conextion used for retrieveing the cut data.</param>
        public Insert(TS_INSERT insert, WMTEntities cn = null)
        {
            // These resets make the defaults match the field initializers. A null row therefore
            // leaves an insert with ID 0, which Save treats as new.
            this._Description = "";
            this._Comment = "";
            this._Family = "";
            this._Category = InsertCategory.All;
            this._Type = InsertType.Both;
            this._UnitsID = null;
            this._Supplier = "";
            this._Grade = "";
            this._NotesSubject = "";
            this._NotesFile = "";
            this._Notes = "";
            this._SolidToolTeeth = null;
            this._SolidToolSpeedID = null;
            this._SolidToolFeedID = InsertSolidToolFeedUnit.PerTooth;
            this._Created = null;
            this._Modified = null;
            this._Tecnologies = new Technology[] { };
            if (insert == null)
            {
                return;
            }
            // The casts from the stored short values are unchecked. An ID the enum does not define
            // passes through as is and shows as null in CategoryUI and TypeUI.
            this.Category = (InsertCategory)insert.INS_INSERT_CATEGORY_ID;
            this.Comment = insert.INS_COMMENT;
            this.Description = insert.INS_INSERT_DESCRIPTION;
            this.Family = insert.INS_FAMILY;
            this.Grade = insert.INS_GRADE;
            this.ID = insert.INS_INSERT_ID;
            this.Notes = insert.INS_NOTES;
            this.NotesFile = insert.INS_NOTES_FILE;
            this.NotesSubject = insert.INS_NOTES_SUBJECT;
            this.SolidToolFeedID = (InsertSolidToolFeedUnit?)insert.INS_SOLID_TOOL_FEED_ID;
            this.SolidToolSpeedID = (InsertSolidToolSpeedUnit?)insert.INS_SOLID_TOOL_SPEED_ID;
            this.SolidToolTeeth = insert.INS_SOLID_TOOL_TEETH;
            this.Supplier = insert.INS_SUPPLIER;
            this.Type = (InsertType)insert.INS_INSERT_TYPE_ID;
            this.UnitsID = (UnitID?)insert.INS_UNITS_ID;
            // The setters run before any handler can subscribe, so they raise no events here.
            this.Visibility = insert.INS_VISIBILITY;
            this.Created = insert.INS_CREATED;
            this.Modified = insert.INS_MODIFIED;

            // Without a connection, _CutData stays null and CutData loads it lazily on first read.
            // The caller owns cn and must keep it open until the query below has run.
            if (cn != null)
            {
                List<Technology> lsti = new List<Technology>();
                // Cut data is linked by case-insensitive description, not by ID, so renaming an
                // insert detaches its cut data rows.
                foreach (TS_INSERT_CUT_DATA row in cn.TS_INSERT_CUT_DATA.Where(c => c.ICD_INSERT_DESC.ToLower() == this.Description.ToLower()))
                {
                    lsti.Add(new Technology(row));
                }
                _CutData = lsti.ToArray();
            }
        }
        #endregion

        #region Public Static Methods
        /// <summary>
        /// Gets the complete list of inserts in data base
        /// </summary>
        /// <returns>Array of all inserts, or an empty array if the connection fails.</returns>
        public static Insert[] GetInserts()
        {
            List<Insert> lst = new List<Insert>();
            WMTEntities cn;
            // A failed connection yields an empty array, which looks the same as an empty table.
            if (!WMTDatabase.CreateMidaniaConnection(out cn))
            {
                return new Insert[] { };
            }

            using (cn)
            {
                // Rows are read while the context is still open. No context is passed on, so each
                // insert loads its cut data separately when CutData is read.
                foreach (TS_INSERT row in cn.TS_INSERT)
                {
                    lst.Add(new Insert(row));
                }
            }
            return lst.ToArray();
        }
        /// <summary>
        /// Gets a new instance of the Insert class that matches the name passed as argument. If the connection fails a new instance with default values is returned; if no data is found in database null is returned.
        /// </summary>
        /// <param name="InsertName">Insert name to search in data base.</param>
        /// <returns>An instance of Insert class with the fields populated by the object found in database.</returns>
        public static Insert GetInsert(string InsertName)
        {
            // There are three outcomes. A failed connection gives a default Insert with ID 0, a
            // missing name gives null, and a match gives the populated insert.
            Insert ret = null;
            WMTEntities cn;
            if (!WMTDatabase.CreateMidaniaConnection(out cn))
            {
                return new Insert();
            }
            TS_INSERT i = null;
            using (cn)
            {
                // Both sides are trimmed and lower-cased, matching the duplicate-name rule in
                // Save.
                i = cn.TS_INSERT.Where(item => item.INS_INSERT_DESCRIPTION.Trim().ToLower() == InsertName.Trim().ToLower()).FirstOrDefault();
            }
            if (i != null)
            {
                ret = new Insert(i);
            }
            return ret;
        }
        /// <summary>
        /// Gets the insert value by getting it by the insert name, that is the same as the txt property of the tool type string, which is a structure of fields, sepparated by tabs.
        /// </summary>
        /// <param name="tool">Tool whose insert description is searched.</param>
        /// <returns>The Insert value by matching a Tool DescriptionFromTxt with the same insert name. </returns>
        public static Insert GetToolInsert(Tool tool)
        {
            Insert[] lst = new Insert[] { };
            // Every insert is loaded and then compared in memory with exact, case-sensitive
            // equality, unlike GetInsert. Returns null when nothing matches.
            lst = GetInserts().Where(i => i.Description == tool.InsertDescription).ToArray();
            return lst.FirstOrDefault();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Save the insert to data base.
        /// </summary>
        /// <param name="ErrorMessage">Variable populated by error message.</param>
        /// <returns>Flag indicating if the save process was succesfull or not.</returns>
        public bool Save(out string ErrorMessage)
        {
            try
            {
                WMTEntities cn;
                // The result flag is ignored. Failure is detected only by cn being null.
                WMTDatabase.CreateMidaniaConnection(out cn);
                if (cn == null)
                {
                    ErrorMessage = MidaTra.Properties.Resources.INVALID_CONNECTION;
                    return false;
                }
                using (cn)
                {
                    TS_INSERT i = new TS_INSERT();
                    // An ID above zero must exist in the table. First() throws otherwise, and the
                    // catch turns that into the generic save error.
                    if (this.ID > 0)
                    {
                        i = cn.TS_INSERT.Where(item => item.INS_INSERT_ID == this.ID).First();
                    }
                    // Names are unique after trimming and ignoring case. The current row is
                    // excluded by ID so that saving an unchanged insert is not reported as its own
                    // duplicate. A new insert has ID 0, so every other row counts.
                    if (cn.TS_INSERT.Where(item => item.INS_INSERT_DESCRIPTION.Trim().ToLower() == this.Description.Trim().ToLower() &&
                        item.INS_INSERT_ID != this.ID).Count() > 0)
                    {
                        ErrorMessage = Resources.FIXTURE_DUPLICATEDNAME_ERROR;
                        return false;
                    }
                    // ToDBObject copies Created and Modified from this object. It must run before
                    // the timestamp below, or the copy would overwrite the new timestamp.
                    ToDBObject(i);
                    if (this.ID <= 0) //INSERT
                    {
                        i.INS_CREATED = DateTime.Now;
                        cn.AddToTS_INSERT(i);
                    }
                    else //UPDATE
                    {
                        i.INS_MODIFIED = DateTime.Now;
                    }
                    // After SaveChanges, Entity Framework has filled in the store-generated key
                    // for a new row. Only the ID is read back, so this object's Created and
                    // Modified keep their old values.
                    cn.SaveChanges();
                    this.ID = i.INS_INSERT_ID;
                }
            }
            catch
            {
                // Any exception, from the connection, the lookup or SaveChanges, gives the same
                // message. ErrorMessage is set on every return path.
                ErrorMessage = MidaTra.Properties.Resources.FIXTURE_SAVE_ERROR;
                return false;
            }
            ErrorMessage = "";
            return true;
        }
        /// <summary>
        /// Delete the Insert from data base.
        /// </summary>
        /// <param name="ErrorMessage">Variable populated by error message.</param>
        /// <returns>Flag indicating if the delete process was succesfull or not.</returns>
        public bool Delete(out string ErrorMessage)
        {
            ErrorMessage = "";
            try
            {
                WMTEntities cn;
                WMTDatabase.CreateMidaniaConnection(out cn);
                if (cn == null)
                {
                    ErrorMessage = MidaTra.Properties.Resources.INVALID_CONNECTION;
                    return false;
                }
                using (cn)
                {
                    TS_INSERT i = cn.TS_INSERT.Where(item => item.INS_INSERT_ID == this.ID).FirstOrDefault();
                    // A row that is already gone is treated as success.
                    if (i != null)
                    {
                        cn.TS_INSERT.DeleteObject(i);
                        cn.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
            }
            // Success means no error message was set. Exceptions are reported through their
            // message rather than rethrown.
            return string.IsNullOrEmpty(ErrorMessage);
        }
        #endregion
        #region Stateless Methods
        /// <summary>
        /// Filters the inserts by the values that needs to contain.
        /// </summary>
        /// <param name="inserts">Array of inserts to filter .</param>
        /// <returns>Array of inserts that matches the conditions in the filter.</returns>
        public static Insert[] Filter(Insert[] inserts, string search, InsertCategory category = InsertCategory.All, InsertType type = InsertType.Any, short? teeth = null, double? diameter = null, bool? visibility = null)
        {
            // Null and empty input both give an empty array, so callers never receive null.
            if (inserts == null || inserts.Length == 0)
            {
                return new Insert[] { };
            }
            // The text search covers description, comment, notes, grade and supplier.
            Regex filter = RegexUtils.CreateGlobalPatternRegex(search);
            return inserts.Where(delegate(Insert i) {
                if (RegexUtils.FieldMatch(new string[] { i.Description, i.Comment, i.Notes, i.Grade, i.Supplier }, filter))
                {
                    // All disables the category filter and Any disables the type filter. The
                    // parameter defaults therefore filter nothing, even though a new insert's type
                    // is Both.
                    if (category == InsertCategory.All || (category != InsertCategory.All && i.Category == category))
                    {
                        if (type == InsertType.Any || (type != InsertType.Any && i.Type == type))
                        {
                            // When a tooth count is given, it must match exactly. Inserts with no
                            // tooth count are then excluded.
                            if (teeth != null && teeth != null && i.SolidToolTeeth != teeth)
                            {
                                return false;
                            }
                            // The diameter must fall inside the inclusive range of at least one
                            // cut data row. For example, 12 matches a row spanning 10 to 12.
                            // Reading CutData here may query the database once for each insert not
                            // yet loaded.
                            if (diameter == null || (diameter != null && i.CutData.Where(c => c.DiameterRangeMin <= diameter && c.DiameterRangeMax >= diameter).Count() > 0))
                            {
                                // A null visibility means no visibility filter. Otherwise the
                                // insert's flag must equal it.
                                if(visibility != null){
                                    if(visibility != null){
                                        return i.Visibility == visibility; 
                                    } else {return false;}
                                } else { return true; }
                            }
                        }
                    }
                }
                return false;
            }).ToArray();
        }
        #endregion

        /// <summary>
        /// Populates data base object instance with values from this object.
        /// </summary>
        /// <param name="DBObject">Object to populate.</param>
        public void ToDBObject(TS_INSERT DBObject)
        {
            // The getters never return null, so empty text is stored as "" rather than NULL. ID is
            // not written here, because Save handles the key.
            DBObject.INS_INSERT_DESCRIPTION = this.Description.TrimIfNotNull();
            DBObject.INS_COMMENT = this.Comment.TrimIfNotNull();
            DBObject.INS_FAMILY = this.Family.TrimIfNotNull();
            // Enums are stored as their numeric values cast to short. Renumbering an enum member
            // changes what existing rows mean.
            DBObject.INS_INSERT_CATEGORY_ID = (short)this.Category;
            DBObject.INS_INSERT_TYPE_ID = (short)this.Type;
            DBObject.INS_UNITS_ID = (short?)this.UnitsID;
            DBObject.INS_VISIBILITY = this.Visibility;
            DBObject.INS_SUPPLIER = this.Supplier.TrimIfNotNull();
            DBObject.INS_GRADE = this.Grade.TrimIfNotNull();
            DBObject.INS_NOTES_SUBJECT = this.NotesSubject.TrimIfNotNull();
            DBObject.INS_NOTES = this.Notes.TrimIfNotNull();
            DBObject.INS_NOTES_FILE = this.NotesFile.TrimIfNotNull();
            DBObject.INS_SOLID_TOOL_TEETH = this.SolidToolTeeth;
            DBObject.INS_SOLID_TOOL_SPEED_ID = (short?)this.SolidToolSpeedID;
            DBObject.INS_SOLID_TOOL_FEED_ID = (short?)this.SolidToolFeedID;
            DBObject.INS_CREATED = this.Created;
            DBObject.INS_MODIFIED = this.Modified;
        }
        /// <summary>
        /// Gets a dicctionary of categories that has the category as key an a string as value.
        ///     Where key=inser category, and value=string with the description of the category.
        /// </summary>
        /// <returns>Diccionary of insert categories.</returns>
        public static Dictionary<InsertCategory, string> GetDictionaryInsertCategory()
        {
            // The "All" entry is included, so every InsertCategory in the list has a key. A
            // repeated Value in the list would make Add throw.
            List<object> lst = new List<object>(GetListInsertCategories());
            PropertyInfo piDisplay = lst[0].GetType().GetProperty("Display");
            PropertyInfo piValue = lst[0].GetType().GetProperty("Value");
            Dictionary<InsertCategory, string> ret = new Dictionary<InsertCategory, string>();
            foreach (object item in lst)
            {
                ret.Add((InsertCategory)piValue.GetValue(item, null), (string)piDisplay.GetValue(item, null));
            }
            return ret;
        }
        /// <summary>
        /// Gets a dicctionary of types that has the type as key an a string as value.
        ///     Where key=insert type, and value=string with the description of the ype.
        /// </summary>
        /// <returns>Diccionary of insert types.</returns>
        public static Dictionary<InsertType, string> GetDictionaryInsertType()
        {
            // The "Any" entry is included. The same shared anonymous type and unique Value rules
            // apply as for categories.
            List<object> lst = new List<object>(GetListInsertTypes());
            PropertyInfo piDisplay = lst[0].GetType().GetProperty("Display");
            PropertyInfo piValue = lst[0].GetType().GetProperty("Value");
            Dictionary<InsertType, string> ret = new Dictionary<InsertType, string>();
            foreach (object item in lst)
            {
                ret.Add((InsertType)piValue.GetValue(item, null), (string)piDisplay.GetValue(item, null));
            }
            return ret;
        }
        /// <summary>
        /// Gets an array of possible insert solid tool feed
        /// </summary>
        /// <returns>Array of feed units with their display text and unit system.</returns>
        public static IEnumerable<DisplayValueUnitItem> GetListInsertSolidToolFeed()
        {
            // Each feed unit appears once for metric and once for imperial, so Value alone is not
            // unique. Lookups must pair Value with Unit.
            return new[]{new DisplayValueUnitItem(){Value = InsertSolidToolFeedUnit.PerTooth, Display = MidaTra.Properties.Resources.INSERT_SOLIDTOOLFEED_PERTOOTH_METRIC, Unit = UnitID.Metric},
                         new DisplayValueUnitItem(){Value = InsertSolidToolFeedUnit.PerRev, Display = MidaTra.Properties.Resources.INSERT_SOLIDTOOLFEED_PERREVOLUTION_METRIC, Unit = UnitID.Metric},
                         new DisplayValueUnitItem(){Value = InsertSolidToolFeedUnit.PerMinut, Display = MidaTra.Properties.Resources.INSERT_SOLIDTOOLFEED_PERMINUTE_METRIC, Unit = UnitID.Metric},
                         new DisplayValueUnitItem(){Value = InsertSolidToolFeedUnit.PerTooth, Display = MidaTra.Properties.Resources.INSERT_SOLIDTOOLFEED_PERTOOTH_IMPERIAL, Unit = UnitID.Imperial},
                         new DisplayValueUnitItem(){Value = InsertSolidToolFeedUnit.PerRev, Display = MidaTra.Properties.Resources.INSERT_SOLIDTOOLFEED_PERREVOLUTION_IMPERIAL, Unit = UnitID.Imperial},
                         new DisplayValueUnitItem(){Value = InsertSolidToolFeedUnit.PerMinut, Display = MidaTra.Properties.Resources.INSERT_SOLIDTOOLFEED_PERMINUTE_IMPERIAL, Unit = UnitID.Imperial},
            };
        }
        /// <summary>
        /// Gets an array of possible insert solid tool speed
        /// </summary>
        /// <returns>Array of speed units with their display text and unit system.</returns>
        public static IEnumerable<DisplayValueUnitItem> GetListInsertSolidToolSpeed()
        {
            // Per-minute speed has a metric and an imperial entry, while RPM has one entry marked
            // Any, which applies to both unit systems.
            return new[]{new DisplayValueUnitItem(){Value = InsertSolidToolSpeedUnit.PerMinute, Display = MidaTra.Properties.Resources.INSERT_SOLIDTOOLSPEED_PERMINUTE_METRIC, Unit = UnitID.Metric},
                         new DisplayValueUnitItem(){Value = InsertSolidToolSpeedUnit.PerMinute, Display = MidaTra.Properties.Resources.INSERT_SOLIDTOOLSPEED_PERMINUTE_IMPERIAL, Unit = UnitID.Imperial},
                         new DisplayValueUnitItem(){Value = InsertSolidToolSpeedUnit.RPM, Display = MidaTra.Properties.Resources.INSERT_SOLIDTOOLSPEED_RPM_ANY, Unit = UnitID.Any},
            };
        }
        /// <summary>
        /// Gets the array of available insert types.
        /// </summary>
        /// <param name="AddtheAnyItem">Flag indicating if adding the "any" option as the first.</param>
        /// <returns>array of available insert types.</returns>
        public static IEnumerable<object> GetListInsertTypes(bool AddtheAnyItem = true)
        {
            // Every item uses the same anonymous shape { Value, Display }. Changing the property
            // names or types on one item would break the reflection in TypeUI and
            // GetDictionaryInsertType.
            List<object> lst = new List<object>();
            // When included, "Any" is the first item, ahead of the fixed types.
            if (AddtheAnyItem)
            {
                lst.Add(new { Value = InsertType.Any, Display = Resources.INSERT_TYPE_ANY });
            }
            lst.Add(new { Value = InsertType.General, Display = Resources.INSERT_TYPE_GENERAL });
            lst.Add((new { Value = InsertType.Finish, Display = Resources.INSERT_TYPE_FINISH }));
            lst.Add((new { Value = InsertType.Both, Display = Resources.INSERT_TYPE_BOTH }));
            return lst.ToArray();
        }
        /// <summary>
        /// Gets the array of available insert categories.
        /// </summary>
        /// <param name="AddtheAllItem">Flag indicating if adding the "all" option as the first.</param>
        /// <returns>array of available insert categories.</returns>
        public static IEnumerable<object> GetListInsertCategories(bool AddtheAllItem = true)
        {
            // Every item must keep the { Value, Display } shape that CategoryUI and
            // GetDictionaryInsertCategory read by reflection. When included, "All" is first.
            List<object> lst = new List<object>();
            if (AddtheAllItem)
            {
                lst.Add(new { Value = InsertCategory.All, Display = Resources.INSERT_CATEGORY_ALL });
            }
            lst.Add(new { Value = InsertCategory.GeneralTurn, Display = Resources.INSERT_CATEGORY_GENERAL_TURN });
            lst.Add(new { Value = InsertCategory.GroovePart, Display = Resources.INSERT_CATEGORY_GROOVE_PART });
            lst.Add(new { Value = InsertCategory.MillDrill, Display = Resources.INSERT_CATEGORY_MILL_DRILL });
            lst.Add(new { Value = InsertCategory.MillDrillSolid, Display = Resources.INSERT_CATEGORY_MILL_DRILL_SOLID });
            lst.Add(new { Value = InsertCategory.SolidTool, Display = Resources.INSERT_CATEGORY_SOLID_TOOL });
            lst.Add(new { Value = InsertCategory.Tap, Display = Resources.INSERT_CATEGORY_TAP});
            lst.Add(new { Value = InsertCategory.Thread, Display = Resources.INSERT_CATEGORY_THREAD });
            return lst.ToArray();
        }
    }
}
