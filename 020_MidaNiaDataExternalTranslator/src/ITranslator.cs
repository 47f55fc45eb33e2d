using System.IO;
using System.Data.SqlClient;

using System.Collections.Generic;

namespace MidaNia.Data.External.Translator
{
	/// <summary>
	/// Members are ordered differently from the TL_UNITS constants, so their numeric values do not
	/// match.
	/// </summary>
	public enum ToolingUnits
	{
		Millimetres,
		Inches,
		// The same two units under the names the translators and TsAdmin use.
		Millimeters = Millimetres,
		Metric = Millimetres,
		English = Inches,
		Inch = Inches
	}

	public enum TranslatorResources
	{
		InputItemImage,
		AppletName,
		InputFileNames,
		ToolkitNameExists,
		// The same four resources under the names the translators and TsAdmin use. The image
		// stays 0: TsAdmin uses it as the index in a one-image list.
		Icon = InputItemImage,
		TranslatorImage32x32 = InputItemImage,
		FileBitmap = InputItemImage,
		TranslatorName = AppletName,
		FILE_FILTER = AppletName,
		DialogTitle = InputFileNames,
		TranslatorOpenCaption = InputFileNames,
		SelectInputItemsLabel = InputFileNames,
		Kits_Name_Exists = ToolkitNameExists,
		KitNameExistsCaption = ToolkitNameExists,
		TSAUI_TOOLKIT_EXISTS = ToolkitNameExists
	}

	/// <summary>
	/// Implementations are created by TranslatorMgr through reflection and need a public
	/// parameterless constructor.
	/// </summary>
	public interface ITranslator
	{
		/// <summary>
		/// Prompt/confirm the user for the list of Input File Names.
		/// </summary>
		/// <returns>Returns the absolute paths of input files</returns>
		List<string> PromptForInputFiles();

		/// <summary>
		/// This is called when we want to check that a set of specified input files 
		/// would be supported by this given translator. 
		/// </summary>
		/// <param name="path"> Files in this path gets searched for the matching translator's
		/// input file names</param>
		/// <returns>The input files in the path that are supported by this translator</returns>
		List<string> ProbeForInputFiles(string path);

		/// <summary>
		/// The driving thrust of the translator svc/translator lib - converts the input to 
		/// the XML representation.
		/// </summary>
		Stream ConvertToXml(List<string> inputFiles, ToolingUnits toolingUnits, string machineTool, string holderType, SqlConnection connection);

		/// <summary>
		/// Gets the resource provided by the Translator.
		/// </summary>
		/// <returns>A null object if the resource is not available.</returns>
		object GetResource(TranslatorResources resourceItem);
	}
}
