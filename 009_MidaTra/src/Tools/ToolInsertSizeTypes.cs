namespace MidaTra.Tools
{
    public partial class Tool
    {

        /// <summary>
        /// Defines an enumerated collection of insert size reference
        /// methods, e.g.: 
        /// Insert size represents an <c>EdgeLength</c> or an <c>InscribedCircle</c>.
        /// </summary>
        public enum InsertSizeStoredIds
        {
            /// <summary>
            /// EdgeLength makes InscribedCircle scale InsertSize; InscribedCircle uses it
            /// unchanged.
            /// </summary>
            EdgeLength = 0,
            InscribedCircle = 1
        }
    }
}
