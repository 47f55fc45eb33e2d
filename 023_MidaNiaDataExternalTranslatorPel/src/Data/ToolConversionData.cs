namespace MidaNia.Data.External.Translator.Pelvavel.Data
{
  /// <summary>
  /// What the reader keeps of one tool record beside the MidaNiaTool: the key that finds the
  /// record's tool file line, and the codes that decide how the later words are read.
  /// </summary>
  public class ToolConversionData
  {
    /// <summary>
    /// The tool key built from the C, D and S words (e.g. "C14D10.S2"); null until C is read.
    /// </summary>
    public string CdsString;
    public double NominalDiameter;
    /// <summary>
    /// The magnitude of H for mills and hole tools, split into shank and flute length later.
    /// </summary>
    public double MillHoleToolLength;
    public short IdCode;
    public short SubIdCode;
    public short ToolCode;
    public ToolType ToolType;
    public TapType TapType;
    public bool DrivenTool;

    public bool IsMill()
    {
      return ToolType == ToolType.Mill;
    }

    public bool IsTurn()
    {
      return ToolType == ToolType.Turn;
    }

    public bool IsDrill()
    {
      return ToolType == ToolType.Drill;
    }

    public bool IsTap()
    {
      return ToolType == ToolType.Tap;
    }

    public bool IsTDrill()
    {
      return ToolType == ToolType.TDrill;
    }

    public bool IsTTap()
    {
      return ToolType == ToolType.TTap;
    }

    public bool IsBallNose()
    {
      return ToolType == ToolType.BallNose;
    }

    public bool IsSpecial()
    {
      return ToolType == ToolType.Special;
    }
  } //------------------
} //-------------------
