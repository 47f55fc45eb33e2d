/*
 * Two document kinds: Component is 0 and Drawing is 1.
 */
using System.ComponentModel;

namespace ValriRix
{
    public enum PartModelerDocumentType
    {
        Component,

        Drawing
    }
}
