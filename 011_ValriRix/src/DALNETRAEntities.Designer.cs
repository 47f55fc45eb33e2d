using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace ValriRix
{
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class DALNETRAEntities : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new DALNETRAEntities object using the connection string found in the 'DALNETRAEntities' section of the application configuration file.
        /// </summary>
        public DALNETRAEntities() : base("name=DALNETRAEntities", "DALNETRAEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new DALNETRAEntities object.
        /// </summary>
        public DALNETRAEntities(string connectionString) : base(connectionString, "DALNETRAEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new DALNETRAEntities object.
        /// </summary>
        public DALNETRAEntities(EntityConnection connection) : base(connection, "DALNETRAEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        #endregion

        #region ObjectSet Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_BLOCK> TS_BLOCK
        {
            get
            {
                if ((_TS_BLOCK == null))
                {
                    _TS_BLOCK = base.CreateObjectSet<TS_BLOCK>("TS_BLOCK");
                }
                return _TS_BLOCK;
            }
        }
        private ObjectSet<TS_BLOCK> _TS_BLOCK;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_BLOCK_ASSIGNMENT> TS_BLOCK_ASSIGNMENT
        {
            get
            {
                if ((_TS_BLOCK_ASSIGNMENT == null))
                {
                    _TS_BLOCK_ASSIGNMENT = base.CreateObjectSet<TS_BLOCK_ASSIGNMENT>("TS_BLOCK_ASSIGNMENT");
                }
                return _TS_BLOCK_ASSIGNMENT;
            }
        }
        private ObjectSet<TS_BLOCK_ASSIGNMENT> _TS_BLOCK_ASSIGNMENT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_BLOCK_RULE> TS_BLOCK_RULE
        {
            get
            {
                if ((_TS_BLOCK_RULE == null))
                {
                    _TS_BLOCK_RULE = base.CreateObjectSet<TS_BLOCK_RULE>("TS_BLOCK_RULE");
                }
                return _TS_BLOCK_RULE;
            }
        }
        private ObjectSet<TS_BLOCK_RULE> _TS_BLOCK_RULE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_BLOCK_TOOL_MATCH> TS_BLOCK_TOOL_MATCH
        {
            get
            {
                if ((_TS_BLOCK_TOOL_MATCH == null))
                {
                    _TS_BLOCK_TOOL_MATCH = base.CreateObjectSet<TS_BLOCK_TOOL_MATCH>("TS_BLOCK_TOOL_MATCH");
                }
                return _TS_BLOCK_TOOL_MATCH;
            }
        }
        private ObjectSet<TS_BLOCK_TOOL_MATCH> _TS_BLOCK_TOOL_MATCH;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_CONFIG> TS_CONFIG
        {
            get
            {
                if ((_TS_CONFIG == null))
                {
                    _TS_CONFIG = base.CreateObjectSet<TS_CONFIG>("TS_CONFIG");
                }
                return _TS_CONFIG;
            }
        }
        private ObjectSet<TS_CONFIG> _TS_CONFIG;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_CONFIG_COLUMNS> TS_CONFIG_COLUMNS
        {
            get
            {
                if ((_TS_CONFIG_COLUMNS == null))
                {
                    _TS_CONFIG_COLUMNS = base.CreateObjectSet<TS_CONFIG_COLUMNS>("TS_CONFIG_COLUMNS");
                }
                return _TS_CONFIG_COLUMNS;
            }
        }
        private ObjectSet<TS_CONFIG_COLUMNS> _TS_CONFIG_COLUMNS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_FIXTURES_CHUCKS> TS_FIXTURES_CHUCKS
        {
            get
            {
                if ((_TS_FIXTURES_CHUCKS == null))
                {
                    _TS_FIXTURES_CHUCKS = base.CreateObjectSet<TS_FIXTURES_CHUCKS>("TS_FIXTURES_CHUCKS");
                }
                return _TS_FIXTURES_CHUCKS;
            }
        }
        private ObjectSet<TS_FIXTURES_CHUCKS> _TS_FIXTURES_CHUCKS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_FIXTURES_CUSTOM> TS_FIXTURES_CUSTOM
        {
            get
            {
                if ((_TS_FIXTURES_CUSTOM == null))
                {
                    _TS_FIXTURES_CUSTOM = base.CreateObjectSet<TS_FIXTURES_CUSTOM>("TS_FIXTURES_CUSTOM");
                }
                return _TS_FIXTURES_CUSTOM;
            }
        }
        private ObjectSet<TS_FIXTURES_CUSTOM> _TS_FIXTURES_CUSTOM;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_FIXTURES_VICES> TS_FIXTURES_VICES
        {
            get
            {
                if ((_TS_FIXTURES_VICES == null))
                {
                    _TS_FIXTURES_VICES = base.CreateObjectSet<TS_FIXTURES_VICES>("TS_FIXTURES_VICES");
                }
                return _TS_FIXTURES_VICES;
            }
        }
        private ObjectSet<TS_FIXTURES_VICES> _TS_FIXTURES_VICES;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_FIXTURES_VICES_JAWS> TS_FIXTURES_VICES_JAWS
        {
            get
            {
                if ((_TS_FIXTURES_VICES_JAWS == null))
                {
                    _TS_FIXTURES_VICES_JAWS = base.CreateObjectSet<TS_FIXTURES_VICES_JAWS>("TS_FIXTURES_VICES_JAWS");
                }
                return _TS_FIXTURES_VICES_JAWS;
            }
        }
        private ObjectSet<TS_FIXTURES_VICES_JAWS> _TS_FIXTURES_VICES_JAWS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_HARDNESS> TS_HARDNESS
        {
            get
            {
                if ((_TS_HARDNESS == null))
                {
                    _TS_HARDNESS = base.CreateObjectSet<TS_HARDNESS>("TS_HARDNESS");
                }
                return _TS_HARDNESS;
            }
        }
        private ObjectSet<TS_HARDNESS> _TS_HARDNESS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_HOLDER> TS_HOLDER
        {
            get
            {
                if ((_TS_HOLDER == null))
                {
                    _TS_HOLDER = base.CreateObjectSet<TS_HOLDER>("TS_HOLDER");
                }
                return _TS_HOLDER;
            }
        }
        private ObjectSet<TS_HOLDER> _TS_HOLDER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_HOLDER_ASSIGNMENT> TS_HOLDER_ASSIGNMENT
        {
            get
            {
                if ((_TS_HOLDER_ASSIGNMENT == null))
                {
                    _TS_HOLDER_ASSIGNMENT = base.CreateObjectSet<TS_HOLDER_ASSIGNMENT>("TS_HOLDER_ASSIGNMENT");
                }
                return _TS_HOLDER_ASSIGNMENT;
            }
        }
        private ObjectSet<TS_HOLDER_ASSIGNMENT> _TS_HOLDER_ASSIGNMENT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_HOLDER_RULE> TS_HOLDER_RULE
        {
            get
            {
                if ((_TS_HOLDER_RULE == null))
                {
                    _TS_HOLDER_RULE = base.CreateObjectSet<TS_HOLDER_RULE>("TS_HOLDER_RULE");
                }
                return _TS_HOLDER_RULE;
            }
        }
        private ObjectSet<TS_HOLDER_RULE> _TS_HOLDER_RULE;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_HOLDER_TOOL_MATCH> TS_HOLDER_TOOL_MATCH
        {
            get
            {
                if ((_TS_HOLDER_TOOL_MATCH == null))
                {
                    _TS_HOLDER_TOOL_MATCH = base.CreateObjectSet<TS_HOLDER_TOOL_MATCH>("TS_HOLDER_TOOL_MATCH");
                }
                return _TS_HOLDER_TOOL_MATCH;
            }
        }
        private ObjectSet<TS_HOLDER_TOOL_MATCH> _TS_HOLDER_TOOL_MATCH;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_INSERT> TS_INSERT
        {
            get
            {
                if ((_TS_INSERT == null))
                {
                    _TS_INSERT = base.CreateObjectSet<TS_INSERT>("TS_INSERT");
                }
                return _TS_INSERT;
            }
        }
        private ObjectSet<TS_INSERT> _TS_INSERT;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_INSERT_CUT_DATA> TS_INSERT_CUT_DATA
        {
            get
            {
                if ((_TS_INSERT_CUT_DATA == null))
                {
                    _TS_INSERT_CUT_DATA = base.CreateObjectSet<TS_INSERT_CUT_DATA>("TS_INSERT_CUT_DATA");
                }
                return _TS_INSERT_CUT_DATA;
            }
        }
        private ObjectSet<TS_INSERT_CUT_DATA> _TS_INSERT_CUT_DATA;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_JOB> TS_JOB
        {
            get
            {
                if ((_TS_JOB == null))
                {
                    _TS_JOB = base.CreateObjectSet<TS_JOB>("TS_JOB");
                }
                return _TS_JOB;
            }
        }
        private ObjectSet<TS_JOB> _TS_JOB;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_JOB_DESC> TS_JOB_DESC
        {
            get
            {
                if ((_TS_JOB_DESC == null))
                {
                    _TS_JOB_DESC = base.CreateObjectSet<TS_JOB_DESC>("TS_JOB_DESC");
                }
                return _TS_JOB_DESC;
            }
        }
        private ObjectSet<TS_JOB_DESC> _TS_JOB_DESC;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_JOB_IMAGES> TS_JOB_IMAGES
        {
            get
            {
                if ((_TS_JOB_IMAGES == null))
                {
                    _TS_JOB_IMAGES = base.CreateObjectSet<TS_JOB_IMAGES>("TS_JOB_IMAGES");
                }
                return _TS_JOB_IMAGES;
            }
        }
        private ObjectSet<TS_JOB_IMAGES> _TS_JOB_IMAGES;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_JOB_INSTRUCTION> TS_JOB_INSTRUCTION
        {
            get
            {
                if ((_TS_JOB_INSTRUCTION == null))
                {
                    _TS_JOB_INSTRUCTION = base.CreateObjectSet<TS_JOB_INSTRUCTION>("TS_JOB_INSTRUCTION");
                }
                return _TS_JOB_INSTRUCTION;
            }
        }
        private ObjectSet<TS_JOB_INSTRUCTION> _TS_JOB_INSTRUCTION;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_MACHINES> TS_MACHINES
        {
            get
            {
                if ((_TS_MACHINES == null))
                {
                    _TS_MACHINES = base.CreateObjectSet<TS_MACHINES>("TS_MACHINES");
                }
                return _TS_MACHINES;
            }
        }
        private ObjectSet<TS_MACHINES> _TS_MACHINES;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_MATERIAL> TS_MATERIAL
        {
            get
            {
                if ((_TS_MATERIAL == null))
                {
                    _TS_MATERIAL = base.CreateObjectSet<TS_MATERIAL>("TS_MATERIAL");
                }
                return _TS_MATERIAL;
            }
        }
        private ObjectSet<TS_MATERIAL> _TS_MATERIAL;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_MATERIAL_STD> TS_MATERIAL_STD
        {
            get
            {
                if ((_TS_MATERIAL_STD == null))
                {
                    _TS_MATERIAL_STD = base.CreateObjectSet<TS_MATERIAL_STD>("TS_MATERIAL_STD");
                }
                return _TS_MATERIAL_STD;
            }
        }
        private ObjectSet<TS_MATERIAL_STD> _TS_MATERIAL_STD;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_MESSAGES> TS_MESSAGES
        {
            get
            {
                if ((_TS_MESSAGES == null))
                {
                    _TS_MESSAGES = base.CreateObjectSet<TS_MESSAGES>("TS_MESSAGES");
                }
                return _TS_MESSAGES;
            }
        }
        private ObjectSet<TS_MESSAGES> _TS_MESSAGES;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_MOUNTING> TS_MOUNTING
        {
            get
            {
                if ((_TS_MOUNTING == null))
                {
                    _TS_MOUNTING = base.CreateObjectSet<TS_MOUNTING>("TS_MOUNTING");
                }
                return _TS_MOUNTING;
            }
        }
        private ObjectSet<TS_MOUNTING> _TS_MOUNTING;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_SCHEMA_VERSION> TS_SCHEMA_VERSION
        {
            get
            {
                if ((_TS_SCHEMA_VERSION == null))
                {
                    _TS_SCHEMA_VERSION = base.CreateObjectSet<TS_SCHEMA_VERSION>("TS_SCHEMA_VERSION");
                }
                return _TS_SCHEMA_VERSION;
            }
        }
        private ObjectSet<TS_SCHEMA_VERSION> _TS_SCHEMA_VERSION;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_STOCKS> TS_STOCKS
        {
            get
            {
                if ((_TS_STOCKS == null))
                {
                    _TS_STOCKS = base.CreateObjectSet<TS_STOCKS>("TS_STOCKS");
                }
                return _TS_STOCKS;
            }
        }
        private ObjectSet<TS_STOCKS> _TS_STOCKS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_TOOL> TS_TOOL
        {
            get
            {
                if ((_TS_TOOL == null))
                {
                    _TS_TOOL = base.CreateObjectSet<TS_TOOL>("TS_TOOL");
                }
                return _TS_TOOL;
            }
        }
        private ObjectSet<TS_TOOL> _TS_TOOL;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_TOOL_CUT_DATA> TS_TOOL_CUT_DATA
        {
            get
            {
                if ((_TS_TOOL_CUT_DATA == null))
                {
                    _TS_TOOL_CUT_DATA = base.CreateObjectSet<TS_TOOL_CUT_DATA>("TS_TOOL_CUT_DATA");
                }
                return _TS_TOOL_CUT_DATA;
            }
        }
        private ObjectSet<TS_TOOL_CUT_DATA> _TS_TOOL_CUT_DATA;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TS_TOOL_RBM_VIEW> TS_TOOL_RBM_VIEW
        {
            get
            {
                if ((_TS_TOOL_RBM_VIEW == null))
                {
                    _TS_TOOL_RBM_VIEW = base.CreateObjectSet<TS_TOOL_RBM_VIEW>("TS_TOOL_RBM_VIEW");
                }
                return _TS_TOOL_RBM_VIEW;
            }
        }
        private ObjectSet<TS_TOOL_RBM_VIEW> _TS_TOOL_RBM_VIEW;

        #endregion

        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_BLOCK EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_BLOCK(TS_BLOCK tS_BLOCK)
        {
            base.AddObject("TS_BLOCK", tS_BLOCK);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_BLOCK_ASSIGNMENT EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_BLOCK_ASSIGNMENT(TS_BLOCK_ASSIGNMENT tS_BLOCK_ASSIGNMENT)
        {
            base.AddObject("TS_BLOCK_ASSIGNMENT", tS_BLOCK_ASSIGNMENT);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_BLOCK_RULE EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_BLOCK_RULE(TS_BLOCK_RULE tS_BLOCK_RULE)
        {
            base.AddObject("TS_BLOCK_RULE", tS_BLOCK_RULE);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_BLOCK_TOOL_MATCH EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_BLOCK_TOOL_MATCH(TS_BLOCK_TOOL_MATCH tS_BLOCK_TOOL_MATCH)
        {
            base.AddObject("TS_BLOCK_TOOL_MATCH", tS_BLOCK_TOOL_MATCH);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_CONFIG EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_CONFIG(TS_CONFIG tS_CONFIG)
        {
            base.AddObject("TS_CONFIG", tS_CONFIG);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_CONFIG_COLUMNS EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_CONFIG_COLUMNS(TS_CONFIG_COLUMNS tS_CONFIG_COLUMNS)
        {
            base.AddObject("TS_CONFIG_COLUMNS", tS_CONFIG_COLUMNS);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_FIXTURES_CHUCKS EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_FIXTURES_CHUCKS(TS_FIXTURES_CHUCKS tS_FIXTURES_CHUCKS)
        {
            base.AddObject("TS_FIXTURES_CHUCKS", tS_FIXTURES_CHUCKS);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_FIXTURES_CUSTOM EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_FIXTURES_CUSTOM(TS_FIXTURES_CUSTOM tS_FIXTURES_CUSTOM)
        {
            base.AddObject("TS_FIXTURES_CUSTOM", tS_FIXTURES_CUSTOM);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_FIXTURES_VICES EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_FIXTURES_VICES(TS_FIXTURES_VICES tS_FIXTURES_VICES)
        {
            base.AddObject("TS_FIXTURES_VICES", tS_FIXTURES_VICES);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_FIXTURES_VICES_JAWS EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_FIXTURES_VICES_JAWS(TS_FIXTURES_VICES_JAWS tS_FIXTURES_VICES_JAWS)
        {
            base.AddObject("TS_FIXTURES_VICES_JAWS", tS_FIXTURES_VICES_JAWS);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_HARDNESS EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_HARDNESS(TS_HARDNESS tS_HARDNESS)
        {
            base.AddObject("TS_HARDNESS", tS_HARDNESS);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_HOLDER EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_HOLDER(TS_HOLDER tS_HOLDER)
        {
            base.AddObject("TS_HOLDER", tS_HOLDER);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_HOLDER_ASSIGNMENT EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_HOLDER_ASSIGNMENT(TS_HOLDER_ASSIGNMENT tS_HOLDER_ASSIGNMENT)
        {
            base.AddObject("TS_HOLDER_ASSIGNMENT", tS_HOLDER_ASSIGNMENT);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_HOLDER_RULE EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_HOLDER_RULE(TS_HOLDER_RULE tS_HOLDER_RULE)
        {
            base.AddObject("TS_HOLDER_RULE", tS_HOLDER_RULE);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_HOLDER_TOOL_MATCH EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_HOLDER_TOOL_MATCH(TS_HOLDER_TOOL_MATCH tS_HOLDER_TOOL_MATCH)
        {
            base.AddObject("TS_HOLDER_TOOL_MATCH", tS_HOLDER_TOOL_MATCH);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_INSERT EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_INSERT(TS_INSERT tS_INSERT)
        {
            base.AddObject("TS_INSERT", tS_INSERT);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_INSERT_CUT_DATA EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_INSERT_CUT_DATA(TS_INSERT_CUT_DATA tS_INSERT_CUT_DATA)
        {
            base.AddObject("TS_INSERT_CUT_DATA", tS_INSERT_CUT_DATA);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_JOB EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_JOB(TS_JOB tS_JOB)
        {
            base.AddObject("TS_JOB", tS_JOB);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_JOB_DESC EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_JOB_DESC(TS_JOB_DESC tS_JOB_DESC)
        {
            base.AddObject("TS_JOB_DESC", tS_JOB_DESC);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_JOB_IMAGES EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_JOB_IMAGES(TS_JOB_IMAGES tS_JOB_IMAGES)
        {
            base.AddObject("TS_JOB_IMAGES", tS_JOB_IMAGES);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_JOB_INSTRUCTION EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_JOB_INSTRUCTION(TS_JOB_INSTRUCTION tS_JOB_INSTRUCTION)
        {
            base.AddObject("TS_JOB_INSTRUCTION", tS_JOB_INSTRUCTION);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_MACHINES EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_MACHINES(TS_MACHINES tS_MACHINES)
        {
            base.AddObject("TS_MACHINES", tS_MACHINES);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_MATERIAL EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_MATERIAL(TS_MATERIAL tS_MATERIAL)
        {
            base.AddObject("TS_MATERIAL", tS_MATERIAL);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_MATERIAL_STD EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_MATERIAL_STD(TS_MATERIAL_STD tS_MATERIAL_STD)
        {
            base.AddObject("TS_MATERIAL_STD", tS_MATERIAL_STD);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_MESSAGES EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_MESSAGES(TS_MESSAGES tS_MESSAGES)
        {
            base.AddObject("TS_MESSAGES", tS_MESSAGES);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_MOUNTING EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_MOUNTING(TS_MOUNTING tS_MOUNTING)
        {
            base.AddObject("TS_MOUNTING", tS_MOUNTING);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_SCHEMA_VERSION EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_SCHEMA_VERSION(TS_SCHEMA_VERSION tS_SCHEMA_VERSION)
        {
            base.AddObject("TS_SCHEMA_VERSION", tS_SCHEMA_VERSION);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_STOCKS EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_STOCKS(TS_STOCKS tS_STOCKS)
        {
            base.AddObject("TS_STOCKS", tS_STOCKS);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_TOOL EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_TOOL(TS_TOOL tS_TOOL)
        {
            base.AddObject("TS_TOOL", tS_TOOL);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_TOOL_CUT_DATA EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_TOOL_CUT_DATA(TS_TOOL_CUT_DATA tS_TOOL_CUT_DATA)
        {
            base.AddObject("TS_TOOL_CUT_DATA", tS_TOOL_CUT_DATA);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TS_TOOL_RBM_VIEW EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTS_TOOL_RBM_VIEW(TS_TOOL_RBM_VIEW tS_TOOL_RBM_VIEW)
        {
            base.AddObject("TS_TOOL_RBM_VIEW", tS_TOOL_RBM_VIEW);
        }

        #endregion
    }
    

    #endregion
    
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DALNETRAModel", Name="TS_BLOCK")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class TS_BLOCK : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new TS_BLOCK object.
        /// </summary>
        /// <param name="bL_BLOCK_ID">Initial value of the BL_BLOCK_ID property.</param>
        /// <param name="bL_TURRET_TYPE">Initial value of the BL_TURRET_TYPE property.</param>
        /// <param name="bL_GRAPHIC_FILE">Initial value of the BL_GRAPHIC_FILE property.</param>
        public static TS_BLOCK CreateTS_BLOCK(global::System.Int32 bL_BLOCK_ID, global::System.String bL_TURRET_TYPE, global::System.String bL_GRAPHIC_FILE)
        {
            TS_BLOCK tS_BLOCK = new TS_BLOCK();
            tS_BLOCK.BL_BLOCK_ID = bL_BLOCK_ID;
            tS_BLOCK.BL_TURRET_TYPE = bL_TURRET_TYPE;
            tS_BLOCK.BL_GRAPHIC_FILE = bL_GRAPHIC_FILE;
            return tS_BLOCK;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 BL_BLOCK_ID
        {
            get
            {
                return _BL_BLOCK_ID;
            }
            set
            {
                if (_BL_BLOCK_ID != value)
                {
                    OnBL_BLOCK_IDChanging(value);
                    ReportPropertyChanging("BL_BLOCK_ID");
                    _BL_BLOCK_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BL_BLOCK_ID");
                    OnBL_BLOCK_IDChanged();
                }
            }
        }
        private global::System.Int32 _BL_BLOCK_ID;
        partial void OnBL_BLOCK_IDChanging(global::System.Int32 value);
        partial void OnBL_BLOCK_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String BL_TURRET_TYPE
        {
            get
            {
                return _BL_TURRET_TYPE;
            }
            set
            {
                OnBL_TURRET_TYPEChanging(value);
                ReportPropertyChanging("BL_TURRET_TYPE");
                _BL_TURRET_TYPE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("BL_TURRET_TYPE");
                OnBL_TURRET_TYPEChanged();
            }
        }
        private global::System.String _BL_TURRET_TYPE;
        partial void OnBL_TURRET_TYPEChanging(global::System.String value);
        partial void OnBL_TURRET_TYPEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String BL_GRAPHIC_FILE
        {
            get
            {
                return _BL_GRAPHIC_FILE;
            }
            set
            {
                OnBL_GRAPHIC_FILEChanging(value);
                ReportPropertyChanging("BL_GRAPHIC_FILE");
                _BL_GRAPHIC_FILE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("BL_GRAPHIC_FILE");
                OnBL_GRAPHIC_FILEChanged();
            }
        }
        private global::System.String _BL_GRAPHIC_FILE;
        partial void OnBL_GRAPHIC_FILEChanging(global::System.String value);
        partial void OnBL_GRAPHIC_FILEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> BL_REACH_X
        {
            get
            {
                return _BL_REACH_X;
            }
            set
            {
                OnBL_REACH_XChanging(value);
                ReportPropertyChanging("BL_REACH_X");
                _BL_REACH_X = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BL_REACH_X");
                OnBL_REACH_XChanged();
            }
        }
        private Nullable<global::System.Double> _BL_REACH_X;
        partial void OnBL_REACH_XChanging(Nullable<global::System.Double> value);
        partial void OnBL_REACH_XChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> BL_REACH_Z
        {
            get
            {
                return _BL_REACH_Z;
            }
            set
            {
                OnBL_REACH_ZChanging(value);
                ReportPropertyChanging("BL_REACH_Z");
                _BL_REACH_Z = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BL_REACH_Z");
                OnBL_REACH_ZChanged();
            }
        }
        private Nullable<global::System.Double> _BL_REACH_Z;
        partial void OnBL_REACH_ZChanging(Nullable<global::System.Double> value);
        partial void OnBL_REACH_ZChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> BL_FACE_X
        {
            get
            {
                return _BL_FACE_X;
            }
            set
            {
                OnBL_FACE_XChanging(value);
                ReportPropertyChanging("BL_FACE_X");
                _BL_FACE_X = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BL_FACE_X");
                OnBL_FACE_XChanged();
            }
        }
        private Nullable<global::System.Double> _BL_FACE_X;
        partial void OnBL_FACE_XChanging(Nullable<global::System.Double> value);
        partial void OnBL_FACE_XChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> BL_FACE_Z
        {
            get
            {
                return _BL_FACE_Z;
            }
            set
            {
                OnBL_FACE_ZChanging(value);
                ReportPropertyChanging("BL_FACE_Z");
                _BL_FACE_Z = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BL_FACE_Z");
                OnBL_FACE_ZChanged();
            }
        }
        private Nullable<global::System.Double> _BL_FACE_Z;
        partial void OnBL_FACE_ZChanging(Nullable<global::System.Double> value);
        partial void OnBL_FACE_ZChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> BL_CREATED
        {
            get
            {
                return _BL_CREATED;
            }
            set
            {
                OnBL_CREATEDChanging(value);
                ReportPropertyChanging("BL_CREATED");
                _BL_CREATED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BL_CREATED");
                OnBL_CREATEDChanged();
            }
        }
        private Nullable<global::System.DateTime> _BL_CREATED;
        partial void OnBL_CREATEDChanging(Nullable<global::System.DateTime> value);
        partial void OnBL_CREATEDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> BL_MODIFIED
        {
            get
            {
                return _BL_MODIFIED;
            }
            set
            {
                OnBL_MODIFIEDChanging(value);
                ReportPropertyChanging("BL_MODIFIED");
                _BL_MODIFIED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BL_MODIFIED");
                OnBL_MODIFIEDChanged();
            }
        }
        private Nullable<global::System.DateTime> _BL_MODIFIED;
        partial void OnBL_MODIFIEDChanging(Nullable<global::System.DateTime> value);
        partial void OnBL_MODIFIEDChanged();

        #endregion

    
    }
    

    #endregion

    
}
