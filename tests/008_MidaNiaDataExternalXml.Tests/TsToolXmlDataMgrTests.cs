/*
 * Tests TsToolXmlDataMgr and its Tools collection. Tools go through SetToolingData and Serialize
 * to XML, come back through Deserialize from a file, and load into a DataSet typed by the
 * assembly's embedded schema. Other tests check the collection's binding-list behaviour: it
 * rejects non-tool items and raises change events. TwoTools supplies the shared data, a fully
 * specified end mill and a drill whose values have no Specified flags set.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using MidaNia.Data.External.Xml;
using Xunit;

// The translators hand their tools to TsToolXmlDataMgr and serialize them; the MidaNia data layer
// reads that XML into a DataSet typed by the embedded MidaNia 0.5 schema.
public class TsToolXmlDataMgrTests
{
    static Tools TwoTools()
    {
        var tools = new Tools();
        tools.Add(new MidaNiaTool
        {
            TL_TOOL_DESCRIPTION = "END MILL D10", TL_TOOL_CATEGORY_ID = 0, TL_DIAMETER = 10.5, TL_DIAMETERSpecified = true,
            TL_VISIBILITY = true, MNT_TURRET_POSITION = 12, MNT_TURRET_POSITIONSpecified = true, MNT_HOLDER_TYPE = "HSK63"
        });
        // The drill sets a diameter of 99 and MNT_REVERSE to true without their Specified flags,
        // so both are expected back at their defaults, 0 and false, and as DBNull in the DataSet.
        tools.Add(new MidaNiaTool { TL_TOOL_DESCRIPTION = "DRILL D5", TL_TOOL_CATEGORY_ID = 2, TL_DIAMETER = 99, MNT_REVERSE = true });
        return tools;
    }

    static Stream Serialize(Tools tools)
    {
        var mgr = new TsToolXmlDataMgr();
        mgr.SetToolingData(tools);
        Stream xml = mgr.Serialize();
        // Rewinding keeps the helper independent of where Serialize leaves the position;
        // SerializeReturnsTheXmlReadyToRead checks that position without a rewind.
        xml.Seek(0, SeekOrigin.Begin);
        return xml;
    }

    [Fact]
    public void SerializedToolsRoundTripThroughTsToolXmlDataMgr()
    {
        // GetTempFileName creates an empty file that File.Create then truncates, and the finally
        // block deletes it even when an assertion fails.
        string file = Path.GetTempFileName();
        try
        {
            using (Stream xml = Serialize(TwoTools()))
            using (FileStream f = File.Create(file))
                xml.CopyTo(f);

            // Deserialize takes a path, which is why the serialized stream is first copied into a
            // file.
            MidaNiaTool[] tools = TsToolXmlDataMgr.Deserialize(file).TsToolXmlData.Items;

            Assert.Equal(2, tools.Length);
            Assert.Equal("END MILL D10", tools[0].TL_TOOL_DESCRIPTION);
            Assert.Equal(10.5, tools[0].TL_DIAMETER);
            Assert.Equal(12, tools[0].MNT_TURRET_POSITION);
            Assert.Equal("HSK63", tools[0].MNT_HOLDER_TYPE);
            Assert.Equal(2, tools[1].TL_TOOL_CATEGORY_ID);
            // Values whose Specified flag was off are not written.
            Assert.False(tools[1].TL_DIAMETERSpecified);
            Assert.Equal(0, tools[1].TL_DIAMETER);
            Assert.False(tools[1].MNT_REVERSE);
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void SerializedXmlLoadsIntoTheDataSetOfTheEmbeddedSchema()
    {
        var data = new DataSet();
        // The schema is loaded before the data so the columns are typed, which is why row values
        // compare as double, int and bool rather than as strings.
        data.ReadXmlSchema(typeof(TsToolXmlDataMgr).Assembly.GetManifestResourceStream(XmlConstants.TX_EMBEDDED_SCHEMA_NAME));
        data.ReadXml(Serialize(TwoTools()));

        DataTable tool = data.Tables["Tool"];
        Assert.Equal(2, tool.Rows.Count);
        Assert.Equal(10.5, tool.Rows[0]["TL_DIAMETER"]);
        Assert.Equal(12, tool.Rows[0]["MNT_TURRET_POSITION"]);
        Assert.Equal(true, tool.Rows[0]["TL_VISIBILITY"]);
        Assert.Equal(DBNull.Value, tool.Rows[1]["TL_DIAMETER"]);
    }

    [Fact]
    public void ToolsTakesOnlyMidaNiaToolsAndReportsAdds()
    {
        var tools = new Tools();
        var changes = new System.Collections.Generic.List<ListChangedType>();
        tools.ListChanged += (s, e) => changes.Add(e.ListChangedType);

        // The untyped IList.Add of a string throws InvalidCastException and adds nothing, so
        // AddNew's single ItemAdded is the only event recorded.
        Assert.Throws<InvalidCastException>(() => ((IList)tools).Add("not a tool"));
        ((IBindingList)tools).AddNew();

        Assert.IsType<MidaNiaTool>(Assert.Single(tools));
        Assert.Equal(new[] { ListChangedType.ItemAdded }, changes.ToArray());
    }

    [Fact]
    public void SerializeReturnsTheXmlReadyToRead()
    {
        var mgr = new TsToolXmlDataMgr();
        mgr.SetToolingData(TwoTools());

        Assert.Contains("END MILL D10", new StreamReader(mgr.Serialize()).ReadToEnd());
    }

    [Fact]
    public void ToolsReportsAToolReplacedAtAnIndexAsChanged()
    {
        var tools = TwoTools();
        var changes = new System.Collections.Generic.List<ListChangedEventArgs>();
        tools.ListChanged += (s, e) => changes.Add(e);

        // Replacing an item through the indexer raises exactly one ItemChanged, not a remove
        // followed by an add.
        tools[1] = new MidaNiaTool();

        Assert.Equal(ListChangedType.ItemChanged, Assert.Single(changes).ListChangedType);
    }
}
