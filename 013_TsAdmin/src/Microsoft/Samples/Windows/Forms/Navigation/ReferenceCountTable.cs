/*
 * Counts references per object in a Hashtable, storing only positive counts, so an absent key
 * reads as zero.
 */
using System.Collections;

namespace Microsoft.Samples.Windows.Forms.Navigation
{
    /// <summary>
    /// Summary description for ReferenceCountTable.
    /// </summary>
    internal class ReferenceCountTable
    {
        Hashtable countTable = new Hashtable();

        public int this [object o]
        {
            get
            {
                if (!countTable.ContainsKey(o))
                    return 0;
                return (int)countTable[o];
            }
        }

        public void AddReference(object o)
        {
            countTable[o] = this[o] + 1;
        }

        public int RemoveReference(object o)
        {
            // Removing an object that was never added yields -1 and leaves no entry. The return
            // value is the count after removal, so a caller sees 0 when the last reference goes.
            int count = this[o] - 1;
            if (count > 0)
                countTable[o] = count;
            else
                countTable.Remove(o);
            return count;
        }
    }
}
