/*
 * Hands out one instance per Type. The instance is created with the type's parameterless
 * constructor through Activator on first request and reused on every later request.
 */
using System;
using System.Collections;

namespace Microsoft.Samples.Windows.Forms.Navigation
{
    /// <summary>
    /// Summary description for TypeInstanceCache.
    /// </summary>
    internal class TypeInstanceCache
    {
        Hashtable cache = new Hashtable();

        public object GetInstanceOfType(Type type)
        {
            object instance = cache[type];
            // A missing key and a stored null both read as null here, so either case triggers
            // creation.
            if (instance == null)
            {
                instance = Activator.CreateInstance(type);
                cache[type] = instance;
            }
            return instance;
        }
    }
}
