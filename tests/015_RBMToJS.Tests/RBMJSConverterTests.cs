/*
 * Drives RBMJSConverter with native-layout input. KRNL.Chart and KRNL.Variable arrays are built
 * with their strings in unmanaged ANSI memory, pinned with fixed, and passed as a KRNL.RBM
 * pointer. The calls run in the order CreateJSFile, ConvertRBM, then optionally SaveJSFile, then
 * GetScript. The test frees the buffer that GetScript returns. The expected scripts show that
 * TruePath and FalsePath are zero-based indexes into the array, not block IDs. A path that leads
 * back to an earlier block becomes a while loop, and -1 ends the chart.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class RBMJSConverterTests : IDisposable
{
  /// <summary>
  /// Holds every unmanaged allocation made by Text and Texts so that Dispose frees them together
  /// after each test; the pointers stay valid for the whole conversion.
  /// </summary>
  readonly List<IntPtr> allocated = new List<IntPtr>();

  /// <summary>
  /// Copies the string into unmanaged memory as ANSI bytes and returns it typed as the sbyte* that
  /// the KRNL structures hold.
  /// </summary>
  sbyte* Text(string text)
  {
    IntPtr p = Marshal.StringToHGlobalAnsi(text);
    allocated.Add(p);
    return (sbyte*)p;
  }

  /// <summary>
  /// Allocates IntPtr.Size bytes per entry, for example 24 bytes for three strings in a 64-bit
  /// process, and fills each slot with a pointer from Text.
  /// </summary>
  sbyte** Texts(params string[] texts)
  {
    IntPtr p = Marshal.AllocHGlobal(IntPtr.Size * texts.Length);
    allocated.Add(p);
    for (int i = 0; i < texts.Length; i++)
      ((sbyte**)p)[i] = Text(texts[i]);
    return (sbyte**)p;
  }

  /// <summary>
  /// Conditions always gets an array, so ConditionCount matches it even when none are passed.
  /// Constraints stays null unless given. The data blocks here pass one empty condition and carry
  /// their statement in Constraints.
  /// </summary>
  KRNL.Chart Block(int id, KRNL.BlockType type, string name, int next, int falsePath = -1, string[] conditions = null, string[] constraints = null)
  {
    conditions = conditions ?? new string[0];
    return new KRNL.Chart { ID = id, Type = type, Name = Text(name), ConditionCount = conditions.Length, Conditions = Texts(conditions),
      Constraints = constraints == null ? null : Texts(constraints), TruePath = next, FalsePath = falsePath };
  }

  public void Dispose()
  {
    foreach (IntPtr p in allocated)
      Marshal.FreeHGlobal(p);
  }

  [Fact]
  public void ChartWithVariableConditionAndLoopBecomesScript()
  {
    KRNL.Chart[] blocks =
    {
      Block(1, KRNL.BlockType.Start, "Start", 1),
      // Loops back through its false path: runs "Next pass" until three passes are done.
      Block(2, KRNL.BlockType.Decision, "Enough passes", 3, 2, new[] { "Global.passes = 3" }),
      Block(3, KRNL.BlockType.Data, "Next pass", 1, conditions: new[] { "" }, constraints: new[] { "Global.passes = Global.passes + 1" }),
      Block(4, KRNL.BlockType.Decision, "Deep", 4, 5, new[] { "Global.passes > 2" }),
      Block(5, KRNL.BlockType.Data, "Finish", 5, conditions: new[] { "" }, constraints: new[] { "Global.passes = 0" }),
      Block(6, KRNL.BlockType.End, "End", -1),
    };
    // Produces the line Global.passes = 0; that the expected script declares before main.
    KRNL.Variable[] variables = { new KRNL.Variable { Name = Text("passes"), Type = (int)RBMToJS.VariableType.Integer, Value = Text("0") } };
    // GetTempFileName creates the file empty; SaveJSFile overwrites it and the test deletes it at
    // the end.
    string path = Path.GetTempFileName();

    // Pinning keeps the arrays from moving while rbm and the converter hold raw pointers into
    // them.
    fixed (KRNL.Chart* charts = blocks)
    fixed (KRNL.Variable* vars = variables)
    {
      KRNL.RBM rbm = new KRNL.RBM { Charts = charts, ChartCount = blocks.Length, Variables = vars, VariableCount = variables.Length };
      // With an output path given, CreateJSFile returns true; the second test passes none and gets
      // false.
      using (var converter = new RBMJSConverter(&rbm, Text(path)))
      {
        Assert.True(converter.CreateJSFile());
        Assert.True(converter.ConvertRBM());
        converter.SaveJSFile();
        // The test owns the returned buffer and frees it as soon as it has been copied into a
        // managed string.
        IntPtr script = (IntPtr)converter.GetScript();
        string js = Marshal.PtrToStringAnsi(script);
        Marshal.FreeHGlobal(script);

        // Enough passes leaves the loop on its true path, so its condition is negated in the
        // while. Deep's false path leads straight to End and needs no else. Newlines are
        // normalised on both sides before comparing.
        Assert.Equal(@"Include(""<INSTALDIR>\\CAM\\PCI\\Attributes.js"");
Include(""<INSTALDIR>\\CAM\\PCI\\PCILib.js"");
var Strategy = new Object;
if (typeof(Global) == 'undefined')
    var Global = new Object;
Global.passes = 0;
function main() {
    while (!(Loop_Enough_passes_2())) {
        SetData_Next_pass_3()
    }
    if (Decision_Deep_4()) {
        SetData_Finish_5()
    }
    return
}
main();
function Loop_Enough_passes_2() {
    return Global.passes == 3
}
function SetData_Next_pass_3() {
    Global.passes = Global.passes + 1
}
function Decision_Deep_4() {
    return Global.passes > 2
}
function SetData_Finish_5() {
    Global.passes = 0
}".Replace("\r\n", "\n"), js.Replace("\r\n", "\n"));
        // The file holds the script as generated, before it is re-indented.
        Assert.Contains("while(!(Loop_Enough_passes_2())){\n\tSetData_Next_pass_3();\n}", File.ReadAllText(path).Replace("\r\n", "\n"));
      }
    }
    File.Delete(path);
  }

  [Fact]
  public void LoopOnTruePathAndEndlessLoopLeftByReturn()
  {
    // Step returns to Below depth through that decision's true path, so the loop keeps the
    // condition without negation.
    KRNL.Chart[] blocks =
    {
      Block(1, KRNL.BlockType.Start, "Start", 1),
      Block(2, KRNL.BlockType.Decision, "Below depth", 2, 3, new[] { "Global.z < 10" }),
      Block(3, KRNL.BlockType.Data, "Step", 1, conditions: new[] { "" }, constraints: new[] { "Global.z = Global.z + 5" }),
      // "Cut" is led back to through "Retract", without a decision of its own: an endless loop.
      Block(4, KRNL.BlockType.Data, "Cut", 4, conditions: new[] { "" }, constraints: new[] { "Global.n = Global.n + 1" }),
      Block(5, KRNL.BlockType.Decision, "Done", 5, 6, new[] { "Global.n = 2" }),
      Block(6, KRNL.BlockType.End, "End", -1),
      Block(7, KRNL.BlockType.Data, "Retract", 3, conditions: new[] { "" }, constraints: new[] { "Global.z = 0" }),
    };

    fixed (KRNL.Chart* charts = blocks)
    {
      // Variables stays null and VariableCount zero; only the charts are converted.
      KRNL.RBM rbm = new KRNL.RBM { Charts = charts, ChartCount = blocks.Length };
      // Built without an output path, so CreateJSFile returns false, yet ConvertRBM and GetScript
      // still work.
      using (var converter = new RBMJSConverter(&rbm))
      {
        Assert.False(converter.CreateJSFile());
        Assert.True(converter.ConvertRBM());
        IntPtr script = (IntPtr)converter.GetScript();
        string js = Marshal.PtrToStringAnsi(script);
        Marshal.FreeHGlobal(script);
        // Done's true path reaches End, which inside the endless loop becomes a return; its false
        // path runs Retract and goes round again.
        Assert.Contains(@"function main() {
    while (Loop_Below_depth_2()) {
        SetData_Step_3()
    }
    while (true) {
        SetData_Cut_4();
        if (Decision_Done_5()) {
            return
        }
        else {
            SetData_Retract_7()
        }
    }
}
main();".Replace("\r\n", "\n"), js.Replace("\r\n", "\n"));
      }
    }
  }
}
