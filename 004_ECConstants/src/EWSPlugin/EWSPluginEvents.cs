using ObtavexPluginFramework;

namespace EWSPlugin
{
    /// <summary>
    /// The EWS plug-in's event plug-in; its name is the one the PDI wrapper registers with the host.
    /// </summary>
    public class EWSPluginEvents : ObtavexEvents
    {
        public static string GetName()
        {
            return "EWSPluginEvents";
        }

        public override string Name
        {
            get { return GetName(); }
        }
    }
}
