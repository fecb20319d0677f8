/*
 * A horizontal ruler built on Ruler. The constructor runs the designer setup and then fixes the
 * direction to horizontal, docks the ruler to the top edge of its container, and makes it 20
 * pixels high on a white background.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BizDraw.Controls
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.DesignTimeVisible(true)]
	/// <summary>
	/// Ruler control 
	/// </summary>
	public class HRuler : Ruler
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
	
		/// <summary>
		/// Initializes a new instance of the HRuler class.
		/// </summary>
		/// 		
		public HRuler()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			//set ruler direction
			this.Direction =RulerDirection.Horizontal;

			
			//set dock style
			this.Dock = System.Windows.Forms.DockStyle.Top;

			//set height
			this.Height =20;

			//set back color
			this.BackColor = System.Drawing.Color.White;
		}

		/// <summary> 
		/// Process Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a disposing call releases the designer container. The base Dispose always runs
			// afterwards so that the inherited ruler releases its own resources.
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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
		#endregion
	}
}
