/*
 * Checks the Heidenhain translator: the loader must find it, and a TOOL.T table written in fixed
 * columns must become MidaNia XML that passes the embedded schema. A row with a bad number must be
 * skipped and logged, and a missing folder must raise a TranslatorException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using MidaNia.Data.External.Translator;
using MidaNia.Data.External.Translator.Heidenhain.Data;
using MidaNia.Data.External.Xml;
using Xunit;

// TsAdmin's import: the loader finds the translators, then the Heidenhain one reads the control's
// TNC:\TOOL.T (here a folder standing in for the machine) and makes MidaNia 0.5 XML.
public class TranslatorTests : IDisposable
{
    const string Header = "T    NAME             L        R        R2       LCUTS    ANGLE  TYP       CUT. PITCH    T-ANGLE DIRECT. DOC          ";

    readonly string machine = Path.Combine(Path.GetTempPath(), "tnc-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        if (Directory.Exists(machine))
            Directory.Delete(machine, true);
    }

    static string Row(params string[] fields)
    {
        // This is the start index of each column in Header, and Row fills fields in this order.
        // For example, Row("1", "MILL_D8") puts "1" at 0 and "MILL_D8" at 5, under NAME.
        int[] starts = { 0, 5, 22, 31, 40, 49, 58, 65, 75, 80, 89, 97, 105 };
        char[] row = new string(' ', Header.Length).ToCharArray();
        for (int i = 0; i < fields.Length; i++)
            fields[i].CopyTo(0, row, starts[i], fields[i].Length);
        return new string(row);
    }

    void WriteToolTable(params string[] rows)
    {
        Directory.CreateDirectory(machine);
        File.WriteAllLines(Path.Combine(machine, "TOOL.T"),
            new[] { "BEGIN TOOL.T MM", Header }.Concat(rows).Concat(new[] { "[END]" }));
    }

    // TsAdmin makes the loader on its STA UI thread; the Heidenhain translator needs STA for COM.
    static ITranslator Heidenhain()
    {
        TranslatorMgr loader = null;
        // The loader is made on a new STA thread, and Join makes sure the assignment has happened
        // before the lookup below.
        var ui = new Thread(() => loader = new TranslatorMgr());
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        ui.Join();
        return loader.Translators.Single(t => t.GetType().FullName == "MidaNia.Data.External.Translator.Heidenhain.TranslatorMgr");
    }

    [Fact]
    public void LoaderFindsTheHeidenhainTranslatorBesideItsOwnDll()
    {
        ITranslator heidenhain = Heidenhain();
        // TsAdmin labels its import link with this resource.
        Assert.Equal("Heidenhain Translator", heidenhain.GetResource(TranslatorResources.FILE_FILTER));
    }

    [Fact]
    public void ToolTableBecomesMidaNiaXmlThatValidatesAgainstTheSchema()
    {
        // Fields go by argument index. In the tap row the tenth field, "+1", lands at 80 under
        // PITCH, and "+" lands at 97 under DIRECT. The T -1 row is left out of the output, as the
        // expected names show.
        WriteToolTable(
            Row("-1", "NEGATIVE", "+50", "+4"),
            Row("1", "MILL_D8", "+60", "+4", "+1", "+20", "+0", "MILL_RF", "4", "+0", "+0", "", "roughing"),
            Row("2", "DRILL_D5", "+70", "+2.5", "+0", "+30", "+0", "DRILL", "2", "+0", "+118", "", "drill"),
            Row("3", "TAP_M6", "+80", "+3", "+0", "+12", "+0", "TAP", "1", "+1", "+0", "+"));

        Stream xml = Heidenhain().ConvertToXml(new List<string> { machine }, ToolingUnits.Metric, "DMU50", "SK40", null);

        // With schema validation on and no handler set, any validation error throws while the
        // document loads.
        var settings = new XmlReaderSettings { ValidationType = ValidationType.Schema };
        settings.Schemas.Add(null, XmlReader.Create(typeof(TsToolXmlDataMgr).Assembly
            .GetManifestResourceStream(XmlConstants.TX_EMBEDDED_SCHEMA_NAME)));
        // The stream is rewound so that reading starts at the beginning, wherever the converter
        // left it.
        xml.Seek(0, SeekOrigin.Begin);
        XDocument doc = XDocument.Load(XmlReader.Create(xml, settings));

        XNamespace ns = XmlConstants.TX_XML_SCHEMA_NAMESPACE;
        var tools = doc.Root.Elements(ns + "Tool").ToList();
        Assert.Equal(new[] { "MILL_D8", "DRILL_D5", "TAP_M6" }, tools.Select(t => (string)t.Element(ns + "TL_TOOL_DESCRIPTION")));
        XElement mill = tools[0], drill = tools[1], tap = tools[2];
        // The diameter 8 is twice the R column's +4.
        Assert.Equal(8.0, (double)mill.Element(ns + "TL_DIAMETER"));
        Assert.Equal(1, (int)mill.Element(ns + "MNT_TURRET_POSITION"));
        Assert.True((bool)mill.Element(ns + "MNT_ROUGHING_TOOL") && (bool)mill.Element(ns + "MNT_FINISHING_TOOL"));
        Assert.Equal(4, (int)mill.Element(ns + "TL_TEETH"));
        Assert.Equal(1, (int)mill.Element(ns + "TL_UNITS_ID"));
        Assert.Equal("DMU50", (string)mill.Element(ns + "TL_MACHINE"));
        Assert.Equal(2, (int)drill.Element(ns + "TL_TOOL_CATEGORY_ID"));
        Assert.Equal(0, (int)drill.Element(ns + "TL_TOOL_TYPE_HOLE_ID"));
        Assert.Equal(118.0, (double)drill.Element(ns + "TL_TIP_ANGLE"));
        // The mill's T-ANGLE is +0 and gives no tip-angle element, while the drill's +118 does.
        Assert.Null(mill.Element(ns + "TL_TIP_ANGLE"));
        Assert.Equal(2, (int)tap.Element(ns + "TL_TOOL_TYPE_HOLE_ID"));
        Assert.Equal(1.0, (double)tap.Element(ns + "TL_THREAD"));
        Assert.Equal(1, (int)tap.Element(ns + "TL_HAND_OF_THREAD_ID"));
    }

    [Fact]
    public void MalformedRowIsLeftOutAndLogged()
    {
        string[] rows = { Row("1", "GOOD", "+60", "+4", "", "", "", "MILL"), Row("2", "BAD", "+60", "four", "", "", "", "MILL") };
        string[] columns = { "T", "NAME", "L", "R", "R2", "LCUTS", "ANGLE", "TYP" };
        // Each position is Row's start index plus one, so NAME is at 6 where Row puts it at index
        // 5.
        int[] positions = { 1, 6, 23, 32, 41, 50, 59, 66 };

        ToolingData data = new ToolReader(columns, positions, rows, ToolingUnits.Metric, "", "").ParseData();

        // The R field "four" is not a number, so only the GOOD row comes back.
        Assert.Equal("GOOD", data.Tools.Cast<MidaNiaTool>().Single().TL_TOOL_DESCRIPTION);
        // The skipped row is written in full after "LINE: " in Heidenhain.log, in the temp folder.
        Assert.Contains("LINE: " + rows[1], File.ReadAllText(Path.Combine(Path.GetTempPath(), "Heidenhain.log")));
    }

    [Fact]
    public void UnreachableMachineIsReported()
    {
        // No table is written, so the machine folder does not exist.
        var ex = Assert.Throws<TranslatorException>(() =>
            Heidenhain().ConvertToXml(new List<string> { machine }, ToolingUnits.Inches, "", "", null));
        Assert.Contains(machine, ex.Message);
    }
}
