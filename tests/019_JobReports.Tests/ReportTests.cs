/*
 * Runs the two report builders against small RDL templates and checks both the XML they write and
 * the DataTable they change in place. Generate writes a template into a per-test temporary folder,
 * calls the builder through a delegate, checks the output's encoding mark and leftover
 * placeholders, and parses it. Values then reads the Value texts of a row, so the assertions can
 * compare header labels and field expressions. MakeTools supplies three tools whose notes column
 * holds no value, which the builders are expected to drop.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using JobReports.Util;
using Xunit;
using Column = JobReports.Util.ToolsColumns.ToolColumnIndex;

namespace JobReports.Tests
{
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// Every element the reports produce is in this namespace, so each Descendants lookup
        /// prefixes its name with it; a bare name would match nothing.
        /// </summary>
        private static readonly XNamespace Rdl = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition";
        /// <summary>
        /// Shared prefix of both templates: it declares the same namespace as Rdl and opens a
        /// tablix named Tools, leaving the body to each template.
        /// </summary>
        private const string Head = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Report xmlns=\"http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition\" " +
            "xmlns:rd=\"http://schemas.microsoft.com/SQLServer/reporting/reportdesigner\"><Body><ReportItems><Tablix Name=\"Tools\"><TablixBody>\n";

        // The job template: one column per field, a title row spanning them, a header row and an item row.
        private const string JobTemplate = Head +
            "<!--Columns_Definition -->\n<TablixRows>\n" +
            "<TablixRow><Height>1cm</Height><TablixCells><TablixCell><CellContents><Textbox Name=\"Title\" /><!--HeaderRow_ColSpan --></CellContents></TablixCell>\n<!--HeaderRow_VirtualCells -->\n</TablixCells></TablixRow>\n" +
            "<TablixRow><Height>0.6cm</Height><!--HeaderRow_Definition --></TablixRow>\n" +
            "<TablixRow><Height>0.6cm</Height><!-- ItemRow_Definition --></TablixRow>\n" +
            "</TablixRows></TablixBody><TablixColumnHierarchy><TablixMembers>\n<!-- ItemRow_TablixMembers --></TablixMembers></TablixColumnHierarchy></Tablix></ReportItems></Body></Report>";

        // The tool template: a label and a value column, one row per field.
        private const string ToolTemplate = Head +
            "<TablixColumns><TablixColumn><Width>4cm</Width></TablixColumn><TablixColumn><Width>6cm</Width></TablixColumn></TablixColumns>\n" +
            "<TablixRows>\n<!-- ItemRow_Definition -->\n</TablixRows></TablixBody><TablixRowHierarchy><TablixMembers>\n<!-- ItemRow_TablixMembers --></TablixMembers></TablixRowHierarchy></Tablix></ReportItems></Body></Report>";

        /// <summary>
        /// A new GUID for each test instance keeps runs from sharing template.rdl and report.rdl.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "JobReportsTests" + Guid.NewGuid().ToString("N"));

        public ReportTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // The recursive delete also removes the template and report files that Generate wrote.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Public and static so SettingsTests can reuse the same rows. Diameters 10, 6 and 12 give
        /// the descending order T3, T1, T2, T3's symbol is null, and COL_NOTES holds no value in
        /// any row.
        /// </summary>
        public static DataTable MakeTools()
        {
            DataTable tools = new DataTable("Tools");
            tools.Columns.Add("COL_NAME", typeof(string));
            tools.Columns.Add("COL_SYMBOL", typeof(int));
            tools.Columns.Add("COL_DIAMETER", typeof(double));
            tools.Columns.Add("COL_TURRET_POS", typeof(int));
            tools.Columns.Add("COL_NOTES", typeof(string));
            tools.Rows.Add("T1", 3, 10.0, 1, DBNull.Value);
            tools.Rows.Add("T2", 1, 6.0, 2, DBNull.Value);
            tools.Rows.Add("T3", DBNull.Value, 12.0, 3, DBNull.Value);
            return tools;
        }

        /// <summary>
        /// The delegate's return value is ignored, and the report is always read back from
        /// outputPath.
        /// </summary>
        private XDocument Generate(string template, Func<string, string, string> create)
        {
            string templatePath = Path.Combine(folder, "template.rdl"), outputPath = Path.Combine(folder, "report.rdl");
            File.WriteAllText(templatePath, template);
            create(templatePath, outputPath);
            byte[] bytes = File.ReadAllBytes(outputPath);
            // Only the first three bytes, the UTF-8 byte order mark, are compared;
            // File.ReadAllText below strips the mark, so a missing mark would go unnoticed after
            // parsing.
            Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF }, bytes.Take(3).ToArray());
            string text = File.ReadAllText(outputPath);
            // Every placeholder in the templates is an XML comment, so any leftover comment means
            // one was not replaced.
            Assert.DoesNotContain("<!--", text);
            return XDocument.Parse(text);
        }

        private static string[] Values(XElement element)
        {
            // Collects the texts in document order, so for a row they read left to right: header
            // labels, or the expressions of the item cells.
            return element.Descendants(Rdl + "Value").Select(value => value.Value).ToArray();
        }

        [Fact]
        public void JobReportKeepsTheChosenColumnsWithDataInOrderAndSortsTheTools()
        {
            DataTable tools = MakeTools();
            // 27 (notes) holds no data and 101 belongs to the tools working area: both are left out.
            string[] indexes = { "20", "0", "27", "1", "10", "101" };

            XDocument rdl = Generate(JobTemplate, (template, output) =>
            {
                // Passing false sorts descending, as the order T3, T1, T2 asserted below shows;
                // tools is passed by ref because the builder sorts it and rewrites its symbol
                // column.
                ToolsColumns.CreateNewRDLReportForSingleJobReport(template, output, ref tools, indexes, Column.COL_DIAMETER, false, true);
                return output;
            });

            // Four of the six requested columns survive, and the title cell spans all four.
            Assert.Equal(4, rdl.Descendants(Rdl + "TablixColumn").Count());
            Assert.Equal("4", rdl.Descendants(Rdl + "ColSpan").Single().Value);
            Assert.Equal(4, rdl.Descendants(Rdl + "TablixMember").Count());
            XElement[] rows = rdl.Descendants(Rdl + "TablixRow").ToArray();
            // The template holds one title cell, so four cells means three were inserted at
            // HeaderRow_VirtualCells.
            Assert.Equal(4, rows[0].Descendants(Rdl + "TablixCell").Count());
            // Headers follow the order of indexes: 20 comes first as Turret Position, then 0, 1
            // and 10.
            Assert.Equal(new[] { "Turret Position", "Name", "Symbol", "Diameter" }, Values(rows[1]));
            string[] items = Values(rows[2]);
            // Five values for four columns, because a TL_TOOL_IMAGE_NAME expression comes just
            // before the COL_NAME one.
            Assert.Equal(5, items.Length);
            Assert.Contains("Fields!COL_TURRET_POS.Value", items[0]);
            Assert.Contains("Fields!TL_TOOL_IMAGE_NAME.Value", items[1]);
            Assert.Contains("Fields!COL_NAME.Value", items[2]);
            Assert.Contains("Fields!COL_SYMBOL.Value", items[3]);
            Assert.Contains("Fields!COL_DIAMETER.Value", items[4]);
            Assert.Equal("6cm", rdl.Descendants(Rdl + "Width").ElementAt(1).Value);

            // Largest diameter first, and the symbol codes written as their names.
            Assert.Equal(new object[] { "T3", "T1", "T2" }, tools.AsEnumerable().Select(row => row["COL_NAME"]).ToArray());
            // Symbol codes 3 and 1 become texts and T3's null stays null, so the column now holds
            // strings.
            Assert.Equal(new object[] { DBNull.Value, "C-80 Rhombic", "A-85 Parallelogram" }, tools.AsEnumerable().Select(row => row["COL_SYMBOL"]).ToArray());
            // No helper column named COL_SYMBOL_Changed may be left in the table.
            Assert.Equal(-1, tools.Columns.IndexOf("COL_SYMBOL_Changed"));
        }

        [Fact]
        public void ToolReportWritesOneLabelAndValueRowPerColumnWithData()
        {
            DataTable tools = MakeTools();
            // Index 2 is removed before index 1 so that the second index still points at T2; only
            // T1 remains, with symbol 3 and diameter 10.
            tools.Rows.RemoveAt(2);
            tools.Rows.RemoveAt(1);

            XDocument rdl = Generate(ToolTemplate, (template, output) =>
            {
                // Index 27 is dropped because every note is null, which leaves name, symbol and
                // diameter.
                ToolsColumns.CreateNewRDLReportForSingleToolReport(template, output, ref tools, new[] { "0", "27", "1", "10" });
                return output;
            });

            // Three rows with data and the spacer row after them.
            XElement[] rows = rdl.Descendants(Rdl + "TablixRow").ToArray();
            Assert.Equal(4, rows.Length);
            Assert.Equal(4, rdl.Descendants(Rdl + "TablixMember").Count());
            Assert.Equal("Name", Values(rows[0])[0]);
            Assert.Equal("Symbol", Values(rows[1])[0]);
            Assert.Contains("Fields!COL_SYMBOL.Value", Values(rows[1])[1]);
            Assert.Equal("Diameter", Values(rows[2])[0]);
            // The spacer row's single cell spans both the label and the value column.
            Assert.Equal("2", rows[3].Descendants(Rdl + "ColSpan").Single().Value);
            // The one remaining symbol code, 3, is rewritten in place, as in the job report.
            Assert.Equal("C-80 Rhombic", tools.Rows[0]["COL_SYMBOL"]);
        }

        [Fact]
        public void ANumericColumnWithoutLookupsStaysNumericAndIsLeftOutWhenAllZero()
        {
            DataTable tools = MakeTools();
            // While the diameters are nonzero, the column keeps its double type and no text lookup
            // is applied.
            Assert.Equal(typeof(double), ToolsColumns.GetSelectedToolColumns(ref tools, new[] { "10" }).Single().DataType);
            foreach (DataRow row in tools.Rows)
                row["COL_DIAMETER"] = 0.0;
            // With every diameter at 0.0 the column counts as empty and is dropped, and the
            // selection falls back to COL_NAME alone instead of returning nothing.
            Assert.Equal(Column.COL_NAME, ToolsColumns.GetSelectedToolColumns(ref tools, new[] { "10" }).Single().Index);
        }

        [Fact]
        public void AToolTableWithoutRowsGetsTheNameColumnOnly()
        {
            DataTable tools = MakeTools();
            // Clearing the rows keeps the columns, so only the checks for data can drop symbol and
            // diameter.
            tools.Rows.Clear();

            XDocument rdl = Generate(ToolTemplate, (template, output) =>
            {
                ToolsColumns.CreateNewRDLReportForSingleToolReport(template, output, ref tools, new[] { "1", "10" });
                return output;
            });

            XElement[] rows = rdl.Descendants(Rdl + "TablixRow").ToArray();
            // One row for the name plus the spacer row: with no rows nothing holds data, yet the
            // name column is kept.
            Assert.Equal(2, rows.Length);
            Assert.Equal("Name", Values(rows[0])[0]);
        }
    }
}
