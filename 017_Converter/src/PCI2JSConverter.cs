/*
 * Converts a PCI macro script into JavaScript one line at a time. ConvertFile reads the script,
 * turns '*' comments into '//' comments, and passes every '%' directive line, and every line
 * holding '[#DIG_', to HandleDirective. HandleDirective rewrites '[#name]' tokens to '[_NAME]' and
 * splits off the directive name and value. It then finds the name in the table from
 * GetMethodDefinitions and calls the listed public Handle method by reflection, supplying
 * arguments by the names that table gives. Each handler splits its value on '=' and ',' and builds
 * one JavaScript statement. Across lines, a pending dig-array flag and handle name flow by ref
 * from HandleAddDigInfo back to ConvertFile, and a static counter numbers HandleSetExModifier's
 * variables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Converter
{
    /// <summary>
    /// HandleDirective creates a new instance for every directive line, so instance fields such as
    /// dctOpVariables are rebuilt each time. The static members lstConstName and ExModVarNo are
    /// shared across lines, and across all files converted in one process.
    /// </summary>
    internal class PCI2JSConverter
    {
        /// <summary>
        /// Maps lowercase PCI operation, modifier, noun, verb and index tokens (each with a leading
        /// underscore) to the JavaScript identifiers written in their place. Keys must stay
        /// lowercase because HandleOperationVariable lowercases its input before the lookup. Values
        /// are emitted verbatim, so their spelling and case reach the output unchanged. Some PCI
        /// spellings map to a differently named identifier: '_trinouncombofinish' maps to
        /// 'nounComboFinish', while '_nouncombofinish' gets the 'nounOld' prefix.
        /// </summary>
        private Dictionary<string, string> dctOpVariables = new Dictionary<string, string>()
        {{"_etypeline", "etypeLine"},
{"_etypearc", "etypeArc"},
{"_etypepoint", "etypePoint"},
{"_etypeconic", "etypeConic"},
{"_etypebezcurve", "etypeBezCurve"},
{"_etypesplcurve", "etypeSplCurve"},
{"_etypebspcurve", "etypeBspCurve"},
{"_etypecontin", "etypeContin"},
{"_etypegroup", "etypeGroup"},
{"_etypeblock", "etypeBlock"},
{"_modfeed", "modFeed"},
{"_modplungefeed", "modPlungeFeed"},
{"_modspeed", "modSpeed"},
{"_moddepth", "modDepth"},
{"_modcutincrement", "modCutIncrement"},
{"_modequalleadmoves", "modEqualLeadMoves"},
{"_modoffset", "modOffset"},
{"_modrelativeside", "modRelativeSide"},
{"_modfeedwhenplunging", "modFeedWhenPlunging"},
{"_modcomment", "modComment"},
{"_modstepover", "modStepover"},
{"_modsecondarystepover", "modSecondaryStepover"},
{"_modstockoffset", "modStockOffset"},
{"_modstockoffsetfm", "modStockOffsetFM"},
{"_modcompensation", "modCompensation"},
{"_modtooltipangle", "modToolTipAngle"},
{"_modapproachangle", "modApproachAngle"},
{"_modleadinangle", "modLeadInAngle"},
{"_modapproachradius", "modApproachRadius"},
{"_modleadinradius", "modLeadInRadius"},
{"_modrampangle", "modRampAngle"},
{"_modclearance", "modClearance"},
{"_modretract", "modRetract"},
{"_modrampcentrecuttool", "modRampCentreCutTool"},
{"_modzoffset", "modZOffset"},
{"_modxyoffset", "modXYOffset"},
{"_modsubroutines", "modSubRoutines"},
{"_modzincr", "modZincr"},
{"_moddiameter", "modDiameter"},
{"_modposition", "modPosition"},
{"_modangle", "modAngle"},
{"_modstocktype", "modStockType"},
{"_modentrydepth", "modEntryDepth"},
{"_modmaximumplungedepth", "modMaximumPlungeDepth"},
{"_modindexangle", "modIndexAngle"},
{"_modrestrough", "modRestRough"},
{"_modstayatdepth", "modStayAtDepth"},
{"_modmovetype", "modMoveType"},
{"_moddistance", "modDistance"},
{"_modcutbyregion", "modCutByRegion"},
{"_modtolerance", "modTolerance"},
{"_modoptimiselinks", "modOptimiseLinks"},
{"_modtooloffsetnumber", "modToolOffsetNumber"},
{"_modentityselection", "modEntitySelection"},
{"_moddensity", "modDensity"},
{"_modsplineoutput", "modSplineOutput"},
{"_modstrategy", "modStrategy"},
{"_modfirst", "modFirst"},
{"_modfixedx", "modFixedX"},
{"_modoversize", "modOverSize"},
{"_modlinearcsmooth", "modLineArcSmooth"},
{"_modfixedy", "modFixedY"},
{"_modtype", "modType"},
{"_modshortlinktype", "modShortLinkType"},
{"_modfixedz", "modFixedZ"},
{"_modzplane", "modZPlane"},
{"_modlonglinktype", "modLongLinkType"},
{"_modanalysisbelowplane", "modAnalysisBelowPlane"},
{"_modfinishat", "modFinishAt"},
{"_modmisc", "modMisc"},
{"_modunboundedprimarycycle", "modUnboundedPrimaryCycle"},
{"_modinterzpercentagefeed", "modInterzPercentageFeed"},
{"_modapplysafedistance", "modApplySafeDistance"},
{"_modunits", "modUnits"},
{"_modprofextstart", "modProfExtStart"},
{"_modprofextend", "modProfExtEnd"},
{"_modtooldepthofthread", "modToolDepthOfThread"},
{"_modtoolnumberofthreadteeth", "modToolNumberOfThreadTeeth"},
{"_modprofextoverlap", "modProfExtOverlap"},
{"_modcolour", "modColour"},
{"_modlayer", "modLayer"},
{"_modprimarylayer", "modPrimaryLayer"},
{"_modsecondarylayer", "modSecondaryLayer"},
{"_modshortlinkdistance", "modShortLinkDistance"},
{"_modlinkpercentagefeed", "modLinkPercentageFeed"},
{"_modstart", "modStart"},
{"_modstartangle", "modStartAngle"},
{"_modtoolthreadpitch", "modToolThreadPitch"},
{"_modendangle", "modEndAngle"},
{"_modcornerradius", "modCornerRadius"},
{"_modleadpercentagefeed", "modLeadPercentageFeed"},
{"_modapproachlength", "modApproachLength"},
{"_modleadinlength", "modLeadInLength"},
{"_modmilltype", "modMillType"},
{"_moddownmill", "modDownMill"},
{"_modboss", "modBoss"},
{"_moddownmillangle", "modDownMillAngle"},
{"_modbottomtotop", "modBottomToTop"},
{"_modcircularstrategy", "modCircularStrategy"},
{"_modsteepangle", "modSteepAngle"},
{"_modtoolpriority", "modToolPriority"},
{"_modprojectdirection", "modProjectDirection"},
{"_modlevel", "modLevel"},
{"_modautosideselect", "modAutoSideSelect"},
{"_modretractangle", "modRetractAngle"},
{"_modleadoutangle", "modLeadOutAngle"},
{"_modretractradius", "modRetractRadius"},
{"_modleadoutradius", "modLeadOutRadius"},
{"_modretractlength", "modRetractLength"},
{"_modleadoutlength", "modLeadOutLength"},
{"_modrelativedepth", "modRelativeDepth"},
{"_modcutacross", "modCutAcross"},
{"_modfinishpassonly", "modFinishPassOnly"},
{"_modconstantcut", "modConstantCut"},
{"_modmidania", "modMidaNia"},
{"_modsmalldiameter", "modSmallDiameter"},
{"_modapproachstrategy", "modApproachStrategy"},
{"_modleadtype", "modLeadType"},
{"_modpositionto", "modPositionTo"},
{"_modstepangle", "modStepAngle"},
{"_modcuspheight", "modCuspHeight"},
{"_modanglein", "modAngleIn"},
{"_modprevtoolrad", "modPrevToolRad"},
{"_modprevtooldia", "modPrevToolDia"},
{"_modangleout", "modAngleOut"},
{"_modradiusin", "modRadiusIn"},
{"_modradiusout", "modRadiusOut"},
{"_modsymbol", "modSymbol"},
{"_modlengthin", "modLengthIn"},
{"_modlengthout", "modLengthOut"},
{"_modedgelength", "modEdgeLength"},
{"_modinscribedcircle", "modInscribedCircle"},
{"_modplanardistance", "modPlanarDistance"},
{"_modindexdirection", "modIndexDirection"},
{"_modnoseradius", "modNoseRadius"},
{"_modturnendangle", "modTurnEndAngle"},
{"_modturnsideangle", "modTurnSideAngle"},
{"_moddatumtype", "modDatumType"},
{"_modturnorientation", "modTurnOrientation"},
{"_modsafedistance", "modSafeDistance"},
{"_modtoolstyle", "modToolStyle"},
{"_modwidth", "modWidth"},
{"_modreach", "modReach"},
{"_modgroovecornerrad", "modGrooveCornerRad"},
{"_modincludedangleturn", "modIncludedAngleTurn"},
{"_modsurfaceoffset", "modSurfaceOffset"},
{"_modstandoffdist", "modStandOffDist"},
{"_modminimumwidth", "modMinimumWidth"},
{"_modapplytolonglinkonlyin", "modApplyToLongLinkOnlyIn"},
{"_modapplytolonglinkonlyout", "modApplyToLongLinkOnlyOut"},
{"_modcplname", "modCplName"},
{"_modstepdirection", "modStepDirection"},
{"_modprimarycolour", "modPrimaryColour"},
{"_modsecondarycolour", "modSecondaryColour"},
{"_modoverlap", "modOverlap"},
{"_smodcoord", "smodCoord"},
{"_smoddisp", "smodDisp"},
{"_smodetype", "smodEtype"},
{"_smodcon", "smodCon"},
{"_smodwin", "smodWin"},
{"_smodchn", "smodChn"},
{"_smodref", "smodRef"},
{"_smodlayers", "smodLayers"},
{"_smodfinish", "smodFinish"},
{"_smodescape", "smodEscape"},
{"_smod3d", "smod3D"},
{"_smodpara", "smodPara"},
{"_optionleadinoutnone", "optionLeadInOutNone"},
{"_optionspindlestop", "optionSpindleStop"},
{"_optionatclearance", "optionAtClearance"},
{"_optionleadline", "optionLeadLine"},
{"_optionramp", "optionRamp"},
{"_optionselectsurfaces", "optionSelectSurfaces"},
{"_optioncoolantoff", "optionCoolantOff"},
{"_optionleadarc", "optionLeadArc"},
{"_noneleadtype", "optionNoneLeadType"},
{"_horizontalleadtype", "optionHorizontalLeadType"},
{"_tangentialleadtype", "optionTangentialLeadType"},
{"_verticalleadtype", "optionVerticalLeadType"},
{"_normalleadtype", "optionNormalLeadType"},
{"_nounrapid", "nounRapid"},
{"_nounzlevelroughing", "nounZLevelRoughing"},
{"_nountoolchange", "nounToolchange"},
{"_nounpallet", "nounPallet"},
{"_nounspindle", "nounSpindle"},
{"_nounanalysismodel", "nounAnalysisModel"},
{"_nouncoolant", "nounCoolant"},
{"_nounparallellace", "nounParallelLace"},
{"_trinounprojectboundarycoll", "nounProjectBoundaryCollapse"},
{"_trinounprojectflowcurves", "nounProjectFlowCurves"},
{"_noungenericcutter", "nounGenericCutter"},
{"_trinounprojectcircular", "nounProjectCircular"},
{"_nounzlevelfinishing", "nounZLevelFinishing"},
{"_nounconstantcusp", "nounConstantCusp"},
{"_nounrestfinishing", "nounRestFinishing"},
{"_trinouncombofinish", "nounComboFinish"},
{"_nounroughing", "nounRoughing"},
{"_nounflatland", "nounFlatLand"},
{"_nounfiveaxis", "nounFiveAxis"},
{"_nounmodalaccess", "nounModalAccess"},
{"_nounprojectboundarycollapse", "nounOldProjectBoundaryCollapse"},
{"_nounprojectflowcurves", "nounOldProjectFlowCurves"},
{"_nounprojectcircular", "nounOldProjectCircular"},
{"_nouncombofinish", "nounOldComboFinish "},
{"_verbfunctions", "verbFunctions"},
{"_verbsurfaces", "verbSurfaces"},
{"_verbindex", "verbIndex"},
{"_verbgenerate", "verbGenerate"},
{"_verbrationalise", "verbRationalise"},
{"_verbzlevelxsection", "verbZLevelXSection"},
{"_verbmove", "verbMove"},
{"_indexdiameter", "indexDiameter"},
{"_indexcornerrad", "indexCornerRad"},
{"_indexpitch", "indexPitch"},
{"_indexturnpitch", "indexTurnPitch"},
{"_indexturntpi", "indexTurnTPI"},
{"_indexincludedanglemill", "indexIncludedAngleMill"},
{"_indexsmalldiam", "indexSmallDiam"},
{"_indextooltypeprofile", "indexToolTypeProfile"},
{"_indexholespotstrategy", "indexHoleSpotStrategy"},
{"_indexholeprepstrategy", "indexHolePrepStrategy"},
{"_indexholeroughstrategy", "indexHoleRoughStrategy"},
{"_indexholefinishstrategy", "indexHoleFinishStrategy"},
{"_indexsideangle", "indexSideAngle"},
{"_indexendangle", "indexEndAngle"},
{"_indexsymbol", "indexSymbol"},
{"_indexedgelength", "indexEdgeLength"},
{"_indexinscribedcircle", "indexInscribedCircle"},
{"_indexincludedangleturn", "indexIncludedAngleTurn"},
{"_indexnoseradius", "indexNoseRadius"},
{"_indexturntype", "indexTurnType"},
{"_indexspindledir", "indexSpindleDir"},
{"_indexgroovecornerrad", "indexGrooveCornerRad"},
{"_indexwidth", "indexWidth"},
{"_indexreach", "indexReach"},
{"_indexorientation", "indexOrientation"},
{"_indexreverse", "indexReverse"},
{"_indexfilterdiameter", "indexFilterDiameter"},
{"_indexmillroughfeed", "indexMillRoughFeed"},
{"_indexmillfinishfeed", "indexMillFinishFeed"},
{"_indexmillroughzfeed", "indexMillRoughZFeed"},
{"_indexmillfinishzfeed", "indexMillFinishZFeed"},
{"_indexmillroughspeed", "indexMillRoughSpeed"},
{"_indexmillfinishspeed", "indexMillFinishSpeed"},
{"_indexmillroughcutinc", "indexMillRoughCutInc"},
{"_indexmillfinishcutinc", "indexMillFinishCutInc"},
{"_indexmilldepth", "indexMillDepth"},
{"_indexholezfeed", "indexHoleZFeed"},
{"_indexholespeed", "indexHoleSpeed"},
{"_indexholecutinc", "indexHoleCutInc"},
{"_indexhandofthread", "indexHandOfThread"},
{"_indexturntotaldepth", "indexTurnTotalDepth"},
{"_indexturncutinc", "indexTurnCutInc"},
{"_indexcss", "indexCSS"},
{"_indexturnroughfeed", "indexTurnRoughFeed"},
{"_indexturnfinishfeed", "indexTurnFinishFeed"},
{"_indexturnroughspeed", "indexTurnRoughSpeed"},
{"_indexturnfinishspeed", "indexTurnFinishSpeed"},
{"_indexthreadgroovetype", "indexThreadGrooveType"},
{"_indexturretposition", "indexTurretPosition"},
{"_indextooloffsetnumber", "indexToolOffsetNumber"},
{"_indexcomment", "indexComment"},
{"_indexthreadunits", "indexThreadUnits"},
{"_indexsortpriority", "indexSortPriority"},
{"_indextooldepthofthread", "indexToolDepthOfThread"},
{"_indextoolnumberofthreadteeth", "indexToolNumberOfThreadTeeth"},
{"_indextoolthreadpitch", "indexToolThreadPitch"}};


        /// <summary>
        /// Looks the token up after lowercasing it, so '_MODFEED' and '_modfeed' both become
        /// 'modFeed'. An unmatched token, such as a plain variable name or a number, is returned
        /// exactly as given with its case kept. Callers can therefore pass any field through here
        /// without checking whether it is an operation token.
        /// </summary>
        private string HandleOperationVariable(string OpVar)
        {
            if (dctOpVariables.ContainsKey(OpVar.ToLower()))
            {
                return dctOpVariables[OpVar.ToLower()];
            }
            else
            {
                return OpVar;
            }

        }

        /// <summary>
        /// Uppercase PCI constant names that must reach the output as bare identifiers rather than
        /// be read through GetPCIVariable. SubstitutePCIVariable uppercases a field before testing
        /// membership. HandleCalc and HandleIf test the text as written, so there a constant only
        /// matches when the script spells it in uppercase.
        /// </summary>
        private static List<string> lstConstName = new List<string>()
        { 
    "_FREEDIG",
     "_ENTITYDIG",
    "_FINISH",
    "_ESCAPE",
    "_ABORT",
    "_DIG_ENTNODIG",
    "_DIG_ENTNAME_DIG",
    "_DIG_COORDSTR",
    "_DIG_LOCATION",
    "_DIG_WORLD",
    "_DIG_VIEW",
    "_DIG_SCREEN",
    "_DIG_UVSURF",
    "_DIG_PORTNUMBER",
    "_DIG_ELEMENT",
    "_DIG_CONSTRUCT_REF",
    "_DIG_COMPONENT_INFO",
    "_DIG_TOPOLOGYDIG",
    "_CMD_REFERENCE",
    "_CMD_MIDPOINT",
    "_CMD_CENTRE",
    "_CMD_X_ON_ENT",
    "_CMD_Y_ON_ENT",
    "_CMD_INTOF",
    "_CMD_LENGTH",
    "_CMD_BISECT",
    "_DIR_FORWARD",
    "_DIR_REVERSE",
    "_DIG_CHAIN",
    "_DIG_3DSNAP",
    "_DIG_2DCHAIN",
    "_DIG_TANGENT",
    "_TRUE",
    "_FALSE",
    "_DIG_2DSNAP",
    "_DIG_REL_WORLD",
    "_PROF_CLOSED",
    "_PROF_OPEN",
    "_MB_OK",
    "_MB_OKCANCEL",
    "_MB_YESNOCANCEL",
    "_MB_YESNO",
    "_MB_ICONQUESTION",
    "_MB_ICONINFORMATION",
    "_MB_ICONWARNING",
    "_MB_ICONERROR",
    "_MB_DEFBUTTON2",
    "_MB_DEFBUTTON3",
    "_MB_NODEFBUTTON",
    "_MB_RIGHT",
    "_MB_RET_OK",
    "_MB_RET_CANCEL",
    "_MB_RET_YES",
    "_MB_RET_NO",
    "_PROF_SIDE_DIGITISE",
    "_PROF_SIDE_CENTRE",
    "_PROF_SIDE_LEFT",
    "_PROF_SIDE_RIGHT",
    "_METRIC",
    "_IMPERIAL",
    "_MILL_ENV",
    "_TURN_ENV",
    "_COORD_CPL",
    "_COORD_WORLD",
    "_COORD_INITIAL_MACHINE",
    "_ETYPE_LINE",
    "_ETYPE_ARC",
    "_ETYPE_POINT",
    "_ETYPE_CONIC",
    "_ETYPE_BEZCURVE",
    "_ETYPE_SPLCURVE",
    "_ETYPE_BSPCURVE",
    "_ETYPE_CONTIN",
    "_ETYPE_GROUP",
    "_ETYPE_BLOCK",
    "_ETYPE_HOLE_FEATURE",
    "_ETYPE_CON_ARC"
        };

        /// <summary>
        /// Suffix counter for the variables declared by HandleSetExModifier. It starts at 1, grows
        /// by one per %setexmodifier line and is never reset, so the names stay unique across every
        /// file converted while the process runs.
        /// </summary>
        private static int ExModVarNo = 1;

        #region Utility method

        /// <summary>
        /// Splits on every single character of Divisor, not on the Divisor string as a whole, and
        /// returns piece nCount. For example ("a=b=c", "=", 1) gives "b". Returns empty when
        /// Divisor does not occur; an nCount past the last piece throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static string GetStringAfterDivisor(string str, string Divisor, int nCount)
        {
            if (str.IndexOf(Divisor) > -1)
                return str.Split(Divisor.ToCharArray())[nCount];
            else return "";
        }

        /// <summary>
        /// Returns the text before the first occurrence of Divisor, or empty when it does not
        /// occur. So ("a=b", "=") gives "a", but ("ab", "=") gives "" rather than the whole string.
        /// </summary>
        private static string GetStringBeforeDivisor(string str, string Divisor)
        {
            int DivIndex = str.IndexOf(Divisor);

            if (DivIndex > -1) return str.Remove(DivIndex);
            else return "";
        }

        /// <summary>
        /// Trims the value and then drops one character from each end, meant for a value wrapped as
        /// "[x]", which gives "x". Callers use it only when the value holds '['. The trimmed value
        /// needs at least two characters, or the second Remove throws.
        /// </summary>
        private string GetDirectiveSimpleValue(string DirectiveValue)
        {
            DirectiveValue = DirectiveValue.Trim();
            return DirectiveValue.Remove(DirectiveValue.Length - 1).Remove(0, 1);
        }

        /// <summary>
        /// Drops every square bracket wherever it appears, so "[a]+[b]" becomes "a+b"; used where a
        /// PCI variable reference should become a bare JavaScript name.
        /// </summary>
        private string RemoveSquareBrackets(string str)
        {
            return str.Replace("[", "").Replace("]", "");
        }

        #endregion

        #region PCI String Handling Utility
        /// <summary>
        /// Rewrites one field that may hold PCI variable references in square brackets. With
        /// bFixString true the result is a JavaScript string expression: "[abc]" becomes
        /// GetPCIVariable("abc"), "pre[abc]post" becomes "pre"+GetPCIVariable("abc")+"post", and
        /// "abc" becomes the literal "abc". With bFixString false, brackets become GetPCIVariable
        /// calls but text outside them stays unquoted, and a field containing [&amp;BASEENT] uses
        /// GetPCINumber instead. In both modes, a field that is only a listed constant, with or
        /// without brackets, returns the uppercased constant name.
        /// </summary>
        private string SubstitutePCIVariable(string str, bool bFixString)
        {
            int nFirstLeft;
            int nLastLeft;
            string pciVar;

            if (bFixString)
            {
                nFirstLeft = str.IndexOf('[');
                nLastLeft = str.IndexOf(']');
                pciVar = "";
                if (nFirstLeft > -1 && nLastLeft > -1)
                {
                    // Deletes the first '[' and then cuts at the first ']' (whose index has moved
                    // down by one after the deletion). This leaves the text before and inside the
                    // first bracket pair, so "[abc]" gives "abc" and "pre[abc]post" gives
                    // "preabc".
                    pciVar = str.Remove(str.IndexOf('['), 1).Remove(str.IndexOf(']') - 1);
                }
                else
                {
                    pciVar = str;
                }

                if (lstConstName.Contains(pciVar.ToUpper()))
                {
                    return pciVar.ToUpper();
                }

                // A reference at the very start opens the expression with a GetPCIVariable call
                // instead of a quote. Its closing ']' becomes quote, parenthesis, plus, quote,
                // which closes the call and reopens a literal for whatever follows.
                if (nFirstLeft == 0)
                {
                    str = str.Remove(0, 1).Insert(0, "GetPCIVariable(\"");
                    int nFirstRight = str.IndexOf("]");
                    str = str.Remove(nFirstRight, 1).Insert(nFirstRight, "\")+\"");
                }
                else
                {
                    // Otherwise the field starts with literal text, so an opening quote goes in
                    // front of it.
                    str = str.Insert(0, "\"");
                }

                // Every remaining reference closes the current literal, calls GetPCIVariable and
                // reopens a literal after the call, which keeps the expression a single chain of
                // '+' joins.
                if (nFirstLeft > -1)
                {
                    str = str.Replace("[", "\"+GetPCIVariable(\"");
                    str = str.Replace("]", "\")+\"");
                }

                // When the field ended with a reference, the output now ends with the four
                // characters quote, parenthesis, plus, quote, which opened an empty literal. Those
                // four characters are replaced by a closing quote and parenthesis, so "[abc]" ends
                // as GetPCIVariable("abc") with no trailing empty string. Otherwise a single quote
                // closes the open literal. An empty field comes out as an empty pair of quotes.
                if (str.Length > 3 && str.Length - 4 == str.LastIndexOf("\")+\""))
                {
                    str = str.Remove(str.Length - 4, 4);
                    str = str.Insert(str.Length, "\")");
                }
                else
                {
                    str = str.Insert(str.Length, "\"");
                }


            }
            else
            {
                nFirstLeft = str.IndexOf('[');
                nLastLeft = str.IndexOf(']');
                pciVar = "";
                if (nFirstLeft > -1 && nLastLeft > -1)
                {
                    pciVar = str.Remove(str.IndexOf('['), 1).Remove(str.IndexOf(']') - 1);
                }
                else
                {
                    pciVar = str;
                }

                // [&BASEENT] is matched in any case and is tested before the constant check. When
                // it is present, every bracket pair in the field, not only that one, becomes a
                // GetPCINumber call.
                if (str.ToUpper().Contains("[&BASEENT]"))
                {
                    str = str.Replace("[", "GetPCINumber(\"");
                    str = str.Replace("]", "\")");
                }
                else
                {
                    if (lstConstName.Contains(pciVar.ToUpper()))
                    {
                        return pciVar.ToUpper();
                    }

                    // Text outside the brackets is left as it is, so a field with no brackets
                    // comes back unchanged unless it names a listed constant.
                    str = str.Replace("[", "GetPCIVariable(\"");
                    str = str.Replace("]", "\")");
                }
            }
            return str;
        }

        #endregion

        /// <summary>
        /// Makes text safe to place inside a double-quoted JavaScript literal by putting a
        /// backslash before each backslash, double quote and single quote, so a"b becomes a\"b.
        /// Null, empty or whitespace-only input returns an empty string, so blank fields become "".
        /// </summary>
        private string EscapeString(string str)
        {
            if (string.IsNullOrWhiteSpace(str))
                return "";
            else
            {
                char[] chEscape = { '\\', '"', '\'' };
                // Backslash comes first in the array, so the backslashes added later for the
                // quotes are not doubled a second time.
                foreach (char ch in chEscape)
                    if (str.Contains(ch))
                        str = str.Replace(ch.ToString(), "\\" + ch);

                return str;
            }
        }

        /// <summary>
        /// Reads the PCI file and writes the JavaScript file, both in the current culture's ANSI
        /// code page; an existing output file is replaced. A first line containing "*** PCI
        /// Template ***" forces GoTo mode and is itself not converted. In GoTo mode the whole
        /// output is wrapped in function main() followed by a call to main(). That wrapper is what
        /// lets HandleLabel close one function and open the next, and lets %end become return 0.
        /// AddDigInfo and HandleName carry an open dig array from one line to the next.
        /// </summary>
        public static void ConvertFile(string PCIFilePath, string JsPath, bool GoToChecked)
        {
            var srPCI = new FileStream(PCIFilePath, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(srPCI, Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage));
            sr.BaseStream.Seek(0, SeekOrigin.Begin);


            var srJS = new FileStream(JsPath, FileMode.Create, FileAccess.Write);
            StreamWriter sw = new StreamWriter(srJS, Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage));

            bool AddDigInfo = false;
            string HandleName = "";

            // The reference line to pci-vsdoc.js is written only when a PCI folder sits beside the
            // executable. It is a JavaScript comment, so it has no effect when the script runs.
            string strLibraryPath = Path.GetDirectoryName(Application.ExecutablePath);

            if (Directory.Exists(strLibraryPath + "\\PCI"))
            {
                sw.WriteLine("/// <reference path=\"" + strLibraryPath + "\\PCI\\pci-vsdoc.js\" />");
            }

            string strLine;
            strLine = sr.ReadLine();

            // A null first line means an empty file. In that case the loop below never runs, and
            // the output holds at most the reference line and the main wrapper.
            if (strLine != null && strLine.Contains("*** PCI Template ***"))
            {
                GoToChecked = true;
                strLine = sr.ReadLine();
            }

            if (GoToChecked)
            {
                sw.WriteLine("function main()");
                sw.WriteLine("{");
            }
            while (strLine != null)
            {
                // Keeps the line as read, tabs included, for HandleDirective, which does its own
                // trimming. The trimmed form is used here only to classify the line.
                string strLineCopy = strLine;
                strLine = strLine.Replace('\t', ' ').Trim();

                // A line counts as a comment when it starts with '*', and as a directive when it
                // starts with '%', after tabs have become spaces and both ends have been trimmed.
                bool bIsComment = strLine.StartsWith("*");
                bool bIsDirective = strLine.StartsWith("%");
                if (!bIsComment && !bIsDirective)
                {
                    // A non-directive line holding '[#DIG_' is a dig entry belonging to an
                    // %adddiginfo block. HandleDirective finds its name after the first '['
                    // because the line has no '%'. Lines handled here do not close a pending dig
                    // array, so consecutive dig entries all land inside it.
                    if (strLine.Contains("[#DIG_"))
                    {
                        strLine = HandleDirective(strLineCopy, GoToChecked, ref AddDigInfo, ref HandleName);
                        sw.Write(strLine);
                        sw.WriteLine("");
                    }
                    else if (strLine.Length > 0)
                    {
                        // Any other non-blank line is kept behind a marker comment, so the output
                        // still parses and the text can be converted by hand.
                        strLine = strLine.Insert(0, "// TODO: unrecognised syntax: ");
                        sw.WriteLine(strLine);
                    }
                    else
                        sw.WriteLine("");
                }
                else if (bIsComment)
                {
                    // Inserting "//" and then deleting the character at index 2 replaces the
                    // leading '*', so "*note" becomes "//note".
                    strLine = strLine.Insert(0, "//").Remove(2, 1);
                    sw.WriteLine(strLine);
                }
                else if (bIsDirective)
                {
                    // An %adddiginfo line opened a dig array with BeginDigArray, and the [#DIG_
                    // lines after it filled that array. The first later '%' line closes it with
                    // AddDigArray before writing its own output, so the close lands after the last
                    // dig entry.
                    if (AddDigInfo)
                    {
                        AddDigInfo = false;
                        sw.WriteLine("AddDigArray(" + HandleName + ");");
                    }
                    // HandleDirective sets AddDigInfo and HandleName again when this line is
                    // itself an %adddiginfo.
                    strLine = HandleDirective(strLineCopy, GoToChecked, ref AddDigInfo, ref HandleName);
                    sw.WriteLine(strLine);
                }
                else if (strLine.Length == 0)
                    sw.WriteLine("");
                else
                    sw.WriteLine(strLine + " //Unrecognised line");
                strLine = sr.ReadLine();
            }

            if (GoToChecked)
            {
                // Closes main, or in GoTo mode the last label function opened by HandleLabel, and
                // then calls main.
                sw.WriteLine("}\n\nmain();");
            }
            sr.Close();
            srPCI.Close();
            sw.Close();
            srJS.Close();
        }

        /// <summary>
        /// Converts one directive line into JavaScript text and returns it. AddDigInfo and
        /// AddDigInfoHandleName are read, and for %adddiginfo they are written back. The trimmed
        /// line is split at the first '%', or at the first '[' when there is no '%', into the text
        /// before that point (passed to handlers as BeforePercent) and the rest. A line with
        /// neither character throws. An unknown directive name comes back as the whole line behind
        /// "//".
        /// </summary>
        private static string HandleDirective(string strLine, bool GoToChecked, ref bool AddDigInfo, ref string AddDigInfoHandleName)
        {
            strLine = strLine.Trim();

            string pciContentCopy = strLine;
            int nPercentPos = strLine.IndexOf("%");
            if (nPercentPos == -1)
                nPercentPos = strLine.IndexOf("[");
            if (nPercentPos == -1) throw new Exception();

            //process [#xxx]
            int numOfCharRemoved = 0;
            // [#name] tokens become [_NAME], so dig names line up with the underscore keys in the
            // method table and with lstConstName. Two kinds of line are left alone so that a '#'
            // in an expression or value stays as written: a line containing "calc" but no '[', and
            // every %setexmodifier line.
            if (!(pciContentCopy.ToLower().Contains("calc") && !pciContentCopy.ToLower().Contains("[")) && !pciContentCopy.ToLower().Contains("%setexmodifier"))
            {
                int hashCharPos = pciContentCopy.IndexOf("#");
                while (hashCharPos > -1)
                {
                    // A '#' counts only when it directly follows '['. Any other '#' is blanked
                    // in the copy (keeping its positions in step with strLine), and the search
                    // moves on to the next '#' in the remaining text.
                    if (pciContentCopy[pciContentCopy.IndexOf("#") - 1] != '[')
                    {
                        pciContentCopy = pciContentCopy.Remove(hashCharPos, 1).Insert(hashCharPos, " ");
                        hashCharPos = pciContentCopy.IndexOf('#');
                        continue;
                    }
                    else
                    {
                        // Tracing "[#dig_world],[x]": the '#' is at 1, so numOfCharRemoved becomes
                        // 2 and the copy becomes "dig_world],[x]" in lowercase. The text up to its
                        // ']' is written back uppercased into strLine at offset 2, and the '#' at
                        // offset 1 turns into '_', giving "[_DIG_WORLD],[x]". numOfCharRemoved
                        // holds the running offset between the shortened copy and strLine for the
                        // next '#'.
                        numOfCharRemoved += pciContentCopy.IndexOf("#") + 1;
                        pciContentCopy = pciContentCopy.ToLower().Remove(0, pciContentCopy.IndexOf("#") + 1);
                        string strBetweenSecHash = pciContentCopy.Remove(pciContentCopy.IndexOf("]"));
                        strLine = strLine.Remove(numOfCharRemoved, strBetweenSecHash.Length).Insert(numOfCharRemoved, strBetweenSecHash.ToUpper());
                        strLine = strLine.Remove(numOfCharRemoved - 1, 1).Insert(numOfCharRemoved - 1, "_");
                        hashCharPos = pciContentCopy.IndexOf("#");
                    }
                }
            }

            // For a '%' line, beforePercent is empty because the line was trimmed; for a dig line
            // it is any text before the first '['. The directive text has its tabs turned into
            // spaces and is trimmed, while DirectiveValue starts as the raw remainder.
            string beforePercent = strLine.Remove(nPercentPos);
            string directive = strLine.Remove(0, nPercentPos + 1).Replace("\t", " ").Trim();
            string DirectiveValue = strLine.Remove(0, nPercentPos + 1);

            // The first '=' ends the directive name. For example "%ask=prompt=[x]" gives the name
            // "ask" and the value "prompt=[x]", and the handlers split that value on any further
            // '=' signs.
            int firstEqualPosition = directive.IndexOf("=");
            if (firstEqualPosition > -1)
            {
                DirectiveValue = directive.Remove(0, firstEqualPosition + 1);
                directive = directive.Remove(firstEqualPosition);
            }

            int firstCommaPosition = directive.IndexOf(",");
            // Only names containing "attribute" are cut at a comma. For other directives a comma
            // stays part of the name, so the lookup below fails unless an '=' came before it.
            if (firstCommaPosition > -1 && directive.ToLower().Contains("attribute"))
            {
                //for %setattribute, load directivevalue from after the comma
                DirectiveValue = directive.Remove(0, directive.IndexOf(",") + 1);
                directive = directive.Remove(directive.IndexOf(","));
            }

            directive = directive.ToLower();

            // Every name starting with "if" collapses to "if", because HandleIf parses the whole
            // line from PciLine rather than from DirectiveValue.
            if (directive.StartsWith("if"))
                directive = "if";

            //handle %if[]
            if (directive.Contains("]"))
            {
                DirectiveValue = directive.Remove(0, directive.IndexOf("]") + 1);
                directive = directive.Remove(directive.IndexOf("]"));
            }

            // The table is rebuilt on every call; its keys are lowercase directive names.
            var dctMethodDefinition = GetMethodDefinitions();

            // An unknown name is written out commented, using strLine after the '#' rewrite.
            if (!dctMethodDefinition.ContainsKey(directive))
            {
                return "//" + strLine;
            }

            PCI2JSConverter converter = new PCI2JSConverter();
            MethodDefinitions md = dctMethodDefinition[directive];
            // GetMethod finds the handler by name among the public methods. A handler must
            // therefore stay public and keep the exact name given in the table; otherwise mi is
            // null and the Invoke call throws NullReferenceException.
            MethodInfo mi = converter.GetType().GetMethod(md.MethodName);

            Dictionary<string, object> dctVariables = new Dictionary<string, object>();
            dctVariables.Add("DirectiveValue", DirectiveValue);
            dctVariables.Add("BeforePercent", beforePercent);
            dctVariables.Add("GoToChecked", GoToChecked);
            dctVariables.Add("PciLine", strLine);
            dctVariables.Add("AddDigInfo", AddDigInfo);
            dctVariables.Add("AddDigInfoHandleName", AddDigInfoHandleName);

            // Arguments are picked by the names in md.Params, in that order, so the order in the
            // table must match the handler's parameter order. HandleSetFeatureVars, for instance,
            // takes BeforePercent first. A name missing from dctVariables throws
            // KeyNotFoundException.
            object[] args = md.Params.Select(param => dctVariables[param]).ToArray();

            // For ref parameters, MethodInfo.Invoke writes the final values back into the same
            // args array, which is what makes the read-back below work.
            string strResult = mi.Invoke(converter, args).ToString();

            // Only %adddiginfo lists AddDigInfoHandleName, and it lists the two ref values at
            // positions 2 and 3, which is where they are read back here. Adding or reordering its
            // parameters means updating these indexes.
            if (md.Params.Contains("AddDigInfoHandleName"))
            {
                AddDigInfo = (bool)args[2];
                AddDigInfoHandleName = (string)args[3];
            }

            return strResult;
        }

        /// <summary>
        /// Builds the directive table used by HandleDirective. Each lowercase name maps to a public
        /// Handle method and to the argument names, in parameter order, that HandleDirective
        /// resolves from its dctVariables. Two names, addcallbackref and addcallbackreference,
        /// share one handler. Dictionary.Add throws on a duplicate key, so each name may appear
        /// only once.
        /// </summary>
        public static Dictionary<string, MethodDefinitions> GetMethodDefinitions()
        {
            Dictionary<string, MethodDefinitions> dctMethodDefinition = new Dictionary<string, MethodDefinitions>();

            dctMethodDefinition.Add("delete_all_vars", new MethodDefinitions("HandleDeleteAllVars", new[] { "BeforePercent" }));
            dctMethodDefinition.Add("endif", new MethodDefinitions("HandleEndIf", new[] { "BeforePercent" }));
            dctMethodDefinition.Add("return", new MethodDefinitions("HandleReturn", new[] { "BeforePercent" }));
            dctMethodDefinition.Add("undo", new MethodDefinitions("HandleUndo", new[] { "BeforePercent" }));
            dctMethodDefinition.Add("clearmods", new MethodDefinitions("HandleClearMods", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("delete", new MethodDefinitions("HandleDelete", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("end", new MethodDefinitions("HandleEnd", new[] { "BeforePercent", "GoToChecked", "PciLine" }));
            dctMethodDefinition.Add("error", new MethodDefinitions("HandleError", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("response", new MethodDefinitions("HandleResponse", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("setpackage", new MethodDefinitions("HandleSetPackage", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("toolbarmods", new MethodDefinitions("HandleToolbarMods", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("wait", new MethodDefinitions("HandleWait", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("addfinishdig", new MethodDefinitions("HandleAddFinishDig", new[] { "DirectiveValue" }));
            dctMethodDefinition.Add("alias", new MethodDefinitions("HandleAlias", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("freecommand", new MethodDefinitions("HandleFreeCommand", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("freediginfo", new MethodDefinitions("HandleFreeDigInfo", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("freeoperation", new MethodDefinitions("HandleFreeOperation", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("gosub", new MethodDefinitions("HandleGoSub", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("goto", new MethodDefinitions("HandleGoTo", new[] { "DirectiveValue", "BeforePercent", "GoToChecked", "PciLine" }));
            dctMethodDefinition.Add("initdiginfo", new MethodDefinitions("HandleInitDigInfo", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("label", new MethodDefinitions("HandleLabel", new[] { "DirectiveValue", "BeforePercent", "GoToChecked", "PciLine" }));
            dctMethodDefinition.Add("reinitcommand", new MethodDefinitions("HandleReInitCommand", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("setfeaturevars", new MethodDefinitions("HandleSetFeatureVars", new[] { "BeforePercent", "DirectiveValue" }));

            dctMethodDefinition.Add("ang", new MethodDefinitions("HandleAng", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("ask", new MethodDefinitions("HandleAsk", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("askdig", new MethodDefinitions("HandleAskDig", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("addallvisdiginfo", new MethodDefinitions("HandleAddAllVisDigInfo", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("addcallbackref", new MethodDefinitions("HandleAddCallbackReference", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("addcallbackreference", new MethodDefinitions("HandleAddCallbackReference", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("addcmdmodtooperation", new MethodDefinitions("HandleAddCmdModToOperation", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("adddiginfo", new MethodDefinitions("HandleAddDigInfo", new[] { "DirectiveValue", "BeforePercent", "AddDigInfo", "AddDigInfoHandleName" }));
            dctMethodDefinition.Add("addentnamedig", new MethodDefinitions("HandleAddEntNameDig", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("addentnodig", new MethodDefinitions("HandleAddEntnoDig", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("addfreedig", new MethodDefinitions("HandleAddFreeDig", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("addmessagestring", new MethodDefinitions("HandleAddMessageString", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("addusermodtooperation", new MethodDefinitions("HandleAddUserModToOperation", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("addvalidstate", new MethodDefinitions("HandleAddValidState", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("askdiginfo", new MethodDefinitions("HandleAskDigInfo", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("askmods", new MethodDefinitions("HandleAskMods", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("askprofile", new MethodDefinitions("HandleAskProfile", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("asksurfaces", new MethodDefinitions("HandleAskSurfaces", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("calc", new MethodDefinitions("HandleCalc", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("cleandiginfo", new MethodDefinitions("HandleCleanDigInfo", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("commitoperation", new MethodDefinitions("HandleCommitOperation", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("copymodifiers", new MethodDefinitions("HandleCopyModifiers", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("display", new MethodDefinitions("HandleDisplay", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("dooperationmods", new MethodDefinitions("HandleDoOperationMods", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("execcommand", new MethodDefinitions("HandleExecCommand", new[] { "DirectiveValue", "BeforePercent", "AddDigInfo" }));
            dctMethodDefinition.Add("getmodifier", new MethodDefinitions("HandleGetModifier", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("if", new MethodDefinitions("HandleIf", new[] { "BeforePercent", "GoToChecked", "PciLine" }));
            dctMethodDefinition.Add("initcommand", new MethodDefinitions("HandleInitCommand", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("initmessagestring", new MethodDefinitions("HandleInitMessageString", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("initoperation", new MethodDefinitions("HandleInitOperation", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("istoolsame", new MethodDefinitions("HandleIsToolSame", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("isvardefined", new MethodDefinitions("HandleIsVarDefined", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("messagebox", new MethodDefinitions("HandleMessageBox", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("query", new MethodDefinitions("HandleQuery", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("querydiginfo", new MethodDefinitions("HandleQueryDigInfo", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("setcallback", new MethodDefinitions("HandleSetCallback", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("setmodifier", new MethodDefinitions("HandleSetModifier", new[] { "DirectiveValue", "BeforePercent" }));
            // These keys come from dig lines such as "[#DIG_WORLD]", which HandleDirective
            // rewrites to "[_DIG_WORLD]" and lowercases.
            dctMethodDefinition.Add("_dig_rel_world", new MethodDefinitions("HandleDigRelWorld", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("_dig_element", new MethodDefinitions("HandleDigElement", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("_dig_uvsurf", new MethodDefinitions("HandleDigUvSurf", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("_dig_screen", new MethodDefinitions("HandleDigScreen", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("_dig_view", new MethodDefinitions("HandleDigView", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("_dig_world", new MethodDefinitions("HandleDigWorld", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("_dig_location", new MethodDefinitions("HandleDigLocation", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("_dig_entname_dig", new MethodDefinitions("HandleDigEntNameDig", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("_dig_construct_ref", new MethodDefinitions("HandleDigConstructRef", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("_dig_component_info", new MethodDefinitions("HandleDigComponentInfo", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("_dig_topologydig", new MethodDefinitions("HandleDigTopologyDig", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("_dig_entnodig", new MethodDefinitions("HandleDigEntNoDig", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("_dig_portnumber", new MethodDefinitions("HandleDigPortNumber", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("_dig_coordstr", new MethodDefinitions("HandleDigCoordStr", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("include", new MethodDefinitions("HandleInclude", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("askbox", new MethodDefinitions("HandleAskBox", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("chainentno", new MethodDefinitions("HandleChainEntNo", new[] { "DirectiveValue" }));
            dctMethodDefinition.Add("chainentname", new MethodDefinitions("HandleChainEntName", new[] { "DirectiveValue" }));
            dctMethodDefinition.Add("debug", new MethodDefinitions("HandleDebug", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("setattribute", new MethodDefinitions("HandleSetAttribute", new[] { "DirectiveValue" }));
            dctMethodDefinition.Add("getattribute", new MethodDefinitions("HandleGetAttribute", new[] { "DirectiveValue" }));
            dctMethodDefinition.Add("len", new MethodDefinitions("HandleLen", new[] { "DirectiveValue" }));
            dctMethodDefinition.Add("mid", new MethodDefinitions("HandleMid", new[] { "DirectiveValue" }));
            dctMethodDefinition.Add("messagelistbox", new MethodDefinitions("HandleMessageListBox", new[] { "DirectiveValue" }));
            dctMethodDefinition.Add("padtext", new MethodDefinitions("HandlePadText", new[] { "DirectiveValue" }));
            dctMethodDefinition.Add("option", new MethodDefinitions("HandleOption", new[] { "DirectiveValue" }));
            dctMethodDefinition.Add("loadtool", new MethodDefinitions("HandleLoadTool", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("savewithpart", new MethodDefinitions("HandleSaveWithPart", new[] { "DirectiveValue", "BeforePercent" }));
            dctMethodDefinition.Add("setexmodifier", new MethodDefinitions("HandleSetExModifier", new[] { "DirectiveValue", "BeforePercent" }));

            return dctMethodDefinition;
        }
        #region No Param Methods
        #region Non Modifier Related
        public string HandleDeleteAllVars(string BeforePercent)
        {
            return BeforePercent + "DeleteAllVars();";
        }

        /// <summary>
        /// Closes the block opened by HandleIf.
        /// </summary>
        public string HandleEndIf(string BeforePercent)
        {
            return BeforePercent + "}";
        }

        /// <summary>
        /// Emits only a closing brace, the same output as %endif.
        /// </summary>
        public string HandleReturn(string BeforePercent)
        {
            return BeforePercent + "}";
        }

        public string HandleUndo(string BeforePercent)
        {
            return BeforePercent + "Undo();";
        }
        #endregion

        #region Pci Related
        /// <summary>
        /// Like the other single-argument handlers in this region, a value containing '[' is taken
        /// to be one bracketed reference and loses its first and last characters, so "[h]" becomes
        /// ClearMods(h). Any other value is passed through as written.
        /// </summary>
        public string HandleClearMods(string DirectiveValue, string BeforePercent)
        {
            return BeforePercent + "ClearMods(" + (DirectiveValue.Contains('[') ? GetDirectiveSimpleValue(DirectiveValue) : DirectiveValue) + ");";
        }

        public string HandleDelete(string DirectiveValue, string BeforePercent)
        {
            return BeforePercent + "Delete(" + (DirectiveValue.Contains('[') ? GetDirectiveSimpleValue(DirectiveValue) : DirectiveValue) + ");";
        }

        public string HandleEnd(string BeforePercent, bool GotoChecked, string PciLine)
        {
            if (GotoChecked)
            {
                return BeforePercent + "return 0;";
            }
            else
            {
                return BeforePercent + "/* TODO: " + PciLine + " */";
            }
        }

        public string HandleError(string DirectiveValue, string BeforePercent)
        {
            return BeforePercent + "ErrorLevel(" + (DirectiveValue.Contains('[') ? GetDirectiveSimpleValue(DirectiveValue) : DirectiveValue) + ");";
        }

        public string HandleResponse(string DirectiveValue, string BeforePercent)
        {
            return BeforePercent + "Response(" + (DirectiveValue.Contains('[') ? GetDirectiveSimpleValue(DirectiveValue) : DirectiveValue) + ");";
        }

        public string HandleSetPackage(string DirectiveValue, string BeforePercent)
        {
            return BeforePercent + "SetPackage(" + (DirectiveValue.Contains('[') ? GetDirectiveSimpleValue(DirectiveValue) : DirectiveValue) + ");";
        }

        public string HandleToolbarMods(string DirectiveValue, string BeforePercent)
        {
            return BeforePercent + "ToolbarMods(" + (DirectiveValue.Contains('[') ? GetDirectiveSimpleValue(DirectiveValue) : DirectiveValue) + ");";
        }

        public string HandleWait(string DirectiveValue, string BeforePercent)
        {
            return BeforePercent + "Wait(" + (DirectiveValue.Contains('[') ? GetDirectiveSimpleValue(DirectiveValue) : DirectiveValue) + ");";
        }
        #endregion

        #region Commands
        /// <summary>
        /// Removes brackets, turns double quotes into single quotes, and emits the first two comma
        /// fields. The second field is uppercased, so a lowercase constant name reaches the output
        /// in the uppercase form kept in lstConstName. At least two fields are needed, and any text
        /// before '%' is not written.
        /// </summary>
        public string HandleAddFinishDig(string DirectiveValue)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue).Replace("\"", "'");

            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split(','));

            return "AddFinishDig(" + lstValues[0] + " , " + lstValues[1].ToUpper() + ");";
        }

        /// <summary>
        /// Splits on '=' into alias and replacement and writes both as double-quoted literals.
        /// Double quotes were turned into single quotes first, and EscapeString then escapes those,
        /// so "a"=b comes out as Alias("\'a\'" , "b").
        /// </summary>
        public string HandleAlias(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue).Replace("\"", "'");
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('='));

            return BeforePercent + "Alias(\"" + EscapeString(lstValues[0]) + "\" , \"" + EscapeString(lstValues[1]) + "\");";
        }

        public string HandleFreeCommand(string DirectiveValue, string BeforePercent)
        {
            return BeforePercent + "FreeCommand(" + (DirectiveValue.Contains('[') ? GetDirectiveSimpleValue(DirectiveValue) : DirectiveValue) + ");";
        }

        public string HandleFreeDigInfo(string DirectiveValue, string BeforePercent)
        {
            return BeforePercent + "FreeDigInfo(" + (DirectiveValue.Contains('[') ? GetDirectiveSimpleValue(DirectiveValue) : DirectiveValue) + ");";
        }

        public string HandleFreeOperation(string DirectiveValue, string BeforePercent)
        {
            return BeforePercent + "FreeOperation(" + (DirectiveValue.Contains('[') ? GetDirectiveSimpleValue(DirectiveValue) : DirectiveValue) + ");";
        }
        #endregion

        #region GoToJ
        /// <summary>
        /// Writes the subroutine name as a bare call with no trailing semicolon, so "sub1" becomes
        /// sub1().
        /// </summary>
        public string HandleGoSub(string DirectiveValue, string BeforePercent)
        {
            return BeforePercent + DirectiveValue + "()";
        }

        /// <summary>
        /// A goto becomes a call to the target's label function: if (labelX() == 0) return 0; runs
        /// the rest of the script from X and passes a 0 back up. That is how an %end deep in a
        /// chain ends every caller. A label function that simply runs to its end returns undefined,
        /// and undefined == 0 is false, so control then continues after the goto. The target "end",
        /// in any case, becomes a plain return 0.
        /// </summary>
        public string HandleGoTo(string DirectiveValue, string BeforePercent, bool GotoChecked, string PciLine)
        {
            if (GotoChecked)
            {
                if (DirectiveValue.ToLower() == "end")
                    return "return 0;";
                else
                    return BeforePercent + "if (label" + DirectiveValue + "() == 0) return 0;";
            }
            else
            {
                return BeforePercent + "/* TODO: " + PciLine + " */";
            }
        }
        #endregion

        #region Label, InitDiginfo
        public string HandleInitDigInfo(string DirectiveValue, string BeforePercent)
        {
            return BeforePercent + DirectiveValue + " = InitDigInfo();";
        }

        /// <summary>
        /// In GoTo mode, each label ends the current function and starts function labelX, first
        /// calling labelX so that code before the label still falls through into it. The next
        /// label, or the main() closer from ConvertFile, closes the new function. A label beginning
        /// TEMPLATELABEL opens a do loop instead, which is closed by HandleIf's "}while(...)" for
        /// an %if that jumps back to it. A label named end produces nothing.
        /// </summary>
        public string HandleLabel(string DirectiveValue, string BeforePercent, bool GotoChecked, string PciLine)
        {
            if (GotoChecked)
            {
                if (DirectiveValue.StartsWith("TEMPLATELABEL"))
                {
                    return "do{";
                }
                else if (DirectiveValue.ToLower() == "end")
                {
                    return "";
                }
                else
                    return BeforePercent + "if (label" + DirectiveValue + "() == 0) return 0;" + "// please check any automatic GOTO conversion\n}\n" +
                        "function label" + DirectiveValue + "()\n" + BeforePercent + "{";
            }
            else
            {
                return BeforePercent + "/* TODO: " + PciLine + " */";
            }
        }
        #endregion

        public string HandleReInitCommand(string DirectiveValue, string BeforePercent)
        {
            return BeforePercent + "ReInitCommand(" + (DirectiveValue.Contains('[') ? GetDirectiveSimpleValue(DirectiveValue) : DirectiveValue) + ");";
        }

        /// <summary>
        /// Parameters come in the reverse of the usual order, to match the argument list given for
        /// setfeaturevars in GetMethodDefinitions.
        /// </summary>
        public string HandleSetFeatureVars(string BeforePercent, string DirectiveValue)
        {
            return BeforePercent + "SetFeatureVars(" + (DirectiveValue.Contains('[') ? GetDirectiveSimpleValue(DirectiveValue) : DirectiveValue) + ");";
        }
        #endregion
        #region Params Methods
        #region Auto Method
        /// <summary>
        /// Splits on both '=' and ',' after removing brackets, so "a=b,c" gives Ang(a, b, c). Three
        /// fields are needed.
        /// </summary>
        public string HandleAng(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue).Replace("\"", "'");

            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('=', ','));

            return BeforePercent + "Ang(" + lstValues[0] + ", " + lstValues[1] + ", " + lstValues[2] + ");";
        }

        /// <summary>
        /// The text before the first '=' becomes the escaped prompt string. The second field is
        /// passed as written, brackets included, and text after a second '=' is ignored.
        /// </summary>
        public string HandleAsk(string DirectiveValue, string BeforePercent)
        {
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('='));

            return BeforePercent + "Ask(\"" + EscapeString(lstValues[0]) + "\", " + lstValues[1] + ");";
        }

        /// <summary>
        /// Both fields become escaped string literals, with any brackets kept inside them.
        /// </summary>
        public string HandleAskDig(string DirectiveValue, string BeforePercent)
        {
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('='));

            return BeforePercent + "AskDig(\"" + EscapeString(lstValues[0]) + "\", \"" + EscapeString(lstValues[1]) + "\");";
        }

        #endregion

        #region Command
        /// <summary>
        /// The value is split on '=' and ','. The first field is the result variable, the second is
        /// passed as written, and the third is escaped as a string.
        /// </summary>
        public string HandleAddAllVisDigInfo(string DirectiveValue, string BeforePercent)
        {
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('=', ','));

            return BeforePercent + lstValues[0] + " = " + "AddAllVisDigInfo(" + lstValues[1] + ", \"" + EscapeString(lstValues[2]) + "\");";
        }

        /// <summary>
        /// Brackets are removed from every field except the second, which is written as an escaped
        /// string. The third field, and the optional fifth, pass through HandleOperationVariable,
        /// so an operation token such as _modfeed becomes modFeed. A missing fifth field becomes 0.
        /// </summary>
        public string HandleAddCallbackReference(string DirectiveValue, string BeforePercent)
        {
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('=', ','));

            // AddCallbackReference: ref[&opDlgRef,_dig_rel_world,_limit, X, 4]
            //                         (callback,  funcType , operation, varname, numLimit)
            lstValues[0] = RemoveSquareBrackets(lstValues[0]);
            lstValues[2] = RemoveSquareBrackets(lstValues[2]);
            lstValues[3] = RemoveSquareBrackets(lstValues[3]);
            if (lstValues.Count > 4)
                lstValues[4] = RemoveSquareBrackets(lstValues[4]);

            return BeforePercent + "AddCallbackReference(" + lstValues[0] + ", \"" + EscapeString(lstValues[1]) + "\", " + HandleOperationVariable(lstValues[2]) + ", " + lstValues[3] + ", " + (lstValues.Count > 4 ? HandleOperationVariable(lstValues[4]) : "0") + ");";
        }

        /// <summary>
        /// After brackets go and double quotes become single quotes, the fourth field loses its
        /// digits, commas and single quotes, so 'Depth1' becomes Depth. A fifth field that is blank
        /// or missing becomes 0, and a missing sixth field becomes an empty string. At least three
        /// fields are needed, and the third passes through HandleOperationVariable.
        /// </summary>
        public string HandleAddCmdModToOperation(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue).Replace("\"", "'");

            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split(','));

            if (lstValues.Count > 3)
                lstValues[3] = Regex.Replace(lstValues[3], "[0-9,']", "");

            if (lstValues.Count > 4 && string.IsNullOrWhiteSpace(lstValues[4]))
                lstValues[4] = "0";

            return BeforePercent + "AddCmdModToOperation(" + lstValues[0] + ", " + lstValues[1] + ", " + HandleOperationVariable(lstValues[2]) + ",\""
                + (lstValues.Count > 3 ? EscapeString(lstValues[3]) : "") + "\", " + (lstValues.Count > 4 ? lstValues[4] : "0")
                + "," + (lstValues.Count > 5 ? "\"" + lstValues[5] + "\"" : "\"\"") + ");";
        }

        /// <summary>
        /// Opens a dig array. The first field is recorded as the handle for ConvertFile's later
        /// AddDigArray call, and AddDigInfo is set; both reach the caller through HandleDirective's
        /// ref read-back. Only the first and third fields are emitted, and at least three fields
        /// must be present.
        /// </summary>
        public string HandleAddDigInfo(string DirectiveValue, string BeforePercent, ref bool AddDigInfo, ref string HandleName)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue);
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split(','));

            HandleName = lstValues[0];

            AddDigInfo = true;
            return BeforePercent + "BeginDigArray(" + lstValues[0] + ", " + lstValues[2] + ");";
        }
        /// <summary>
        /// With more than four fields the topology form is used, and the fifth field goes third. In
        /// both forms the fourth field is written before the third. The second field is an escaped
        /// string only in the plain form; the topology form passes it unquoted.
        /// </summary>
        public string HandleAddEntNameDig(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = DirectiveValue.Replace("\"", "'");
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split(','));

            lstValues[0] = RemoveSquareBrackets(lstValues[0]);
            lstValues[2] = RemoveSquareBrackets(lstValues[2]);
            lstValues[3] = RemoveSquareBrackets(lstValues[3]);

            if (lstValues.Count > 4)
            {
                return BeforePercent + "AddEntNameTopologyDig(" + lstValues[0] + ", " + lstValues[1] + ", " + lstValues[4] + ", " + lstValues[3] + ", " + lstValues[2] + ");";
            }
            else
            {
                return BeforePercent + "AddEntNameDig(" + lstValues[0] + ", \"" + EscapeString(lstValues[1]) + "\", " + lstValues[3] + ", " + lstValues[2] + ");";
            }
        }
        /// <summary>
        /// Same layout as HandleAddEntNameDig, but the second field goes through
        /// SubstitutePCIVariable in expression mode. So "[n]" becomes GetPCIVariable("n"), and a
        /// bare number stays a number.
        /// </summary>
        public string HandleAddEntnoDig(string DirectiveValue, string BeforePercent)
        {
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split(','));

            lstValues[0] = RemoveSquareBrackets(lstValues[0]);
            lstValues[1] = SubstitutePCIVariable(lstValues[1], false);
            lstValues[2] = RemoveSquareBrackets(lstValues[2]);
            lstValues[3] = RemoveSquareBrackets(lstValues[3]);

            if (lstValues.Count > 4)
            {
                return BeforePercent + "AddEntnoTopologyDig(" + lstValues[0] + ", " + lstValues[1] + ", " + lstValues[4] + ", " + lstValues[3] + ", " + lstValues[2] + ");";
            }
            else
            {
                return BeforePercent + "AddEntnoDig(" + lstValues[0] + ", " + lstValues[1] + ", " + lstValues[3] + ", " + lstValues[2] + ");";
            }
        }
        /// <summary>
        /// The second field is a coordinate string in which the letters X, Y, Z, R, A, B and C, in
        /// either case, tag values, optionally preceded by I, P or W. Each tag outside a [variable]
        /// becomes a quoted literal joined by '+' to what follows. Traced, "X[a]Y[b]" becomes
        /// "X"+GetPCIVariable("a")+"Y"+GetPCIVariable("b").
        /// </summary>
        public string HandleAddFreeDig(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = DirectiveValue.Replace("\"", "'");
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split(','));

            lstValues[0] = RemoveSquareBrackets(lstValues[0]);

            string[] NumDigits = { "X", "Y", "Z", "R", "A", "B", "C" };
            string[] TextDigits = { "I", "P", "W"};
            var leftBracketPositions = new List<int>();
            var rightBracketPositions = new List<int>();

            foreach (string DigType in NumDigits)
            {
                int position = lstValues[1].ToLower().IndexOf(DigType.ToLower());

                // Bracket positions are recounted on every pass, because each replacement shifts
                // the text after it.
                while (position > -1)
                {
                    leftBracketPositions.Clear();
                    rightBracketPositions.Clear();

                    for (int i = 0; i < lstValues[1].Length; i++)
                    {
                        if (lstValues[1][i] == '[')
                            leftBracketPositions.Add(i);
                        else if (lstValues[1][i] == ']')
                            rightBracketPositions.Add(i);
                    }

                    if (leftBracketPositions.Count > 0)
                    {
                        var LeftBrackets = leftBracketPositions.Where(p => p < position);
                        var RightBrackets = rightBracketPositions.Where(p => p > position);

                        if (LeftBrackets.Count() > 0 && RightBrackets.Count() > 0)
                        {
                            var LastLeftBracket = LeftBrackets.Max();
                            var FirstRightBracket = RightBrackets.Min();

                            // A letter that lies between the last '[' before it and the first ']'
                            // after it, with no other '[' in between, sits inside a variable name
                            // such as [MAX]. It is skipped, and the search resumes one character
                            // further on.
                            if (position > LastLeftBracket && position < FirstRightBracket
                                && leftBracketPositions.Where(p => p > position && p < FirstRightBracket).Count() == 0)
                            {
                                position = lstValues[1].ToLower().IndexOf(DigType.ToLower(), position + 1);
                                continue;
                            }
                        }
                    }

                    bool bDigTextFound = false;
                    string strPostDigitType = "";

                    // The prefix check is case-sensitive: only an uppercase I, P or W before the
                    // letter joins it, so the pair "IX" is written as one literal.
                    if (position > 0 && TextDigits.Contains(lstValues[1][position - 1].ToString()))
                    {
                        bDigTextFound = true;
                        strPostDigitType = lstValues[1][position - 1].ToString();
                    }

                    if (bDigTextFound)
                    {
                        // Replaces the prefix and the letter together, adding a leading '+' unless
                        // the prefix was the first character.
                        lstValues[1] = lstValues[1].Remove( position - 1,2).Insert(position - 1, (position > 1 ? "+" : "") + "\"" + strPostDigitType + DigType + "\"+");
                    }
                    else
                    {
                        lstValues[1] = lstValues[1].Remove(position, 1).Insert(position, (position > 0 ? "+" : "") + "\"" + DigType + "\"+");

                    }
                    // Moving on 3 or 4 characters puts the search past the letter inside the
                    // literal just inserted, so the same occurrence is not found again. For
                    // example, a letter at position 0 becomes "X"+ and the search restarts at that
                    // '+'.
                    position = position + (bDigTextFound ? 4 : 3);
                    position = lstValues[1].ToLower().IndexOf(DigType.ToLower(), position);
                }
            }

            // Brackets are converted only after every tag letter has been handled, because the
            // inserted GetPCIVariable text contains the letters a, b, c and r that the tag search
            // would otherwise match.
            lstValues[1] = lstValues[1].Replace("[", "GetPCIVariable(\"").Replace("]", "\")");

            // An empty coordinate string is written as an empty pair of quotes.
            return BeforePercent + "AddFreeDig(" + lstValues[0] + ", " + (string.IsNullOrWhiteSpace(lstValues[1]) ? "\"\"" : lstValues[1]) + ");";
        }
        /// <summary>
        /// Splits on '=' into handle and message; the message is escaped as a string after its
        /// double quotes have become single quotes.
        /// </summary>
        public string HandleAddMessageString(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue).Replace("\"", "'");
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('='));

            return BeforePercent + "AddMessageString(" + lstValues[0] + ", \"" + EscapeString(lstValues[1]) + "\");";
        }
        /// <summary>
        /// The third and fourth fields lose their digits, commas and single quotes, which leaves
        /// bare names. Missing trailing fields get defaults: a missing fourth field becomes the
        /// string "0", a missing fifth becomes the number 0, and a missing sixth becomes an empty
        /// string. A blank fifth field becomes the string "0". The second field is quoted without
        /// escaping.
        /// </summary>
        public string HandleAddUserModToOperation(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue).Replace("\"", "'");
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split(','));

            lstValues[2] = Regex.Replace(lstValues[2], "[0-9,']", "");

            if (lstValues.Count > 3)
                lstValues[3] = Regex.Replace(lstValues[3], "[0-9,']", "");

            if (lstValues.Count > 4 && string.IsNullOrWhiteSpace(lstValues[4]))
                lstValues[4] = "0";

            return BeforePercent + "AddUserModToOperation(" + lstValues[0] + ", \"" + lstValues[1] + "\", \"" + lstValues[2] + "\","
                + (lstValues.Count < 4 ? "\"0\"" : "\"" + EscapeString(lstValues[3]) + "\"") + ","
                + (lstValues.Count < 5 ? "0" : "\"" + EscapeString(lstValues[4]) + "\"") + ","
                + (lstValues.Count < 6 ? "\"\"" : "\"" + EscapeString(lstValues[5]) + "\"") + ");";
        }
        /// <summary>
        /// Exactly six fields select the command-modifier form, whose fifth field goes through
        /// HandleOperationVariable. Any other count uses the user-modifier form, which reads five
        /// fields, so fewer than five throws.
        /// </summary>
        public string HandleAddValidState(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue).Replace("\"", "'");
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split(','));

            if (lstValues.Count == 6)
            {
                return BeforePercent + "AddValidStateCmdMod(" + lstValues[0] + ", \"" + EscapeString(lstValues[1]) + "\", " + lstValues[2] + "," + lstValues[3] + ", " + HandleOperationVariable(lstValues[4]) + "," + lstValues[5] + ");";
            }
            else
            {
                return BeforePercent + "AddValidStateUserMod(" + lstValues[0] + ", \"" + EscapeString(lstValues[1]) + "\", " + lstValues[2] + ", \"" + EscapeString(lstValues[3]) + "\", " + lstValues[4] + ");";
            }
        }

        #endregion

        #region Advanced
        /// <summary>
        /// The two layouts are told apart by whether the text before the first '=' holds a comma.
        /// With a comma, every '=' and ',' separates fields and the result is AskDigInfoEx; blank
        /// fourth and fifth fields default to 0, and blank eighth and ninth fields to _TRUE and
        /// _FALSE. Without one, the value is read as '='-separated segments and the result is
        /// AskDigInfo. In both layouts the third field loses its digits, commas and single quotes.
        /// </summary>
        public string HandleAskDigInfo(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = DirectiveValue.Replace("\"", "'");
            List<string> lstValues = new List<string>();
            lstValues.Add(DirectiveValue.Split('=')[0]);
            if (lstValues[0].Contains(","))
            {
                lstValues.Clear();
                lstValues.AddRange(DirectiveValue.Split('=', ','));
                if (lstValues.Count > 3 && string.IsNullOrEmpty(lstValues[3])) lstValues[3] = "0";
                if (lstValues.Count > 4 && string.IsNullOrEmpty(lstValues[4])) lstValues[4] = "0";
                if (lstValues.Count > 7 && string.IsNullOrEmpty(lstValues[7])) lstValues[7] = "_TRUE";
                if (lstValues.Count > 8 && string.IsNullOrEmpty(lstValues[8])) lstValues[8] = "_FALSE";
                if (lstValues.Count > 3) lstValues[3] = RemoveSquareBrackets(lstValues[3]);
                if (lstValues.Count > 4) lstValues[4] = RemoveSquareBrackets(lstValues[4]);
                if (lstValues.Count > 6) lstValues[6] = RemoveSquareBrackets(lstValues[6]);
                if (lstValues.Count > 7) lstValues[7] = RemoveSquareBrackets(lstValues[7]);
                if (lstValues.Count > 8) lstValues[8] = RemoveSquareBrackets(lstValues[8]);
                lstValues[2] = Regex.Replace(lstValues[2], "[0-9,']", "");
                // The sixth field can hold a variable reference, so it goes through
                // SubstitutePCIVariable in expression mode.
                if (lstValues.Count > 5) lstValues[5] = SubstitutePCIVariable(lstValues[5], false);
                return BeforePercent + lstValues[0] + " = " + "AskDigInfoEx(\"" + EscapeString(lstValues[1]) + "\",\"" + EscapeString(lstValues[2]) + (lstValues.Count > 3 ? "\", " + EscapeString(lstValues[3]) : "\",0") + (lstValues.Count > 4 ? ", " + lstValues[4] : ",0") + (lstValues.Count > 5 ? ", " + lstValues[5] : ",") + (lstValues.Count > 6 ? ", " + lstValues[6] : ",") + (lstValues.Count > 7 ? ", " + lstValues[7] : ",_TRUE") + (lstValues.Count > 8 ? ", " + lstValues[8] : ",_FALSE") + ");";
            }

            lstValues.Add(GetStringBeforeDivisor(GetStringAfterDivisor(DirectiveValue, "=", 1), "=").Replace("\"", "'"));
            lstValues.Add(GetStringAfterDivisor(DirectiveValue, "=", 2));
            // The third '='-separated segment is kept whole as field 2 and is also split on
            // commas, with its pieces appended as fields 3 onward. Field 2 then loses its
            // brackets, digits, commas and single quotes.
            lstValues.AddRange(lstValues[2].Split(','));
            if (lstValues.Count > 3 && string.IsNullOrEmpty(lstValues[3])) lstValues[3] = "0";
            if (lstValues.Count > 6 && string.IsNullOrEmpty(lstValues[6])) lstValues[6] = "_TRUE";
            lstValues[2] = RemoveSquareBrackets(lstValues[2]);
            if (lstValues.Count > 6) lstValues[6] = RemoveSquareBrackets(lstValues[6]);
            lstValues[2] = Regex.Replace(lstValues[2], "[0-9,']", "");
            if (lstValues.Count > 3) lstValues[3] = SubstitutePCIVariable(lstValues[3], false);
            if (lstValues.Count > 4) lstValues[4] = SubstitutePCIVariable(lstValues[4], false);
            if (lstValues.Count > 5) lstValues[5] = SubstitutePCIVariable(lstValues[5], false);
            return BeforePercent + lstValues[0] + " = " + "AskDigInfo(\"" + EscapeString(lstValues[1]) + "\",\" " + EscapeString(lstValues[2]) + (lstValues.Count > 3 ? "\", " + lstValues[3] : "\"") + (lstValues.Count > 4 ? ", " + lstValues[4] : "") + (lstValues.Count > 5 ? ", " + lstValues[5] : "") + (lstValues.Count > 6 ? ", " + lstValues[6] : "") + ");";
        }

        public string HandleAskMods(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue).Replace("\"", "'");
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('='));

            return BeforePercent + lstValues[0] + " = " + "AskMods(" + lstValues[1] + ");";
        }

        /// <summary>
        /// Writes the result variable, the escaped prompt, then three fields with their brackets
        /// removed; five fields are needed after splitting on '=' and ','.
        /// </summary>
        public string HandleAskProfile(string DirectiveValue, string BeforePercent)
        {
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('=', ','));
            lstValues[1].Replace("\"", "'");
            lstValues[2] = RemoveSquareBrackets(lstValues[2]);
            lstValues[3] = RemoveSquareBrackets(lstValues[3]);
            lstValues[4] = RemoveSquareBrackets(lstValues[4]);

            return BeforePercent + lstValues[0] + " = " + "AskProfile(\"" + EscapeString(lstValues[1]) + "\", " + lstValues[2] + ", " + lstValues[3] + ", " + lstValues[4] + ");";
        }

        /// <summary>
        /// A missing fourth field defaults to -1 and a missing fifth to false; fields that are
        /// present lose their brackets.
        /// </summary>
        public string HandleAskSurfaces(string DirectiveValue, string BeforePercent)
        {
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('=', ','));
            lstValues[1].Replace("\"", "'");
            lstValues[2] = RemoveSquareBrackets(lstValues[2]);
            if (lstValues.Count < 4) lstValues.Add("-1");
            else lstValues[3] = RemoveSquareBrackets(lstValues[3]);
            if (lstValues.Count < 5) lstValues.Add("false");
            else lstValues[4] = RemoveSquareBrackets(lstValues[4]);

            return BeforePercent + lstValues[0] + " = " + "AskSurfaces(\"" + EscapeString(lstValues[1]) + "\", " + lstValues[2] + ", " + lstValues[3] + ", " + lstValues[4] + ");";
        }

        /// <summary>
        /// Turns an assignment into SetPCIVariable(name, value). The first '=' segment is the name
        /// and the second is the expression; anything after a further '=' is dropped. The
        /// expression is rewritten by the first case that matches. If it holds brackets and is not
        /// a lone constant, the brackets become GetPCIVariable calls. Otherwise SQR becomes sqrt.
        /// Otherwise a lone constant loses its brackets. Otherwise the expression is quoted, so 5
        /// is stored as the string "5", which is why the output carries the Number() hint.
        /// </summary>
        public string HandleCalc(string DirectiveValue, string BeforePercent)
        {
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('='));

            if (lstValues[1].Contains('[') && !lstConstName.Contains(lstValues[1].Replace("[", "").Replace("]", "")))
            {
                lstValues[1] = lstValues[1].Replace("[", "GetPCIVariable(\"").Replace("]", "\")");
            }
            else if (lstValues[1].Contains("SQR"))
            {
                lstValues[1] = lstValues[1].Replace("SQR", "sqrt");
            }
            else if (lstConstName.Contains(lstValues[1].Replace("[", "").Replace("]", "")))
            {
                lstValues[1] = lstValues[1].Replace("[", "").Replace("]", "");
            }
            else
            {
                lstValues[1] = "\"" + lstValues[1] + "\"";
            }
            return BeforePercent + "SetPCIVariable(\"" + EscapeString(lstValues[0]) + "\", " + lstValues[1] + "); //use Number(GetPCIVariable(\"X\")) if necessary";
        }

        public string HandleCleanDigInfo(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue);
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('='));

            return BeforePercent + lstValues[0] + " = " + "CleanDigInfo(" + lstValues[1] + ");";
        }

        public string HandleCommitOperation(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue);
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split(','));

            return BeforePercent + "CommitOperation(" + lstValues[0] + ", " + (lstValues.Count > 1 ? lstValues[1] : "") + ");";
        }

        /// <summary>
        /// Needs three comma fields; the third is written as an escaped string.
        /// </summary>
        public string HandleCopyModifiers(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue);
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split(','));

            return BeforePercent + "CopyModifiers(" + lstValues[0] + ", " + lstValues[1] + ", \"" + EscapeString(lstValues[2]) + "\");";
        }

        /// <summary>
        /// The whole value, brackets and commas included, becomes one escaped string.
        /// </summary>
        public string HandleDisplay(string DirectiveValue, string BeforePercent)
        {
            return BeforePercent + "Display(\"" + EscapeString(DirectiveValue) + "\");";
        }

        public string HandleDoOperationMods(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue).Replace("\"", "'");
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('='));

            return BeforePercent + lstValues[0] + " = " + "DoOperationMods(" + lstValues[1] + ");";
        }

        /// <summary>
        /// When the AddDigInfo argument is true, the third field is treated as a list for
        /// ExecCommandEx: its '^' separators become commas and it is wrapped in a JavaScript array
        /// literal, so "a^b" becomes [a, b].
        /// </summary>
        public string HandleExecCommand(string DirectiveValue, string BeforePercent, bool AddDigInfo)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue).Replace("\"", "'");
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('=', ','));
            if (AddDigInfo)
            {
                lstValues[2] = "[" +lstValues[2].Replace("^", ", ") + "]";
                return BeforePercent + lstValues[0] + " = " + "ExecCommandEx(" + lstValues[1] + ", " + lstValues[2] + ");";
            }
            else
            {
                return BeforePercent + lstValues[0] + " = " + "ExecCommand(" + lstValues[1] + ", " + lstValues[2] + ");";
            }
        }

        public string HandleGetModifier(string DirectiveValue, string BeforePercent)
        {
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('=', ','));
            lstValues[1] = RemoveSquareBrackets(lstValues[1]);
            lstValues[2] = RemoveSquareBrackets(lstValues[2]);
            lstValues[3] = RemoveSquareBrackets(lstValues[3]);

            return BeforePercent + lstValues[0] + " = " + "GetModifier(" + lstValues[1] + ", " + lstValues[2] + ", \"" + EscapeString(lstValues[3]) + "\");";
        }

        public string HandleIf(string BeforePercent, bool GoToChecked, string PciLine)
        {
            List<string> lstValues = new List<string>();
            string gotoTarget = "";
            bool bContainsPCIConst = false;

            if (PciLine.ToLower().Contains("%goto"))
            {
                if (GoToChecked)
                {
                    // The goto target is the last '='-separated segment. The goto part is cut off
                    // the line before the condition is parsed.
                    gotoTarget = PciLine.Split('=').Last();
                    PciLine = PciLine.Remove(PciLine.ToLower().IndexOf("%goto"));
                }
                else
                {
                    return BeforePercent + "/* TODO: " + PciLine + " */";
                }
            }

            // Drops the first three characters, which are "%if" when the name follows '%'
            // directly. HandleDirective already trimmed the line, so no leading spaces remain.
            lstValues.Add(PciLine.Replace("\t", "").Remove(0, 3).TrimStart());
            // Holds the text after the first bracketed operand, for example "=5" for "%IF [A]=5",
            // and is read to find the operator. A condition with no ']' leaves this empty, and the
            // Remove(0, 1) below then throws.
            lstValues.Add(GetStringAfterDivisor(PciLine, "]", 1));

            // check if any constants are interact with the whole if directive
            foreach (string PciVar in lstValues[0].Split('[', ']'))
			{
				if(lstConstName.Contains(PciVar)){
                    bContainsPCIConst = true;
                    break;
                }
			}

            // handle square brackets in if directive
            while (lstValues[0].Contains("["))
            {
                string bracketContent = lstValues[0].Substring(lstValues[0].IndexOf("[") + 1);
                bracketContent = bracketContent.Remove(bracketContent.IndexOf("]"));
                
                // A listed constant simply loses its brackets.
                if (lstConstName.Contains(bracketContent))
                {
                    lstValues[0] = lstValues[0].Replace("[" + bracketContent + "]", bracketContent);
                }
                else
                {
                    // Once any constant appears in the condition, every remaining bracket is
                    // dropped and the loop ends. Other variables in that condition are therefore
                    // left as bare names rather than GetPCIVariable calls.
                    if (bContainsPCIConst){
                        lstValues[0] = lstValues[0].Replace("[", "").Replace("]","");
                        break;
                    }

                    // Replaces the first '[' with an opening GetPCIVariable(" and its ']' with the
                    // closing quote and parenthesis, handling one pair per pass until none remain.
                    lstValues[0] = lstValues[0].Insert(lstValues[0].IndexOf("[") + 1, "GetPCIVariable(\"").Remove(lstValues[0].IndexOf("["), 1);
                    lstValues[0] = lstValues[0].Insert(lstValues[0].IndexOf("]") + 1, "\")").Remove(lstValues[0].IndexOf("]"), 1);
                }
            }

            // handle symbols
            if (lstValues[1].Contains("<>"))
                lstValues[0] = lstValues[0].Replace("<>", "!=");

            // PCI writes equality as a single '=', which becomes '=='. When the character after
            // the operator's first one is '<' or '>', as in "<>" (already turned into "!=") or a
            // spaced " <=", the doubling is skipped so "!=" does not become "!==". The doubling
            // applies to every '=' in the condition, and SQR becomes sqrt only on this path.
            if (!lstValues[1].Remove(0, 1).StartsWith("<") && !lstValues[1].Remove(0, 1).StartsWith(">"))
            {
                if (lstValues[1].TrimStart().StartsWith("=")) lstValues[0] = lstValues[0].Replace("=", "==");
                lstValues[0] = lstValues[0].Replace("SQR", "sqrt");
            }

            if (string.IsNullOrWhiteSpace(gotoTarget))
            {
                return BeforePercent + "if (" + lstValues[0] + ")  //use Number(GetPCIVariable(\"X\")) if necessary\n" + "{";
            }
            else
            {
                if (gotoTarget.ToLower() == "end")
                {
                    return BeforePercent + "if (" + lstValues[0] + ")\n{\n return 0; \n}";
                }
                else if (gotoTarget.StartsWith("TEMPLATELABEL"))
                {
                    // Closes the do{ that HandleLabel opened for a TEMPLATELABEL label, looping
                    // while the condition holds.
                    return BeforePercent + "}while(" + lstValues[0] + ")";
                }
                else
                    return BeforePercent + "/* TODO: " + PciLine + " */";
            }
        }

        /// <summary>
        /// The field count picks the variant. Five or more fields give InitCommandMasked, with the
        /// fifth written as a string; four give InitCommandEx; three give InitCommand. Every
        /// argument passes through HandleOperationVariable, so noun and verb tokens become their
        /// JavaScript names.
        /// </summary>
        public string HandleInitCommand(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue);
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('=', ','));
            if (lstValues.Count > 4)
            {
                return BeforePercent + lstValues[0] + " = " + "InitCommandMasked(" + HandleOperationVariable(lstValues[1]) + ", " + HandleOperationVariable(lstValues[2]) + ", " + HandleOperationVariable(lstValues[3]) + ", \"" + HandleOperationVariable(lstValues[4]) + "\");";
            }
            else if (lstValues.Count > 3)
            {
                return BeforePercent + lstValues[0] + " = " + "InitCommandEx(" + HandleOperationVariable(lstValues[1]) + ", " + HandleOperationVariable(lstValues[2]) + ", " + HandleOperationVariable(lstValues[3]) + ");";
            }
            else
            {
                return BeforePercent + lstValues[0] + " = " + "InitCommand(" + HandleOperationVariable(lstValues[1]) + ", " + HandleOperationVariable(lstValues[2]) + ");";
            }
        }

        public string HandleInitMessageString(string DirectiveValue, string BeforePercent)
        {
            return BeforePercent + DirectiveValue + " = InitMessageString();";
        }

        /// <summary>
        /// Missing third and fourth fields are padded with an empty string and 0. The second field
        /// loses its digits, commas and single quotes, which also strips the quotes converted just
        /// above. Traced, op="Name1" becomes op = InitOperation("Name", "", 0).
        /// </summary>
        public string HandleInitOperation(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = DirectiveValue.Replace("\"", "'");
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('=', ','));

            if (lstValues.Count < 3)
            {
                lstValues.Add("");
            }

            if (lstValues.Count < 4)
            {
                lstValues.Add("0");
            }

            lstValues[1] = Regex.Replace(lstValues[1], "[0-9,']", "");

            if (string.IsNullOrWhiteSpace(lstValues[3]))
                lstValues[3] = "0";

            return BeforePercent + lstValues[0] + " = " + "InitOperation(\"" + EscapeString(lstValues[1]) + "\", \"" + EscapeString(lstValues[2]) + "\", " + lstValues[3] + ");";
        }

        public string HandleIsToolSame(string DirectiveValue, string BeforePercent)
        {
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('='));
            lstValues[1] = RemoveSquareBrackets(lstValues[1]);

            return BeforePercent + lstValues[0] + " = " + "IsToolSame(" + lstValues[1] + ");";
        }

        /// <summary>
        /// The variable name is written as a string with its brackets removed, so "x=[v]" gives x =
        /// IsVarDefined("v").
        /// </summary>
        public string HandleIsVarDefined(string DirectiveValue, string BeforePercent)
        {
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('='));
            lstValues[1] = RemoveSquareBrackets(lstValues[1]);

            return BeforePercent + lstValues[0] + " = " + "IsVarDefined(\"" + EscapeString(lstValues[1]) + "\");";
        }

        /// <summary>
        /// With '=', the result is assigned to the first field, the second field is passed as
        /// written, and the third becomes the escaped text. Without '=', the whole value becomes a
        /// FreeMessageString call.
        /// </summary>
        public string HandleMessageBox(string DirectiveValue, string BeforePercent)
        {
            List<string> lstValues = new List<string>();
            if (DirectiveValue.Contains("="))
            {
                lstValues.AddRange(DirectiveValue.Split('=', ','));
                lstValues[1] = RemoveSquareBrackets(lstValues[1]);
                lstValues[2] = lstValues[2].Replace("\"", "'");
                return BeforePercent + lstValues[0] + " = " + "MessageBox(" + lstValues[1] + ", \"" + EscapeString(lstValues[2]) + "\");";
            }
            else
            {
                return BeforePercent + "FreeMessageString(\"" + EscapeString(DirectiveValue) + "\");";

            }
        }

        /// <summary>
        /// With '=', the result is assigned to the first field, and a missing third field leaves
        /// the second argument empty. Without '=', the first two comma fields are used.
        /// </summary>
        public string HandleQuery(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue).Replace("\"", "'");
            List<string> lstValues = new List<string>();
            if (DirectiveValue.Contains("="))
            {
                lstValues.AddRange(DirectiveValue.Split('=', ','));
                return BeforePercent + lstValues[0] + " = " + "Query(\"" + EscapeString(lstValues[1]) + "\", " + (lstValues.Count < 3 ? "" : lstValues[2]) + ");";
            }
            else
            {
                lstValues.AddRange(DirectiveValue.Split(','));
                return BeforePercent + "Query(\"" + EscapeString(lstValues[0]) + "\", " + lstValues[1] + ");";
            }
        }

        public string HandleQueryDigInfo(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue).Replace("\"", "'");
            List<string> lstValues = new List<string>();
            if (DirectiveValue.Contains("="))
            {
                lstValues.AddRange(DirectiveValue.Split('=', ','));
                return BeforePercent + lstValues[0] + " = " + "QueryDigInfo(" + lstValues[1] + ", " + lstValues[2] + ");";
            }
            else
            {
                lstValues.AddRange(DirectiveValue.Split(','));
                return BeforePercent + "QueryDigInfo(" + lstValues[0] + ", " + lstValues[1] + ");";
            }
        }

        /// <summary>
        /// The first field becomes a string name, and the fourth goes through
        /// HandleOperationVariable; four fields are needed.
        /// </summary>
        public string HandleSetCallback(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue).Replace("\"", "'");
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('=', ','));

            return BeforePercent + "SetCallback(\"" + EscapeString(lstValues[0]) + "\", " + lstValues[1] + ", " + lstValues[2] + ", " + HandleOperationVariable(lstValues[3]) + ");";
        }

        /// <summary>
        /// Only the first three comma fields are used, so a third field that itself held commas is
        /// cut at the first one. The second field is mapped through HandleOperationVariable, for
        /// example _modfeed to modFeed, and the third is written as an escaped string.
        /// </summary>
        public string HandleSetModifier(string DirectiveValue, string BeforePercent)
        {
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split(','));
            lstValues[0] = RemoveSquareBrackets(lstValues[0]);
            lstValues[1] = RemoveSquareBrackets(lstValues[1]);

            lstValues[2] = "\"" + EscapeString(lstValues[2]) + "\"";

            return BeforePercent + "SetModifier(" + lstValues[0] + ", " + HandleOperationVariable(lstValues[1]) + ", " + lstValues[2] + ");";
        }

        /// <summary>
        /// Splits only at the first comma, so the value after it, which may itself contain commas,
        /// stays whole. That value is declared as a JavaScript variable and then passed through
        /// JSON.stringify to SetModifierData. HandleDirective skips its '#' rewrite for these
        /// lines, so the value arrives as written. With ExModVarNo at 1, the output declares
        /// ExModData1 and the next call uses ExModData2.
        /// </summary>
        public string HandleSetExModifier(string DirectiveValue, string BeforePercent)
        {
			//Add unique suffix to prevent calls within loops using the same variable name
            string exModVarName = string.Format("ExModData{0}", ExModVarNo++);
			
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split(",".ToCharArray(), 2));
            lstValues[0] = RemoveSquareBrackets(lstValues[0]);
            return BeforePercent + "var " + exModVarName + " = " + lstValues[1] + ";\n" +
                "SetModifierData(" + lstValues[0] + ", JSON.stringify(" + exModVarName + "));";
        }
        #endregion
        #region Advanced Command
        /// <summary>
        /// Dig-line handlers such as this one get a value that starts with a comma (see
        /// HandleDirective), so field 0 is empty and the arguments start at field 1.
        /// </summary>
        public string HandleDigRelWorld(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue);
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split(','));

            return BeforePercent + "AddDigInfoRelWorld(" + lstValues[1] + ", " + lstValues[2] + ");";
        }
        public string HandleDigElement(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue);
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split(','));

            // The brackets are already gone, so string mode here yields either an uppercased
            // listed constant or the text as a quoted literal.
            lstValues[2] = SubstitutePCIVariable(lstValues[2], true);

            return BeforePercent + "AddDigInfoElement(" + lstValues[1] + ", " + lstValues[2] + ");";
        }
        public string HandleDigUvSurf(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue);
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split(','));

            return BeforePercent + "AddDigInfoUvSurf(" + lstValues[1] + ", " + lstValues[2] + ");";
        }

        public string HandleDigScreen(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue);
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split(','));

            return BeforePercent + "AddDigInfoScreen(" + lstValues[1] + ", " + lstValues[2] + ");";
        }
        public string HandleDigView(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue);
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split(','));

            return BeforePercent + "AddDigInfoView(" + lstValues[1] + ", " + lstValues[2] + ");";
        }
        public string HandleDigWorld(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue);
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split(','));

            return BeforePercent + "AddDigInfoWorld(" + lstValues[1] + ", " + lstValues[2] + ", " + lstValues[3] + ");";
        }

        /// <summary>
        /// Brackets are not removed up front here, so "[v]" in field 1 becomes GetPCIVariable("v")
        /// through string mode, while fields 2 to 4 lose their brackets.
        /// </summary>
        public string HandleDigLocation(string DirectiveValue, string BeforePercent)
        {
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split(','));

            lstValues[1] = SubstitutePCIVariable(lstValues[1], true);
            lstValues[2] = RemoveSquareBrackets(lstValues[2]);
            lstValues[3] = RemoveSquareBrackets(lstValues[3]);
            lstValues[4] = RemoveSquareBrackets(lstValues[4]);

            return BeforePercent + "AddDigInfoLocation(" + lstValues[1] + ", " + lstValues[2] + ", " + lstValues[3] + ", " + lstValues[4] + ");";
        }

        public string HandleDigEntNameDig(string DirectiveValue, string BeforePercent)
        {
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split(','));

            lstValues[1] = SubstitutePCIVariable(lstValues[1], true);
            lstValues[2] = RemoveSquareBrackets(lstValues[2]);
            lstValues[3] = RemoveSquareBrackets(lstValues[3]);

            // The third and fourth fields are uppercased because the value reached this handler
            // lowercased; this restores constants to the uppercase spelling used in lstConstName.
            return BeforePercent + "AddDigInfoEntNameDig(" + lstValues[1] + ", " + lstValues[2].ToUpper() + ", " + lstValues[3].ToUpper() + ");";
        }

        public string HandleDigConstructRef(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue);
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split(','));

            // With brackets already removed, expression mode returns either an uppercased listed
            // constant or the text unchanged.
            lstValues[1] = SubstitutePCIVariable(lstValues[1], false);

            return BeforePercent + "AddDigInfoConstructRef(" + lstValues[1] + ", " + lstValues[2] + ");";
        }

        public string HandleDigComponentInfo(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue);
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split(','));

            lstValues[1] = SubstitutePCIVariable(lstValues[1], false);
            lstValues[2] = SubstitutePCIVariable(lstValues[2], false);

            // A value still containing "_dig_" was not a listed constant, since listed constants
            // come back already uppercased, and it is uppercased here as well.
            if (lstValues[1].Contains("_dig_"))
            {
                lstValues[1] = lstValues[1].ToUpper();
            }

            return BeforePercent + "AddDigInfoComponentInfo(" + lstValues[1] + ", " + lstValues[2] + ", " + lstValues[3] + ");";
        }

        public string HandleDigTopologyDig(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue);
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split(','));

            return BeforePercent + "AddDigInfoTopology(" + lstValues[1] + ");";
        }

        /// <summary>
        /// Field 1 keeps its brackets for expression mode, so "[n]" becomes GetPCIVariable("n").
        /// Fields 2 and 3 are uppercased because the value arrived lowercased.
        /// </summary>
        public string HandleDigEntNoDig(string DirectiveValue, string BeforePercent)
        {
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split(','));
            lstValues[1] = SubstitutePCIVariable(lstValues[1], false);
            lstValues[2] = RemoveSquareBrackets(lstValues[2]);
            lstValues[3] = RemoveSquareBrackets(lstValues[3]);

            return BeforePercent + "AddDigInfoEntnoDig(" + lstValues[1] + ", " + lstValues[2].ToUpper() + ", " + lstValues[3].ToUpper() + ");";
        }

        public string HandleDigPortNumber(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue);
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split(','));

            return BeforePercent + "AddDigInfoPortNumber(" + lstValues[1] + ");";
        }

        public string HandleDigCoordStr(string DirectiveValue, string BeforePercent)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue);
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split(','));

            // The brackets are already gone, so field 2 becomes either a quoted literal or an
            // uppercased listed constant, and field 1 is uppercased to restore its constant
            // spelling.
            lstValues[2] = SubstitutePCIVariable(lstValues[2], true);

            return BeforePercent + "AddDigInfoCoordStr(" + lstValues[1].ToUpper() + ", " + lstValues[2] + ");";
        }

        /// <summary>
        /// The value is passed through exactly as written, quotes and brackets included.
        /// </summary>
        public string HandleInclude(string DirectiveValue, string BeforePercent)
        {
            return BeforePercent + "Include(" + DirectiveValue + ");";
        }

        /// <summary>
        /// Segments alternate between name and value, so "A=1=B=2" gives
        /// AskBox(["A","B"],["1","2"]). The loop advances two segments per pass, so an odd number
        /// of segments leaves a name without a value, and indexing that value throws.
        /// </summary>
        public string HandleAskBox(string DirectiveValue, string BeforePercent)
        {
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('='));
            List<string> ButtonName = new List<string>();
            List<string> ButtonValue = new List<string>();
            for (int i = 0; i < lstValues.Count; i++)
            {
                ButtonName.Add("\"" + EscapeString(lstValues[i++]) + "\"");
                ButtonValue.Add("\"" + EscapeString(lstValues[i]) + "\"");
            }

            return BeforePercent + "AskBox([" + string.Join(",", ButtonName.ToArray()) + "],[" + string.Join(",", ButtonValue.ToArray()) + "]);";
        }
        #endregion
        #region Ent Methods
        /// <summary>
        /// After brackets go, every field starting with '&amp;' or '$' becomes a GetPciVariable
        /// call; an empty field makes strleft[0] throw. The output reorders the fields to 1, 2, 6,
        /// 3, 4, 5 and assigns the result to field 0. Any text before '%' is not written.
        /// </summary>
        public string HandleChainEntNo(string DirectiveValue)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue).Replace("\"", "'");

            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('=', ','));
            List<string> newlstValues = new List<string>();

            foreach (string strleft in lstValues)
            {
                if (strleft[0] == '&' || strleft[0] == '$')
                {
                    newlstValues.Add("GetPciVariable(\"" + strleft + "\")");
                }
                else
                {
                    newlstValues.Add(strleft);
                }
            }

            // Only one copy is added, so the seventh slot exists only when exactly six fields were
            // given. The copy is of field 2 after any GetPciVariable wrapping.
            if (newlstValues.Count() < 7)
            {
                newlstValues.Add(newlstValues[2]);
            }

            lstValues.Clear();
            lstValues = newlstValues;
            return lstValues[0] + "= ChainEntno(" + lstValues[1] + "," + lstValues[2] + "," + lstValues[6] + "," + lstValues[3] + ", " + lstValues[4] + ", " + lstValues[5] + ");";
        }

        /// <summary>
        /// Like HandleChainEntNo, except that only the third and seventh fields are wrapped when
        /// they start with '$' or '&amp;'. The fourth field is wrapped unless it contains "_DIR_",
        /// so a direction constant such as _DIR_FORWARD passes through. The seventh field is copied
        /// from the third before wrapping, so it is wrapped by its own check.
        /// </summary>
        public string HandleChainEntName(string DirectiveValue)
        {
            DirectiveValue = RemoveSquareBrackets(DirectiveValue).Replace("\"", "'");

            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('=', ','));

            if (lstValues.Count() < 7)
            {
                lstValues.Add(lstValues[2]);
            }

            if (lstValues[2][0] == '$' || lstValues[2][0] == '&')
            {
                lstValues[2] = "GetPciVariable(\"" + lstValues[2] + "\")";
            }

            if (lstValues[6][0] == '$' || lstValues[6][0] == '&')
            {
                lstValues[6] = "GetPciVariable(\"" + lstValues[6] + "\")";
            }

            if (!lstValues[3].Contains("_DIR_"))
            {
                lstValues[3] = "GetPciVariable(\"" + lstValues[3] + "\")";
            }


            return lstValues[0] + "= ChainEntName(" + lstValues[1] + "," + lstValues[2] + "," + lstValues[6] + "," + lstValues[3] + ", " + lstValues[4] + ", " + lstValues[5] + ");";
        }
        #endregion

        #region Attribute
        public string HandleDebug(string DirectiveValue, string BeforePercent)
        {
            return BeforePercent + "DebugLevel(\"" + EscapeString(DirectiveValue) + "\");";
        }

        /// <summary>
        /// Field 0 becomes a string expression through SubstitutePCIVariable, and field 1 is
        /// wrapped by name in a GetPciVariable call. Like every handler down to HandleOption, it
        /// writes no BeforePercent.
        /// </summary>
        public string HandleSetAttribute(string DirectiveValue)
        {
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('=', ','));
            lstValues[0] = SubstitutePCIVariable(lstValues[0], true);
            return "SetAttribute(" + lstValues[0] + "," + "GetPciVariable(\"" + EscapeString(lstValues[1]) + "\"));";
        }
        /// <summary>
        /// Field 0 is the result variable; field 1 becomes a string expression, so "[e]" reads
        /// GetPCIVariable("e").
        /// </summary>
        public string HandleGetAttribute(string DirectiveValue)
        {
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('=', ','));
            lstValues[1] = SubstitutePCIVariable(lstValues[1], true);
            return lstValues[0] + "=GetAttribute(" + lstValues[1] + ");";

        }
        /// <summary>
        /// Splits only on '=', so field 1 keeps any commas and becomes one string expression.
        /// </summary>
        public string HandleLen(string DirectiveValue)
        {
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('='));
            lstValues[1] = SubstitutePCIVariable(lstValues[1], true);
            return lstValues[0] + " = Len(" + lstValues[1] + ");";

        }
        public string HandleMid(string DirectiveValue)
        {
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('=', ','));
            lstValues[1] = SubstitutePCIVariable(lstValues[1], true);
            return lstValues[0] + " = Mid(" + lstValues[1] + "," + lstValues[2] + "," + lstValues[3] + ");";

        }
        /// <summary>
        /// Writes the third and fourth fields first and the second field last, and assigns the
        /// result to the first field.
        /// </summary>
        public string HandleMessageListBox(string DirectiveValue)
        {
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('=', ','));
            lstValues[2] = SubstitutePCIVariable(lstValues[2], true);
            lstValues[3] = SubstitutePCIVariable(lstValues[3], true);
            return lstValues[0] + " = MessageListBox(" + lstValues[2] + "," + lstValues[3] + "," + lstValues[1] + ");";

        }
        public string HandlePadText(string DirectiveValue)
        {
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('=', ','));
            lstValues[1] = SubstitutePCIVariable(lstValues[1], true);
            lstValues[2] = SubstitutePCIVariable(lstValues[2], true);
            lstValues[3] = SubstitutePCIVariable(lstValues[3], true);
            return lstValues[0] + " = PadText(" + lstValues[1] + "," + lstValues[2] + "," + lstValues[3] + ");";

        }
        /// <summary>
        /// Unlike the neighbouring handlers, the result variable is the second field and the option
        /// name is the first.
        /// </summary>
        public string HandleOption(string DirectiveValue)
        {
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('=', ','));
            lstValues[0] = SubstitutePCIVariable(lstValues[0], true);
            return lstValues[1] + " = Option(" + lstValues[0] + ");";

        }
        #endregion

        /// <summary>
        /// Field 0 loses its brackets, and field 1 becomes a string expression.
        /// </summary>
        public string HandleLoadTool(string DirectiveValue, string BeforePercent)
        {
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('=', ','));
            lstValues[0] = RemoveSquareBrackets(lstValues[0]);
            lstValues[1] = SubstitutePCIVariable(lstValues[1], true);
            return BeforePercent + "LoadTool(" + lstValues[0] + "," + lstValues[1] + ");";
        }

        /// <summary>
        /// Every field separated by '=' or ',' becomes a string expression, and all of them are
        /// passed as one array, so "a,[b]" gives SaveWithPart(["a",GetPCIVariable("b")]).
        /// </summary>
        public string HandleSaveWithPart(string DirectiveValue, string BeforePercent)
        {
            List<string> lstValues = new List<string>();
            lstValues.AddRange(DirectiveValue.Split('=', ','));
            for (int i = 0; i < lstValues.Count(); ++i)
            {
                lstValues[i] = SubstitutePCIVariable(lstValues[i], true);
            }
            return BeforePercent + "SaveWithPart([" + string.Join(",", lstValues.ToArray()) + "]);";

        }
        #endregion
    }
}
