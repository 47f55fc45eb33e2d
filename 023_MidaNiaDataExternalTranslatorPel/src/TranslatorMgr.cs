/*
 * Implements ITranslator for Pelvavel tool files. It gathers the tool data file and the tool file,
 * either through file dialogs or by searching a folder. It then turns them into a result XML
 * stream. ConvertToXml checks the paths, has PelvavelToolFileReader parse them, and serializes the
 * parsed tools with TsToolXmlDataMgr. It passes that stream to PelvavelToolDataConverter together
 * with the database connection. GetResource maps the resource requests it knows to entries in the
 * project resources.
 */
using MidaNia.Data.External.Translator.Pelvavel.Data;
using MidaNia.Data.External.Xml;

using System.Collections.Generic;
using System;
using System.Windows.Forms;
using System.Threading;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.CompilerServices;
using System.Resources;
using MidaNia.Data.External.Translator.Pelvavel.Properties;

namespace MidaNia.Data.External.Translator.Pelvavel
{
  /// <summary>
  /// Manages Pelvavel Tooling Data: creates tool data Xml File of tooling data to be imported to a CDX.
  /// </summary>
  public class TranslatorMgr : ITranslator
  {
    #region Constructors

    public TranslatorMgr()
    {
      // OpenFileDialog needs a single-threaded apartment. The state can only be set before the
      // thread starts, so a thread that is already STA (TsAdmin's UI thread) is left as it is.
      if( Thread.CurrentThread.GetApartmentState() != ApartmentState.STA )
        Thread.CurrentThread.SetApartmentState( ApartmentState.STA );
    }
    //------------------
    #endregion

    #region Public Methods

    #region ITranslator Interface Implementation

    /// <summary>
    /// Prompts for the Pelvavel tool data file and, if it is not found beside it, for the tool file.
    /// </summary>
    public List<string> PromptForInputFiles()
    {
      List<string> inputFiles = new List<string>();
      OpenFileDialog fileDialog = new OpenFileDialog();
      fileDialog.Title = MidaNia.Data.External.Translator.Pelvavel.Properties.Resources.TSMZUI_TOOLDATA_FILE_OPNDLG_TITLE;
      fileDialog.FileName = "ToolData.dad";
      fileDialog.Filter = MidaNia.Data.External.Translator.Pelvavel.Properties.Resources.TSMZUI_TOOLING_DATA_FILE_FILTER;
      // If this first dialog is cancelled, the empty list is returned and no second prompt is
      // shown.
      if( fileDialog.ShowDialog() == DialogResult.OK )
      {
        inputFiles.Add( fileDialog.FileName );
        DirectoryInfo directory = new DirectoryInfo( Path.GetDirectoryName( fileDialog.FileName ) );
        // The tool file is taken from the same folder without asking only when exactly one match
        // is found. Otherwise the same dialog is reused with a new title and default name.
        FileInfo[] files = directory.GetFiles( "ToolFile.dad" );
        if( files.Length == 1 )
        {
          inputFiles.Add( files[0].FullName );
        }
        else
        {
          fileDialog.Title = MidaNia.Data.External.Translator.Pelvavel.Properties.Resources.TSMZUI_TOOLFILE_FILE_OPNDLG_TITLE;
          fileDialog.FileName = "ToolFile.dad";
          // If this second prompt is cancelled, the list holds only the tool data path, which
          // ConvertToXml still accepts as a one-file list.
          if( fileDialog.ShowDialog() == DialogResult.OK )
          {
            inputFiles.Add( fileDialog.FileName );
          }
        }
      }
      return inputFiles;
    } //------------------

    /// <summary>
    /// Searches the given folder for both files without prompting, adding the tool data file first
    /// and then the tool file. Any exception, such as one from a bad or missing path, is swallowed,
    /// and whatever was found before it is returned. The result may be an empty list.
    /// </summary>
    public List<string> ProbeForInputFiles( string path )
    {
      List<string> inputFiles = new List<string>();
      try
      {
        DirectoryInfo directory = new DirectoryInfo( path );
        FileInfo[] files = directory.GetFiles( "ToolData.dad" );
        if( files.Length == 1 )
        {
          inputFiles.Add( files[0].FullName );
        }
        files = directory.GetFiles( "ToolFile.dad" );
        if( files.Length == 1 )
        {
          inputFiles.Add( files[0].FullName );
        }
      }
      catch( Exception )
      {
      }
      return inputFiles;
    } //------------------

    public Stream ConvertToXml( List<string> inputFiles, ToolingUnits toolingUnits, string machineTool, string holderType, SqlConnection connection )
    {
      Stream resultXml = null;
      // Sanity check on the file
      if( inputFiles.Count < 1 || inputFiles.Count > 2 )
      {
        throw new TranslatorException( "The incorrect number of input files were specified." );
      }
      foreach( string inputFile in inputFiles )
      {
        // Every path is checked before parsing starts, so the first missing one stops the
        // conversion with a message naming that path.
        if( !File.Exists( inputFile ) )
        {
          throw new TranslatorException( string.Format( MidaNia.Data.External.Translator.Pelvavel.Properties.Resources.TSMZUI_PELVAVEL_TOOL_FILES_INACCESSIBLE, inputFile ) );
        }
      }

      PelvavelToolFileReader reader = new PelvavelToolFileReader( inputFiles, toolingUnits, machineTool, holderType );
      PelvavelToolingData toolingData = reader.ParseFiles();
      TsToolXmlDataMgr toolDataMgr = new TsToolXmlDataMgr();
      toolDataMgr.SetToolingData( toolingData.Tools );

      // The serialized stream is rewound before it is handed on, so the converter reads it from
      // the start rather than from wherever serialization left the position.
      Stream inputXml = toolDataMgr.Serialize();
      // reset the stream position!
      inputXml.Seek( 0, SeekOrigin.Begin );

      PelvavelToolDataConverter converter = new PelvavelToolDataConverter( inputXml );
      resultXml = converter.ConvertToMidaNiaXml( connection, false );
      return resultXml;
    } //------------------

    /// <summary>
    /// Only four resource items are handled; any other item returns null.
    /// </summary>
    public object GetResource( TranslatorResources resourceItem )
    {
      object resource = null;
      if( resourceItem == TranslatorResources.TranslatorImage32x32 )
      {
        resource = Properties.Resources.TMR_IMG_Pelvavel_Tooling_Files_padded_32_n_p;
      }
      else if( TranslatorResources.TranslatorName == resourceItem )
      {
        resource = Properties.Resources.TSMZUI_APPLET_NAME;
      }
      else if( TranslatorResources.TranslatorOpenCaption == resourceItem )
      {
        resource = Properties.Resources.TSMZUI_SELECT_INPUT_FILE;
      }
      else if( TranslatorResources.KitNameExistsCaption == resourceItem )
        resource = Properties.Resources.TSMZUI_KIT_NAME_EXISTS;
      return resource;
    } //------------------

    #endregion
    //------------------
    #endregion
  } //------------------
} //------------------
