/*
 * Dialog that asks for a file name pattern. Before showing it, the caller sets EditMode, and
 * FileFilter when editing. Load fills the box with the existing pattern in edit mode, or with
 * "*.*" otherwise. OK trims the text, rejects an empty value, stores the pattern and clears
 * FrmCanceled. Cancel, or closing the form any other way, leaves FrmCanceled true, so the caller
 * should check it before reading FileFilter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FilesProcessor
{
	/// <summary>
	/// Summary description for Frm_FileFilter.
	/// </summary>
	public class Frm_FileFilter : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button BT_Cancel;
		private System.Windows.Forms.Button BT_OK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox TXT_FileFilter;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Starts true and is set true again on Load, so only a successful OK clears it.
		/// </summary>
		private bool _FrmCanceled=true;
		private string _FileFilter;
		/// <summary>
		/// Compared with EditModes.EDIT; any other value is treated as a new pattern.
		/// </summary>
		private short _EditMode;
		public Frm_FileFilter()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}
		public bool FrmCanceled
		{
			get{return _FrmCanceled;}
			set{_FrmCanceled=value;}
		}

		public short EditMode
		{
			get{return _EditMode;}
			set {_EditMode=value;}
		}

		public string FileFilter
		{
			get{ return _FileFilter; }
			set{ _FileFilter=value; }
		}

		private void Frm_FileFilter_Load(object sender, System.EventArgs e)
		{			
			// Resetting here means a reused instance does not keep an earlier OK result.
			_FrmCanceled=true;
			this.Text="File Processor System - File Name Pattern";
			if (this._EditMode==EditModes.EDIT){					
				TXT_FileFilter.Text = this._FileFilter;	
			}else{
				TXT_FileFilter.Text="*.*";
			}
		}

		private void BT_Cancel_Click(object sender, System.EventArgs e)
		{			
			this._FrmCanceled = true;
			this.Close();		
		}

		private void BT_OK_Click(object sender, System.EventArgs e)
		{
			// Trimming makes a whitespace-only entry count as empty; "  *.txt " is stored as
			// "*.txt".
			string s=TXT_FileFilter.Text.Trim();			
			if (s.Length==0){
				TXT_FileFilter.Focus();				
				System.Windows.Forms.MessageBox.Show("Invalid File Name Pattern","File Processor System",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);				
				return;
			}
			this._FileFilter=s;
			// This is the only place FrmCanceled becomes false.
			this._FrmCanceled=false;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_FileFilter));
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.BT_OK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.TXT_FileFilter = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BT_Cancel.Location = new System.Drawing.Point(147, 77);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(92, 28);
            this.BT_Cancel.TabIndex = 6;
            this.BT_Cancel.Text = "Cancel";
            this.BT_Cancel.UseVisualStyleBackColor = true;
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
            // 
            // BT_OK
            // 
            this.BT_OK.Location = new System.Drawing.Point(49, 77);
            this.BT_OK.Name = "BT_OK";
            this.BT_OK.Size = new System.Drawing.Size(92, 28);
            this.BT_OK.TabIndex = 5;
            this.BT_OK.Text = "OK";
            this.BT_OK.UseVisualStyleBackColor = true;
            this.BT_OK.Click += new System.EventHandler(this.BT_OK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "File Name Pattern";
            // 
            // TXT_FileFilter
            // 
            this.TXT_FileFilter.Location = new System.Drawing.Point(12, 37);
            this.TXT_FileFilter.MaxLength = 255;
            this.TXT_FileFilter.Name = "TXT_FileFilter";
            this.TXT_FileFilter.Size = new System.Drawing.Size(227, 20);
            this.TXT_FileFilter.TabIndex = 1;
            // 
            // Frm_FileFilter
            // 
            this.AcceptButton = this.BT_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BT_Cancel;
            this.ClientSize = new System.Drawing.Size(252, 117);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TXT_FileFilter);
            this.Controls.Add(this.BT_Cancel);
            this.Controls.Add(this.BT_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_FileFilter";
            this.Text = "Frm_FileFilter";
            this.Load += new System.EventHandler(this.Frm_FileFilter_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
