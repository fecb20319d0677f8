/*
 * Checks Globel's byte-level encoders: configuration records turned into Data by GetData and
 * decoded by CreatFromByte, the file head and page table written by Func02 and Func03, and the
 * serial settings written and read back. The record checks depend on Globel.Width and Height,
 * because a position past the width comes back clamped. Each field is compared after a full encode
 * and decode, so any loss in width, sign or order fails.
 */
using System.IO;
using BizDraw.ConfigInput;
using BizDraw.ConfigShow;
using Xunit;

namespace BizDraw.Tests
{
    public class GlobelTests
    {
        /// <summary>
        /// Builds a point from two unsigned coordinates for the record fields below.
        /// </summary>
        private static Cpoint P(ushort x, ushort y)
        {
            Cpoint p = new Cpoint();
            p.X = x;
            p.Y = y;
            return p;
        }

        [Fact]
        public void SetDataRecordsDecodeBackIntoTheSameVariables()
        {
            // Set before encoding because the decoded positions depend on them: with Width 800 the
            // scrolling zone's X of 900 is expected back as 799, while Y 470 stays under Height
            // 480.
            Globel.Width = 800;
            Globel.Height = 480;

            Data_Window w = new Data_Window { Var_Point = 0x1234, V_Min = -5, V_Max = 300, NUM_I = 3, NUM_F = 1, NUM_Digit = 4,
                Display_Mode = 2, Var_Center_Position = P(100, 200), Step_Adj = 7, Font0_X_DotS = 8, Font0_Y_DotS = 16,
                Font0_Color = 0xF800, Font1_X_DotS = 12, Font1_Y_DotS = 24, Font1_Color = 0x07E0, Lib_Id = 9 };
            w.GetData();
            Data_Window w2 = new Data_Window();
            w2.CreatFromByte(w.Data);
            // Bytes 0, 1, 4 and 5 are checked only for this record; byte 5 is also checked for the
            // next two, as 7 and 6.
            Assert.Equal(new object[] { 0x5A, 0x15, 0, 13 }, new object[] { (int)w.Data[0], (int)w.Data[1], (int)w.Data[4], (int)w.Data[5] });
            // Each value is cast to its declared type, so a field that changes size or sign in the
            // round trip fails; V_Min of -5 must survive as a signed short.
            Assert.Equal(new object[] { (ushort)0x1234, (short)-5, (short)300, (byte)3, (byte)1, (byte)4, (byte)2, (ushort)100, (ushort)200,
                (ushort)7, (byte)8, (byte)16, (ushort)0xF800, (byte)12, (byte)24, (ushort)0x07E0, (byte)9 },
                new object[] { w2.Var_Point, w2.V_Min, w2.V_Max, w2.NUM_I, w2.NUM_F, w2.NUM_Digit, w2.Display_Mode, w2.Var_Center_Position.X,
                w2.Var_Center_Position.Y, w2.Step_Adj, w2.Font0_X_DotS, w2.Font0_Y_DotS, w2.Font0_Color, w2.Font1_X_DotS, w2.Font1_Y_DotS,
                w2.Font1_Color, w2.Lib_Id });

            ZoneScrolling s = new ZoneScrolling { Var_Point = 0x5000, Var_Position1 = P(10, 20), Var_Position2 = P(900, 470), Dis_Move = 0x0102, Mode_Move = 3 };
            s.GetData();
            ZoneScrolling s2 = new ZoneScrolling();
            s2.CreatFromByte(s.Data);
            Assert.Equal(7, s.Data[5]);
            Assert.Equal(new object[] { (ushort)0x5000, (ushort)10, (ushort)20, (ushort)799, (ushort)470, (ushort)0x0102, (byte)3 },
                new object[] { s2.Var_Point, s2.Var_Position1.X, s2.Var_Position1.Y, s2.Var_Position2.X, s2.Var_Position2.Y, s2.Dis_Move, s2.Mode_Move });

            ZoneLightSetting l = new ZoneLightSetting { Var_Point = 0x6000, Var_Position1 = P(1, 2), Var_Position2 = P(300, 400), LightNess = 0x0040 };
            l.GetData();
            ZoneLightSetting l2 = new ZoneLightSetting();
            l2.CreatFromByte(l.Data);
            // LightNess 0x0040 is expected high byte first, at bytes 16 and 17.
            Assert.Equal(new object[] { 6, 0x00, 0x40 }, new object[] { (int)l.Data[5], (int)l.Data[16], (int)l.Data[17] });
            Assert.Equal(new object[] { (ushort)0x6000, (ushort)1, (ushort)2, (ushort)300, (ushort)400 },
                new object[] { l2.Var_Point, l2.Var_Position1.X, l2.Var_Position1.Y, l2.Var_Position2.X, l2.Var_Position2.Y });
        }

        [Fact]
        public void ShowFileHeadAndPageTableReadBackAsTheImporterReadsThem()
        {
            // A 16-byte head followed by three 4-byte page table entries.
            byte[] file = new byte[16 + 3 * 4];
            // Func02 writes through a ref to the first byte, and the checks below expect it to
            // fill bytes 0 to 9, ending with 0x0102 high byte first.
            Globel.Func02(0x0102, ref file[0]);
            int offset = 16384;
            byte[] counts = { 2, 0, 3 };
            for (int i = 0; i < counts.Length; i++)
                offset = Globel.Func03(offset, counts[i], ref file[16 + i * 4]);

            // the checks of TDocumentSpace.ReCreatShowFile
            Assert.True(file[0] == 20 && file[1] == 'D' && file[2] == 'G' && file[3] == 'U' && file[4] == 'S' && file[5] == '_'
                && file[6] == '2' && file[7] == 16);
            Assert.Equal(0x0102, (file[8] << 8) + file[9]);
            int[] expected = { 16384, 16384 + 64, 16384 + 64 };
            for (int j = 0; j < counts.Length; j++)
            {
                Assert.Equal(counts[j], file[16 + j * 4]);
                Assert.Equal(expected[j], (file[17 + j * 4] << 16) + (file[18 + j * 4] << 8) + file[19 + j * 4]);
            }
            Assert.Equal(16384 + 5 * 32, offset);

            byte[] entry = new byte[4];
            // From 0xFFFFF0, one item would pass the largest 3-byte offset 0xFFFFFF, and the call
            // is expected to return 0.
            Assert.Equal(0, Globel.Func03(0xFFFFF0, 1, ref entry[0]));
        }

        [Fact]
        public void SerialSettingsSurviveWriteAndRead()
        {
            // The Config folder under the base directory is created before the write.
            Directory.CreateDirectory(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Config"));
            Globel.CurrCom = "COM7";
            Globel.CurrBaudRateIndex = 5;
            Globel.CurrPackT = "A1";
            Globel.CurrPackW = "B2";
            Globel.WriteComset();
            // The values are cleared first so the read must supply them; a read that changed
            // nothing would otherwise still pass.
            Globel.CurrCom = "";
            Globel.CurrBaudRateIndex = 0;
            Globel.CurrPackT = Globel.CurrPackW = "";
            Globel.ReadComSet();
            Assert.Equal(new object[] { "COM7", 5, "A1", "B2" },
                new object[] { Globel.CurrCom, Globel.CurrBaudRateIndex, Globel.CurrPackT, Globel.CurrPackW });
        }
    }
}
