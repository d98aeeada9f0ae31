/*
 * Shows the licence state that startup left in GlobalVarFPK and, while no licence name is stored,
 * lets the user register. On Load one of three texts is picked: the licence name, which also hides
 * the registration group; an expired-trial message when RegNDiasUso is -1; or the trial day count.
 * Register trims both inputs, refuses an empty name, and compares the key with the one FPK.gk
 * derives from that name. Only a matching pair is handed to FPK_Utils.SaveLicK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FilesProcessor
{
	/// <summary>
	/// About dialog: shows the licence state that Program.Main stored in GlobalVarFPK and, while
	/// unregistered, takes a name and a key to register.
	/// </summary>
	public class FrmAbaut : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox PIC_Logo;
		private System.Windows.Forms.Label LBL_AppName;
		private System.Windows.Forms.Label LBL_LicState;
		private System.Windows.Forms.GroupBox GB_Register;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox TXT_RegName;
		private System.Windows.Forms.TextBox TXT_RegKey;
		private System.Windows.Forms.Button BT_Register;
		private System.Windows.Forms.Button BT_OK;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FrmAbaut()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void FrmAbaut_Load(object sender, System.EventArgs e)
		{
			this.Text="File Processor System - About";
			// Registration is offered only while no valid licence was loaded at startup.
			if (!string.IsNullOrEmpty(GlobalVarFPK.RegNmeLic)){
				LBL_LicState.Text=GlobalVarFPK.RegNmeLic;
				GB_Register.Visible=false;
			}else if (GlobalVarFPK.RegNDiasUso==-1){
				// The value -1 is the only expired marker tested here. Any other value, including
				// 0, falls through to the day count.
				LBL_LicState.Text=FPK.LConst.MSG_TEMPLICEXPIRED;
			}else{
				// The count is floored, so a RegNDiasUso of 12.7 shows as 12 after the message.
				LBL_LicState.Text=FPK.LConst.MSG_TEMPLIC_USED_DAYS+" "+Math.Floor(GlobalVarFPK.RegNDiasUso).ToString();
			}
		}

		private void BT_Register_Click(object sender, System.EventArgs e)
		{
			// Both inputs are trimmed, so spaces around a pasted key or name do not make the
			// comparison below fail.
			string RegName=TXT_RegName.Text.Trim();
			string RegKey=TXT_RegKey.Text.Trim();
			if (RegName.Length==0){
				TXT_RegName.Focus();
				System.Windows.Forms.MessageBox.Show(FPK.LConst.MSG_INVALID_REGNAME,"File Processor System",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
				return;
			}
			FPK SKK=new FPK();
			// The key must equal gk's result for the trimmed name exactly, as an ordinal string
			// comparison. On a mismatch the focus moves to the key box and nothing is saved.
			if (RegKey!=SKK.gk(RegName)){
				TXT_RegKey.Focus();
				System.Windows.Forms.MessageBox.Show(FPK.LConst.MSG_INVALID_KEY,"File Processor System",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
				return;
			}
			FPK_Utils fPK_Utils=new FPK_Utils();
			// Nothing here updates LBL_LicState, GB_Register or GlobalVarFPK after saving, so the
			// dialog keeps its old text until it is loaded again. When SaveLicK returns false, no
			// message appears.
			if (fPK_Utils.SaveLicK(RegName,RegKey)){
				System.Windows.Forms.MessageBox.Show(Msg_Text.MSG_LICENCE_THANK_YOU_REG,"File Processor System",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// BT_OK is also the form's CancelButton with DialogResult Cancel, so Escape closes the
		/// dialog the same way.
		/// </summary>
		private void BT_OK_Click(object sender, System.EventArgs e)
		{
			this.Close();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.PIC_Logo = new System.Windows.Forms.PictureBox();
            this.LBL_AppName = new System.Windows.Forms.Label();
            this.LBL_LicState = new System.Windows.Forms.Label();
            this.GB_Register = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TXT_RegName = new System.Windows.Forms.TextBox();
            this.TXT_RegKey = new System.Windows.Forms.TextBox();
            this.BT_Register = new System.Windows.Forms.Button();
            this.BT_OK = new System.Windows.Forms.Button();
            this.GB_Register.SuspendLayout();
            this.SuspendLayout();
            // 
            // PIC_Logo
            // 
            this.PIC_Logo.Image = global::FilesProcessor.Properties.Resources.FP_Logo_Icon48_transp;
            this.PIC_Logo.Location = new System.Drawing.Point(12, 12);
            this.PIC_Logo.Name = "PIC_Logo";
            this.PIC_Logo.Size = new System.Drawing.Size(48, 48);
            this.PIC_Logo.TabIndex = 0;
            this.PIC_Logo.TabStop = false;
            // 
            // LBL_AppName
            // 
            this.LBL_AppName.AutoSize = true;
            this.LBL_AppName.Location = new System.Drawing.Point(72, 14);
            this.LBL_AppName.Name = "LBL_AppName";
            this.LBL_AppName.Size = new System.Drawing.Size(111, 13);
            this.LBL_AppName.TabIndex = 1;
            this.LBL_AppName.Text = "File Processor System";
            // 
            // LBL_LicState
            // 
            this.LBL_LicState.Location = new System.Drawing.Point(72, 34);
            this.LBL_LicState.Name = "LBL_LicState";
            this.LBL_LicState.Size = new System.Drawing.Size(300, 40);
            this.LBL_LicState.TabIndex = 2;
            // 
            // GB_Register
            // 
            this.GB_Register.Controls.Add(this.label1);
            this.GB_Register.Controls.Add(this.TXT_RegName);
            this.GB_Register.Controls.Add(this.label2);
            this.GB_Register.Controls.Add(this.TXT_RegKey);
            this.GB_Register.Controls.Add(this.BT_Register);
            this.GB_Register.Location = new System.Drawing.Point(12, 80);
            this.GB_Register.Name = "GB_Register";
            this.GB_Register.Size = new System.Drawing.Size(360, 105);
            this.GB_Register.TabIndex = 3;
            this.GB_Register.TabStop = false;
            this.GB_Register.Text = "Registration";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name";
            // 
            // TXT_RegName
            // 
            this.TXT_RegName.Location = new System.Drawing.Point(60, 19);
            this.TXT_RegName.MaxLength = 255;
            this.TXT_RegName.Name = "TXT_RegName";
            this.TXT_RegName.Size = new System.Drawing.Size(290, 20);
            this.TXT_RegName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Key";
            // 
            // TXT_RegKey
            // 
            this.TXT_RegKey.Location = new System.Drawing.Point(60, 45);
            this.TXT_RegKey.MaxLength = 255;
            this.TXT_RegKey.Name = "TXT_RegKey";
            this.TXT_RegKey.Size = new System.Drawing.Size(290, 20);
            this.TXT_RegKey.TabIndex = 3;
            // 
            // BT_Register
            // 
            this.BT_Register.Location = new System.Drawing.Point(258, 71);
            this.BT_Register.Name = "BT_Register";
            this.BT_Register.Size = new System.Drawing.Size(92, 28);
            this.BT_Register.TabIndex = 4;
            this.BT_Register.Text = "Register";
            this.BT_Register.UseVisualStyleBackColor = true;
            this.BT_Register.Click += new System.EventHandler(this.BT_Register_Click);
            // 
            // BT_OK
            // 
            this.BT_OK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BT_OK.Location = new System.Drawing.Point(280, 195);
            this.BT_OK.Name = "BT_OK";
            this.BT_OK.Size = new System.Drawing.Size(92, 28);
            this.BT_OK.TabIndex = 5;
            this.BT_OK.Text = "OK";
            this.BT_OK.UseVisualStyleBackColor = true;
            this.BT_OK.Click += new System.EventHandler(this.BT_OK_Click);
            // 
            // FrmAbaut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BT_OK;
            this.ClientSize = new System.Drawing.Size(384, 235);
            this.Controls.Add(this.PIC_Logo);
            this.Controls.Add(this.LBL_AppName);
            this.Controls.Add(this.LBL_LicState);
            this.Controls.Add(this.GB_Register);
            this.Controls.Add(this.BT_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAbaut";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmAbaut";
            this.Load += new System.EventHandler(this.FrmAbaut_Load);
            this.GB_Register.ResumeLayout(false);
            this.GB_Register.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
