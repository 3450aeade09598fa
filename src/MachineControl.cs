/*
 * Edits node settings: a model chosen with two radio buttons and a station number limited to 0–31.
 * DoDataExchange moves values between these controls and the keys "[node],model" and
 * "[node],station" using inherited DDX helpers. It keeps the last accepted station in iStation so
 * that an invalid entry can be reverted. The constructor registers the label texts in m_TitleTbl
 * under those same keys.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.LS_XGTCN
{
	public class MachineControl : DriverControl
	{
		private System.Windows.Forms.Button Default;
		private System.Windows.Forms.Label lbStation;
		private System.Windows.Forms.NumericUpDown ndStation;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.RadioButton rdXGT;
		private System.Windows.Forms.RadioButton rdXGB;
		private System.Windows.Forms.Label lbSeries;
		// 만일 Station이 편집되지 않으면, Summary가 현재 편집 아이템을 표시하지 않을 것이다. 따라서 값이 변경되지 않는 경우에도 값을 갖고 있도록 한다
		int iStation = 0;	

		public MachineControl()
		{
			InitializeComponent();
			
			Group = "guimachinesio";

      // 커서가 들어갔을 때 설명을 표시하기 위해
      m_TitleTbl[string.Format( "[node],{0}", "model")] = lbSeries.Text;
      m_TitleTbl[string.Format( "[node],{0}", "station")] = lbStation.Text;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineControl));
			this.Default = new System.Windows.Forms.Button();
			this.lbStation = new System.Windows.Forms.Label();
			this.ndStation = new System.Windows.Forms.NumericUpDown();
			this.rdXGT = new System.Windows.Forms.RadioButton();
			this.lbSeries = new System.Windows.Forms.Label();
			this.rdXGB = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.ndStation)).BeginInit();
			this.SuspendLayout();
			// 
			// Default
			// 
			this.Default.AccessibleDescription = resources.GetString("Default.AccessibleDescription");
			this.Default.AccessibleName = resources.GetString("Default.AccessibleName");
			this.Default.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Default.Anchor")));
			this.Default.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Default.BackgroundImage")));
			this.Default.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Default.Dock")));
			this.Default.Enabled = ((bool)(resources.GetObject("Default.Enabled")));
			this.Default.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Default.FlatStyle")));
			this.Default.Font = ((System.Drawing.Font)(resources.GetObject("Default.Font")));
			this.Default.Image = ((System.Drawing.Image)(resources.GetObject("Default.Image")));
			this.Default.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Default.ImageAlign")));
			this.Default.ImageIndex = ((int)(resources.GetObject("Default.ImageIndex")));
			this.Default.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Default.ImeMode")));
			this.Default.Location = ((System.Drawing.Point)(resources.GetObject("Default.Location")));
			this.Default.Name = "Default";
			this.Default.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Default.RightToLeft")));
			this.Default.Size = ((System.Drawing.Size)(resources.GetObject("Default.Size")));
			this.Default.TabIndex = ((int)(resources.GetObject("Default.TabIndex")));
			this.Default.Text = resources.GetString("Default.Text");
			this.Default.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Default.TextAlign")));
			this.Default.Visible = ((bool)(resources.GetObject("Default.Visible")));
			this.Default.Click += new System.EventHandler(this.Default_Click);
			// 
			// lbStation
			// 
			this.lbStation.AccessibleDescription = resources.GetString("lbStation.AccessibleDescription");
			this.lbStation.AccessibleName = resources.GetString("lbStation.AccessibleName");
			this.lbStation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbStation.Anchor")));
			this.lbStation.AutoSize = ((bool)(resources.GetObject("lbStation.AutoSize")));
			this.lbStation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbStation.Dock")));
			this.lbStation.Enabled = ((bool)(resources.GetObject("lbStation.Enabled")));
			this.lbStation.Font = ((System.Drawing.Font)(resources.GetObject("lbStation.Font")));
			this.lbStation.Image = ((System.Drawing.Image)(resources.GetObject("lbStation.Image")));
			this.lbStation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStation.ImageAlign")));
			this.lbStation.ImageIndex = ((int)(resources.GetObject("lbStation.ImageIndex")));
			this.lbStation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbStation.ImeMode")));
			this.lbStation.Location = ((System.Drawing.Point)(resources.GetObject("lbStation.Location")));
			this.lbStation.Name = "lbStation";
			this.lbStation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbStation.RightToLeft")));
			this.lbStation.Size = ((System.Drawing.Size)(resources.GetObject("lbStation.Size")));
			this.lbStation.TabIndex = ((int)(resources.GetObject("lbStation.TabIndex")));
			this.lbStation.Text = resources.GetString("lbStation.Text");
			this.lbStation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStation.TextAlign")));
			this.lbStation.Visible = ((bool)(resources.GetObject("lbStation.Visible")));
			// 
			// ndStation
			// 
			this.ndStation.AccessibleDescription = resources.GetString("ndStation.AccessibleDescription");
			this.ndStation.AccessibleName = resources.GetString("ndStation.AccessibleName");
			this.ndStation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ndStation.Anchor")));
			this.ndStation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ndStation.Dock")));
			this.ndStation.Enabled = ((bool)(resources.GetObject("ndStation.Enabled")));
			this.ndStation.Font = ((System.Drawing.Font)(resources.GetObject("ndStation.Font")));
			this.ndStation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ndStation.ImeMode")));
			this.ndStation.Location = ((System.Drawing.Point)(resources.GetObject("ndStation.Location")));
			this.ndStation.Maximum = new System.Decimal(new int[] {
																															31,
																															0,
																															0,
																															0});
			this.ndStation.Name = "ndStation";
			this.ndStation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ndStation.RightToLeft")));
			this.ndStation.Size = ((System.Drawing.Size)(resources.GetObject("ndStation.Size")));
			this.ndStation.TabIndex = ((int)(resources.GetObject("ndStation.TabIndex")));
			this.ndStation.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("ndStation.TextAlign")));
			this.ndStation.ThousandsSeparator = ((bool)(resources.GetObject("ndStation.ThousandsSeparator")));
			this.ndStation.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("ndStation.UpDownAlign")));
			this.ndStation.Visible = ((bool)(resources.GetObject("ndStation.Visible")));
			// 
			// rdXGT
			// 
			this.rdXGT.AccessibleDescription = resources.GetString("rdXGT.AccessibleDescription");
			this.rdXGT.AccessibleName = resources.GetString("rdXGT.AccessibleName");
			this.rdXGT.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdXGT.Anchor")));
			this.rdXGT.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdXGT.Appearance")));
			this.rdXGT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdXGT.BackgroundImage")));
			this.rdXGT.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdXGT.CheckAlign")));
			this.rdXGT.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdXGT.Dock")));
			this.rdXGT.Enabled = ((bool)(resources.GetObject("rdXGT.Enabled")));
			this.rdXGT.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdXGT.FlatStyle")));
			this.rdXGT.Font = ((System.Drawing.Font)(resources.GetObject("rdXGT.Font")));
			this.rdXGT.Image = ((System.Drawing.Image)(resources.GetObject("rdXGT.Image")));
			this.rdXGT.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdXGT.ImageAlign")));
			this.rdXGT.ImageIndex = ((int)(resources.GetObject("rdXGT.ImageIndex")));
			this.rdXGT.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdXGT.ImeMode")));
			this.rdXGT.Location = ((System.Drawing.Point)(resources.GetObject("rdXGT.Location")));
			this.rdXGT.Name = "rdXGT";
			this.rdXGT.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdXGT.RightToLeft")));
			this.rdXGT.Size = ((System.Drawing.Size)(resources.GetObject("rdXGT.Size")));
			this.rdXGT.TabIndex = ((int)(resources.GetObject("rdXGT.TabIndex")));
			this.rdXGT.Text = resources.GetString("rdXGT.Text");
			this.rdXGT.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdXGT.TextAlign")));
			this.rdXGT.Visible = ((bool)(resources.GetObject("rdXGT.Visible")));
			// 
			// lbSeries
			// 
			this.lbSeries.AccessibleDescription = resources.GetString("lbSeries.AccessibleDescription");
			this.lbSeries.AccessibleName = resources.GetString("lbSeries.AccessibleName");
			this.lbSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSeries.Anchor")));
			this.lbSeries.AutoSize = ((bool)(resources.GetObject("lbSeries.AutoSize")));
			this.lbSeries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSeries.Dock")));
			this.lbSeries.Enabled = ((bool)(resources.GetObject("lbSeries.Enabled")));
			this.lbSeries.Font = ((System.Drawing.Font)(resources.GetObject("lbSeries.Font")));
			this.lbSeries.Image = ((System.Drawing.Image)(resources.GetObject("lbSeries.Image")));
			this.lbSeries.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSeries.ImageAlign")));
			this.lbSeries.ImageIndex = ((int)(resources.GetObject("lbSeries.ImageIndex")));
			this.lbSeries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSeries.ImeMode")));
			this.lbSeries.Location = ((System.Drawing.Point)(resources.GetObject("lbSeries.Location")));
			this.lbSeries.Name = "lbSeries";
			this.lbSeries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSeries.RightToLeft")));
			this.lbSeries.Size = ((System.Drawing.Size)(resources.GetObject("lbSeries.Size")));
			this.lbSeries.TabIndex = ((int)(resources.GetObject("lbSeries.TabIndex")));
			this.lbSeries.Text = resources.GetString("lbSeries.Text");
			this.lbSeries.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSeries.TextAlign")));
			this.lbSeries.Visible = ((bool)(resources.GetObject("lbSeries.Visible")));
			// 
			// rdXGB
			// 
			this.rdXGB.AccessibleDescription = resources.GetString("rdXGB.AccessibleDescription");
			this.rdXGB.AccessibleName = resources.GetString("rdXGB.AccessibleName");
			this.rdXGB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdXGB.Anchor")));
			this.rdXGB.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdXGB.Appearance")));
			this.rdXGB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdXGB.BackgroundImage")));
			this.rdXGB.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdXGB.CheckAlign")));
			this.rdXGB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdXGB.Dock")));
			this.rdXGB.Enabled = ((bool)(resources.GetObject("rdXGB.Enabled")));
			this.rdXGB.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdXGB.FlatStyle")));
			this.rdXGB.Font = ((System.Drawing.Font)(resources.GetObject("rdXGB.Font")));
			this.rdXGB.Image = ((System.Drawing.Image)(resources.GetObject("rdXGB.Image")));
			this.rdXGB.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdXGB.ImageAlign")));
			this.rdXGB.ImageIndex = ((int)(resources.GetObject("rdXGB.ImageIndex")));
			this.rdXGB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdXGB.ImeMode")));
			this.rdXGB.Location = ((System.Drawing.Point)(resources.GetObject("rdXGB.Location")));
			this.rdXGB.Name = "rdXGB";
			this.rdXGB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdXGB.RightToLeft")));
			this.rdXGB.Size = ((System.Drawing.Size)(resources.GetObject("rdXGB.Size")));
			this.rdXGB.TabIndex = ((int)(resources.GetObject("rdXGB.TabIndex")));
			this.rdXGB.Text = resources.GetString("rdXGB.Text");
			this.rdXGB.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdXGB.TextAlign")));
			this.rdXGB.Visible = ((bool)(resources.GetObject("rdXGB.Visible")));
			// 
			// MachineControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.rdXGT);
			this.Controls.Add(this.Default);
			this.Controls.Add(this.lbStation);
			this.Controls.Add(this.ndStation);
			this.Controls.Add(this.lbSeries);
			this.Controls.Add(this.rdXGB);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MachineControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.ndStation)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 컨트롤의 레이블에서 해당하는 컨트롤의 값을 설정 또는 입력받는다
		/// </summary>
		/// <param name="bSave">true이면 입력, false이면 설정</param>
		/// <returns></returns>
		public override uint DoDataExchange(bool bSave)
		{   
			// Both radios share one key: rdXGT stands for "0" and rdXGB for "1".
			DDX_Radio(bSave, rdXGT, string.Format( "[node],{0}", "model"), "0");
			DDX_Radio(bSave, rdXGB, string.Format( "[node],{0}", "model"), "1");

			// 이 유효성 검사를 하지 않으면 ndStation.Text에 음수가 들어왔을때 ㅡ 해당하는 값의 Init()가 불리지 않는 버그가 있다.
			if (bSave)
			{
				int iValue;
				// On save, text that is not an integer or lies outside 0..31, such as "-1" or
				// "40", is replaced with the last accepted station. The method then returns 65535
				// and skips the station exchange, although the model radios have already been
				// exchanged.
				if (!int.TryParse(ndStation.Text, out iValue) || (iValue > 31) || (iValue < 0))
				{
					ndStation.Text = iStation.ToString();
					return 65535;
				}
			}
			
			DDX_Text(bSave, ndStation, string.Format( "[node],{0}", "station"));
			// iStation is refreshed after every exchange that reaches this point, in either
			// direction.
			iStation = (int)ndStation.Value;

			return 0;
		}

		private void Default_Click(object sender, System.EventArgs e)
		{
			SetDefaultValue();
		}
	}
}
