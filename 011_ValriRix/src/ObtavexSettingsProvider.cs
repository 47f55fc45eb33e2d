using System.Collections.Specialized;
using System.Linq;
using System.Configuration;
using System.Xml;
using System.Reflection;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace ValriRix
{
    /// <summary>
    /// Keeps settings in one XML file in the user application folder, with one element per settings
    /// group under a Settings root, e.g. Settings/General/Units.
    /// </summary>
    public class ObtavexSettingsProvider : SettingsProvider
    {
        #region Constants
        private const string SETTINGSROOT = "Settings";        
        #endregion

        #region Class variables

        private XmlDocument m_SettingsXML;

        #endregion

        #region Private properties

        /// <summary>
        /// Build the settings document
        /// </summary>
        private XmlDocument SettingsXML
        {
            get
            {
                // Loaded once and cached. If loading throws, a document holding only the
                // declaration and the Settings root is used, and it is written out on the next
                // save.
                if (m_SettingsXML == null)
                {
                    m_SettingsXML = new XmlDocument();
                    try
                    {
                        m_SettingsXML.Load(Path.Combine(this.GetAppSettingsPath(), this.GetAppSettingsFilename()));
                    } 
                    catch 
                    {
                        XmlDeclaration Declaration;
                        //Create an XML declaration. 
                        Declaration = m_SettingsXML.CreateXmlDeclaration("1.0","utf-8",string.Empty);
                        
                        // Add the new node to the document.
                        m_SettingsXML.AppendChild( Declaration );

                        // Create the root element
                       XmlNode SettingsNode = m_SettingsXML.CreateNode(XmlNodeType.Element,SETTINGSROOT,"");
                       m_SettingsXML.AppendChild(SettingsNode);
                    }
                }
                return m_SettingsXML;
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Get the current ECAppData folder path
        /// </summary>
        private string GetECAppDataFolder()
        {
            return Configurations.GetUserApplicationFolder();            
        }

        /// <summary>
        /// Get the path to this app settings file
        /// </summary>
        private string GetAppSettingsPath()
        {
            return this.GetECAppDataFolder();
        }

        /// <summary>
        /// Get the current filename to store the settings
        /// </summary>
        private string GetAppSettingsFilename()
        {
                return "ObtavexWorkflow.settings";
        }
        
        /// <summary>
        /// Write setting value to XML
        /// </summary>
        /// <param name="propVal">The property value</param>
        private void SetValue(SettingsPropertyValue propVal, string SettingGroupName)
        {
            XmlElement MachineNode;
            try
            {
                // A group or setting name that is not a valid XPath step makes the lookup throw,
                // which is handled the same as a missing node.
                MachineNode = (XmlElement)SettingsXML.SelectSingleNode("Settings/" + SettingGroupName + "/" + propVal.Name);
            }
            catch
            {
                MachineNode = null;
            }

            if (MachineNode != null)    // If the node exists then just update the inner text, this will ignore any attributes tagged as this has been set.
            {
                MachineNode.InnerText = propVal.SerializedValue.ToString();
            }
            else                        // ...otherwise create a new Node.
            {
                MachineNode = SettingsXML.CreateElement(propVal.Name);
                MachineNode.InnerText = propVal.SerializedValue.ToString();

                // Check con if category node already exists
                if (SettingsXML.SelectSingleNode("Settings/" + SettingGroupName) == null)
                {
                    // Create category node
                    SettingsXML.SelectSingleNode(SETTINGSROOT).AppendChild(SettingsXML.CreateElement(SettingGroupName));
                }

                // Add machine node to general node
                SettingsXML.SelectSingleNode("Settings/" + SettingGroupName).AppendChild(MachineNode);
            }
        }

        /// <summary>
        /// Read value from XML
        /// </summary>
        /// <param name="setting">The setting property</param>
        /// <returns>The value</returns>
        private object GetValue(SettingsProperty setting, string SettingGroupName)
        {
            // Defaults to an empty string. A missing node throws on InnerText, and the catch
            // substitutes the setting's default when it has one.
            object Value ="";
            try
            {
                Value = SettingsXML.SelectSingleNode("Settings/" + SettingGroupName + "/" + setting.Name).InnerText;
            }
            catch
            {
                if (setting.DefaultValue != null)
                    Value = setting.DefaultValue;
            }
            return Value;
        }
        #endregion

        #region ISettingsProvider Implementation

        /// <summary>
        /// Loop through settings collection and return SettingsPropertyValueCollection
        /// </summary>
        /// <param name="context">The setting context</param>
        /// <param name="collection">The settings collection</param>
        /// <returns>The property value collection</returns>
        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            SettingsPropertyValueCollection valueCollection = new SettingsPropertyValueCollection();
            foreach (SettingsProperty setting in collection)
            {
                SettingsPropertyValue value = new SettingsPropertyValue(setting);
                // Marked not dirty because the value matches what is stored.
                value.IsDirty = false;
                // The group name from the context picks which child of Settings is read. If the
                // key is missing, the indexer returns null and ToString throws.
                value.SerializedValue = GetValue(setting,context["GroupName"].ToString());
                valueCollection.Add(value);
            }
            return valueCollection;
        }

        /// <summary>
        /// Loop through values collection and save individual setting
        /// </summary>
        /// <param name="context">The setting context</param>
        /// <param name="collection">The setting value collection</param>
        public override void SetPropertyValues(SettingsContext context,
            SettingsPropertyValueCollection collection)
        {
            // Every value in the collection is written, changed or not, then the whole file is
            // saved once.
            foreach (SettingsPropertyValue setting in collection)
            {
                SetValue(setting, context["GroupName"].ToString());
            }
            try
            {
                // Save errors are swallowed, so unsaved values live only in memory for this
                // process.
                SettingsXML.Save(Path.Combine(this.GetAppSettingsPath(), this.GetAppSettingsFilename()));
            }
            catch
            {
                //Catch some error trying to save this settings
            }
        }
        
        /// <summary>
        /// Provide the name of the application
        /// </summary>
        public override string ApplicationName
        {
            get
            {
                // Always the entry assembly name; assignments are ignored.
                return System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
            }
            set
            {
                // Do nothing
            }
        }

        /// <summary>
        /// Initialize the settings provider
        /// </summary>
        /// <param name="name">The name of the provider to initialise</param>
        /// <param name="config">A collection of the name/value pairs representing the provider-specific attributes specified in the configuration for this provider</param>
        public override void Initialize(string name, NameValueCollection config)
        {
            // The configured name is replaced by ApplicationName, so the provider is initialized
            // under the entry assembly's name.
            base.Initialize(ApplicationName, config);
        }
        #endregion
    }
}
