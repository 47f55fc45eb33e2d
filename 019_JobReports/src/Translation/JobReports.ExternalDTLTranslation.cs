/*
 * A read-only pair of string keys, a class key and a resource key, fixed once through an internal
 * constructor and exposed only through getters with no setters.
 */
using System;
namespace JobReports.Translation
{
    public class ExternalResourceExpressionFields
    {
        private string m_classKey;
        private string m_resourceKey;

        internal ExternalResourceExpressionFields(string classKey, string resourceKey)
        {
            m_classKey = classKey;
            m_resourceKey = resourceKey;
        }

        public string ClassKey
        {
            get { return m_classKey; }
        }

        public String ResourceKey
        {
            get { return m_resourceKey;}
        }
    }
}
