/*
 * A NumericUpDown for choosing a pen width as a whole number from 1 to 20, starting at 1. Both
 * constructors run the designer setup and then apply these limits, and the container overload also
 * registers the control with its container so that it is disposed along with it.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace BizDraw.Objects.Editors
{
    /// <summary>
    /// Summary for PenWidthEditor.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class PenWidthEditor : System.Windows.Forms.NumericUpDown
    {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public PenWidthEditor()
		{
			InitializeComponent();
			this.Defaults();
		}
		public PenWidthEditor(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this); 

			InitializeComponent();
			this.Defaults();
		}

		/// <summary>
		/// Value is set last, once the 1 to 20 range is in place, because NumericUpDown rejects a
		/// Value outside Minimum and Maximum.
		/// </summary>
		private void Defaults()
		{
			Increment = 1;
			Minimum = 1;

            this.Maximum = 20;
            this.Value = 1;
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
	}
}
