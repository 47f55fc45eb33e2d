/*
 * Wraps one row of the ValriRix TS_MATERIAL table as a bindable object. Each settable property
 * raises PropertyChanged, and text getters turn null or blank into "". Power and density are
 * stored raw, together with the unit they were entered in, and are exposed as cached display
 * strings in both unit systems. GetMaterials loads every row behind a placeholder entry, and
 * Filter narrows such an array for search screens. Save and Delete open their own entity context,
 * and Save maps the properties back through ToDBObject inside a transaction. MaterialStandard and
 * HardnessData are loaded lazily on first read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Collections;
using System.Reflection;
using ValriRix;
using MidaTra.Tools;


namespace MidaTra
{
    /// <summary>
    /// This class is a copy of ValriRix.TS_Material
    /// withn a few methods to ease UI design & binding.
    /// </summary>
    [DataContract]
    public class Material : INotifyPropertyChanged
    {

        /// <summary>
        /// Multiplier used by GetKFactorKilowat and GetKFactorInHorsepower. Both round to four
        /// decimals, so a value taken one way and back can drift: 10 becomes 0.4551, which becomes
        /// 10.001.
        /// </summary>
        public const double KFactor_KilowatValueForOneHorsepower = 21.9754;
        /// <summary>
        /// Multiplier used by GetDensityInMetric and GetDensityInImperial, also rounded to four
        /// decimals: 1 becomes 0.0361 one way and 0.9991 on the way back.
        /// </summary>
        public const double Density_ImperialValueForOneMetric = 27.6754;

        #region fields
        private int _ID;
        private string _Name = "";
        private string _Comment = "";
        private string _Code = "";
        private string _Revision = "";
        private string _Family = "";
        /// <summary>
        /// Raw power value, held in whatever unit PowerUnitsID names; both power UI strings are
        /// derived from it.
        /// </summary>
        private double? _KFactor;
        /// <summary>
        /// Cached display text; null means not computed yet, and the getter fills it on first read
        /// and reuses it afterwards.
        /// </summary>
        private string _KFactorUIInKilowats;
        private string _KFactorUIInHorsepowers;
        private MaterialPowerUnit? _PowerUnitsID;
        /// <summary>
        /// Raw density, held in whatever unit DensityUnitsID names, in the same way as _KFactor.
        /// </summary>
        private double? _Density;
        /// <summary>
        /// Metric only for instances built with the default constructor; the database constructor
        /// overwrites it, possibly with null.
        /// </summary>
        private UnitID? _DensityUnitsID = UnitID.Metric;
        private string _DensityUIInMetricSystem;
        private string _DensityUIInImperialSystem;
        private bool _Visibility;
        private string _Supplier = "";
        private MaterialHardness? _Hardness;
        private double? _HardnessMin;
        private double? _HardnessMax;
        private string _NotesSubject = "";
        private string _NotesFile = "";
        private string _Notes = "";
        private string _SpecSheet = "";
        /// <summary>
        /// Filled lazily by the MaterialStandard getter from the current Name.
        /// </summary>
        private MaterialStandard _MaterialStandard;
        /// <summary>
        /// Filled lazily by the HardnessData getter; Save tests this field directly so that saving
        /// does not trigger the load.
        /// </summary>
        private MaterialHardnesData _HardnessData;
        #endregion

        #region Serializable properties
        [DataMember]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; RaisePropertyChanged("ID"); }
        }

        /// <summary>
        /// Unlike the other text getters, the stored name is passed through
        /// TsInterop.HandleDatabaseChar before it is returned; null or whitespace still gives ""
        /// without that call.
        /// </summary>
        [DataMember]
        public string Name
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_Name)) return "";
                return ValriRix.TsInterop.HandleDatabaseChar(_Name);
            }
            set { _Name = value; RaisePropertyChanged("Name"); }
        }

        /// <summary>
        /// Like the other plain text properties, the getter maps null or whitespace to "", so "   "
        /// reads back as "", while the setter stores the value unchanged.
        /// </summary>
        [DataMember]
        public string Comment
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_Comment)) return "";
                return _Comment;
            }
            set { _Comment = value; RaisePropertyChanged("Comment"); }
        }

        [DataMember]
        public string Code
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_Code)) return "";
                return _Code;
            }
            set { _Code = value; RaisePropertyChanged("Code"); }
        }

        [DataMember]
        public string Revision
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_Revision)) return "";
                return _Revision;
            }
            set { _Revision = value; RaisePropertyChanged("Revision"); }
        }

        [DataMember]
        public string Family
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_Family)) return "";
                return _Family;
            }
            set { _Family = value; RaisePropertyChanged("Family"); }
        }

        /// <summary>
        /// In Kilowatts.
        /// Not visible in WMT
        /// </summary>
        [DataMember]
        public double? KFactor
        {
            // The setter raises only KFactor and leaves the cached UI strings as they are, so once
            // read they keep the text they were computed with.
            get { return _KFactor; }
            set { _KFactor = value; RaisePropertyChanged("KFactor"); }
        }

        /// <summary>
        /// WMT displays Power in kilowatts or in horsepowers.
        /// If Horsepowers, we convert it in Kilowatts.
        /// That said, it is not possible to change
        /// from Kilowatts to Horsepowers as there is no holes in Kilowatts,
        /// and therefore, it would cause loss of precision.
        /// </summary>
        public string KFactorUIInKilowats
        {
            // Computes the cached text once. When the unit is Kilowatt, the raw value is shown as
            // is, or blank for null or 0. Otherwise, including a null unit, KFactor is read as
            // horsepower and converted, so a null KFactor shows "0" rather than blank. Example:
            // KFactor 2 with Horsepower shows 2 × 21.9754 = 43.9508.
            get
            {
                if (_KFactorUIInKilowats == null)
                {
                    //Kilowat
                    if (PowerUnitsID == MaterialPowerUnit.Kilowatt)
                    {
                        this._KFactorUIInKilowats
                            = (KFactor != null && this.KFactor != 0) ? this.KFactor.ToString() : "";
                    }
                    else //Convert Horsepowers To Kilowatts
                    {
                        //NOTE: CONVERSION CANNOT GIVE SAME VALUE:
                        //FROM 10.0 w CONVERSION IS 21.975400000 w
                        //AFTER RECONVERSION IT IS 9.999999954 hp
                        this._KFactorUIInKilowats
                            = GetKFactorKilowat(this.KFactor ?? 0.0).ToString();
                    }
                }
                return _KFactorUIInKilowats;
            }
            // The typed text becomes the raw KFactor and the unit switches to Kilowatt, so the
            // stored number is exactly what was entered. Only the other string is derived, which
            // keeps the typed text from being replaced by a rounded round trip. _KFactor is
            // written directly, so no KFactor notification is raised.
            set
            {
                this._KFactor = value.ToDouble();
                _KFactorUIInKilowats = value;
                PowerUnitsID = MaterialPowerUnit.Kilowatt;
                RaisePropertyChanged("KFactorUIInKilowats");
                //The input is in Kilowatts, we don't change it.
                //We change the other field, which is not in use.
                //NOTE: WE MUST NOT RECONVERT TO FORCE SAME UI VALUE
                _KFactorUIInHorsepowers = GetKFactorInHorsepower(KFactor.Value).ToString();
                RaisePropertyChanged("KFactorUIInHorsepowers");
            }
        }

        /// <summary>
        /// WMT displays Power in kilowatts or in horsepowers.
        /// If Horsepowers, we convert it in Kilowatts.
        /// </summary>
        public string KFactorUIInHorsepowers
        {
            // Mirror of the kilowatt getter. A Horsepower unit shows the raw value; any other unit
            // treats KFactor as kilowatts and divides, e.g. 10 shows 0.4551.
            get
            {
                if (_KFactorUIInHorsepowers == null)
                {
                    //Horsepower
                    if (PowerUnitsID == MaterialPowerUnit.Horsepower)
                    {
                        this._KFactorUIInHorsepowers
                            = (KFactor != null && this.KFactor != 0) ? this.KFactor.ToString() : "";
                    }
                    else
                    {
                        //NOTE: CONVERSION WORKS AND IT IS REVERSABLE.
                        //FROM 10w CONVERSION IS 0.455281157 hp;
                        //BACK TO w IT IS 9.9999999994924;
                        this._KFactorUIInHorsepowers
                            = GetKFactorInHorsepower(this.KFactor ?? 0.0).ToString();
                    }
                }
                return _KFactorUIInHorsepowers;
            }
            // Same pattern with the roles swapped: the raw value is stored as horsepower, the unit
            // becomes Horsepower, and the kilowatt text is recomputed, e.g. entering "1" makes it
            // 21.9754.
            set
            {
                this._KFactor = value.ToDouble();
                _KFactorUIInHorsepowers = value;
                PowerUnitsID = MaterialPowerUnit.Horsepower;
                RaisePropertyChanged("KFactorUIInHorsepowers");
                //The input is in Horsepowers, we don't change it.
                //We change the other field, which is not in use.
                //NOTE: WE MUST NOT RECONVERT TO FORCE SAME UI VALUE
                _KFactorUIInKilowats = GetKFactorKilowat(KFactor.Value).ToString();
                RaisePropertyChanged("KFactorUIInKilowats");
            }
        }

        [DataMember]
        public MaterialPowerUnit? PowerUnitsID
        {
            get { return _PowerUnitsID; }
            set { _PowerUnitsID = value; RaisePropertyChanged("PowerUnitsID"); }
        }

        //SHOULD BE IN KILOGRAMS!
        [DataMember]
        public double? Density
        {
            // Follows the same stored-unit rule as KFactor, with DensityUnitsID as the unit. The
            // setter also leaves the cached density strings untouched.
            get { return _Density; }
            set { _Density = value; RaisePropertyChanged("Density"); }
        }

        public string DensityUIInMetricSystem
        {
            // Cached like the power strings. With a Metric unit the raw value is shown, blank for
            // null or 0. Otherwise Density is read as imperial and multiplied, e.g. 2 shows
            // 55.3508, and a null value shows "0".
            get
            {
                if (_DensityUIInMetricSystem == null)
                {
                    //Metric Sytem
                    if (DensityUnitsID == UnitID.Metric)
                    {
                        this._DensityUIInMetricSystem
                            = (Density != null && this.Density != 0) ? this.Density.ToString() : "";
                    }
                    else
                    {
                        //NOTE: CONVERSION WORKS AND IT IS REVERSABLE.
                        //FROM 1g To 0.21934916893 oz;
                        //BACK TO g IT IS 1.00000000000;
                        this._DensityUIInMetricSystem
                            = GetDensityInMetric(this.Density ?? 0.0).ToString();
                    }
                }
                return _DensityUIInMetricSystem;
            }
            // Stores the typed text as the raw density with unit Metric, then derives only the
            // imperial text, e.g. entering "1" gives 0.0361.
            set
            {
                this._Density = value.ToDouble();
                _DensityUIInMetricSystem = value;
                DensityUnitsID = UnitID.Metric;
                RaisePropertyChanged("DensityUIInMetricSystem");
                //The input is in Kilograms, we don't change it.
                //We change the other field, which is not in use.
                //NOTE: WE MUST NOT RECONVERT TO FORCE SAME UI VALUE
                _DensityUIInImperialSystem = GetDensityInImperial(Density.Value).ToString();
                RaisePropertyChanged("DensityUIInImperialSystem");
            }
        }

        public string DensityUIInImperialSystem
        {
            // With an Imperial unit the raw value is shown; any other unit, null included, treats
            // Density as metric and divides, e.g. 1 shows 0.0361.
            get
            {
                if (_DensityUIInImperialSystem == null)
                {
                    //Imperial
                    if (DensityUnitsID == UnitID.Imperial)
                    {
                        this._DensityUIInImperialSystem
                            = (Density != null && this.Density != 0) ? this.Density.ToString() : "";
                    }
                    else //Convert
                    {
                        //NOTE: CONVERSION WORKS AND IT IS REVERSABLE.
                        //FROM 1g To 0.03527396198 oz;
                        //BACK TO g IT IS 1.000000000;
                        this._DensityUIInImperialSystem
                           = GetDensityInImperial(this.Density ?? 0.0).ToString();
                    }
                }
                return _DensityUIInImperialSystem;
            }
            // Stores the typed text as the raw density with unit Imperial, then derives only the
            // metric text, e.g. entering "1" gives 27.6754.
            set
            {
                this._Density = value.ToDouble();
                _DensityUIInImperialSystem = value;
                DensityUnitsID = UnitID.Imperial;
                RaisePropertyChanged("DensityUIInImperialSystem");
                //The input is in Imperial units, we don't change it.
                //We change the other field, which is not in use.
                //NOTE: WE MUST NOT RECONVERT TO FORCE SAME UI VALUE
                _DensityUIInMetricSystem = GetDensityInMetric(Density.Value).ToString();
                RaisePropertyChanged("DensityUIInMetricSystem");
            }
        }

        [DataMember]
        public UnitID? DensityUnitsID
        {
            // Written to the database as a short by ToDBObject, and null stays null.
            get { return _DensityUnitsID; }
            set { _DensityUnitsID = value; RaisePropertyChanged("DensityUnitsID"); }
        }

        [DataMember]
        public bool Visibility
        {
            get
            {
                return _Visibility;
            }
            set
            {
                _Visibility = value;
                RaisePropertyChanged("Visibility");
            }
        }

        /// <summary>
        /// UI (Boolean) as we have a variable
        /// for in-database expression.
        /// </summary>
        public string VisibilityUI
        {
            // Looks up display text for the boolean Visibility in the list from
            // Tool.GetListToolVisibility. Value and Display are read by reflection from the first
            // item's type, so the list must contain at least one entry. The first item whose Value
            // equals Visibility gives the text; if none matches, the result is null.
            get
            {
                string visibilityUI = "";
                var values = new List<Object>(Tool.GetListToolVisibility(false));
                PropertyInfo piValue = values[0].GetType().GetProperty("Value");
                PropertyInfo piDisplay = values[0].GetType().GetProperty("Display");

                visibilityUI = (string)values
                    .Where(item => piValue.GetValue(item, null).Equals(Visibility))
                    .Select(item => piDisplay.GetValue(item, null))
                    .FirstOrDefault();



                return visibilityUI;
            }
        }


        [DataMember]
        public string Supplier
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_Supplier)) return "";
                return _Supplier;
            }
            set { _Supplier = value; RaisePropertyChanged("Supplier"); }
        }

        [DataMember]
        public MaterialHardness? Hardness
        {
            get { return _Hardness; }
            set { _Hardness = value; RaisePropertyChanged("Hardness"); }
        }

        /// <summary>
        /// Delegates to HardnessData; reading it can therefore trigger the lazy hardness load.
        /// </summary>
        public string HardnessUI
        {
            get
            {
                MaterialHardnesData mhd = HardnessData;
                if (mhd == null) return "";
                return mhd.HardnessUI;
            }
        }

        /// <summary>
        /// Filter compares this with a range minimum; with C# lifted comparisons, a null here makes
        /// a material fail any range filter.
        /// </summary>
        [DataMember]
        public double? HardnessMin
        {
            get { return _HardnessMin; }
            set { _HardnessMin = value; RaisePropertyChanged("HardnessMin"); }
        }

        [DataMember]
        public double? HardnessMax
        {
            get { return _HardnessMax; }
            set { _HardnessMax = value; RaisePropertyChanged("HardnessMax"); }
        }


        [DataMember]
        public string NotesSubject
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_NotesSubject)) return "";
                return _NotesSubject;
            }
            set { _NotesSubject = value; RaisePropertyChanged("NotesSubject"); }
        }

        [DataMember]
        public string NotesFile
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_NotesFile)) return "";
                return _NotesFile;
            }
            set { _NotesFile = value; RaisePropertyChanged("NotesFile"); }
        }

        [DataMember]
        public string Notes
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_Notes)) return "";
                return _Notes;
            }
            set { _Notes = value; RaisePropertyChanged("Notes"); }
        }

        [DataMember]
        public string SpecSheet
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_SpecSheet)) return "";
                return _SpecSheet;
            }
            set { _SpecSheet = value; RaisePropertyChanged("SpecSheet"); }
        }

        [DataMember]
        public MaterialStandard MaterialStandard
        {
            // Loaded once from the current Name and then kept, so a later rename does not reload
            // it. Because it is a DataMember, serialization reads it and can trigger the load.
            get
            {
                if (_MaterialStandard == null)
                {
                    _MaterialStandard = MaterialStandard.GetMaterialStandard(this.Name);
                }
                return _MaterialStandard;
            }
            // Plain assignment with no change notification, unlike the scalar properties.
            set { _MaterialStandard = value; }
        }

        [DataMember]
        public MaterialHardnesData HardnessData
        {
            // Passes the whole material to GetHardnessData and caches the result; an explicitly
            // set value is kept as is.
            get
            {
                if (_HardnessData == null)
                {
                    _HardnessData = MaterialHardnesData.GetHardnessData(this);
                }
                return _HardnessData;
            }
            set { _HardnessData = value; }
        }
        #endregion

        #region INotifyPropertyChanged implementation
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing when no handler is attached. The string passed must match the property name
        /// for bindings to refresh.
        /// </summary>
        private void RaisePropertyChanged(string property)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(
                    this, new PropertyChangedEventArgs(property));
        }
        #endregion


        #region Constructor and methods
        /// <summary>
        /// A new material keeps ID 0, which Save treats as an insert.
        /// </summary>
        public Material() { }

        /// <summary>
        /// Copies the entity column by column through the public setters, so each one raises
        /// PropertyChanged. The nullable unit and hardness ids are cast through int into the enums,
        /// and null maps to null. The UI string caches stay null until first read.
        /// </summary>
        public Material(ValriRix.TS_MATERIAL material)
        {
            this.Name = material.MAT_MATERIAL_DESCRIPTION;
            this.ID = material.MAT_MATERIAL_ID;
            this.Code = material.MAT_CODE;
            this.Comment = material.MAT_COMMENT;
            this.Density = material.MAT_DENSITY;
            this.DensityUnitsID
                = material.MAT_DENSITY_UNITS_ID == null ? (UnitID?)null : (UnitID)(int)material.MAT_DENSITY_UNITS_ID;
            this.Family = material.MAT_FAMILY;
            this.Hardness
                = material.MAT_HARDNESS_ID == null ? (MaterialHardness?)null : (MaterialHardness)(int)material.MAT_HARDNESS_ID;
            this.HardnessMax = material.MAT_HARDNESS_MAX;
            this.HardnessMin = material.MAT_HARDNESS_MIN;
            this.KFactor = material.MAT_K_FACTOR;
            this.Notes = material.MAT_NOTES;
            this.NotesFile = material.MAT_NOTES_FILE;
            this.NotesSubject = material.MAT_NOTES_SUBJECT;
            this.PowerUnitsID
                = material.MAT_POWER_UNITS_ID == null ? (MaterialPowerUnit?)null : (MaterialPowerUnit)(int)material.MAT_POWER_UNITS_ID;
            this.Revision = material.MAT_REVISION;
            this.SpecSheet = material.MAT_SPEC_SHEET;
            this.Supplier = material.MAT_SUPPLIER;
            this.Visibility = material.MAT_VISIBILITY;
        }

        /// <summary>
        /// Returns an empty array, without the placeholder, when no connection can be made.
        /// Otherwise the placeholder comes first, then every row ordered by description.
        /// </summary>
        public static Material[] GetMaterials()
        {
            ValriRix.WMTEntities dbe;//Will not be disposed
            if (!ValriRix.WMTDatabase.CreateMidaniaConnection(out dbe))
            {
                return new Material[] { };
            }
            List<Material> materialList = new List<Material>();

            // Placeholder entry with ID 0, always visible, so lists can offer a "none" choice;
            // saving it would insert a new row.
            materialList.Add(new Material()
            {
                Name = ValriRix.Properties.Resources.NONE,
                Visibility = true,
                ID = 0
            });

            foreach (ValriRix.TS_MATERIAL matDB in dbe.TS_MATERIAL.OrderBy(m => m.MAT_MATERIAL_DESCRIPTION))
            {
                materialList.Add(new Material(matDB));
            }


            return materialList.ToArray();
        }

        /// <summary>
        /// Keeps materials that meet every criterion at once: the search regex over Name, Comment,
        /// Notes and Supplier, the hardness scale unless Any, the hardness range, and the
        /// visibility flag unless null. A null or empty input array gives an empty array.
        /// </summary>
        public static Material[] Filter(Material[] materials,
            string search,
            MaterialHardness hardness = MaterialHardness.Any,
            Range hardnessMinMax = null,
            bool? visibility = null)
        {
            if (materials == null || materials.Length == 0) return new Material[] { };

            System.Text.RegularExpressions.Regex filter = ValriRix.RegexUtils.CreateGlobalPatternRegex(search);

            return materials.Where(m =>
                ValriRix.RegexUtils.FieldMatch(new string[] { m.Name, m.Comment, m.Notes, m.Supplier }, filter)
                    && (hardness == MaterialHardness.Any || m.Hardness == hardness)
                    && (hardnessMinMax == null
                        || (m.HardnessMin >= hardnessMinMax.Min
                            && m.HardnessMax <= hardnessMinMax.Max))
                    && (!visibility.HasValue || (m.Visibility == visibility))).ToArray();
        }

        /// <summary>
        /// Returns true with an empty message on success. Otherwise it returns false with a
        /// resource message, and every exception is reduced to the same save-error text.
        /// </summary>
        public bool Save(out string ErrorMessage)
        {
            try
            {
                ValriRix.WMTEntities dbe;//Will not be disposed
                ValriRix.WMTDatabase.CreateMidaniaConnection(out dbe);

                if (dbe == null)
                {
                    ErrorMessage = Properties.Resources.INVALID_CONNECTION;
                    return false;
                }

                // The using block disposes the context when the save ends, whichever path leaves
                // it.
                using (ValriRix.WMTEntities db = dbe)
                {
                    // Returning or throwing before Complete disposes the scope without completing
                    // it, so the transaction is rolled back.
                    using (System.Transactions.TransactionScope transaction = new System.Transactions.TransactionScope())
                    {

                        ValriRix.TS_MATERIAL matDB = new ValriRix.TS_MATERIAL();

                        // An ID above 0 must match an existing row; First throws otherwise, and
                        // the catch turns that into the save-error message.
                        if (ID > 0)//Editing
                            matDB = dbe.TS_MATERIAL
                                .Where(item => item.MAT_MATERIAL_ID == this.ID)
                                .First();

                        // Rejects a name that equals another row's description after trimming and
                        // lowering case, e.g. " Steel" against "steel". The material's own row is
                        // excluded, so it can be saved under its current name.
                        if (
                            dbe.TS_MATERIAL
                            .Where(item =>
                                 item.MAT_MATERIAL_DESCRIPTION.Trim().ToLower() == this.Name.Trim().ToLower()
                                    && item.MAT_MATERIAL_ID != ID).Count() > 0)
                        {
                            ErrorMessage = Properties.Resources.FIXTURE_DUPLICATEDNAME_ERROR;
                            return false;
                        }

                        // Copies hardness data back into this material only if it was already
                        // loaded; using the field rather than the property avoids a database load
                        // here.
                        if (_HardnessData != null)
                        {
                            HardnessData.FillMaterial(this);
                        }


                        //From UI to DB
                        this.ToDBObject(matDB);


                        // An ID of 0 or less means insert and sets the creation time; otherwise
                        // only the modified time is set.
                        if (ID <= 0)
                        {
                            matDB.MAT_CREATED = DateTime.Now;
                            dbe.TS_MATERIAL.AddObject(matDB);
                        }
                        else
                        {
                            matDB.MAT_MODIFIED = DateTime.Now;
                        }

                        // Material changes are written first; MaterialStandard is saved with the
                        // same context inside the same transaction, and its getter may load it by
                        // Name at this point.
                        dbe.SaveChanges();

                        //SAVE MATERIAL STANDARD
                        this.MaterialStandard.Save(dbe);

                        //SAVE MATERIAL HARDNESS
                        //Never saved, only loaded (shared info)

                        transaction.Complete();
                        // After SaveChanges the entity carries its database key, so a newly
                        // inserted material takes on its new ID here.
                        this.ID = matDB.MAT_MATERIAL_ID;
                    }
                }
            }
            catch
            {
                // The exception detail is discarded; callers only get the generic text.
                ErrorMessage = Properties.Resources.FIXTURE_SAVE_ERROR;
                return false;
            }

            ErrorMessage = "";
            return true;
        }

        /// <summary>
        /// The result is true when no exception occurred, including when no row has this ID, in
        /// which case nothing is deleted.
        /// </summary>
        public bool Delete(out string ErrorMessage)
        {
            ErrorMessage = "";

            try
            {
                ValriRix.WMTEntities dbe;//Will not be disposed
                ValriRix.WMTDatabase.CreateMidaniaConnection(out dbe);

                if (dbe == null)
                {
                    ErrorMessage = Properties.Resources.INVALID_CONNECTION;
                    return false;
                }


                using (ValriRix.WMTEntities db = dbe)
                {
                    // Looks up the row by ID; a missing row is not treated as an error.
                    ValriRix.TS_MATERIAL dbItem = dbe.TS_MATERIAL.Where(item => item.MAT_MATERIAL_ID == this.ID).FirstOrDefault();
                    if (dbItem != null)
                    {
                        dbe.TS_MATERIAL.DeleteObject(dbItem);
                        dbe.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike Save, the exception's own message is passed back to the caller.
                ErrorMessage = ex.Message;
            }

            return String.IsNullOrEmpty(ErrorMessage);
        }

        /// <summary>
        /// Writes every persisted column except the ID and the created or modified times, which
        /// Save sets. Text goes through TrimIfNotNull after the getters have already replaced blank
        /// values with "".
        /// </summary>
        public void ToDBObject(ValriRix.TS_MATERIAL DBObject)
        {
            DBObject.MAT_MATERIAL_DESCRIPTION
                = this.Name.TrimIfNotNull();
            DBObject.MAT_COMMENT
                = this.Comment.TrimIfNotNull();
            DBObject.MAT_CODE
                = this.Code.TrimIfNotNull();
            DBObject.MAT_REVISION
                = this.Revision.TrimIfNotNull();
            DBObject.MAT_FAMILY
                = this.Family.TrimIfNotNull();
            DBObject.MAT_SUPPLIER
                = this.Supplier.TrimIfNotNull();
            DBObject.MAT_NOTES_SUBJECT
                = this.NotesSubject.TrimIfNotNull();
            DBObject.MAT_NOTES
                = this.Notes.TrimIfNotNull();
            DBObject.MAT_NOTES_FILE
                = this.NotesFile.TrimIfNotNull();
            DBObject.MAT_SPEC_SHEET
                = this.SpecSheet.TrimIfNotNull();
            DBObject.MAT_VISIBILITY
                = this.Visibility;
            DBObject.MAT_DENSITY
                = this.Density;
            // Enum units and hardness are stored as short, and null is kept as null.
            DBObject.MAT_DENSITY_UNITS_ID
                = this.DensityUnitsID == null ? (short?)null : (short)this.DensityUnitsID;
            DBObject.MAT_K_FACTOR
                = this.KFactor;
            DBObject.MAT_POWER_UNITS_ID
                = this.PowerUnitsID == null ? (short?)null : (short)this.PowerUnitsID;
            DBObject.MAT_HARDNESS_ID
                = this.Hardness == null ? (short?)null : (short)this.Hardness;
            DBObject.MAT_HARDNESS_MIN
                = this.HardnessMin;
            DBObject.MAT_HARDNESS_MAX
                = this.HardnessMax;
        }


        /// <summary>
        /// Anonymous items with Value, Display and Unit, typed as object so that UI bindings, or
        /// reflection as in VisibilityUI, read them by property name. Any comes first and has an
        /// empty unit.
        /// </summary>
        public static IEnumerable<Object> GetListMaterialHardness()
        {
            return new[]
            {
                new { Value = MaterialHardness.Any, Display = Properties.Resources.MATERIAL_HARDNESS_ANY, Unit = "" },
                new { Value = MaterialHardness.Brinell, Display = Properties.Resources.MATERIAL_HARDNESS_BRINELL, Unit = "HB" },
                new { Value = MaterialHardness.Rockwell, Display = Properties.Resources.MATERIAL_HARDNESS_ROCKWELL, Unit = "HRC" },
                new { Value = MaterialHardness.Shore, Display = Properties.Resources.MATERIAL_HARDNESS_SHORE, Unit = "C" },
                new { Value = MaterialHardness.Tensile, Display = Properties.Resources.MATERIAL_HARDNESS_TENSILE, Unit = "N/mm2" },
                new { Value = MaterialHardness.Vickers, Display = Properties.Resources.MATERIAL_HARDNESS_VICKERS, Unit = "HV" },
            };
        }

        /// <summary>
        /// Any is included only when ShowAny is true; Metric and Imperial always follow in that
        /// order.
        /// </summary>
        public static IEnumerable<Object> GetListUnits(bool ShowAny = true)
        {
            List<Object> l = new List<object>();
            if (ShowAny)
                l.Add(new
                    {
                        Value = UnitID.Any,
                        Display = Properties.Resources.UNITID_ANY
                    }
                );

            l.Add(
                new
                {
                    Value = UnitID.Metric,
                    Display = Properties.Resources.UNITID_METRIC
                }
            );
            l.Add(
                new
                {
                    Value = UnitID.Imperial,
                    Display = Properties.Resources.UNITID_IMPERIAL
                }
            );
            return l;
        }



        /// <summary>
        /// Same six hardness scales and labels as GetListMaterialHardness, keyed by the enum and
        /// without units.
        /// </summary>
        public static Dictionary<MaterialHardness, String> GetDictionaryMaterialHardness()
        {
            return new Dictionary<MaterialHardness, string>()
            {
                { MaterialHardness.Any, Properties.Resources.MATERIAL_HARDNESS_ANY },
                { MaterialHardness.Brinell, Properties.Resources.MATERIAL_HARDNESS_BRINELL },
                { MaterialHardness.Rockwell, Properties.Resources.MATERIAL_HARDNESS_ROCKWELL },
                { MaterialHardness.Shore, Properties.Resources.MATERIAL_HARDNESS_SHORE },
                { MaterialHardness.Tensile, Properties.Resources.MATERIAL_HARDNESS_TENSILE },
                { MaterialHardness.Vickers, Properties.Resources.MATERIAL_HARDNESS_VICKERS },
            };
        }

        /// <summary>
        /// Convert the power value in Kilowatts
        /// to its equivalent in Horsepowers
        /// </summary>
        /// <param name="ValueInKilowat"></param>
        public static double GetKFactorInHorsepower(double ValueInKilowat)
        {
            // Divides and rounds to four decimals, e.g. 1 gives 0.0455.
            return Math.Round(
                ValueInKilowat / KFactor_KilowatValueForOneHorsepower, 4);
        }

        /// <summary>
        /// Convert the value in Horsepowers
        /// to its equivalent in Kilowatts
        /// </summary>
        /// <param name="ValueInHorsepower"></param>
        public static double GetKFactorKilowat(double ValueInHorsepower)
        {
            // Multiplies and rounds to four decimals, e.g. 0.4551 gives 10.001.
            return Math.Round(
                ValueInHorsepower * KFactor_KilowatValueForOneHorsepower, 4);
        }

        /// <summary>
        /// Convert the Value in Kilos
        /// to its equivalent in Ounces
        /// </summary>
        /// <param name="ValueInMetric"></param>
        public static double GetDensityInImperial(double ValueInMetric)
        {
            // Divides and rounds to four decimals, e.g. 100 gives 3.6133.
            return Math.Round(
                ValueInMetric / Density_ImperialValueForOneMetric, 4);
        }

        /// <summary>
        /// Convert the Value in Ounce
        /// to its equivalent in Kilos
        /// </summary>
        /// <param name="ValueInImperial"></param>
        public static double GetDensityInMetric(double ValueInImperial)
        {
            // Multiplies and rounds to four decimals, e.g. 0.0361 gives 0.9991.
            return Math.Round(
                ValueInImperial * Density_ImperialValueForOneMetric, 4);
        }
        #endregion
    }
}
