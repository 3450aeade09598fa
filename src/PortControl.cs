/*
 * Edits serial-port settings on top of PortSIOControl, whose child controls are looked up by name
 * through ControlGet. The constructor hides the station label and field and moves the default
 * button to the bottom-right corner. DoDataExchange binds the radio groups, the speed combo and
 * three numeric fields to "[sio],…" keys. After each numeric field is exchanged, its value is
 * copied into the matching OldVal field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.LS_XGTCN
{
	/// <summary>
	/// Summary description for PortControl.
	/// </summary>
	public class PortControl : PortSIOControl
	{

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.NumericUpDown udTxWait;
		private System.Windows.Forms.NumericUpDown udTimeout;

		private System.Windows.Forms.NumericUpDown udRetry;
		/// <summary>
		/// These three fields are rewritten at the end of each DoDataExchange call; before the
		/// first call they hold 0, 3 and 2.
		/// </summary>
		private decimal decTxWaitOldVal = 0;
		private decimal decTimeoutOldVal = 3;
		private decimal decRetryOldVal = 2;

		public PortControl()
		{
			InitializeComponent();

      ControlShow("lbStation", false);
      ControlShow("udStation", false);

      #region 기본 설정 버튼을 다이얼로그의 밑줄과 90도를 유지하도록한다 (Windows의 UI가이드에 따름)
      Button bnDefault = (Button)ControlGet("bnDefault");
      bnDefault.Click += new System.EventHandler(this.bnDefault_Click);
      // The corner is computed from the sizes at construction time. For example, a 400×300 control
      // with a 75×23 button gives a location of (325, 277), so the button's right and bottom edges
      // meet the control's.
      Point ptLocation = new Point(this.Size.Width - bnDefault.Size.Width, this.Size.Height - bnDefault.Size.Height);
      bnDefault.Location = ptLocation;
      #endregion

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
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// 컨트롤의 레이블에서 해당하는 컨트롤의 값을 설정 또는 입력받는다
		/// </summary>
		/// <param name="bSave">true이면 입력, false이면 설정</param>
		/// <returns></returns>
		public override uint DoDataExchange(bool bSave)
		{   
			//Radio
			DDX_Radio(bSave, "rdRS232c", string.Format( "[sio],{0}", "siotype"), "1");
			// Each radio in the group writes its own value to the shared siotype key: 1, 2 or 4.
			DDX_Radio(bSave, "rdRS422_2", string.Format( "[sio],{0}", "siotype"), "2");
			DDX_Radio(bSave, "rdRS422_4", string.Format( "[sio],{0}", "siotype"), "4");

			//Number
			DDX_Combo(bSave, "cbSpeed", string.Format( "[sio],{0}", "speed"), new String[] {"0024", "0048", "0096", "0192", "0384", "0576", "1152"});

			DDX_Radio(bSave, "rdLength7", string.Format( "[sio],{0}", "length"), "1");
			DDX_Radio(bSave, "rdLength8", string.Format( "[sio],{0}", "length"), "2");

			DDX_Radio(bSave, "rdParityNone", string.Format( "[sio],{0}", "parity"), "1");
			DDX_Radio(bSave, "rdParityEven", string.Format( "[sio],{0}", "parity"), "2");
			DDX_Radio(bSave,  "rdParityOdd", string.Format( "[sio],{0}", "parity"), "4");

			DDX_Radio(bSave, "rdStop1", string.Format( "[sio],{0}", "stop"), "1");
			DDX_Radio(bSave, "rdStop2", string.Format( "[sio],{0}", "stop"), "2");

			DDX_Radio(bSave, "rdFlowNone", string.Format( "[sio],{0}", "flow"), "1");
			DDX_Radio(bSave, "rdFlowXONXOFF", string.Format( "[sio],{0}", "flow"), "2");
			DDX_Radio(bSave, "rdFlowEr", string.Format( "[sio],{0}", "flow"), "4");

			// The numeric fields are fetched by name on every call, so udTimeout, udRetry and
			// udTxWait stay null until the first DoDataExchange.
			udTimeout = (NumericUpDown)ControlGet("udTimeout");
			DDX_Text(bSave, udTimeout, string.Format( "[sio],{0}", "timeout"));
			decTimeoutOldVal = udTimeout.Value;

			udRetry = (NumericUpDown)ControlGet("udRetry");
			DDX_Text(bSave, udRetry, string.Format( "[sio],{0}", "retry"));
			decRetryOldVal = udRetry.Value;

			udTxWait = (NumericUpDown)ControlGet("udTxWait");
			DDX_Text(bSave, udTxWait, string.Format( "[sio],{0}", "txwait"));
			decTxWaitOldVal = udTxWait.Value;

			return 0;
		}

		/// <summary>
		/// This handler is attached in the constructor, not in InitializeComponent, because the
		/// button belongs to the base control.
		/// </summary>
		private void bnDefault_Click(object sender, System.EventArgs e)
		{
			this.SetDefaultValue();
		}
	}
}
