/*
 * Round-trips touch and display configs through their binary records, through BinaryFormatter,
 * through Clone, and through deserialization with one entry missing. Each data row gives a type
 * name under BizDraw and a "Name=value;..." spec. Set applies the spec by reflection, and Values
 * reads the same names back from another object so the two can be compared. Touch records are read
 * back the way ReadTouch picks a class, and display records through CreatFromByte. In both cases
 * the rebuilt config must produce the same bytes again. The static constructor sets the shared
 * screen size and project folder before any test in the class runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using BizDraw.ConfigInput;
using BizDraw.ConfigShow;
using Xunit;

namespace BizDraw.Tests
{
    public class RecordTests
    {
        /// <summary>
        /// Every config is positioned on this 100 by 40 rectangle at (10,20), so records built on
        /// either side of a comparison share the same area.
        /// </summary>
        static readonly Rectangle Area = new Rectangle(10, 20, 100, 40);

        // Every touch control the toolbox or the 13-file reader creates, with the fields it is given.
        public static IEnumerable<object[]> Touch => new[]
        {
            new object[] { "ConfigInput.VarInput", "VarStrPoint=1234;Var_Type=1;N_Int=5;N_Dot=2;Lib_Id=3;Font_Hor=24;Cusor_Color=1;Hide_En=1;KB_Source=1;Pic_KB=7;Area_KB_Start=1,2;Area_KB_End=100,80;Limits_En=1;V_min=-10;V_max=500;Return_Set=1;Return_VP=4660;Return_DATA=99;Layer_Gama=100;FEorFD=False" },
            new object[] { "ConfigInput.PopMenu", "VarStrPoint=1234;VP_Mode=1;Pic_Menu=9;Area_Menu_Start=1,2;Area_Menu_End=50,60;Menu_Position_X=7;Menu_Position_Y=8;Layer_Gama=100;FEorFD=False" },
            new object[] { "ConfigInput.IncManager", "VarStrPoint=1234;VP_Mode=1;Adj_Mode=1;Return_Mode=1;Adj_Step=5;V_Min=-5;V_Max=300;Key_Mode=1;FEorFD=False" },
            new object[] { "ConfigInput.DragManager", "VarStrPoint=1234;Adj_Mode=1;V_Begin=1;V_End=99;FEorFD=False" },
            new object[] { "ConfigInput.RtcInput", "FEorFD=False" },
            new object[] { "ConfigInput.KeyCodeReturn", "VarStrPoint=1234;VP_Mode=1;Key_Code=4660;Hold_Time=3;FEorFD=False" },
            new object[] { "ConfigInput.KeyCodeReturn", "BaseTouch=True;Key_Code=4660" },
            new object[] { "ConfigInput.TextInput", "VarStrPoint=1234;VP_Len_Max=20;Scan_Mode=1;Lib_Id=2;Font_Hor=12;Font_Ver=24;Cusor_Color=1;Scan_Area_Start=1,2;Scan_Area_End=90,80;Scan_Return_Mode=1;KB_Source=1;PIC_KB=4;Area_KB_Start=3,4;Area_KB_End=60,70;DISPLAY_EN=1;Layer_Gama=100;FEorFD=False" },
            new object[] { "ConfigInput.GBKInput", "VarStrPoint=1234;VP_Len_Max=20;Scan_Mode=1;Lib_GBK1=1;Lib_GBK2=2;Font_Scale1=12;Font_Scale2=24;Cusor_Color=1;PY_Disp_Mode=1;Scan_Return_Mode=1;Scan_Area_Start=1,2;Scan_Area_End=3,4;Scan_Area_Disp=5,6;Scan_Dis=1;KB_Source=1;PIC_KB=4;Area_KB_Start=3,4;Area_KB_End=60,70;FEorFD=False" },
            new object[] { "ConfigInput.ParamCofig", "VP_Mode=1;Data_pack=0102030405060708090A0B0C0D0E;FEorFD=True" },
            new object[] { "ConfigInput.Key_DO_Ret", "TP_ON=1;VP1Str=1000;VP1TStr=2000;LEN1=2;TP_ON_C=1;VP2Str=1100;VP2TStr=2100;LEN2=3;TP_OFF=1;VP3Str=1200;VP3TStr=2200;LEN3=4" },
            new object[] { "ConfigInput.Rotateadjust", "VarStrPoint=1234;Data_Format=1;CirclePosition=100,100;R0=10;R1=50;A0=0;A1=360;B_Value=-5;E_Value=100;FEorFD=False" },
            new object[] { "ConfigInput.SwipeAdjust", "VarStrPoint=1234;Adj_Mode=1;Sensitivity=3;FEorFD=False" },
            new object[] { "ConfigInput.SwipePage", "VarStrPoint=1234;Slide_Mode=1;Page_Prev=-1;Page_Next=12;End_Speed=40;FEorFD=False" },
            new object[] { "ConfigInput.ICONDragManager", "VarStrPoint=1234;Adj_Mode=1;TP_Page_ID_ICON=5;Speed_Slide=3;FEorFD=False" },
            new object[] { "ConfigInput.BitButton", "VarStrPoint=1234;Bit_Pos=3;Adj_Mode=1;FEorFD=True" },
        };

        // Every display variable the toolbox or the 14-file readers create, with the fields it is given
        // (after '|': fields kept only in the project).
        public static IEnumerable<object[]> Shows => new[]
        {
            new object[] { "ConfigShow.IconShow", "VarStrPoint=1234;V_Min=1;V_Max=9;Icon_Min=2;Icon_Max=8;Icon_lib=24;Mode=1;ICONLight=100;Filter_Set=3;IsShowOnPopMenu=True" },
            new object[] { "ConfigShow.AnimateShow", "VarStrPoint=1234;RestartMode=1;V_Stop=2;V_Start=3;Icon_Stop=4;Icon_Start=5;Icon_End=6;Icon_lib=24;Mode=1;ShowTime=7;ShowMode=1;Filter_Set=3" },
            new object[] { "ConfigShow.SliderShow", "VarStrPoint=1234;V_Begin=-5;V_End=50;Icon_Id=3;X_Adj=1;Icon_lib=24;Icon_Mod=1;VP_Mod=1;BackMode=1;ICONLight=100;Filter_Set=3" },
            new object[] { "ConfigShow.ArtTextShow", "VarStrPoint=1234;Icon0=5;Icon_lib=24;Icon_Mod=1;N_Int=3;N_Dot=1;VarType=1;TxtAlign=1;isShow0=True;BackMode=1;Filter_Set=3" },
            new object[] { "ConfigShow.ImageAnimateShow", "Pic_Begin=3;Pic_End=9;Frame_Time=5;ICL_LIB_ID=24;Pic_End_Exp=12" },
            new object[] { "ConfigShow.ICONRotate", "VarStrPoint=1234;ICon_ID=3;ICon_Xc=5;ICon_Yc=6;V_Begain=-100;V_End=-1;AL_Begain=10;AL_End=350;VP_Mode=1;Icon_lib=24;Mode=1;Filter_Set=3" },
            new object[] { "ConfigShow.bitIcon", "VarStrPoint=1234;VarStrAUX=2345;Act_Bit_Set=255;Display_Mode=1;Move_mode=2;DIS_MOV=30;Icon_lib=24;Icon_Mode=1;ICON0S=1;ICON0E=2;ICON1S=3;ICON1E=4;Filter_Set=9" },
            new object[] { "ConfigShow.IconPageTrans", "VarStrPoint=1234;Icon_lib=24;Mode=1;Filter_Set=3;Move_Mode=2;ICON_ID=7" },
            new object[] { "ConfigShow.VariableJpeg", "VarStrPoint=1234;Wide_X=50;Wide_Y=60;ICONLight=200;Mode=1;Filter_Set=3;JpgFormat=1;VPAddr=5" },
            new object[] { "ConfigShow.BatchIconShow", "VarStrPoint=1234;Var_Point1=9029;Var_Point2=13398;Data_Num=4;Icon_Source=1;Icon_lib=24;Icon_ID=9" },
            new object[] { "ConfigShow.DataTextShow", "VarStrPoint=1234;TextColor=F800;Lib_Id=1;FontSize=16;Align=1;Modify=1;zeroDisplay=1;N_Int=3;N_Dot=2;VarType=1;V_Len=4;String_Uint=kPa;IsShowOnPopMenu=True" },
            new object[] { "ConfigShow.TextShow", "VarStrPoint=1234;TextColor=F800;Text_Length=20;Font0_Id=1;Font1_Id=2;FontX_Dot=8;FontY_Dot=16;Encode_Mode=1;Hor_Dis=1;Ver_Dis=2" },
            new object[] { "ConfigShow.RtcTextShow", "TextColor=F800;Lib_Id=1;FontSize=16;Auto_Adjust=True;Rtc_Format=M-D W H:Q" },
            new object[] { "ConfigShow.Clock_Dis", "Icon_Hour=1;Icon_Minute=2;Icon_Second=3;Icon_lib=24" },
            new object[] { "ConfigShow.TimeDisplay", "VarStrPoint=1234;Color=63488;Byte_Num=2;BCD=1;Lib_Id=1;FontSize=16;String_Code=4142434445464748494A4B4C4D4E4F" },
            new object[] { "ConfigShow.ScrTextShow", "VarStrPoint=1234;Rolling_Mode=1;Rolling_Dis=2;Adjust_Mode=1;runControl=1;TextColor=F800;Font0_Id=1;Font1_Id=2;FontX_Dot=8;FontY_Dot=16;Encode_Mode=1;Hor_Dis=1;Speed_Set=5" },
            new object[] { "ConfigShow.Data_Window", "VarStrPoint=1234;V_Min=-5;V_Max=50;NUM_I=3;NUM_F=1;NUM_Digit=2;Display_Mode=1;Step_Adj=2;Font0_X_DotS=8;Font0_Y_DotS=16;Font1_X_DotS=10;Font1_Y_DotS=20;Lib_Id=1" },
            new object[] { "ConfigShow.TextShowII", "VarStrPoint=1234;TextColor=F800;Text_Length=20;Font_ID=3;DisAdjust=1;FontHeight=100;Hor_Dis=1;Ver_Dis=2;Align=1" },
            new object[] { "ConfigShow.Roller_character", "VarStrPoint=1234;dataType=1;dataLine=3;NUM_I=3;NUM_F=1;dataGap=2;V_Min=-5;V_Max=50;Duiqi_Type=1;Display_BK=1;Font_Set0=2;Speed_Set=5;Font_ID=3;Line_Gap0=1;Line_Gap1=2;Line_Gap2=3;Line_Gap3=4;DIM1=5;Line_Height0=6;Font_1=1;Font_2=2;Font_3=3;Font_4=4" },
            new object[] { "ConfigShow.GTFShow", "VarStrPoint=1234;GFT_ID=3;Font_ID=4;HOR_Dis=1;VER_Dis=2;back_set=1;GTF_Reload=1;ico_recover=1;duiqi=0" },
            new object[] { "ConfigShow.ChartShow", "Move_Dir=1;Display_Mode=1;Y_Central=50;VD_Central=100;TextColor=F800;MUL_Y=256;CHANEL=2;Dis_HOR=3;Pixel_Scale=1" },
            new object[] { "ConfigShow.BaseGraphs", "VarStrPoint=1234;Rashed=1;Format1=1;Format2=2;Format3=3;Format4=4" },
            new object[] { "ConfigShow.BaseApply", "VarStrPoint=1234" },
            new object[] { "ConfigShow.ZoneScrolling", "VarStrPoint=1234;Dis_Move=5;Mode_Move=1" },
            new object[] { "ConfigShow.Two_Dimension", "VarStrPoint=1234;Byte_Num=5;Fix_Mode=1;Display_Mode=1;Bg_color=65535;Code_color=31" },
            new object[] { "ConfigShow.ZoneLightSetting", "VarStrPoint=1234;LightNess=50" },
            new object[] { "ConfigShow.AuxiliaryDisplay", "VarStrPoint=1234;Var_Position=10,20;AUTO_COM_En=1;String_Code=0102030405060708090A0B0C0D0E|Byte_Num=3" },
            new object[] { "ConfigShow.CameraShow", "VP_Image=8192;Camera_ID=1;Light=1;Mirror=1;AdjustMode=1;Light_Set=40;Resolution=2;DisplayScale=1" },
            new object[] { "ConfigShow.VideoShow", "VarStrPoint=1234" },
            new object[] { "ConfigShow.DW_ProcessBar", "VarStrPoint=1234;BorderColor=1;ForeColor=2;BackColor=3;V_Max=100;V_Min=-5;IsShowRate=True;IsFillBack=False;IsShowBorder=True;Orientation=1;VarType=1;VP_RT=4660" },
        };

        // Levels given in percent and stored as 0 to 255: 50 is stored as 127.
        public static IEnumerable<object[]> HalfLevels => new[]
        {
            new object[] { "ConfigInput.VarInput", "Layer_Gama=50" },
            new object[] { "ConfigInput.PopMenu", "Layer_Gama=50" },
            new object[] { "ConfigInput.TextInput", "Layer_Gama=50" },
        };

        /// <summary>
        /// Display lights ICONLight and BackLight are given as 50 percent. They must still read 50
        /// after the record's 0 to 255 value has been read back.
        /// </summary>
        public static IEnumerable<object[]> HalfLights => new[]
        {
            new object[] { "ConfigShow.IconShow", "ICONLight=50;BackLight=50" },
            new object[] { "ConfigShow.AnimateShow", "ICONLight=50;BackLight=50" },
            new object[] { "ConfigShow.SliderShow", "ICONLight=50;BackLight=50" },
            new object[] { "ConfigShow.ArtTextShow", "ICONLight=50;BackLight=50" },
        };

        // Fields that only the project and a copy keep.
        public static IEnumerable<object[]> Named => new[]
        {
            new object[] { "ConfigShow.SliderShow", "Var_Name=Speed;Sp_Mode=True" },
            new object[] { "ConfigShow.TextShowII", "Var_Name=Speed" },
            new object[] { "ConfigShow.Two_Dimension", "TextColor1=F800;TextColor2=001F" },
            new object[] { "ConfigShow.CameraShow", "DataConfig=4660;DataLen=2" },
            new object[] { "ConfigInput.ParamCofig", "FEorFD=False;BaseTouch=True" },
        };

        /// <summary>
        /// The index is the class byte, byte 15 of a touch record, from 0 for VarInput to 13 for
        /// BitButton. ReadTouch reads index 6 as GBKInput instead when byte 63 is 2.
        /// </summary>
        static readonly string[] TouchKeys = { "VarInput", "PopMenu", "IncManager", "DragManager", "RtcInput", "KeyCodeReturn", "TextInput",
            "ParamCofig", "Key_DO_Ret", "Rotateadjust", "SwipeAdjust", "SwipePage", "ICONDragManager", "BitButton" };

        /// <summary>
        /// xUnit runs this once, before the first test of the class. The project subfolder is
        /// created so that code which looks for files in it finds a folder.
        /// </summary>
        static RecordTests()
        {
            Globel.Width = 800;
            Globel.Height = 480;
            Globel.PrjFilePath = Path.Combine(Path.GetTempPath(), "records-prj");
            // The folder and ProjectPathName are joined by plain concatenation. The icon library
            // test builds its file path the same way, so both point at one folder.
            Directory.CreateDirectory(Globel.PrjFilePath + Globel.ProjectPathName);
        }

        static object Make(string type)
        {
            // The type name is prefixed with "BizDraw." and looked up in the assembly that holds
            // InputBase. throwOnError makes a wrong name fail at once, and the last true allows a
            // non-public parameterless constructor.
            return Activator.CreateInstance(typeof(InputBase).Assembly.GetType("BizDraw." + type, true), true);
        }

        static IEnumerable<string[]> Pairs(string spec)
        {
            // Each pair is split on '=' into at most two parts, so a value that itself holds '='
            // stays whole. For example "Key_Code=4660" gives ["Key_Code", "4660"].
            return spec.Split(';').Select(p => p.Split(new[] { '=' }, 2));
        }

        static object Get(object o, string name)
        {
            PropertyInfo p = o.GetType().GetProperty(name);
            // Falls back to a public field of that name when no property has it. A name that is
            // neither makes GetField return null, and the call then throws.
            return p != null ? p.GetValue(o) : o.GetType().GetField(name).GetValue(o);
        }

        static void Set(object o, string spec)
        {
            foreach (string[] kv in Pairs(spec))
            {
                // Set works only on properties. A name that belongs to a field makes p null, and
                // reading PropertyType throws.
                PropertyInfo p = o.GetType().GetProperty(kv[0]);
                Type t = p.PropertyType;
                object v;
                // A Cpoint is written as "x,y" with ushort parts, so "1,2" gives X 1 and Y 2.
                // Negative or non-numeric parts throw.
                if (t == typeof(Cpoint))
                {
                    string[] xy = kv[1].Split(',');
                    v = new Cpoint { X = ushort.Parse(xy[0]), Y = ushort.Parse(xy[1]) };
                }
                else
                    v = Convert.ChangeType(kv[1], t, CultureInfo.InvariantCulture);
                // Other values come from ChangeType with the invariant culture, so "-10", "True"
                // and "F800" parse the same under any machine locale. A string property keeps
                // "F800" as text.
                p.SetValue(o, v);
            }
        }

        static object[] Values(object o, string spec)
        {
            return Pairs(spec).Select(kv => Get(o, kv[0])).ToArray();
        }

        static InputBase NewTouch(string type, string fields)
        {
            InputBase a = (InputBase)Make(type);
            Set(a, fields);
            // The area and Pic_Id 3 are set after the spec, so every touch record carries the same
            // position and page number whatever the row gives.
            a.SetPosition(Area);
            a.Pic_Id = 3;
            return a;
        }

        // The 13-file reader's choice (TDocumentSpace.Import ReCreatInputFile): class by byte 15 when byte 14 is FE or FD.
        static InputBase ReadTouch(byte[] rec)
        {
            InputBase o;
            // A byte 14 other than FE, FD or FF marks a basic touch record. It is read as a
            // KeyCodeReturn with BaseTouch set, which the "BaseTouch=True;Key_Code=4660" row
            // exercises.
            if (rec[14] != 0xFE && rec[14] != 0xFD && rec[14] != 0xFF)
                o = new KeyCodeReturn { BaseTouch = true };
            else
                o = (InputBase)Make("ConfigInput." + (rec[15] == 6 && rec[63] == 2 ? "GBKInput" : TouchKeys[rec[15]]));
            // Only the first ByteLen bytes of the record are passed to the chosen class.
            // Array.Copy throws if the record is shorter than that.
            byte[] part = new byte[o.ByteLen];
            Array.Copy(rec, part, part.Length);
            o.CreatFromStream(part);
            return o;
        }

        static ShowBase NewShow(string type, string fields)
        {
            ShowBase a = (ShowBase)Make(type);
            Set(a, fields.Replace('|', ';'));
            // Every display config gets description address 5000, so Desc_Point can be compared
            // after the round trip.
            a.VarDescAddress = "5000";
            a.SetPosition(Area);
            return a;
        }

        static byte[] Record(ShowBase s)
        {
            // The area is applied again before GetData so both sides of a comparison build from
            // one rectangle. The returned clone is a separate array from Data, which the next
            // GetData rebuilds.
            s.SetPosition(Area);
            s.GetData();
            return (byte[])s.Data.Clone();
        }

        static T SaveAndLoad<T>(T o)
        {
            // The object is serialized into memory, and Position is reset to 0 so the same stream
            // can be read back.
            BinaryFormatter bf = new BinaryFormatter();
            using (MemoryStream ms = new MemoryStream())
            {
                bf.Serialize(ms, o);
                ms.Position = 0;
                return (T)bf.Deserialize(ms);
            }
        }

        /// <summary>
        /// The HalfLevels rows run through this same check, so percent levels must also survive the
        /// record.
        /// </summary>
        [Theory]
        [MemberData(nameof(Touch))]
        [MemberData(nameof(HalfLevels))]
        public void TouchRecordReadsBackAsTheSameControl(string type, string fields)
        {
            InputBase a = NewTouch(type, fields);
            // The record is cloned so that the final comparison holds bytes that no later GetByte
            // call can change.
            byte[] rec = (byte[])a.GetByte().Clone();

            InputBase b = ReadTouch(rec);
            Assert.IsType(a.GetType(), b);
            Assert.Equal(Values(a, fields), Values(b, fields));
            Assert.Equal(new object[] { a.Pic_Id, a.Pic_On, a.Pic_Next }, new object[] { b.Pic_Id, b.Pic_On, b.Pic_Next });
            // The area read from the record is handed back as a rectangle, with width AreaEnd.X -
            // AreaStart.X and height likewise. GetByte must then rebuild exactly the original
            // bytes.
            b.SetPosition(new Rectangle(b.AreaStart.X, b.AreaStart.Y, b.AreaEnd.X - b.AreaStart.X, b.AreaEnd.Y - b.AreaStart.Y));
            Assert.Equal(rec, b.GetByte());
        }

        [Theory]
        [MemberData(nameof(Shows))]
        [MemberData(nameof(HalfLights))]
        public void DisplayRecordReadsBack(string type, string fields)
        {
            // Only fields before '|' go into the record. The rest are kept only in the project and
            // are not expected back.
            fields = fields.Split('|')[0];
            ShowBase a = NewShow(type, fields);
            byte[] rec = Record(a);

            ShowBase b = (ShowBase)Make(type);
            b.CreatFromByte(rec);
            Assert.Equal(Values(a, fields), Values(b, fields));
            // The description address 5000 must also survive, through Desc_Point.
            Assert.Equal(a.Desc_Point, b.Desc_Point);
            Assert.Equal(rec, Record(b));
        }

        [Theory]
        [MemberData(nameof(Touch))]
        [MemberData(nameof(Shows))]
        [MemberData(nameof(Named))]
        public void SaveAndCopyKeepEveryField(string type, string fields)
        {
            // Here the project-only fields after '|' are included, because saving and copying must
            // keep them.
            fields = fields.Replace('|', ';');
            object a = type.StartsWith("ConfigInput") ? (object)NewTouch(type, fields) : NewShow(type, fields);
            // Two copies are checked: a BinaryFormatter round trip and a Clone.
            foreach (object b in new[] { SaveAndLoad(a), a is InputBase ? (object)((InputBase)a).Clone() : ((ShowBase)a).Clone() })
            {
                Assert.Equal(Values(a, fields), Values(b, fields));
                // A pasted control gets the rectangle it is dropped on before the next build.
                if (a is InputBase)
                {
                    ((InputBase)b).SetPosition(Area);
                    // Once positioned, the copy's touch record must equal the original's byte for
                    // byte.
                    Assert.Equal(((InputBase)a).GetByte(), ((InputBase)b).GetByte());
                }
                else
                    Assert.Equal(Record((ShowBase)a), Record((ShowBase)b));
            }
        }

        // Projects saved before an entry existed: the touch controls without FEorFD, a progress bar without VP_RT,
        // an animation without Icon_lib, a parameter control without Data_pack.
        public static IEnumerable<object[]> Older => Touch.Select(t => new[] { t[0], t[1], "FEorFD" })
            .Concat(new[] { new object[] { "ConfigShow.DW_ProcessBar", "VarStrPoint=1234;Orientation=1", "VP_RT" },
                new object[] { "ConfigShow.AnimateShow", "VarStrPoint=1234", "Icon_lib" },
                new object[] { "ConfigInput.ParamCofig", "VP_Mode=1", "Data_pack" } });

        [Theory]
        [MemberData(nameof(Older))]
        public void ProjectFromAnOlderVersionLoads(string type, string fields, string missing)
        {
            // Serializes a into a full SerializationInfo and copies every entry except the one
            // named by missing. The type's serialization constructor then runs on the reduced
            // info, as it would for an older project file that lacks the entry.
            ISerializable a = type.StartsWith("ConfigInput") ? (ISerializable)NewTouch(type, fields) : NewShow(type, fields);
            SerializationInfo all = new SerializationInfo(a.GetType(), new FormatterConverter());
            a.GetObjectData(all, new StreamingContext());
            SerializationInfo old = new SerializationInfo(a.GetType(), new FormatterConverter());
            foreach (SerializationEntry e in all)
                if (e.Name != missing)
                    old.AddValue(e.Name, e.Value, e.ObjectType);

            // The NonPublic flag lets Activator reach a (SerializationInfo, StreamingContext)
            // constructor that is not public.
            object b = Activator.CreateInstance(a.GetType(), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new object[] { old, new StreamingContext() }, null);
            // For a touch config, the rebuilt record must still select the same class through
            // ReadTouch. Display configs must keep the values given in the spec.
            if (b is InputBase)
                Assert.IsType(a.GetType(), ReadTouch(((InputBase)b).GetByte()));
            else
                Assert.Equal(Values(a, fields), Values(b, fields));
        }

        [Theory]
        [InlineData("ConfigInput.VarInput")]
        [InlineData("ConfigInput.IncManager")]
        [InlineData("ConfigInput.SwipeAdjust")]
        [InlineData("ConfigInput.SwipePage")]
        [InlineData("ConfigInput.BitButton")]
        [InlineData("ConfigShow.IconShow")]
        [InlineData("ConfigShow.bitIcon")]
        [InlineData("ConfigShow.BaseApply")]
        [InlineData("ConfigShow.VideoShow")]
        [InlineData("ConfigShow.GTFShow")]
        [InlineData("ConfigShow.Roller_character")]
        [InlineData("ConfigShow.DW_ProcessBar")]
        [InlineData("ConfigShow.CameraShow")]
        public void PasteWithNewAddressTakesTheAddress(string type)
        {
            // The objects keep default field values. Clone("4321") must give the copy address
            // 4321, which GetPoint reports as "0x4321" in its second element.
            object o = Make(type);
            object copy = o is InputBase ? (object)((InputBase)o).Clone("4321") : ((ShowBase)o).Clone("4321");
            Assert.Equal("0x4321", ((IPositionFace)copy).GetPoint()[1]);
        }

        // BuildShowBinFile puts each variable's GetInitData value at VP*2 of 22_Config.bin (kind 3: a big-endian word).
        [Theory]
        [InlineData("ConfigShow.IconShow")]
        [InlineData("ConfigShow.BatchIconShow")]
        [InlineData("ConfigShow.bitIcon")]
        public void InitialValueOfAnImportedVariableLandsAtItsAddress(string type)
        {
            // The variable is read from a record built with VarStrPoint=1234, and DataConfig is
            // then set to 4660, which is 0x1234.
            ShowBase imported = (ShowBase)Make(type);
            imported.CreatFromByte(Record(NewShow(type, "VarStrPoint=1234")));
            imported.DataConfig = "4660";

            // init[0] is the kind, init[2] the value in decimal, and init[3] the address in hex.
            string[] init = imported.GetInitData();
            byte[] image = new byte[131076];
            // The byte offset is the word address times two: 0x1234 * 2 = 0x2468.
            int at = ushort.Parse(init[3], NumberStyles.HexNumber) * 2;
            Assert.Equal("3", init[0]);
            // Offsets of 512 or less are not written.
            if (at > 512)
            {
                // 4660 is written high byte first, as 0x12 then 0x34, so the expected bytes match
                // the address's own digits.
                ushort v = ushort.Parse(init[2]);
                image[at] = (byte)(v >> 8);
                image[at + 1] = (byte)v;
            }
            Assert.Equal(new byte[] { 0x12, 0x34 }, image.Skip(0x1234 * 2).Take(2).ToArray());
        }

        [Fact]
        public void ShorterTextAfterLongerLeavesNoTail()
        {
            // The first build uses the longer unit "kPa%". After switching to "V", reading the
            // record back must give just "V", with no characters left over from the longer text.
            DataTextShow s = (DataTextShow)NewShow("ConfigShow.DataTextShow", "String_Uint=kPa%");
            Record(s);
            s.String_Uint = "V";
            DataTextShow b = new DataTextShow();
            b.CreatFromByte(Record(s));
            Assert.Equal("V", b.String_Uint);

            // With a 40-character String_Code, the test passes as long as GetData does not throw.
            TimeDisplay t = new TimeDisplay { String_Code = new string('4', 40) };
            t.GetData();
        }

        // Library 7 is asked for while the project folder holds only library 75.
        [Theory]
        [InlineData("ConfigShow.SliderShow")]
        [InlineData("ConfigShow.ArtTextShow")]
        [InlineData("ConfigShow.IconShow")]
        [InlineData("ConfigShow.AnimateShow")]
        [InlineData("ConfigShow.bitIcon")]
        [InlineData("ConfigShow.ICONRotate")]
        [InlineData("ConfigShow.Clock_Dis")]
        public void ImportBindsOnlyTheIconLibraryOfItsNumber(string type)
        {
            // An empty 75.icl is placed in the project folder. Importing a record that asks for
            // library 7 must not bind that file.
            File.WriteAllBytes(Globel.PrjFilePath + Globel.ProjectPathName + "75.icl", new byte[0]);
            ShowBase imported = (ShowBase)Make(type);
            imported.CreatFromByte(Record(NewShow(type, "Icon_lib=7")));
            Assert.NotEqual("75.icl", imported.ICOFileName);
        }

        [Fact]
        public void OddDataPackKeepsItsLastDigit()
        {
            // "ABC" has an odd number of hex digits. The last digit is kept, so the bytes are 0A
            // BC followed by a zero at offset 18.
            ParamCofig p = new ParamCofig { Data_pack = "ABC" };
            Assert.Equal(new byte[] { 0x0A, 0xBC, 0 }, p.GetByte().Skip(18).Take(3).ToArray());
        }
    }
}
