using System;
using System.IO;

namespace MidaNia.Data.External.Translator.Pelvavel
{
  /// <summary>
  /// Constants for the Pelvavel translator process.
  /// </summary>
  public class PelvavelConstants
  {
    private PelvavelConstants()
    {
    }
    // XSLT for converting the Pelvavel tool XML to MidaNia XML
    public static readonly string TRMK_EMBEDDED_PELVAVEL_TO_MIDANIA_XSLT = string.Format( "MidaNia.Data.External.Translator.Pelvavel.Data.PelvavelToolDataToMidaNia.{0}.{1}.xsl", 0, 5 );
    // XSLT run on the result of the first one
    public static readonly string TRMK_EMBEDDED_PELVAVEL_TO_MIDANIA_XSLT_PP = string.Format( "MidaNia.Data.External.Translator.Pelvavel.Data.PelvavelToolDataToMidaNiaPostProcess.{0}.{1}.xsl", 0, 5 );
    // The user rules the rules dialog starts from when none are saved, or on Default Rules
    public static readonly string TRMK_EMBEDDED_PELVAVEL_TO_MIDANIA_XSLT_USER_TEMPLATE = string.Format( "MidaNia.Data.External.Translator.Pelvavel.Data.PelvavelToolDataUserRules.{0}.{1}.xsl", 0, 5 );
    /// <summary>
    /// The user rules as the rules dialog saves them, in the user's application data folder.
    /// </summary>
    public static readonly string TRMK_USER_XSLT_FILE = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ), "TStore", "Import", "PelvavelUserRules.xsl" );
  } //------------------
} //------------------
