/*
 * Defines a name/value pair with an editable flag, and a static method that builds a fixed set of
 * part properties from literal values instead of from any lookup. Every call returns new objects
 * with identical contents.
 */
using System.Collections.Generic;
using System.Linq;

namespace BackStage.Data
{
    /// <summary>
    /// Plain holder with no change notification, so a UI bound to it will not see later changes to
    /// Value or IsEditable.
    /// </summary>
    public class ObtavexPartProperty
    {
        /// <summary>
        /// Property name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Property value
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Indicates if the property is editable
        /// </summary>
        public bool IsEditable { get; set; }

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="name">Property name</param>
        /// <param name="value">Property value</param>
        /// <param name="isEditable">Indicates if the property is editable</param>
        public ObtavexPartProperty(string name, string value, bool isEditable)
        {
            // Values are stored as given, with no checks, so null or empty names and values are
            // accepted.
            Name = name;
            Value = value;
            IsEditable = isEditable;
        }

        /// <summary>
        /// Gets the Obtavex Part properties
        /// </summary>
        /// <returns>All Obtavex Part properties</returns>
        public static ObtavexPartProperty[] GetObtavexPartProperties()
        {
            // The list holds twenty entries and its order is kept in the returned array. The first
            // nine (version, server code, customer, material, units, code generator, computer and
            // login) are read-only. The last eleven, from Author through Comments, are editable.
            // Every value is a hard-coded literal, and several editable fields start empty.
            List<ObtavexPartProperty> items = new List<ObtavexPartProperty>()
            { 
                new ObtavexPartProperty("Saved In Version", "2013.10", false),
                new ObtavexPartProperty("Created In Version", "2013.10", false),
                new ObtavexPartProperty("ServerCode", "0000-0000-0000-0000", false),
                new ObtavexPartProperty("Customer Name", "Lantario Software", false),
                new ObtavexPartProperty("Material", "", false),
                new ObtavexPartProperty("Units", "mm", false),
                new ObtavexPartProperty("Code Generator", "", false),
                new ObtavexPartProperty("Computer Name", "JDOE", false),
                new ObtavexPartProperty("Login Name", "JDOE", false),
                new ObtavexPartProperty("Author", "Doe", true),
                new ObtavexPartProperty("Company", "", true),
                new ObtavexPartProperty("Department", "", true),
                new ObtavexPartProperty("Telephone", "", true),
                new ObtavexPartProperty("Discipline", "", true),
                new ObtavexPartProperty("Revision", "", true),
                new ObtavexPartProperty("Machine Tool", "", true),
                new ObtavexPartProperty("Machine Tool Control", "", true),
                new ObtavexPartProperty("Design Part File", "", true),
                new ObtavexPartProperty("Keywords", "", true),
                new ObtavexPartProperty("Comments", "", true)
            };
            // The array is new on each call and holds new objects, so a caller that edits Value on
            // one result does not affect what later calls return.
            return items.ToArray();
        }
    }
}
