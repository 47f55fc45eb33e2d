using System.Collections.Generic;

/// <summary>
/// A loop found in the chart: the block it starts at, the blocks converted in it (the start
/// first) and which path of the start block runs the body.
/// </summary>
class RBMLoop
{
  public int StartNode;
  public List<int> Loop = new List<int>();
  public LoopType Type;
}
