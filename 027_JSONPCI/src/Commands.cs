/*
 * Builds a list of command records through a sequence of static calls and writes them out as JSON
 * text. A caller opens a command with InitCommand and adds modifiers, extra modifier data and
 * picks to it. FinishCommand then moves it into the shared list. Picks go to one of three places
 * depending on two static flags: directly onto the command, into a pick array opened by
 * BeginPickArray, or into a component info inside a construct opened by AddConstructRef.
 * SaveJSONToFile writes every finished command as one JSON line and then empties the list, and
 * Deserialize reads one command back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Newtonsoft.Json;

namespace JSONPCI
{
    /// <summary>
    /// The static members form a single shared builder, so only one command, one pick array, one
    /// construct and one component info can be under construction at a time, and the calls must
    /// come in order: InitCommand, then additions, BeginPickArray/AddConstructRef/AddComponentInfo
    /// nested inside one another with their Finish calls in reverse order, then FinishCommand.
    /// </summary>
    public class Command
    {
        //Constants
        private const String BASE_ENT_PCI_VARIABLE = "[&BASEENT]"; 

        /// <summary>
        /// Finished commands collect here until SaveJSONToFile writes and clears them or
        /// AbortCommands discards them.
        /// </summary>
        public static List<Command> lstCommands = new List<Command>();

        /// <summary>
        /// Stays null until an InitCommand overload runs and again after FinishCommand. While it is
        /// null, every method that adds to the command returns without doing anything.
        /// </summary>
        internal static Command CurrentCommand;
        /// <summary>
        /// True from BeginPickArray until a FinishPickArray that finds a current command. While it
        /// is true, the pick methods send picks to CurrentPick or CurrentComponentInfo instead of
        /// to the command.
        /// </summary>
        private static bool SettingUpComplexPick = false;
        /// <summary>
        /// Only consulted when SettingUpComplexPick is also true. It is set by AddConstructRef and
        /// cleared by a FinishConstructRef that finds a current pick array.
        /// </summary>
        private static bool SettingUpConstruct = false;
        private static Pick CurrentPick = null;
        private static Construct CurrentConstruct = null;
        private static ComponentInfo CurrentComponentInfo = null;

        /// <summary>
        /// With DefaultValueHandling.Ignore a null Name is left out of the JSON, which happens for
        /// commands made with the verb-and-noun constructor.
        /// </summary>
        [JsonProperty(Required = Required.Default, PropertyName="Name", Order=1, DefaultValueHandling=DefaultValueHandling.Ignore)]
        public string Name { get; set; }
        [JsonProperty(Required=Required.Always, PropertyName="Verb", Order=2)]
        public Int16 Verb { get; set; }
        [JsonProperty(Required=Required.Always, PropertyName="Noun", Order=3)]
        public Int16 Noun { get; set; }
        [JsonProperty(Required=Required.Default, PropertyName="Mask", Order=4, DefaultValueHandling=DefaultValueHandling.Ignore)]
        public string Mask { get; set; }
        /// <summary>
        /// Required.Always makes Json.NET reject input without a "Modifiers" member. Deserialize
        /// turns that failure into an empty Command.
        /// </summary>
        [JsonProperty(Required=Required.Always, PropertyName="Modifiers", Order=5)]
        public Dictionary<int, Modifier> Modifiers { get; set; }
        [JsonProperty(Required=Required.Default, PropertyName="ExMods", Order=6, DefaultValueHandling=DefaultValueHandling.Ignore)]
        public List<ExMod> ExMods { get; set; }
        /// <summary>
        /// Ignore drops only a null list, and the constructors always create one, so a command with
        /// no picks is still written as an empty array.
        /// </summary>
        [JsonProperty(Required=Required.Default, PropertyName="Picks", Order=7, DefaultValueHandling=DefaultValueHandling.Ignore)]
        public List<Pick> Picks { get; set; }

		/// <summary>
		/// Used by Json.NET and by Deserialize's fallback. Creating all three collections here
		/// keeps the Add methods from meeting a null collection on a fresh object.
		/// </summary>
		public Command()
        {
            Modifiers = new Dictionary<int, Modifier>();
            Picks = new List<Pick>();
            ExMods = new List<ExMod>();
        }

		/// <summary>
		/// Each constructor creates empty Modifiers, Picks and ExMods collections, so later
		/// additions can append without checks of their own.
		/// </summary>
		public Command(string commandName, Int16 verb, Int16 noun, string mask)
        {
			Name = commandName;
            Verb = verb;
            Noun = noun;
            Modifiers = new Dictionary<int, Modifier>();
            Picks = new List<Pick>();
            Mask = mask;
            ExMods = new List<ExMod>();
        }

		public Command(string commandName, Int16 verb, Int16 noun)
        {
			Name = commandName;
            Verb = verb;
            Noun = noun;
            Modifiers = new Dictionary<int, Modifier>();
            Picks = new List<Pick>();
            ExMods = new List<ExMod>();
        }
        
        public Command(Int16 verb, Int16 noun)
        {
            Verb = verb;
            Noun = noun;
            Modifiers = new Dictionary<int, Modifier>();
            Picks = new List<Pick>();
            ExMods = new List<ExMod>();
        }

        /// <summary>
        /// Each InitCommand overload replaces CurrentCommand outright. A command that was not yet
        /// finished is dropped without being added to lstCommands.
        /// </summary>
        public static void InitCommand(string commandName, Int16 verb, Int16 noun, string mask)
        {
            CurrentCommand = new Command(commandName, verb, noun, mask);
        }

        public static void InitCommand(string commandName, Int16 verb, Int16 noun)
        {
            CurrentCommand = new Command(commandName, verb, noun);
        }

        public static void InitCommand(Int16 verb, Int16 noun)
        {
            CurrentCommand = new Command(verb, noun);
        }

        /// <summary>
        /// Calling this twice in a row adds the command only once, because the first call clears
        /// CurrentCommand.
        /// </summary>
        public static void FinishCommand()
        {
            if(CurrentCommand == null) return;

            lstCommands.Add(CurrentCommand);
            CurrentCommand = null;
        }

        /// <summary>
        /// Modifiers are keyed by their numeric ID. The comment argument goes into the third
        /// Modifier constructor parameter and so ends up as the modifier's Name.
        /// </summary>
        public static void AddModifier(Int16 modifier, string value, string comment)
        {
            if(CurrentCommand == null || CurrentCommand.Modifiers == null) return;

			// Dictionary.Add throws ArgumentException when the same modifier ID is added twice to
			// one command. Nothing here catches it.
			CurrentCommand.Modifiers.Add((int)modifier, new Modifier(modifier, value, comment));
        }

        /// <summary>
        /// The text must be one JSON object with optional "WireExMod" and/or "VmcExMod" members.
        /// </summary>
        public static void AddExMod(string jsonValue)
        {
            if (CurrentCommand == null || CurrentCommand.Modifiers == null) return;

            // ExMod.Deserialize returns an empty ExMod when parsing fails, so this call still
            // appends an entry for malformed input.
            CurrentCommand.ExMods.Add(ExMod.Deserialize(jsonValue));
        }

        /// <summary>
        /// Adds a pick by entity number, stored as text relative to the base entity placeholder
        /// rather than as the number itself.
        /// </summary>
        public static void AddEntNoPick(int entno, Int16 direction, Int16 snap)
        {
            // Routing shared by all the pick methods: inside a construct the pick goes to the
            // current component info, inside a plain pick array to that array, otherwise to the
            // command's own pick list. A missing target makes the call do nothing.
            if (SettingUpComplexPick)
            {
                if(SettingUpConstruct)
                {
                    if (CurrentComponentInfo == null || CurrentComponentInfo.Picks == null) return;

                    CurrentComponentInfo.Picks.Add(new Pick { EntNo = BASE_ENT_PCI_VARIABLE + " + " + entno.ToString(), Direction = direction, Snap = snap });
                }
                else
                {
                    if (CurrentPick == null || CurrentPick.PickArray == null) return;

                    CurrentPick.PickArray.Add(new Pick { EntNo = BASE_ENT_PCI_VARIABLE + " + " + entno.ToString(), Direction = direction, Snap = snap });
                }
            }
            else
            {
                if (CurrentCommand == null || CurrentCommand.Picks == null) return;
                
                CurrentCommand.Picks.Add(new Pick { EntNo = BASE_ENT_PCI_VARIABLE + " + " + entno.ToString(), Direction = direction, Snap = snap });
            }
        }

        /// <summary>
        /// Same as AddEntNoPick, but also records a topology ID on the pick.
        /// </summary>
        public static void AddEntNoTopologyPick(int entno, Int16 direction, Int16 snap, int topologyID)
        {
            if (SettingUpComplexPick)
            {
                if (SettingUpConstruct)
                {
                    if (CurrentComponentInfo == null || CurrentComponentInfo.Picks == null) return;

                    CurrentComponentInfo.Picks.Add(new Pick { EntNo = BASE_ENT_PCI_VARIABLE + " + " + entno.ToString(), Direction = direction, Snap = snap, TopologyID = topologyID });
                }
                else
                {
                    if (CurrentPick == null || CurrentPick.PickArray == null) return;

                    CurrentPick.PickArray.Add(new Pick { EntNo = BASE_ENT_PCI_VARIABLE + " + " + entno.ToString(), Direction = direction, Snap = snap, TopologyID = topologyID });
                }
            }
            else
            {
                if (CurrentCommand == null || CurrentCommand.Picks == null) return;
                
                CurrentCommand.Picks.Add(new Pick { EntNo = BASE_ENT_PCI_VARIABLE + " + " + entno.ToString(), Direction = direction, Snap = snap, TopologyID = topologyID });
            }
        }

        /// <summary>
        /// Identifies the entity by name, so EntName is set and EntNo stays unset.
        /// </summary>
        public static void AddEntNamePick(string name, Int16 direction, Int16 snap)
        {
            if (SettingUpComplexPick)
            {
                if (SettingUpConstruct)
                {
                    if (CurrentComponentInfo == null || CurrentComponentInfo.Picks == null) return;

                    CurrentComponentInfo.Picks.Add(new Pick { EntName = name, Direction = direction, Snap = snap });
                }
                else
                {
                    if (CurrentPick == null || CurrentPick.PickArray == null) return;

                    CurrentPick.PickArray.Add(new Pick { EntName = name, Direction = direction, Snap = snap });
                }
            }
            else
            {
                if (CurrentCommand == null || CurrentCommand.Picks == null) return;
                
                CurrentCommand.Picks.Add(new Pick { EntName = name, Direction = direction, Snap = snap });
            }
        }

        /// <summary>
        /// Named-entity pick that also carries a topology ID.
        /// </summary>
        public static void AddEntNameTopologyPick(string name, Int16 direction, Int16 snap, int topologyID)
        {
            if (SettingUpComplexPick)
            {
                if (SettingUpConstruct)
                {
                    if (CurrentComponentInfo == null || CurrentComponentInfo.Picks == null) return;

                    CurrentComponentInfo.Picks.Add(new Pick { EntName = name, Direction = direction, Snap = snap, TopologyID = topologyID });
                }
                else
                {
                    if (CurrentPick == null || CurrentPick.PickArray == null) return;

                    CurrentPick.PickArray.Add(new Pick { EntName = name, Direction = direction, Snap = snap, TopologyID = topologyID });
                }
            }
            else
            {
                if (CurrentCommand == null || CurrentCommand.Picks == null) return;
                
                CurrentCommand.Picks.Add(new Pick { EntName = name, Direction = direction, Snap = snap, TopologyID = topologyID });
            }
        }

        /// <summary>
        /// Adds a pick that carries only a key value, with no entity or coordinate.
        /// </summary>
        public static void AddFinishPick(Int16 key) 
        {
            if (SettingUpComplexPick)
            {
                if (SettingUpConstruct)
                {
                    if (CurrentComponentInfo == null || CurrentComponentInfo.Picks == null) return;

                    CurrentComponentInfo.Picks.Add(new Pick { PickKey = key });
                }
                else
                {
                    if (CurrentPick == null || CurrentPick.PickArray == null) return;

                    CurrentPick.PickArray.Add(new Pick { PickKey = key });
                }
            }
            else
            {
                if (CurrentCommand == null || CurrentCommand.Picks == null) return;
                
                CurrentCommand.Picks.Add(new Pick { PickKey = key });
            }
        }

        /// <summary>
        /// Records a location together with its snap setting. Direction and entity fields are left
        /// unset.
        /// </summary>
        public static void AddLocationPick(Int16 snap, CoordPoint location)
        {
            if (SettingUpComplexPick)
            {
                if (SettingUpConstruct)
                {
                    if (CurrentComponentInfo == null || CurrentComponentInfo.Picks == null) return;

                    CurrentComponentInfo.Picks.Add(new Pick { Snap = snap, Location = location });
                }
                else
                {
                    if (CurrentPick == null || CurrentPick.PickArray == null) return;

                    CurrentPick.PickArray.Add(new Pick { Snap = snap, Location = location });
                }
            }
            else
            {
                if (CurrentCommand == null || CurrentCommand.Picks == null) return;
                
                CurrentCommand.Picks.Add(new Pick { Snap = snap, Location = location });
            }
        }

        /// <summary>
        /// The next four methods each store a single CoordPoint in a different field (World,
        /// RelWorld, View, Screen), so each resulting pick has exactly one coordinate kind set.
        /// </summary>
        public static void AddWorldPick(CoordPoint world)
        {
            if (SettingUpComplexPick)
            {
                if (SettingUpConstruct)
                {
                    if (CurrentComponentInfo == null || CurrentComponentInfo.Picks == null) return;

                    CurrentComponentInfo.Picks.Add(new Pick { World = world });
                }
                else
                {
                    if (CurrentPick == null || CurrentPick.PickArray == null) return;

                    CurrentPick.PickArray.Add(new Pick { World = world });
                }
            }
            else
            {
                if (CurrentCommand == null || CurrentCommand.Picks == null) return;
                
                CurrentCommand.Picks.Add(new Pick { World = world });
            }
        }

        public static void AddRelWorldPick(CoordPoint relworld)
        {
            if (SettingUpComplexPick)
            {
                if (SettingUpConstruct)
                {
                    if (CurrentComponentInfo == null || CurrentComponentInfo.Picks == null) return;

                    CurrentComponentInfo.Picks.Add(new Pick { RelWorld = relworld });
                }
                else
                {
                    if (CurrentPick == null || CurrentPick.PickArray == null) return;

                    CurrentPick.PickArray.Add(new Pick { RelWorld = relworld });
                }
            }
            else
            {
                if (CurrentCommand == null || CurrentCommand.Picks == null) return;
                
                CurrentCommand.Picks.Add(new Pick { RelWorld = relworld });
            }
        }

        public static void AddViewPick(CoordPoint view)
        {
            if (SettingUpComplexPick)
            {
                if (SettingUpConstruct)
                {
                    if (CurrentComponentInfo == null || CurrentComponentInfo.Picks == null) return;

                    CurrentComponentInfo.Picks.Add(new Pick { View = view });
                }
                else
                {
                    if (CurrentPick == null || CurrentPick.PickArray == null) return;

                    CurrentPick.PickArray.Add(new Pick { View = view });
                }
            }
            else
            {
                if (CurrentCommand == null || CurrentCommand.Picks == null) return;
                
                CurrentCommand.Picks.Add(new Pick { View = view });
            }
        }

        public static void AddScreenPick(CoordPoint screen)
        {
            if (SettingUpComplexPick)
            {
                if (SettingUpConstruct)
                {
                    if (CurrentComponentInfo == null || CurrentComponentInfo.Picks == null) return;

                    CurrentComponentInfo.Picks.Add(new Pick { Screen = screen });
                }
                else
                {
                    if (CurrentPick == null || CurrentPick.PickArray == null) return;

                    CurrentPick.PickArray.Add(new Pick { Screen = screen });
                }
            }
            else
            {
                if (CurrentCommand == null || CurrentCommand.Picks == null) return;
                
                CurrentCommand.Picks.Add(new Pick { Screen = screen });
            }
        }

        /// <summary>
        /// Stores only a port number on the pick.
        /// </summary>
        public static void AddPortNumberPick(Int16 port)
        {
            if (SettingUpComplexPick)
            {
                if (SettingUpConstruct)
                {
                    if (CurrentComponentInfo == null || CurrentComponentInfo.Picks == null) return;

                    CurrentComponentInfo.Picks.Add(new Pick { PortNumber = port });
                }
                else
                {
                    if (CurrentPick == null || CurrentPick.PickArray == null) return;

                    CurrentPick.PickArray.Add(new Pick { PortNumber = port });
                }
            }
            else
            {
                if (CurrentCommand == null || CurrentCommand.Picks == null) return;
                
                CurrentCommand.Picks.Add(new Pick { PortNumber = port });
            }
        }

        /// <summary>
        /// Stores an element index and a direction, without snap.
        /// </summary>
        public static void AddElementPick(int element, Int16 direction)
        {
            if (SettingUpComplexPick)
            {
                if (SettingUpConstruct)
                {
                    if (CurrentComponentInfo == null || CurrentComponentInfo.Picks == null) return;

                    CurrentComponentInfo.Picks.Add(new Pick { Element = element, Direction = direction });
                }
                else
                {
                    if (CurrentPick == null || CurrentPick.PickArray == null) return;

                    CurrentPick.PickArray.Add(new Pick { Element = element, Direction = direction });
                }
            }
            else
            {
                if (CurrentCommand == null || CurrentCommand.Picks == null) return;
                
                CurrentCommand.Picks.Add(new Pick { Element = element, Direction = direction });
            }
        }

        /// <summary>
        /// Stores a surface coordinate in the UVSurface field.
        /// </summary>
        public static void AddUVSurfPick(CoordPoint UVSurf)
        {
            if (SettingUpComplexPick)
            {
                if (SettingUpConstruct)
                {
                    if (CurrentComponentInfo == null || CurrentComponentInfo.Picks == null) return;

                    CurrentComponentInfo.Picks.Add(new Pick { UVSurface = UVSurf });
                }
                else
                {
                    if (CurrentPick == null || CurrentPick.PickArray == null) return;

                    CurrentPick.PickArray.Add(new Pick { UVSurface = UVSurf });
                }
            }
            else
            {
                if (CurrentCommand == null || CurrentCommand.Picks == null) return;
                
                CurrentCommand.Picks.Add(new Pick { UVSurface = UVSurf });
            }
        }

        /// <summary>
        /// Unlike the other pick methods, this one builds the pick before routing it, so the same
        /// object goes to whichever target is active.
        /// </summary>
        public static void AddCoordStringPick(string coord, Int16 snap)
        {
            Pick pickToAdd = new Pick { CoordString = coord };
            // A snap of -1 or lower means "no snap": Snap keeps the Pick's default. For example,
            // snap 0 is stored, while snap -1 is not.
            if (snap > -1) pickToAdd.Snap = snap;

            if (SettingUpComplexPick)
            {
                if (SettingUpConstruct)
                {
                    if (CurrentComponentInfo == null || CurrentComponentInfo.Picks == null) return;
                    
                    CurrentComponentInfo.Picks.Add(pickToAdd);
                }
                else
                {
                    if (CurrentPick == null || CurrentPick.PickArray == null) return;

                    CurrentPick.PickArray.Add(pickToAdd);
                }
            }
            else
            {
                if (CurrentCommand == null || CurrentCommand.Picks == null) return;

                CurrentCommand.Picks.Add(pickToAdd);
            }
        }

        /// <summary>
        /// Adds a pick that carries only a topology ID.
        /// </summary>
        public static void AddTopologyPick(int topologyID)
        {
            if (SettingUpComplexPick)
            {
                if (SettingUpConstruct)
                {
                    if (CurrentComponentInfo == null || CurrentComponentInfo.Picks == null) return;

                    CurrentComponentInfo.Picks.Add(new Pick { TopologyID = topologyID });
                }
                else
                {
                    if (CurrentPick == null || CurrentPick.PickArray == null) return;

                    CurrentPick.PickArray.Add(new Pick { TopologyID = topologyID });
                }
            }
            else
            {
                if (CurrentCommand == null || CurrentCommand.Picks == null) return;
                
                CurrentCommand.Picks.Add(new Pick { TopologyID = topologyID });
            }
        }

        /// <summary>
        /// Replaces any construct in progress and switches the pick methods over to component-info
        /// mode. It has effect only inside a pick array, because SettingUpConstruct is read only
        /// when SettingUpComplexPick is true.
        /// </summary>
        public static void AddConstructRef(Int16 refType)
        {
            CurrentConstruct = new Construct(refType);
            SettingUpConstruct = true;
        }

        /// <summary>
        /// Wraps the finished construct in a pick and appends it to the current pick array, so the
        /// construct must have been opened inside BeginPickArray.
        /// </summary>
        public static void FinishConstructRef()
        {
            // If no pick array exists, this returns before clearing SettingUpConstruct, so later
            // picks keep going to component-info mode.
            if (CurrentPick == null || CurrentPick.PickArray == null) return;

            CurrentPick.PickArray.Add(new Pick { Construct = CurrentConstruct });

            // CurrentConstruct is not cleared here. The construct stays referenced by the pick
            // just added until the next AddConstructRef replaces it.
            SettingUpConstruct = false;
        }

        /// <summary>
        /// Starts a new component info that picks will collect into. Any component info still
        /// unfinished is dropped.
        /// </summary>
        public static void AddComponentInfo(Int16 pickType, Int16 pickSnap)
        {
            CurrentComponentInfo = new ComponentInfo(pickType, pickSnap);
        }

        /// <summary>
        /// Moves the component info into the current construct and clears it. A second call right
        /// after therefore adds a null entry.
        /// </summary>
        public static void FinishComponentInfo()
        {
            // Without a construct this returns early and CurrentComponentInfo keeps its picks.
            if (CurrentConstruct == null || CurrentConstruct.ComponentInfos == null) return;

            CurrentConstruct.ComponentInfos.Add(CurrentComponentInfo);
            CurrentComponentInfo = null;
        }

        /// <summary>
        /// Discards finished commands only. CurrentCommand and the pick and construct state are
        /// left as they are.
        /// </summary>
        public static void AbortCommands()
        {
            lstCommands.Clear();
        }

        #region Internal Data Creation Methods
        /// <summary>
        /// Creates a full modifier definition whose current Value starts equal to defaultValue,
        /// since defaultValue is passed for both the default and the value parameters.
        /// </summary>
        internal static void AddModifierDefinition(Int16 id, string name, uint type, string defaultValue, string[] supportedValues, bool? midaniaFilter)
        {
            if (CurrentCommand == null || CurrentCommand.Modifiers == null) return;

            CurrentCommand.Modifiers.Add((int)id, new Modifier(id, name, type, defaultValue, defaultValue, supportedValues, midaniaFilter));
        }

        /// <summary>
        /// Appends a pick holding only its type directly to the command, regardless of the pick
        /// array or construct flags.
        /// </summary>
        internal static void AddGenericPick(Int16 pickType)
        {
            if (CurrentCommand == null || CurrentCommand.Picks == null) return;

            CurrentCommand.Picks.Add(new Pick { PickType = pickType });
        }

        /// <summary>
        /// Opens a pick array that later pick calls fill. A pick array still open is replaced, and
        /// its picks are lost unless it was already finished.
        /// </summary>
        public static void BeginPickArray(Int16 pickType)
        {
            CurrentPick = new Pick { PickType = pickType, PickArray = new List<Pick>() };
            SettingUpComplexPick = true;
        }

        /// <summary>
        /// Appends the array pick to the command and leaves complex-pick mode.
        /// </summary>
        public static void FinishPickArray()
        {
            // With no current command this returns before the flag is cleared, so picks keep going
            // into CurrentPick.
            if (CurrentCommand == null || CurrentCommand.Picks == null) return;

            CurrentCommand.Picks.Add(CurrentPick);
            SettingUpComplexPick = false;
        }
        #endregion

        #region Serialization/Export and Deserialization/Import Methods
        /// <summary>
        /// Returns true after writing and clearing the list, and false on any exception. The list
        /// is kept in that case, so the save can be tried again.
        /// </summary>
        public static bool SaveJSONToFile(string fileName)
        {
            try
            {
                // The output goes next to the given file, with "_JSON.js" in place of the
                // extension. For example, "dir/job.pci" becomes "dir/job_JSON.js".
                string finalPath = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName) + "_JSON.js");
                // FileMode.Create overwrites an existing file of the same name.
                FileStream jsonFile = new FileStream(finalPath, FileMode.Create);
                StreamWriter jsonFileWriter = new StreamWriter(jsonFile);

                foreach (Command cmdToSerialize in lstCommands)
                {
                    // Each command becomes one single-line JSON object followed by an empty line,
                    // so records are separated by blank lines. Properties appear in their Order
                    // values and null optional members are omitted.
                    jsonFileWriter.WriteLine(JsonConvert.SerializeObject(cmdToSerialize));
                    jsonFileWriter.WriteLine("");
                }

                jsonFileWriter.Close();
                jsonFile.Close();

                // The list is cleared only after both streams are closed, so a failure while
                // writing leaves it intact.
                lstCommands.Clear();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Parses one command object. On any failure it prints "Exception" and returns an empty
        /// Command instead of null, so callers cannot tell a failure from an empty record.
        /// </summary>
        public static Command Deserialize(string commandJSON)
        {
            try
            {
                Command resultCommand = JsonConvert.DeserializeObject<Command>(commandJSON);
                return resultCommand;
            }
            catch (Exception)
            {   
                Console.WriteLine("Exception");
                return new Command();
			}
		}
        #endregion     
    }
    
    /// <summary>
    /// Its extra tool-selection settings have no JsonProperty attributes, so Json.NET writes them
    /// under their property names when an instance is serialized. The static InitCommand methods
    /// always create a plain Command, never this type.
    /// </summary>
    public class ToolchangeCommand : Command
    {
        public bool AutoCreateNonMidaniaTool { get; set; }

        public bool SearchToolkit { get; set; }
        public bool SearchMidania { get; set; }

        public bool AnyMaterial { get; set; }

        public bool ToolCollisionFilter { get; set; }
        public bool ToolCollisionFilterStock { get; set; }
        public bool ToolCollisionForceFirstPick { get; set; }
        public double ToolCollisionFilterSafetyOverrun { get; set; }
        public int ToolCollisionFilterSafetyOverrunUnits { get; set; }

        public bool UseCustomToolFilterTolerance { get; set; }
        public double ToolFilterTolerance { get; set; }

        /// <summary>
        /// Created empty by the constructor so callers can append sort columns directly.
        /// </summary>
        public List<SortColumn> SortColumns { get; set; }

        public ToolchangeCommand() : base()
        {
            SortColumns = new List<SortColumn>();
        }
    }

    /// <summary>
    /// Groups component infos under one reference type. Its instances are filled by
    /// FinishComponentInfo and attached to a pick by FinishConstructRef.
    /// </summary>
    public class Construct
    {
        [JsonProperty(Required=Required.Always, PropertyName="ReferenceType")]
        public Int16 ReferenceType { get; set; }
        [JsonProperty(Required=Required.Always, PropertyName="ComponentInfos")]
        public List<ComponentInfo> ComponentInfos { get; set; }

        public Construct(Int16 referenceType)
        {
            ReferenceType = referenceType;
            // Starting with an empty list lets FinishComponentInfo append without a null check
            // passing.
            ComponentInfos = new List<ComponentInfo>();
        }
    }

    /// <summary>
    /// A named value that can hold nested child attributes, forming a tree that serializes
    /// recursively.
    /// </summary>
    public class Attribute
    {
        [JsonProperty(Required=Required.Always, PropertyName="Name", Order=0)]
        public string Name { get; set; }
        [JsonProperty(Required=Required.Default, PropertyName="Value", Order=1, DefaultValueHandling=DefaultValueHandling.Ignore)]
        public object Value { get; set; }
        /// <summary>
        /// The constructor always creates this list, so an attribute with no children is written as
        /// an empty array rather than omitted.
        /// </summary>
        [JsonProperty(Required=Required.Default, PropertyName="Attributes", Order=2, DefaultValueHandling=DefaultValueHandling.Ignore)]
        public List<Attribute> Attributes { get; set; }

        public Attribute()
        {
            Attributes = new List<Attribute>();
        }

        /// <summary>
        /// Serializes the whole attribute tree, children included, in Order sequence: Name, Value,
        /// Attributes.
        /// </summary>
        public static string SerializeAttribute(Attribute attr)
        {
            return JsonConvert.SerializeObject(attr);
        }
    }

    /// <summary>
    /// Holds optional extra modifier data of two kinds. Either member may be null after
    /// deserialization when its JSON member is absent.
    /// </summary>
    public class ExMod
    {
        [JsonProperty(Required = Required.Default, PropertyName = "WireExMod")]
        public WireExMod WireData { get; set; }

        [JsonProperty(Required = Required.Default, PropertyName = "VmcExMod")]
        public VmcExMod VmcData { get; set; }
        
        #region Serialization/Export and Deserialization/Import Methods
        /// <summary>
        /// Never returns null on a parse failure: it prints a message and returns an ExMod with
        /// both members unset.
        /// </summary>
        public static ExMod Deserialize(string exmodsJSON)
        {
            try
            {
                ExMod resultExMod = JsonConvert.DeserializeObject<ExMod>(exmodsJSON);
                return resultExMod;
            }
            catch (Exception)
            {
                Console.WriteLine("Exception deserializing ExMod from JSON");
                return new ExMod();
            }
        }
        #endregion
    }

	/// <summary>
	/// A command modifier. The short constructor fills only ID, Value and Name. The long one also
	/// fills the type, default, supported values and filter flag used for definitions.
	/// </summary>
	public class Modifier 
    {
        [JsonProperty(Required = Required.Always, PropertyName = "ID")]
        public Int16 ID { get; set; }

        [JsonProperty(Required = Required.Always, PropertyName = "Name")]
        public string Name { get; set; }

        [JsonProperty(Required = Required.Always, PropertyName = "Value")]
        public string Value { get; set; }

        /// <summary>
        /// Nullable so that modifiers built with the short constructor omit "Type" from the JSON.
        /// Any value that is set, 0 included, is written.
        /// </summary>
        [JsonProperty(Required = Required.Default, PropertyName = "Type", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public uint? Type { get; set; }

        [JsonProperty(Required = Required.Default, PropertyName = "DefaultValue", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string DefaultValue { get; set; }

        [JsonProperty(Required = Required.Default, PropertyName = "SupportedValues", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string[] SupportedValues { get; set; }
        /// <summary>
        /// Not serialized. It is derived from SupportedValues on each read.
        /// </summary>
        [JsonIgnore]
        public string SupportedValuesECArray
        {
            get
            {
                // This joins the values with '^'. For example, ["A","B","C"] gives "A^B^C", and an
                // empty or unset array gives "".
                if(SupportedValues == null || SupportedValues.Length == 0) return "";

                string result = "";
                foreach (string supportedValue in SupportedValues)
                {
                    // Every value is followed by '^', so for ["A","B"] the loop builds "A^B^".
                    result += supportedValue + "^";
                }
                // Removes the final '^', turning "A^B^" into "A^B".
                if (!String.IsNullOrWhiteSpace(result)) result = result.Remove(result.Length - 1, 1);

                return result;
            }
        }

        [JsonProperty(Required = Required.Default, PropertyName = "MidaniaFilter", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool? MidaniaFilter { get; set; }
        [JsonIgnore]
        public bool bFilter
        {
            get
            {
                bool? filter = MidaniaFilter;
                // The result is true only when MidaniaFilter is set and true. A null value
                // counts as false.
                return filter.GetValueOrDefault() && filter.HasValue;
            }
        }

        public Modifier()
        {

        }

		/// <summary>
		/// The second parameter becomes Value and the third becomes Name, which is the order
		/// AddModifier relies on.
		/// </summary>
		public Modifier(Int16 id, string value, string name)
		{
			ID = id;
			Value = value;
			Name = name;
        }

        /// <summary>
        /// The value and defaultValue parameters are stored separately here, although
        /// AddModifierDefinition passes the same string for both.
        /// </summary>
        public Modifier(Int16 id, string name, uint type, string defaultValue, string value, string[] supportedValues, bool? midaniaFilter)
        {
            ID = id;
            Value = value;
            Name = name;
            Type = type;
            DefaultValue = defaultValue;
            SupportedValues = supportedValues;
            MidaniaFilter = midaniaFilter;
        }
	}
}
