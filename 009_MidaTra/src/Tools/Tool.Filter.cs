/*
 * Filters tools by a text pattern and a set of per-type criteria, and gives each tool a pick-list
 * label. Filter builds one regex from the search text. For each tool, it first sets match from
 * whether RegexUtils.FieldMatch finds the pattern in the description or machine, any insert
 * cut-data material, or any mounting's holder type, comment, notes or job description. Every later
 * check only ANDs into that result, so a tool that fails the text search is never returned,
 * whatever the filters say. Which measurement filters apply depends on the type argument, while
 * unit, spindle direction, location, loading and visibility apply to any type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using ValriRix;

namespace MidaTra.Tools
{
    public partial class Tool
    {
        public enum Units
        {
            All = -1,
            Imperial = 0,
            Metric = 1
        }

        /// <summary>
        /// Filters an array of Tools using the given search criteria.
        /// </summary>
        /// <param name="tools">An array of tools to filter.</param>
        /// <param name="search">An at-runtime regex compileable pattern filter.</param>
        /// <param name="filters">A collection of tool-specific field values to filter.</param>
        /// <param name="type">The tool category type to prefilter by.</param>
        /// <param name="subTypes">The tool sub-type to prefilter by.</param>
        /// <returns>An array of tools that match the given criteria.</returns>
        public static Tool[] Filter(Tool[] tools, string search, ToolFilters filters, ToolTypes type, ToolSubTypes[] subTypes)
        {
            // Null or empty input gives an empty array rather than null, so callers can use the
            // result without a check.
            if (tools == null || tools.Length == 0)
            {
                return new Tool[0];
            }

            // The regex is built once and reused for every field of every tool.
            Regex filter = RegexUtils.CreateGlobalPatternRegex(search);
            List<Tool> ret = new List<Tool>();

            foreach (Tool t in tools)
            {
                bool match = false;

                // Text matches are ORed, so a hit in any one field is enough.
                match |= RegexUtils.FieldMatch(new string[] { t.Description, t.Machine }, filter);
                match |= ((t.Insert != null) ? ((t.Insert != null) ? t.Insert.CutData.Where(c => RegexUtils.FieldMatch(c.MaterialDescription, filter)).Count() > 0 : false) : false);
                // Mountings is read without a null check, so every tool must carry an array, even
                // an empty one.
                match |= ((t.Mountings.Length > 0) ? t.Mountings.Where(m => RegexUtils.FieldMatch(new string[] { m.HolderType, m.Comment, m.Notes, m.JobDescription }, filter)).Count() > 0 : false);

                // A null or empty subtype list places no restriction on subtype.
                if (subTypes != null && subTypes.Length > 0)
                {
                    match &= subTypes.Contains(t.ToolSubType);
                }

                if (filters != null)
                {
                    // A missing measurement is tested as 0 here and in the range checks below, so
                    // a tool with no stored diameter passes only a range that admits 0.
                    if (type == ToolTypes.Mill || type == ToolTypes.Hole)
                    {
                        if (filters.Diameter != null) match &= filters.Diameter.Between(t.Diameter.GetValueOrDefault(0));
                    }
                    if (type == ToolTypes.Mill)
                    {
                        if (filters.IncludedAngle != null) match &= filters.IncludedAngle.Between(t.IncludedAngle.GetValueOrDefault(0));
                    }
                    if (type == ToolTypes.Hole)
                    {
                        if (filters.TipAngle != null) match &= filters.TipAngle.Between(t.TipAngle.GetValueOrDefault(0));
                    }
                    if (type == ToolTypes.Mill || type == ToolTypes.Hole)
                    {
                        if (filters.FluteLength != null) match &= filters.FluteLength.Between(t.FluteLength.GetValueOrDefault(0));
                    }
                    if (type == ToolTypes.Mill)
                    {
                        if (filters.SmallDiameter != null) match &= filters.SmallDiameter.Between(t.SmallDiameter.GetValueOrDefault(0));
                    }
                    if (type == ToolTypes.Mill)
                    {
                        if (filters.CornerRadius != null) match &= filters.CornerRadius.Between(t.CornerRadius.GetValueOrDefault(0));
                    }
                    if (type == ToolTypes.Mill || type == ToolTypes.Hole)
                    {
                        if (filters.Teeth != null) match &= filters.Teeth.Between(t.Teeth.GetValueOrDefault(0));
                    }
                    if (type == ToolTypes.Mill)
                    {
                        if (filters.UndercutDistance != null) match &= filters.UndercutDistance.Between(t.UndercutDistance.GetValueOrDefault(0));
                    }
                    if (type == ToolTypes.Hole)
                    {
                        // A pitch range is checked only against tools whose thread is stored as a
                        // pitch, so a tool stored in TPI is not rejected by it; the TPI check
                        // below works the same way in reverse.
                        if (filters.Pitch != null) if (t.ThreadStoredID.GetValueOrDefault() == ThreadStoredIds.Pitch && t.ThreadStoredID.HasValue) match &= filters.Pitch.Between(t.Thread.GetValueOrDefault(0));
                    }
                    if (type == ToolTypes.Hole)
                    {
                        if (filters.TPI != null) if (t.ThreadStoredID.GetValueOrDefault() == ThreadStoredIds.TPI && t.ThreadStoredID.HasValue) match &= filters.TPI.Between(t.Thread.GetValueOrDefault(0));
                    }
                    if (type == ToolTypes.Turn)
                    {
                        // For turn tools, the cut-depth range is compared with the tool's Reach.
                        if (filters.CutDepth != null) match &= filters.CutDepth.Between(t.Reach.GetValueOrDefault(0));
                    }
                    if (type == ToolTypes.Mill)
                    {
                        if (filters.CentreCut != null) match &= (t.CentreCutting == filters.CentreCut.GetValueOrDefault() && filters.CentreCut.HasValue);
                    }
                    if (type == ToolTypes.Mill || type == ToolTypes.Turn)
                    {
                        // With RoughingTool true, at least one mounting must be marked roughing;
                        // with false, at least one must be marked finishing.
                        if (filters.RoughingTool != null) match &= (t.Mountings.Where(m => filters.RoughingTool.Value ? m.RoughingTool : m.FinishingTool).Count() > 0);
                    }
                    // UnitID.Any skips this check; for any other unit, a tool with no stored unit
                    // fails.
                    if (filters.Unit != UnitID.Any)
                    {
                        match &= (t.UnitsID.GetValueOrDefault() == filters.Unit && t.UnitsID.HasValue);
                    }
                    if (filters.SpindleDirection != null && filters.SpindleDirection.Length > 0)
                    {
                        // Mountings without a spindle direction never satisfy this filter.
                        match &= (t.Mountings.Where(m => m.SpindleDirID.HasValue && filters.SpindleDirection.Contains(m.SpindleDirID.Value)).Count() > 0);
                    }
                    if (filters.LocationID != null && filters.LocationID.Length > 0)
                    {
                        match &= (t.LocationID.HasValue && filters.LocationID.Contains(t.LocationID.Value));
                    }
                    if (type == ToolTypes.Turn)
                    {
                        if (filters.StyleID != null && filters.StyleID.Length > 0) match &= (t.StyleID.HasValue && filters.StyleID.Contains(t.StyleID.Value));
                    }
                    if (type == ToolTypes.Hole)
                    {
                        if (filters.Hand != null && filters.Hand.Length > 0) match &= (t.ThreadHandID.HasValue && filters.Hand.Contains(t.ThreadHandID.Value));
                    }

                    // Turn tools are matched on their mountings' turn loading, and every other
                    // type on mill loading.
                    if (filters.Loading != null && filters.Loading.Length > 0)
                    {
                        match &= (t.Mountings.Where(m => filters.Loading.Contains(type == ToolTypes.Turn ? m.TurnToolLoading : m.MillToolLoading)).Count() > 0);
                    }

                    if (filters.Visibility != null)
                    {
                        // A visibility filter keeps only tools whose Visible flag equals it.
                        match &= (t.Visible == filters.Visibility.GetValueOrDefault() && filters.Visibility.HasValue);
                    }
                }

                if (match)
                {
                    ret.Add(t);
                }
            }

            return ret.ToArray();
        }

        /// <summary>
        /// Returns a code for inclusion in pick list boxes.
        /// </summary>
        public override string ToString()
        {
            // The label joins description, category and subtype with " - ", using each value's
            // ToString.
            return
                this.Description +
                " - " + this.CategoryID.ToString() +
                " - " + this.ToolSubType.ToString();
        }
    }
}
