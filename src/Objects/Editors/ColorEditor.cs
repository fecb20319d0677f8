/*
 * Edits a colour as a hex code in a text box beside a swatch button that opens a colour dialog. By
 * default the code is 16-bit RGB565 (5 red, 6 green, 5 blue bits); with b24 set it is plain 24-bit
 * RGB. Typed text goes through Text into the validation parser, which rebuilds a Color before
 * ValueChanged is raised. The Color setter then re-derives the numeric code in InShowColor and
 * repaints the swatch. Picking from the
 * dialog sets Color first, then writes InShowColor back into the box as four or six hex digits.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BizDraw.Objects.Editors
{
	/// <summary>    Color editor with a hex text box and a color picker button.    </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
    public class ColorEditor : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Numeric code of the current colour, recomputed by the Color setter on every assignment.
		/// </summary>
		private int InShowColor;
		
		/// <summary>
		/// False selects the RGB565 code and true the 24-bit code, both in the Color setter and in
		/// the dialog output.
		/// </summary>
		public bool b24=false;

		private System.Windows.Forms.TextBox tbColor;
		private System.Windows.Forms.Button btChangeColor;
		private System.Windows.Forms.ColorDialog colorDialog1;
		
		[AttributeProvider(typeof(string))]
		[Bindable(true)]
		public string Text
		{
			get
			{
				return _text;
			}
			set
			{
				// Pushes the text into the box, parses it as hex so Color follows, then raises
				// ValueChanged; text that is not hex leaves Color unchanged.
				_text = value;
				tbColor.Text = _text;
				this.tbColor_Validating(null, null);
				OnValueChanged(this,EventArgs.Empty);
			}
		}
		private string _text;

		public Color Color
		{
			get
			{
				return _Color;
			}
			set
			{
				byte R, G, B;
				if (!b24)
				{
					R = (byte)(value.R & 0xF8);
					G = (byte)(value.G & 0xFC);
					B = (byte)(value.B & 0xF8);
					InShowColor = (byte)(R + (G >> 5));
					InShowColor = ((InShowColor << 8) + (byte)((G << 3) + (B >> 3))) & 0xFFFF;
				}
				else
				{
					R = value.R;
					G = value.G;
					B = value.B;
					InShowColor = (R << 16) + (G << 8) + B;
				}				
				this._Color = value;
				this.Refresh();
			}
		}
		private Color _Color;

		public event EventHandler ValueChanged;

		public virtual void OnValueChanged(Object Sender, EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(Sender, e);
		}
		/// <summary>        Required designer variable.        </summary>        
		private System.ComponentModel.IContainer components = null;

		public ColorEditor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Starting at black makes InShowColor 0; the text box is not filled here.
			this.Color = Color.Black;
			
		}

		/// <summary>        Clean up any resources being used.        </summary>        
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void btChangeColor_Click(object sender, EventArgs e)
		{
            // The global preview flag is cleared while the modal dialog is open and set back to
            // true after it closes, whichever button was pressed.
            Globel.bPreviewTopMost = false;
            // The dialog is seeded from the button's BackColor, not from Color.
            this.colorDialog1.Color = btChangeColor.BackColor;
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.Color = this.colorDialog1.Color;
                if (!this.b24)
                {
                    tbColor.Text = InShowColor.ToString("X4");
                }
                else
                {
                    tbColor.Text = InShowColor.ToString("X6");
                }
            }
            Globel.bPreviewTopMost = true;
		}

		private void tbColor_KeyPress(object sender, KeyPressEventArgs e)
		{
			tbColor.MaxLength = b24 ? 6 : 4;
			// Lets through hex digits in either case, space, backspace and period; every other key
			// is swallowed.
			if (((e.KeyChar>='0')&&(e.KeyChar<='9'))
				||((e.KeyChar>='A')&&(e.KeyChar<='F'))
				||((e.KeyChar>='a')&&(e.KeyChar<='f'))
				||(e.KeyChar==' ')||(e.KeyChar=='\b')||(e.KeyChar=='.')
				)
			{
				e.Handled = false;
				
			}	
			else
				e.Handled = true;				
		}

		private void btChangeColor_Paint(object sender, PaintEventArgs e)
		{
			SolidBrush mBrush=new SolidBrush(Color);
			Rectangle mRect=new Rectangle(this.btChangeColor.ClientRectangle.X,this.btChangeColor.ClientRectangle.Y,
										  this.btChangeColor.ClientRectangle.Width,this.btChangeColor.ClientRectangle.Height);
			// Fills the whole button with the colour, then draws white top and left edges and gray
			// bottom and right edges for a raised look.
			e.Graphics.FillRectangle(mBrush,mRect);
			Pen mPen=new Pen(Color,1.0f);
			mPen.Color = Color.White;
			//画边线
			e.Graphics.DrawLine(mPen,mRect.X,mRect.Y,mRect.X + mRect.Width,mRect.Y);
			e.Graphics.DrawLine(mPen,mRect.X,mRect.Y,mRect.X,mRect.Y + mRect.Height);
			mPen.Color = Color.Gray;
			e.Graphics.DrawLine(mPen,mRect.X + mRect.Width,mRect.Y + mRect.Height,mRect.X + mRect.Width,mRect.Y);
			e.Graphics.DrawLine(mPen,mRect.X + mRect.Width,mRect.Y + mRect.Height,mRect.X,mRect.Y + mRect.Height);

		}

		private void ColorEditor_Paint(object sender, PaintEventArgs e)
		{
		
		}

		private void tbColor_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
		    int a = 0; 
		    // Text that does not parse as hex, including empty text, changes nothing.
		    if (int.TryParse(this.tbColor.Text, System.Globalization.NumberStyles.HexNumber, null, out a)) 
		    { 
		        // Expands each RGB565 field to 8 bits by filling its low bits with ones when its
		        // top bit is set, otherwise clearing them. For 0xF800, red becomes 0xFF, while
		        // green ((0xF800<<5)>>8 cut to a byte) and blue are 0, giving 0xFF0000.
		        byte R = (byte)(a >> 8);
		        if ((byte)(R & 0x80) == 0)
		            R &= 0xF8;
		        else
		            R |= 0x7;
		        byte G = (byte)(a << 5 >> 8); 
		        if ((byte)(G & 0x80) == 0)
		            G &= 0xFC;
		        else
		            G |= 0x3;
		        byte B = (byte)(a << 3);
		        if ((byte)(B & 0x80) == 0)
		            B &= 0xF8;
		        else
		            B |= 0x7;
		        // The expanded 24-bit value is used in 16-bit mode; in 24-bit mode the parsed
		        // number is taken as is.
		        if (!b24) 
		        { 
		            InShowColor = (R << 16) + (G << 8) + B & 0xFFFFFF; 
		        } 
		        else 
		        { 
		            InShowColor = a; 
		        }
				// FromArgb(int) reads the top byte as alpha, so the outer call forces the colour
				// opaque. The Color setter then overwrites InShowColor with the code form again,
				// for example turning 0xFF0000 back into 0xF800.
				this.Color = Color.FromArgb(255, Color.FromArgb((int)this.InShowColor)); 
		    } 
		    else 
		    { 
		    }
		}

		private void tbColor_TextChanged(object sender, EventArgs e)
		{
			// Routes every edit through the Text setter, so typing raises ValueChanged and
			// reparses.
			Text=this.tbColor.Text;
		}

		private void ColorEditor_Load(object sender, EventArgs e)
		{
		}

		#region Component Designer generated code

		/// <summary>
		/// Typed input is capped at four characters (six in 24-bit mode, set on each key press) and
		/// forced to upper case.
		/// </summary>
		private void InitializeComponent()
		{
			this.tbColor = new System.Windows.Forms.TextBox();
			this.btChangeColor = new System.Windows.Forms.Button();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.SuspendLayout();
			// 
			// tbColor
			// 
			this.tbColor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tbColor.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.tbColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbColor.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tbColor.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.tbColor.Location = new System.Drawing.Point(0, 0);
			this.tbColor.MaxLength = 4;
			this.tbColor.Name = "tbColor";
			this.tbColor.Size = new System.Drawing.Size(60, 21);
			this.tbColor.TabIndex = 0;
			this.tbColor.TextChanged += new System.EventHandler(this.tbColor_TextChanged);
			this.tbColor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbColor_KeyPress);
			this.tbColor.Validating += new System.ComponentModel.CancelEventHandler(this.tbColor_Validating);
			// 
			// btChangeColor
			// 
			this.btChangeColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btChangeColor.Location = new System.Drawing.Point(60, -1);
			this.btChangeColor.Name = "btChangeColor";
			this.btChangeColor.Size = new System.Drawing.Size(20, 21);
			this.btChangeColor.TabIndex = 1;
			this.btChangeColor.Tag = "9999";
			this.btChangeColor.Paint += new System.Windows.Forms.PaintEventHandler(this.btChangeColor_Paint);
			this.btChangeColor.Click += new System.EventHandler(this.btChangeColor_Click);
			// 
			// ColorEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btChangeColor);
			this.Controls.Add(this.tbColor);
			this.Name = "ColorEditor";
			this.Size = new System.Drawing.Size(80, 24);
			this.Load += new System.EventHandler(this.ColorEditor_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ColorEditor_Paint);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}

}
