/*
 * Wraps an unmanaged RBM structure and an RBMConverter created with "Strategy", so native callers
 * can create, save and fetch the generated script. Constructors store the RBM pointer and start
 * currentChart at its Charts pointer; the second constructor also records the file path that
 * CreateJSFile passes on. Two loop lists track structure: processed loops answer whether a node
 * starts a loop, and the innermost open loop decides whether a state breaks from it.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using RBMToJS;

unsafe partial class RBMJSConverter : IDisposable
{
  KRNL.RBM* rbm;
  KRNL.Chart* currentChart;
  RBMConverter converter;
  string JSFilePath;

  readonly List<RBMLoop> ProcessedLoops = new List<RBMLoop>();
  readonly List<RBMLoop> LoopsBeingProcessed = new List<RBMLoop>();

  public RBMJSConverter(KRNL.RBM* rbmToBeConverted)
  {
    rbm = rbmToBeConverted;
    currentChart = rbmToBeConverted->Charts;
    converter = new RBMConverter("Strategy");
  }

  public RBMJSConverter(KRNL.RBM* rbmToBeConverted, sbyte* jsFilePath)
  {
    rbm = rbmToBeConverted;
    currentChart = rbmToBeConverted->Charts;
    converter = new RBMConverter("Strategy");
    JSFilePath = new string(jsFilePath);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool CreateJSFile()
  {
    return converter.CreateJSFile(JSFilePath);
  }

  public void SaveJSFile()
  {
    converter.SaveJSFile();
  }

  /// <summary>
  /// The caller receives an unmanaged ANSI copy of the script and must free it with
  /// Marshal.FreeHGlobal.
  /// </summary>
  public sbyte* GetScript()
  {
    return (sbyte*)Marshal.StringToHGlobalAnsi(converter.Script);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  bool IsLoopStart(int nodeID)
  {
    foreach (RBMLoop loop in ProcessedLoops)
      if (loop.StartNode == nodeID)
        return true;

    return false;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  bool LastStateWasLoop(int state)
  {
    // With no open loop, any state counts as a break.
    if (LoopsBeingProcessed.Count == 0)
      return true;

    RBMLoop currentLoop = LoopsBeingProcessed.Last();

    // The innermost open loop's latest entry is the state compared against.
    int lastState = currentLoop.Loop.Last();

    switch (currentLoop.Type)
    {
      case LoopType.TruePath:
        // A repeated state returns false.
        return lastState != state;
      case LoopType.FalsePath:
        // On the false path, state 0 is taken to follow MAX_ARRAY-1.
        if (state == 0)
          return lastState != KRNL.TimDefs.MAX_ARRAY - 1;

        // Expects one step forward: last 4, state 5 gives false.
        return lastState != state - 1;
      case LoopType.Infinite:
        var startNodePath = currentLoop.Loop[0];

        // Out-of-range states wrap first: MAX_ARRAY becomes 0, -1 becomes MAX_ARRAY-1.
        if (state >= KRNL.TimDefs.MAX_ARRAY)
          state = 0;

        if (state < 0)
          state = KRNL.TimDefs.MAX_ARRAY - 1;

        // A state back at the loop's start node returns true.
        if (state == startNodePath)
          return true;

        // Last entry 7 and state 8 gives false, staying in the loop.
        return lastState + 1 != state;
    }

    // NotALoop reaches here and returns true.
    return true;
  }

  void LogString(string text, params string[] replacements)
  {
    string logText = "";

    if (replacements.Length == 0)
    {
      Console.WriteLine(text);
      return;
    }

    // Only the first three replacements are used.
    if (replacements.Length == 1)
      logText = string.Format(text, replacements);
    else if (replacements.Length == 2)
      logText = string.Format(text, replacements[0], replacements[1]);
    else
      logText = string.Format(text, replacements[0], replacements[1], replacements[2]);

    Console.WriteLine(logText);
  }

  void IndentPlus() => converter.IndentPlus();

  void IndentMinus() => converter.IndentMinus();

  /// <summary>
  /// The body is empty, so the RBM pointers are not freed here.
  /// </summary>
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {

  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
}

public enum LoopType
{
  Infinite = 3,
  FalsePath = 2,
  TruePath = 1,
  NotALoop = 0
}
