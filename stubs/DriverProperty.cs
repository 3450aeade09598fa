// Stand-in for the HMI editor's driver base classes: a plain working replacement, not the editor's own code.
using System.Collections;

namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// What the editor asks of a driver.
	/// </summary>
	public class DriverProperty
	{
		/// <summary>
		/// Each driver's table, kept for the process.
		/// </summary>
		static Hashtable m_Drivers = new Hashtable();

		public Hashtable DriverAPIs(uint DriverID)
		{
			if (!m_Drivers.Contains(DriverID))
				m_Drivers[DriverID] = new Hashtable();
			return (Hashtable)m_Drivers[DriverID];
		}

		public virtual IDriverControl NewGUI(uint DriverID, string Group)
		{
			return null;
		}

		/// <summary>
		/// The stored value of Key as a number, 0 where there is none.
		/// </summary>
		public virtual uint InQuiry(uint DriverID, string Key)
		{
			uint uiValue;
			uint.TryParse(DriverAPIs(DriverID)[Key] as string, out uiValue);
			return uiValue;
		}

		public virtual object GetPropertySummary(uint DriverID, string strKey)
		{
			return null;
		}

		public virtual object GetPropertyName(uint DriverID)
		{
			return null;
		}

		public virtual object GetPropertyMakerName(uint DriverID)
		{
			return null;
		}
	}
}
