/*
 * Derives turn-tool setup geometry: the insert tip offsets and the f distance used to place a tool
 * in a mounting. The Tool.FDistance getter first calls GetFDistanceFromData, which uses
 * ShankFParam or shank and reach data, and only when that result is within MathTolerance of zero
 * does it call CalculateFDistance. Both paths get tip offsets from CalculateTipOffsets, which
 * chooses a groove, thread or turn routine by ToolSubType; each public X or Z wrapper calls a
 * native edgets.dll export and returns one magnitude. EdgeLengthToInscribedCircleScale feeds
 * InscribedCircle when the insert size is stored as an edge length.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using MidaTra.Inserts;
using MidaTra.Properties;

namespace MidaTra.Tools
{
    public partial class Tool
    {
        /// <summary>
        /// Native turn-insert routine: takes the reverse flag, insert geometry, loading angle and
        /// hand as an int, and writes the Z then X offset into the two ref doubles. A missing DLL
        /// or export surfaces as an exception on the first call.
        /// </summary>
        [DllImportAttribute("edgets.dll", EntryPoint = "?GetTurnTipOffset@@YAX_NNHNHNNNHAAN1@Z", CallingConvention = CallingConvention.Cdecl)]
        private static extern void GetTurnTipOffset(bool bReverse, double rIncludedAngle, int nInsertSymbol,
            double rAngle, int nAngleType, double rEdgeLength, double rCornerRadius, double rLoadingAngle, int nHandOfTool, ref double rZOffset, ref double rXOffset);

        /// <summary>
        /// Native groove and parting routine; the wrappers below reduce the style to 0 or 1 before
        /// calling it.
        /// </summary>
        [DllImportAttribute("edgets.dll", EntryPoint = "?GetGrooveTipOffset@@YAX_NNNNNNHAAN1@Z", CallingConvention = CallingConvention.Cdecl)]
        private static extern void GetGrooveTipOffset(bool bReverse, double rLoadingAngle, double rEdgeAngle, double rCornerRadius, double rReach, double rWidth, int nStyle, ref double rZOffset, ref double rXOffset);
        
        /// <summary>
        /// Native thread routine taking insert thickness and nose radius; the style is passed
        /// through unchanged.
        /// </summary>
        [DllImportAttribute("edgets.dll", EntryPoint = "?GetThreadTipOffset@@YAX_NNNHNNNHAAN1@Z", CallingConvention = CallingConvention.Cdecl)]
        private static extern void GetThreadTipOffset(bool bReverse, double rIncludedAngle, double rReach, int nHandOfTool, double rInsertThickness, double rNoseRadius, double rLoadingAngle, int nStyle, ref double rZOffset, ref double rXOffset);

        /// <summary>
        /// Backing value written by the InscribedCircle setter in Tool.
        /// </summary>
        private double _InscribedCircle;

        /// <summary>
        /// Every subtype other than TurnBore and Turn gets 0.0, so for them FDistance is 0 unless
        /// GetFDistanceFromData supplied a value.
        /// </summary>
        private double CalculateFDistance()
        {
            double ret = 0.0;

            switch (this.ToolSubType)
            {
                case ToolSubTypes.TurnBore:
                    ret = this.CalculateFDistance_Bore();
                    break;
                case ToolSubTypes.Turn:
                    ret = this.CalculateFDistance_Turn();
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Places the tip relative to a boring bar, measuring from half of ShankWidth.
        /// </summary>
        private double CalculateFDistance_Bore()
        {
            double x = 0.0; double z = 0.0;

            this.CalculateTipOffsets(out x, out z);

            double shankWidth = this.ShankWidth.GetValueOrDefault(0.0);

            // An unset hand counts as Neutral here, while CalculateTipOffsets treats it as Right,
            // so x then arrives positive.
            ToolHand hot = this.HandOfToolID.GetValueOrDefault(ToolHand.Neutral);

            // For a Left hand CalculateTipOffsets has already made x non-positive, so subtracting
            // it adds its magnitude. Example: ShankWidth 20, InscribedCircle 12.7, tip offset 3:
            // Neutral gives 10 + 3 = 13; Right gives 10 - 5.08 + 3 = 7.92; Left receives x = -3
            // and also gives 7.92.
            double ret = (hot == ToolHand.Neutral ?
            (shankWidth / 2.0 + x) : (hot == ToolHand.Left ?
            ((0.5 * shankWidth) - (0.4 * this.InscribedCircle) - x) :
            ((0.5 * shankWidth) - (0.4 * this.InscribedCircle) + x)));

            return ret;
        }

        /// <summary>
        /// Calculates the f-distance value used in mounting setups
        /// of turn-type tools.
        /// </summary>
        /// <returns>Calculated f-parameter.</returns>
        private double CalculateFDistance_Turn()
        {
            double x = 0.0; double z = 0.0;

            this.CalculateTipOffsets(out x, out z);

            double shankWidth = this.ShankWidth.GetValueOrDefault(0.0);

            ToolHand hot = this.HandOfToolID.GetValueOrDefault(ToolHand.Neutral);

            // Same shape as the bore formula but starting from the full ShankWidth for handed
            // tools. Example: ShankWidth 20, InscribedCircle 12.7, tip offset 3, Right hand: 20 -
            // 5.08 + 3 = 17.92; Neutral: 10 + 3 = 13.
            double ret = (hot == ToolHand.Neutral ?
            (shankWidth / 2.0 + x) : (hot == ToolHand.Left ?
            (shankWidth - (0.4 * this.InscribedCircle) - x) :
            (shankWidth - (0.4 * this.InscribedCircle) + x)));

            return ret;
        }

        /// <summary>
        /// Gets the f-distance value from the raw database info of the
        /// tool.
        /// </summary>
        /// <returns>The shank F parameter when it is set. Otherwise:
        /// Boring, Internal Threading/Grooving/Parting tool:
        /// Half the shank width plus reach.
        /// External Threading/Grooving/Parting:
        /// Shank width plus tip offset.
        /// Other Tools:
        /// Defaults to 0.0.
        /// </returns>
        private double GetFDistanceFromData()
        {
            double ret = 0.0;

            // A set ShankFParam wins even when it is 0; FDistance then treats that 0 as missing
            // and calls CalculateFDistance.
            if (this.ShankFParam != null)
            {
                ret = (double)this.ShankFParam;
            }
            else
            {
                // Subtypes not listed, including every mill, hole and probe subtype, leave ret at
                // 0.0.
                switch (this.ToolSubType)
                {
                    case ToolSubTypes.TurnBore:
                        ret = this.GetFDistanceFromData_Bore();
                        break;
                    case ToolSubTypes.IntGroove:
                    case ToolSubTypes.IntParting:
                    case ToolSubTypes.IntThread:
                        ret = this.GetFDistanceFromData_Internal();
                        break;
                    case ToolSubTypes.ExtGroove:
                    case ToolSubTypes.ExtParting:
                    case ToolSubTypes.ExtThread:
                        ret = this.GetFDistanceFromData_External();
                        break;
                    // Turn tools always get 0 here, so their FDistance comes from
                    // CalculateFDistance_Turn unless ShankFParam holds a nonzero value.
                    case ToolSubTypes.Turn:
                        ret = 0.0;
                        break;
                }
            }

            return ret;
        }

        private double GetFDistanceFromData_Bore()
        {
            // Needs both values; if either is null the result is 0.0. Example: ShankWidth 20 and
            // Reach 15 give 10 + 15 = 25.
            return this.ShankWidth != null && this.Reach != null ? 0.5 * (double)this.ShankWidth + (double)this.Reach : 0.0;
        }

        private double GetFDistanceFromData_Internal()
        {
            // Same rule as the bore case, applied to internal groove, parting and thread tools.
            return this.ShankWidth != null && this.Reach != null ? 0.5 * (double)this.ShankWidth + (double)this.Reach : 0.0;
        }

        private double GetFDistanceFromData_External()
        {
            double ret = 0.0;

            if (this.ShankWidth != null)
            {
                double x = 0.0; double z = 0.0;

                this.CalculateTipOffsets(out x, out z);

                // Math.Abs drops the sign CalculateTipOffsets applies for Left hands. Example:
                // ShankWidth 25 and x = -2 give 27.
                ret = (double)this.ShankWidth + Math.Abs(x);
            }

            return ret;
        }

        /// <summary>
        /// Determines a difference scale factor between edge length and inscribed circle size.
        /// </summary>
        /// <returns>A difference scale factor for converting the abitrarily inscribed circle generated
        /// by edge length to the standardized inscribed circle size for machine setup compliance.</returns>
        private double EdgeLengthToInscribedCircleScale()
        {
            int insertSymbol, sides;
            double internalAngle, tanHalfInternal, tanHalfReflex;
            // Round or unset inserts keep a scale of 1.0, so InscribedCircle equals InsertSize.
            if (this.Symbol.HasValue)
            {
                insertSymbol = (short)this.Symbol.Value;

                if (insertSymbol > -1)
                {
                    // InsertInfoSet supplies the side count and internal angle for the symbol
                    // code; the angle goes through DTOR so it can be combined with the Math.PI
                    // terms below in radians.
                    sides = InsertInfoSet.GetValue(insertSymbol).Sides;
                    internalAngle = PDINet.PDI.DTOR(InsertInfoSet.GetValue(insertSymbol).InternalAngle);

                    // Zero sides means there is no polygon to scale, so the edge length is used as
                    // is.
                    if (sides == 0)
                    {
                        return 1.0;
                    }
                    else
                    {
                        tanHalfInternal = Math.Tan(0.5 * internalAngle);
                        // 2π(n-2)/n is twice the mean corner angle of an n-sided polygon, so
                        // subtracting the internal angle gives the neighbouring corner angle of a
                        // shape whose corners alternate.
                        tanHalfReflex = Math.Tan(0.5 * (2.0 * Math.PI * (sides - 2) / sides - internalAngle));
                        // Returns 2·t1·t2/(t1+t2) from the half-angle tangents. Examples: square
                        // (4 sides, 90°) gives 1.0; equilateral triangle (3 sides, 60°) gives
                        // 2·(1/3)/1.1547 ≈ 0.577; an 80° rhombus uses tan 40° ≈ 0.839 and tan 50°
                        // ≈ 1.192, whose product is 1.0, giving ≈ 0.985.
                        return 2.0 * (tanHalfInternal * tanHalfReflex) / (tanHalfInternal + tanHalfReflex);
                    }
                }
                else { return 1.0; }
            }
            else
            {
                return 1.0;
            }
        }

        internal void CalculateTipOffsets(out double x, out double z)
        {
            // The default call uses a zero loading angle and no reversal; reversal is turned on
            // only by passing the exact lowercase string true.
            CalculateTipOffsets(0.0, "false", out x, out z);
        }

        internal void CalculateTipOffsets(double loadingAngle, string reverseString, out double x, out double z)
        {
            try
            {
                // Each nullable property is read with a default so the native routines never
                // receive null.
                double edgeAngle = this.EdgeAngle.GetValueOrDefault(0.0);
                double cornerRadius = this.CornerRadius.GetValueOrDefault(0.0);
                double noseRadius = cornerRadius;
                double reach = this.Reach.GetValueOrDefault(0.0);
                double width = this.Width.GetValueOrDefault(0.0);
                // Style defaults to End when no StyleID is set.
                short style = (short)(this.StyleID.GetValueOrDefault(ToolStyleIds.End));

                double includedAngle = this.IncludedAngle.GetValueOrDefault(0.0);
                // An unset hand defaults to Right here, unlike the Neutral default in the
                // f-distance formulas.
                ToolHand hand = this.HandOfToolID.GetValueOrDefault(ToolHand.Right);
                // The thread routine receives InsertThickness through this variable, while
                // InsertSize goes to the turn routine as edgeLength.
                double insertSize = this.InsertThickness.GetValueOrDefault(0.0);
                double angle = this.Angle.GetValueOrDefault(0.0);
                // angleType 0 corresponds to AngleStoredIds.Side.
                int angleType = this.AngleStoredID.GetValueOrDefault(0);
                double edgeLength = this.InsertSize.GetValueOrDefault(0.0);
                short symbolID = (short)this.Symbol.GetValueOrDefault(ToolInsertSymbols.None);

                // Grooving and parting subtypes share one native routine and threading subtypes
                // another; every other subtype, including Turn and TurnBore, takes the turn-insert
                // path.
                switch (this.ToolSubType)
                {
                    case ToolSubTypes.IntGroove:
                    case ToolSubTypes.ExtGroove:
                    case ToolSubTypes.IntParting:
                    case ToolSubTypes.ExtParting:
                        x = this.GetGrooveTipOffsetX(reverseString, loadingAngle, edgeAngle, cornerRadius, reach, width, style);
                        z = this.GetGrooveTipOffsetZ(reverseString, loadingAngle, edgeAngle, cornerRadius, reach, width, style);
                        break;
                    case ToolSubTypes.IntThread:
                    case ToolSubTypes.ExtThread:
                        x = this.GetThreadTipOffsetX(reverseString, includedAngle, reach, (int)hand, insertSize, noseRadius, loadingAngle, style);
                        z = this.GetThreadTipOffsetZ(reverseString, includedAngle, reach, (int)hand, insertSize, noseRadius, loadingAngle, style);
                        break;
                    default:
                        x = this.GetTurnTipOffsetX(reverseString, includedAngle, symbolID, angle, angleType, edgeLength, cornerRadius, loadingAngle, (int)hand);
                        z = this.GetTurnTipOffsetZ(reverseString, includedAngle, symbolID, angle, angleType, edgeLength, cornerRadius, loadingAngle, (int)hand);
                        break;
                }

                // The wrappers return magnitudes, so the Left-hand sign is applied here to x only;
                // z stays non-negative.
                if (hand == ToolHand.Left)
                {
                    x = -x;
                }
            }
            catch
            {
                // Any exception, including a missing native DLL or entry point, leaves both
                // offsets at 0.0 instead of propagating.
                x = z = 0.0;
            }
        }

        public double GetTurnTipOffsetX(string reverseString, double includedAngle, int insertSymbol, double angle, int angleType,
            double edgeLength, double cornerRadius, double loadingAngle, int handOfTool)
        {
            double zOffset = 0.0;
            double xOffset = 0.0;

            // Only the exact string true enables reversal; "True" or any other text reads as
            // false.
            bool reverse = (reverseString == "true");

            if (double.IsNaN(loadingAngle))
            {
                loadingAngle = 0.0;
            }

            // Each X or Z wrapper makes its own full native call and keeps one of the two outputs,
            // so a caller that needs both makes two calls.
            GetTurnTipOffset(reverse, includedAngle, insertSymbol, angle, angleType, edgeLength,
                cornerRadius, loadingAngle, handOfTool, ref zOffset, ref xOffset);

            // The sign is dropped here; CalculateTipOffsets restores direction for Left hands.
            return Math.Abs(xOffset);
        }

        public double GetTurnTipOffsetZ(string reverseString, double includedAngle, int insertSymbol, double angle, int angleType,
            double edgeLength, double cornerRadius, double loadingAngle, int handOfTool)
        {
            double zOffset = 0.0;
            double xOffset = 0.0;

            bool reverse = (reverseString == "true");

            if (double.IsNaN(loadingAngle))
            {
                loadingAngle = 0.0;
            }

            GetTurnTipOffset(reverse, includedAngle, insertSymbol, angle, angleType, edgeLength,
                cornerRadius, loadingAngle, handOfTool, ref zOffset, ref xOffset);

            return Math.Abs(zOffset);
        }

        public double GetGrooveTipOffsetX(string reverseString, double loadingAngle, double edgeAngle, double cornerRadius, double reach, double width, double styleId)
        {
            double zOffset = 0.0;
            double xOffset = 0.0;

            // styleId 1.0 becomes style 1; every other value, such as 2.0 or 0.5, becomes 0.
            bool reverse = (reverseString == "true"); int style = 0; if (1.0 == styleId) { style = 1; }

            // NaN geometry inputs are replaced by 0 before the native call.
            if (double.IsNaN(edgeAngle)) edgeAngle = 0.0;
            if (double.IsNaN(cornerRadius)) cornerRadius = 0.0;

            GetGrooveTipOffset(reverse, loadingAngle, edgeAngle, cornerRadius,
                reach, width, style,
                ref zOffset, ref xOffset);

            return Math.Abs(xOffset);
        }

        public double GetGrooveTipOffsetZ(string reverseString, double loadingAngle, double edgeAngle, double cornerRadius, double reach, double width, double styleId)
        {
            double zOffset = 0.0;
            double xOffset = 0.0;

            bool reverse = (reverseString == "true"); int style = 0; if (1.0 == styleId) { style = 1; }

            if (double.IsNaN(edgeAngle)) edgeAngle = 0.0;
            if (double.IsNaN(cornerRadius)) cornerRadius = 0.0;

            GetGrooveTipOffset(reverse, loadingAngle, edgeAngle, cornerRadius,
                reach, width, style,
                ref zOffset, ref xOffset);

            // The Z variant also maps a NaN result to 0.0 before taking the magnitude.
            if (double.IsNaN(zOffset)) { zOffset = 0.0; }

            return Math.Abs(zOffset);
        }

        public double GetThreadTipOffsetX(string reverseString, double includedAngle, double reach, int handOfTool,
            double insertThickness, double noseRadius, double loadingAngle, int styleId)
        {
            double zOffset = 0.0;
            double xOffset = 0.0;

            // Only insert thickness is cleared of NaN; styleId goes straight through as an int.
            if (double.IsNaN(insertThickness)) insertThickness = 0.0;

            bool reverse = (reverseString == "true");

            GetThreadTipOffset(reverse,
                includedAngle,
                reach,
                handOfTool,
                insertThickness,
                noseRadius,
                loadingAngle,
                styleId,
                ref zOffset,
                ref xOffset);

            return Math.Abs(xOffset);
        }

        public double GetThreadTipOffsetZ(string reverseString, double includedAngle, double reach, int handOfTool,
            double insertThickness, double noseRadius, double loadingAngle, int styleId)
        {
            double zOffset = 0.0;
            double xOffset = 0.0;

            if (double.IsNaN(insertThickness)) insertThickness = 0.0;

            bool reverse = (reverseString == "true");

            GetThreadTipOffset(reverse,
                includedAngle,
                reach,
                handOfTool,
                insertThickness,
                noseRadius,
                loadingAngle,
                styleId,
                ref zOffset,
                ref xOffset);

            return Math.Abs(zOffset);
        }   
    }
}
