using System;
using System.Windows.Forms;

namespace jisuanqi
{
	/// <summary>
	/// Form2 关于窗体
	/// </summary>
	public class Form2 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblName;//程序名称
		private System.ComponentModel.Container components = null;

		public Form2()
		{
			//
			// Windows Form设计器需要该调用
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true; the finalizer path
			// passes false and must not touch other objects.
			if( disposing )
			{
				// components is never assigned here, so it stays null.
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(12, 24);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(200, 23);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "计算器";
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Form2
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(224, 71);
			this.Controls.Add(this.lblName);
			this.Name = "Form2";
			this.Text = "关于";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
