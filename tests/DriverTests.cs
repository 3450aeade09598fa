/*
 * Drives the driver's panels as the editor does: seed a DriverID's table, create a panel with
 * NewGUI, load it with DoDataExchange(false), change controls, then check what a save or a Default
 * click writes back. Panels hold the property's own table by reference, so results are read
 * straight from m_Prop.DriverAPIs. Device panels fill their area lists only in ControlInitialize,
 * which CheckAreas calls.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using Xunit;

namespace BradeVel.Drivers.LS_XGTCN.Tests
{
	/// <summary>
	/// Each test asks the driver for its panels as the editor does, with a DriverID of its own.
	/// </summary>
	public class DriverTests
	{
		readonly DriverProperty m_Prop = new DriverProperty();

		/// <summary>
		/// Loads the stored settings into the new panel's controls before a test touches them, as
		/// is done before a panel is shown.
		/// </summary>
		DriverControl NewPanel(uint DriverID, string strGroup)
		{
			DriverControl ctrl = (DriverControl)m_Prop.NewGUI(DriverID, strGroup);
			ctrl.DoDataExchange(false);
			return ctrl;
		}

		[Fact]
		public void NewGUI_GivesEachGroupItsPanel()
		{
			Assert.IsType<PortControl>(m_Prop.NewGUI(1, "guiportsio"));
			Assert.IsType<MachineControl>(m_Prop.NewGUI(1, "guimachinesio"));
			Assert.IsType<DeviceControl>(m_Prop.NewGUI(1, "guibitdevice"));
			Assert.IsType<DeviceControl>(m_Prop.NewGUI(1, "guiworddevice"));
			DriverControl ctrl = (DriverControl)m_Prop.NewGUI(1, "guidsystemdevice");
			Assert.IsType<DeviceControl>(ctrl);
			// The panel holds the very table the property keeps, so its saves land there without
			// any copy.
			Assert.Same(m_Prop.DriverAPIs(1), ctrl.DriverAPIs);
			Assert.Equal("guidsystemdevice", ctrl.Group);
			// An unknown group gives null, which Program reports as "no panel".
			Assert.Null(m_Prop.NewGUI(1, "guiunknown"));
		}

		[Fact]
		public void NodePanel_LoadsSavesAndDefaultsModelAndStation()
		{
			Hashtable tbl = m_Prop.DriverAPIs(2);
			// Model "1" must load as rdXGB checked, and checking rdXGT must save "0".
			tbl["[node],model"] = "1";
			tbl["[node],station"] = "7";
			DriverControl ctrl = NewPanel(2, "guimachinesio");
			RadioButton rdXGT = (RadioButton)ctrl.ControlGet("rdXGT");
			NumericUpDown ndStation = (NumericUpDown)ctrl.ControlGet("ndStation");
			Assert.True(((RadioButton)ctrl.ControlGet("rdXGB")).Checked);
			Assert.False(rdXGT.Checked);
			Assert.Equal(7, ndStation.Value);

			rdXGT.Checked = true;
			// Controls[1] is the up-down's edit box; setting its text mimics typing instead of
			// setting Value.
			ndStation.Controls[1].Text = "12";
			Assert.Equal(0u, ctrl.DoDataExchange(true));
			Assert.Equal("0", tbl["[node],model"]);
			Assert.Equal("12", tbl["[node],station"]);

			((Button)ctrl.ControlGet("Default")).PerformClick();
			// Default also stores the restored value, since the table holds "0" with no further
			// save.
			Assert.Equal(0, ndStation.Value);
			Assert.Equal("0", tbl["[node],station"]);
		}

		[Fact]
		public void NodePanel_RejectsStationOutOfRangeOrNotANumber()
		{
			m_Prop.DriverAPIs(3)["[node],station"] = "7";
			DriverControl ctrl = NewPanel(3, "guimachinesio");
			NumericUpDown ndStation = (NumericUpDown)ctrl.ControlGet("ndStation");
			// "40" lies above the accepted range, "-1" below it and "x" is no number; each save
			// returns 65535, the box reverts to "7" and the table keeps "7".
			foreach (string strTyped in new string[] {"40", "-1", "x"})
			{
				ndStation.Controls[1].Text = strTyped;
				Assert.Equal(65535u, ctrl.DoDataExchange(true));
				Assert.Equal("7", ndStation.Text);
				Assert.Equal("7", m_Prop.DriverAPIs(3)["[node],station"]);
			}
		}

		[Fact]
		public void PortPanel_LoadsAndSavesTheStoredSettings()
		{
			Hashtable tbl = m_Prop.DriverAPIs(4);
			// Values are stored codes, not control texts: speed "0192" must show as "19200".
			string[] strPairs = {"siotype", "4", "speed", "0192", "length", "1", "parity", "2", "stop", "2",
				"flow", "4", "timeout", "5", "retry", "1", "txwait", "9"};
			for (int i = 0; i < strPairs.Length; i += 2)
				tbl[string.Format("[sio],{0}", strPairs[i])] = strPairs[i + 1];
			DriverControl ctrl = NewPanel(4, "guiportsio");
			Assert.Equal("19200", ctrl.ControlGet("cbSpeed").Text);
			Assert.False(ctrl.ControlGet("lbStation").Visible);
			Assert.False(ctrl.ControlGet("udStation").Visible);

			// With the table empty, all nine keys must come from the controls on save.
			tbl.Clear();
			Assert.Equal(0u, ctrl.DoDataExchange(true));
			Assert.Equal(9, tbl.Count);
			for (int i = 0; i < strPairs.Length; i += 2)
				Assert.Equal(strPairs[i + 1], tbl[string.Format("[sio],{0}", strPairs[i])]);
		}

		[Fact]
		public void PortPanel_DefaultButtonInTheCornerRestoresTheDefaults()
		{
			DriverControl ctrl = NewPanel(5, "guiportsio");
			Button bnDefault = (Button)ctrl.ControlGet("bnDefault");
			// The base constructor puts the button at (285, 0), so this holds only once the panel
			// has moved it to its bottom-right corner.
			Assert.Equal(new Point(ctrl.Width - bnDefault.Width, ctrl.Height - bnDefault.Height), bnDefault.Location);

			((RadioButton)ctrl.ControlGet("rdRS422_4")).Checked = true;
			((ComboBox)ctrl.ControlGet("cbSpeed")).SelectedIndex = 0;
			((NumericUpDown)ctrl.ControlGet("udTimeout")).Value = 9;
			// Defaults are the constructor's, and they are saved too: RS-232C gives "1", 9600
			// gives "0096" and timeout 3 gives "3".
			bnDefault.PerformClick();
			Assert.True(((RadioButton)ctrl.ControlGet("rdRS232c")).Checked);
			Assert.Equal("9600", ctrl.ControlGet("cbSpeed").Text);
			Assert.Equal(3, ((NumericUpDown)ctrl.ControlGet("udTimeout")).Value);
			Assert.Equal("1", m_Prop.DriverAPIs(5)["[sio],siotype"]);
			Assert.Equal("0096", m_Prop.DriverAPIs(5)["[sio],speed"]);
			Assert.Equal("3", m_Prop.DriverAPIs(5)["[sio],timeout"]);
		}

		/// <summary>
		/// strAreas: each area's name and code, in the order listed.
		/// </summary>
		void CheckAreas(uint DriverID, string strGroup, string strSeparator, string strAreas)
		{
			// Names and codes alternate, so "D 0" gives one item "D" with code "0".
			string[] strParts = strAreas.Split(' ');
			DeviceControl ctrl = (DeviceControl)m_Prop.NewGUI(DriverID, strGroup);
			ctrl.ControlInitialize(strGroup, 0, "");
			ComboBox combo = (ComboBox)ctrl.ControlGet("ComboDeviceType");
			Assert.Equal(strParts.Length / 2, combo.Items.Count);
			for (int i = 0; i < combo.Items.Count; i++)
			{
				Assert.Equal(strParts[2 * i], combo.Items[i]);
				combo.SelectedIndex = i;
				// Saving scans m_Tbl for the code whose name matches the selected item.
				ctrl.DoDataExchange(true);
				Assert.Equal(strParts[2 * i + 1], m_Prop.DriverAPIs(DriverID)["[device],type"]);
			}
			Assert.Equal(strSeparator, m_Prop.DriverAPIs(DriverID)["[device],separator"]);

			// The last area saved loads again by its code.
			ctrl = (DeviceControl)m_Prop.NewGUI(DriverID, strGroup);
			ctrl.ControlInitialize(strGroup, 0, "");
			// Loading parses the stored code as an int and looks it up in m_Tbl, so the last pair,
			// such as "ZR 3", must come back as "ZR".
			ctrl.DoDataExchange(false);
			Assert.Equal(strParts[strParts.Length - 2], ctrl.ControlGet("ComboDeviceType").Text);
		}

		[Fact]
		public void DevicePanels_ListEachGroupsAreasAndSaveTheirCodes()
		{
			// T and C have different codes for bit and word areas, and N is listed only for words.
			CheckAreas(6, "guibitdevice", ".", "P 128 M 130 K 131 L 132 F 133 T 224 C 225 D 0 U 2 R 1 ZR 3");
			CheckAreas(7, "guiworddevice", ".", "P 128 M 130 K 131 L 132 F 133 T 96 C 97 D 0 U 2 N 100 R 1 ZR 3");
			CheckAreas(8, "guidsystemdevice", "", "D 0");
		}

		[Fact]
		public void Summaries_ListTheStoredNodeAndPortSettings()
		{
			Hashtable tbl = m_Prop.DriverAPIs(9);
			tbl["[node],model"] = "1";
			tbl["[node],station"] = "7";
			tbl["[sio],speed"] = "0192";
			tbl["[sio],parity"] = "2";
			// Node keys print under the titles "Series" and "Station".
			Assert.Equal("Series=1, Station=7", m_Prop.GetPropertySummary(9, "[node,summary]"));
			// The summary loads, then saves into a fresh table, so unset keys show the panel's
			// defaults and keys without a title print as they are.
			Assert.Equal("[sio],flow=1, [sio],length=2, [sio],parity=2, [sio],retry=2, [sio],siotype=1, [sio],speed=0192, "
				+ "[sio],stop=1, [sio],timeout=3, [sio],txwait=0", m_Prop.GetPropertySummary(9, "[sio,summary]"));
			Assert.Null(m_Prop.GetPropertySummary(9, "[device,summary]"));
		}

		[Fact]
		public void InQuiry_AnswersTheStoredSetting()
		{
			m_Prop.DriverAPIs(10)["[node],station"] = "7";
			Assert.Equal(7u, m_Prop.InQuiry(10, "[node],station"));
			// A key with no stored value answers 0.
			Assert.Equal(0u, m_Prop.InQuiry(10, "[node],model"));
		}

		[Fact]
		public void Names_AreTheDriversAndItsMakers()
		{
			Assert.Equal("XGT Cnet", m_Prop.GetPropertyName(11));
			Assert.Equal("LS", m_Prop.GetPropertyMakerName(11));
		}
	}
}
