/*
 * Builds the editing control for a named GUI group and answers property queries for the driver.
 * NewGUI maps each group string to a PortControl, MachineControl or DeviceControl, then gives that
 * control the driver's API object and its group name. GetPropertySummary calls NewGUI to build a
 * fresh control and returns that control's summary. The name and maker name come from a string
 * resource whose base name is this namespace plus ".String".
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.LS_XGTCN
{
  /// <summary>
  /// 드라이버 GUI의 속성을 지정하는 부분입니다.
  /// </summary>
  public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
  {
    public DriverProperty()
    { }

		/// <summary>
		/// GUI를 종류에 따라 생성한다
		/// </summary>
		/// <param name="DriverID">드라이버 아이디</param>
		/// <param name="Group">GUI 그룹의 이름</param>
		/// <returns>Driver 컨트롤</returns>
		public override IDriverControl NewGUI(uint DriverID, string Group)
		{
			IDriverControl DriverGUI = null;

			if (Group == "guiportsio")
				DriverGUI = new PortControl();
			else if (Group == "guimachinesio")
				DriverGUI = new MachineControl();
			else if (Group == "guibitdevice" || Group == "guiworddevice" || Group == "guidsystemdevice")
				DriverGUI = new DeviceControl();

			// An unrecognised group leaves DriverGUI null and returns before the casts, so callers
			// must handle null.
			if (DriverGUI == null)
				return null;

			((DriverControl)DriverGUI).DriverAPIs = DriverAPIs(DriverID);
			((DriverControl)DriverGUI).Group = Group;

			return DriverGUI;
		}

    public override uint InQuiry(uint DriverID, string Key)
    {
      return base.InQuiry(DriverID, Key);
    }

    public override object GetPropertySummary(uint DriverID, string strKey)
    {
      DriverControl ctrl = null;

      switch (strKey)
      {
        case "[node,summary]":
          // 통신이 유효하지 않을 때 체크하기 위해서 가장 기초적인 속성(Station)을 가져온다.
          ctrl = NewGUI(DriverID, "guimachinesio") as DriverControl;
          break;
        case "[sio,summary]":
          ctrl = NewGUI(DriverID, "guiportsio") as DriverControl;
          break;
      }

      // Any key other than the two summary keys leaves ctrl null, so the method returns null.
      if (ctrl == null)
        return null;

      return ctrl.GetSummary();
    }

    public override object GetPropertyName(uint DriverID)
    {
      // Here the base name becomes BradeVel.Drivers.LS_XGTCN.String, and every call builds a new
      // ResourceManager.
      string BaseName = string.Format("{0}.String", this.GetType().Namespace);
      ResourceManager Res = new ResourceManager(BaseName, Assembly.GetExecutingAssembly());

      return Res.GetString("Name");
    }

    public override object GetPropertyMakerName(uint DriverID)
    {
      string BaseName = string.Format("{0}.String", this.GetType().Namespace);
      ResourceManager Res = new ResourceManager(BaseName, Assembly.GetExecutingAssembly());

      return Res.GetString("MakerName");
    }
  }
}
