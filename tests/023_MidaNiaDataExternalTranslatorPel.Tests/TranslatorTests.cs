using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Xsl;
using MidaNia.Data.External.Translator.Pelvavel.Data;
using MidaNia.Data.External.Translator.Pelvavel.UI;
using MidaNia.Data.External.Translator;
using MidaNia.Data.External.Xml;
using Xunit;

// TsAdmin's import: the loader finds the translators, the Pelvavel one finds ToolData.dad and
// ToolFile.dad in a folder and turns their G10 records into MidaNia 0.5 XML.
public class TranslatorTests : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "pelvavel-" + Guid.NewGuid().ToString("N"));

    public TranslatorTests()
    {
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    // Each tool is three G10 lines (L40 tool, L41 mounting, L42 moves); ToolFile.dad adds G10L49
    // lines found by the tool's C, D and S words.
    void WriteToolFiles(params string[] toolDataLines)
    {
        File.WriteAllLines(Path.Combine(folder, "ToolData.dad"), new[] { "* Pelvavel tool data" }.Concat(toolDataLines));
        File.WriteAllLines(Path.Combine(folder, "ToolFile.dad"), new[] { "G10L49C14D10.S0H4(4843)" });
    }

    // TsAdmin makes the loader on its STA UI thread, and the import runs there.
    static T OnUiThread<T>(Func<T> job)
    {
        T result = default(T);
        Exception error = null;
        var ui = new Thread(() => { try { result = job(); } catch (Exception e) { error = e; } });
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        ui.Join();
        if (error != null)
            throw error;
        return result;
    }

    static ITranslator Pelvavel()
    {
        return new TranslatorMgr().Translators.Single(t => t.GetType().FullName == "MidaNia.Data.External.Translator.Pelvavel.TranslatorMgr");
    }

    [Fact]
    public void LoaderFindsThePelvavelTranslatorBesideItsOwnDll()
    {
        Assert.Equal("Pelvavel Translator", OnUiThread(() => Pelvavel().GetResource(TranslatorResources.TranslatorName)));
    }

    [Fact]
    public void ToolFilesBecomeMidaNiaXmlThatValidatesAgainstTheSchema()
    {
        WriteToolFiles(
            "G10L40M0T1C14D10.S0E10.H-60.R0.", "G10L41J1", "G10L42X0.Z0.",
            "G10L40M0T2C1D5.S1H-70.F118.", "G10L41", "G10L42",
            "G10L40M1T3C33&C1E25.H-120.&H-40.K1R0.8F80.", "G10L41", "G10L42",
            "G10L40M0T4C4A1D6.H-80.", "G10L41", "G10L42");

        XDocument doc = OnUiThread(() =>
        {
            ITranslator pelvavel = Pelvavel();
            List<string> files = pelvavel.ProbeForInputFiles(folder);
            Stream xml = pelvavel.ConvertToXml(files, ToolingUnits.Metric, "MT-1", "HSK63", null);
            var settings = new XmlReaderSettings { ValidationType = ValidationType.Schema };
            settings.Schemas.Add(null, XmlReader.Create(typeof(TsToolXmlDataMgr).Assembly
                .GetManifestResourceStream(XmlConstants.TX_EMBEDDED_SCHEMA_NAME)));
            xml.Seek(0, SeekOrigin.Begin);
            return XDocument.Load(XmlReader.Create(xml, settings));
        });

        XNamespace ns = XmlConstants.TX_XML_SCHEMA_NAMESPACE;
        var tools = doc.Root.Elements(ns + "Tool").ToList();
        Assert.Equal(new[] { "End mill 10", "Drill 5 A", "OD turn Standard 0", "UU tap 6" },
            tools.Select(t => (string)t.Element(ns + "TL_TOOL_DESCRIPTION")));
        XElement mill = tools[0], drill = tools[1], turn = tools[2], tap = tools[3];
        // The tool file's line for C14D10.S0 gives the teeth and the insert text (hex pairs).
        Assert.Equal(4, (int)mill.Element(ns + "TL_TEETH"));
        Assert.Equal("HC", (string)mill.Element(ns + "TL_INSERT_DESC"));
        // H is the overall length: flute 2.5 x diameter, shank the rest.
        Assert.Equal(25.0, (double)mill.Element(ns + "TL_FLUTE_LENGTH"));
        Assert.Equal(35.0, (double)mill.Element(ns + "TL_SHANK_LENGTH"));
        Assert.Equal("1", (string)mill.Element(ns + "MNT_GROUP_CODE"));
        Assert.Equal("MT-1", (string)mill.Element(ns + "TL_MACHINE"));
        Assert.Equal(1, (int)mill.Element(ns + "TL_UNITS_ID"));
        Assert.Equal(2, (int)drill.Element(ns + "TL_TOOL_CATEGORY_ID"));
        Assert.Equal(118.0, (double)drill.Element(ns + "TL_TIP_ANGLE"));
        Assert.Equal("A", (string)drill.Element(ns + "MNT_ID_CODE"));
        Assert.Equal(1, (int)turn.Element(ns + "TL_TOOL_CATEGORY_ID"));
        Assert.Equal(90.0, (double)turn.Element(ns + "MNT_LOADING_ANGLE"));
        Assert.Equal(100.0, (double)turn.Element(ns + "TL_SHANK_LENGTH"));
        Assert.Equal(-40.0, (double)turn.Element(ns + "MNT_GAUGE_X"));
        Assert.Equal(3, (int)turn.Element(ns + "TL_SYMBOL_ID"));
        Assert.Equal(2, (int)tap.Element(ns + "TL_TOOL_TYPE_HOLE_ID"));
        Assert.Equal(6.0, (double)tap.Element(ns + "TL_DIAMETER"));
    }

    [Fact]
    public void RecordWithAMisplacedLineIsReported()
    {
        WriteToolFiles(
            "G10L40M0T1C14D10.S0E10.H-60.R0.", "G10L41", "G10L42",
            "G10L40M0T2C1D5.S1H-70.F118.", "G10L42", "G10L41");
        var captions = new List<string>();

        var ex = OnUiThread(() =>
        {
            // The message box of the bad record is closed as soon as it shows.
            var closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    captions.Add(box.Text);
                    box.Close();
                }
            };
            closer.Start();
            ITranslator pelvavel = Pelvavel();
            return Assert.Throws<TranslatorException>(() =>
                pelvavel.ConvertToXml(pelvavel.ProbeForInputFiles(folder), ToolingUnits.Metric, "", "", null));
        });

        Assert.Equal(new[] { "Error in element!" }, captions);
        Assert.StartsWith("Imported 2 tools!", ex.Message);
    }

    // The rules dialog the converter opens for stage 3: a condition and a result are added through
    // the rule editor, and the stylesheet the dialog applies gives them to the matching tools.
    [Fact]
    public void RuleAddedInTheRulesDialogIsAppliedToMatchingTools()
    {
        string stylesheet = OnUiThread(() =>
        {
            var entries = new Queue<Action<Form>>();
            entries.Enqueue(edit => Fill(edit, "Diameter", ">", "8"));
            entries.Enqueue(edit => Fill(edit, "Teeth", null, "6"));
            var editor = new System.Windows.Forms.Timer { Interval = 100 };
            editor.Tick += delegate
            {
                foreach (Form edit in Application.OpenForms.OfType<XslElementEdit>().ToList())
                    entries.Dequeue()(edit);
            };
            editor.Start();
            using (var dialog = new ECXslContextDialog(null))
            {
                dialog.Show();
                // Default Rules: the embedded template, whatever rules this machine has saved.
                ((Button)dialog.Controls["btnLoadDefaultRules"]).PerformClick();
                ECXslTree tree = dialog.Controls.OfType<ECXslTree>().Single();
                tree.SelectedNode = tree.Nodes[0];
                tree.NewRule(DialogType.IfCondition);
                tree.SelectedNode = tree.Nodes[0].LastNode;
                tree.NewRule(DialogType.ResultText);
                Assert.Equal(new[] { "*", "If Diameter>8" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("Then Teeth = 6", tree.Nodes[0].LastNode.Nodes[0].Text);
                return tree.rootElement.Serialize(0);
            }
        });

        var rules = new XslCompiledTransform();
        rules.Load(XmlReader.Create(new StringReader(stylesheet)));
        var result = new StringWriter();
        rules.Transform(XmlReader.Create(new StringReader(
            "<MidaNia><Tool><TL_DIAMETER>10</TL_DIAMETER></Tool><Tool><TL_DIAMETER>5</TL_DIAMETER></Tool></MidaNia>")), null, result);
        var tools = XDocument.Parse(result.ToString()).Root.Elements("Tool").ToList();
        // The rule went in after the copy of the tool, where the tree shows it.
        Assert.Equal(new[] { "TL_DIAMETER", "TL_TEETH" }, tools[0].Elements().Select(e => e.Name.LocalName));
        Assert.Equal("6", (string)tools[0].Element("TL_TEETH"));
        Assert.Null(tools[1].Element("TL_TEETH"));
    }

    // The rules file parser: every attribute is found by its name, and text without a tag is no
    // element.
    [Fact]
    public void RulesParserFindsEachAttributeByNameAndRefusesTextWithoutTags()
    {
        var element = new ECXmlElement();
        string rest = "";
        Assert.True(element.Deserialize("<xsl:value-of select='TL_TEETH' disable-output-escaping='yes'/>", ref rest));
        Assert.Equal("yes", element.GetAttribute("disable-output-escaping", false).Value);
        Assert.False(new ECXmlElement().Deserialize("no tags", ref rest));
    }

    [Fact]
    public void CalculationElementCarriesItsCalculation()
    {
        var element = new ECXslElementCalculation("TL_TEETH", "TL_DIAMETER div 2");
        Assert.Equal("TL_DIAMETER div 2", element.GetFirstNamedSubElement("xsl:value-of", false, false).GetAttribute("select", false).Value);
    }

    // A result that holds a sub-element but no value-of opens in the rule editor with an empty
    // calculation.
    [Fact]
    public void CalculationWithoutAValueOfOpensForEditing()
    {
        Assert.Equal("", OnUiThread(() =>
        {
            ECXslElement element = new ECXslElementCalculation();
            element.AddSubElement(null, new ECXslElementCopyOf("TL_DIAMETER"));
            var node = new ECXslTreeNode(ref element, "./");
            var parent = new ECXslTreeNode(ref element, "./");
            using (var edit = new XslElementEdit(DialogMode.Edit, ref parent, ref node, null, null))
                return edit.Controls["textBoxExpr2"].Text;
        }));
    }

    // As a user does: each field is entered and left in turn before OK.
    static void Fill(Form edit, string field, string relation, string value)
    {
        ((ComboBox)edit.Controls["comboExpr1"]).SelectedItem = field;
        edit.Controls["comboRelation"].Focus();
        if (relation != null)
            ((ComboBox)edit.Controls["comboRelation"]).SelectedItem = relation;
        edit.Controls["textBoxExpr2"].Focus();
        edit.Controls["textBoxExpr2"].Text = value;
        edit.Controls["btnOK"].Focus();
        ((Button)edit.Controls["btnOK"]).PerformClick();
    }
}
