/*
 * ToolDataConverterUtils wraps native geometry routines in EdgeTs.dll, along with a few small
 * helpers. Each X/Z pair of methods calls the same native routine, which fills both a Z and an X
 * offset by reference; each method keeps one of the two and returns its absolute value. Before the
 * call, NaN inputs are replaced with defaults. The reverse flag comes from a string that must
 * equal "true" exactly. Nothing is cached between calls, so each method call makes a separate
 * native call.
 */
using System;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace MidaNia.Data.External.Translator
{
	public class ToolDataConverterUtils
	{
		/// <summary>
		/// The DLL is found through the normal native library search when one of these functions is
		/// first called.
		/// </summary>
		private const string EDGETS_DLL_NAME = "EdgeTs.dll";
		#region DllImports
		/// <summary>
		/// The native routine writes its results through the last two parameters, with Z first and
		/// then X, so the wrappers pass zVal before xVal.
		/// </summary>
		[DllImport(EDGETS_DLL_NAME, EntryPoint = "?GetTurnTipOffset@@YAX_NNHNHNNNHAAN1@Z", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GetTurnTipOffset(bool bReverse, double rIncludedAngle, int nInsertSymbol,
			double rAngle, int nAngleType ,double rEdgeLength, double rCornerRadius, double rLoadingAngle,
			int nHandOfTool, ref double rZOffset, ref double rXOffset);

		[DllImport(EDGETS_DLL_NAME, EntryPoint = "?GetGrooveTipOffset@@YAX_NNNNNNHAAN1@Z", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GetGrooveTipOffset(bool bReverse, double rLoadingAngle, double rEdgeAngle, double rCornerRadius, double rReach, double rWidth, int nStyle, ref double rZOffset, ref double rXOffset);

		[DllImport(EDGETS_DLL_NAME, EntryPoint = "?GetThreadTipOffset@@YAX_NNNHNNNHAAN1@Z", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GetThreadTipOffset(bool bReverse, double rIncludedAngle, double rReach,
			int nHandOfTool, double rInsertThickness, double rNoseRadius, double rLoadingAngle, int nStyle, ref double rZOffset, ref double rXOffset);

		/// <summary>
		/// All four values are passed by reference, but CalcDerivedTaperFluteLength reads back only
		/// the flute length.
		/// </summary>
		[DllImport(EDGETS_DLL_NAME, EntryPoint = "EvalTaperParam", CallingConvention = CallingConvention.Cdecl)]
		private static extern void EvalTaperParam(ref double rDiameter, ref double rIncludedAngle, ref double rFluteLength,
			ref double rSmallDiameter);
		#endregion

		public double Abs(double origNum)
		{
			double absVal = 0;
			
			absVal = Math.Abs(origNum);

			return absVal;
		}
		
		public double GetTurnTipOffsetX(string reverseString, double includedAngle, int insertSymbol, double angle, 
			int angleType, double edgeLength, double cornerRadius, double loadingAngle, int handOfTool)
		{
			double xVal = 0;
			double zVal = 0;
			// The comparison is case-sensitive, so "True", "1" or null all give false.
			bool reverse = reverseString == "true";

			// A NaN loading angle is sent to the native routine as 0.
			if (double.IsNaN(loadingAngle))
			{
				loadingAngle = 0;
			}

			GetTurnTipOffset(reverse, includedAngle, insertSymbol, angle, angleType, edgeLength, cornerRadius, loadingAngle,
				handOfTool, ref zVal, ref xVal);

			// The sign is dropped: for example, a native X of -2.5 is returned as 2.5.
			return Math.Abs(xVal);
		}

		public double GetTurnTipOffsetZ(string reverseString, double includedAngle, int insertSymbol, double angle,
			int angleType, double edgeLength, double cornerRadius, double loadingAngle, int handOfTool)
		{
			double xVal = 0;
			double zVal = 0;
			bool reverse = reverseString == "true";

			if (double.IsNaN(loadingAngle))
			{
				loadingAngle = 0;
			}

			GetTurnTipOffset(reverse, includedAngle, insertSymbol, angle, angleType, edgeLength, cornerRadius, loadingAngle,
				handOfTool, ref zVal, ref xVal);

			return Math.Abs(zVal);
		}

		public double GetGrooveTipOffsetX(string reverseString, double loadingAngle, double edgeAngle, double cornerRadius,
			double reach, double width, double styleId)
		{
			double xVal = 0;
			double zVal = 0;
			bool reverse = reverseString == "true";

			int style = 0;
            // Only a value of exactly 1.0 selects style 1. Any other value, including 2 or NaN,
            // gives style 0.
            if (1d == styleId)
			{
				style = 1;
			}

			// NaN edge angle and corner radius become 0. Loading angle, reach and width are passed
			// on unchanged.
			if (double.IsNaN(edgeAngle))
			{
				edgeAngle = 0;
			}

			if (double.IsNaN(cornerRadius))
			{
				cornerRadius = 0;
			}

			GetGrooveTipOffset(reverse, loadingAngle, edgeAngle, cornerRadius, reach, width, style, ref zVal, ref xVal);

			return Math.Abs(xVal);
		}

		public double GetGrooveTipOffsetZ(string reverseString, double loadingAngle, double edgeAngle, double cornerRadius,
			double reach, double width, double styleId)
		{
			double xVal = 0;
			double zVal = 0;
			bool reverse = reverseString == "true";

			int style = 0;
            if (1d == styleId)
			{
				style = 1;
			}

			if (double.IsNaN(edgeAngle))
			{
				edgeAngle = 0;
			}

			if (double.IsNaN(cornerRadius))
			{
				cornerRadius = 0;
			}

			GetGrooveTipOffset(reverse, loadingAngle, edgeAngle, cornerRadius, reach, width, style, ref zVal, ref xVal);

			// A NaN Z from the native call is returned as 0, because Math.Abs(NaN) would still be
			// NaN.
			if (double.IsNaN(zVal))
			{
				zVal = 0;
			}

			return Math.Abs(zVal);
		}

		public double GetThreadTipOffsetX(string reverseString, double includedAngle, double reach, int handOfTool, 
			double insertThickness, double noseRadius, double loadingAngle, int styleId)
		{
			double xVal = 0;
			double zVal = 0;

			// A NaN insert thickness becomes 0. Here styleId is passed straight through as an int,
			// not mapped from a double.
			if (double.IsNaN(insertThickness))
			{
				insertThickness = 0;
			}

			bool reverse = reverseString == "true";
			GetThreadTipOffset(reverse, includedAngle, reach, handOfTool, insertThickness, noseRadius, loadingAngle, 
				styleId, ref zVal, ref xVal);

			return Math.Abs(xVal);
		}

		public double GetThreadTipOffsetZ(string reverseString, double includedAngle, double reach, int handOfTool,
			double insertThickness, double noseRadius, double loadingAngle, int styleId)
		{
			double xVal = 0;
			double zVal = 0;

			if (double.IsNaN(insertThickness))
			{
				insertThickness = 0;
			}

			bool reverse = reverseString == "true";
			GetThreadTipOffset(reverse, includedAngle, reach, handOfTool, insertThickness, noseRadius, loadingAngle,
				styleId, ref zVal, ref xVal);

			return Math.Abs(zVal);
		}

		public double CalcDerivedTaperFluteLength(double diameter, double smallDiameter, double includedAngle)
		{
			double fluteLength = 0.0;
			// Because the flute length is passed by reference, positive infinity is the value the
			// native routine receives. It is also what comes back if the routine leaves it
			// unchanged.
			fluteLength = Double.PositiveInfinity;

			if (double.IsNaN(smallDiameter))
			{
				smallDiameter = 0;
			}

			// Defaults before the native call: small diameter 0 and included angle 180 when either
			// is NaN.
			if (double.IsNaN(includedAngle))
			{
				includedAngle = 180;
			}
			EvalTaperParam(ref diameter, ref includedAngle, ref fluteLength, ref smallDiameter);
			return fluteLength;
		}

		public bool matches(string where, string regex)
		{
			// A new Regex is built on every call. An invalid pattern throws ArgumentException.
			// IsMatch finds a match anywhere in the text unless the pattern is anchored.
			Regex r = new Regex(regex);
			return r.IsMatch(where);
		}
	}
}
