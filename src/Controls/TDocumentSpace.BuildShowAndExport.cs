/*
 * Turns the pages listed in the task list's picture grid into a binary page file and a config
 * image, exports their variables to spreadsheets, and rebuilds input objects from a binary stream.
 * BuildShowBinFile walks every grid row twice. The first pass counts display variables per page
 * ID. The second pass serializes each display object's data block and writes its initial value
 * into the InitData field, which is saved as a second file after the page file. GetVPlist,
 * ExpertInput and ExpertShow read the same grid, with the page ID in cell 0 and the document in
 * cell 2, and split items by f13Type: below 100 for input objects, 100 or more for display
 * objects. ReCreatInputFile decodes records into input configuration objects wrapped in rectangles
 * and appends them to Globel.tmpclipBoard, while the remaining handlers forward control changes to
 * the active editor and keep PageParam Used flags in step with the address picker.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BizDraw.Core;
using BizDraw.Controls;
using BizDraw.Tools;
using BizDraw.ConfigInput;
using BizDraw.ConfigShow;
using BizDraw.Objects;
using BizDraw.ComDataGrid;

namespace BizDraw.Controls
{
    /// <summary>
    /// Summary description for DocumentSpace.
    /// </summary>
    public partial class TDocumentSpace : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 创建文件
        /// </summary>
        public int BuildShowBinFile(String ConfigPath, int nJiami)
        {
            // Page file path: the directory of ConfigPath followed by the two Globel name parts;
            // paths keeps this value because path is reused later for the config image.
            String path = Path.GetDirectoryName(ConfigPath) + "\\" + Globel.ProjectPathName_Simple + Globel.FileName_14;

            System.Console.WriteLine("保存文件：" + path);
            String paths = path;//存放
            BizDraw.Core.Document document = null;
            ushort ImageId;

            List<byte> Binary = new List<byte>();
            // InitData is a field and is reset on each call; 131076 bytes is exactly what is
            // written to the config file at the end, so every byte offset computed below must fall
            // inside it.
            InitData = new byte[131076];//初试化数据
            try
            {
                FileStream fss = null;
                // Seeds InitData with up to 512 bytes of an existing .bakdata file at offset 2048
                // (bytes 2048 to 2559); if the file cannot be opened or read, the empty catch
                // leaves that range zero and the build continues.
                fss = System.IO.File.Open(Path.GetDirectoryName(ConfigPath) + "\\" + Globel.ProjectPathName + "22.bakdata", FileMode.Open, FileAccess.ReadWrite);
                byte[] byte_Enc = new byte[fss.Length];
                int Len = (int)fss.Length;
                fss.Read(byte_Enc, 0, Len);
                fss.Close();
                int nTemp = 512;
                if (nTemp > Len)
                    nTemp = Len;
                System.Array.Copy(byte_Enc, 0, InitData, 2048, nTemp);
            }
            catch
            {
            }
            try
            {
                int item_Count = 0;
                item_Count = this.m_taskList.dgvPictureList.Rows.Count;//图片总数
                // FileMode.Create truncates an existing file, so an early return below still
                // leaves a new, possibly empty file; the finally block closes it on every exit.
                FileStream fs = System.IO.File.Open(path, FileMode.Create, FileAccess.ReadWrite);
                try
                {
                    // Maps page ID to document; when two rows share an ID the first row wins, and
                    // the second pass walks IDs in ascending order whatever the grid order is.
                    Dictionary<ushort, BizDraw.Core.Document> Page_Dic = new Dictionary<ushort, Document>(4092);
                    byte[] byte_PageVarNum = new byte[4092];
                    ushort maxImageID = 0;		//最大图片编号
                    int sumVarCount = 0;			//全部变量总和
                    int item_icount = 0;
                    int PVar_Count;
                    int q;
                    DrawRectangle rrt;
                    string ss;
                    for (item_icount = 0; item_icount < this.m_taskList.dgvPictureList.Rows.Count; item_icount++)
                    {
                        // Cell 2 of each row holds the page's Document.
                        document = (BizDraw.Core.Document)this.m_taskList.dgvPictureList.Rows[item_icount].Cells[2].Value;
                        PVar_Count = 0;
                        q = 0;
                        // Counts only display objects (f13Type 100 or more); each item is cast to
                        // DrawRectangle, so any other item type throws and the method returns 1.
                        for (; q < document.Items.Count; q++)
                        {
                            rrt = (BizDraw.Objects.DrawRectangle)document.Items[q];
                            if (rrt.f13Type >= 100)
                            {
                                PVar_Count++;
                            }
                        }
                        // Cell 0 must hold text convertible to UInt16; non-numeric or out-of-range
                        // text throws and the outer catch returns 1.
                        ImageId = Convert.ToUInt16(this.m_taskList.dgvPictureList.Rows[item_icount].Cells[0].Value.ToString());
                        // With nJiami 1, page 0 reserves one extra slot for the header block
                        // written in the second pass.
                        if (ImageId == 0 && nJiami == 1)
                            PVar_Count++;
                        sumVarCount = (sumVarCount > PVar_Count) ? sumVarCount : PVar_Count;
                        if (!Page_Dic.ContainsKey(ImageId))	//  图片编号排序
                        {
                            Page_Dic.Add(ImageId, document);
                        }
                        // An ID of 4092 or more is outside this table and throws, which ends in
                        // return 1; the count is cast to a byte here, but a count above 255
                        // returns before that byte is used.
                        byte_PageVarNum[ImageId] = (byte)PVar_Count;
                        if (PVar_Count > 255)
                        {
                            // The message names the grid row index, not the page ID; e.g. 256
                            // display objects on the third row report row 2.
                            ss = "第" + item_icount + "张页面的显示变量>255";
                            MessageBox.Show(ss);
                            return 1;
                        }
                        // The highest ID bounds the second pass and is written into the header.
                        if (ImageId > maxImageID)
                        {
                            maxImageID = ImageId;
                        }
                    }
                    byte[] data;
                    // A running value threaded through Func03 for each ID; its start, 16384,
                    // equals the 16-byte header plus 4092 entries of 4 bytes.
                    int byte_Count = 16384;
                    // Any nJiami other than 1 puts a header and a 4092-entry per-page table in
                    // front of the page blocks; nJiami 1 uses fixed-size blocks instead, so a page
                    // is located by its ID alone.
                    if (nJiami != 1)
                    {
                        data = new byte[16];
                        // Func02 encodes the highest page ID into the 16-byte header buffer.
                        Globel.Func02(maxImageID, ref data[0]);	  //最大页码
                        Binary.AddRange(data);
                        for (item_icount = 0; item_icount < 4092; item_icount++)
                        {
                            byte[] bytespNum = new byte[4];
                            // Func03 takes the running value and this ID's variable count, fills a
                            // 4-byte entry and returns the value used for the next ID; entries are
                            // written for all 4092 IDs, with count 0 for absent pages.
                            byte_Count = Globel.Func03(byte_Count, byte_PageVarNum[item_icount], ref bytespNum[0]);
                            // A zero result aborts the build with code 2.
                            if (byte_Count == 0)
                            {
                                return 2;
                            }
                            Binary.AddRange(bytespNum);
                        }
                    }
                    int Fsize = 2048;
                    if (Globel.VarCount == 64)
                        Fsize = 2048;
                    else
                        Fsize = 4096;
                    // Block size used with nJiami 1: VarCount/64 × 2048 bytes with integer
                    // division, e.g. VarCount 128 gives 4096 and VarCount 100 gives 2048.
                    Fsize = (Globel.VarCount / 64) * 2048;
                    for (ImageId = 0; ImageId <= maxImageID; ImageId++)
                    {
                        if (Page_Dic.ContainsKey(ImageId))	//包含此图片
                        {
                            if (nJiami != 1)
                            {
                                // Without nJiami 1 each block is sized to its page at 32 bytes per
                                // counted display variable, e.g. 3 variables give 96 bytes.
                                Fsize = 32 * byte_PageVarNum[ImageId];
                            }
                            data = new byte[Fsize];
                            int item_Count2 = 0;
                            // Items are visited from last to first, so the object at the end of
                            // the page's Items list lands in the first variable slot.
                            for (int i = Page_Dic[ImageId].Items.Count - (ImageId == 0 && nJiami == 1 ? 0 : 1); i >= 0; i--)//显示变量; the old layout's header takes an extra first pass on page 0
                            {
                                // Header slot: byte 20, a fixed six-character ASCII tag,
                                // VarCount/64, then maxImageID big-endian (e.g. 300 gives 0x01,
                                // 0x2C), then a zero byte; bumping item_Count2 moves the first
                                // variable to offset num_Len.
                                if (item_Count2 == 0 && ImageId == 0 && nJiami == 1)
                                {
                                    data[0] = 20;
                                    data[1] = (byte)'D';
                                    data[2] = (byte)'G';
                                    data[3] = (byte)'U';
                                    data[4] = (byte)'S';
                                    data[5] = (byte)'_';
                                    data[6] = (byte)'2';
                                    data[7] = (byte)(Globel.VarCount / 64);
                                    data[8] = (byte)(maxImageID >> 8);
                                    data[9] = (byte)(maxImageID & 0xff);
                                    for (int ii = 10; ii <= 10; ii++)
                                    {
                                        data[ii] = 0;
                                    }
                                    item_Count2++;
                                }
                                else
                                {
                                    // Slot limits: 256 variables per page without nJiami 1, or
                                    // VarCount slots with it (on page 0 the header takes one of
                                    // them); objects beyond the limit are dropped without a
                                    // message.
                                    if (nJiami != 1)
                                    {
                                        if (item_Count2 > 255)
                                            break;
                                    }
                                    else
                                    {
                                        if (item_Count2 >= Globel.VarCount)
                                            break;
                                    }

                                    // Input objects (f13Type below 100) take no slot and leave
                                    // item_Count2 unchanged.
                                    rrt = (BizDraw.Objects.DrawRectangle)Page_Dic[ImageId].Items[i];
                                    if (rrt.f13Type >= 100)
                                    {
                                        ((BizDraw.ConfigInput.IPositionFace)(ShowBase)rrt.ConfigObject).SetPosition(rrt.Rectangle);
                                        ((ShowBase)rrt.ConfigObject).GetData();
                                        // The position is pushed into the config before GetData,
                                        // so the serialized data reflects the current rectangle;
                                        // the offset is slot index × this object's data length,
                                        // e.g. 32-byte data in slot 2 starts at byte 64.
                                        int num_Len = ((ShowBase)rrt.ConfigObject).Data.Length;
                                        ((ShowBase)rrt.ConfigObject).Data.CopyTo(data, item_Count2 * num_Len);
                                        // As used here, GetInitData returns the type code at [0],
                                        // the length at [1], the initial value text at [2] and the
                                        // word address in hex at [3].
                                        string[] strs = ((ShowBase)rrt.ConfigObject).GetInitData();
                                        ushort temp = 0;
                                        int addr_h = 0;
                                        // A non-hex address leaves temp at 0, so addr_h becomes 0
                                        // or 6 and the initial value is skipped.
                                        if (ushort.TryParse(strs[3], NumberStyles.HexNumber, null, out temp))
                                        {
                                        }
                                        // Converts the word address to a byte offset in InitData,
                                        // with ScrTextShow values 6 bytes further on; e.g. address
                                        // 0x0180 gives 768, or 774 for ScrTextShow.
                                        if (rrt.ConfigObject is ScrTextShow)
                                            addr_h = temp * 2 + 6;
                                        else
                                            addr_h = temp * 2;
                                        // The slot is counted before the address test, so a
                                        // variable at byte offset 512 or lower keeps its data slot
                                        // but gets no initial value; e.g. address 0x0100 gives 512
                                        // and is skipped.
                                        item_Count2++;
                                        if (addr_h <= 512)
                                            continue;
                                        // strs[1] is parsed outside the try below, so text that is
                                        // not a valid Int16 ends the build through the outer catch
                                        // with code 1.
                                        int lens = Convert.ToInt16(strs[1]);
                                    
                                        // Maxus is a high-water mark: when the byte offset passes
                                        // it, it becomes offset plus length, e.g. offset 600 with
                                        // length 20 sets 620.
                                        if (addr_h > Maxus)
                                            Maxus = (ushort)(addr_h + lens);
                                        try
                                        {
                                            // Any parse, encoding or copy failure in this switch
                                            // shows String_27 with the page ID and returns 2; type
                                            // codes not listed write nothing.
                                            switch (Convert.ToInt16(strs[0]))
                                            {
                                                // Strings are encoded according to the object's
                                                // Encode_Mode; any other mode falls back to
                                                // Encoding.Default.
                                                case 5:	// 字符串
                                                    ss = strs[2];
                                                    int Res_Len = Convert.ToInt16(strs[1]);
                                                    try
                                                    {
                                                        byte[] bytess = System.Text.Encoding.Default.GetBytes(ss);

                                                        if (rrt.ConfigObject is TextShow)
                                                        {
                                                            // TextShow keeps only the low six bits of
                                                            // Encode_Mode, so 0x41 selects mode 1; modes outside
                                                            // 1 to 5 keep the Encoding.Default bytes.
                                                            byte bToUnicode = (byte)(((TextShow)rrt.ConfigObject).Encode_Mode & 0x3f);
                                                            int ix = 0;
                                                            switch (bToUnicode)
                                                            {
                                                                case 1:
                                                                    bytess = System.Text.Encoding.GetEncoding("GB2312").GetBytes(ss);
                                                                    break;
                                                                case 2:
                                                                    bytess = System.Text.Encoding.GetEncoding(936).GetBytes(ss);
                                                                    break;
                                                                case 3:
                                                                    bytess = System.Text.Encoding.GetEncoding("BIG5").GetBytes(ss);
                                                                    break;
                                                                case 4:
                                                                    bytess = System.Text.Encoding.GetEncoding("Shift-JIS").GetBytes(ss);
                                                                    break;
                                                                case 5:
                                                                    // Mode 5 encodes UTF-16 little-endian and then swaps
                                                                    // each byte pair to big-endian, e.g. "AB" becomes 00
                                                                    // 41 00 42.
                                                                    bytess = System.Text.Encoding.GetEncoding("UNICODE").GetBytes(ss);

                                                                    for (ix = 0; ix < bytess.Length; ix += 2)
                                                                    {
                                                                        byte bTemp = bytess[ix];
                                                                        bytess[ix] = bytess[ix + 1];
                                                                        bytess[ix + 1] = bTemp;
                                                                    }
                                                                    break;
                                                            }
                                                        }
                                                        if (rrt.ConfigObject is ScrTextShow)
                                                        {
                                                            // Same mapping as TextShow but unmasked, so an
                                                            // Encode_Mode of 0x41 matches no case here and keeps
                                                            // the Encoding.Default bytes.
                                                            byte bToUnicode = ((ScrTextShow)rrt.ConfigObject).Encode_Mode;
                                                            int ix = 0;
                                                            switch (bToUnicode)
                                                            {
                                                                case 1:
                                                                    bytess = System.Text.Encoding.GetEncoding("GB2312").GetBytes(ss);
                                                                    break;
                                                                case 2:
                                                                    bytess = System.Text.Encoding.GetEncoding(936).GetBytes(ss);
                                                                    break;
                                                                case 3:
                                                                    bytess = System.Text.Encoding.GetEncoding("BIG5").GetBytes(ss);
                                                                    break;
                                                                case 4:
                                                                    bytess = System.Text.Encoding.GetEncoding("Shift-JIS").GetBytes(ss);
                                                                    break;
                                                                case 5:
                                                                    bytess = System.Text.Encoding.GetEncoding("UNICODE").GetBytes(ss);

                                                                    for (ix = 0; ix < bytess.Length; ix += 2)
                                                                    {
                                                                        byte bTemp = bytess[ix];
                                                                        bytess[ix] = bytess[ix + 1];
                                                                        bytess[ix + 1] = bTemp;
                                                                    }
                                                                    break;
                                                            }
                                                        }
                                                      
                                                        // ScrTextShow copies the full encoded text, while
                                                        // other types are cut to the length from strs[1];
                                                        // e.g. 10 bytes of text with length 6 copy 6, and a
                                                        // copy past the end of InitData throws and returns
                                                        // 2.
                                                        System.Array.Copy(bytess, 0, InitData, addr_h, rrt.ConfigObject is ScrTextShow ? bytess.Length : Math.Min(bytess.Length, Res_Len));
                                                    }
                                                    catch
                                                    {
                                                        throw;
                                                    }
                                                    break;
                                                // Signed 64-bit value stored big-endian, with empty
                                                // text counted as 0; e.g. 258 puts 0x01 at addr_h+6
                                                // and 0x02 at addr_h+7.
                                                case 41:	// 64位
                                                    String stss = strs[2];
                                                    {
                                                        if (stss == "")
                                                        {
                                                            stss = "0";
                                                        }
                                                        long len = System.Convert.ToInt64(stss); 
                                                        InitData[addr_h + 7] = (byte)len;
                                                        InitData[addr_h + 6] = (byte)(len >> 8);
                                                        InitData[addr_h + 5] = (byte)(len >> 16);
                                                        InitData[addr_h + 4] = (byte)(len >> 24);
                                                        InitData[addr_h + 3] = (byte)(len >> 32);
                                                        InitData[addr_h + 2] = (byte)(len >> 40);
                                                        InitData[addr_h + 1] = (byte)(len >> 48);
                                                        InitData[addr_h] = (byte)(len >> 56);
                                                    }
                                                    break;
                                                // Signed 32-bit value stored big-endian; e.g. -1
                                                // fills all four bytes with 0xFF.
                                                case 4:	// 32位
                                                    String sts = strs[2];
                                                    {
                                                        if (sts == "")
                                                        {
                                                            sts = "0";
                                                        }
                                                        int len = System.Convert.ToInt32(sts); 
                                                        InitData[addr_h + 3] = (byte)len;
                                                        InitData[addr_h + 2] = (byte)(len >> 8);
                                                        InitData[addr_h + 1] = (byte)(len >> 16);
                                                        InitData[addr_h] = (byte)(len >> 24);
                                                    }
                                                    break;
                                                // Unsigned 32-bit value stored big-endian; negative
                                                // text fails Convert.ToUInt32 and ends the build
                                                // with code 2.
                                                case 42:		// 无符号 32位整数
                                                    String stus = strs[2];
                                                    {
                                                        if (stus == "")
                                                        {
                                                            stus = "0";
                                                        }
                                                        uint len = System.Convert.ToUInt32(stus); 
                                                        InitData[addr_h + 3] = (byte)len;
                                                        InitData[addr_h + 2] = (byte)(len >> 8);
                                                        InitData[addr_h + 1] = (byte)(len >> 16);
                                                        InitData[addr_h] = (byte)(len >> 24);
                                                    }
                                                    break;
                                                // BitConverter returns host byte order, and writing
                                                // it reversed yields big-endian on a little-endian
                                                // host; e.g. 1.0f becomes 3F 80 00 00.
                                                case 43:		// 单精度浮点
                                                    String stfs = strs[2];
                                                    {
                                                        if (stfs == "")
                                                        {
                                                            stfs = "0";
                                                        }
                                                        float flen = System.Convert.ToSingle(stfs);
                                                        byte[] bt = BitConverter.GetBytes(flen);
                                                        InitData[addr_h + 3] = bt[0];
                                                        InitData[addr_h + 2] = bt[1];
                                                        InitData[addr_h + 1] = bt[2];
                                                        InitData[addr_h] = bt[3];
                                                    }
                                                    break;
                                                // Double stored the same way, e.g. 1.0 becomes 3F F0
                                                // followed by six zero bytes.
                                                case 44:		//双精度浮点
                                                    String stfd = strs[2];
                                                    {
                                                        if (stfd == "")
                                                        {
                                                            stfd = "0";
                                                        }
                                                        double dlen = System.Convert.ToDouble(stfd);
                                                        byte[] bt = BitConverter.GetBytes(dlen);
                                                        InitData[addr_h + 7] = bt[0];
                                                        InitData[addr_h + 6] = bt[1];
                                                        InitData[addr_h + 5] = bt[2];
                                                        InitData[addr_h + 4] = bt[3];
                                                        InitData[addr_h + 3] = bt[4];
                                                        InitData[addr_h + 2] = bt[5];
                                                        InitData[addr_h + 1] = bt[6];
                                                        InitData[addr_h] = bt[7];
                                                    }
                                                    break;
                                                // 16-bit big-endian; TryParse sets ist to 0 on
                                                // failure, so bad or out-of-range text such as 70000
                                                // writes 0 instead of stopping the build.
                                                case 3: // 16位
                                                    ushort ist;
                                                    if (ushort.TryParse(strs[2], NumberStyles.Integer, null, out ist))
                                                    {
                                                    }
                                                    InitData[addr_h + 1] = (byte)ist;
                                                    InitData[addr_h] = (byte)(ist >> 8);
                                                    break;
                                                // Written with the same big-endian 16-bit layout as
                                                // type 3.
                                                case 30: // 16位相等
                                                    if (ImageId == 171)
                                                        SSSS = strs[2];
                                                    if (ushort.TryParse(strs[2], NumberStyles.Integer, null, out ist))
                                                    {
                                                    }
                                                    InitData[addr_h + 1] = (byte)ist;
                                                    InitData[addr_h] = (byte)(ist >> 8);
                                                    break;
                                                // Writes only the low byte, into the second byte of
                                                // the word at addr_h+1, and leaves addr_h unchanged;
                                                // e.g. 300 is written as 0x2C.
                                                case 2: // 8位
                                                    int st = 0;
                                                    if (int.TryParse(strs[2], NumberStyles.Integer, null, out st))
                                                    {
                                                    }
                                                    InitData[addr_h + 1] = (byte)st;
                                                    break;
                                                // Writes the low byte at addr_h itself.
                                                case 1: //单字节
                                                    st = 0;
                                                    if (int.TryParse(strs[2], NumberStyles.Integer, null, out st))
                                                    {
                                                    }
                                                    InitData[addr_h] = (byte)st;
                                                    break;
                                            }
                                        }
                                        catch
                                        {
                                            Globel.MessageShow(string.Format(classlanguage.myTDocumentSpaceForm.String_27, ImageId));
                                            return 2;
                                        }
                                    
                                    }
                                 
                                }
                            }
                            // The page block is appended whole, so unused slots stay zero.
                            Binary.AddRange(data);
                        }
                        else
                        {
                            // Only nJiami 1 pads absent IDs with zero blocks, which keeps page N
                            // at offset N × Fsize; otherwise absent pages add nothing and are
                            // covered by the table.
                            if (nJiami == 1)
                            {
                                byte[] data2 = new byte[Fsize];
                                Binary.AddRange(data2);
                            }
                        }
                    }

                    try
                    {
                        //写入文件
                        byte[] newData = Binary.ToArray();
                        // The page data is followed by 32 bytes of 0xFF.
                        byte[] newData2 = new byte[newData.Length + 32];
                        System.Array.Copy(newData, newData2, newData.Length);
                        for (item_icount = 0; item_icount < 32; item_icount++)
                        {
                            newData2[newData.Length + item_icount] = 0xff;
                        }
                        // Only nJiami 0 scrambles the output; nJiami 1 and any other value are
                        // written as built.
                        if (nJiami == 0)
                        {
                            Console.WriteLine("文件加密......");
                            ushort[] newData3 = new ushort[128]; // key placeholder: 128 key words
                            // The 128 key words become 256 bytes, high byte first.
                            byte[] newdata = new byte[newData3.Length * 2];
                            for (item_icount = 0; item_icount < newData3.Length; item_icount++)
                            {
                                newdata[item_icount * 2] = (byte)(newData3[item_icount] >> 8);
                                newdata[item_icount * 2 + 1] = (byte)(newData3[item_icount] & 0xff);
                            }
                            //文件加密
                            for (item_icount = 0; item_icount < newData2.Length; item_icount++)
                            {
                                // Each byte is XORed with key byte i mod 256 and then with the sum
                                // of its own position's bytes, truncated to a byte, because
                                // addition binds tighter than XOR; e.g. position 0x010203 uses
                                // 1+2+3 = 6.
                                newData2[item_icount] = (byte)(newData2[item_icount] ^ newdata[item_icount % 256]);
                                newData2[item_icount] = (byte)(newData2[item_icount] ^ (item_icount >> 16) + ((item_icount >> 8) & 0xff) + (item_icount & 0xff));
                            }
                        }
                        
                        // A failure from here to the end of the try block returns 3.
                        fs.Write(newData2, 0, newData2.Length);
                        // The config image is saved as 22_Config.bin inside the
                        // ProjectPathName_Simple directory.
                        path = Path.GetDirectoryName(ConfigPath) + "\\" + Globel.ProjectPathName_Simple + "\\22_Config.bin";
                        List<string> strList = new List<string>();
                        // Touch initial values are applied last, so they overwrite display values
                        // at the same bytes. Each entry is a hex string split into two-character
                        // pairs, written from byte key × 2; e.g. key 0x10 with "12AB" writes 0x12
                        // at 32 and 0xAB at 33.
                        foreach (ushort key in iniData_Touch.Keys)
                        {
                            string stt = iniData_Touch[key];
                            strList.Clear();
                            while (stt.Length > 0)
                            {
                                // An odd trailing character is parsed alone, so "ABC" gives 0xAB,
                                // 0x0C.
                                if (stt.Length == 1)
                                {
                                    strList.Add(stt);
                                    break;
                                }
                                strList.Add(stt.Substring(0, 2));
                                stt = stt.Substring(2);
                            }

                            for (item_icount = 0; item_icount < strList.Count; item_icount++)
                            {
                                byte bt = 0;
                                // A pair that is not hex leaves bt at 0.
                                byte.TryParse(strList[item_icount], NumberStyles.HexNumber, null, out bt);
                                InitData[key * 2 + item_icount] = bt;
                            }
                        }
                        
                        using (FileStream fss = System.IO.File.Open(path, FileMode.Create, FileAccess.Write))
                        {
                            // The whole 131076-byte image is written, including the bakdata seed
                            // and every byte left at zero.
                            fss.Write(InitData, 0, InitData.Length);
                            fss.Flush();
                            fss.Close();
                        }

                        fs.Flush();
                        fs.Close();
                        // Both output files get the current time as their creation time.
                        File.SetCreationTime(path, System.DateTime.Now);
                        File.SetCreationTime(paths, System.DateTime.Now);
                    }
                    catch
                    {
                        return 3;
                    }
                }
                finally
                {
                    // Runs on every exit, including the early returns inside the loops; closing a
                    // stream that is already closed has no effect.
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                // Code 1 covers failures outside the inner catches, such as opening the page file,
                // a bad page ID or an item that is not a rectangle.
                return 1;
            }
            // 0 means both the page file and the config image were written.
            return 0;
        }

        private void panel5_MouseEnter(object sender, EventArgs e)
        {
        }
        #region  获取变量

        /// <summary>
        /// 显示屏幕颜色
        /// </summary>
        public void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            // Takes effect only while an editor with an open document exists; otherwise the
            // checkbox state is not applied.
            if (tempeditor != null && tempeditor.Document != null)
            {
                tempeditor.drawArea1.ShowScreenColor = ((CheckBox)sender).Checked;
            }
        }

        /// <summary>
        /// 设置显示类型
        /// </summary>
        public void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tempeditor != null && tempeditor.Document != null)
            {
                // The selected index is stored as the document's display type, and Refresh redraws
                // the area so the change shows at once.
                tempeditor.Document.Showtype = ((ComboBox)sender).SelectedIndex;
                tempeditor.drawArea1.Refresh();
            }
        }
        /// <summary>
        /// 激活矩形工具并设置变量类型
        /// </summary>
        public void toolStripButton17_Click(object sender, EventArgs e)
        {
            if (tempeditor != null && tempeditor.Document != null)//激活
            {
                // A fresh rectangle tool is created on each click; the sender must be a Label
                // whose Tag holds the variable type as an integer, otherwise the cast or
                // conversion throws.
                tempeditor.ActiveTool = new BizDraw.Tools.ToolRectangle();
                tempeditor.drawArea1.VarType = Convert.ToInt16(((Label)sender).Tag.ToString());
            }

        }
        /// <summary>
        /// 初始化数据环境
        /// </summary>
        private void iniComboboxDW(DataWindow Sender)
        {
            // Removing the handler first keeps it attached only once when this runs repeatedly on
            // the same DataWindow.
            Sender.AfterSelector -= new BizDraw.ComDataGrid.AfterSelectorEventHandler(dataWindow1_AfterSelector);

            // Rows show all three columns, the chosen value is the Address, and Name is the search
            // key.
            Sender.sDisplayField = "Name,Address,Description";
            Sender.sDisplayMember = "Address";
            Sender.sKeyWords = "Name";
            Sender.DataSource = createStudentTable(Sender);//DW的数据源
            Sender.RowFilterVisible = true;//DW的rowfilter
            
            Sender.AfterSelector += new BizDraw.ComDataGrid.AfterSelectorEventHandler(dataWindow1_AfterSelector);
        }

        /// <summary>
        /// 标记使用过的变量地址
        /// </summary>
        private void dataWindow1_AfterSelector(object sender, BizDraw.ComDataGrid.AfterSelectorEventArgs e)
        {
            // e.Value is the picked grid row and e.OldValue the previously chosen address text.
            DataGridViewRow rows = e.Value as DataGridViewRow;
            DataRowView row = rows.DataBoundItem as DataRowView;
            // Releases the old address and claims the new one, so createStudentTable, which lists
            // only unused parameters, omits the claimed one next time; -1 means the address is not
            // in PageParamList.
            int OldIndex = this.currentDocument.Check_AddressRepeat(e.OldValue.ToString());
            int NewIndex = this.currentDocument.Check_AddressRepeat(row["Address"].ToString().Trim());
            if (OldIndex != -1)
                this.currentDocument.PageParamList[OldIndex].Used = false;
            if (NewIndex != -1)
                this.currentDocument.PageParamList[NewIndex].Used = true;
        }
        /// <summary>
        /// 初始化数据源
        /// </summary>
        private System.Data.DataTable createStudentTable(DataWindow Sender)
        {
            System.Data.DataTable table = new System.Data.DataTable();
            DataColumn column;

            // 创建字段
            column = new DataColumn("Name");
            table.Columns.Add(column);
            column = new DataColumn("Address");
            table.Columns.Add(column);
            column = new DataColumn("Description");
            table.Columns.Add(column);
            DataRow row = table.NewRow();
            // A fixed first row with address FFFF is always offered ahead of the parameters;
            // DataTable column lookup ignores case, so "description" fills the Description column.
            row["Name"] = "Load Config file";
            row["Address"] = "FFFF";
            row["description"] = "";
            table.Rows.Add(row);
            // 创建字段缓冲区，并赋值
            for (int i = 0; i < currentDocument.PageParamList.Count; i++)
            {
                // FPageParam is a shared field and is left pointing at the last parameter
                // examined.
                FPageParam = (BizDraw.Core.PageParam)currentDocument.PageParamList[i];
                if (!FPageParam.Used)
                {
                    DataRow temp = table.NewRow();
                    temp["Name"] = FPageParam.ParamName;
                    temp["Address"] = FPageParam.ParamAddress.ToString();
                    temp["Description"] = FPageParam.ParamMS;
                    table.Rows.Add(temp);
                }
            }
            return table;
        }

        /// <summary>
        /// 获取变量列表
        /// </summary>
        public List<PageParam> GetVPlist()
        {

            try
            {
                Document document = null;
                // Replaces the PageParamList field on each call, so the list is rebuilt from the
                // current grid.
                PageParamList = new List<PageParam>();

                short ImageCode;

                for (int i = 0; i < this.m_taskList.dgvPictureList.Rows.Count; i++)
                {
                    document = (BizDraw.Core.Document)this.m_taskList.dgvPictureList.Rows[i].Cells[2].Value;
                    // This page ID is stored in Paramlen for every parameter from the page.
                    ImageCode = Convert.ToInt16(this.m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());

                    foreach (DrawObject DrawObject in document.Items)
                    {
                        FPageParam = new PageParam();
                        if (((DrawRectangle)DrawObject).f13Type < 100)
                        {
                            // For input objects, GetPoint supplies the address at [1] and the
                            // description at [2]; a null Var_Name becomes an empty string.
                            String[] ss = ((InputBase)DrawObject.configObject).GetPoint();
                            FPageParam.ParamAddress = ss[1];
                            if (((InputBase)DrawObject.ConfigObject).Var_Name == null)
                                FPageParam.ParamName = "";
                            else
                                FPageParam.ParamName = ((InputBase)DrawObject.ConfigObject).Var_Name; ;
                            FPageParam.Paramlen = Convert.ToInt16(ImageCode.ToString());

                            FPageParam.ParamMS = ss[2];
                            FPageParam.ParamSP = "";
                            FPageParam.ParamO = ((DrawRectangle)DrawObject);
                            PageParamList.Add(FPageParam);

                        }
                        else if (((DrawRectangle)DrawObject).f13Type >= 100)
                        {
                            FPageParam = new PageParam();
                            // Display objects use a different GetPoint layout: address at [1],
                            // ParamSP at [2], name at [3] and description at [4].
                            String[] ss = ((ShowBase)DrawObject.configObject).GetPoint();
                            FPageParam.ParamAddress = ss[1];
                            FPageParam.ParamName = ss[3];
                            FPageParam.Paramlen = Convert.ToInt16(ImageCode.ToString());
                            FPageParam.ParamMS = ss[4];
                            FPageParam.ParamO = ((DrawRectangle)DrawObject);
                            FPageParam.ParamSP = ss[2];
                            PageParamList.Add(FPageParam);
                        }

                    }
                }
                return PageParamList;
            }
            catch (Exception exp)
            {
                // Any failure, such as a non-numeric page ID or an item whose config is not the
                // expected base type, returns null instead of a partial list.
                return null;
            }
        }

        /// <summary>
        /// 导出触摸设置
        /// </summary>
        public void ExpertInput()
        {
            try
            {
                Document document = null;
                short ImageCode;

                // The workbook TouchConfig.xls is written into filepath: the header row first,
                // then one row per input object.
                string expertfiles = filepath + "\\TouchConfig.xls";
                ExcelExport excel = new ExcelExport() { fileName = expertfiles };
                excel.OpenFile();
                

                excel.WriteFile(new string[] { "Image ID", "Name", "Var Pointer", "Var Type","Pls Close Excel" });

                for (int i = 0; i < this.m_taskList.dgvPictureList.Rows.Count; i++)
                {
                    document = (BizDraw.Core.Document)this.m_taskList.dgvPictureList.Rows[i].Cells[2].Value;
                    ImageCode = Convert.ToInt16(this.m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());

                    foreach (DrawObject DrawObject in document.Items)
                    {
                        if (((DrawRectangle)DrawObject).f13Type < 100)//输入对象
                        {
                            // Each row holds the page ID, Var_Name and GetPoint entries 1 to 3.
                            String[] ss = ((InputBase)DrawObject.configObject).GetPoint();
                            string[] strs = new string[5];
                            strs[0] = ImageCode.ToString();
                            strs[1] = ((InputBase)DrawObject.ConfigObject).Var_Name;
                            strs[2] = ss[1];
                            strs[3] = ss[2];
                            strs[4] = ss[3];
                            excel.WriteFile(strs);
                        }
                    }
                }

                // Close is reached only when every row was written; on an exception the message is
                // shown instead, and this export shows no success message.
                excel.Close();

            }
            catch (Exception exp)
            {
                Globel.MessageShow(exp.Message, classlanguage.myTDocumentSpaceForm.String_28);
            }
        }

        /// <summary>
        /// 导出显示设置
        /// </summary>
        public void ExpertShow()
        {
            try
            {
                Document document = null;
                short ImageCode;

                // The workbook DisplayConfig.xls is written into filepath, with one row per
                // display object after the header.
                string expertfiles = filepath + "\\DisplayConfig.xls";
                ExcelExport excel = new ExcelExport() { fileName = expertfiles };
                excel.OpenFile();
                
                excel.WriteFile(new string[] { "Image ID", "Name", "Var Pointer", "Desc Pointer", "Var type", "description"});
                for (int i = 0; i < this.m_taskList.dgvPictureList.Rows.Count; i++)
                {
                    document = (BizDraw.Core.Document)this.m_taskList.dgvPictureList.Rows[i].Cells[2].Value;
                    ImageCode = Convert.ToInt16(this.m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());

                    foreach (DrawObject DrawObject in document.Items)
                    {
                        if (((DrawRectangle)DrawObject).f13Type >= 100)//显示对象
                        {
                            // Each row holds the page ID, Var_Name and GetPoint entries 1 to 4.
                            String[] ss = ((ShowBase)DrawObject.configObject).GetPoint();
                            string[] strs = new string[6];
                            strs[0] = ImageCode.ToString();
                            strs[1] = ((ShowBase)DrawObject.ConfigObject).Var_Name;
                            strs[2] = ss[1];
                            strs[3] = ss[2];
                            strs[4] = ss[3];
                            strs[5] = ss[4];
                            excel.WriteFile(strs);

                        }
                    }
                }
               
                excel.Close();
                // The success message is shown only after the display export completes.
                Globel.MessageShow(classlanguage.myTDocumentSpaceForm.String_29);
            }
            catch (Exception exp)
            {
                Globel.MessageShow(exp.Message, classlanguage.myTDocumentSpaceForm.String_28);
            }
        }

        /// <summary>
        /// 导出全部文件
        /// </summary>
        public void toolStripButton35_Click(object sender, EventArgs e)
        {
            // Runs both exports in sequence; a failure in the first is reported but does not stop
            // the second.
            ExpertInput();
            ExpertShow();
        }
        #endregion

         /// <summary>
        /// 加载ICON图标
        /// </summary>
        public void LoadIconfile(ComboBox Sender)
        {
            GetFilelist FileList = new GetFilelist();
            // Adds the names returned for extension icl under filepath plus ProjectPathName, in
            // the order the list comes back.
            List<string> Ss = FileList.FileList(filepath + Globel.ProjectPathName, "icl");
            for (int i = 0; i < Ss.Count; i++)
            {
                Sender.Items.Add(Ss[i].ToString());
            }
            // An empty entry is appended last, giving a blank choice.
            Sender.Items.Add("");
        }
        /// <summary>
        /// 截取文件名数字
        /// </summary>
        public int Get_DigitName(String FileName)
        {
            // Collects only the leading run of digits, so "12abc" gives 12 and "abc12" gives 0.
            char[] c = FileName.ToCharArray();
            String PicIndex = "";
            foreach (char cc in c)
            {
                if (Char.IsDigit(cc))
                {
                    PicIndex += cc.ToString();
                }
                else
                {
                    break;
                }
            }
            if (PicIndex.Length >= 1)
            {
                int nIndex;
                // Values of 255 or more, and digit runs too long for Int32, give 0, the same
                // result as a name without leading digits; "0007x" gives 7.
                if (Int32.TryParse(PicIndex, out nIndex) && nIndex < 255)
                    return nIndex;
                else
                    return 0;
            }
            else
                return 0;
        }

        /// <summary>
        /// 从二进制文件中读取数据并重建文件
        /// </summary>
        /// <returns></returns>
        public Boolean ReCreatInputFile(System.IO.MemoryStream fs, Int32 DataLen)
        {
              try
              {
                  // Reading always starts at the beginning of the stream, whatever its current
                  // position.
                  fs.Position = 0;
                  Byte[] temp = new Byte[64];
                  InputBase iBase = null;

                  int InputType = -1;
                  int nx = 0; int ny = 0;
                  // Each pass reads a 16-byte record head; a short read ends the loop and the
                  // method returns true.
                  while (fs.Read(temp, 0, 16) > 15)    
                  {
                      try
                      {
                          // A record starting with five 0xFF bytes returns false at once; objects
                          // already added to Globel.tmpclipBoard stay there.
                          if (temp[0] == 0xff && temp[1] == 0xff && temp[2] == 0xff
                              && temp[3] == 0xff && temp[4] == 0xff)
                              return false;
                          iBase = null;

                          // Byte 14 selects the record kind: any value other than FE, FD or FF is
                          // a 16-byte key-code record; FE or FD carry a type in byte 15; FF
                          // matches neither branch, so the record is skipped after its 16 bytes.
                          if (temp[14] != 0xfe && temp[14] != 0xff && temp[14] != 0xfd)
                          {
                              iBase = new KeyCodeReturn();
                              ((KeyCodeReturn)iBase).BaseTouch = true;
                              // The later +1 makes f13Type equal to isKeyCode on this path,
                              // whereas type 5 in byte 15 ends at isKeyCode + 1.
                              InputType = (int)AreaType.isKeyCode - 1;
                              iBase.CreatFromStream(temp);
                          }
                          else if (temp[14] == 0xfe || temp[14] == 0xfd)
                          {
                              // For types 0 to 4 this raw byte is the InputType, so f13Type
                              // becomes type + 1; the other listed types replace it with an
                              // AreaType value.
                              InputType = (int)temp[15];

                              switch (temp[15])
                              {
                                  case 0:
                                      iBase = new VarInput();
                                      break;
                                  case 1:
                                      iBase = new PopMenu();
                                      break;
                                  case 2:
                                      iBase = new IncManager();
                                      break;
                                  case 3:
                                      iBase = new DragManager();
                                      break;
                                  case 4:
                                      iBase = new RtcInput();
                                      break;
                                  case 5:
                                      iBase = new KeyCodeReturn();
                                      InputType = (int)AreaType.isKeyCode;
                                      break;
                                  case 6:
                                      // Type 6 reads 64 bytes from the record start: byte 63 equal
                                      // to 2 selects a GB2312 input, anything else a text input;
                                      // seeking back and rereading 16 bytes puts the stream just
                                      // after the head again, as the shared code below expects.
                                      fs.Seek(-16, SeekOrigin.Current);
                                      fs.Read(temp, 0, 64);
                                      if (temp[63] == 2)
                                      {
                                          InputType = (int)AreaType.isGb2312Input;
                                          iBase = new GBKInput();
                                      }
                                      else
                                      {
                                          iBase = new TextInput();
                                          InputType = (int)AreaType.isText;
                                      }
                                      fs.Seek(-64, SeekOrigin.Current);
                                      fs.Read(temp, 0, 16);
                                      break;
                                  case 7:
                                      InputType = (int)AreaType.isParamConfig;
                                      iBase = new ParamCofig();
                                      break;
                                  case 8:
                                      InputType = (int)AreaType.isKeycodereturn;
                                      iBase = new Key_DO_Ret();
                                      break;
                                  case 9:
                                      InputType = (int)AreaType.isRotateadjust;
                                      iBase = new Rotateadjust();
                                      break;
                                  case 10:
                                      InputType = (int)AreaType.isSwipeAdjust;
                                      iBase = new SwipeAdjust();
                                      break;
                                  case 11:
                                      InputType = (int)AreaType.isSwipe;
                                      iBase = new SwipePage();
                                      break;
                                  case 12:
                                      InputType = (int)AreaType.isICONDrag;
                                      iBase = new ICONDragManager();
                                      break;
                                  case 13:
                                      InputType = (int)AreaType.isBitButton;
                                      iBase = new BitButton();
                                      break;
                                  default:
                                      iBase = null;
                                      break;
                              }
                              if (iBase != null)
                              {
                                  // Rewinds to the record start and reads the object's full
                                  // ByteLen bytes, which leaves the stream at the next record; on
                                  // a short read the object is still added but is not filled from
                                  // the stream.
                                  fs.Seek(-16, SeekOrigin.Current);
                                  Byte[] temp2 = new Byte[(int)iBase.ByteLen];

                                  if (fs.Read(temp2, 0, (int)iBase.ByteLen) == (int)iBase.ByteLen)
                                  {
                                      iBase.CreatFromStream(temp2);
                                  }
                              }
                              else
                              {
                                  // An unknown type skips 16 more bytes, treating the record as 32
                                  // bytes long.
                                  fs.Seek(16, SeekOrigin.Current);
                              }
                          }
                          if (iBase != null)
                          {
                              DrawRectangle Drect = new DrawRectangle();
                              Drect.f13Type = InputType + 1;
                              // The description also becomes the variable name.
                              iBase.Var_Name = iBase.Desc;
                              // AreaStart.X of 65535 marks an object without an area; such objects
                              // are laid out in 50×19 cells, five per row: the first five go to x
                              // 0, 51, 102, 153 and 204 at y 0, and the sixth to x 0, y 20.
                              if (iBase.AreaStart.X == 65535)  /*找不到输入区域分配默认存放的地方*/
                              {
                                  Drect.Rectangle = new System.Drawing.Rectangle(nx, (ny / 5 * 20), 50, 19);

                                  ny++;
                                  if (ny % 5 == 0)
                                      nx = 0;
                                  else
                                      nx += 51;
                              }
                              else
                              {
                                  // Otherwise the rectangle spans from AreaStart to AreaEnd; an
                                  // end before the start gives a negative width or height.
                                  Drect.Rectangle = new System.Drawing.Rectangle((int)iBase.AreaStart.X, (int)iBase.AreaStart.Y, iBase.AreaEnd.X - iBase.AreaStart.X, iBase.AreaEnd.Y - iBase.AreaStart.Y);
                              }


                              Drect.ScreenSize = new Point(Globel.Width, Globel.Height);
                              Drect.configObject = iBase;
                              // Rebuilt objects are collected in the shared Globel.tmpclipBoard
                              // list; this method places none of them on a page.
                              Globel.tmpclipBoard.Add(Drect);
                          }
                      }
                      catch (Exception ex)
                      {

                      }
                  }
              }
             catch (Exception err)
              {
              }
            // true is returned when the records run out or when an exception stops the outer loop;
            // exceptions inside one record are swallowed, and reading resumes with the next 16
            // bytes from wherever the stream stopped.
            return true;
        }
      }
}
