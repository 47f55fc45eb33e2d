using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using RBMToJS;

// The chart walk of RBMJSConverter: reads the strategy's variables and blocks from the RBM and
// writes them through RBMConverter, from the start block (Charts[0]) on.
unsafe partial class RBMJSConverter
{
  /// <summary>
  /// Converts the whole strategy into the script; call it before SaveJSFile and GetScript.
  /// A decision that one of its paths leads back to becomes a while loop on that path; any other
  /// block that is led back to starts an endless loop. Returns false when a block was left open.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public bool ConvertRBM()
  {
    for (int i = 0; i < rbm->VariableCount; i++)
    {
      KRNL.Variable* variable = rbm->Variables + i;
      (variable->IsUser ? converter.UserVariables : converter.GlobalVariables)
        .Add(new Variable(ReadText(variable->Name), (VariableType)variable->Type, ReadText(variable->Value)));
    }

    converter.BeginScript();
    ConvertPath(0, -1);
    return converter.EndScript();
  }

  /// <summary>
  /// Converts the blocks from state on, until stopState, a block with no next one, or the start of
  /// a loop being converted (the loop goes back there by itself).
  /// </summary>
  void ConvertPath(int state, int stopState)
  {
    while (state >= 0 && state < rbm->ChartCount && state != stopState && !LoopsBeingProcessed.Any(l => l.StartNode == state))
    {
      LoopType type = GetLoopType(state);
      state = type == LoopType.NotALoop ? ConvertBlock(state) : ConvertLoop(state, type);
    }
  }

  /// <summary>
  /// Converts one block (a decision with both its paths) and returns the block to go on with, -1 for none.
  /// </summary>
  int ConvertBlock(int state)
  {
    KRNL.Chart* chart = currentChart = rbm->Charts + state;
    string name = ReadText(chart->Name);
    string[] conditions = ReadTexts(chart->Conditions, chart->ConditionCount);

    if (LoopsBeingProcessed.Count > 0)
      LoopsBeingProcessed.Last().Loop.Add(state);

    LogString("Block {0} ({1}): {2}", chart->ID.ToString(), chart->Type.ToString(), name);

    switch (chart->Type)
    {
      case KRNL.BlockType.Start:
        converter.AddStart();
        break;
      case KRNL.BlockType.End:
        converter.AddEnd();
        return -1;
      case KRNL.BlockType.Data:
        converter.CreateDataBlock(chart->ID, name, ReadTexts(chart->Constraints, chart->ConditionCount), conditions);
        break;
      case KRNL.BlockType.Decision:
        // Both paths are converted up to the first block they share, where the walk goes on.
        int join = FindJoin(chart->TruePath, chart->FalsePath);
        converter.CreateDecisionBlock(chart->ID, name, conditions);
        IndentPlus();
        ConvertPath(chart->TruePath, join);
        // A false path that goes straight back to the start of a loop leaves nothing for an else.
        if (chart->FalsePath != join && !LoopsBeingProcessed.Any(l => l.StartNode == chart->FalsePath))
        {
          converter.AddDecisionElseCode();
          ConvertPath(chart->FalsePath, join);
        }
        IndentMinus();
        converter.EndDecisionBlock();
        return join;
    }

    return chart->TruePath;
  }

  /// <summary>
  /// Converts the loop starting at state and returns the block after it: the decision's other path,
  /// or -1 for an endless loop.
  /// </summary>
  int ConvertLoop(int state, LoopType type)
  {
    KRNL.Chart* chart = currentChart = rbm->Charts + state;
    RBMLoop loop = new RBMLoop { StartNode = state, Type = type };
    LoopsBeingProcessed.Add(loop);

    if (type == LoopType.Infinite)
    {
      converter.CreateLoopBlock(chart->ID, ReadText(chart->Name), new string[0]);
      IndentPlus();
      ConvertPath(ConvertBlock(state), state);
    }
    else
    {
      loop.Loop.Add(state);
      LogString("Loop {0} ({1}): {2}", chart->ID.ToString(), type.ToString(), ReadText(chart->Name));
      converter.CreateLoopBlock(chart->ID, ReadText(chart->Name), ReadTexts(chart->Conditions, chart->ConditionCount));
      // The body on the false path runs while the conditions do not hold.
      if (type == LoopType.FalsePath)
        converter.NegateCurrentCondition();
      IndentPlus();
      ConvertPath(type == LoopType.TruePath ? chart->TruePath : chart->FalsePath, state);
    }

    IndentMinus();
    converter.EndLoopBlock();
    LoopsBeingProcessed.Remove(loop);
    ProcessedLoops.Add(loop);

    if (type == LoopType.Infinite)
      return -1;

    return type == LoopType.TruePath ? chart->FalsePath : chart->TruePath;
  }

  LoopType GetLoopType(int state)
  {
    KRNL.Chart* chart = rbm->Charts + state;

    if (chart->Type != KRNL.BlockType.Decision)
      return Reachable(chart->TruePath).Contains(state) ? LoopType.Infinite : LoopType.NotALoop;

    if (Reachable(chart->TruePath).Contains(state))
      return LoopType.TruePath;

    return Reachable(chart->FalsePath).Contains(state) ? LoopType.FalsePath : LoopType.NotALoop;
  }

  /// <summary>
  /// The first block the true path reaches that the false path reaches too, -1 for none.
  /// </summary>
  int FindJoin(int truePath, int falsePath)
  {
    List<int> falseReach = Reachable(falsePath);
    return Reachable(truePath).Where(falseReach.Contains).DefaultIfEmpty(-1).First();
  }

  /// <summary>
  /// The blocks reachable from state, nearest first, not going on past the start of a loop being
  /// converted.
  /// </summary>
  List<int> Reachable(int state)
  {
    List<int> reached = new List<int>();
    Queue<int> queue = new Queue<int>();
    queue.Enqueue(state);

    while (queue.Count > 0)
    {
      int next = queue.Dequeue();
      if (next < 0 || next >= rbm->ChartCount || reached.Contains(next))
        continue;

      reached.Add(next);
      if (LoopsBeingProcessed.Any(l => l.StartNode == next))
        continue;

      KRNL.Chart* chart = rbm->Charts + next;
      queue.Enqueue(chart->TruePath);
      if (chart->Type == KRNL.BlockType.Decision)
        queue.Enqueue(chart->FalsePath);
    }

    return reached;
  }

  static string ReadText(sbyte* text) => text == null ? "" : new string(text);

  static string[] ReadTexts(sbyte** texts, int count)
  {
    string[] result = new string[count];
    for (int i = 0; i < count; i++)
      result[i] = ReadText(texts[i]);

    return result;
  }
}
