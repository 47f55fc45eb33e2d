/*
 * Holds search criteria for tools: Range bounds per geometry value, optional flags and sets of
 * allowed enum values, with no behaviour of its own.
 */
using System;

namespace MidaTra.Tools
{
    public class ToolFilters
    {
        public Range Diameter
        { get; set; }

        public Range IncludedAngle
        { get; set; }

        public Range TipAngle
        { get; set; }

        public Range FluteLength
        { get; set; }

        public Range SmallDiameter
        { get; set; }

        public Range CornerRadius
        { get; set; }

        public Range Teeth
        { get; set; }

        public Range UndercutDistance
        { get; set; }

        public Range Pitch
        { get; set; }

        public Range TPI
        { get; set; }

        public Range CutDepth
        { get; set; }

        public bool? CentreCut
        { get; set; }

        public bool? RoughingTool
        { get; set; }

        /// <summary>
        /// Unlike the bool? flags, Unit is not nullable, so a new filter starts at UnitID's default
        /// value rather than null.
        /// </summary>
        public UnitID Unit
        { get; set; }

        /// <summary>
        /// The array criteria stay null until a caller assigns them.
        /// </summary>
        public MountingSpindleDirection[] SpindleDirection
        { get; set; }

        public ToolLocationIds[] LocationID
        { get; set; }

        public ToolStyleIds[] StyleID
        { get; set; }

        public ToolHand[] Hand
        { get; set; }

        public MountingToolLoadings[] Loading
        { get; set; }

        public string Location
        { get; set; }

        public bool? Visibility
        { get; set; }



    }
}
