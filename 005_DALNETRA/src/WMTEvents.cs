/*
 * Reacts to host commands after they run by dispatching on verb and noun codes. For one set of
 * nouns it reads the opened file's name from a PCI variable and asks edgebrep.dll whether the file
 * is a solid file. If it is, it sets Configurations.ResetDefaultsValues and clears the solid
 * selection. It then sets up the view for files other than .ppf and starts component setup when
 * solids exist. Another verb and noun pair only clears the selection, and a third set only shows
 * component setup.
 */
using System.Runtime.InteropServices;
using ObtavexPluginFramework;
using PDINet; 
using ValriRix;

namespace DALNETRA
{
	public class WMTEvents : ObtavexEvents
	{
		/// <summary>
		/// Native query bound by its C++ mangled entry point with Cdecl; the bool return is
		/// marshalled as one byte, and FileOpen uses only that result, discarding the out values.
		/// </summary>
		[DllImportAttribute("edgebrep.dll", EntryPoint = "?IsSolidMachinistFile@@YA_NPBDAAHAA_N1@Z", CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAsAttribute(UnmanagedType.I1)]
		private static extern bool IsSolidMachinistFile(string fullFileName,  out int kernelType, out bool isAssembly, out int fileType);
		public override string Name
		{
			get
			{
				return "WMTEvents";
			}
		}

		public WMTEvents()
		{
			PostCommand += WMTEvents_PostCommand;
		}

		private bool WMTEvents_PostCommand(uint verb, uint noun)
		{			
			// The handler returns true for every verb and noun, including unhandled ones; only the
			// listed pairs trigger any work.
			switch (verb)
			{
				case 3:
					switch (noun)
					{
						case 3:
						case 5:
						case 6:
						case 8:
						case 14:
						case 15:
						case 16:
						case 18:
						case 19:
							FileOpen();
							break;
					}
					break;

				case 9:
					if (noun == 0)
					{
						Methods.ClearSolidSelection();
					}
					break;

				case 28:
					switch (noun)
					{
						case 3:
						case 5:
						case 19:
						case 51:
							ShowComponentSetup();
							break;
					}
					break;
				
			}
			return true;
		}

		public void FileOpen()
		{
			param_var param_name = new param_var() { name = "$!textFileName" };
			// The call fills param_name by ref, and the file name comes back in its str field.
			PDI.Read_PCI_Variable(ref param_name);
			string strFile = param_name.str;

			int kernel;
			bool isAssembly;
			int nFileType;
			// File.Exists runs first and && short-circuits, so the native check only ever sees an
			// existing path.
			if (System.IO.File.Exists(strFile) && 
				IsSolidMachinistFile(strFile, out kernel, out isAssembly, out nFileType))
			{
				Configurations.ResetDefaultsValues = true;
				Methods.ClearSolidSelection();
			}

			// View setup runs whether or not the solid check passed; the comparison is exact, so
			// ".PPF" still gets view setup.
			if (System.IO.Path.GetExtension(strFile) != ".ppf")
			{
				DoViewSetup();
			}
			ShowComponentSetup();
		}

		private void ShowComponentSetup()
		{
			// With no solids the setup command is never built, so FileOpen then ends after the
			// view setup.
			if (Methods.GetNumberOfSolids() > 0)
			{
				//Call command to active components setup
				int cmdHandle = PDI.Init_PAMS_Command_SW(0, 50, 712);
				PDI.Execute_PAMS_Command(cmdHandle);
			}
		}
		
		private void DoViewSetup()
		{
			// MILL gets the isometric view and any other environment gets the front view, followed
			// by zoom extents and then rendered mode.
			IntfaceInterop.ChangeView((Methods.GetUIConfig() == DisciplineEnvironment.MILL) ? IntfaceInterop.ECView.Isometric : IntfaceInterop.ECView.Front);
			IntfaceInterop.ZoomExtents();
			IntfaceInterop.View3DCommonCommand(IntfaceInterop.C3DViewCommonCommand.Rendered);
		}
	}
}
