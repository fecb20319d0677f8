/*
 * Rebuilds a project's editor pages from two binary configuration streams and adds each parsed
 * item to a page document or to a shared clipboard list. ReCreatInputFile reads the touch/input
 * command file, XOR-decodes it when required, and walks it as variable-length records; each record
 * becomes an input object wrapped in a DrawRectangle on the page its Pic_Id names. ReCreatShowFile
 * walks fixed 32-byte display records from a memory stream, starting at offset 4800, and collects
 * them in Globel.tmpclipBoard. GetShow parses one display record and places it on the page given
 * by nPage. All three map a record type byte to a config class and an f13Type code, and derive the
 * item's rectangle from coordinates decoded by that class.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;
using BizDraw.Core;
using BizDraw.Objects;
using BizDraw.Tools;
using BizDraw.ConfigInput;
using Newtonsoft.Json.Linq;
using BizDraw.ConfigShow;
using Microsoft.VisualBasic;
namespace BizDraw.Controls
{
    public partial class TDocumentSpace : UserControl
    {
        //閲嶆柊鐢熸垚13鍛戒护椤甸潰鐨勫悇绫诲睘鎬?
        public bool ReCreatInputFile(bool isClear, string fpath)
        {
            // fpath is joined to the file name without adding a separator, so the caller must pass
            // a folder path that already ends with one.
            string name13 = fpath + Globel.FileName_13;
            FileStream fs = null;
            // When the input file is missing, a localized message is shown instead and the method
            // still returns true.
            if (File.Exists(name13))
            {
                try
                {

                    // The coordinates file is looked up in a TFT folder next to fpath's folder,
                    // under that folder's parent, and handed to the JsonTool singleton before any
                    // record is parsed.
                    DirectoryInfo d = new DirectoryInfo(fpath);
                    d = d.Parent;
                    string name14 = d.FullName + @"\TFT\coords_13.json";
                    if ((File.Exists(name14)))
                    {
                        JsonTool.getInstance().setCoords(name14);
                    }
                    // Opened read/write, but the whole content is read into memory at once and the
                    // stream is not read again afterwards.
                    fs = File.Open(name13, FileMode.Open, FileAccess.ReadWrite);
                    // Most records have a 16-byte header, but the text-input case needs to look 64
                    // bytes ahead, so the scratch buffer is sized for the larger read.
                    byte[] mybyte = new byte[16 * 4];
                    InputBase inputV = null;
                    // nType is the parsed kind code, later stored as f13Type minus one. lastType
                    // holds the row index of the page that was filled last, so the placeholder
                    // grid (i, j) restarts whenever records move to another page.
                    int nType = -1;
                    int lastType = -1;
                    int i = 0;
                    int j = 0;
                    // The file length is cast to int, so the whole file has to fit in one byte
                    // array.
                    byte[] t1 = new byte[(int)(fs.Length)];
                    int dataLen = (int)fs.Length;
                    fs.Read(t1, 0, dataLen);
                    // Decoding runs only when Project_Custom is 0 and the data does not end with
                    // the two bytes 0xFF 0xFF. A file with that trailer is taken to be stored
                    // plain and is parsed as is.
                    if (Globel.Project_Custom == 0 && !(dataLen > 1 && t1[dataLen - 2] == 0xFF && t1[dataLen - 1] == 0xFF))
                    {
                        // key table: placeholder values
                        ushort[] table = new ushort[128];
                        // Spreads the 128 ushort entries into 256 bytes, high byte first, so they
                        // can be indexed per data byte with i % 256.
                        byte[] sourcebytes = new byte[(int)(table.Length * 2)];
                        for (i = 0; i < table.Length; i++)
                        {
                            sourcebytes[i * 2] = (byte)(table[i] >> 8);
                            sourcebytes[i * 2 + 1] = (byte)(table[i] & 0x00ff);
                        }
                        for (i = 0; i < t1.Length; i++)
                        {
                            // First pass: XOR each byte with the sum of the three low bytes of its
                            // own offset, truncated to a byte. For example, offset 0x0102 (258)
                            // gives 0 + 1 + 2 = 3. The second pass then XORs with the table byte
                            // at offset mod 256. Both steps undo themselves, so the order and
                            // formula must match the writer exactly.
                            t1[i] = (byte)(t1[i] ^ ((i >> 16) + ((i >> 8) & 0xff) + (i & 0xff)));
                            t1[i] = (byte)(t1[i] ^ sourcebytes[i % (256)]);
                        }
                    }
                    // dataLen1 counts the bytes still unparsed, so the current record starts at
                    // offset dataLen - dataLen1. Every branch below has to lower it, or the loop
                    // would not end.
                    int dataLen1 = dataLen;
                    // Parsing stops once fewer than 16 bytes remain, so a short tail is ignored.
                    while (dataLen1 > 15)
                    {
                        // Copies the next 16-byte header. Byte 14 tells plain key records apart
                        // from typed records, and byte 15 gives the type of a typed record.
                        Array.Copy(t1, (int)(dataLen - dataLen1), mybyte, 0, 16);
                        // left remembers the remaining count before this record, so the check at
                        // the end of the loop can tell whether any branch consumed bytes.
                        int left = dataLen1;
                        inputV = null;
                        //鎸夌幇鍦ㄥ睘鎬ц缃?
                        try
                        {
                            // Any byte-14 value other than 253, 254 or 255 marks a bare 16-byte
                            // key record. 255 matches neither branch, which leaves inputV null and
                            // lets the check at the end skip 16 bytes.
                            if (mybyte[14] != 254 && mybyte[14] != 255 && mybyte[14] != 253)//涓嶆槸鐗规畩鎿嶄綔绗?
                            {
                                // Bare key records become KeyCodeReturn objects flagged with
                                // BaseTouch and kind 5. The typed KeyCodeReturn (subtype 5) is
                                // given kind 6 instead.
                                inputV = new KeyCodeReturn();
                                (inputV as KeyCodeReturn).BaseTouch = true;
                                nType = 5;
                                inputV.CreatFromStream(mybyte);
                                dataLen1 = dataLen1 - 16;
                            }
                            else if (mybyte[14] == 254 || mybyte[14] == 253)//涓嶆槸鐗规畩鎿嶄綔绗?
                            {
                                // nType starts as the subtype byte. Subtypes 0 to 4 keep it,
                                // subtype 5 maps to 6, subtype 6 to 7 or 8, and subtypes 7 to 13
                                // are shifted by two (7→9 … 13→15). The f13Type written later is
                                // one higher still.
                                nType = mybyte[15];
                                switch (mybyte[15])
                                {
                                    case 0:
                                        inputV = new VarInput();
                                        break;
                                    case 1:
                                        inputV = new PopMenu();
                                        break;
                                    case 2:
                                        inputV = new IncManager();
                                        break;
                                    case 3:
                                        inputV = new DragManager();
                                        break;
                                    case 4:
                                        inputV = new RtcInput();
                                        break;
                                    case 5:
                                        nType = 6;
                                        inputV = new KeyCodeReturn();
                                        break;
                                    case 6:
                                        // Subtype 6 reads 64 bytes so that byte 63 can choose GBK
                                        // input (value 2) or plain text input. The header is then
                                        // copied back into the first 16 bytes. If fewer than 64
                                        // bytes remain, Array.Copy throws, the catch swallows it,
                                        // and the check at the end skips 16 bytes.
                                        Array.Copy(t1, (int)(dataLen - dataLen1), mybyte, 0, 64);
                                        if (mybyte[63] == 2)//杈撳叆GBK
                                        {
                                            nType = 8;
                                            inputV = new GBKInput();
                                        }
                                        else
                                        {
                                            inputV = new TextInput();
                                            nType = 7;
                                        }
                                        //渚挎嵎鎬ц兘
                                        Array.Copy(t1, (int)(dataLen - dataLen1), mybyte, 0, 16);
                                        //鎸夌幇鍦ㄥ睘鎬ц缃?
                                        break;
                                    case 7:
                                        nType = 9;
                                        inputV = new ParamCofig();
                                        break;
                                    case 8:
                                        nType = 10;
                                        inputV = new Key_DO_Ret();
                                        break;
                                    case 9:
                                        nType = 11;
                                        inputV = new Rotateadjust();
                                        break;
                                    case 10:
                                        nType = 12;
                                        inputV = new SwipeAdjust();
                                        break;
                                    case 11:
                                        nType = 13;
                                        inputV = new SwipePage();
                                        break;
                                    case 12:
                                        nType = 14;
                                        inputV = new ICONDragManager();
                                        break;
                                    case 13:
                                        nType = 15;
                                        inputV = new BitButton();
                                        break;
                                }
                                // The record length comes from the created object's ByteLen, so
                                // typed records may be longer than 16 bytes. The whole record is
                                // copied out of t1 and passed to CreatFromStream, then that many
                                // bytes are consumed.
                                if (inputV != null)
                                {
                                    byte[] mybyte1 = new byte[inputV.ByteLen];
                                    Array.Copy(t1, (int)(dataLen - dataLen1), mybyte1, 0, inputV.ByteLen);
                                    inputV.CreatFromStream(mybyte1);
                                    dataLen1 = dataLen1 - inputV.ByteLen;
                                }
                                else
                                {
                                    // An unknown subtype (above 13) consumes only its 16-byte
                                    // header.
                                    dataLen1 = dataLen1 - 16;
                                }
                            }
                            //灏周nputV鍔犲叆瀵瑰簲椤甸潰
                            Document m_document = null;
                            // GetPictureindex turns the record's picture id into a row of the page
                            // list. A null object or an unknown page yields a negative index, and
                            // nothing is added.
                            int nIndex = inputV == null ? -1 : GetPictureindex(inputV.Pic_Id);
                            if (nIndex >= 0)
                            {
                                // The first placed record always resets the grid, because lastType
                                // starts at -1 and row indexes are non-negative.
                                if (lastType != nIndex)
                                {
                                    lastType = nIndex;
                                    i = 0;
                                    j = 0;
                                }
                                // Column 2 of the page-list grid holds each page's Document, which
                                // receives the new item.
                                m_document = (Document)(m_taskList.dgvPictureList.Rows[nIndex].Cells[2].Value);
                                DrawRectangle newrect = new DrawRectangle();
                                newrect.f13Type = nType + 1;
                                // The object's variable name is set to its description before it
                                // is attached.
                                inputV.Var_Name = inputV.Desc;
                                // An AreaStart.X of 65535 means the record has no touch area. Such
                                // items are tiled as 50x19 boxes, five per row and 20 pixels apart
                                // vertically. Example: the 1st to 5th items land at x = 0, 51,
                                // 102, 153, 204 with y = 0, and the 6th wraps to (0, 20) because
                                // i/5 becomes 1 and j was reset to 0.
                                if (inputV.AreaStart.X == 65535)
                                {
                                    newrect.Rectangle = new Rectangle(j, i / 5 * 20, 50, 19);
                                    i++;
                                    if (i % 5 == 0)
                                        j = 0;
                                    else
                                        j = j + 51;
                                }
                                else
                                {
                                    // Otherwise the rectangle spans from AreaStart to AreaEnd. For
                                    // example, a start of (10, 20) and an end of (110, 60) gives a
                                    // 100x40 box at (10, 20).
                                    newrect.Rectangle = new Rectangle(inputV.AreaStart.X, inputV.AreaStart.Y, (inputV.AreaEnd.X - inputV.AreaStart.X), (inputV.AreaEnd.Y - inputV.AreaStart.Y));
                                }

                                newrect.configObject = inputV;
                                // The item records its page's pixel size as its screen size.
                                newrect.ScreenSize = new Point(m_document.Width, m_document.Height);

                                m_document.Items.Add(newrect);
                            }
                            // Closing here after the first record does not affect parsing, because
                            // the data already sits in t1.
                            if (fs != null)
                                fs.Close();
                        }
                        catch (Exception ee)
                        {
                            // A failure on one record is swallowed. The check below still advances
                            // past it, so the remaining records are tried.
                            if (fs != null)
                                fs.Close();

                        }
                        // When nothing was consumed (byte 14 is 255, or an exception occurred
                        // before the count was lowered), the loop skips a 16-byte block, which
                        // stops it from repeating the same offset.
                        if (dataLen1 == left)
                            dataLen1 -= 16;
                    }
                }
                catch (Exception ee)
                {
                    // Any failure outside the per-record handler is swallowed as well. Items
                    // already added to pages stay there, and the method still returns true.
                    if (fs != null)
                        fs.Close();

                }
                // Both return statements yield true, so the result does not tell the caller
                // whether parsing succeeded.
                return true;


            }
            else
            {
                // Shows a localized notice from the language table when the input file is absent.
                Globel.MessageShow((classlanguage.myTDocumentSpaceForm).String_30);
                return true;
            }
        }
        //閲嶆柊鐢熸垚13鍛戒护椤甸潰鐨勫悇绫诲睘鎬?
        public bool ReCreatShowFile(MemoryStream fs, int DataLen)
        {

            // Display records begin at byte 4800 of the stream, and everything before that is
            // skipped.
            fs.Position = 4800;
            // Each display record is exactly 32 bytes, and the same buffer is reused for every
            // read.
            byte[] mybyte = new byte[32];
            ushort page = 0;
            ushort varIndex = 0;
            int nType = -1;
            ShowBase showV = null;
            Rectangle rect = new Rectangle(0, 0, 20, 20);
            // Reading continues until the stream returns no bytes.
            while (fs.Read(mybyte, 0, mybyte.Length) > 0)
            {
                // A record whose first five bytes are all 0xFF ends the table. The method then
                // returns false at once, keeping the items collected so far, while running off the
                // end of the stream returns true.
                if (mybyte[0] == 0xff && mybyte[1] == 0xff && mybyte[2] == 0xff && mybyte[3] == 0xff && mybyte[4] == 0xff)
                    return false;
                {
                    //鎸夌幇鍦ㄥ睘鎬ц缃?
                    Cpoint spoint = new Cpoint();
                    spoint.X = 0;
                    spoint.Y = 0;
                    // Every record starts from a default 70x30 box at the origin, so types that
                    // set no position or size keep these values.
                    rect = new Rectangle(0, 0, 70, 30);
                    bool bSetPos = true;
                    // Only records starting with the marker 0x5A are parsed, and byte 1 selects
                    // the display type and its f13Type code (100 and up).
                    if (mybyte[0] == 0x5A)
                    {
                        switch (mybyte[1])
                        {
                            case 0x00://鍥炬爣婊戝姩
                                // Most types take their top-left corner from Var_Position and keep
                                // the default 70x30 size.
                                nType = 100;
                                showV = new IconShow();
                                showV.CreatFromByte(mybyte);
                                spoint = (showV as IconShow).Var_Position;
                                break;
                            case 0x01://鍔ㄧ敾
                                nType = 101;
                                showV = new AnimateShow();
                                showV.CreatFromByte(mybyte);
                                spoint = (showV as AnimateShow).Var_Position;
                                break;
                            case 0x02://婊戝潡璋冨眬
                                nType = 102;
                                showV = new SliderShow();
                                showV.CreatFromByte(mybyte);
                                // For sliders, spoint temporarily holds the begin and end of the
                                // track rather than a point, and bSetPos is cleared so the
                                // rectangle built here is not overwritten. Example: in mode 0,
                                // begin 10, end 110 and Y 40 give (10, 40, 100, 20). Any other
                                // mode swaps the axes to give (40, 10, 20, 100).
                                bSetPos = false;
                                spoint = new Cpoint();
                                spoint.X = (showV as SliderShow).X_Begin;
                                spoint.Y = (showV as SliderShow).X_End;
                                if ((showV as SliderShow).Mode == 0)//妯悜
                                {
                                    rect.X = (int)spoint.X;
                                    rect.Y = (int)(showV as SliderShow).Y;
                                    rect.Width = spoint.Y - spoint.X;
                                    rect.Height = 20;
                                }
                                else
                                {
                                    rect.Y = (int)spoint.X;
                                    rect.X = (int)(showV as SliderShow).Y;
                                    rect.Width = 20;
                                    rect.Height = spoint.Y - spoint.X;
                                }
                                break;
                            case 0x03://瀛椾綋璋冨簱杞崲
                                nType = 103;
                                showV = new ArtTextShow();
                                showV.CreatFromByte(mybyte);
                                spoint = (showV as ArtTextShow).Var_Position;
                                break;
                            case 0x04://鍒锋柊骞舵樉绀哄浘鐗囧姩鐢?

                                // Image animation records carry no position used here, so they are
                                // placed at the fixed point (20, 0).
                                nType = 104;
                                showV = new ImageAnimateShow();
                                showV.CreatFromByte(mybyte);
                                spoint = new Cpoint();
                                spoint.X = 20;
                                spoint.Y = 0;
                                break;
                            case 0x05://鍥炬爣鏃嬭浆

                                nType = 105;
                                showV = new ICONRotate();
                                showV.CreatFromByte(mybyte);
                                spoint = (showV as ICONRotate).Var_Position;
                                // For rotating icons, the Var_Position value is replaced by the
                                // rotation centre (Xc, Yc), which becomes the box's top-left
                                // corner.
                                spoint = new Cpoint();
                                spoint.X = (showV as ICONRotate).Xc;
                                spoint.Y = (showV as ICONRotate).Yc;
                                break;
                            case 0x06://鑻辨枃8*16鏄剧ず

                                nType = 114;
                                showV = new bitIcon();
                                showV.CreatFromByte(mybyte);
                                spoint = (showV as bitIcon).Var_Position;
                                break;
                            case 0x07://椤甸潰鍒囨崲

                                nType = 123;
                                showV = new IconPageTrans();
                                showV.CreatFromByte(mybyte);
                                spoint = (showV as IconPageTrans).Var_Position;
                                break;
                            case 0x08://鏉″舰鐮佹樉绀?

                                nType = 124;
                                showV = new VariableJpeg();
                                showV.CreatFromByte(mybyte);
                                spoint = (showV as VariableJpeg).Var_Position;
                                break;
                            case 0x09://鎵归噺鐢荤嚎

                                nType = 125;
                                showV = new BatchIconShow();
                                showV.CreatFromByte(mybyte);
                                spoint = (showV as BatchIconShow).Var_Position;
                                break;
                            case 0x10://鏂囨湰鍙橀噺

                                nType = 106;
                                showV = new DataTextShow();
                                showV.CreatFromByte(mybyte);
                                spoint = (showV as DataTextShow).Var_Position;
                                break;
                            case 0x11://TXT鏂囨湰

                                // Text boxes use Text_Start as the corner and the difference to
                                // Text_End as the size. For example, a start of (0, 0) and an end
                                // of (200, 32) gives a 200x32 box.
                                nType = 107;
                                showV = new TextShow();
                                showV.CreatFromByte(mybyte);
                                spoint = (showV as TextShow).Text_Start;
                                rect.Width = (showV as TextShow).Text_End.X - spoint.X;
                                rect.Height = (showV as TextShow).Text_End.Y - spoint.Y;
                                break;
                            case 0x16://TXT鏂囨湰Ⅱ

                                nType = 122;
                                showV = new TextShowII();
                                showV.CreatFromByte(mybyte);
                                spoint = (showV as TextShowII).Text_Start;
                                rect.Width = (showV as TextShowII).Text_End.X - spoint.X;
                                rect.Height = (showV as TextShowII).Text_End.Y - spoint.Y;
                                break;
                            case 0x17://婊氬姩瀛楃

                                // Rolling characters and GTF records set no position, so they keep
                                // the default box at (0, 0).
                                nType = 126;
                                showV = new Roller_character();
                                showV.CreatFromByte(mybyte);
                                break;
                            case 0x18://GTF
                                nType = 127;
                                showV = new GTFShow();
                                showV.CreatFromByte(mybyte);
                                break;
                            case 0x14://婊氬姩涓茶寖鍥?

                                nType = 116;
                                showV = new ScrTextShow();
                                showV.CreatFromByte(mybyte);
                                spoint = (showV as ScrTextShow).Var_Position;
                                break;
                            case 0x25://浜岀淮鐮佹樉绀?

                                nType = 117;
                                showV = new Two_Dimension();
                                showV.CreatFromByte(mybyte);
                                spoint = (showV as Two_Dimension).Var_Position;
                                break;
                            case 0x13://鏃堕棿鏄剧ず

                                nType = 115;
                                showV = new TimeDisplay();
                                showV.CreatFromByte(mybyte);
                                spoint = (showV as TimeDisplay).Var_Position;
                                break;
                            case 0x12:
                                if (mybyte[7] == 0)//RTC

                                {
                                    nType = 108;
                                    showV = new RtcTextShow();
                                    showV.CreatFromByte(mybyte);
                                    spoint = (showV as RtcTextShow).Var_Position;
                                }
                                else
                                {
                                    nType = 109;
                                    showV = new Clock_Dis();
                                    showV.CreatFromByte(mybyte);
                                    spoint = new Cpoint();
                                    // Byte 7 chooses an RTC text display (0) or a clock dial. The
                                    // dial is placed with its centre as the top-left corner.
                                    spoint.X = (showV as Clock_Dis).Xc;
                                    spoint.Y = (showV as Clock_Dis).Yc;

                                }
                                break;
                            case 0x20://鏇茬嚎鍥?

                                nType = 110;
                                showV = new ChartShow();
                                showV.CreatFromByte(mybyte);
                                // Charts and basic graphics are sized from their start and end
                                // corners, in the same way as text boxes.
                                spoint = (showV as ChartShow).Chart_Area_Start;
                                rect.Width = (showV as ChartShow).Chart_Area_End.X - spoint.X;
                                rect.Height = (showV as ChartShow).Chart_Area_End.Y - spoint.Y;
                                break;
                            case 0x21://鍩虹鍥惧舰

                                nType = 112;
                                showV = new BaseGraphs();
                                showV.CreatFromByte(mybyte);
                                spoint = (showV as BaseGraphs).Start_xy;
                                rect.Width = (showV as BaseGraphs).End_xy.X - spoint.X;
                                rect.Height = (showV as BaseGraphs).End_xy.Y - spoint.Y;
                                break;
                            case 0x22:
                                // Type 0x22 produces no item.
                                showV = null;
                                break;
                            case 0x23:
                                // Apply records are pinned to the origin.
                                nType = 113;
                                showV = new BaseApply();
                                showV.CreatFromByte(mybyte);
                                spoint = new Cpoint();
                                spoint.X = 0;
                                spoint.Y = 0;
                                break;
                            case 0x24://鍐呭瓨浠ｇ爜鍖烘粴鍔?
                                nType = 118;
                                showV = new ZoneScrolling();
                                showV.CreatFromByte(mybyte);
                                spoint = (showV as ZoneScrolling).Var_Position;
                                break;
                            case 0x26://鍖哄煙鍏変寒璁剧疆
                                nType = 120;
                                showV = new ZoneLightSetting();
                                showV.CreatFromByte(mybyte);
                                spoint = (showV as ZoneLightSetting).Var_Position;
                                break;
                            case 0x30:
                                nType = 121;
                                showV = new AuxiliaryDisplay();
                                showV.CreatFromByte(mybyte);
                                spoint = (showV as AuxiliaryDisplay).Var_Position;
                                break;
                            case 0x15://鏁版嵁绐楀彛

                                nType = 119;
                                showV = new Data_Window();
                                showV.CreatFromByte(mybyte);
                                spoint = (showV as Data_Window).Var_Position;
                                break;
                            case 0x31:
                                // In this path, type 0x31 becomes a CameraShow with code 128 and
                                // no position, so it sits at (0, 0) with the default size.
                                nType = 128;
                                showV = new CameraShow();
                                showV.CreatFromByte(mybyte);
                                break;
                            default:

                                showV = null;
                                break;
                        }
                        // Every type except the slider takes its top-left corner from spoint here.
                        // The width and height were set above or are still the defaults.
                        if (bSetPos)
                        {
                            rect.X = (int)spoint.X;
                            rect.Y = (int)spoint.Y;
                        }

                    }
                    else
                    {
                        // Records without the 0x5A marker are read and counted but produce no
                        // item.
                        showV = null;
                    }
                    // varIndex counts records, marker or not. Every Globel.VarCount records it
                    // wraps to 0 and page advances by one.
                    varIndex++;
                    if (varIndex % Globel.VarCount == 0)
                    {
                        varIndex = 0;
                        page++;
                    }
                    // Parsed items go to the shared Globel.tmpclipBoard list rather than to a page
                    // document, so the caller decides where they end up.
                    if (showV != null)
                    {
                        DrawRectangle newrect = new DrawRectangle();
                        newrect.configObject = showV;
                        newrect.f13Type = nType;
                        showV.Var_Name = showV.Desc;
                        newrect.Rectangle = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height);
                        // The screen size comes from the global display dimensions, because these
                        // items are not yet tied to a page.
                        newrect.ScreenSize = new Point(Globel.Width, Globel.Height);
                        Globel.tmpclipBoard.Add(newrect);
                    }
                }
            }
            // True is returned when the stream runs out without reaching the all-0xFF terminator.
            return true;
        }
        //鑾峰彇鏄剧ず瀵硅薄
        public void GetShow(byte[] bt, int nPage)
        {
            // Parses a single display record in the same layout as ReCreatShowFile. Several types
            // are sized differently here, and a found item is added directly to page nPage.
            ushort page = 0;
            ushort varIndex = 0;
            int nType = -1;
            ShowBase showV = null;
            Rectangle rect = new Rectangle(0, 0, 20, 20);

            //鎸夌幇鍦ㄥ睘鎬ц缃?
            Cpoint spoint = new Cpoint();
            spoint.X = 0;
            spoint.Y = 0;
            rect = new Rectangle(0, 0, 70, 30);
            bool bSetPos = true;
            // bt must begin with 0x5A. Otherwise nothing is added, and a record with an unknown
            // type byte is ignored too.
            if (bt[0] == 0x5A)
            {
                switch (bt[1])
                {
                    case 0x00://鍥炬爣婊戝姩
                        nType = 100;
                        showV = new IconShow();
                        showV.CreatFromByte(bt);
                        spoint = (showV as IconShow).Var_Position;
                        break;
                    case 0x01://鍔ㄧ敾
                        nType = 101;
                        showV = new AnimateShow();
                        showV.CreatFromByte(bt);
                        spoint = (showV as AnimateShow).Var_Position;
                        break;
                    case 0x02://婊戝潡璋冨眬
                        nType = 102;
                        showV = new SliderShow();
                        showV.CreatFromByte(bt);
                        bSetPos = false;
                        spoint = new Cpoint();
                        spoint.X = (showV as SliderShow).X_Begin;
                        spoint.Y = (showV as SliderShow).X_End;
                        if ((showV as SliderShow).Mode == 0)//妯悜
                        {
                            rect.X = (int)spoint.X;
                            rect.Y = (int)(showV as SliderShow).Y;
                            rect.Width = spoint.Y - spoint.X;
                            rect.Height = 20;
                        }
                        else
                        {
                            rect.Y = (int)spoint.X;
                            rect.X = (int)(showV as SliderShow).Y;
                            rect.Width = 20;
                            rect.Height = spoint.Y - spoint.X;
                        }
                        break;
                    case 0x03://瀛椾綋璋冨簱杞崲
                        nType = 103;
                        showV = new ArtTextShow();
                        showV.CreatFromByte(bt);
                        // Art text is anchored by its alignment. TxtAlign 0 uses the position as
                        // the left edge, and any other value treats it as the right edge of the
                        // default 70-wide box. For example, X 200 gives rect.X 130.
                        bSetPos = false;
                        spoint = (showV as ArtTextShow).Var_Position;
                        if ((showV as ArtTextShow).TxtAlign == 0)
                        {
                            rect.X = (int)spoint.X;
                            rect.Y = (int)spoint.Y;
                        }
                        else
                        {
                            rect.X = spoint.X - rect.Width;
                            rect.Y = (int)spoint.Y;
                        }

                        break;
                    case 0x04://鍒锋柊骞舵樉绀哄浘鐗囧姩鐢?

                        nType = 104;
                        showV = new ImageAnimateShow();
                        showV.CreatFromByte(bt);
                        spoint = new Cpoint();
                        spoint.X = 20;
                        spoint.Y = 0;
                        break;
                    case 0x05://鍥炬爣鏃嬭浆

                        nType = 105;
                        showV = new ICONRotate();
                        showV.CreatFromByte(bt);
                        spoint = (showV as ICONRotate).Var_Position;
                        spoint = new Cpoint();
                        spoint.X = (showV as ICONRotate).Xc;
                        spoint.Y = (showV as ICONRotate).Yc;
                        break;
                    case 0x06://鑻辨枃8*16鏄剧ず

                        nType = 114;
                        showV = new bitIcon();
                        showV.CreatFromByte(bt);
                        spoint = (showV as bitIcon).Var_Position;
                        break;
                    case 0x07://椤甸潰鍒囨崲

                        nType = 123;
                        showV = new IconPageTrans();
                        showV.CreatFromByte(bt);
                        spoint = (showV as IconPageTrans).Var_Position;
                        break;
                    case 0x08://鏉″舰鐮佹樉绀?

                        nType = 124;
                        showV = new VariableJpeg();
                        showV.CreatFromByte(bt);
                        spoint = (showV as VariableJpeg).Var_Position;
                        break;
                    case 0x09://鎵归噺鐢荤嚎

                        nType = 125;
                        showV = new BatchIconShow();
                        showV.CreatFromByte(bt);
                        spoint = (showV as BatchIconShow).Var_Position;
                        break;
                    case 0x10://鏂囨湰鍙橀噺

                        nType = 106;
                        showV = new DataTextShow();
                        showV.CreatFromByte(bt);
                        spoint = (showV as DataTextShow).Var_Position;
                        break;
                    case 0x11://TXT鏂囨湰

                        nType = 107;
                        showV = new TextShow();
                        showV.CreatFromByte(bt);
                        spoint = (showV as TextShow).Text_Start;
                        rect.Width = (showV as TextShow).Text_End.X - spoint.X;
                        rect.Height = (showV as TextShow).Text_End.Y - spoint.Y;
                        break;
                    case 0x16://TXT鏂囨湰Ⅱ

                        nType = 122;
                        showV = new TextShowII();
                        showV.CreatFromByte(bt);
                        spoint = (showV as TextShowII).Text_Start;
                        rect.Width = (showV as TextShowII).Text_End.X - spoint.X;
                        rect.Height = (showV as TextShowII).Text_End.Y - spoint.Y;
                        break;
                    case 0x17://婊氬姩瀛楃

                        nType = 126;
                        showV = new Roller_character();
                        showV.CreatFromByte(bt);
                        break;
                    case 0x18:
                        nType = 127;
                        showV = new GTFShow();
                        showV.CreatFromByte(bt);
                        break;
                    case 0x14://婊氬姩涓茶寖鍥?

                        nType = 116;
                        showV = new ScrTextShow();
                        showV.CreatFromByte(bt);
                        // Unlike the batch parser, scrolling text here is sized from Text_Start to
                        // Text_End instead of using a 70x30 box at Var_Position.
                        spoint = (showV as ScrTextShow).Text_Start;
                        rect.Width = (showV as ScrTextShow).Text_End.X - spoint.X;
                        rect.Height = (showV as ScrTextShow).Text_End.Y - spoint.Y;
                        break;
                    case 0x25://浜岀淮鐮佹樉绀?

                        nType = 117;
                        showV = new Two_Dimension();
                        showV.CreatFromByte(bt);
                        spoint = (showV as Two_Dimension).Var_Position;
                        break;
                    case 0x13://鏃堕棿鏄剧ず

                        nType = 115;
                        showV = new TimeDisplay();
                        showV.CreatFromByte(bt);
                        spoint = (showV as TimeDisplay).Var_Position;
                        break;
                    case 0x12:
                        if (bt[7] == 0)//RTC

                        {
                            nType = 108;
                            showV = new RtcTextShow();
                            showV.CreatFromByte(bt);
                            spoint = (showV as RtcTextShow).Var_Position;
                        }
                        else
                        {
                            nType = 109;
                            showV = new Clock_Dis();
                            showV.CreatFromByte(bt);
                            spoint = new Cpoint();
                            spoint.X = (showV as Clock_Dis).Xc;
                            spoint.Y = (showV as Clock_Dis).Yc;

                        }
                        break;
                    case 0x20://鏇茬嚎鍥?

                        nType = 110;
                        showV = new ChartShow();
                        showV.CreatFromByte(bt);
                        spoint = (showV as ChartShow).Chart_Area_Start;
                        rect.Width = (showV as ChartShow).Chart_Area_End.X - spoint.X;
                        rect.Height = (showV as ChartShow).Chart_Area_End.Y - spoint.Y;
                        break;
                    case 0x21://鍩虹鍥惧舰

                        nType = 112;
                        showV = new BaseGraphs();
                        showV.CreatFromByte(bt);
                        spoint = (showV as BaseGraphs).Start_xy;
                        rect.Width = (showV as BaseGraphs).End_xy.X - spoint.X;
                        rect.Height = (showV as BaseGraphs).End_xy.Y - spoint.Y;
                        break;
                    case 0x22:
                        break;
                    case 0x23:
                        nType = 113;
                        showV = new BaseApply();
                        showV.CreatFromByte(bt);
                        spoint = new Cpoint();
                        spoint.X = 0;
                        spoint.Y = 0;
                        break;
                    case 0x24://鍐呭瓨浠ｇ爜鍖烘粴鍔?
                        nType = 118;
                        showV = new ZoneScrolling();
                        showV.CreatFromByte(bt);
                        spoint = (showV as ZoneScrolling).Var_Position;
                        // Zone scrolling, zone lighting and auxiliary displays are sized from
                        // Var_Position to Var_Position2 here, while the batch parser gives them
                        // the default size.
                        rect.Width = (showV as ZoneScrolling).Var_Position2.X - spoint.X;
                        rect.Height = (showV as ZoneScrolling).Var_Position2.Y - spoint.Y;
                        break;
                    case 0x26://鍖哄煙鍏変寒璁剧疆
                        nType = 120;
                        showV = new ZoneLightSetting();
                        showV.CreatFromByte(bt);
                        spoint = (showV as ZoneLightSetting).Var_Position;
                        rect.Width = (showV as ZoneLightSetting).Var_Position2.X - spoint.X;
                        rect.Height = (showV as ZoneLightSetting).Var_Position2.Y - spoint.Y;
                        break;
                    case 0x30:
                        nType = 121;
                        showV = new AuxiliaryDisplay();
                        showV.CreatFromByte(bt);
                        spoint = (showV as AuxiliaryDisplay).Var_Position;
                        rect.Width = (showV as AuxiliaryDisplay).Var_Position2.X - spoint.X;
                        rect.Height = (showV as AuxiliaryDisplay).Var_Position2.Y - spoint.Y;
                        break;
                    case 0x15://鏁版嵁绐楀彛

                        nType = 119;
                        showV = new Data_Window();
                        showV.CreatFromByte(bt);
                        spoint = (showV as Data_Window).Var_Position;
                        // The data window is drawn as a 30x70 box centred on Var_Center_Position.
                        // For example, a centre of (100, 100) gives a top-left corner of (85, 65).
                        Cpoint spoint1 = (showV as Data_Window).Var_Center_Position;
                        spoint.X = (ushort)(spoint1.X - 15);
                        spoint.Y = (ushort)(spoint1.Y - 35);
                        rect.Width = 30;
                        rect.Height = 70;

                        break;
                    case 0x31:
                        // In this path, type 0x31 is a VideoShow (code 129). Its position and size
                        // are read directly from bytes 8 to 15 as big-endian 16-bit values. For
                        // example, bytes 0x01 and 0x2C give 300.
                        nType = 129;
                        showV = new VideoShow();
                        showV.CreatFromByte(bt);
                        spoint.X = (ushort)(bt[8] * 256 + bt[9]);
                        spoint.Y = (ushort)(bt[10] * 256 + bt[11]);
                        rect.Width = (int)(bt[12] * 256 + bt[13]);
                        rect.Height = (int)(bt[14] * 256 + bt[15]);
                        break;
                    default:
                        showV = null;
                        break;
                }
                if (bSetPos)
                {
                    rect.X = (int)spoint.X;
                    rect.Y = (int)spoint.Y;
                }

            }
            else
            {
                showV = null;
            }
            Document m_document2 = null;
            // nPage is a page id, mapped to a grid row in the same way as in ReCreatInputFile. An
            // unknown page means the parsed object is discarded.
            int nIndex2 = GetPictureindex(nPage);
            if (showV != null && nIndex2 >= 0)
            {
                // The item is added to that page's Document and takes the page's own width and
                // height as its screen size.
                m_document2 = (Document)(m_taskList.dgvPictureList.Rows[nIndex2].Cells[2].Value);
                DrawRectangle newrect = new DrawRectangle();
                newrect.f13Type = nType;
                showV.Var_Name = showV.Desc;
                newrect.Rectangle = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height);
                newrect.configObject = showV;
                newrect.ScreenSize = new Point(m_document2.Width, m_document2.Height);
                m_document2.Items.Add(newrect);
            }
        }
    }
}
