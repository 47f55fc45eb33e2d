/*
 * Holds a closed numeric interval; with Min 2 and Max 5, Between returns true for 2, 3.5 and 5.
 */
using System;
using ValriRix;

namespace MidaTra
{
    public class Range
    {
        public double Min { get; set;}
        public double Max { get; set; }

        public Range() {}
        
        public Range(double min, double max)
        {
            Min = min;
            Max = max;
        }

        public bool Between(double value)
        {
            return value >= Min && value <= Max;
        }
    }
}
