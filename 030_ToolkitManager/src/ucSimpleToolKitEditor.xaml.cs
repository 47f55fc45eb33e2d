/*
 * Load binds the object returned by Job.Clone as both the DataContext and ToolKit, and Save hands
 * off to that object's Save, passing its error text out; Save works on whatever ToolKit holds, so
 * Load or the ToolKit setter must run before it.
 */
using System.Windows.Controls;

using MidaTra;
using ValriRix;

namespace ToolkitManager
{
	public partial class ucSimpleToolKitEditor : UserControl
	{
		#region Attributes
		private Job _ToolKit;
		#endregion

		#region Constructor
		public ucSimpleToolKitEditor()
		{
			InitializeComponent();
		}
		#endregion

		#region Properties
		public Job ToolKit
		{
			get { return _ToolKit; }
			set { _ToolKit = value; }
		}
		#endregion

		#region Methods
		public void Load(Job Toolkit)
		{
			Job NewToolkit = Toolkit.Clone();
			this.DataContext = NewToolkit;
			this.ToolKit = NewToolkit;
		}

		public bool Save(out string Error)
		{
			return this.ToolKit.Save(out Error);
		}
		#endregion
	}
}
