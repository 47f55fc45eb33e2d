/*
 * Tests MidaTra's library model without a database. The areas covered are the search filters for
 * tools, jobs, materials and inserts, bounding-box and vice geometry, machine fit, and stock
 * diameters and units. They also cover the marshalled block passed to the viewer, fixture step
 * rebuilding, entity-to-row copying, unit conversions and discipline lookup. Objects are built
 * directly in each test, and GeometryTests.Mm is the shared helper that makes a Measure from a
 * number formatted in the current culture plus a unit name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using MidaTra;
using MidaTra.Inserts;
using MidaTra.Tools;
using ValriRix;
using Xunit;
using point = PDINet.point;

public class ToolFilterTests
{
    /// <summary>
    /// Unit defaults to Metric; passing null yields a tool with no unit at all.
    /// </summary>
    static Tool Mill(ToolSubTypes subType, double diameter, UnitID? unit = UnitID.Metric)
    {
        return new Tool(ToolTypes.Mill) { Description = subType + " " + diameter, MillTypeID = subType, Diameter = diameter, UnitsID = unit };
    }

    [Fact]
    public void FilterKeepsToolsOfTheSubTypesInTheDiameterRangeAndUnit()
    {
        var tools = new[]
        {
            Mill(ToolSubTypes.Endmill, 10),
            Mill(ToolSubTypes.Endmill, 25),
            Mill(ToolSubTypes.Ballnose, 10),
            Mill(ToolSubTypes.Endmill, 12, UnitID.Imperial),
            Mill(ToolSubTypes.Endmill, 8, null),
        };
        // Worked case: only tools[0] survives, because tools[1] lies outside 5 to 20, tools[2] is
        // a Ballnose not in the sub-type list, tools[3] is Imperial and tools[4] has no unit.
        var filters = new ToolFilters() { Diameter = new Range(5, 20), Unit = UnitID.Metric };

        var found = Tool.Filter(tools, "", filters, ToolTypes.Mill, new[] { ToolSubTypes.Endmill });

        Assert.Equal(new[] { tools[0] }, found);
    }

    [Fact]
    public void RangesApplyByTheSearchedTypeAndThreadKind()
    {
        var taps = new[]
        {
            new Tool(ToolTypes.Hole) { HoleTypeID = ToolSubTypes.Tap, Thread = 1.5, ThreadStoredID = Tool.ThreadStoredIds.Pitch },
            new Tool(ToolTypes.Hole) { HoleTypeID = ToolSubTypes.Tap, Thread = 3, ThreadStoredID = Tool.ThreadStoredIds.Pitch },
            new Tool(ToolTypes.Hole) { HoleTypeID = ToolSubTypes.Tap, Thread = 20, ThreadStoredID = Tool.ThreadStoredIds.TPI },
        };
        // Unit Any turns the unit check off, which these taps need since none of them sets
        // UnitsID.
        var filters = new ToolFilters() { Pitch = new Range(1, 2), Unit = UnitID.Any };

        // The pitch range leaves TPI taps alone, and a Mill search ignores it.
        Assert.Equal(new[] { taps[0], taps[2] }, Tool.Filter(taps, "", filters, ToolTypes.Hole, null));
        // The same filters under a Mill search return all three taps, so the pitch range is
        // applied only to Hole searches.
        Assert.Equal(taps, Tool.Filter(taps, "", filters, ToolTypes.Mill, null));
        // A null tool list gives an empty result rather than an exception.
        Assert.Empty(Tool.Filter(null, "", filters, ToolTypes.Hole, null));
    }

    [Fact]
    public void SearchTextMatchesOnlyWhatTheToolHolds()
    {
        // No insert and no mountings here: they add no match.
        var tools = new[] { Mill(ToolSubTypes.Endmill, 10), Mill(ToolSubTypes.Ballnose, 10) };

        // "ball" finds the Ballnose tool despite the different case, so text matching ignores
        // case.
        Assert.Equal(new[] { tools[1] }, Tool.Filter(tools, "ball", null, ToolTypes.Mill, null));
        Assert.Empty(Tool.Filter(tools, "zzz", null, ToolTypes.Mill, null));
    }
}

public class GeometryTests
{
    static BoundingBox Box(double x0, double y0, double z0, double x1, double y1, double z1)
    {
        return new BoundingBox(new point() { x = x0, y = y0, z = z0 }, new point() { x = x1, y = y1, z = z1 });
    }

    [Fact]
    public void BoxesMergeIntoTheirEnvelope()
    {
        // Worked envelope: x spans 0 to 9, y spans -1 to 2 and z spans 0 to 4, giving Length 9,
        // Width 3 and Height 4.
        var merged = BoundingBox.MinAndMaxFromList(new List<BoundingBox> { Box(0, 0, 0, 5, 2, 1), Box(3, -1, 0, 9, 1, 4) });

        Assert.Equal(new[] { 9.0, 3.0, 4.0 }, new[] { merged.Length, merged.Width, merged.Height });
        // No box at all measures nothing rather than infinity.
        var empty = BoundingBox.GetBoxFromMinMaxPoints();
        Assert.Equal(0, empty.Length + empty.Width + empty.Height);
    }

    [Fact]
    public void TwoJawViceGripsMidpointsOfOppositeFaces()
    {
        // The box spans x 0 to 10, y 0 to 4 and z 2 to 6.
        var box = Box(0, 0, 2, 10, 4, 6);

        var at0 = Vice.GetGrabPoints2JawVice(box, 0);
        var at270 = Vice.GetGrabPoints2JawVice(box, 270);

        // At 0 degrees the jaws grip the two y faces at their x midpoint and at the box's bottom
        // z: (5,4,2) and (5,0,2).
        Assert.Equal(new[] { 5.0, 4.0, 2.0, 5.0, 0.0, 2.0 }, new[] { at0[0].x, at0[0].y, at0[0].z, at0[1].x, at0[1].y, at0[1].z });
        // At 270 degrees they grip the x faces instead, at the y midpoint: (10,2) and (0,2).
        Assert.Equal(new[] { 10.0, 2.0, 0.0, 2.0 }, new[] { at270[0].x, at270[0].y, at270[1].x, at270[1].y });
        // An angle such as 45 throws a plain Exception, the exact type Assert.Throws requires.
        Assert.Throws<Exception>(() => Vice.GetGrabPoints2JawVice(box, 45));
        // An empty box still yields grab points, with x equal to 0.
        Assert.Equal(0, Vice.GetGrabPoints2JawVice(new BoundingBox(), 90)[1].x);
    }

    [Fact]
    public void MachineTravelsBoundTheBox()
    {
        // Machine travels are 600 by 400 by 250 mm, given as Measures.
        var machine = new Machine() { X = Mm(600), Y = Mm(400), Z = Mm(250) };

        // A dimension exactly equal to a travel fits, one a millimetre over (z = 251) does not,
        // and infinite sizes never fit.
        Assert.True(machine.DimensionFitsInMachine(new point() { x = 500, y = 300, z = 250 }));
        Assert.False(machine.DimensionFitsInMachine(new point() { x = 500, y = 300, z = 251 }));
        Assert.False(machine.DimensionFitsInMachine(new point() { x = double.PositiveInfinity, y = double.PositiveInfinity, z = double.PositiveInfinity }));
    }

    internal static Measure Mm(double value, string unit = "mm")
    {
        // The value is formatted in the current culture so the Measure reads back the same number
        // on any locale, and the unit defaults to "mm".
        return new Measure() { Description = value.ToString(System.Globalization.CultureInfo.CurrentCulture), Unit = unit };
    }
}

public class StockTests
{
    static Stock Polygon(short diameterType)
    {
        // A hexagon stock holding all three sizes (external 30, internal 20, side 10), where
        // DiameterType selects which one the external diameter derives from.
        return new Stock()
        {
            Type = new StockType() { ID = (int)StockTypes.Polygon },
            NrSides = 6,
            DiameterType = diameterType,
            ExternalDiameter = GeometryTests.Mm(30),
            InternalDiameter = GeometryTests.Mm(20),
            SideSize = GeometryTests.Mm(10),
        };
    }

    [Fact]
    public void PolygonDiameterFollowsWhatWasEntered()
    {
        // ExternalDiameter gives 30 as entered; InternalDiameter gives the across-flats 20 divided
        // by cos(π/6), about 23.094; SideSize gives 2 × 10 = 20, since a hexagon's corner radius
        // equals its side.
        Assert.Equal(30, Polygon((short)PolygonExternalDiameterTypes.ExternalDiameter).ExternalDiameterInMillimetres, 6);
        Assert.Equal(20 / Math.Cos(Math.PI / 6), Polygon((short)PolygonExternalDiameterTypes.InternalDiameter).ExternalDiameterInMillimetres, 6);
        Assert.Equal(20, Polygon((short)PolygonExternalDiameterTypes.SideSize).ExternalDiameterInMillimetres, 6);
    }

    [Fact]
    public void StockIsHandedToTheViewerInMillimetres()
    {
        var tube = new Stock()
        {
            Type = new StockType() { ID = (int)StockTypes.Tube },
            Length = GeometryTests.Mm(2, "in"),
            ExternalDiameter = GeometryTests.Mm(40),
            InternalDiameter = GeometryTests.Mm(30),
        };

        // The block is allocated in unmanaged memory that the caller must release with
        // FreeHGlobal, as the finally block does.
        IntPtr data = tube.GetPointerToInteropGraphicsStruct();
        try
        {
            // Int16 type code, then length, outer and inner diameter as doubles.
            Assert.Equal((short)StockTypes.Tube, Marshal.ReadInt16(data));
            double[] sizes = new double[3];
            // The doubles start at offset 8 because 8-byte alignment pads after the Int16 code;
            // the 2 in length arrives as 50.8 mm.
            Marshal.Copy(data + 8, sizes, 0, 3);
            Assert.Equal(new[] { 50.8, 40, 30 }, sizes.Select(s => Math.Round(s, 6)));
        }
        finally
        {
            Marshal.FreeHGlobal(data);
        }
        // Stock with no type yields IntPtr.Zero, leaving nothing to free.
        Assert.Equal(IntPtr.Zero, new Stock().GetPointerToInteropGraphicsStruct());
    }

    [Fact]
    public void UnitSystemMatchesAnyMeasureInIt()
    {
        var stock = new Stock() { Length = GeometryTests.Mm(2, "in"), ExternalDiameter = GeometryTests.Mm(40) };

        // The stock mixes an inch length with a millimetre diameter, so either flag alone matches.
        Assert.True(stock.MatchUnitSystem(false, true));
        Assert.True(stock.MatchUnitSystem(true, false));
        // A stock with no measures matches even with both flags false, while one holding only an
        // inch length fails the first flag.
        Assert.True(new Stock().MatchUnitSystem(false, false));
        Assert.False(new Stock() { Length = GeometryTests.Mm(2, "in") }.MatchUnitSystem(true, false));
    }
}

public class StockRecommendationTests
{
    [Fact]
    public void RankingIndexGivesItsLabel()
    {
        // The stock picker ranks 1 (fits), 2 (tight), 3 (too small) and 4 (solid model).
        Assert.Equal("This stock is recommended for WMTs.", new Stock() { RecommendationIndex = 1 }.RecommendationLabel);
        Assert.Equal("This stock is not valid for WMTs.", new Stock() { RecommendationIndex = 3 }.RecommendationLabel);
        Assert.Equal("This stock is valid for milling and turning WMTs.", new Stock() { RecommendationIndex = 4 }.RecommendationLabel);
        // With RecommendationIndex unset the label is empty rather than an exception.
        Assert.Equal("", new Stock().RecommendationLabel);
    }
}

public class FixtureTests
{
    [Fact]
    public void EqualStepsAreRebuiltFromTheJawWhenStored()
    {
        // Jaw 30 by 12 with three equal steps, so each step is expected to be 10 long and 4 high.
        var chuck = new Chuck(FixtureType.enFixtureType.ChuckJaws)
        {
            Description = "Three jaw",
            JawLength = GeometryTests.Mm(30),
            JawHeight = GeometryTests.Mm(12),
            NumberSteps = 3,
            EqualSteps = true,
        };
        var row = new TS_FIXTURES_CHUCKS();

        // Storing the chuck rebuilds its steps from the jaw size and writes the step count and a
        // serialized step list that names JawStep.
        chuck.ToDBChuck(row);

        Assert.Equal(new[] { 10.0, 10.0, 10.0 }, chuck.Steps.Select(s => s.Length.ValueInMillimetres));
        Assert.Equal(new[] { 4.0, 4.0, 4.0 }, chuck.Steps.Select(s => s.Height.ValueInMillimetres));
        Assert.Equal((short)3, row.CHK_NUMBERSTEPS);
        Assert.Contains("JawStep", row.CHK_STEPS);
    }

    [Fact]
    public void SearchSkipsAFixtureWithNoDescription()
    {
        var chuck = new Chuck(FixtureType.enFixtureType.ChuckJaws) { Description = null };

        // A null description makes the match false rather than throwing.
        Assert.False(chuck.IsMatchinAllProperties(new System.Text.RegularExpressions.Regex("jaw")));
    }

    [Fact]
    public void FixtureNamesTheChangedProperty()
    {
        var chuck = new Chuck(FixtureType.enFixtureType.ChuckJaws);
        var names = new List<string>();
        chuck.PropertyChanged += (s, e) => names.Add(e.PropertyName);

        // Setting Description raises PropertyChanged exactly once, carrying that property's name.
        chuck.Description = "Three jaw";

        Assert.Equal(new[] { "Description" }, names);
    }
}

public class SaveRowTests
{
    [Fact]
    public void MaterialWritesItsPhysicalDataToTheRow()
    {
        var material = new Material() { Name = "Steel", Density = 7.85, DensityUnitsID = UnitID.Metric, KFactor = 2.1, PowerUnitsID = MaterialPowerUnit.Horsepower,
                                        Hardness = MaterialHardness.Brinell, HardnessMin = 170, HardnessMax = 210 };
        var row = new TS_MATERIAL();

        // The unit and hardness enums are stored in the row as short values.
        material.ToDBObject(row);

        Assert.Equal(new double?[] { 7.85, 2.1, 170, 210 }, new[] { row.MAT_DENSITY, row.MAT_K_FACTOR, row.MAT_HARDNESS_MIN, row.MAT_HARDNESS_MAX });
        Assert.Equal(new short?[] { (short)UnitID.Metric, (short)MaterialPowerUnit.Horsepower, (short)MaterialHardness.Brinell },
                     new[] { row.MAT_DENSITY_UNITS_ID, row.MAT_POWER_UNITS_ID, row.MAT_HARDNESS_ID });
    }

    [Fact]
    public void InsertLoadedFromARowKeepsItsDatesWhenWrittenBack()
    {
        var created = new DateTime(2020, 1, 2);
        var row = new TS_INSERT() { INS_INSERT_DESCRIPTION = "CNMG 12", INS_CREATED = created, INS_MODIFIED = created.AddDays(1) };

        var written = new TS_INSERT();
        // Writing into a fresh row keeps the created and modified times loaded from the source row
        // instead of stamping new ones.
        new Insert(row).ToDBObject(written);

        Assert.Equal(created, written.INS_CREATED);
        Assert.Equal(created.AddDays(1), written.INS_MODIFIED);
    }

    [Fact]
    public void AnsiLengthsAreTaggedWithTheUnitAsked()
    {
        foreach (var unit in new[] { UnitID.Metric, UnitID.Imperial })
        {
            // Each list item's Unit is read by reflection, and every one must equal the unit
            // requested.
            var units = Tool.GetListToolTurnAnsiLengths(false, unit).Select(i => (UnitID)i.GetType().GetProperty("Unit").GetValue(i));
            Assert.All(units, u => Assert.Equal(unit, u));
        }
    }
}

public class UnitTests
{
    [Fact]
    public void PowerAndDensityConvertBothWays()
    {
        // Results are compared exactly, so each conversion returns a value already rounded to four
        // decimals.
        Assert.Equal(0.4551, Material.GetKFactorInHorsepower(10));
        Assert.Equal(43.9508, Material.GetKFactorKilowat(2));
        Assert.Equal(0.0361, Material.GetDensityInImperial(1));
        Assert.Equal(55.3508, Material.GetDensityInMetric(2));
    }

    [Fact]
    public void PostTypesFallInTheirDiscipline()
    {
        Assert.Equal(PDINet.DisciplineEnvironment.MILL, new MachineType(PostProcessorTypes.M5X).DisciplineEnvironment);
        Assert.Equal(PDINet.DisciplineEnvironment.TURN, new MachineType(PostProcessorTypes.T4CYB).DisciplineEnvironment);
        // MT3X falls under TURN yet reports IsMillTurn, and Default falls under WIRE.
        Assert.Equal(PDINet.DisciplineEnvironment.TURN, new MachineType(PostProcessorTypes.MT3X).DisciplineEnvironment);
        Assert.True(new MachineType(PostProcessorTypes.MT3X).IsMillTurn);
        Assert.Equal(PDINet.DisciplineEnvironment.WIRE, new MachineType(PostProcessorTypes.Default).DisciplineEnvironment);
    }
}

public class LibrarySearchTests
{
    [Fact]
    public void ToolkitsAreFoundByTextDisciplineAndStatus()
    {
        var jobs = new[]
        {
            new Job() { Name = "Shaft OP10", Machine = "lathe.tcp", StatusID = JobStatus.Proven, Visibility = true },
            new Job() { Name = "Shaft OP20", Machine = "vmc.mcp", StatusID = JobStatus.Proven, Visibility = true },
            new Job() { Name = "Flange", Machine = "lathe.tcp", StatusID = JobStatus.Unproven, Visibility = true },
        };

        // Discipline follows the Machine value: both lathe.tcp jobs count as Turn, while the
        // vmc.mcp job never matches Turn.
        Assert.Equal(new[] { jobs[0] }, Job.Filter(jobs, "shaft", Job.Discipline.Turn, JobStatus.Proven));
        Assert.Equal(new[] { jobs[0], jobs[2] }, Job.Filter(jobs, "", Job.Discipline.Turn));
        // Every job is visible, so asking for invisible ones returns none.
        Assert.Empty(Job.Filter(jobs, "", visibility: false));
    }

    [Fact]
    public void MaterialsAreFoundByHardnessAndItsRange()
    {
        var materials = new[]
        {
            new Material() { Name = "Steel 1045", Hardness = MaterialHardness.Brinell, HardnessMin = 170, HardnessMax = 210 },
            new Material() { Name = "Steel 4140", Hardness = MaterialHardness.Brinell, HardnessMin = 280, HardnessMax = 320 },
            new Material() { Name = "Steel Z", Hardness = MaterialHardness.Rockwell },
        };

        // Steel 1045 (170 to 210) lies in 150 to 250, Steel 4140 (280 to 320) does not, and Steel
        // Z is Rockwell, so only the first remains.
        Assert.Equal(new[] { materials[0] }, Material.Filter(materials, "steel", MaterialHardness.Brinell, new Range(150, 250)));
        // A range leaves out materials whose range is not stored.
        Assert.Equal(new[] { materials[0], materials[1] }, Material.Filter(materials, "", MaterialHardness.Any, new Range(0, 1000)));
    }

    [Fact]
    public void InsertsAreFoundByTextCategoryTypeTeethAndVisibility()
    {
        var inserts = new[]
        {
            new Insert() { Description = "CNMG 12", Category = InsertCategory.GeneralTurn, Type = InsertType.Finish, Visibility = true },
            new Insert() { Description = "CNMG 16", Category = InsertCategory.GeneralTurn, Type = InsertType.General },
            new Insert() { Description = "Endmill", Category = InsertCategory.SolidTool, SolidToolTeeth = 4, Visibility = true },
        };

        // Only the first insert has the text, the GeneralTurn category and the Finish type
        // together.
        Assert.Equal(new[] { inserts[0] }, Insert.Filter(inserts, "cnmg", InsertCategory.GeneralTurn, InsertType.Finish));
        // The second insert never sets Visibility, so it drops out of a visible-only search.
        Assert.Equal(new[] { inserts[0], inserts[2] }, Insert.Filter(inserts, "", visibility: true));
        // A tooth count leaves out inserts that have none.
        Assert.Equal(new[] { inserts[2] }, Insert.Filter(inserts, "", teeth: 4));
        // A null insert list gives an empty result.
        Assert.Empty(Insert.Filter(null, ""));
    }
}
