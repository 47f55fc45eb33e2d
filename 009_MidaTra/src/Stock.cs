/*
 * Models a raw stock item for machining: its shape type, material, dimension measures, an optional
 * solid-model path and a recommendation index, all exposed as notifying properties for binding.
 * Stocks are read from and written to the TS_STOCKS table. GetStocks builds the in-memory list,
 * ToDBStock copies every field onto a row, and Add, Update and Delete each open their own
 * connection, check name uniqueness where it applies, and report failure as a boolean plus a
 * resource message. Selection helpers filter the GetStocks results to pick a stock for a turning
 * or milling job, and GetPointerToInteropGraphicsStruct marshals the stock into the unmanaged
 * struct for its type. StockType pairs a type ID with a display name and holds the lookup table
 * used when loading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Data.Objects;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using ValriRix;
using MidaTra.Graphics;
using MidaTra.Properties;
using System.Windows.Media.Media3D;
using System.ComponentModel;

namespace MidaTra
{
    public class Stock : INotifyPropertyChanged, IDrawable
    {
        private int _ID;
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
                RaisePropertyChanged("ID");
            }
        }

        private StockType _Type = new StockType();
        public StockType Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
                RaisePropertyChanged("Type");
            }
        }

        private string _Name = "";
        public string Name
        {
            get
            {
                // Blank or whitespace names read back as an empty string, so IsCopy,
                // CheckUniqueness and MakeCopyName never get null from this getter.
                if (string.IsNullOrWhiteSpace(_Name))
                    return "";

                return _Name;
            }
            set
            {
                _Name = value;
                RaisePropertyChanged("Name");
            }
        }

        private Material _Material = new Material();
        public Material Material
        {
            get
            {
                return _Material;
            }
            set
            {
                _Material = value;
                RaisePropertyChanged("Material");
            }
        }
        /// <summary>
        /// Selects which measure defines a polygon's size in PolygonExternalDiameter; a null value
        /// is treated as 0.
        /// </summary>
        public short? DiameterType { get; set; }


        private Measure _ExternalDiameter = new Measure() { Description = "" };
        public Measure ExternalDiameter
        {
            get
            {
                return _ExternalDiameter;
            }
            set
            {
                _ExternalDiameter = value;
                RaisePropertyChanged("ExternalDiameter");
            }
        }
        /// <summary>
        /// Derives the polygon's circumscribed diameter from whichever measure DiameterType names,
        /// using regular-polygon geometry; cases 2 and 3 need NrSides to have a value. For a
        /// hexagon (NrSides 6) with InternalDiameter 20 mm, case 2 gives 20 / cos(30°) ≈ 23.09 mm,
        /// and with SideSize 10 mm, case 3 gives 10 / sin(30°) = 20 mm. Any other type yields 0.
        /// </summary>
        private double PolygonExternalDiameter
        {
            get
            {
                switch (DiameterType ?? 0)
                {
                    case 1:
                        return ExternalDiameter.ValueInMillimetres;
                    case 2:
                        return InternalDiameter.ValueInMillimetres / Math.Cos(Math.PI / NrSides.Value);
                    case 3:
                        return SideSize.ValueInMillimetres / Math.Sin(Math.PI / NrSides.Value);
                    default:
                        return 0;
                }
            }
        }
        public double ExternalDiameterInMillimetres
        {
            get
            {
                // Only polygon stocks whose DiameterType differs from the ExternalDiameter option
                // use the derived value. Every other stock, including polygons sized by external
                // diameter, returns the stored measure.
                if (Type.ID == (int)StockTypes.Polygon && ((int?)DiameterType ?? 0) != (int)PolygonExternalDiameterTypes.ExternalDiameter)
                    return PolygonExternalDiameter;

                return ExternalDiameter.ValueInMillimetres;
            }
        }

        private Measure _InternalDiameter = new Measure() { Description = "" };
        public Measure InternalDiameter
        {
            get
            {
                return _InternalDiameter;
            }
            set
            {
                _InternalDiameter = value;
                RaisePropertyChanged("InternalDiameter");
            }
        }

        private Measure _Width = new Measure() { Description = "" };
        public Measure Width
        {
            get
            {
                return _Width;
            }
            set
            {
                _Width = value;
                RaisePropertyChanged("Width");
            }
        }

        private Measure _Height = new Measure() { Description = "" };
        public Measure Height
        {
            get
            {
                return _Height;
            }
            set
            {
                _Height = value;
                RaisePropertyChanged("Height");
            }
        }

        private Measure _Length = new Measure() { Description = "" };
        public Measure Length
        {
            get
            {
                return _Length;
            }
            set
            {
                _Length = value;
                RaisePropertyChanged("Length");
            }
        }

        private int? _NrSides = null;
        public int? NrSides
        {
            get
            {
                return _NrSides;
            }
            set
            {
                _NrSides = value;
                RaisePropertyChanged("NrSides");
            }
        }

        private Measure _SideSize = new Measure() { Description = "" };
        public Measure SideSize
        {
            get
            {
                return _SideSize;
            }
            set
            {
                _SideSize = value;
                RaisePropertyChanged("SideSize");
            }
        }

        private string _ModelPath = "";
        public string ModelPath
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_ModelPath))
                    return "";

                return _ModelPath;
            }
            set
            {
                _ModelPath = value;
            }
        }
        /// <summary>
        /// Presents the path with the "&lt;SupportFolder&gt;\Stock\" prefix removed, so a stored
        /// "&lt;SupportFolder&gt;\Stock\bar.stl" reads as "bar.stl". The setter stores the value as
        /// given and, unlike ModelPath's own setter, raises the ModelPath notification.
        /// </summary>
        public string ModelPathInt
        {
            get
            {
                if (!string.IsNullOrEmpty(ModelPath) && ModelPath.Contains("<SupportFolder>"))
                    return ModelPath.Replace("<SupportFolder>" + @"\Stock\", "");
                else
                    return ModelPath;
            }
            set
            {
                _ModelPath = value;
                RaisePropertyChanged("ModelPath");
            }
        }
        public string PhysicalModelPath
        {
            get
            {
                // Replaces the tag from Settings.Default.SupportFolderTag with the configured
                // virtual folder plus a backslash to give a filesystem path; SolidModelStock hands
                // this path to native code.
                if (!string.IsNullOrWhiteSpace(_ModelPath))
                    return _ModelPath.Replace(Settings.Default.SupportFolderTag, Registry.get_cfg_rec(ConfigParams.VirtualFolder) + "\\");

                return "";
            }
        }

        private short _RecommendationIndex;
        public short RecommendationIndex
        {
            get
            {
                return _RecommendationIndex;
            }
            set
            {
                _RecommendationIndex = value;
                RaisePropertyChanged("RecommendationIndex");
            }
        }

        /// <summary>
        /// Maps RecommendationIndex onto a resource string; values outside the four
        /// EntityRecommendation cases give an empty string.
        /// </summary>
        public string RecommendationLabel
        {
            get
            {
                switch (RecommendationIndex)
                {
                    case (short)EntityRecommendation.EntityValid:
                        return Resources.STOCK_RECOMMENDATION_VALID;
                    case (short)EntityRecommendation.EntityConflicting:
                        return Resources.STOCK_RECOMMENDATION_CONFLICTING;
                    case (short)EntityRecommendation.EntityInvalid:
                        return Resources.STOCK_RECOMMENDATION_INVALID;
                    case (short)EntityRecommendation.EntitySolid:
                        return Resources.STOCK_RECOMMENDATION_SOLID_STOCK;
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// A stock counts as a copy whenever its name contains the Resources.COPY text anywhere;
        /// that is the marker MakeCopyName appends.
        /// </summary>
        public bool IsCopy
        {
            get
            {
                return Name.Contains(Resources.COPY);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void RaisePropertyChanged(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        /// <summary>
        /// Copies every persisted field onto the row, storing each measure three ways: its value in
        /// millimetres, its Description text and its Unit. The material row is looked up by ID with
        /// First, which throws if no material matches; Add and Update call this inside their try
        /// blocks, so that case becomes their error result.
        /// </summary>
        public void ToDBStock(DALNETRAEntities cn, TS_STOCKS objStock)
        {
            objStock.TS_MATERIAL = cn.TS_MATERIAL.First(Mat => Mat.MAT_MATERIAL_ID == Material.ID);
            objStock.STOCK_TYPE_ID = Type.ID;
            objStock.STOCK_REFID = Name.TrimIfNotNull();
            objStock.STOCK_LENGTH = Length.ValueInMillimetres;
            objStock.STOCK_LENGTH_INT = Length.Description;
            objStock.STOCK_LENGTH_UNIT = Length.Unit;
            objStock.STOCK_HEIGHT = Height.ValueInMillimetres;
            objStock.STOCK_HEIGHT_INT = Height.Description;
            objStock.STOCK_HEIGHT_UNIT = Height.Unit;
            objStock.STOCK_NSIDES = NrSides;
            objStock.STOCK_WIDTH = Width.ValueInMillimetres;
            objStock.STOCK_WIDTH_INT = Width.Description;
            objStock.STOCK_WIDTH_UNIT = Width.Unit;
            objStock.STOCK_MODELPATH = ModelPath.TrimIfNotNull();
            objStock.STOCK_DIAMETER_TYPE = DiameterType;
            objStock.STOCK_EXDIAMETER = ExternalDiameter.ValueInMillimetres;
            objStock.STOCK_EXDIAMETER_INT = ExternalDiameter.Description;
            objStock.STOCK_EXDIAMETER_UNIT = ExternalDiameter.Unit;
            objStock.STOCK_INDIAMETER = InternalDiameter.ValueInMillimetres;
            objStock.STOCK_INDIAMETER_INT = InternalDiameter.Description;
            objStock.STOCK_INDIAMETER_UNIT = InternalDiameter.Unit;
            objStock.STOCK_SIDESIZE = SideSize.ValueInMillimetres;
            objStock.STOCK_SIDESIZE_INT = SideSize.Description;
            objStock.STOCK_SIDESIZE_UNIT = SideSize.Unit;
        }

        private bool CheckUniqueness(DALNETRAEntities cn, out string errorMessage, bool checkID = false)
        {
            // Names are compared trimmed and lower-cased, so "Bar 20 " clashes with "bar 20". With
            // checkID set, the stock's own row is excluded, which lets Update keep the stock's
            // current name.
            if (cn.TS_STOCKS.Where(s => s.STOCK_REFID.Trim().ToLower() == Name.Trim().ToLower() && (!checkID || s.STOCK_STOCK_ID != ID)).Count() > 0)
            {
                errorMessage = Resources.STOCK_DUPLICATEDNAME_ERROR;
                return false;
            }

            errorMessage = "";
            return true;
        }
        public bool Add(out string ErrorMessage)
        {
            DALNETRAEntities cn;
            // Each call opens its own context. When it cannot be created, the connection error is
            // returned before anything is checked or written.
            if (!WMTDatabase.CreateMidaniaConnection(out cn))
            {
                ErrorMessage = Resources.INVALID_CONNECTION;
                return false;
            }
            if (!CheckUniqueness(cn, out ErrorMessage))
                return false;
            try
            {
                TS_STOCKS objStock = new TS_STOCKS();
                ToDBStock(cn, objStock);
                cn.TS_STOCKS.AddObject(objStock);
                cn.SaveChanges();
                // The key is read from the row object after SaveChanges, so this stock can later
                // be updated or deleted by ID.
                ID = objStock.STOCK_STOCK_ID;
            }
            catch
            {
                ErrorMessage = Resources.STOCK_ADD_ERROR;
                return false;
            }
            ErrorMessage = "";
            return true;
        }

        public bool Update(out string ErrorMessage)
        {
            DALNETRAEntities cn;
            if (!WMTDatabase.CreateMidaniaConnection(out cn))
            {
                ErrorMessage = Resources.INVALID_CONNECTION;
                return false;
            }
            // Uniqueness skips this stock's own row, so a rename fails only when another stock
            // already uses the name.
            if (!CheckUniqueness(cn, out ErrorMessage, true))
                return false;
            try
            {
                // The row is found by ID; a missing row makes First throw, and that is reported as
                // the edit error.
                TS_STOCKS objStock = cn.TS_STOCKS.Where(s => s.STOCK_STOCK_ID == ID).First();
                ToDBStock(cn, objStock);
                cn.SaveChanges();
            }
            catch
            {
                ErrorMessage = Resources.STOCK_EDIT_ERROR;
                return false;
            }
            ErrorMessage = "";
            return true;
        }
        public bool Delete(out string ErrorMessage)
        {
            try
            {
                DALNETRAEntities cn;
                if (!WMTDatabase.CreateMidaniaConnection(out cn))
                {
                    ErrorMessage = Resources.INVALID_CONNECTION;
                    return false;
                }
                // A missing row throws from First and is reported as the delete error, as is any
                // failure while saving.
                TS_STOCKS objStock = cn.TS_STOCKS.Where(objStk => objStk.STOCK_STOCK_ID == ID).First();

                cn.TS_STOCKS.DeleteObject(objStock);
                cn.SaveChanges();
                cn.Dispose();
            }
            catch
            {
                ErrorMessage = Resources.STOCK_DELETE_ERROR;
                return false;
            }
            ErrorMessage = "";
            return true;

        }
        /// <summary>
        /// Copies every definition field but not ID or RecommendationIndex, so the result can be
        /// saved as a new stock with Add. Material and Type have their ID and Name written into
        /// this stock's own objects rather than being shared with the source. With addCopyOf set,
        /// the name comes from MakeCopyName, which reads the database.
        /// </summary>
        public void Copy(Stock objToCopy, bool addCopyOf)
        {
            this.DiameterType = objToCopy.DiameterType;
            this.ExternalDiameter = objToCopy.ExternalDiameter;
            this.InternalDiameter = objToCopy.InternalDiameter;
            this.Length = objToCopy.Length;
            this.Material.ID = objToCopy.Material.ID;
            this.Material.Name = objToCopy.Material.Name;
            this.ModelPath = objToCopy.ModelPath;
            this.NrSides = objToCopy.NrSides;
            this.Name = addCopyOf ? MakeCopyName(objToCopy) : objToCopy.Name;
            this.SideSize = objToCopy.SideSize;
            this.Height = objToCopy.Height;
            this.Type.ID = objToCopy.Type.ID;
            this.Type.Name = objToCopy.Type.Name;
            this.Width = objToCopy.Width;
        }

        public static Stock[] GetStocks()
        {
            List<Stock> Stocks = new List<Stock>();
            DALNETRAEntities cn;
            // Without a connection an empty array is returned, so callers simply find no stock.
            if (!WMTDatabase.CreateMidaniaConnection(out cn))
                return new Stock[] { };
            // Rows come back ordered by type ID and then by name. Each measure is rebuilt from its
            // Description and Unit columns only; the millimetre columns written by ToDBStock are
            // not read here. A type ID missing from StockType.Types makes First throw.
            foreach (TS_STOCKS objStock in cn.TS_STOCKS.OrderBy(s => s.STOCK_TYPE_ID).ThenBy(s => s.STOCK_REFID))
            {
                Stock NewStock = new Stock()
                {
                    ID = objStock.STOCK_STOCK_ID,
                    Name = objStock.STOCK_REFID,
                    Type = new StockType() { ID = objStock.STOCK_TYPE_ID, Name = StockType.Types.First(objStockType => objStockType.ID == objStock.STOCK_TYPE_ID).Name },
                    Material = new Material() { ID = objStock.STOCK_MATERIAL_ID, Name = TsInterop.HandleDatabaseChar(objStock.TS_MATERIAL.MAT_MATERIAL_DESCRIPTION) },
                    DiameterType = objStock.STOCK_DIAMETER_TYPE,
                    ExternalDiameter = new Measure() { Description = objStock.STOCK_EXDIAMETER_INT, Unit = objStock.STOCK_EXDIAMETER_UNIT },
                    InternalDiameter = new Measure() { Description = objStock.STOCK_INDIAMETER_INT, Unit = objStock.STOCK_INDIAMETER_UNIT },
                    Width = new Measure() { Description = objStock.STOCK_WIDTH_INT, Unit = objStock.STOCK_WIDTH_UNIT },
                    Height = new Measure() { Description = objStock.STOCK_HEIGHT_INT, Unit = objStock.STOCK_HEIGHT_UNIT },
                    Length = new Measure() { Description = objStock.STOCK_LENGTH_INT, Unit = objStock.STOCK_LENGTH_UNIT },
                    NrSides = objStock.STOCK_NSIDES,
                    ModelPath = objStock.STOCK_MODELPATH,
                    SideSize = new Measure() { Description = objStock.STOCK_SIDESIZE_INT, Unit = objStock.STOCK_SIDESIZE_UNIT }
                };
                Stocks.Add(NewStock);
            }
            return Stocks.ToArray();
        }

        public bool IsCopyOf(Stock stock)
        {
            if (!IsCopy)
                return false;

            // Drops everything from the first occurrence of the copy marker onward and compares
            // the rest exactly, case included. So both Name + COPY and Name + COPY + ".2" count as
            // copies of Name.
            return Name.Remove(Name.IndexOf(Resources.COPY)) == stock.Name;
        }

        /// <summary>
        /// Keeps stocks whose effective external diameter exceeds the required one; tubes must also
        /// have a bore smaller than the required internal diameter, while other types ignore it.
        /// Candidates sort tubes first, then cylinders, then polygons, then everything else, and
        /// within a priority by the ExternalDiameter measure ascending and the InternalDiameter
        /// measure descending. For an 8 mm bore and 30 mm outside, a tube of 40 mm outside and 6 mm
        /// bore beats a 35 mm cylinder. Returns null when nothing fits.
        /// </summary>
        public static Stock GetSuitableStockForTurning(double InternalDiameter, double ExternalDiameter)
        {
            Stock[] ret = GetStocks()
                .Where(objStock => (objStock.ExternalDiameterInMillimetres > ExternalDiameter) &&
                                   ((objStock.Type.ID == (int)StockTypes.Tube && objStock.InternalDiameter.ValueInMillimetres < InternalDiameter) ||
                                    objStock.Type.ID != (int)StockTypes.Tube))
                .OrderBy(objStock => GetStockSelectionPriority(objStock.Type.ID))
                .ThenBy(objStock => objStock.ExternalDiameter)
                .ThenByDescending(objStock => objStock.InternalDiameter)
                .ToArray();

            return ret.FirstOrDefault();
        }

        /// <summary>
        /// Considers only Block stocks taller than the requested height and returns the first by
        /// ascending Height measure, or null when none qualifies.
        /// </summary>
        public static Stock GetSuitableStockForMilling(double Length, double Width, double Height)
        {
            Stock[] ret = GetStocks()
                .Where(objStock => objStock.Height.ValueInMillimetres > Height && objStock.Type.ID == (int)StockTypes.Block)
                .OrderBy(objStock => objStock.Height)
                .ToArray();

            return ret.FirstOrDefault();
        }

        /// <summary>
        /// Lower numbers sort first in GetSuitableStockForTurning: tube 1, cylinder 2, polygon 3,
        /// anything else 100.
        /// </summary>
        private static short GetStockSelectionPriority(int TypeID)
        {
            switch (TypeID)
            {
                case (int)StockTypes.Cylinder:
                    return 2;
                case (int)StockTypes.Tube:
                    return 1;
                case (int)StockTypes.Polygon:
                    return 3;
                default:
                    return 100;
            }
        }

        /// <summary>
        /// Counts stocks whose names start with the source name, ignoring case. Exactly one match,
        /// such as the source alone, gives Name + COPY. Otherwise the suffixes ".1", ".2" and so on
        /// are tried until one is unused: with Bar and Bar + COPY both present, the result is Bar +
        /// COPY + ".1". A source with no matches at all also takes this branch.
        /// </summary>
        private static string MakeCopyName(Stock objToCopy)
        {
            Stock[] Stocks = GetStocks().Where(s => s.Name.ToLower().StartsWith(objToCopy.Name.ToLower())).ToArray();
            if (Stocks.Length == 1)
                return objToCopy.Name + Resources.COPY;
            else
            {
                int index = 1;
                while (Stocks.Where(s => s.Name.ToLower() == (objToCopy.Name + Resources.COPY + "." + index).ToLower()).Count() > 0)
                    index++;

                return objToCopy.Name + Resources.COPY + "." + index;
            }
        }

        public bool MatchUnitSystem(bool metric, bool inches)
        {
            // nothing selected
            if (!metric && !inches)
                return true;

            // A stock matches a selected unit system when at least one of its six measures uses
            // it, so a stock mixing units passes either filter.
            return ((metric && (ExternalDiameter.IsMetric || InternalDiameter.IsMetric || Width.IsMetric || Height.IsMetric || Length.IsMetric || SideSize.IsMetric)) || (inches && (ExternalDiameter.IsInches || InternalDiameter.IsInches || Width.IsInches || Height.IsInches || Length.IsInches || SideSize.IsInches)));
        }

        /// <summary>
        /// Builds the struct matching Type.ID and copies it into memory from Marshal.AllocHGlobal;
        /// the caller owns that block and must release it with Marshal.FreeHGlobal. For a type ID
        /// with no case here, such as 0, nothing is allocated and IntPtr.Zero is returned.
        /// </summary>
        public IntPtr GetPointerToInteropGraphicsStruct()
        {
            IntPtr lpGraphicsStruct = IntPtr.Zero;
            switch (Type.ID)
            {
                case (int)StockTypes.Cylinder:
                    CylinderStock cs = new CylinderStock(this);

                    lpGraphicsStruct = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CylinderStock)));
                    Marshal.StructureToPtr(cs, lpGraphicsStruct, true);
                    break;
                case (int)StockTypes.Tube:
                    TubeStock ts = new TubeStock(this);

                    lpGraphicsStruct = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TubeStock)));
                    Marshal.StructureToPtr(ts, lpGraphicsStruct, true);
                    break;
                case (int)StockTypes.Block:
                    BoxStock bs = new BoxStock(this);

                    lpGraphicsStruct = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BoxStock)));
                    Marshal.StructureToPtr(bs, lpGraphicsStruct, true);
                    break;
                case (int)StockTypes.Polygon:
                    PolygonStock ps = new PolygonStock(this);

                    lpGraphicsStruct = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(PolygonStock)));
                    Marshal.StructureToPtr(ps, lpGraphicsStruct, true);
                    break;
                case (int)StockTypes.SolidModel:
                    SolidModelStock sms = new SolidModelStock(this);

                    lpGraphicsStruct = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(SolidModelStock)));
                    Marshal.StructureToPtr(sms, lpGraphicsStruct, true);
                    break;
            }
            return lpGraphicsStruct;
        }
    }
    public class StockType : INotifyPropertyChanged
    {
        private int _ID;
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
                RaisePropertyChanged("ID");
            }
        }

        private string _Name = "";
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                RaisePropertyChanged("Name");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void RaisePropertyChanged(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
        /// <summary>
        /// Maps type ID to display name. GetStocks resolves each row's type through this table, so
        /// IDs 0 to 5 are the only ones it can load.
        /// </summary>
        internal static List<StockType> Types = new List<StockType>(new[] { 
                                                                           new StockType() { ID = 0, Name = "" },
                                                                           new StockType() { ID = 1, Name = "Cylinder" },
                                                                           new StockType() { ID = 2, Name = "Tube" }, 
                                                                           new StockType() { ID = 3, Name = "Block" },
                                                                           new StockType() { ID = 4, Name = "Polygon" },
                                                                           new StockType() { ID = 5, Name = "Solid Model" }});
    }
}
