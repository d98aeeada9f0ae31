/*
 * Shows one entry of a caller-supplied ListView in a read-only multiline text box, with Previous
 * and Next buttons stepping through the neighbouring entries. The form keeps a reference to that
 * list and a current index. Load shows the starting entry. Next and Previous move the index within
 * the list's bounds, select the item in the list and scroll to it, then show its text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FilesProcessor
{
	/// <summary>
	/// Summary description for FrmViewLog.
	/// </summary>
	public class FrmViewLog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button But_Prev;
		private System.Windows.Forms.Button But_Next;
		private System.Windows.Forms.Button But_OK;
		private System.Windows.Forms.TextBox TXT_LogText;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Only a reference is held, so each step reads the list's current items and selects them
		/// in the caller's own view.
		/// </summary>
		private System.Windows.Forms.ListView _LogListView;
		/// <summary>
		/// Index of the entry being shown; Next and Previous keep it between 0 and the last item.
		/// </summary>
		private int _Curitemindex;

		public FrmViewLog(System.Windows.Forms.ListView LView,int CurIndex)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this._LogListView=LView;
			this._Curitemindex=CurIndex;
		}

		private void FrmViewLog_Load(object sender, System.EventArgs e)
		{
			// CurIndex must already be a valid item index when the form loads.
			string s = this._LogListView.Items[this._Curitemindex].Text;
			// Each tab becomes a line break so every tab-separated field gets its own line, e.g.
			// "a\tb" shows as two lines.
			s=s.Replace("\t","\r\n");
			TXT_LogText.Text=s;
		}

		private void But_OK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void But_Next_Click(object sender, System.EventArgs e)
		{			
			// With 5 items the last index is 4, so Next does nothing there.
			if (this._Curitemindex>=this._LogListView.Items.Count-1){
				return;
			}
			this._Curitemindex+=1;				
			// Marks the new entry in the owning list as well, so the list follows the dialog.
			this._LogListView.Items[this._Curitemindex].Selected=true;
			this._LogListView.Items[this._Curitemindex].EnsureVisible();	
			string s = this._LogListView.Items[this._Curitemindex].Text;
			s=s.Replace("\t","\r\n");
			TXT_LogText.Text=s;
		}

		private void But_Prev_Click(object sender, System.EventArgs e)
		{
			// At the first item Previous does nothing.
			if (this._Curitemindex<=0){
				return;
			}
			this._Curitemindex-=1;				
			this._LogListView.Items[this._Curitemindex].Selected=true;
			this._LogListView.Items[this._Curitemindex].EnsureVisible();	
			string s = this._LogListView.Items[this._Curitemindex].Text;
			s=s.Replace("\t","\r\n");
			TXT_LogText.Text=s;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmViewLog));
            this.But_Prev = new System.Windows.Forms.Button();
            this.But_Next = new System.Windows.Forms.Button();
            this.But_OK = new System.Windows.Forms.Button();
            this.TXT_LogText = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // But_Prev
            // 
            this.But_Prev.Location = new System.Drawing.Point(12, 213);
            this.But_Prev.Name = "But_Prev";
            this.But_Prev.Size = new System.Drawing.Size(75, 23);
            this.But_Prev.TabIndex = 0;
            this.But_Prev.Text = "<< &Previous";
            this.But_Prev.UseVisualStyleBackColor = true;
            this.But_Prev.Click += new System.EventHandler(this.But_Prev_Click);
            // 
            // But_Next
            // 
            this.But_Next.Location = new System.Drawing.Point(93, 213);
            this.But_Next.Name = "But_Next";
            this.But_Next.Size = new System.Drawing.Size(75, 23);
            this.But_Next.TabIndex = 1;
            this.But_Next.Text = "&Next >>";
            this.But_Next.UseVisualStyleBackColor = true;
            this.But_Next.Click += new System.EventHandler(this.But_Next_Click);
            // 
            // But_OK
            // 
            this.But_OK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.But_OK.Location = new System.Drawing.Point(388, 213);
            this.But_OK.Name = "But_OK";
            this.But_OK.Size = new System.Drawing.Size(75, 23);
            this.But_OK.TabIndex = 2;
            this.But_OK.Text = "OK";
            this.But_OK.UseVisualStyleBackColor = true;
            this.But_OK.Click += new System.EventHandler(this.But_OK_Click);
            // 
            // TXT_LogText
            // 
            this.TXT_LogText.Location = new System.Drawing.Point(12, 12);
            this.TXT_LogText.Multiline = true;
            this.TXT_LogText.Name = "TXT_LogText";
            this.TXT_LogText.ReadOnly = true;
            this.TXT_LogText.Size = new System.Drawing.Size(451, 195);
            this.TXT_LogText.TabIndex = 3;
            // 
            // FrmViewLog
            // 
            this.AcceptButton = this.But_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.But_OK;
            this.ClientSize = new System.Drawing.Size(475, 243);
            this.Controls.Add(this.TXT_LogText);
            this.Controls.Add(this.But_OK);
            this.Controls.Add(this.But_Next);
            this.Controls.Add(this.But_Prev);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmViewLog";
            this.Text = "Log Details";
            this.Load += new System.EventHandler(this.FrmViewLog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

	}
}
