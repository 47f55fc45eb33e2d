/*
 * Holds one block rule: an integer ID, a text description, and optional lower and upper size
 * bounds kept separately for metric and imperial units, where null leaves that bound unset.
 */
using System;

namespace MidaTra.Blocks
{
    public class BlockRule
    {
        private Int32 _ID;
        public Int32 ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private String _Description = "";
        public String Description
        {
            // Null, empty or whitespace-only text is read back as an empty string, so callers
            // never receive null, while the stored value itself is left unchanged.
            get
            {
                if (String.IsNullOrWhiteSpace(this._Description))
                    return "";
                else
                    return this._Description;
            }
            set { this._Description = value; }
        }

        private Double? _MinSizeMetric = null;
        public Double? MinSizeMetric
        {
            get { return _MinSizeMetric; }
            set { _MinSizeMetric = value; }
        }

        private Double? _MaxSizeMetric = null;
        public Double? MaxSizeMetric
        {
            get { return _MaxSizeMetric; }
            set { _MaxSizeMetric = value; }
        }

        private Double? _MinSizeImperial = null;
        public Double? MinSizeImperial
        {
            get { return _MinSizeImperial; }
            set { _MinSizeImperial = value; }
        }

        private Double? _MaxSizeImperial = null;
        public Double? MaxSizeImperial
        {
            get { return _MaxSizeImperial; }
            set { _MaxSizeImperial = value; }
        }
    }
}
