namespace MidaNia.Data.External.Translator.Pelvavel.Data
{
  /// <summary>
  /// Tables of the Pelvavel tool data format: the G10 word characters and the names the tool
  /// descriptions are built from.
  /// </summary>
  public class PelvavelToolDataConstants
  {
    private PelvavelToolDataConstants()
    {
    }

    /// <summary>
    /// A G10 word starts with a letter, '&amp;' (second-axis words such as &amp;H) or '(' (a
    /// bracketed text).
    /// </summary>
    public static readonly char[] MTDF_G10_WORD_CHARS = "ABCDEFGHIJKLMNOPQRSTUVWXYZ&(".ToCharArray();

    /// <summary>
    /// A word's value is a signed decimal number.
    /// </summary>
    public static readonly char[] MTDF_G10_WORD_VALUE_CHARS = "0123456789+-.".ToCharArray();

    /// <summary>
    /// Tool names by tool code (the C word).
    /// </summary>
    public static readonly string[] MTDF_TOOL_NAMES = {
      "",
      "Drill", "NC drill", "Center drill",
      "UU tap", "S/S tap", "M/S tap", "S/M tap", "M/M tap", "I/O tap",
      "Flat end mill", "Face mill", "Boring",
      "Ball end mill", "End mill", "End mill", "Face mill", "Face mill", "Face mill", "R bit",
      "", "", "", "", "", "", "", "", "", "", "", "", "",
      "OD turn", "ID turn", "Cut-off",
      "Drill",
      "UU tap", "S/S tap", "M/S tap", "S/M tap", "M/M tap", "I/O tap",
      "Special tool"
    };

    /// <summary>
    /// Names of the turning tool variants by sub id (the &amp;C word of codes 33 to 35).
    /// </summary>
    public static readonly string[] MTDF_TURN_TOOL_SUB_NAMES = {
      "", "Standard", "Left", "Out of left", "Out of right", "Right"
    };

    /// <summary>
    /// Names of the fixed tool variants by sub id (codes 36 and up); none has a name of its own,
    /// and an empty name adds nothing.
    /// </summary>
    public static readonly string[] MTDF_STATIC_TOOL_SUB_NAMES = new string[26];

    /// <summary>
    /// ID code letters by the magnitude of the S word; 0 is no ID code.
    /// </summary>
    public static readonly string[] MTDF_ID_CODES = {
      "", "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M",
      "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z"
    };
  } //------------------
} //-------------------
