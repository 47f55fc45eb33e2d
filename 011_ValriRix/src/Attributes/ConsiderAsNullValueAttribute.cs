using System;
using System.Reflection;

namespace ValriRix.Attributes
{
    /// <summary>
    /// Marks the property value that IsNullValue treats like null, for example 0 on an int
    /// property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class ConsiderAsNullValueAttribute: Attribute
    {
        public object Value { get; set; }

        public ConsiderAsNullValueAttribute(object Value)
        {
            this.Value = Value;
        }

        /// <summary>
        /// Returns true or false wether the given property is defined to be considered as Null
        /// (including string type with string.empty values asuming)
        /// </summary>
        /// <param name="Object"></param>
        /// <param name="PropertyName"></param>
        /// <param name="ConsiderEmptyAsNullForStringTypes">If true string.Empty property value is also considered as a null value</param>
        /// <returns></returns>
        public static bool IsNullValue(object Object, string PropertyName, bool ConsiderEmptyAsNullForStringTypes = true)
        {
            // Both arguments are required, and a property that does not exist throws instead of
            // returning false.
            if (Object == null)
                throw new ArgumentNullException("Object");
            if (string.IsNullOrEmpty(PropertyName))
                throw new ArgumentNullException("PropertyName");

            PropertyInfo p = Object.GetType().GetProperty(PropertyName);

            if (p == null)
                throw new Exception(string.Format("There's no {0} property in the {1} object", PropertyName, Object.GetType().FullName));

            // Only the first attribute is used; AllowMultiple is false, so a property carries at
            // most one.
            ConsiderAsNullValueAttribute[] attributes = (ConsiderAsNullValueAttribute[])p.GetCustomAttributes(typeof(ConsiderAsNullValueAttribute), true);

            //If there's no attribute defining what should be considered as a null value return the default evaluation
            if (attributes == null || attributes.Length == 0)
                if (ConsiderEmptyAsNullForStringTypes && p.PropertyType.FullName == typeof(string).FullName)
                    return p.GetValue(Object, null) == null || string.IsNullOrEmpty(p.GetValue(Object, null).ToString());
                else
                    return p.GetValue(Object, null) == null;

            // Compared with Equals, so the attribute value must have the property's type; an int 0
            // does not equal a long 0. When the attribute is present, the empty-string flag is
            // ignored.
            return p.GetValue(Object, null) == null || p.GetValue(Object, null).Equals(attributes[0].Value);
        }
    }
}
