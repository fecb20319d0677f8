/*
 * Models a popup-menu touch control for the panel designer. It holds the variable address, the
 * write mode, the menu image, two touch-area corners and the menu's display position. Binary
 * serialization saves and restores these settings under named keys, CreatFromStream and GetByte
 * convert to and from a fixed-layout big-endian record, and Clone copies a control. Points are
 * kept both as Cpoint values and as "x,y" strings, and the string setters parse into the points,
 * so every path that changes the points rebuilds the strings afterwards. Tp_Code and FEorFD set
 * each other and always end up agreeing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;


namespace BizDraw.ConfigInput
{
	[Serializable]
	public class PopMenu: InputBase
	{
		/// <summary>
		/// Scratch rectangle used only by PositionChange to hold rounded scaled coordinates; its
		/// 10x10 size is never read.
		/// </summary>
		private Rectangle fRect;
		private string _VarStrPoint;
				
		/// <summary>
		/// Backing value of VP_Mode; writing this field directly skips the DataLen update that the
		/// property performs.
		/// </summary>
		public byte FVP_Mode;

	    private short _Pic_Menu;
	    private Cpoint _Area_Menu_Start;	
		private string _Area_KB_SPositon;
		
		private Cpoint _Area_Menu_End;

		private string _Area_KB_EPositon;
		
		private ushort _Menu_Position_X;
		
		private ushort _Menu_Position_Y;
		private string _DisPosition;
		private ushort _Tp_Code = 0xFE01;
		private bool _FEorFD = true;
		
	    public override string Desc
		{
			get
			{
				// Only the empty string selects the default label; a null Var_Name is returned as
				// null.
				if(this.Var_Name=="")
				return "Popup menu";
				else
				return this.Var_Name;
			}
			
		}
		
		/// <summary>
		/// Reused by PositionChange to build both scaled corners before each is assigned.
		/// </summary>
		private Cpoint Cp=new Cpoint();
		/// <summary>
		/// GetByte writes this value at record offsets 16 and 32; CreatFromStream does not read
		/// those offsets back.
		/// </summary>
		public byte ConstByte =0xFE;	
		private byte[] bbt = new byte[48];
    
		/// <summary>
		/// Setting FEorFD to true also sets Tp_Code to 0xFE01. The "0,0" strings set both corner
		/// points and the menu position through their parsing setters. Any exception is swallowed,
		/// which leaves later fields at their defaults.
		/// </summary>
		public PopMenu()
		{
			 try
            {
                
                this.Pic_Menu = -1; //Pop up Image 
                this.Layer_Gama = 0;
                this.FEorFD = true;
                this.Area_KB_SPositon = "0,0";
                this.Area_KB_EPositon = "0,0";
				this.DisPositon = "0,0";
				this.FTDesc="1. Create buttons in particular position on designated image ID to write value in designated VP address \r\n2. The return value will be written into designated VP address directly as per VAR Type.\r\n0x00: Write designated keycode (2 bytes) into VP address (INT)\r\n0x01: Write low byte  value of keycode into high byte in VP address\r\n0x02: Write low byte  value of keycode into low byte in VP address\r\n3. Effective keycode range : 0x0000 – 0x00FF, 0x00FF is <cancel> and the value will not be sent via serial port or written in VP address";
            }
           
            catch
            {
            }
		}

	    private string _FTDesc;
        public string FTDesc
        {
            get { return _FTDesc; }
            set { this._FTDesc = value; }
        }
		
	    private Byte _Layer_Gama;
        public Byte Layer_Gama
        {
            get { return _Layer_Gama; }
            set { this._Layer_Gama = value; }
        }
		
		public override InputBase New()
		{
			return new PopMenu();
		}
		
		/// <summary>
		/// Rescales the stored positions for a new display size, rounding each product to the
		/// nearest integer by adding 0.5 before truncation; for example, X 100 with xZoom 1.5 gives
		/// 150.5 and so 150, while X 101 gives 152. The corners pass through fRect and Cp, and the
		/// string forms are rebuilt at the end so they match the new values.
		/// </summary>
		public void PositionChange(float xZoom,float yZoom)
		{
			Menu_Position_X=(ushort)(this.Menu_Position_X*xZoom + 0.5);
			Menu_Position_Y=(ushort)(this.Menu_Position_Y*yZoom + 0.5);
			
			fRect=new Rectangle((int)(this.Area_Menu_Start.X*xZoom+0.5),(int)(this.Area_Menu_Start.Y*yZoom+0.5),10,10);
            Cp.X=(ushort)(fRect.X);
            Cp.Y=(ushort)(fRect.Y);
            Area_Menu_Start=Cp;
			
            fRect=new Rectangle((int)(this.Area_Menu_End.X*xZoom+0.5),(int)(this.Area_Menu_End.Y*yZoom+0.5),10,10);
            Cp.X=(ushort)(fRect.X);
            Cp.Y=(ushort)(fRect.Y);
            Area_Menu_End=Cp;
			
			// The setters reparse these strings and assign the same points again, so this order
			// does not change the result.
			this.Area_KB_SPositon=Area_Menu_Start.X.ToString()+","+Area_Menu_Start.Y.ToString();
			this.Area_KB_EPositon=Area_Menu_End.X.ToString()+","+Area_Menu_End.Y.ToString();
			this.DisPositon=Menu_Position_X.ToString()+","+Menu_Position_Y.ToString();
		}

		/// <summary>
		/// Restores the control from a binary-serialization stream; the base constructor restores
		/// the shared fields first.
		/// </summary>
		public PopMenu(SerializationInfo info,StreamingContext context)
		: base(info,context)
		{
	        
			try
			{
				Var_Point=info.GetUInt16("Var_Point");
				VP_Mode=info.GetByte("VP_Mode");
				Pic_Menu=info.GetInt16("Pic_Menu");
				Area_Menu_Start=(Cpoint)info.GetValue("Area_Menu_Start",typeof(Cpoint));
				Area_Menu_End=(Cpoint)info.GetValue("Area_Menu_End",typeof(Cpoint));
				Menu_Position_X=info.GetUInt16("Menu_Position_X");
				Menu_Position_Y=info.GetUInt16("Menu_Position_Y");
				
				// Deriving the string forms from the restored numbers keeps both representations
				// in step, since each setter reparses its string into the same values.
				VarStrPoint=Var_Point.ToString("X4");
				
				Area_KB_SPositon=Area_Menu_Start.X.ToString()+","+Area_Menu_Start.Y.ToString();
				Area_KB_EPositon=Area_Menu_End.X.ToString()+","+Area_Menu_End.Y.ToString();
				
				DisPositon=Menu_Position_X.ToString()+","+Menu_Position_Y.ToString();

                // If any of these three keys is absent, the rest of this block is skipped and
                // those fields keep their defaults, while the fields restored above stay intact.
                try
                {

                    FEorFD = (bool)info.GetValue("FEorFD", typeof(bool));
                
                    FTDesc = (string)info.GetValue("FTDesc", typeof(string));
                    
                    Layer_Gama = info.GetByte("Layer_Gama");

                }
                catch
                {
                }

                // The help text is always replaced by the fixed text here, whatever value was
                // restored above.
                this.FTDesc = "1. Create buttons in particular position on designated image ID to write value in designated VP address \r\n2. The return value will be written into designated VP address directly as per VAR Type.\r\n0x00: Write designated keycode (2 bytes) into VP address (INT)\r\n0x01: Write low byte  value of keycode into high byte in VP address\r\n0x02: Write low byte  value of keycode into low byte in VP address\r\n3. Effective keycode range : 0x0000 – 0x00FF, 0x00FF is <cancel> and the value will not be sent via serial port or written in VP address";
			}
            catch
            {
 
            }
		}
		
		/// <summary>
		/// Builds the listing row: image ID, the address as 0x plus four hex digits, the type label
		/// and the name. A null name is first stored as empty.
		/// </summary>
		public override string[] GetPoint()
		{
            if (this.Var_Name == null) this.Var_Name = "";
		    return new string[]{this.Pic_Id.ToString(),"0x"+this.Var_Point.ToString("X4"),"Popup menu",this.Var_Name};
		}
		
		/// <summary>
		/// Saves under the key names that the deserialization constructor reads; the base writes
		/// its own fields first.
		/// </summary>
		public override void GetObjectData(SerializationInfo info,StreamingContext context)
		{
			base.GetObjectData(info,context);
			info.AddValue("Var_Point",Var_Point);
			info.AddValue("VP_Mode",VP_Mode);
			info.AddValue("Pic_Menu",Pic_Menu);
			info.AddValue("Area_Menu_Start",Area_Menu_Start);
			info.AddValue("Area_Menu_End",Area_Menu_End);
			info.AddValue("Menu_Position_X",Menu_Position_X);
			info.AddValue("Menu_Position_Y",Menu_Position_Y);

            info.AddValue("FEorFD", this.FEorFD);
            info.AddValue("FTDesc", this.FTDesc);
            info.AddValue("Layer_Gama", Layer_Gama);
		}

		
		
		
		
		private ushort _Var_Point;
        public ushort Var_Point {
            get { return _Var_Point; }
            set { this._Var_Point = value; }
        }
		
		/// <summary>
		/// Keeps the text as given and updates Var_Point only when the text parses as hexadecimal.
		/// "1A2B" gives 0x1A2B, while text with a 0x prefix or non-hex characters fails and leaves
		/// Var_Point unchanged.
		/// </summary>
		public override string VarStrPoint
		{

				get
				{		
					return _VarStrPoint;
				}
				set
				{
					_VarStrPoint=value;
					UInt16 res=0;
					 if(UInt16.TryParse(_VarStrPoint,System.Globalization.NumberStyles.HexNumber,null,out res))
                        {
					   this.Var_Point=res;
                        }


				}
		}
		
	    /// <summary>
	    /// Both the getter and the setter recompute DataLen, the count of bytes written: mode 0
	    /// selects 2 and any other mode selects 1. Reading the property therefore also updates
	    /// DataLen.
	    /// </summary>
	    public byte VP_Mode
	    {
	        get
		    {
				this.DataLen=0;
				if(FVP_Mode==0)
				{
				  this.DataLen=2;
				}
				else if(FVP_Mode>0)
				{
				  this.DataLen=1;
				}
		        return FVP_Mode;
		    }
		    set
		    {
				this.FVP_Mode=value;
				if(value==0)
				{
				  this.DataLen=2;
				}
				else if(value >0)
				{
				  this.DataLen=1;
				}
				else 
				  this.DataLen=0;
		    }
	    }

        public short Pic_Menu
        {
            get { return _Pic_Menu; }
            set { this._Pic_Menu = value; }
        }

		public Cpoint Area_Menu_Start
		{
			get{return _Area_Menu_Start;}
			set{_Area_Menu_Start=value;}
		}
		
		/// <summary>
		/// Parses "x,y" with int.Parse and moves the result into Area_Menu_Start. Fewer than two
		/// parts or non-numeric text throws, and values outside 0 to 65535 wrap on the ushort cast,
		/// so -1 becomes 65535.
		/// </summary>
		public string Area_KB_SPositon
	    {
	        get
		    {
		        return _Area_KB_SPositon;
		    }
		    set
		    {
		        _Area_KB_SPositon = value;
                string[] s = _Area_KB_SPositon.Split(',');
                int start_x = int.Parse(s[0]);
                int start_y = int.Parse(s[1]);
                Cpoint Point;
                Point.X = (ushort)start_x;
                Point.Y = (ushort)start_y;
		        this.Area_Menu_Start=Point;
		    }
	    }

	    /// <summary>
	    /// Same parsing as Area_KB_SPositon, feeding Area_Menu_End.
	    /// </summary>
	    public string Area_KB_EPositon
	    {
	        get
		    {
		        return _Area_KB_EPositon;
		    }
		    set
		    {
		        _Area_KB_EPositon = value;
                string[] s = _Area_KB_EPositon.Split(',');
                int End_x = int.Parse(s[0]);
                int End_y = int.Parse(s[1]);
                Cpoint Point;
                Point.X = (ushort)End_x;
                Point.Y = (ushort)End_y;
		        this.Area_Menu_End=Point;
		    }
	    }
		
		public Cpoint Area_Menu_End
		{
			get{return _Area_Menu_End;}
			set{_Area_Menu_End=value;}
		}
		
        public ushort Menu_Position_X {
            get { return _Menu_Position_X; }
            set { this._Menu_Position_X = value; }
        }
		
        public ushort Menu_Position_Y {
            get { return _Menu_Position_Y; }
            set { this._Menu_Position_Y = value; }
        }

        /// <summary>
        /// Same "x,y" parsing, writing the two values to Menu_Position_X and Menu_Position_Y.
        /// </summary>
        public string DisPositon
	    {
	        get
		    {
		        return _DisPosition;
		    }
		    set
		    {
		        _DisPosition= value;
                string[] s = _DisPosition.Split(',');
                int start_x = int.Parse(s[0]);
                int start_y = int.Parse(s[1]);
				this.Menu_Position_X=(ushort)start_x;
		        this.Menu_Position_Y=(ushort)start_y;		        
		    }
	    }
			

        /// <summary>
        /// The setter acts only when the value changes, which ends the mutual calls with FEorFD.
        /// Setting 0xFE01 makes FEorFD true; any other value makes FEorFD false, which rewrites the
        /// code to 0xFD01. For example, setting 0x1234 first stores 0x1234, then FEorFD false sets
        /// 0xFD01, and the nested FEorFD call sets 0xFD01 again and stops because the value is
        /// unchanged.
        /// </summary>
        public override ushort Tp_Code
        {
            get
            {
                return _Tp_Code;
            }
            set
            {
                if (_Tp_Code != value)
                {
                    this._Tp_Code = value;
                    if (this._Tp_Code == 0xFE01)
                    {
                        this.FEorFD = true;
                    }
                    else
                        this.FEorFD = false;

                }
            }
        }
		
	    /// <summary>
	    /// Chooses between 0xFE01 and 0xFD01 for Tp_Code; the constructor and Clone fix the control
	    /// code by assigning this property.
	    /// </summary>
	    public bool FEorFD
	    {
	        get
		    {
		        return _FEorFD;
		    }
		    set
		    {
		        _FEorFD = value;
		        if (_FEorFD)
                {
					this.Tp_Code = 0xFE01;
                }
                else
					this.Tp_Code = 0xFD01;
		    }
	    }
		
		/// <summary>
		/// Returns the 48-byte buffer owned by this instance.
		/// </summary>
		public override byte[] TargetBytes
		{
			get{return bbt;}
		}
		
	    /// <summary>
	    /// Reads the big-endian fields of a record at fixed offsets after the base reads the shared
	    /// part; the buffer must hold at least 36 bytes.
	    /// </summary>
	    public override void CreatFromStream(byte[] breader)
		{
			base.CreatFromStream(breader);
			Tp_Code = (ushort)((breader[14] << 8) + breader[15]);
			Var_Point=(ushort)((breader[17] << 8) + breader[18]);
			VP_Mode=(byte)breader[19];
			
			// Pic_Menu is signed, so bytes FF FF read back as -1, the value the constructor uses
			// by default.
			Pic_Menu = (short)((breader[20] << 8) + breader[21]);
	        
				    
			ushort Area_Start_X=(ushort)((breader[22]<<8)+breader[23]);
	        ushort Area_Start_Y=(ushort)((breader[24]<<8)+breader[25]);
	        Cpoint AST;
	        AST.X=Area_Start_X;
	        AST.Y=Area_Start_Y;
	        Area_Menu_Start=AST;
	        
	        ushort Area_Start_End=(ushort)((breader[26]<<8)+breader[27]);
	        ushort Area_End_End=(ushort)((breader[28]<<8)+breader[29]);
	        Cpoint AST_End;
	        AST_End.X=Area_Start_End;
	        AST_End.Y=Area_End_End;
	        Area_Menu_End=AST_End;

			Menu_Position_X=(ushort)((breader[30]<<8)+breader[31]);
			// Offset 32 holds ConstByte in the record, so the Y position follows at offsets 33 and
			// 34.
			Menu_Position_Y=(ushort)((breader[33]<<8)+breader[34]);
            // Converts the stored 0 to 255 level back to 0 to 100, rounding to the nearest value;
            // 127 gives (12700 + 127) / 255 = 50.
            Layer_Gama = (byte)((100 * breader[35] + 127) / 255);

			VarStrPoint=Var_Point.ToString("X4");
				
			Area_KB_SPositon=Area_Menu_Start.X.ToString()+","+Area_Menu_Start.Y.ToString();
			Area_KB_EPositon=Area_Menu_End.X.ToString()+","+Area_Menu_End.Y.ToString();
				
			DisPositon=Menu_Position_X.ToString()+","+Menu_Position_Y.ToString();
			
			if(Tp_Code==0xFE01) this.FEorFD=true;
			else this.FEorFD=false;

		    // An empty name is replaced by the default label, so the control shows a name after
		    // loading.
		    this.Var_Name = this.Desc;
		}
		
		
	    /// <summary>
	    /// Fills the type-specific part of the base record, writing 16-bit values high byte first;
	    /// the array returned by base.GetByte must be at least 48 bytes long.
	    /// </summary>
	    public override byte[] GetByte()
		{
			byte[] b = base.GetByte();
			b[16] = ConstByte;
			b[17] = (byte)(this.Var_Point >> 8);
			b[18] = (byte)(this.Var_Point);
			b[19] = VP_Mode;
			
			b[20] = (byte)((int)this.Pic_Menu >> 8);
			b[21] = (byte)this.Pic_Menu;
			b[22] = (byte)(Area_Menu_Start.X >> 8);
			b[23] = (byte)(Area_Menu_Start.X);
			b[24] = (byte)(Area_Menu_Start.Y >> 8);
			b[25] = (byte)(Area_Menu_Start.Y);
			
			// The end corner is clamped to the panel: a coordinate at or beyond Globel.Width or
			// Globel.Height is written as the last pixel, so with a width of 800 an X of 900 is
			// written as 799. The start corner is written unchanged.
			ushort ustar=(ushort)((int)Globel.Width-1);
			ushort vstar=(ushort)((int)Globel.Height-1);
			if(Area_Menu_End.X<Globel.Width)
			ustar=Area_Menu_End.X;
			if(Area_Menu_End.Y<Globel.Height)
			vstar=Area_Menu_End.Y;

            b[26] = (byte)(ustar>> 8);
            b[27] = (byte)(ustar);
            b[28] = (byte)(vstar >> 8);
            b[29] = (byte)(vstar);
			
			// The menu position is clamped to the panel in the same way.
			ustar=(ushort)((int)Globel.Width-1);
			vstar=(ushort)((int)Globel.Height-1);
			if(Menu_Position_X<Globel.Width)
			   ustar=Menu_Position_X;
			if(Menu_Position_Y<Globel.Height)
			   vstar=Menu_Position_Y;
			b[30] = (byte)(ustar >> 8);
			b[31] = (byte)(ustar);

			b[32] = ConstByte;

			b[33] = (byte)(vstar >> 8);
			b[34] = (byte)(vstar);
			// Scales the 0 to 100 level to 0 to 255 with integer division: 50 gives 12750 / 100 =
			// 127.
			b[35] = (byte)((int)Layer_Gama * 255 / 100);
			// The remaining bytes up to offset 47 are written as zero.
			b[36] = 0;
			b[37] = 0;
			b[38] = 0;
            b[39] = 0;
            b[40] = 0;
            b[41] = 0;
            b[42] = 0;
            b[43] = 0;

			b[44] = 0;
			b[45] = 0;
			b[46] = 0;
			b[47] = 0;
		    return b;
		}

	    /// <summary>
	    /// Copies the settings into a fresh PopMenu. The string forms are rebuilt from the copied
	    /// numbers, and FEorFD is assigned last so the copy's Tp_Code follows it.
	    /// </summary>
	    public override InputBase Clone()
		{

			PopMenu pm = new PopMenu();
			
			pm.Area_Menu_End=this.Area_Menu_End;
			pm.Area_Menu_Start=this.Area_Menu_Start;
			pm.AreaEnd=AreaEnd;
			pm.AreaStart=AreaStart;
			pm.Menu_Position_X=Menu_Position_X;
			pm.Menu_Position_Y=Menu_Position_Y;
			pm.Pic_Id=Pic_Id;
			pm.Pic_Menu=Pic_Menu;
			pm.Pic_Next=Pic_Next;
			pm.Pic_On=Pic_On;
			pm.Var_Point=Var_Point;
			pm.VP_Mode=VP_Mode;
			pm.VarStrPoint = Var_Point.ToString("X4");
			
			pm.Area_KB_SPositon=Area_Menu_Start.X.ToString()+","+Area_Menu_Start.Y.ToString();
			pm.Area_KB_EPositon=Area_Menu_End.X.ToString()+","+Area_Menu_End.Y.ToString();
			pm.DisPositon=Menu_Position_X.ToString()+","+Menu_Position_Y.ToString();
            pm.Keying = this.Keying;
            pm.KeyCode = this.KeyCode;
            pm.IVRing = this.IVRing;
            pm.IVRCode = this.IVRCode;
            pm.IVRLen = this.IVRLen;

            pm.Layer_Gama = this.Layer_Gama;
            pm.FEorFD = this.FEorFD;
			return pm;
		}
		
		/// <summary>
		/// Same copy as Clone, except that VarAdder replaces the address text. If VarAdder is not
		/// valid hex, VarStrPoint holds VarAdder while Var_Point keeps the copied address.
		/// </summary>
		public override InputBase Clone(string VarAdder)
		{

			PopMenu pm = new PopMenu();
			
			pm.Area_Menu_End=this.Area_Menu_End;
			pm.Area_Menu_Start=this.Area_Menu_Start;
			pm.AreaEnd=AreaEnd;
			pm.AreaStart=AreaStart;
			pm.Menu_Position_X=Menu_Position_X;
			pm.Menu_Position_Y=Menu_Position_Y;
			pm.Pic_Id=Pic_Id;
			pm.Pic_Menu=Pic_Menu;
			pm.Pic_Next=Pic_Next;
			pm.Pic_On=Pic_On;
			pm.Var_Point=Var_Point;
			pm.VP_Mode=VP_Mode;
			pm.VarStrPoint=Var_Point.ToString("X4");
			
			pm.Area_KB_SPositon=Area_Menu_Start.X.ToString()+","+Area_Menu_Start.Y.ToString();
			pm.Area_KB_EPositon=Area_Menu_End.X.ToString()+","+Area_Menu_End.Y.ToString();
			pm.DisPositon=Menu_Position_X.ToString()+","+Menu_Position_Y.ToString();
			pm.VarStrPoint=VarAdder;
            pm.Keying = this.Keying;
            pm.KeyCode = this.KeyCode;
            pm.IVRing = this.IVRing;
            pm.IVRCode = this.IVRCode;
            pm.IVRLen = this.IVRLen;

            pm.Layer_Gama = this.Layer_Gama;
            pm.FEorFD = this.FEorFD;
			return pm;
		}
		
	}
}
