// Stand-in for the HMI editor's driver base classes: a plain working replacement, not the editor's own code.
using System;
using System.Collections;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// What the editor calls on a driver's panel.
	/// </summary>
	public interface IDriverControl
	{
		uint DoDataExchange(bool bSave);
	}

	/// <summary>
	/// The base of a driver's settings panel.
	/// </summary>
	public class DriverControl : UserControl, IDriverControl
	{
		/// <summary>
		/// The driver's table of settings, from "[section],name" to a string.
		/// </summary>
		public Hashtable DriverAPIs;
		public string Group;
		/// <summary>
		/// From key to title.
		/// </summary>
		protected Hashtable m_TitleTbl = new Hashtable();

		public virtual uint DoDataExchange(bool bSave)
		{
			return 0;
		}

		/// <summary>
		/// The child control of that name, at any depth.
		/// </summary>
		public Control ControlGet(string strName)
		{
			Control[] ctrls = Controls.Find(strName, true);
			return ctrls.Length > 0 ? ctrls[0] : null;
		}

		public void ControlShow(string strName, bool bShow)
		{
			ControlGet(strName).Visible = bShow;
		}

		public void DDX_Radio(bool bSave, string strName, string strKey, string strValue)
		{
			DDX_Radio(bSave, (RadioButton)ControlGet(strName), strKey, strValue);
		}

		/// <summary>
		/// Saving stores the value of a checked button; loading checks the button of the stored value.
		/// </summary>
		public void DDX_Radio(bool bSave, RadioButton rd, string strKey, string strValue)
		{
			if (bSave)
			{
				if (rd.Checked)
					DriverAPIs[strKey] = strValue;
			}
			else if (strValue.Equals(DriverAPIs[strKey]))
				rd.Checked = true;
		}

		public void DDX_Text(bool bSave, NumericUpDown ud, string strKey)
		{
			if (bSave)
				DriverAPIs[strKey] = ud.Value.ToString();
			else if (DriverAPIs.Contains(strKey))
				ud.Value = decimal.Parse((string)DriverAPIs[strKey]);
		}

		/// <summary>
		/// Item i of the combo stands for strValues[i].
		/// </summary>
		public void DDX_Combo(bool bSave, string strName, string strKey, string[] strValues)
		{
			ComboBox combo = (ComboBox)ControlGet(strName);
			if (bSave)
			{
				if (combo.SelectedIndex >= 0)
					DriverAPIs[strKey] = strValues[combo.SelectedIndex];
			}
			else if (DriverAPIs.Contains(strKey))
				combo.SelectedIndex = Array.IndexOf(strValues, DriverAPIs[strKey]);
		}

		/// <summary>
		/// A new panel of the same type saves its values, then this panel loads them.
		/// </summary>
		public void SetDefaultValue()
		{
			using (DriverControl ctrl = (DriverControl)Activator.CreateInstance(GetType()))
			{
				ctrl.DriverAPIs = DriverAPIs;
				ctrl.Group = Group;
				ctrl.DoDataExchange(true);
			}
			DoDataExchange(false);
		}

		/// <summary>
		/// The stored values as "title=value" pairs in key order.
		/// </summary>
		public string GetSummary()
		{
			Hashtable tbl = DriverAPIs;
			DoDataExchange(false);
			DriverAPIs = new Hashtable();
			DoDataExchange(true);

			ArrayList keys = new ArrayList(DriverAPIs.Keys);
			keys.Sort(StringComparer.Ordinal);
			ArrayList items = new ArrayList();
			foreach (string strKey in keys)
				items.Add(string.Format("{0}={1}", m_TitleTbl.Contains(strKey) ? m_TitleTbl[strKey] : strKey, DriverAPIs[strKey]));

			DriverAPIs = tbl;
			return string.Join(", ", (string[])items.ToArray(typeof(string)));
		}
	}
}
