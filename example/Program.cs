/*
 * Runs one driver panel the way the editor would. args[0] names the group, and every further arg,
 * written "key=value", goes into driver 1's settings table before the panel is created. The panel
 * loads that table and is shown in a dialog whose OK button saves it back. After OK, the whole
 * table and the node and port summaries are printed.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.LS_XGTCN.Example
{
	/// <summary>
	/// Does the editor's part: asks the driver for the panel of a group, shows it and prints what was saved.
	/// </summary>
	class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			DriverProperty prop = new DriverProperty();
			Console.WriteLine("{0} {1}", prop.GetPropertyName(1), prop.GetPropertyMakerName(1));

			Hashtable tbl = prop.DriverAPIs(1);
			for (int i = 1; i < args.Length; i++)
			{
				int iPos = args[i].IndexOf('=');
				// The split is at the first '=', so "[sio],speed=0192" stores "0192" under
				// "[sio],speed".
				tbl[args[i].Substring(0, iPos)] = args[i].Substring(iPos + 1);
			}

			IDriverControl gui = prop.NewGUI(1, args[0]);
			if (gui == null)
			{
				Console.WriteLine("no panel for {0}", args[0]);
				return 1;
			}
			if (gui is DeviceControl)
				((DeviceControl)gui).ControlInitialize(args[0], 0, "");
			gui.DoDataExchange(false);

			Form form = new Form();
			form.Text = args[0];
			Control panel = (Control)gui;
			panel.Location = new Point(8, 8);
			Button bnOK = new Button();
			bnOK.Text = "OK";
			bnOK.Location = new Point(panel.Right - bnOK.Width, panel.Bottom + 8);
			bnOK.Click += delegate
			{
				uint uiResult = gui.DoDataExchange(true);
				// A nonzero result leaves DialogResult unset, so the dialog stays open for another
				// try.
				if (uiResult != 0)
					Console.WriteLine("rejected: {0}", uiResult);
				else
					form.DialogResult = DialogResult.OK;
			};
			form.Controls.Add(panel);
			form.Controls.Add(bnOK);
			form.ClientSize = new Size(panel.Right + 8, bnOK.Bottom + 8);
			if (form.ShowDialog() != DialogResult.OK)
				return 0;

			ArrayList keys = new ArrayList(tbl.Keys);
			keys.Sort(StringComparer.Ordinal);
			foreach (string strKey in keys)
				Console.WriteLine("{0}={1}", strKey, tbl[strKey]);
			Console.WriteLine("[node,summary]: {0}", prop.GetPropertySummary(1, "[node,summary]"));
			Console.WriteLine("[sio,summary]: {0}", prop.GetPropertySummary(1, "[sio,summary]"));
			return 0;
		}
	}
}
