/*
 * Runs the PCI to JavaScript converter in two ways. It starts a separate process for batch mode
 * and window start-up, and it calls PCI2JSConverter.ConvertFile in-process. Each test gets a fresh
 * temporary folder, created in the constructor and removed with its contents in Dispose. Batch
 * mode takes /s, an optional /o and quoted paths, writes each .js beside its .pci and exits with
 * code 0. ConvertFile's last argument turns goto conversion on, and a template marker line forces
 * it too. The expected lines show how directives, conditions, labels and dig-info blocks are
 * rewritten.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Converter.Tests
{
    /// <summary>
    /// The converter is started as its own process, as a user starts it: the Converter
    /// constructor reads the process command line, and batch mode ends with Environment.Exit.
    /// Run under xvfb-run, since the form needs a display even in batch mode.
    /// </summary>
    public class ConverterTests : IDisposable
    {
        /// <summary>
        /// A Guid in the folder name keeps the folders of separate test instances apart.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pci2js_" + Guid.NewGuid().ToString("N"));

        public ConverterTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        private static Process Start(string arguments)
        {
            // The build folder, not a shadow copy, so that the exe finds the libraries beside it.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PCI_to_JavaScript_Converter.exe");
            // Under Mono the exe is started through the mono host with its path as the first
            // argument; elsewhere it runs directly.
            bool mono = Type.GetType("Mono.Runtime") != null;
            var info = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + arguments)
            {
                UseShellExecute = false,
                RedirectStandardError = true
            };
            return Process.Start(info);
        }

        private void RunBatch(string arguments)
        {
            using (Process p = Start(arguments))
            {
                // Allows sixty seconds, after which the test fails instead of waiting forever.
                Assert.True(p.WaitForExit(60000), "batch mode did not exit");
                Assert.Equal(0, p.ExitCode);
            }
        }

        private string Write(string name, params string[] lines)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        [Fact]
        public void BatchModeConvertsThePciFileGiven()
        {
            string pci = Write("part.pci",
                "* drill macro",
                "%calc=X=[A]+1",
                "%if[X]=2",
                "%display=two",
                "%endif",
                "%setmodifier=[hCmd],[_smodfinish],1",
                "%getattribute=X=[A]_[B]",
                "%unknownthing=5",
                "plain words");

            RunBatch("/s \"" + pci + "\"");

            Assert.Equal(new[] {
                "// drill macro",
                "SetPCIVariable(\"X\", GetPCIVariable(\"A\")+1); //use Number(GetPCIVariable(\"X\")) if necessary",
                "if (GetPCIVariable(\"X\")==2)  //use Number(GetPCIVariable(\"X\")) if necessary",
                "{",
                "Display(\"two\");",
                "}",
                "SetModifier(hCmd, smodFinish, \"1\");",
                "X=GetAttribute(GetPCIVariable(\"A\")+\"_\"+GetPCIVariable(\"B\"));",
                "//%unknownthing=5",
                "// TODO: unrecognised syntax: plain words" },
                File.ReadAllLines(Path.Combine(dir, "part.js")));
        }

        [Fact]
        public void WindowOpensWithNoArguments()
        {
            using (Process p = Start(""))
            {
                // A missing start or window resource ends the process at once.
                bool exited = p.WaitForExit(8000);
                // A process still running after eight seconds counts as an open window; it is
                // killed so that it does not outlive the test.
                if (!exited) p.Kill();
                Assert.False(exited, "the window closed: " + p.StandardError.ReadToEnd());
            }
        }

        [Fact]
        public void BatchModeKeepsAnExistingJsUnlessOverwriteIsAsked()
        {
            string pci = Write("a.pci", "%undo");
            Write("a.js", "old");

            RunBatch("/s \"" + pci + "\"");
            Assert.Equal("old", File.ReadAllText(Path.Combine(dir, "a.js")).Trim());
            Assert.Equal("Undo();", File.ReadAllText(Path.Combine(dir, "a_copy.js")).Trim());

            RunBatch("/s /o \"" + pci + "\"");
            Assert.Equal("Undo();", File.ReadAllText(Path.Combine(dir, "a.js")).Trim());
            Assert.False(File.Exists(Path.Combine(dir, "a_copy_copy.js")));
        }

        [Fact]
        public void BatchModeGoesOnPastFilesItCannotConvert()
        {
            // Batch mode still exits 0 after bad.pci and the .txt file; good.PCI is converted, so
            // the extension matches whatever its case.
            string bad = Write("bad.pci", "%ang=1");
            string other = Write("notes.txt", "%undo");
            string good = Write("good.PCI", "%undo");

            RunBatch("/s \"" + bad + "\" \"" + other + "\" \"" + good + "\"");

            Assert.Equal("Undo();", File.ReadAllText(Path.Combine(dir, "good.js")).Trim());
            Assert.False(File.Exists(Path.Combine(dir, "notes.js")));
        }

        [Fact]
        public void GotoConversionTurnsLabelsIntoFunctions()
        {
            // The backward goto to TEMPLATELABEL1 becomes a do-while around the lines between
            // label and jump, keeping the condition's trailing space. Done becomes function
            // labelDone, whose body holds %end as return 0, and main calls it where the goto and
            // the label stood.
            string pci = Write("loop.pci",
                "%label=TEMPLATELABEL1",
                "%calc=N=1",
                "%if[N]<3 %goto=TEMPLATELABEL1",
                "%goto=Done",
                "%label=Done",
                "%end");
            string js = Path.Combine(dir, "loop.js");

            PCI2JSConverter.ConvertFile(pci, js, true);

            Assert.Equal(new[] {
                "function main()",
                "{",
                "do{",
                "SetPCIVariable(\"N\", \"1\"); //use Number(GetPCIVariable(\"X\")) if necessary",
                "}while(GetPCIVariable(\"N\")<3 )",
                "if (labelDone() == 0) return 0;",
                "if (labelDone() == 0) return 0;// please check any automatic GOTO conversion",
                "}",
                "function labelDone()",
                "{",
                "return 0;",
                "}",
                "",
                "main();" },
                File.ReadAllLines(js));
        }

        [Fact]
        public void TemplateMarkerForcesGotoConversionAndPlainModeLeavesJumpsAsTodo()
        {
            string template = Write("t.pci", "*** PCI Template ***", "%end");
            string plain = Write("p.pci", "%goto=Done", "%end");

            PCI2JSConverter.ConvertFile(template, Path.Combine(dir, "t.js"), false);
            PCI2JSConverter.ConvertFile(plain, Path.Combine(dir, "p.js"), false);

            Assert.Equal(new[] { "function main()", "{", "return 0;", "}", "", "main();" },
                File.ReadAllLines(Path.Combine(dir, "t.js")));
            Assert.Equal(new[] { "/* TODO: %goto=Done */", "/* TODO: %end */" },
                File.ReadAllLines(Path.Combine(dir, "p.js")));
        }

        [Fact]
        public void DirectiveWithTwoLooseHashesIsConverted()
        {
            string pci = Write("hash.pci", "%display=Step #1 of #2");
            string js = Path.Combine(dir, "hash.js");

            // Run on a task with a ten-second limit, so a conversion that never returns fails the
            // test instead of stalling the run.
            Assert.True(System.Threading.Tasks.Task.Run(() => PCI2JSConverter.ConvertFile(pci, js, false)).Wait(10000), "conversion hung");
            Assert.Equal("Display(\"Step #1 of #2\");", File.ReadAllText(js).Trim());
        }

        [Fact]
        public void DigInfoArrayIsClosedBeforeTheNextDirective()
        {
            // The line after %adddiginfo supplies a world point. The array is closed with
            // AddDigArray before %execcommand is converted, and the ^ between handles is kept.
            string pci = Write("dig.pci",
                "%adddiginfo=[hDig],x,5",
                "[#DIG_WORLD],1,2,3",
                "%execcommand=R=[hCmd],[hDig]^[hOther]");
            string js = Path.Combine(dir, "dig.js");

            PCI2JSConverter.ConvertFile(pci, js, false);

            Assert.Equal(new[] {
                "BeginDigArray(hDig, 5);",
                "AddDigInfoWorld(1, 2, 3);",
                "AddDigArray(hDig);",
                "R = ExecCommand(hCmd, hDig^hOther);" },
                File.ReadAllLines(js));
        }
    }
}
