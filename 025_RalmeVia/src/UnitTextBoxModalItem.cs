/*
 * Serializable description and unit pair that can order a list of its own kind by measured size in
 * millimetres via ValriRix.Measure.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ValriRix;

namespace RalmeVia
{
    [DataContract]
    public class UnitTextBoxModalItem : IComparer<UnitTextBoxModalItem>
    {
        [DataMember]
        public string Description = "";
        [DataMember]
        public string Unit = "";

        public override string ToString()
        {
            return this.Description + this.Unit;
        }

        public ValriRix.Measure GetMeasure()
        {
            return new ValriRix.Measure()
            {
                Description = this.Description,
                Unit = this.Unit
            };
        }

        /// <summary>
        /// Rounds the millimetre difference to an int, so items under half a millimetre apart
        /// compare as equal: 10.3 mm against 10 mm gives 0.
        /// </summary>
        public int Compare(UnitTextBoxModalItem x, UnitTextBoxModalItem y)
        {
            return Convert.ToInt32(x.GetMeasure().ValueInMillimetres - y.GetMeasure().ValueInMillimetres);
        }
    }
}
