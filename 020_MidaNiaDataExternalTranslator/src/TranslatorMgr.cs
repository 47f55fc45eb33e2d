using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;

namespace MidaNia.Data.External.Translator
{
	/// <summary>
	/// Holds the translators found at construction; the list is filled once and never refreshed.
	/// </summary>
	public class TranslatorMgr
	{
		//List of translators that get loaded based on the plugin architecture. 
		List<ITranslator> translators = new List<ITranslator>();

		public TranslatorMgr()
		{
			//Locate the Plugins in current directory.
			LocatePlugins();
		}

		/// <summary>
		/// Locate all the Translators in the current directory and store it in a collection.
		/// </summary>
		private void LocatePlugins()
		{
			// Plugins are looked for beside this assembly's own file, not in the process's working
			// directory.
			string currentDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);            

			//This returns all translators in current folder of MidaNia
			string[] files = Directory.GetFiles(currentDir, TranslatorConstants.TSTR_TRANS_PLUGIN_FILTER);

			string typeName = typeof(ITranslator).Name;

			Assembly assembly;
			foreach (string file in files)
			{
				// A file that fails to load or whose types cannot be enumerated throws here, which
				// aborts the whole scan and the constructor.
				assembly = Assembly.LoadFile(file);

				if (assembly != null)
				{
					foreach (Type type in assembly.GetTypes())
					{
						// Matching is by the interface's simple name only, so any type
						// implementing an interface called ITranslator qualifies.
						if (null != type.GetInterface(typeName))
						{
							// Needs a public parameterless constructor; an abstract type that
							// declares the interface makes this throw.
							ITranslator translator = (ITranslator)Activator.CreateInstance(type);
							translators.Add(translator);
						}
					}
				}
			}
		}

		/// <summary>
		/// Get the translator collection.
		/// </summary>
		public List<ITranslator> Translators
		{
			get
			{
				return translators;
			}
		}
	}
}
