using System;

namespace ObtavexPluginFramework
{
    /// <summary>
    /// EC plugin interface name etc
    /// </summary>
    internal interface ObtavexEventInterface
    {
        /// <summary>
        /// name of plug in
        /// </summary>
        String Name
        {
            // Read by the host when an event plugin is created, so it must be available right
            // after construction.
            get ;
        }
    }
    /// <summary>
    /// plugin interface
    /// </summary>
    public interface ObtavexPluginInterface
    {
        /// <summary>
        /// name of plug in
        /// </summary>
        String Name
        {
            // Reached across a domain boundary, so implementers should return a plain string.
            get ;
        }

        /// <summary>
        /// start
        /// </summary>
        /// <returns></returns>
        bool Start ( ) ;
    }
}
