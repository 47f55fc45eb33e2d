/*
 * Defines the JSON data classes read and written with Newtonsoft.Json. VmcExMod holds chains of
 * VmcEntry records, WireExMod holds WireMod records, and ComponentInfo holds Pick records with
 * optional coordinate points. The JsonProperty attributes set the JSON names. A Required.Always
 * property that is missing or null makes deserialization throw. Each modifier class has a static
 * Deserialize that catches any exception, prints a fixed message and returns a freshly constructed
 * empty instance instead of throwing. Constructors preset lists so new objects serialize with
 * empty arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace JSONPCI
{
    /**********************************************************************
     * VmcExMod container (JSON properties required: Chains) *
     *********************************************************************/
    public class VmcExMod : ExModBase
    {
        /** variable mask **/
        /* contains zero or more VmcChains */
        [JsonProperty(PropertyName = "Chains", Required = Required.Always, Order = 5)]
        public List<VmcChain> chains { get; set; }

        /* constructor */
        public VmcExMod()
        {
            // Starting with an empty list makes a new VmcExMod write "Chains" as [] rather than
            // null, which Required.Always would refuse when serializing.
            this.chains = new List<VmcChain>();
        }

        /// <summary>
        /// Reads a JSON object with a "Chains" array; the inherited header fields ModNum, Name,
        /// Type and Control are optional and stay 0 or null when absent.
        /// </summary>
        public static VmcExMod Deserialize(string JSON)
        {
            try
            {
                // A required property missing at any depth, such as an entry's "Feature", throws
                // here and lands in the catch below.
                return JsonConvert.DeserializeObject<VmcExMod>(JSON);
            }
            catch (Exception e)
            {
                // Only this fixed line is printed, not the exception, and the caller gets an empty
                // container, so a failed read looks the same as JSON with an empty "Chains" array.
                Console.WriteLine("Exception deserializing VmcExMod from JSON");
                return new VmcExMod();
            }
        }

    }

    /**********************************************************************
    * VmcChain container (JSON properties required: Chain) *
      *********************************************************************/
    public class VmcChain
    {
        /* contains zero or more VmcEntrys */

        [JsonProperty(PropertyName = "Chain", Required = Required.Always)]
        public List<VmcEntry> chain { get; set; }


        /* constructor */
        public VmcChain()
        {
            // Preset for the same reason as VmcExMod's list: a new chain writes "Chain" as []
            // instead of a null that Required.Always rejects.
            this.chain = new List<VmcEntry>();
        }

        public static VmcChain Deserialize(string JSON)
        {
            try {
                // Needs a top-level "Chain" array; each element must carry all five required
                // VmcEntry properties or the whole call falls back.
                return JsonConvert.DeserializeObject<VmcChain>(JSON);
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception deserializing VmcChain from JSON");
                // The fallback chain has no entries, so iterating it does nothing.
                return new VmcChain();
            }

        }

    }
    /**********************************************************************
    * VmcEntry container (JSON properties required: Feature, FeatureElement, Value, IsDefault, IsEdited) *
      *********************************************************************/
    public class VmcEntry
    {
        /// <summary>
        /// EntNo is the only optional entry property and stays null when absent; the other five are
        /// Required.Always.
        /// </summary>
        [JsonProperty(PropertyName = "EntNo", Required = Required.Default)]
        public string EntNo { get; set; }

        [JsonProperty(PropertyName = "Feature", Required = Required.Always)]
        public int Feature { get; set; }

        [JsonProperty(PropertyName = "FeatureElement", Required = Required.Always)]
        public int FeatureElement { get; set; }

        /// <summary>
        /// A JSON integer such as 3 is accepted here and read as 3.0.
        /// </summary>
        [JsonProperty(PropertyName = "Value", Required = Required.Always)]
        public double Value { get; set; }

        [JsonProperty(PropertyName = "IsDefault", Required = Required.Always)]
        public bool IsDefault { get; set; }

        [JsonProperty(PropertyName = "IsEdited", Required = Required.Always)]
        public bool IsEdited { set; get; }

        /* constructor */
        public VmcEntry()
        {

        }

        public static VmcEntry Deserialize(string JSON)
        {
            try
            {
                return JsonConvert.DeserializeObject<VmcEntry>(JSON);
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception deserializing VmcEntry from JSON");
                // The fallback has Feature and FeatureElement 0, Value 0.0 and both flags false,
                // which cannot be told apart from a real entry holding those values.
                return new VmcEntry();
            }
        }

    }
    /**********************************************************************
    * WireExMod container (JSON properties required: WireMods) *
      *********************************************************************/
    public class WireExMod : ExModBase
    {
        /* contains zero or more WireMods */
        [JsonProperty(PropertyName ="WireMods", Required = Required.Always, Order = 5)]
        public List<WireMod> wiremods { set; get; }

        /* constructor */
        public WireExMod()
        {
            // Preset so a new WireExMod writes "WireMods" as [] rather than a null that
            // Required.Always would reject.
            this.wiremods = new List<WireMod>();
        }
        public static WireExMod Deserialize(string wirexmodJSON)
        {
            try
            {
                // Needs "WireMods", and each element needs "Options", "VarType" and "Values"; a
                // gap in any one fails the whole read.
                return JsonConvert.DeserializeObject<WireExMod>(wirexmodJSON);
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception deserializing WireExMod from JSON");
                return new WireExMod();
            }
        }

    }

    /**********************************************************************
     * WireMod container (JSON properties required: Options, VarType, Values) *
     *********************************************************************/
    public class WireMod
    {
        /* message for wire modifier */
        [JsonProperty(PropertyName = "Msg", Required = Required.Default)]
        public int nMsg { get; set; }

        /* default wire option */
        [JsonProperty(PropertyName = "Options", Required = Required.Always)]
        public int nOpts { get; set; }

        /* wire modifier type */
        [JsonProperty(PropertyName = "VarType", Required = Required.Always)]
        public int nVarType { get; set; }

        /*wire modifier variable name*/
        [JsonProperty(PropertyName = "PepsVariableName", Required = Required.Default)]
        public string pepsVariableName { get; set; }

        /*flag for visibility*/
        [JsonProperty(PropertyName = "IsVisible", Required = Required.Default)]
        public bool bVisible { get; set; }

        /*flag for scaling*/
        [JsonProperty(PropertyName = "IsScaled", Required = Required.Default)]
        public bool bScale { get; set; }

        /* wire modifier value */
        [JsonProperty(PropertyName = "Value", Required = Required.Default)]
        public string value { get; set; }

        /*string mask*/
        [JsonProperty(PropertyName = "Values", Required = Required.Always)]
        public List<String> values { set; get; }

        /* constructor */
        public WireMod()
        {
            // Only Values is preset; when JSON omits them, Value and PepsVariableName stay null,
            // and Msg, IsVisible and IsScaled stay 0 and false.
            this.values = new List<String>();
        }
       public static WireMod Deserialize(string wiremodJSON)
        {
            try
            {
                // Msg is optional but typed int, so a JSON null or missing "Msg" leaves it 0
                // rather than distinguishing absent from zero.
                return JsonConvert.DeserializeObject<WireMod>(wiremodJSON);
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception deserializing WireMod from JSON");
                return new WireMod();
            }
        }



    }

    /// <summary>
    /// Has no JsonProperty attributes, so both properties are written under their own names and
    /// neither is checked as required.
    /// </summary>
    public class SortColumn
    {
        public int SortPriority { get; set; }
        public int SortDirection { get; set; }
    }

    public class ComponentInfo
    {
        [JsonProperty(PropertyName = "PickType", Required = Required.Always)]
        public short PickType { get; set; }

        [JsonProperty(PropertyName = "PickSnap", Required = Required.Always)]
        public short PickSnap { get; set; }

        [JsonProperty(PropertyName = "Picks", Required = Required.Always)]
        public List<Pick> Picks { get; set; }

        /// <summary>
        /// With no parameterless constructor, Newtonsoft.Json calls this one, matching "PickType"
        /// and "PickSnap" to the parameters by name, then assigns "Picks" from the JSON.
        /// </summary>
        public ComponentInfo(short pickType, short pickSnap)
        {
            this.PickType = pickType;
            this.PickSnap = pickSnap;
            this.Picks = new List<Pick>();
        }
    }

    public class Pick
    {
        /// <summary>
        /// DefaultValueHandling.Ignore on each Pick property drops from the output any value equal
        /// to its type default, so unset strings and nullable fields do not appear at all.
        /// </summary>
        [JsonProperty(PropertyName = "EntNo", Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string EntNo { get; set; }

        [JsonProperty(PropertyName = "EntName", Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string EntName { get; set; }

        [JsonProperty(PropertyName = "CoordString", Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string CoordString { get; set; }

        /// <summary>
        /// A set point is written as an object with x, y and z; null means the property is left
        /// out.
        /// </summary>
        [JsonProperty(PropertyName = "World", Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public CoordPoint? World { get; set; }

        [JsonProperty(PropertyName = "RelWorld", Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public CoordPoint? RelWorld { get; set; }

        [JsonProperty(PropertyName = "Location", Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public CoordPoint? Location { get; set; }

        [JsonProperty(PropertyName = "View", Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public CoordPoint? View { get; set; }

        [JsonProperty(PropertyName = "Screen", Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public CoordPoint? Screen { get; set; }

        [JsonProperty(PropertyName = "UVSurface", Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public CoordPoint? UVSurface { get; set; }

        [JsonProperty(PropertyName = "Element", Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int? Element { get; set; }

        [JsonProperty(PropertyName = "PortNumber", Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public short? PortNumber { get; set; }

        [JsonProperty(PropertyName = "Direction", Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public short? Direction { get; set; }

        [JsonProperty(PropertyName = "TopologyID", Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int? TopologyID { get; set; }

        [JsonProperty(PropertyName = "PickKey", Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public short? PickKey { get; set; }

        /// <summary>
        /// Construct is written in full when set and omitted when null.
        /// </summary>
        [JsonProperty(PropertyName = "Construct", Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Construct Construct { get; set; }

        /// <summary>
        /// PickType is a plain short, so a value of 0 is also omitted when writing and comes back
        /// as 0 when read; Snap, being short?, is written even when 0 and omitted only when null.
        /// </summary>
        [JsonProperty(PropertyName = "PickType", Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public short PickType { get; set; }

        [JsonProperty(PropertyName = "Snap", Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public short? Snap { get; set; }

        /// <summary>
        /// Holds nested picks of the same shape, so a pick can contain a tree of picks; null when
        /// the JSON has no "PickArray".
        /// </summary>
        [JsonProperty(PropertyName = "PickArray", Required = Required.Default, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<Pick> PickArray { get; set; }
    }

    /// <summary>
    /// A value type; the Pick properties wrap it in Nullable so that an unset point is null and
    /// skipped.
    /// </summary>
    public struct CoordPoint
    {
        public double x { get; set; }
        public double y { get; set; }
        public double z { get; set; }

        public override string ToString()
        {
            // Builds JSON-shaped text by concatenation; for x 1, y 2.5 and z 0 it yields
            // {"x":1,"y":2.5,"z":0}.
            return "{\"x\":" + x + ",\"y\":" + y + ",\"z\":" + z + "}";
        }
    }
}
