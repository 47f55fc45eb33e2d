/*
 * Loads WPF pages and windows by reflection from assemblies that sit beside this loader, for a
 * host that passes in Win32 handles. GetAssembliesNames must run first: it fills the name-to-path
 * map that LoadPage, ShowDialog and ShowObtavexDialog look up by lowercased file name. Each of
 * those methods first makes sure a WPF Application exists, then returns an instance of the first
 * matching type, or null. Windows are owned by the host handle and, when closed, hand focus back
 * to that owner; ReleaseWPFResources ends the dispatcher and the application.
 */
using PDINet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.IO;
using System.Reflection;
using System.Windows.Controls;
using ValriRix;
using System.Windows.Threading;
using System.Windows.Interop;

namespace WPFLoader
{
	public class Loader
	{
		/// <summary>
		/// Maps lowercased file name to full path. Add rejects a key already present, so a second
		/// call to GetAssembliesNames throws ArgumentException.
		/// </summary>
		private static Dictionary<string, string> Assemblies = new Dictionary<string, string>();
		private static List<string> Paths = new List<string>();
		/// <summary>
		/// Compared with the default ordinal equality, so an upper-case extension such as ".DLL" is
		/// not picked up.
		/// </summary>
		private static String[] SupportedExtensions = new String[] {".exe", ".dll"};

		/// <summary>
		/// Kept lowercase because each entry is compared against a lowercased file name.
		/// </summary>
		public static String[] ObtavexDialogAssemblies = new String[] {"stockmanager.exe", "machinemanager.exe", "fixturemanager.exe", "toolkitmanager.dll", "ecwidgets.dll"};

		public static void GetAssembliesNames()
		{
			string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			string CurrentAssembly = Assembly.GetExecutingAssembly().Location;

			// Eligible files sit beside this assembly and are .exe or .dll. Their names either
			// start with "WPF" (case-sensitive) or appear in ObtavexDialogAssemblies. The loader
			// itself is excluded.
			foreach (var file in Directory.GetFiles(dir).Where(f => f != CurrentAssembly && SupportedExtensions.Contains(Path.GetExtension(f)) && (Path.GetFileName(f).StartsWith("WPF") || ObtavexDialogAssemblies.Contains(Path.GetFileName(f).ToLower()))))
			{
				// Lowercasing the key makes the later lookups case-insensitive, since every lookup
				// lowercases its argument too.
				Assemblies.Add(Path.GetFileName(file).ToLower(), file);
			}
		}
		public static void MapPDISharedMemory()
		{
			PDI.Valid_Plugin("WPF");
		}
		public static void UnmapPDISharedMemory()
		{
			// Placeholder: the host's WPF_CLOSING end code is not in the tree; DONE stands for it.
			PDI.End(PDINet.EndCode.DONE);
		}

