// Stand-in for the HMI editor's driver base classes: a plain working replacement, not the editor's own code.
using System.Collections;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// The editor's device-area panel.
	/// </summary>
	public class DeviceControl : DriverControl
	{
		/// <summary>
		/// From device code to area name; the driver creates and fills it.
		/// </summary>
		protected Hashtable m_Tbl;
		string m_strSeparator = "";

		public DeviceControl()
		{
			ComboBox combo = new ComboBox();
			combo.Name = "ComboDeviceType";
			combo.DropDownStyle = ComboBoxStyle.DropDownList;
			Controls.Add(combo);
		}

		public void SetSeparator(string strSeparator)
		{
			m_strSeparator = strSeparator;
		}

		public virtual void ControlInitialize(string strGroup, ushort usModel, string strAddress)
		{ }

		/// <summary>
		/// The chosen area is stored by its code in m_Tbl, found by its name.
		/// </summary>
		public override uint DoDataExchange(bool bSave)
		{
			ComboBox combo = (ComboBox)ControlGet("ComboDeviceType");
			if (bSave)
			{
				foreach (DictionaryEntry entry in m_Tbl)
					if (entry.Value.Equals(combo.SelectedItem))
						DriverAPIs["[device],type"] = entry.Key.ToString();
				DriverAPIs["[device],separator"] = m_strSeparator;
			}
			else if (DriverAPIs.Contains("[device],type"))
				combo.SelectedItem = m_Tbl[int.Parse((string)DriverAPIs["[device],type"])];
			return 0;
		}
	}
}
