/*
 * Holds the file-name pattern that TranslatorMgr uses to find translator plug-in assemblies.
 */
namespace MidaNia.Data.External.Translator
{
	public class TranslatorConstants
	{
		public const string TSTR_TRANS_PLUGIN_FILTER = "MidaNia.Data.External.Translator.*.dll";

		private TranslatorConstants()
		{}

	}
}
