// Stand-in for the HMI editor's driver base classes: a plain working replacement, not the editor's own code.
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// The editor's serial-port panel, built in code.
	/// </summary>
	public class PortSIOControl : DriverControl
	{
		public PortSIOControl()
		{
			Size = new Size(360, 270);

			Label lbStation = new Label();
			lbStation.Name = "lbStation";
			lbStation.Text = "Station";
			lbStation.SetBounds(0, 3, 55, 20);
			Controls.Add(lbStation);
			AddUpDown(null, "udStation", 0).Location = new Point(60, 0);

			GroupBox gb = AddGroup("Type", 0, 25, 90);
			AddRadio(gb, "rdRS232c", "RS-232C").Checked = true;
			AddRadio(gb, "rdRS422_2", "RS-422 2W");
			AddRadio(gb, "rdRS422_4", "RS-422 4W");

			gb = AddGroup("Parity", 120, 25, 90);
			AddRadio(gb, "rdParityNone", "None").Checked = true;
			AddRadio(gb, "rdParityEven", "Even");
			AddRadio(gb, "rdParityOdd", "Odd");

			gb = AddGroup("Flow", 240, 25, 90);
			AddRadio(gb, "rdFlowNone", "None").Checked = true;
			AddRadio(gb, "rdFlowXONXOFF", "XON/XOFF");
			AddRadio(gb, "rdFlowEr", "ER");

			gb = AddGroup("Length", 0, 120, 70);
			AddRadio(gb, "rdLength7", "7");
			AddRadio(gb, "rdLength8", "8").Checked = true;

			gb = AddGroup("Stop", 120, 120, 70);
			AddRadio(gb, "rdStop1", "1").Checked = true;
			AddRadio(gb, "rdStop2", "2");

			ComboBox cbSpeed = new ComboBox();
			cbSpeed.Name = "cbSpeed";
			cbSpeed.DropDownStyle = ComboBoxStyle.DropDownList;
			cbSpeed.Items.AddRange(new object[] {"2400", "4800", "9600", "19200", "38400", "57600", "115200"});
			cbSpeed.SelectedIndex = 2;
			cbSpeed.SetBounds(8, 18, 95, 20);
			AddGroup("Speed", 240, 120, 70).Controls.Add(cbSpeed);

			AddUpDown(AddGroup("Timeout", 0, 195, 45), "udTimeout", 3);
			AddUpDown(AddGroup("Retry", 120, 195, 45), "udRetry", 2);
			AddUpDown(AddGroup("TX wait", 240, 195, 45), "udTxWait", 0);

			Button bnDefault = new Button();
			bnDefault.Name = "bnDefault";
			bnDefault.Text = "Default";
			bnDefault.Size = new Size(75, 23);
			bnDefault.Location = new Point(285, 0);
			Controls.Add(bnDefault);
		}

		GroupBox AddGroup(string strText, int x, int y, int iHeight)
		{
			GroupBox gb = new GroupBox();
			gb.Text = strText;
			gb.SetBounds(x, y, 115, iHeight);
			Controls.Add(gb);
			return gb;
		}

		/// <summary>
		/// Radios are stacked in their group in the order they are added.
		/// </summary>
		RadioButton AddRadio(GroupBox gb, string strName, string strText)
		{
			RadioButton rd = new RadioButton();
			rd.Name = strName;
			rd.Text = strText;
			rd.SetBounds(8, 18 + 22 * gb.Controls.Count, 100, 20);
			gb.Controls.Add(rd);
			return rd;
		}

		NumericUpDown AddUpDown(GroupBox gb, string strName, decimal decValue)
		{
			NumericUpDown ud = new NumericUpDown();
			ud.Name = strName;
			ud.Value = decValue;
			ud.SetBounds(8, 18, 95, 20);
			if (gb == null)
				Controls.Add(ud);
			else
				gb.Controls.Add(ud);
			return ud;
		}
	}
}
