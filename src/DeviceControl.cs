/*
 * Fills the device-type combo box and records a numeric code for each device letter it adds in
 * m_Tbl, a table declared outside this class. The group string passed to ControlInitialize decides
 * which letters appear. The system group adds only D. The bit and word groups add longer lists and
 * also set "." as the separator. m_Tbl is created in the constructor, so ControlInitialize relies
 * on construction having run first.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using System.Text;

namespace BradeVel.Drivers.LS_XGTCN
{
	/// <summary>
	/// Summary description for DeviceControl.
	/// </summary>
	public class DeviceControl : BradeVel.BaseClasses.EditDriver.DeviceControl
	{
		private System.ComponentModel.IContainer components;

		public DeviceControl()
		{
			InitializeComponent();
			// A new empty table replaces m_Tbl here, so the codes registered later by
			// ControlInitialize are the only entries.
			m_Tbl = new Hashtable();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resources = new System.Resources.ResourceManager(typeof(DeviceControl));
			// 
			// $this
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DeviceControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
		}
		#endregion

		public override void ControlInitialize(string strGroup, ushort usModel, string strAddress)
		{
			ComboBox combo = (ComboBox)ControlGet("ComboDeviceType");
			// A group string that matches no case adds nothing, leaving both the combo and m_Tbl
			// empty.
			switch (strGroup)
			{
				case "guidsystemdevice":	// system D
				{
					combo.Items.Add("D");
					m_Tbl[0] = "D";
					break;
				}
				// The bit group gives T and C the codes 224 and 225, while the word group gives
				// them 96 and 97, so a letter's code depends on the group.
				case "guibitdevice":
				{
					SetSeparator(".");

					combo.Items.Add("P");
					m_Tbl[128] = "P";

					combo.Items.Add("M");
					m_Tbl[130] = "M";

					combo.Items.Add("K");
					m_Tbl[131] = "K";

					combo.Items.Add("L");
					m_Tbl[132] = "L";

					combo.Items.Add("F");
					m_Tbl[133] = "F";

					combo.Items.Add("T");
					m_Tbl[224] = "T";

					combo.Items.Add("C");
					m_Tbl[225] = "C";
					
					combo.Items.Add("D");
					m_Tbl[0] = "D";

					combo.Items.Add("U");
					m_Tbl[2] = "U";
					
					combo.Items.Add("R");
					m_Tbl[1] = "R";

					combo.Items.Add("ZR");
					m_Tbl[3] = "ZR";			

					break;
				}
				// The word list is the bit list plus N (code 100), placed before R. Combo
				// positions follow the order of Add calls, not the numeric keys.
				case "guiworddevice":
				{
          SetSeparator(".");

					combo.Items.Add("P");
					m_Tbl[128] = "P";

					combo.Items.Add("M");
					m_Tbl[130] = "M";

					combo.Items.Add("K");
					m_Tbl[131] = "K";

					combo.Items.Add("L");
					m_Tbl[132] = "L";

					combo.Items.Add("F");
					m_Tbl[133] = "F";

					combo.Items.Add("T");
					m_Tbl[96] = "T";

					combo.Items.Add("C");
					m_Tbl[97] = "C";
					
					combo.Items.Add("D");
					m_Tbl[0] = "D";

					combo.Items.Add("U");
					m_Tbl[2] = "U";
					
					combo.Items.Add("N");
					m_Tbl[100] = "N";

					combo.Items.Add("R");
					m_Tbl[1] = "R";

					combo.Items.Add("ZR");
					m_Tbl[3] = "ZR";			
					break;
				}
			}
		}

	}
}
