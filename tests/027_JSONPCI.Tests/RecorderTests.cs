/*
 * Tests for the static command and process recorders, driven by the same calls the host makes and
 * in its order. Each test builds commands, saves them to a fresh temporary folder, reads the
 * written script back and deserializes it to check the recorded values. xUnit creates a new
 * instance for every test, so the constructor resets the recorder and Dispose deletes the folder
 * each time.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace JSONPCI.Tests
{
    /// <summary>
    /// The recorder keeps static state, so all its tests sit in one class and run one at a time.
    /// The calls are those the host makes, in its order.
    /// </summary>
    public class RecorderTests : IDisposable
    {
        /// <summary>
        /// The Guid in "N" form keeps every instance's folder name distinct, so saved files from
        /// different tests never mix.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "jsonpci_" + Guid.NewGuid().ToString("N"));

        public RecorderTests()
        {
            Directory.CreateDirectory(dir);
            // Clears whatever an earlier test left in the static recorder before this test starts.
            Command.AbortCommands();
        }

        /// <summary>
        /// Deleting recursively also removes the _JSON.js files the saves wrote.
        /// </summary>
        public void Dispose() { Directory.Delete(dir, true); }

        [Fact]
        public void RecordsCommandsAndWritesOneJsonObjectEach()
        {
            // Every Begin or Add that opens a level is closed by its Finish call in reverse order:
            // component info, then construct ref, then pick array, then the command itself.
            Command.InitCommand("Profile", 3, 7);
            Command.AddModifier(12, "5", "Depth");
            Command.AddEntNoPick(4, 0, 1);
            Command.BeginPickArray(2);
            Command.AddElementPick(9, 1);
            Command.AddConstructRef(3);
            Command.AddComponentInfo(1, 0);
            Command.AddWorldPick(new CoordPoint { x = 1, y = 2, z = 3 });
            Command.FinishComponentInfo();
            Command.FinishConstructRef();
            Command.FinishPickArray();
            Command.FinishCommand();
            Command.InitCommand(5, 6);
            Command.AddFinishPick(1);
            Command.FinishCommand();

            // Saving "job.pci" writes its output to "job_JSON.js" beside it.
            Assert.True(Command.SaveJSONToFile(Path.Combine(dir, "job.pci")));

            // The saved objects are separated by a blank line, and the filter drops any parts that
            // hold only whitespace.
            string[] objects = File.ReadAllText(Path.Combine(dir, "job_JSON.js"))
                .Split(new[] { Environment.NewLine + Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries)
                .Where(s => s.Trim().Length > 0).ToArray();
            Assert.Equal(2, objects.Length);
            Command first = Command.Deserialize(objects[0]);
            Assert.Equal("Profile", first.Name);
            Assert.Equal("Depth", first.Modifiers[12].Name);
            // A modifier given no supported values stores an empty string, not null.
            Assert.Equal("", first.Modifiers[12].SupportedValuesECArray);
            // An entity number is stored as an expression relative to "[&BASEENT]", so 4 becomes
            // "[&BASEENT] + 4".
            Assert.Equal("[&BASEENT] + 4", first.Picks[0].EntNo);
            Pick array = first.Picks[1];
            // Elements keep the order they were added in: the element pick is at index 0 and the
            // construct ref at index 1.
            Assert.Equal(9, array.PickArray[0].Element);
            Assert.Equal(3, array.PickArray[1].Construct.ReferenceType);
            Assert.Equal(2, array.PickArray[1].Construct.ComponentInfos[0].Picks[0].World.Value.y);
            Assert.Equal((short?)1, Command.Deserialize(objects[1]).Picks[0].PickKey);
            // A successful save leaves the command list empty.
            Assert.Empty(Command.lstCommands);
        }

        [Fact]
        public void RecordsProcessAndWritesAScriptThatRunsIt()
        {
            Process.CreateProcess();
            Process.AddCommandToProcess("Wire", 1, 2, "cut");
            Process.AddModifierDefinition("3", "Offset", "1", "0.5", new[] { "0.5", "1" }, true);
            Process.AddGenericPick("4");
            Process.FinishCommandDefinition();

            Process.SaveProcessJSONToFile(Path.Combine(dir, "wire.pci"));

            string script = File.ReadAllText(Path.Combine(dir, "wire_JSON.js")).Trim();
            Assert.StartsWith("var RecordedProcess = ", script);
            Assert.EndsWith("ExecuteProcessJSON(JSON.stringify(RecordedProcess));", script);
            // Takes the text from the first '{' to the last '}', which strips the "var
            // RecordedProcess = " prefix and the trailing call.
            string json = script.Substring(script.IndexOf('{'), script.LastIndexOf('}') - script.IndexOf('{') + 1);
            Assert.Contains("\"$type\": \"JSONPCI.Command, JSONPCI\"", json);
            Command command = Process.Deserialize(json).Commands.Single();
            Assert.Equal("cut", command.Mask);
            // The supported values { "0.5", "1" } are stored joined with '^'.
            Assert.Equal("0.5^1", command.Modifiers[3].SupportedValuesECArray);
            Assert.True(command.Modifiers[3].bFilter);
            Assert.Equal(4, command.Picks[0].PickType);
        }

        [Fact]
        public void FailuresLeaveRecordedCommandsAndGiveEmptyResults()
        {
            Command.InitCommand(1, 2);
            Command.AddModifier(1, "a", "A");
            // A second modifier with the same key 1 throws, and the command remains open, so
            // FinishCommand can still complete it.
            Assert.Throws<ArgumentException>(() => Command.AddModifier(1, "b", "B"));
            Command.FinishCommand();

            // Saving into a folder that doesn't exist returns false instead of throwing, and the
            // recorded command is still there afterwards.
            Assert.False(Command.SaveJSONToFile(Path.Combine(dir, "missing", "job.pci")));
            Assert.Single(Command.lstCommands);

            // JSON without the expected content gives an empty Command rather than an exception.
            Command unreadable = Command.Deserialize("{\"Name\":\"no verb\"}");
            Assert.Null(unreadable.Name);
            Assert.Empty(unreadable.Modifiers);

            Process.CreateProcess();
            Process.AddCommandToProcess("Wire", 1, 2);
            // A modifier key that isn't a number, such as "x", throws FormatException.
            Assert.Throws<FormatException>(() => Process.AddModifierDefinition("x", "Offset", "1", "0", new string[0]));
        }
    }
}
