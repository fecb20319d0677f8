/*
 * A NumericUpDown holding a length in millimetres between -10000 and 10000, which converts to and
 * from screen pixels through Pixels at 90 pixels per 23.8125 mm. Both constructors apply the same
 * range and hook GotFocus so that the whole number text is selected on entry, ready to be typed
 * over.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BizDraw.Objects.Editors
{
    /// <summary>
    /// Summary for MMUpDown.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class MMUpDown : System.Windows.Forms.NumericUpDown
    {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public MMUpDown()
		{
			InitializeComponent();
            this.Maximum = 10000;
            Minimum = -10000;
            this.GotFocus += new EventHandler(MMUpDown_GotFocus);
        }

        private void MMUpDown_GotFocus(object sender, EventArgs e)
        {
            // The selection length comes from the text of Value, so for a Value of -12 all three
            // characters of "-12" are selected.
            this.Select(0, this.Value.ToString().Length);
        }

        public MMUpDown(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this); 

			InitializeComponent();
            this.Maximum = 10000;
            Minimum = -10000;
            this.GotFocus += new EventHandler(MMUpDown_GotFocus);
        }


		/// <summary>
		/// Property to set/get pixels
		/// </summary>
		public int Pixels
		{
			get
			{
				// The ratio is about 3.7795 pixels per millimetre, so a Value of 10 gives 37.795,
				// which Convert.ToInt32 rounds to 38.
				double multiplier = (double)90/(double)23.8125;
				decimal d = this.Value;
				int rtnVal = Convert.ToInt32((double)d*multiplier);
				return rtnVal;
			}
			set
			{
				double multiplier = (double)90/(double)23.8125;
                // The reverse divides by the same ratio, so 38 pixels becomes about 10.05. A pixel
                // count beyond about 37795 falls outside the range, and the Value setter throws.
                this.Value =  (decimal)(((double)value)/multiplier);
			}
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
