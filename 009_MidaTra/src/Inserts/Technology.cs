using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using ValriRix;

namespace MidaTra.Inserts
{
    /// <summary>
    /// This class contains all properties required for the selection of technology for a selected insert and material.
    /// </summary>
    [DataContract]
    public class Technology : INotifyPropertyChanged
    {
        /// <summary>
        /// Type, category and unit are written only by FromDBObject, from the insert row that matches
        /// the cut data's insert description.
        /// </summary>
        private InsertType _TechnologyInsertType;
        private InsertCategory _TechnologyInsertCategory;
        private UnitID _TechnologyInsertUnit;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        private void RaisePropertyChanged(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
        public InsertType TechnologyInsertType
        { get { return _TechnologyInsertType; } }
        public InsertCategory TechnologyInsertCategory
        { get { return _TechnologyInsertCategory; } }
        public UnitID TechnologyInsertUnit
        { get { return _TechnologyInsertUnit; } }

        #region Properties Not part of DB

        /// <summary>
        /// Units of cut depth and diameter range
        /// </summary>
        public string CutDepth_DiameterRangeUnit
        {
            // Imperial gives "inch"; every other unit gives "mm".
            get
            {
                if (TechnologyInsertUnit == UnitID.Imperial)
                    return "inch";
                else
                    return "mm";
            }
        }

        public string SpeedUnit
        {
            get
            {
                // Imperial gives "ft/min" and any other unit gives "m/min". A tap insert always
                // gives "RPM", whatever the unit.
                string meResult;
                meResult = (TechnologyInsertUnit == UnitID.Imperial ? "ft" : "m") + @"/min";
                if (TechnologyInsertCategory == InsertCategory.Tap)
                { meResult = @"RPM"; }
                return meResult;
            }
        }

        /// <summary>
        /// Feed and plunge feed unit
        /// </summary>
        public string Feed_PlungeUnit
        { get
            {string meResult;
            // This is built on the length unit. For example, a metric GeneralTurn gives "mm/rev",
            // and every other metric category gives "mm/tooth".
            meResult = CutDepth_DiameterRangeUnit;
            if (TechnologyInsertCategory == InsertCategory.GeneralTurn)
            { 
                meResult += @"/rev"; }
            else
            { meResult += @"/tooth"; }
            return meResult;
            }
        }
        
        #endregion


        #region Proeprties in DB
        /// <summary>
        /// The cut depth
        /// </summary>
        [DataMember]
        public double? CutDepth
        {
            get { return _CutDepth; }
            set { _CutDepth = value; RaisePropertyChanged("CutDepth"); }
        }
        /// <summary>
        /// Null means the row held no cut depth.
        /// </summary>
        private double? _CutDepth = null;

        /// <summary>
        /// The maximum of the diameter range
        /// </summary>
        [DataMember]
        public double? DiameterRangeMax
        {
            get { return _DiameterRangeMax; }
            set { _DiameterRangeMax = value; RaisePropertyChanged("DiameterRangeMax"); }
        }
        private double? _DiameterRangeMax = null;

        /// <summary>
        /// The minimum of the diameter range
        /// </summary>
        [DataMember]
        public double? DiameterRangeMin
        {
            get { return _DiameterRangeMin; }
            set { _DiameterRangeMin = value; RaisePropertyChanged("DiameterRangeMin"); }
        }
        private double? _DiameterRangeMin = null;
        /// <summary>
        /// The insert's description
        /// </summary>
        [DataMember]
        public string InsertDescription
        {
            // Null or whitespace reads back as "", so this getter never returns null.
            get { return string.IsNullOrWhiteSpace(_InsertDescription) ? "" : _InsertDescription; }
            set { _InsertDescription = value; RaisePropertyChanged("InsertDescription"); }
        }
        private string _InsertDescription = "";

        /// <summary>
        /// The material's description
        /// </summary>
        [DataMember]
        public string MaterialDescription
        {
            get { return string.IsNullOrWhiteSpace(_MaterialDescription) ? "" : _MaterialDescription; }
            set { _MaterialDescription = value; RaisePropertyChanged("MaterialDescription"); }
        }
        private string _MaterialDescription = "";   //empty by default and not nullable
        [DataMember]
        public double? GeneralPlungeFeed
        {
            get { return _GeneralPlungeFeed; }
            set { _GeneralPlungeFeed = value; RaisePropertyChanged("GeneralPlungeFeed"); }
        }
        private double? _GeneralPlungeFeed = null;
        public double? _GeneralSpeed = null;
        [DataMember]
        public double? GeneralSpeed
        {
            get { return _GeneralSpeed; }
            set { _GeneralSpeed = value; RaisePropertyChanged("GeneralSpeed"); }
        }


        [DataMember]
        public double? GeneralFeed
        {
            get { return _GeneralFeed; }
            set { _GeneralFeed = value; RaisePropertyChanged("GeneralFeed"); }
        }
        private double? _GeneralFeed = null;

        [DataMember]
        public double? FinishPlungeFeed
        {
            get { return _FinishPlungeFeed; }
            set { _FinishPlungeFeed = value; RaisePropertyChanged("FinishPlungeFeed"); }
        }
        private double? _FinishPlungeFeed = null;

        public double? _FinishSpeed =null;
        [DataMember]
        public double? FinishSpeed
        {
            get { return _FinishSpeed; }
            set { _FinishSpeed = value; RaisePropertyChanged("FinishSpeed"); }
        }

        [DataMember]
        public double? FinishFeed
        {
            get { return _FinishFeed; }
            set { _FinishFeed = value; RaisePropertyChanged("FinishFeed"); }
        }
        private double? _FinishFeed = null;
        #endregion

        #region Methods
        public Technology()
        {
        }

        /// <summary>
        /// One cut data row as stored: descriptions, cut depth and diameter range. Type, category,
        /// feeds and speeds come from the insert row, which only FromDBObject looks up.
        /// </summary>
        internal Technology(TS_INSERT_CUT_DATA DBObject)
        {
            MaterialDescription = TsInterop.HandleDatabaseChar(DBObject.ICD_MATERIAL_DESC);
            InsertDescription = TsInterop.HandleDatabaseChar(DBObject.ICD_INSERT_DESC);
            CutDepth = DBObject.ICD_CUT_DEPTH;
            DiameterRangeMax = DBObject.ICD_DIAMETER_RANGE_MAX;
            DiameterRangeMin = DBObject.ICD_DIAMETER_RANGE_MIN;
        }

        /// <summary>
        /// A null or empty name turns off the filter on that field. Names are compared trimmed and
        /// lower-cased. Rows with the same material, insert and cut depth are merged into one
        /// Technology.
        /// </summary>
        public static Technology[] GetTechnologies(string MaterialName , string InsertName)
        {
            DALNETRAEntities cn;

            //if connection is null this will throw an exception indicating that the connection is not valid
            WMTDatabase.CreateMidaniaConnection(out cn);
            // Stops here when no context could be created, before anything is read.
            if (cn == null)
                throw new Exception(Properties.Resources.INVALID_CONNECTION);

            List<Technology> CutData = new List<Technology>();
            
            // The context is disposed after the loop, so every FromDBObject lookup must happen
            // inside this block.
            using (cn)
            {
                // All cut data rows are read and filtered in memory, because the comparison runs
                // through TsInterop.HandleDatabaseChar.
                foreach (var cutData in cn.TS_INSERT_CUT_DATA)
                {
                    if (string.IsNullOrEmpty(MaterialName) || (!string.IsNullOrEmpty(MaterialName) && TsInterop.HandleDatabaseChar(cutData.ICD_MATERIAL_DESC).Trim().ToLower() == MaterialName.Trim().ToLower()))
                        if (string.IsNullOrEmpty(InsertName) || (!string.IsNullOrEmpty(InsertName) && TsInterop.HandleDatabaseChar(cutData.ICD_INSERT_DESC).Trim().ToLower() == InsertName.Trim().ToLower()))
                        {
                            // ItemExisted becomes true only when no matching entry is in the list.
                            // So only new entries are added, and a matching entry is updated in
                            // place.
                            bool ItemExisted = false;
                            // A null cut depth matches only a null cut depth. A Finish row and a
                            // General row with the same key fill the two sets of fields on one
                            // entry.
                            Technology oT = CutData.Where(item => item.MaterialDescription == TsInterop.HandleDatabaseChar(cutData.ICD_MATERIAL_DESC) && item.InsertDescription == TsInterop.HandleDatabaseChar(cutData.ICD_INSERT_DESC) && item.CutDepth == cutData.ICD_CUT_DEPTH).FirstOrDefault();
                            if (oT == null)
                            {
                                oT = new Technology();
                                ItemExisted = true;
                            }
                            // When this returns false, a new entry is dropped. An entry already in
                            // the list keeps whatever fields were written before the insert lookup
                            // failed.
                            bool Valid = oT.FromDBObject(cutData, cn);
                            if (ItemExisted)
                            {
                                if (Valid)
                                    CutData.Add(oT);
                            }
                        }
                }
            }
            // Returns an empty array, never null, when no row matches.
            return CutData.ToArray();
        }//--------------------------------------------------------------------------------

        /// <summary>
        /// Retrieves all data for the specified material
        /// </summary>
        /// <param name="MaterialName">Name of Material</param>
        /// <returns>An array of Technology</returns>
        public static Technology[] GetTechnologiesForMaterial(string MaterialName)
        {
            // The null insert name leaves inserts unfiltered.
            return (GetTechnologies(MaterialName, null));
        }

        /// <summary>
        /// Retrieves all data for the specified insert
        /// </summary>
        /// <param name="InsertName">Real insert name, ie the insert reference</param>
        /// <returns>An array of Technology</returns>
        public static Technology[] GetTechnologiesForInsert(string InsertName)
        {
            // The null material name leaves materials unfiltered.
            return (GetTechnologies(null, InsertName));
        }

        /// <summary>
        /// Copies one cut data row into this object. Returns false when no TS_INSERT has the same
        /// description (trimmed, lower-cased). Descriptions, cut depth and diameter range are
        /// already written by then, but type, category, unit, feeds and speeds are left unchanged.
        /// </summary>
        internal bool FromDBObject(TS_INSERT_CUT_DATA DBObject, DALNETRAEntities cn)
        {
            MaterialDescription = DBObject.ICD_MATERIAL_DESC;
            InsertDescription = DBObject.ICD_INSERT_DESC;
            CutDepth = DBObject.ICD_CUT_DEPTH;
            DiameterRangeMax = DBObject.ICD_DIAMETER_RANGE_MAX;
            DiameterRangeMin = DBObject.ICD_DIAMETER_RANGE_MIN;
            // If several inserts share the description, the first one returned is used.
            TS_INSERT Insert = cn.TS_INSERT.Where(insertrow => insertrow.INS_INSERT_DESCRIPTION.Trim().ToLower() == DBObject.ICD_INSERT_DESC.Trim().ToLower()).FirstOrDefault();
            if (Insert == null)
                return false;
            // The IDs are cast straight to the enums, so an ID with no matching member is kept as
            // a bare number without error.
            _TechnologyInsertCategory = (InsertCategory)Insert.INS_INSERT_CATEGORY_ID;
            _TechnologyInsertType = (InsertType)Insert.INS_INSERT_TYPE_ID;
            _TechnologyInsertUnit = (UnitID)Insert.INS_UNITS_ID.GetValueOrDefault();
            // Feed, plunge feed and speed go to the Finish fields, the General fields or both, by
            // insert type. Any other type leaves both sets untouched.
            if (TechnologyInsertType == InsertType.Finish || TechnologyInsertType == InsertType.Both)
            {
                FinishFeed = DBObject.ICD_FEED;
                FinishPlungeFeed = DBObject.ICD_PLUNGE_FEED;
                FinishSpeed = DBObject.ICD_SPEED;
            }

            if (TechnologyInsertType == InsertType.General || TechnologyInsertType == InsertType.Both)
            {
                GeneralFeed = DBObject.ICD_FEED;
                GeneralPlungeFeed = DBObject.ICD_PLUNGE_FEED;
                GeneralSpeed = DBObject.ICD_SPEED;
            }
            // This overwrites the raw descriptions set above, so PropertyChanged fires twice for
            // each of these properties.
            MaterialDescription = TsInterop.HandleDatabaseChar(DBObject.ICD_MATERIAL_DESC);
            InsertDescription = TsInterop.HandleDatabaseChar(DBObject.ICD_INSERT_DESC);
            return true;
        }

        public void ToDBObject(TS_INSERT_CUT_DATA DBObject)
        {
        }

        public override string ToString()
        {
            // For example, material "Steel" and insert "A1" give "Steel/A1".
            return MaterialDescription + @"/" + InsertDescription;
        }
        #endregion
    
    }
}
