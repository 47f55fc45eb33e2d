/*
 * Describes cutting insert shapes by side count, internal angle and whether all sides are equal,
 * stored in a fixed table. InsertInfoSet exposes the table only by position, so a caller's index
 * is the key into it, and entries are read-only once built.
 */
using System;
using System.Collections.Generic;

namespace MidaTra.Tools
{
    class InsertInfo
    {
        int sides;
        public int Sides
        {
            get { return sides; }
        }

        double internalAngle;
        public double InternalAngle
        {
            get { return internalAngle; }
        }

        bool isEquilateral;
        public bool IsEquilateral
        {
            get { return isEquilateral; }
        }

        internal InsertInfo( int aSides, double aInternalAngle, bool aIsEquilateral )
        {
            sides = aSides;
            internalAngle = aInternalAngle;
            isEquilateral = aIsEquilateral;
        }
    }

    class InsertInfoSet
    {
        /// <summary>
        /// Each entry's position is its index for GetValue, so inserting or reordering rows changes
        /// the meaning of every later index. For entries 6, 10, 11 and 14 the angle equals (n − 2)
        /// × 180 / n; for example, 6 sides gives 120 and 8 gives 135.
        /// </summary>
        static List<InsertInfo> inserts = new List<InsertInfo>
        {
        //   Sides   Inner Angle    isEquilateral   Index
            new InsertInfo( 0,       0.0,           false),  //   0
            new InsertInfo( 4,   85.0,           false),  //   1
            new InsertInfo( 4,   82.0,           false),  //   2
            new InsertInfo( 4,   80.0,           true),   //   3
            new InsertInfo( 4,   55.0,           true),   //   4
            new InsertInfo( 4,   75.0,           true),   //   5
            new InsertInfo( 6,   120.0,          true),   //   6
            new InsertInfo( 4,   55.0,           false),  //   7
            new InsertInfo( 4,   90.0,           false),  //   8
            new InsertInfo( 4,   86.0,           true),   //   9
            new InsertInfo( 8,   135.0,          true),   //  10
            new InsertInfo( 5,   108.0,          true),   //  11
            new InsertInfo( 0,   45.0,           true),   //  12
            new InsertInfo( 4,   90.0,           true),   //  13
            new InsertInfo( 3,   60.0,           true),   //  14
            new InsertInfo( 4,   35.0,           true),   //  15
            new InsertInfo( 6,   80.0,           true)    //  16
        };

        /// <summary>
        /// Valid indexes run from 0 to Count − 1; any other index throws
        /// ArgumentOutOfRangeException from the list.
        /// </summary>
        internal static InsertInfo GetValue(int index)
        {
            return inserts[index];
        }

        public static int Count
        {
            get { return inserts.Count; }
        }
    }
}