		public static Page LoadPage(string assembly, string pageName, IntPtr handle)
		{
			if (string.IsNullOrWhiteSpace(assembly) || string.IsNullOrWhiteSpace(pageName))
				return null;
			if (!Assemblies.ContainsKey(assembly.ToLower()))
				return null;

			if (!File.Exists(Assemblies[assembly.ToLower()]))
				return null;


			try
			{
				StartApplication();
				Assembly loadedAssembly = Assembly.LoadFrom(Assemblies[assembly.ToLower()]);
				foreach (var type in loadedAssembly.GetTypes())
				{
					// Suffix match: the first type in GetTypes order wins. For example, "Page"
					// matches "MainPage" and "SettingsPage" alike. A match that is not a Page is
					// skipped.
					if (type.Name.EndsWith(pageName))
					{
						Object instance = loadedAssembly.CreateInstance(type.FullName);
						if (instance is Page)
						{
							if (instance is IBackstagePage)
							{
								((IBackstagePage)instance).DialogHandle = handle;

								// A page opened while the host is running a command or EWS starts
								// disabled.
								if ((IntfaceInterop.IsCommandRunning() || IntfaceInterop.IsEWSRunning()))
								{
									((IBackstagePage)instance).Disable();
								}
							}
							return instance as Page;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any load, type-enumeration or constructor failure is printed and turned into a
				// null result.
				Console.WriteLine(ex.Message);
			}
			return null;
			
		}
		public static Window ShowDialog(string assembly, string dialogName, IntPtr mainWindowHandle)
		{
			try
			{
				if (string.IsNullOrWhiteSpace(assembly) || string.IsNullOrWhiteSpace(dialogName))
					return null;
				if (!Assemblies.ContainsKey(assembly.ToLower()))
					return null;

				if (!File.Exists(Assemblies[assembly.ToLower()]))
					return null;

				StartApplication();
				Assembly loadedAssembly = Assembly.LoadFrom(Assemblies[assembly.ToLower()]);
				foreach (var type in loadedAssembly.GetTypes())
				{
					if (type.Name.EndsWith(dialogName))
					{
						Object instance = loadedAssembly.CreateInstance(type.FullName);
						if (instance is Window)
						{
							Window wndWindow = ((Window)instance);
							wndWindow.Closed +=new EventHandler(wndWindow_Closed);

							System.Windows.Interop.WindowInteropHelper wndWin32Helper = new WindowInteropHelper(wndWindow);
							// Setting the owner before Show keeps the dialog above the host
							// window.
							wndWin32Helper.Owner = mainWindowHandle;
							RalmeVia.WindowsHelper.CentreWindowIntoWin32Window(wndWindow, mainWindowHandle, true);
							
							((Window)instance).Show();

							return instance as Window;
						}
					}
				}
			}

			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
			return null;
		}

		public static Window ShowObtavexDialog(string assembly, string dialogName, IntPtr mainWindowHandle, bool show = true)
		{
			try
			{
				if (string.IsNullOrWhiteSpace(assembly) || string.IsNullOrWhiteSpace(dialogName))
					return null;
				if (!Assemblies.ContainsKey(assembly.ToLower()))
					return null;

				if (!File.Exists(Assemblies[assembly.ToLower()]))
					return null;

				StartApplication();

				Assembly loadedAssembly = Assembly.LoadFrom(Assemblies[assembly.ToLower()]);
				foreach (var type in loadedAssembly.GetTypes())
				{
					// Unlike the suffix matching in the other loaders, this needs the whole type
					// name, ignoring case.
					if (type.Name.ToLower() == dialogName.ToLower())
					{
						Object instance = Activator.CreateInstance(loadedAssembly.GetType(type.FullName));

						if (instance is IObtavexDialog)
						{
							// An IObtavexDialog that is not a Window throws InvalidCastException
							// here, which the catch turns into null.
							Window wndWindow = ((Window)instance);
							wndWindow.Closed += new EventHandler(wndWindow_Closed);

							System.Windows.Interop.WindowInteropHelper wndWin32Helper = new WindowInteropHelper(wndWindow);
							wndWin32Helper.Owner = mainWindowHandle;
							// Manual placement stops WPF from overriding the position set by the
							// centring call.
							wndWindow.WindowStartupLocation = WindowStartupLocation.Manual;
							RalmeVia.WindowsHelper.CentreWindowIntoWin32Window(wndWindow, mainWindowHandle, true);
							
							
							((IObtavexDialog)wndWindow).ObtavexChild = true;

							// When InitDialog returns false, or show is false, the window is still
							// returned but not shown.
							if(((IObtavexDialog)wndWindow).InitDialog())
							{
								if (show)
									wndWindow.Show();
							}

							return instance as Window;
						}

					}
				}
			}


			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
			return null;
		}

		static void wndWindow_Closed(object sender, EventArgs e)
		{
			
			System.Windows.Interop.WindowInteropHelper wndWin32Helper = new WindowInteropHelper((Window)sender);
			// A window whose owner was never set gets no focus hand-back.
			if (wndWin32Helper.Owner != IntPtr.Zero)
			{
				RalmeVia.WindowsHelper.SwitchToThisWindow(wndWin32Helper.Owner, true);
			}
		}

		public static void ReleaseWPFResources()
		{
			// Shuts down the dispatcher of the calling thread before the application.
			Dispatcher.CurrentDispatcher.InvokeShutdown();
			if (System.Windows.Application.Current != null)
			{
				System.Windows.Application.Current.Shutdown();
			}
		}

		private static void StartApplication()
		{
			if (System.Windows.Application.Current == null)
			{
				System.Windows.Application app = new System.Windows.Application();
				// With explicit shutdown, closing the last loaded window does not end the
				// application; only ReleaseWPFResources does.
				app.ShutdownMode = ShutdownMode.OnExplicitShutdown;
			}
		}
	}

	/// <summary>
	/// LoadPage gives pages that implement this the host dialog handle, and may disable them.
	/// </summary>
	public interface IBackstagePage
	{
		IntPtr DialogHandle { get; set; }
		void Disable();
	}

	public interface IWPFPropertyPage
	{
		void OnOK();
	}

	/// <summary>
	/// ShowObtavexDialog sets ObtavexChild, then shows the dialog only if InitDialog returns true.
	/// </summary>
	public interface IObtavexDialog
	{
		bool InitDialog();
		bool ObtavexChild { get; set; }
	}


	

}
