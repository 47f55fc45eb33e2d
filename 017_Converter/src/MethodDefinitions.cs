namespace Converter
{
    /// <summary>
    /// One entry of the directive table: the name of the PCI2JSConverter handler that is called
    /// through reflection, and the names of the values handed to it, in its parameter order.
    /// </summary>
    internal class MethodDefinitions
    {
        public string MethodName { get; private set; }
        public string[] Params { get; private set; }

        public MethodDefinitions(string methodName, string[] parameters)
        {
            MethodName = methodName;
            Params = parameters;
        }
    }
}
