/*
 * Pairs a column name with a string-to-string map whose keys stay sorted.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace TsAdmin.UI
{
  public struct ucol
  {
    public string strUniqueCol;
    /// <summary>
    /// Null unless the struct is built through the constructor.
    /// </summary>
    public SortedDictionary< string, string > vals;

    public ucol( string strCol )
    {
      strUniqueCol = strCol;
      vals = new SortedDictionary< string, string >();
    }
  }
}
