/*
 * Models an increment/decrement touch control. It holds the variable address, the write mode, the
 * adjusting mode, the step size, the lower and upper bounds, and the key and return modes.
 * Settings move through binary serialization, through CreatFromStream and GetByte against a
 * 32-byte big-endian record, and through Clone. As in the popup control, Tp_Code and FEorFD set
 * each other, here choosing between 0xFE02 and 0xFD02, and VarStrPoint keeps the address as hex
 * text alongside Var_Point.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace BizDraw.ConfigInput
{
	[Serializable]
	public class IncManager: InputBase
	{
		private string _VarStrPoint;		
		/// <summary>
		/// Backing value of VP_Mode; writing it directly skips the DataLen update.
		/// </summary>
		public byte FVP_Mode;

		private ushort _Tp_Code = 0xFE02;
		private bool _FEorFD = true;
				
		public override string Desc
		{
		get
			{
				// Only an empty name selects the default label; a null name is returned as is.
				if(this.Var_Name=="" )
				    return "Incremental Adjustment";
            	else
				  return this.Var_Name;
			}
			
		}
		/// <summary>
		/// GetByte writes this value at offset 16, and it is not read back.
		/// </summary>
		public byte ConstByte =0xFE;
		
		/// <summary>
		/// Setting FEorFD to true also sets Tp_Code to 0xFE02.
		/// </summary>
		public IncManager()
		{
			this.FEorFD=true;
			FTDesc="1.Adjusting mode: 0x00: - - <minus>, 0x01-0xFF: ++<plus>\r\n2.Set step size and bound  limits according to adjusting mode.\r\n Note: Hold the button to minus / plus continuously. ";
		}
		
		private string _FTDesc;
        public string FTDesc
        {
            get { return _FTDesc; }
            set { this._FTDesc = value; }
        }

        public override InputBase New()
		{
			return new IncManager();
		}
		
		/// <summary>
		/// Restores the fields in order inside one try block, so if a key is missing, every field
		/// after it keeps its default. The help text is then always set to the fixed text.
		/// </summary>
		public IncManager(SerializationInfo info,StreamingContext context)
		: base(info,context)
		{
			try
			{
				Var_Point=info.GetUInt16("Var_Point");
				VP_Mode=info.GetByte("VP_Mode");
				Adj_Mode=info.GetByte("Adj_Mode");
				Return_Mode=info.GetByte("Return_Mode");
				Adj_Step=info.GetUInt16("Adj_Step");
				V_Min=info.GetInt16("V_Min");
				V_Max=info.GetInt16("V_Max");
				Key_Mode=info.GetByte("Key_Mode");
				VarStrPoint=Var_Point.ToString("X4");

                this.FEorFD = (bool)info.GetValue("FEorFD", typeof(bool));  
			}
			catch
			{
			}
			FTDesc="1.Adjusting mode: 0x00: - - <minus>, 0x01-0xFF: ++<plus>\r\n2.Set step size and bound  limits according to adjusting mode.\r\n Note: Hold the button to minus / plus continuously. ";

		}
		
		public override string[] GetPoint()
		{
            if (this.Var_Name == null) this.Var_Name = "";
		
			return new string[]{this.Pic_Id.ToString(),"0x"+this.Var_Point.ToString("X4"),"Incremental Adjustment",this.Var_Name};
			
		}
		
		/// <summary>
		/// Saves the keys that the deserialization constructor reads; any exception from the last
		/// three is swallowed.
		/// </summary>
		public override void GetObjectData(SerializationInfo info,StreamingContext context)
		{
			base.GetObjectData(info,context);
			
			info.AddValue("VP_Mode",VP_Mode);
			info.AddValue("Adj_Mode",Adj_Mode);
			info.AddValue("Return_Mode",Return_Mode);
			info.AddValue("Adj_Step",Adj_Step);
			info.AddValue("V_Min",V_Min);
			info.AddValue("V_Max",V_Max);
            try
			{
                info.AddValue("Var_Point", Var_Point);
			    info.AddValue("Key_Mode",Key_Mode);
		        info.AddValue("FEorFD", FEorFD);
			}
            catch
            {
            }
		}
		
		private ushort _Var_Point;
        public ushort Var_Point
        {
            get { return _Var_Point; }
            set { this._Var_Point = value; }
        }
        public byte Adj_Mode {
            get { return _Adj_Mode; }
            set { this._Adj_Mode = value; }
        }
        public byte Key_Mode {
            get { return _Key_Mode; }
            set { this._Key_Mode = value; }
        }
        public byte Return_Mode {
            get { return _Return_Mode; }
            set { this._Return_Mode = value; }
        }
        public ushort Adj_Step {
            get { return _Adj_Step; }
            set { this._Adj_Step = value; }
        }
        public short V_Min {
            get { return _V_Min; }
            set { this._V_Min = value; }
        }
        public short V_Max {
            get { return _V_Max; }
            set { this._V_Max = value; }
        }       
		
		/// <summary>
		/// Updates Var_Point only when the text parses as hexadecimal without a 0x prefix;
		/// otherwise the text is kept and Var_Point is unchanged.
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
	        /// Both accessors set DataLen: 2 for mode 0 and 1 for any other mode.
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
				else if(FVP_Mode >0)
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
        
        /// <summary>
        /// Acts only on a change, which ends the mutual calls with FEorFD; any value other than
        /// 0xFE02 ends up stored as 0xFD02.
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
                    if (this._Tp_Code == 0xFE02)
                    {
                        this.FEorFD = true;
                    }
                    else
                        this.FEorFD = false;

                }
            }
        }
		
        public bool FEorFD {
            get { return _FEorFD; }
            set { 
				this ._FEorFD= value;
				if(_FEorFD)
					this.Tp_Code=0xFE02;
				else
					this.Tp_Code=0xFD02;
				}
        }
		 
		/// <summary>
		/// Buffer returned by TargetBytes, sized for the 32-byte record.
		/// </summary>
		private byte[] bbt = new byte[32];
		public override byte[] TargetBytes
		{
			get{return bbt;}
		}

        private Byte _Adj_Mode;
        private Byte _Key_Mode;
        private Byte _Return_Mode;
        private ushort _Adj_Step;
        private short _V_Min;
        private short _V_Max;
		
		/// <summary>
		/// Reads big-endian fields at fixed offsets after the base reads its part. V_Min and V_Max
		/// are signed, so bytes FF FB read as -5. An empty name is replaced by the default label.
		/// </summary>
		public override void CreatFromStream(byte[] breader)
		{
			base.CreatFromStream(breader);
		   
			Tp_Code = (ushort)((breader[14]<<8)+breader[15]);
			Var_Point=(ushort)((breader[17]<<8)+breader[18]);
			VP_Mode=(byte)breader[19];
            Adj_Mode = (byte)breader[20];
            Return_Mode = (byte)breader[21];
            Adj_Step=(ushort)((breader[22]<<8)+breader[23]);
            V_Min=(short)((breader[24]<<8)+breader[25]);
            V_Max=(short)((breader[26]<<8)+breader[27]);
            Key_Mode = (byte)breader[28];
            Var_Name = this.Desc;
			VarStrPoint=Var_Point.ToString("X4");
		
		    
		}
		
		
		
		/// <summary>
		/// Writes each 16-bit value high byte first. Shifting a negative short keeps its sign bits,
		/// so a V_Min of -5 (0xFFFB) gives FF then FB, which CreatFromStream reads back as -5. The
		/// base array must be at least 32 bytes long.
		/// </summary>
		public override byte[] GetByte()
		{
			byte[] b = base.GetByte();
			b[16]=ConstByte;
			b[17]=(byte)(this.Var_Point>>8);
			b[18]=(byte)(this.Var_Point);
			b[19]=this.VP_Mode;
            b[20] = this.Adj_Mode;
            b[21] = this.Return_Mode;
            b[22] = (byte)(this.Adj_Step >> 8);
            b[23] = (byte)(this.Adj_Step);
            b[24] = (byte)(this.V_Min >> 8);
            b[25] = (byte)(this.V_Min);
            b[26] = (byte)(this.V_Max >> 8);
            b[27] = (byte)(this.V_Max);
            b[28] = Key_Mode;
		    
			b[29]=0;
			b[30]=0;
			b[31]=0;
		    return b;
		}

		/// <summary>
		/// The initializer assigns in the listed order, and FEorFD comes last so Tp_Code follows
		/// the source control.
		/// </summary>
		public override InputBase Clone()
		{
			return new IncManager{
				Adj_Mode=Adj_Mode,
				Adj_Step=Adj_Step,
				AreaEnd=AreaEnd,
				AreaStart=AreaStart,
				Pic_Id=Pic_Id,
				Pic_Next=Pic_Next,
				Pic_On=Pic_On,
				Return_Mode=Return_Mode,
				V_Max=V_Max,
				V_Min=V_Min,
				Var_Point=Var_Point,
				VP_Mode=VP_Mode,
				VarStrPoint=Var_Point.ToString("X4"),
				Key_Mode=Key_Mode,
                Keying = this.Keying,
                KeyCode = this.KeyCode,
                IVRing = this.IVRing,
                IVRCode = this.IVRCode,
                IVRLen = this.IVRLen,
                FEorFD = this.FEorFD
			} ;
		}

		/// <summary>
		/// Same copy as Clone, after which VarAdder replaces the address text; Var_Point changes
		/// only if VarAdder parses as hex.
		/// </summary>
		public override InputBase Clone(string VarAdder)
		{
			IncManager im = new IncManager();
			im.Adj_Mode=Adj_Mode;
			im.Adj_Step=Adj_Step;
			im.AreaEnd=AreaEnd;
			im.AreaStart=AreaStart;
			im.Pic_Id=Pic_Id;
			im.Pic_Next=Pic_Next;
			im.Pic_On=Pic_On;
			im.Return_Mode =Return_Mode;
			im.V_Max=V_Max;
			im.V_Min=V_Min;
			im.Var_Point=Var_Point;
			im.VP_Mode=VP_Mode;
			im.VarStrPoint = Var_Point.ToString("X4");
			
			im.VarStrPoint =VarAdder;
			
			im.Key_Mode=Key_Mode;
            im.Keying = this.Keying;
            im.KeyCode = this.KeyCode;
            im.IVRing = this.IVRing;
            im.IVRCode = this.IVRCode;
            im.IVRLen = this.IVRLen;
            im.FEorFD = this.FEorFD;
			return im;
		}
		
		
		
    }

	
}
