/*
 * Settings dialog whose controls are tied to stored values through Modifier entries. The
 * constructor groups the datum radio buttons into XY and Z lists and registers each settings
 * control in lstModifier. It then restores their values and hides the panels the license does not
 * cover. A datum picture is loaded from SettingsResources by a name built from the checked Z and
 * XY buttons, and it is refreshed when one of them changes. The milling checkbox enables or
 * disables the datum, view and axis choices; OK saves before closing, while Cancel and Escape
 * close without saving.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using ValriRix;
using System.Reflection;
using System.Resources;

namespace DALNETRA
{
	public partial class frmConfigDialog : Form, PCIDialog
	{
		/// <summary>
		/// Both lists feed the datum picture name and the enable/disable loop; the XY list holds
		/// nine buttons and the Z list two.
		/// </summary>
		private List<RadioButton> lstXYRadioButtons = new List<RadioButton>();
		private List<RadioButton> lstZRadioButtons = new List<RadioButton>();
		public List<Modifier> lstModifier { 
			get { return lstmodifier; }
			set { lstmodifier = value; }}
		private List<Modifier> lstmodifier = new List<Modifier>();
		private ResourceManager rm = new ResourceManager("DALNETRA.SettingsResources", Assembly.GetExecutingAssembly());
		
		public frmConfigDialog()
		{
			InitializeComponent();
						
			lstXYRadioButtons.Add(rdbXY_11);
			lstXYRadioButtons.Add(rdbXY_12);
			lstXYRadioButtons.Add(rdbXY_13);
			lstXYRadioButtons.Add(rdbXY_21);
			lstXYRadioButtons.Add(rdbXY_22);
			lstXYRadioButtons.Add(rdbXY_23);
			lstXYRadioButtons.Add(rdbXY_31);
			lstXYRadioButtons.Add(rdbXY_32);
			lstXYRadioButtons.Add(rdbXY_33);
			
			lstZRadioButtons.Add(rdbZ_1);
			lstZRadioButtons.Add(rdbZ_2);			
			
			lstModifier.Add(new Modifier() { Control = chbDetermEnvironment, Type = Modifier.ModifierType.CHECKBOX });			
            lstModifier.Add(new Modifier() { Control = chbAAFT, Name = "!checkAutoTurnAlignSolid", Type = Modifier.ModifierType.CHECKBOX });
			lstModifier.Add(new Modifier() { Control = chbAAFM, Type = Modifier.ModifierType.CHECKBOX });
			lstModifier.Add(new Modifier() { Control = grbXYDatumPosition, Type = Modifier.ModifierType.GROUPBOX });
			lstModifier.Add(new Modifier() { Control = grbZDatumPosition, Type = Modifier.ModifierType.GROUPBOX });
			// Radio groups are registered with a button array and a Prefix instead of a single
			// Control.
			lstModifier.Add(new Modifier() { RadioButtons = new RadioButton[]{rdbTop,rdbFront}, Prefix = "MillInitialCPL", Type = Modifier.ModifierType.RADIOBUTTON});
			
			lstModifier.Add(new Modifier() { RadioButtons = new RadioButton[]{rdbAlignmentAxis_X, rdbAlignmentAxis_Y, rdbAlignmentAxis_Z}, Prefix = "MillAlignmentAxis", Type = Modifier.ModifierType.RADIOBUTTON});
					
						
			// Restore runs only after every entry is added, so each registered control gets its
			// stored value before CheckLicense hides panels.
			Modifier.RestoreModifiers(this);
			CheckLicense();
		}
		
		private void rdb_CheckedChanged(object sender, EventArgs e)
		{
			SetDatumImage();
		}
		
		private string GetDatumImageName()
		{
			// Example: with rdbZ_2 and rdbXY_13 checked, this yields "Datum_" + "2" + "13" =
			// "Datum_213".
			return "Datum_" + GetZDatumPosition() + GetXYDatumPosition();
		}
		
		private string GetXYDatumPosition()
		{
			RadioButton rdbChecked = lstXYRadioButtons.Where(rdb => rdb.Checked).FirstOrDefault();
			
			// The part after the underscore is the position code, so "rdbXY_31" gives "31".
			return rdbChecked.Name.Split(new char[]{'_'})[1];
		}
		
		private string GetZDatumPosition()
		{
			RadioButton rdbChecked = lstZRadioButtons.Where(rdb => rdb.Checked).FirstOrDefault();
			
			return rdbChecked.Name.Split(new char[]{'_'})[1];
		}
		
		private void EnableAAFMControls(bool Enable)
		{
			foreach(RadioButton rdb in lstXYRadioButtons)
			{
				rdb.Enabled = Enable;
			}
			
			foreach(RadioButton rdb in lstZRadioButtons)
			{
				rdb.Enabled = Enable;
			}
			
			foreach(RadioButton rdb in lstZRadioButtons)
			{
				rdb.Enabled = Enable;
			}

			if (Enable)
			{
				SetDatumImage();
			}
			else
			{
				// Clearing the image leaves no datum picture while the choices are disabled.
				pcbDatum.Image = null;
			}

			rdbTop.Enabled = Enable;
			rdbFront.Enabled = Enable;
			rdbAlignmentAxis_X.Enabled = Enable;
			rdbAlignmentAxis_Y.Enabled = Enable;
			rdbAlignmentAxis_Z.Enabled = Enable;

		}
		
		private void SetDatumImage()
		{			
			pcbDatum.Image = (System.Drawing.Bitmap)rm.GetObject(GetDatumImageName());
		}
		
		void chbAAFM_CheckedChanged(object sender, EventArgs e)
		{
			EnableAAFMControls(chbAAFM.Checked);
		}		
		
		void Form1_Load(object sender, EventArgs e)
		{
			// CheckedChanged fires only on a change, so if restore left the box unchecked, this
			// call is what first disables the dependent controls.
			EnableAAFMControls(chbAAFM.Checked);
		}
		
		void btnOk_Click(object sender, EventArgs e)
		{
			Modifier.SaveModifiers(this);			
			Close();
		}
		
		void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
		
		void btnHelp_Click(object sender, EventArgs e)
		{
			HelpUtils.ShowHtmlHelp(Handle, Methods.TranslatedLanguageDirectory() + "Obtavex.chm", 625);
		}
		
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			
			// KeyPreview is set on the form, so Escape reaches here even when a child control has
			// focus.
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}		
		
		/// <summary>
		/// This method checks if user's license does not allow the use of the
		/// component, removes the controls corresponding with them and resize
		/// configuration dialog height
		/// </summary>
		private void CheckLicense()
		{
			if (!LicenseInterop.IsMillLicense())
			{
				pAlignForMilling.Visible = false;
				pMilling.Visible = false;
				pDetermineEnvironment.Visible = false;	
				// Form height shrinks by the hidden panels' heights plus a fixed 18; e.g. panels
				// of 30, 120 and 30 reduce Height by 198.
				Height -= pAlignForMilling.Height + pMilling.Height + pDetermineEnvironment.Height + 18;
			}
			
			if(!LicenseInterop.IsTurnLicense())
			{
		    	pAlignForTurning.Visible = false;
		    	pDetermineEnvironment.Visible = false;
		    	Height -= pAlignForTurning.Height + pDetermineEnvironment.Height + 12; //12 = Panel margins
			}
		}
	}
}
