/*
 * Defines integer command identifiers for the sketch and EWS GUI commands. Every value lies
 * between ID_SKETCH_RANGE_BEGIN (1550) and ID_SKETCH_RANGE_END (1700), and ID_SKETCH_RANGE_BTN_END
 * (1644) splits that span in two: sketch drawing, editing, constraint and solid commands sit below
 * it, and escape, start, done and EWS connection commands sit above it.
 */
using System.Windows.Forms;

namespace ECConstants
{
    /// <summary>
    /// Members are const, so their values are compiled into each assembly that uses them; if a
    /// value changes here, those assemblies keep the old number until they are rebuilt.
    /// </summary>
    public static class Constants
    {
        // Command IDs for VCL GUI
        public const int ID_SKETCH_RANGE_BEGIN = 1550;
        public const int ID_SKETCH_2_POINT_CIRCLE = 1551;
        public const int ID_SKETCH_RADIUS_CIRCLE = 1552;
        public const int ID_SKETCH_3_POINT_CIRCLE = 1553;
        public const int ID_SKETCH_CIRCULAR_ARCRADIUS = 1554;
        public const int ID_SKETCH_CIRCULAR_ARC = 1555;
        public const int ID_SKETCH_CIRCULAR_ARCCENTER = 1556;
        public const int ID_SKETCH_ELLIPSE = 1557;
        public const int ID_SKETCH_ELLIPSE_34 = 1558;
        public const int ID_SKETCH_ELLIPSE_12 = 1559;
        public const int ID_SKETCH_ELLIPSE_14 = 1560;
        public const int ID_SKETCH_RECTANGLE = 1561;
        public const int ID_SKETCH_RECTANGLE3SEL = 1562;
        public const int ID_SKETCH_POLYGON = 1563;
        public const int ID_SKETCH_CURVE_BYPOINT = 1564;
        public const int ID_SKETCH_CURVE_BYCTRLPOINT = 1565;
        public const int ID_SKETCH_CURVE_DESCRIPTOR = 1566;
        public const int ID_SKETCH_TEXT = 1567;
        public const int ID_SKETCH_TEXTANGLE = 1568;
        public const int ID_SKETCH_CIRCLE_CENTRE = 1569;
        public const int ID_SKETCH_BLENDWIREFRAME = 1570;
        public const int ID_SKETCH_CHAMFERWIREFRAME = 1571;
        public const int ID_SKETCH_RESIZE = 1572;
        public const int ID_SKETCH_WIREFRAME_CUT = 1573;
        public const int ID_SKETCH_ERASELINE = 1574;
        public const int ID_SKETCH_WIREFRAME_JOINT = 1575;
        public const int ID_SKETCH_WIREFRAME_ADJUST = 1576;
        public const int ID_SKETCH_WIREFRAME_ADJUSTPOINT = 1577;
        public const int ID_SKETCH_WIREFRAME_CHAINE = 1578;
        public const int ID_SKETCH_CURVEEXTENSION = 1579;
        public const int ID_SKETCH_CURVEUNION = 1580;
        public const int ID_SKETCH_PARAM2D_DIMENSION = 1581;
        public const int ID_SKETCH_PARAM2D_DIMENSION_ORIGIN = 1582;
        public const int ID_SKETCH_PARAM2D_DIMENSION_ALIGN = 1583;
        public const int ID_SKETCH_PARAM2D_DIMENSION_ORDONNE = 1584;
        public const int ID_SKETCH_PARAM2D_CONCENTRIC = 1585;
        public const int ID_SKETCH_PARAM2D_COINCIDENT = 1586;
        public const int ID_SKETCH_PARAM2D_TANGENT = 1587;
        public const int ID_SKETCH_PARAM2D_PARALLELE = 1588;
        public const int ID_SKETCH_PARAM2D_PERPENDICULAR = 1589;
        public const int ID_SKETCH_PARAM2D_FIX = 1590;
        public const int ID_SKETCH_PARAM2D_HORIZONTAL = 1591;
        public const int ID_SKETCH_PARAM2D_VERTICAL = 1592;
        public const int ID_SKETCH_MOVEMENT = 1593;
        /// <summary>
        /// Numbering skips from 1593 to 1601, and 1605, 1609, 1613-1614 and 1619-1628 are also not
        /// assigned here. A new ID can take one of these values and still stay inside the span.
        /// </summary>
        public const int ID_SKETCH_EXTRUD = 1601;
        public const int ID_SKETCH_REVOL = 1602;
        public const int ID_SKETCH_SWEEP = 1603;
        public const int ID_SKETCH_LOFT = 1604;
        public const int ID_SKETCH_BLENDSOLID = 1606;
        public const int ID_SKETCH_CHAMFERSOLID = 1607;
        public const int ID_SKETCH_SHELL = 1608;
        public const int ID_SKETCH_DRAFT = 1610;
        public const int ID_SKETCH_HOLE = 1611;
        public const int ID_SKETCH_HOLECOMPLEX = 1612;
        public const int ID_SKETCH_THREADING = 1615;
        public const int ID_SKETCH_COPYLINEAR = 1616;
        public const int ID_SKETCH_COPYCIRCULAR = 1617;
        public const int ID_SKETCH_COPY_SYMETRY = 1618;
        public const int ID_SKETCH_AXISLINE = 1629;
        public const int ID_SKETCH_LENGTH = 1630;
        public const int ID_SKETCH_MEASURE = 1631;
        public const int ID_SKETCH_REMOVESHAPE = 1632;
        public const int ID_SKETCH_DO = 1633;
        public const int ID_SKETCH_UNDO = 1634;
        public const int ID_SKETCH_LINE = 1635;
        public const int ID_SKETCH_DELETE = 1636;
        public const int ID_SKETCH_DRAWINGCOPY = 1637;
        public const int ID_SKETCH_PASTE = 1638;
        public const int ID_SKETCH_AUTOCONSTRAIN = 1639;
        public const int ID_SKETCH_SLOT = 1640;
        public const int ID_SKETCH_DXFCOPY = 1641;
        public const int ID_SKETCH_TOGGLE_LINE = 1642;
        public const int ID_SKETCH_WIRE_EDM = 1643;
        /// <summary>
        /// One past the last value in the lower group, 1643. For example, ID_SKETCH_LINE (1635) is
        /// below this bound and ID_SKETCH_ESCAPE (1684) is above it.
        /// </summary>
        public const int ID_SKETCH_RANGE_BTN_END = 1644;
        /// <summary>
        /// The upper group starts at 1679, so nothing between 1645 and 1678 is defined here.
        /// </summary>
        public const int ID_SKETCH_ESCAPE_SILENT_INT = 1679;
        /// <summary>
        /// The EWS identifiers share the sketch span, so a range test alone cannot tell an EWS
        /// notification from a sketch command. Only their exact values separate them.
        /// </summary>
        public const int ID_EWS_ERROR_EXPIRED = 1680;
        public const int ID_EWS_ERROR_DISCONNECT = 1681;
        public const int ID_EWS_WINDOW_SHOW = 1682;
        public const int ID_EWS_WINDOW_HIDE = 1683;
        public const int ID_SKETCH_ESCAPE = 1684;
        /// <summary>
        /// The _INT names have their own values, separate from their plain twins: 1685 against
        /// 1687, and 1686 against 1688. Each pair therefore needs its own case when matched.
        /// </summary>
        public const int ID_SKETCH_START_NEW_INT = 1685;
        public const int ID_SKETCH_START_EDIT_INT = 1686;
        public const int ID_SKETCH_START_NEW = 1687;
        public const int ID_SKETCH_START_EDIT = 1688;
        /// <summary>
        /// Uses the IDC prefix but still falls inside the same span, between the sketch start and
        /// analysis IDs.
        /// </summary>
        public const int IDC_EWSINITCONNECTION = 1689;
        public const int IDC_GETENABLEDSTATES = 1690;
        public const int ID_SKETCH_ANALYSIS = 1693;
        public const int ID_SKETCH_DONE = 1694;
        public const int ID_SKETCH_ESCAPE_INT = 1695;
        public const int ID_SKETCH_ECENDEDITSOLID = 1696;
        /// <summary>
        /// Upper bound of the span. The highest assigned value is 1696, which leaves 1697-1699 free
        /// below it. Values must stay unique, because two commands sharing a number could not be
        /// told apart.
        /// </summary>
        public const int ID_SKETCH_RANGE_END = 1700;
    }
}
