using System;
using MidaNia.Data.External.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace MidaNia.Data.External.Translator.Pelvavel.Data
{
  /// <summary>
  /// Models the Pelvavel Tooling Data.
  /// </summary>
  public class PelvavelToolingData
  {
    #region Public Operations

    /// <summary>
    /// CTOR Creates default object(s).
    /// </summary>
    public PelvavelToolingData()
    {
      this.Tools = new Tools();
      // Both arrays start with one ready entry so index 0 is usable before any Resize.
      this.ConversionData = new ToolConversionData[1];
      this.ConversionData[0] = new ToolConversionData();
      this.Mountings = new MountingTable[1];
      this.Mountings[0] = new MountingTable();
    } //------------------

    /// <summary>
    /// Resizes the mounting and conversion arrays and creates a new last entry in each.
    /// </summary>
    /// <param name="newSize">The new number of entries.</param>
    public void Resize( int newSize )
    {
      // Shrinking drops trailing entries; growing leaves new slots other than the last one null.
      Array.Resize( ref Mountings, newSize );
      Array.Resize( ref ConversionData, newSize );
      // newSize must be at least 1, or indexing newSize - 1 throws.
      this.Mountings[newSize - 1] = new MountingTable();
      this.ConversionData[newSize - 1] = new ToolConversionData();
    } //------------------

    /// <summary>
    /// Zeros out the state variables for reuse.
    /// </summary>
    public void Clear()
    {
      // Array lengths are kept but every slot becomes null, so callers must Resize or refill
      // before use.
      Array.Clear( Mountings, 0, Mountings.Length );
      Array.Clear( ConversionData, 0, ConversionData.Length );
      Tools.Clear();
    } //------------------
    #endregion

    #region Public Data
    
    /// <summary>
    /// Array of MountingTable object(s).
    /// </summary>
    public MountingTable[] Mountings;

    /// <summary>
    /// Collection of machine tools.
    /// </summary>
    [XmlElement( "Tool", typeof( MidaNiaTool ), Form = XmlSchemaForm.Unqualified )]
    public Tools Tools;
    
    /// <summary>
    /// An array of ToolConversionData object(s).
    /// </summary>
    public ToolConversionData[] ConversionData;
    #endregion
  } //------------------
} //-------------------
