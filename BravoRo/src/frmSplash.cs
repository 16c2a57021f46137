/*
 * Shows a topmost, centred splash window with a status line, the running program's version and a
 * background picture and header that depend on the edition. On Load, the edition comes from
 * clsCommonLib.GetAppType and picks the picture and header; then the version label is filled from
 * the executing assembly. After that, only the status line changes. Double-clicking hides the form
 * instead of closing it, so it stays alive.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;



namespace BravoRo
{	//========================================================================================================================
	/// <summary>
	/// SetStatusInfo is implemented explicitly, so callers must hold the form as ISplashForm to
	/// update the status line.
	/// </summary>
	public class frmSplash : System.Windows.Forms.Form, ISplashForm
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Starts as "Loading..." from InitializeComponent and is the only label a caller can
		/// change after Load.
		/// </summary>
		private Label lbStatusInfo;
		private Label lblVersion;
		private Label lblHeaderText;

		//=====================================================================================================================
		public frmSplash()
		{	InitializeComponent(); 		}

		//=====================================================================================================================
		void ISplashForm.SetStatusInfo(string NewStatusInfo)
		{	lbStatusInfo.Text = NewStatusInfo;
		}


		//=====================================================================================================================
		private void frmSplash_Load(object sender, System.EventArgs e)
		{	System.Reflection.AssemblyName uAssembly = System.Reflection.Assembly.GetExecutingAssembly().GetName();
			LoadBackImage();
			// If the assembly has no version, the label shows just "V".
			lblVersion.Text = "V" + uAssembly.Version?.ToString();
		}

		//=====================================================================================================================
		private void LoadBackImage()
		{
			// GetAppType returns an int, so each case casts its eAppTypes member to int. Any value
			// that matches none of the three cases goes to default.
			switch (clsCommonLib.GetAppType())
			{
				case (int)eAppTypes.eZimmer:
					BackgroundImage = Properties.Resources.ZimmerSplash;
					// This is the same text InitializeComponent already set. Writing it again here
					// keeps each edition's picture and header set together in one place.
					lblHeaderText.Text = "מבית Nimbus Pay";
					break;

				case (int)eAppTypes.eZCredit:
					BackgroundImage = Properties.Resources.ZCreditSplashNew;
					// Clears the designer's default header, which would otherwise still show on
					// this edition.
					lblHeaderText.Text = "";
					break;

				case (int)eAppTypes.eEldanex:
					// Same picture and empty header as eZCredit.
					BackgroundImage = Properties.Resources.ZCreditSplashNew;
					lblHeaderText.Text = "";
					break;

				// Unknown app types fall back to the same picture and header as eZimmer.
				default:
					BackgroundImage = Properties.Resources.ZimmerSplash;
					lblHeaderText.Text = "מבית Nimbus Pay";
					break;
			}
		}

		//=====================================================================================================================
		private void frmSplash_DoubleClick(object sender, System.EventArgs e)
		{	Hide();
		}

		//=====================================================================================================================
		protected override void Dispose( bool disposing )
		{
			// components is never assigned in InitializeComponent, so it stays null; this check
			// keeps Dispose from throwing.
			if( disposing  &&  components != null  )
				  components.Dispose();
			base.Dispose( disposing );
		}

		//=====================================================================================================================
		private void InitializeComponent()
		{
			lbStatusInfo = new Label();
			lblVersion = new Label();
			lblHeaderText = new Label();
			SuspendLayout();
			// 
			// lbStatusInfo
			// 
			lbStatusInfo.AutoSize = true;
			lbStatusInfo.BackColor = Color.Transparent;
			lbStatusInfo.Location = new Point(5, 264);
			lbStatusInfo.Name = "lbStatusInfo";
			lbStatusInfo.Size = new Size(54, 13);
			lbStatusInfo.TabIndex = 0;
			lbStatusInfo.Text = "Loading...";
			// 
			// lblVersion
			// 
			lblVersion.AutoSize = true;
			lblVersion.BackColor = Color.Transparent;
			lblVersion.Location = new Point(408, 264);
			lblVersion.Name = "lblVersion";
			lblVersion.Size = new Size(47, 13);
			lblVersion.TabIndex = 2;
			lblVersion.Text = "V1.0.0.0";
			// 
			// lblHeaderText
			// 
			lblHeaderText.AutoSize = true;
			lblHeaderText.BackColor = Color.Transparent;
			lblHeaderText.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(177)));
			lblHeaderText.ForeColor = SystemColors.ControlDarkDark;
			lblHeaderText.Location = new Point(109, 179);
			lblHeaderText.Name = "lblHeaderText";
			lblHeaderText.RightToLeft = RightToLeft.Yes;
			lblHeaderText.Size = new Size(129, 22);
			lblHeaderText.TabIndex = 3;
			lblHeaderText.Text = "מבית Nimbus Pay";
			// 
			// frmSplash
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackgroundImage = Properties.Resources.ZimmerSplash;
			ClientSize = new Size(457, 280);
			ControlBox = false;
			Controls.Add(lblHeaderText);
			Controls.Add(lblVersion);
			Controls.Add(lbStatusInfo);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Name = "frmSplash";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			TopMost = true;
			Load += new System.EventHandler(frmSplash_Load);
			DoubleClick += new System.EventHandler(frmSplash_DoubleClick);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
