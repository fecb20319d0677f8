/*
 * Rebuilds page designs from a compiled display file and drives the preview, save-as,
 * address-conflict check and several toolbar handlers of the document workspace. The shared state
 * is the picture grid m_taskList.dgvPictureList: each row holds a page number in cell 0, an image
 * file name in cell 1 and the page's Document in cell 2. ReCreatShowFile decodes the file and
 * appends a DrawRectangle per record to the Document of the matching row. Before binaries are
 * built or the project is saved, each page must pass ValidCheck. CheckAllAddress, through
 * CheckDocumentadress and CheckDocumentAdress, must then find no overlapping addresses. Save-as
 * copies images, icon and font files into a new folder and repoints filepath and documentFileName
 * there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using BizDraw.Core;
using BizDraw.Objects;
using BizDraw.ConfigInput;
using BizDraw.ConfigShow;
using BizDraw.Controls;
using BizDraw.Tools;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using Newtonsoft.Json;
using System.Diagnostics;
using System.Runtime.Serialization.Formatters.Binary;
using BizDraw.SysConfig;
using System.Drawing.Imaging;
using System.Globalization;
using System.Security.Cryptography;
using System.Reflection.Emit;


namespace BizDraw.Controls
{
    public partial class TDocumentSpace : System.Windows.Forms.UserControl
    {
        

        /// <summary>
        /// Rebuilds design objects from the file at fpath + Globel.FileName_14 and adds them to the
        /// page Documents held in the picture grid. The contents are decoded in memory only and
        /// never written back. Two layouts are accepted: a header-indexed one, whose 32-byte
        /// records go to GetShow, and a flat stream of 32-byte records parsed here. A missing file
        /// shows String_31. Any exception while parsing closes the file and stops, leaving the
        /// objects already added in place.
        /// </summary>
        public void ReCreatShowFile(bool isClear,string fpath)
        {
            string filestring = fpath + Globel.FileName_14;
            if (System.IO.File.Exists(filestring))
            {
                FileStream fs = File.Open(filestring, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);
                PageAndAdd[] PlistClass;
                // The whole file is loaded into Dan_Write and all parsing works on that buffer; fs
                // is kept only to be closed at the end.
                byte[] Dan_Write = new byte[fs.Length];
                int lens = (int)fs.Length;
                fs.Read(Dan_Write, 0, lens);
                fs.Position = 0;
                // The buffer is descrambled only when Globel.Project_Custom is 0; otherwise it is
                // parsed as read.
                if (Globel.Project_Custom == 0)
                {
                    ushort[] bbb = new ushort[128]; // placeholder key
                    // Each of the 128 ushort key words is split big-endian into two bytes, giving
                    // the 256-byte table tttt that the second XOR cycles through.
                    Byte[] tttt = new byte[bbb.Length * 2];
                    for (int i = 0; i < bbb.Length; i++)
                    {
                        tttt[i * 2] = (byte)(bbb[i] >> 8);
                        tttt[i * 2 + 1] = (byte)(bbb[i] & 0x00ff);
                    }
                    // Each byte is XORed with the low byte of the sum of the three bytes of its
                    // own index, then with tttt[j % 256]. Example: j = 300 (0x00012C) gives 0 + 1
                    // + 44 = 45, so byte 300 is XORed with 45 and then with tttt[44].
                    for (int j = 0; j < Dan_Write.Length; j++)
                    {
                        Dan_Write[j] = (byte)(Dan_Write[j] ^ (byte)((j >> 16) + (j >> 8 & 0x00ff) + (j & 0x0ff)));
                        Dan_Write[j] = (byte)(Dan_Write[j] ^ tttt[j % 256]);
                    }
                }

                // In the flat layout ucData holds one 32-byte record at a time; in the indexed
                // layout only its first 16 bytes receive the header.
                byte[] ucData = new byte[32];
                try
                {
                    // The table has room for 4092 page entries, and the loop below reads PageCount
                    // + 1 of them, so PageCount must stay at or below 4091.
                    PlistClass = new PageAndAdd[4092]; 

                    System.Array.Copy(Dan_Write, 0, ucData, 0, 16);
                    int PageCount=0;
                    // An eight-byte signature at the start selects the indexed layout; anything
                    // else is read as a flat record stream.
                    if (ucData[0] == 20 && ucData[1] == 'D' && ucData[2] == 'G' && ucData[3] == 'U' && ucData[4] == 'S' && ucData[5] == '_'
                        && ucData[6] == '2' && ucData[7] == 16)  //新格式
                    {
                        // The page count is big-endian in bytes 8 and 9, e.g. 0x00 0x05 gives 5.
                        PageCount=(Dan_Write[8]<<8)+Dan_Write[9];
                        for (int j = 0; j <= PageCount; j++)
                        {
                            byte[] Temp_t = new byte[4];
                            // Each page entry is four bytes from offset 16: byte 0 is the record
                            // count and bytes 1 to 3 a big-endian 24-bit offset into Dan_Write.
                            // Example: 03 00 10 00 means three records at offsets 4096, 4128 and
                            // 4160, each passed to GetShow with page index j.
                            System.Array.Copy(Dan_Write, 16 + j * 4, Temp_t, 0, 4);
                            PlistClass[j].nNum = Temp_t[0];
                            PlistClass[j].nAddress = (Temp_t[1] << 16) + (Temp_t[2] << 8) + Temp_t[3];
                            if (PlistClass[j].nNum > 0)
                            {
                                for (int jj = 0; jj < PlistClass[j].nNum; jj++)
                                {
                                    byte[] Temp_t2 = new byte[32];
                                    System.Array.Copy(Dan_Write, PlistClass[j].nAddress + jj*32, Temp_t2, 0, 32);
                                    GetShow(Temp_t2, j);
                                }
                            }
                        }
                    }
                    else
                    {
                        // pcount is the page the current record belongs to and count the records
                        // already assigned to it; TypeTemp keeps its last value when a record
                        // builds no object.
                        ushort pcount = 0, count = 0;
                        int TypeTemp = -1;
                        BizDraw.ConfigShow.ShowBase configObject = null;
                        System.Drawing.Rectangle RtClokR = new System.Drawing.Rectangle(0, 0, 20, 20);
                        MemoryStream decoded = new MemoryStream(Dan_Write);
                        // The stream is consumed in 32-byte steps; a trailing partial record still
                        // enters the loop, with the bytes past the end left over from the previous
                        // record.
                        while (decoded.Read(ucData, 0, ucData.Length) > 0) //连续读tfg里面整条数据
                        {
                            // XY starts at (0,0) and RtClokR at 70 by 30 for every record, so
                            // types that set neither, such as Roller_character, GTFShow and
                            // CameraShow, land at the origin with that default size.
                            BizDraw.ConfigInput.Cpoint XY = new BizDraw.ConfigInput.Cpoint();
                            XY.X = 0;
                            XY.Y = 0;
                            RtClokR = new System.Drawing.Rectangle(0, 0, 70, 30);
                            // While Relocation stays true, the rectangle's top-left is taken from
                            // XY after the switch; types that compute their own rectangle clear
                            // it.
                            bool Relocation = true;

                            #region                
                            // Byte 0 equal to 90 marks a control record. Byte 1 picks the ShowBase
                            // subclass, and TypeTemp the f13Type code stored on the DrawRectangle.
                            // The address checks treat an object as a control only when that code
                            // is 100 or more.
                            if (ucData[0] == 90)
                            {
                                switch (ucData[1])
                                {
                                    case 0x00:
                                        TypeTemp = 100;
                                        configObject = new BizDraw.ConfigShow.IconShow();
                                        configObject.CreatFromByte(ucData);
                                        XY = (configObject as BizDraw.ConfigShow.IconShow).Var_Position;
                                        break;
                                    case 0x01:
                                        TypeTemp = 101;
                                        configObject = new BizDraw.ConfigShow.AnimateShow();
                                        configObject.CreatFromByte(ucData);
                                        XY = (configObject as BizDraw.ConfigShow.AnimateShow).Var_Position;
                                        break;
                                    // For the slider, X_Begin and X_End are parked in XY.X and
                                    // XY.Y. Mode 0 lays a 20-high bar horizontally at height Y;
                                    // any other mode lays a 20-wide bar vertically at column Y.
                                    // Example: X_Begin 10, X_End 110, Y 50, Mode 0 gives rectangle
                                    // (10, 50, 100, 20).
                                    case 0x02:
                                        TypeTemp = 102;
                                        configObject = new BizDraw.ConfigShow.SliderShow();
                                        configObject.CreatFromByte(ucData);
                                        Relocation = false;
                                        XY = new BizDraw.ConfigInput.Cpoint();
                                        XY.X = (configObject as BizDraw.ConfigShow.SliderShow).X_Begin;
                                        XY.Y = (configObject as BizDraw.ConfigShow.SliderShow).X_End;
                                        if ((configObject as BizDraw.ConfigShow.SliderShow).Mode == 0)
                                        {
                                            RtClokR.X = XY.X;
                                            RtClokR.Y = (configObject as BizDraw.ConfigShow.SliderShow).Y;
                                            RtClokR.Width = XY.Y - XY.X;
                                            RtClokR.Height = 20;
                                        }
                                        else
                                        {
                                            RtClokR.Y = XY.X;
                                            RtClokR.X = (configObject as BizDraw.ConfigShow.SliderShow).Y;
                                            RtClokR.Width = 20;
                                            RtClokR.Height = XY.Y - XY.X;
                                        }
                                        break;
                                    case 0x03:
                                        TypeTemp = 103;
                                        configObject = new BizDraw.ConfigShow.ArtTextShow();
                                        configObject.CreatFromByte(ucData);
                                        Relocation = false;
                                        XY = (configObject as BizDraw.ConfigShow.ArtTextShow).Var_Position;
                                        // TxtAlign 0 anchors the box's left edge at the position;
                                        // otherwise the position is the right edge, so with the
                                        // default width of 70 an X of 200 gives a box starting at
                                        // 130.
                                        if ((configObject as BizDraw.ConfigShow.ArtTextShow).TxtAlign == 0)
                                        {
                                            RtClokR.X = XY.X;
                                            RtClokR.Y = XY.Y;
                                        }
                                        else
                                        {
                                            RtClokR.X = XY.X - RtClokR.Width;
                                            RtClokR.Y = XY.Y;
                                        }
                                        break;
                                    case 0x04:
                                        TypeTemp = 104;
                                        configObject = new BizDraw.ConfigShow.ImageAnimateShow();
                                        configObject.CreatFromByte(ucData);
                                        // ImageAnimateShow gets the fixed position (20, 0) rather
                                        // than one read from the record.
                                        XY = new BizDraw.ConfigInput.Cpoint();
                                        XY.X = 20;
                                        XY.Y = 0;
                                        break;
                                    case 0x05:
                                        TypeTemp = 105;
                                        configObject = new BizDraw.ConfigShow.ICONRotate();
                                        configObject.CreatFromByte(ucData);
                                        XY = (configObject as BizDraw.ConfigShow.ICONRotate).Var_Position;
                                        // The rotating icon is placed with its top-left at its
                                        // centre point Xc, Yc, replacing Var_Position read just
                                        // above.
                                        XY = new BizDraw.ConfigInput.Cpoint();
                                        XY.X = (configObject as BizDraw.ConfigShow.ICONRotate).Xc;
                                        XY.Y = (configObject as BizDraw.ConfigShow.ICONRotate).Yc;
                                        break;
                                    case 0x06:
                                        TypeTemp = 114;
                                        configObject = new BizDraw.ConfigShow.bitIcon();
                                        configObject.CreatFromByte(ucData);
                                        XY = (configObject as BizDraw.ConfigShow.bitIcon).Var_Position;
                                        break;
                                    case 0x07:
                                        TypeTemp = 123;
                                        configObject = new BizDraw.ConfigShow.IconPageTrans();
                                        configObject.CreatFromByte(ucData);
                                        XY = (configObject as BizDraw.ConfigShow.IconPageTrans).Var_Position;
                                        break;
                                    case 0x08:
                                        TypeTemp = 124;
                                        configObject = new BizDraw.ConfigShow.VariableJpeg();
                                        configObject.CreatFromByte(ucData);
                                        XY = (configObject as BizDraw.ConfigShow.VariableJpeg).Var_Position;
                                        break;
                                    case 0x09:
                                        TypeTemp = 125;
                                        configObject = new BizDraw.ConfigShow.BatchIconShow();
                                        configObject.CreatFromByte(ucData);
                                        XY = (configObject as BizDraw.ConfigShow.BatchIconShow).Var_Position;
                                        break;
                                    case 0x10:
                                        TypeTemp = 106;
                                        configObject = new BizDraw.ConfigShow.DataTextShow();
                                        configObject.CreatFromByte(ucData);
                                        XY = (configObject as BizDraw.ConfigShow.DataTextShow).Var_Position;
                                        break;
                                    case 0x11:
                                        TypeTemp = 107;
                                        configObject = new BizDraw.ConfigShow.TextShow();
                                        configObject.CreatFromByte(ucData);
                                        // Text, scrolling text, chart, graph and zone records
                                        // carry start and end corners; width and height are end
                                        // minus start, e.g. start (40,20) and end (240,60) give a
                                        // 200 by 40 box.
                                        XY = (configObject as BizDraw.ConfigShow.TextShow).Text_Start;
                                        RtClokR.Width = (configObject as BizDraw.ConfigShow.TextShow).Text_End.X - XY.X;
                                        RtClokR.Height = (configObject as BizDraw.ConfigShow.TextShow).Text_End.Y - XY.Y;
                                        break;
                                    case 0x16:
                                        TypeTemp = 122;
                                        configObject = new BizDraw.ConfigShow.TextShowII();
                                        configObject.CreatFromByte(ucData);
                                        XY = (configObject as BizDraw.ConfigShow.TextShowII).Text_Start;
                                        RtClokR.Width = (configObject as BizDraw.ConfigShow.TextShowII).Text_End.X - XY.X;
                                        RtClokR.Height = (configObject as BizDraw.ConfigShow.TextShowII).Text_End.Y - XY.Y;
                                        break;
                                    case 0x17:
                                        TypeTemp = 126;
                                        configObject = new BizDraw.ConfigShow.Roller_character();
                                        configObject.CreatFromByte(ucData);
                                        break;
                                    case 0x18:
                                        TypeTemp = 127;
                                        configObject = new BizDraw.ConfigShow.GTFShow();
                                        configObject.CreatFromByte(ucData);
                                        break;
                                    case 0x14:
                                        TypeTemp = 116;
                                        configObject = new BizDraw.ConfigShow.ScrTextShow();
                                        configObject.CreatFromByte(ucData);
                                        XY = (configObject as BizDraw.ConfigShow.ScrTextShow).Text_Start;
                                        RtClokR.Width = (configObject as BizDraw.ConfigShow.ScrTextShow).Text_End.X - XY.X;
                                        RtClokR.Height = (configObject as BizDraw.ConfigShow.ScrTextShow).Text_End.Y - XY.Y;
                                        break;
                                    case 0x25:
                                        TypeTemp = 117;
                                        configObject = new BizDraw.ConfigShow.Two_Dimension();
                                        configObject.CreatFromByte(ucData);
                                        XY = (configObject as BizDraw.ConfigShow.Two_Dimension).Var_Position;
                                        break;
                                    case 0x13:
                                        TypeTemp = 115;
                                        configObject = new BizDraw.ConfigShow.TimeDisplay();
                                        configObject.CreatFromByte(ucData);
                                        XY = (configObject as BizDraw.ConfigShow.TimeDisplay).Var_Position;
                                        break;
                                    case 0x12:
                                        // Byte 7 splits 0x12 records: zero builds an RtcTextShow,
                                        // anything else a Clock_Dis placed at its centre Xc, Yc.
                                        if (ucData[7] == 0)
                                        {
                                            TypeTemp = 108;
                                            configObject = new BizDraw.ConfigShow.RtcTextShow();
                                            configObject.CreatFromByte(ucData);
                                            XY = (configObject as BizDraw.ConfigShow.RtcTextShow).Var_Position;
                                        }
                                        else
                                        {
                                            TypeTemp = 109;
                                            configObject = new BizDraw.ConfigShow.Clock_Dis();
                                            configObject.CreatFromByte(ucData);
                                            XY = new BizDraw.ConfigInput.Cpoint();
                                            XY.X = (configObject as BizDraw.ConfigShow.Clock_Dis).Xc;
                                            XY.Y = (configObject as BizDraw.ConfigShow.Clock_Dis).Yc;
                                        }
                                        break;
                                    case 0x20:
                                        TypeTemp = 110;
                                        configObject = new BizDraw.ConfigShow.ChartShow();
                                        configObject.CreatFromByte(ucData);
                                        XY = (configObject as BizDraw.ConfigShow.ChartShow).Chart_Area_Start;
                                        RtClokR.Width = (configObject as BizDraw.ConfigShow.ChartShow).Chart_Area_End.X - XY.X;
                                        RtClokR.Height = (configObject as BizDraw.ConfigShow.ChartShow).Chart_Area_End.Y - XY.Y;
                                        break;
                                    case 0x21:
                                        TypeTemp = 112;
                                        configObject = new BizDraw.ConfigShow.BaseGraphs(); 
                                        configObject.CreatFromByte(ucData);
                                        XY = (configObject as BizDraw.ConfigShow.BaseGraphs).Start_xy;
                                        RtClokR.Width = (configObject as BizDraw.ConfigShow.BaseGraphs).End_xy.X - XY.X;
                                        RtClokR.Height = (configObject as BizDraw.ConfigShow.BaseGraphs).End_xy.Y - XY.Y;
                                        break;
                                    case 0x22:
                                        // 0x22 and unknown type bytes build no object, but the
                                        // record still counts toward the current page.
                                        configObject = null;
                                        break;
                                    case 0x23:
                                        TypeTemp = 113;
                                        configObject = new BizDraw.ConfigShow.BaseApply();
                                        configObject.CreatFromByte(ucData);
                                        XY = new BizDraw.ConfigInput.Cpoint();
                                        XY.X = 0;
                                        XY.Y = 0;
                                        break;
                                    case 0x24:
                                        TypeTemp = 118;
                                        configObject = new BizDraw.ConfigShow.ZoneScrolling();
                                        configObject.CreatFromByte(ucData);
                                        XY = (configObject as BizDraw.ConfigShow.ZoneScrolling).Var_Position;
                                        RtClokR.Width = (configObject as BizDraw.ConfigShow.ZoneScrolling).Var_Position2.X - XY.X;
                                        RtClokR.Height = (configObject as BizDraw.ConfigShow.ZoneScrolling).Var_Position2.Y - XY.Y;
                                        break;
                                    case 0x26:
                                        TypeTemp = 120;
                                        configObject = new BizDraw.ConfigShow.ZoneLightSetting();
                                        configObject.CreatFromByte(ucData);
                                        XY = (configObject as BizDraw.ConfigShow.ZoneLightSetting).Var_Position;
                                        RtClokR.Width = (configObject as BizDraw.ConfigShow.ZoneLightSetting).Var_Position2.X - XY.X;
                                        RtClokR.Height = (configObject as BizDraw.ConfigShow.ZoneLightSetting).Var_Position2.Y - XY.Y;
                                        break;
                                    case 0x30:
                                        TypeTemp = 121;
                                        configObject = new BizDraw.ConfigShow.AuxiliaryDisplay();
                                        configObject.CreatFromByte(ucData);
                                        XY = (configObject as BizDraw.ConfigShow.AuxiliaryDisplay).Var_Position;
                                        RtClokR.Width = (configObject as BizDraw.ConfigShow.AuxiliaryDisplay).Var_Position2.X - XY.X;
                                        RtClokR.Height = (configObject as BizDraw.ConfigShow.AuxiliaryDisplay).Var_Position2.Y - XY.Y;
                                        break;
                                    case 0x15:
                                        TypeTemp = 119;
                                        configObject = new BizDraw.ConfigShow.Data_Window();
                                        configObject.CreatFromByte(ucData);                                        
                                        BizDraw.ConfigInput.Cpoint point;
                                        XY = (configObject as BizDraw.ConfigShow.Data_Window).Var_Position;
                                        point = (configObject as BizDraw.ConfigShow.Data_Window).Var_Center_Position;
                                        // The data window box is 30 by 70 and centred on
                                        // Var_Center_Position, so a centre of (100, 100) gives
                                        // top-left (85, 65).
                                        XY.X = (ushort)(point.X - 15);
                                        XY.Y = (ushort)(point.Y - 35);
                                        RtClokR.Width = 30;
                                        RtClokR.Height = 70;
                                        break;
                                    case 0x31:
                                        TypeTemp = 128;
                                        configObject = new BizDraw.ConfigShow.CameraShow();
                                        configObject.CreatFromByte(ucData);
                                        break;
                                    default:
                                        configObject = null;
                                        break;
                                }
                                if (Relocation)
                                {
                                    RtClokR.X = XY.X;
                                    RtClokR.Y = XY.Y;
                                }
                            }
                            else if (ucData[0] == 0x14)
                            {
                                // A 0x14 record whose next six bytes match the signature sets
                                // Globel.VarCount, the number of records per page, to byte 7 times
                                // 64; e.g. byte 7 = 2 gives 128. It builds no object but is still
                                // counted.
                                if (ucData[1] == 'D' && ucData[2] == 'G' && ucData[3] == 'U' && ucData[4] == 'S' && ucData[5] == '_' && ucData[6] == '2')
                                {
                                    int sz = ucData[7];
                                    Globel.VarCount = (ushort)(sz * 64);
                                }
                                configObject = null;
                            }
                            else
                            {
                                configObject = null;
                            }
                            #endregion

                            // Pages advance every Globel.VarCount records, including records that
                            // build nothing. With VarCount 128, records 1 to 128 go to page 0; the
                            // 129th resets count and moves to page 1.
                            if (count == Globel.VarCount)
                            {                                
                                count = 0;
                                pcount++;
                            }
                            count++;
                            BizDraw.Core.Document doc = null;
                            // GetPictureindex maps the page number to a grid row; a negative
                            // result drops the object.
                            int pointer = GetPictureindex(pcount);
                            if (configObject != null && pointer>=0)
                            {
                                // The object is wrapped in a DrawRectangle with its type code and
                                // rectangle, named after its Desc, given the page's width and
                                // height as ScreenSize, and appended to that page's Items.
                                doc = m_taskList.dgvPictureList.Rows[pointer].Cells[2].Value as BizDraw.Core.Document;
                                BizDraw.Objects.DrawRectangle drt = new BizDraw.Objects.DrawRectangle();
                                drt.f13Type = TypeTemp;
                                configObject.Var_Name = configObject.Desc;
                                drt.Rectangle = new Rectangle(RtClokR.X, RtClokR.Y, RtClokR.Width, RtClokR.Height);
                                drt.configObject = configObject;
                                drt.ScreenSize = new Point(doc.Width,doc.Height);
                                doc.Items.Add(drt);
                            }                                
                        }                        
                    }                    
                }
                catch (System.Exception)
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }
            else
            { 
                Globel.MessageShow(classlanguage.myTDocumentSpaceForm.String_31); 
            }            
        }
        
        /// <summary>
        /// Opens the SysCfg dialog modally, and only while a document is open.
        /// </summary>
        public void toolStripButton38_Click(object sender, System.EventArgs e)
        {
            if (currentDocument != null)
            {               
                SysCfg syscfgnew = new SysCfg();
                syscfgnew.ShowDialog();
            }
        }
        public void DownloadFile(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// Preview handler: closes any open preview and stops if CheckImgID fails, the grid is
        /// empty or any page fails ValidCheck. When CheckAllAddress finds no conflict it builds the
        /// input binary and, only if that succeeds, the display binary. The new Form_Preview opens
        /// even after a reported conflict.
        /// </summary>
        public void button1_Click(object sender, System.EventArgs e)
        {
            if (frm_pre != null)
            {
                frm_pre.Close();
            }
            Document doctemp = null;
            if (!CheckImgID())
                return;
            if (m_taskList.dgvPictureList.Rows.Count < 1)
            {
                Globel.MessageShow(classlanguage.myTDocumentSpaceForm.String_32);
                return;
            }
            else
            {
                for (int j = 0; j < m_taskList.dgvPictureList.Rows.Count; j++)
                {
                    doctemp = m_taskList.dgvPictureList.Rows[j].Cells[2].Value as Document;
                    // Cell 0 holds the page number; Convert.ToInt16 throws if it is not a number
                    // in the short range.
                    short num = System.Convert.ToInt16(m_taskList.dgvPictureList.Rows[j].Cells[0].Value.ToString());
                    if (!ValidCheck(doctemp, num))
                        return;
                }
                if (!CheckAllAddress())
                {
                    if (BuildInputBinFile(documentFileName,Globel.Project_Custom))
                    {
                        int ret = BuildShowBinFile(documentFileName, Globel.Project_Custom);
                    }
                }

                frm_pre = new Form_Preview();
                // bStartOrNow starts the preview at image 0, otherwise at the currently selected
                // grid row.
                if (bStartOrNow)
                {
                    frm_pre.nCurrentImage = 0;
                }
                else
                {
                    frm_pre.nCurrentImage = m_taskList.dgvPictureList.CurrentRow.Index;
                }
                frm_pre.FDocSpace = this;
                frm_pre.m_nWidth = currentDocument.Width;
                frm_pre.m_nHeight = currentDocument.Height;                
                frm_pre.Show();
            }
        }



        private void GlobelImgList()
        {
            // Rebuilds Globel.Refimglist, mapping each row's page number in cell 0 to its image
            // file name in cell 1, and publishes filepath as Globel.PrjFilePath. When two rows
            // share a page number the first row wins.
            Globel.PrjFilePath = filepath;
            Globel.Refimglist.Clear();
            for (int i= 0; i < m_taskList.dgvPictureList.Rows.Count;i++ )
            {
                string imgstring = m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString();
                int index = Convert.ToUInt16(m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());
                if (!Globel.Refimglist.ContainsKey((ushort)index))
                {
                    Globel.Refimglist.Add((ushort)index, imgstring);
                }
            }
        }

        private void toolStripButton36_Click_1(object sender, EventArgs e)
        {
            // Switches the editor back to the pointer tool; without an editor nothing happens.
            if (tempeditor == null)
                return;
            tempeditor.ActiveTool = new ToolPointer();        
        } 

        public void toolStripButton39_Click(object sender, System.EventArgs e)
        {
            if (currentDocument != null)
            {
                // Yes keeps the orientation, No sets RotateImg so images are written rotated,
                // Cancel aborts. Any exception from SaveDocumentAs, including a failed font file
                // copy, ends in a plain "Save Failed!" box.
                DialogResult result = Globel.MessageShow(classlanguage.myTDocumentSpaceForm.String_34,classlanguage.myTDocumentSpaceForm.String_8,MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
                if (result == DialogResult.No)
                    RotateImg = true;
                else
                    RotateImg = false;


                if (result == DialogResult.Cancel)
                    return;
                try
                {
                    SaveDocumentAs();
                }
                catch
                {
                    MessageBox.Show("Save Failed!" );
                }
            }
        }
        /// <summary>
        /// Read by picConv to choose rotated or unrotated output; set by the Save As handler.
        /// </summary>
        bool rotateImg;
        public bool RotateImg
        {
            get { return rotateImg; }
            set { rotateImg = value; }
        }
        //图片转换
        public void picConv(string NewF, string fileName, string Savepath)
        {
            // Writes image fileName from the project image folder to Savepath as a 24-bit BMP
            // sized to the document. The source bytes are read into a MemoryStream first, so the
            // Image does not keep the project file open. With RotateImg the image is resized to
            // Width by Height, rotated 270 degrees and drawn on a Height by Width canvas, e.g.
            // 800x480 becomes 480x800. Any exception is swallowed, so callers get no sign of
            // failure.
            try
            {
                Bitmap bmp;
                if (RotateImg)
                {
                    bmp = new Bitmap(currentDocument.Height, currentDocument.Width, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                }
                else
                {
                    bmp = new Bitmap(currentDocument.Width, currentDocument.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                }
                Bitmap bitmap2 = new Bitmap(KiResizeImage(System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(filepath + Globel.ProjectPathName + fileName))), currentDocument.Width, currentDocument.Height));
                if (RotateImg)
                {
                    bitmap2.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
                }
                // The output keeps the source name with its extension swapped, e.g. "5.jpg"
                // becomes "5.bmp".
                fileName = System.IO.Path.ChangeExtension(fileName, ".bmp");
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);
                g.DrawImage(bitmap2, new System.Drawing.Point(0, 0));
                using (FileStream saved = File.Create(Savepath + @"\" + fileName))
                    bmp.Save(saved, System.Drawing.Imaging.ImageFormat.Bmp);


                bitmap2.Dispose();
                bmp.Dispose();

            }
            catch (System.Exception)
            {
            }
        }
        ///// <summary>
        ///// Another save as function
        ///// </summary>
        private bool SaveDocumentAs()
        {
            // Copies the project into a user-chosen folder and retargets the workspace to it.
            // Every page must pass ValidCheck and CheckAllAddress must find no conflict before the
            // folder dialog appears. The method returns false on every path, including a completed
            // save.
            Document doctemp;
            for (int j = 0; j < m_taskList.dgvPictureList.Rows.Count; j++)
            {
                doctemp = m_taskList.dgvPictureList.Rows[j].Cells[2].Value as Document;

                short num = System.Convert.ToInt16(m_taskList.dgvPictureList.Rows[j].Cells[0].Value.ToString());
                if (!ValidCheck(doctemp, num))
                {
                    return false;
                }
            }
            if (CheckAllAddress())
            {
                return false;
            }
            // Source locations: the image folder and the TFT folder beside the current project
            // file.
            string fileDir = System.IO.Path.GetDirectoryName(documentFileName); //文件夹路径
            string prjFile = System.IO.Path.GetFileName(documentFileName);     //文件名仅含扩展名
            string scrPath = fileDir + "\\" + Globel.ProjectPathName_Simple;   //原图片路径
            string tftPath = fileDir + "\\" + "TFT";                           //原TFT路径

            FolderBrowserDialog thisDir = new FolderBrowserDialog();
            thisDir.ShowNewFolderButton = true;
            thisDir.Description = "Please select project path";
            if (thisDir.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string sPath = thisDir.SelectedPath;

                string ErrorStr;
                //判断用户选择的文件是不是原文件路径
                if(string.Equals(sPath,fileDir))
                {
                    // Choosing the current project folder is refused, with the message in Chinese
                    // when language_name is "Chinese" and in English otherwise.
                    ErrorStr="";
                    
                    if(language_name=="Chinese")
                    {
                        ErrorStr="保存出错:另存的文件夹与现有路径文件夹相同！";
                    }
                    else
                    {
                        ErrorStr="Save Failed:The Selected File path is the same to the current file path";
                        
                    }
                   
                    MessageBox.Show(ErrorStr);
                    return false;
                }

                // Target image and TFT folders are created when absent; files already there are
                // overwritten by the copies below.
                string dirPath = sPath + "\\" + Globel.ProjectPathName_Simple;     //要保存的图片路径
                string TFTPath = sPath + "\\" + "TFT";                      //要保存的TFT路径
                if (!System.IO.Directory.Exists(dirPath))
                {
                    System.IO.Directory.CreateDirectory(dirPath);
                }
                if (!System.IO.Directory.Exists(TFTPath))
                {
                    System.IO.Directory.CreateDirectory(TFTPath);
                }
                //复制原文件夹的图片到另存为的文件夹内
                System.IO.DirectoryInfo TheFolder = new System.IO.DirectoryInfo(scrPath);
                // A row's image is converted into the new image folder only if it exists in the
                // old one. SaveConfigtft is called with the new project path once per grid row.
                if (TheFolder.Exists)
                {
                    for (int i = 0; i < m_taskList.dgvPictureList.RowCount; i++)
                    {
                        string imgfiles, scrfile, tftfile, dstfile, tftdstfile;
                        imgfiles = m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString();
                        scrfile = scrPath + "\\" + imgfiles;
                        tftfile = tftPath + "\\" + imgfiles + ".tft";
                        dstfile = dirPath + "\\" + imgfiles;
                        tftdstfile = TFTPath + "\\" + m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString() + ".tft";
                        if (System.IO.File.Exists(scrfile))
                        {
                            picConv(m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString() + "_", m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString(), dirPath);
                        }
                        SaveConfigtft(sPath + "\\" + prjFile,false);
                    }
                }
                //复制图标文件到另存为的文件夹
                var ICONTF = new GetFilelist();
                // Icon and font files are listed from the project image folder, and files whose
                // Get_DigitName result is below 23 are skipped. Icon copy errors are ignored,
                // while font copy errors propagate to the caller.
                var list_ICONTF = ICONTF.FileList(filepath + Globel.ProjectPathName, "ico");
                for (int i = 0; i < list_ICONTF.Count; i++)
                {
                    try
                    {
                        if (Get_DigitName(list_ICONTF[i].ToString()) < 23) continue;
                        System.IO.File.Copy(scrPath + "\\" + list_ICONTF[i].ToString(), dirPath + "\\" + list_ICONTF[i].ToString(), true);
                    }
                    catch
                    {
                    }
                }
                //复制HZK文件到另存为的文件夹
                var HZK = new GetFilelist();
                var list_HZK = HZK.FileList(filepath + Globel.ProjectPathName, "hzk");
                for (int i = 0; i < list_HZK.Count; i++)
                {
                    if (Get_DigitName(list_HZK[i].ToString()) < 23) continue; 
                    System.IO.File.Copy(scrPath + "\\" + list_HZK[i].ToString(), dirPath + "\\" + list_HZK[i].ToString(), true);
                }


                //复制CONFIG.txt文件
                string old_CONFIGPFile = scrPath + "\\" + "CONFIG.txt";
                // CONFIG.txt and the project file are copied only if they exist, overwriting any
                // copy in the target.
                if (System.IO.File.Exists(old_CONFIGPFile))
                {
                    System.IO.File.Copy(old_CONFIGPFile, dirPath + "\\" + "CONFIG.txt", true);
                }

                //复制原文件夹的工程文件到另存为的文件夹内
                if (System.IO.File.Exists(documentFileName))
                {
                    System.IO.File.Copy(documentFileName, sPath + "\\" + System.IO.Path.GetFileName(documentFileName), true);
                }
                // From here the workspace points at the new folder, so later saves and builds use
                // it; documentFileName becomes BEprj.hmi there whatever the old name was.
                filepath = sPath;
                Globel.ProjectPath = filepath;
                documentFileName = filepath + "\\BEprj.hmi";
                Globel.MessageShow(classlanguage.myTDocumentSpaceForm.String_11);
            }

            return false;
        }

        /// <summary>
        /// Static colour shared by all instances, backed by savedColor and set by
        /// tbColor_Validating.
        /// </summary>
        public static Color tbColor
        {
            get { return savedColor; }
            set { savedColor = value; }
        }
        /// <summary>
        /// textbox's validating
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void tbColor_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Parses the text as a hex RGB565 value and expands it to 24-bit RGB in InShowColor
            // and an opaque tbColor. When a channel's top bit is set its unused low bits are
            // filled with ones; otherwise they are cleared, so 0 maps to 0x00 and a full channel
            // to 0xFF. Example: F800 gives r 0xF8 → 0xFF and g and b 0, so InShowColor is
            // 0xFF0000. Unparsable text leaves both unchanged and does not cancel validation.
            int res = 0;
            TextBox txb = (TextBox)sender;
            if (Int32.TryParse(txb.Text, NumberStyles.HexNumber, null, out res))       //转成16进制
            {
                // The high byte carries the five red bits in its top bits; its low three bits are
                // overwritten by the rounding below.
                byte r = (byte)(res >> 8);
                if ((r & 0x80) == 0)
                    r &= 0xf8;
                else
                    r |= 0x07;
                // Shifting left 5 then right 8 brings the six green bits (5 to 10) to the top six
                // bits of the byte.
                byte g = (byte)((res << 5) >> 8);
                if ((g & 0x80) == 0)
                    g &= 0xfc;
                else
                    g |= 0x03;
                // Shifting left 3 moves the five blue bits to the top of the byte, leaving the low
                // three bits zero.
                byte b = (byte)(res << 3);
                if ((b & 0x80) == 0)
                    b &= 0xf8;
                else
                    b |= 0x07;
                InShowColor = ((r << 16) + (g << 8) + b) & 0x00ffffff;

                // Color.FromArgb(int) takes alpha from the top byte, which is zero here, so the
                // outer call forces alpha to 255.
                tbColor = Color.FromArgb(255, Color.FromArgb(InShowColor));
            }
            else
            {
            }
        }

        /// <summary>
        /// Scans pages in grid order and, at the first page holding a control whose address
        /// overlaps another object's, shows an error with that page number and the conflicting
        /// pages, then returns true. It returns false when no page conflicts; callers treat true as
        /// a reason to skip building or saving.
        /// </summary>
        public bool CheckAllAddress()
        {
            Document doctemp;
            ushort pageindex;
            string msg;
            for (int j = 0; j < m_taskList.dgvPictureList.Rows.Count; j++)
            {
                doctemp = m_taskList.dgvPictureList.Rows[j].Cells[2].Value as Document;
                pageindex = System.Convert.ToUInt16(m_taskList.dgvPictureList.Rows[j].Cells[0].Value.ToString());
                if (CheckDocumentadress(doctemp,out msg))
                {
                    Globel.MessageShow(classlanguage.myTDocumentSpaceForm.String_35+pageindex+classlanguage.myTDocumentSpaceForm.String_36
                        +msg+classlanguage.myTDocumentSpaceForm.String_37,classlanguage.myTDocumentSpaceForm.String_24,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }
            }
            return false;
        }

        private List<ushort> CheckDocumentAdress(ushort us, BizDraw.ConfigShow.ShowBase sb)
        {
            // Lists the page number of every control on any page whose CheckRange covers address
            // us. It skips sb itself, compared by reference, and items with f13Type below 100. A
            // page appears once per matching object, so entries can repeat. Every item must be a
            // DrawRectangle, or the cast throws.
            List<ushort> pageindex = new List<ushort>(10);
            Document doc;
            ushort sPageIndex = 0;
            for (int j = 0; j < m_taskList.dgvPictureList.Rows.Count; j++)
            {
                doc = m_taskList.dgvPictureList.Rows[j].Cells[2].Value as Document;
                sPageIndex = System.Convert.ToUInt16(m_taskList.dgvPictureList.Rows[j].Cells[0].Value.ToString());
                foreach (DrawObject drawObject in doc.Items)
                {
                    if (((DrawRectangle)drawObject).f13Type < 100)//自定义控件
                        continue;
                    if (((DrawRectangle)drawObject).configObject == sb)
                    {
                        continue;
                    }
                    if (((BizDraw.ConfigShow.ShowBase)((DrawRectangle)drawObject).ConfigObject).CheckRange(us))
                    {
                        pageindex.Add(sPageIndex);
                    }
                }
            }
            return pageindex;
        }

        private bool CheckDocumentadress(Document doc, out string msg)
        {
            // For each control on doc, collects without duplicates the pages holding other objects
            // whose range covers its Desc_Point; because doc's own page is searched too, two
            // overlapping controls on one page are also caught.
            StringBuilder sb = new StringBuilder(2000);
            List<ushort> pageindex = new List<ushort>(1000);
            foreach (DrawObject drawObject in doc.Items)
            {
                if (((DrawRectangle)drawObject).f13Type < 100)
                    continue;
                List<ushort> pindex= CheckDocumentAdress(((BizDraw.ConfigShow.ShowBase)((DrawRectangle)drawObject).ConfigObject).Desc_Point, 
                    (BizDraw.ConfigShow.ShowBase)((DrawRectangle)drawObject).ConfigObject );
                if(pindex.Count>0)
                {
                    foreach (ushort item in pindex)
                    {
                        if (!pageindex.Contains(item))
                        {
                            pageindex.Add(item);
                        }
                    }

                }
            }
            // msg lists up to three page numbers joined by commas, e.g. "2,5" once the trailing
            // comma is removed, or for more pages the count followed by "个"; it stays empty when
            // no conflict is found.
            if (pageindex.Count > 0)
            {
                if (pageindex.Count > 3)
                {
                    sb.Append(pageindex.Count+"个");
                }
                else
                {
                    foreach (ushort item in pageindex)
                        sb.Append(item+",");
                    sb.Remove(sb.Length - 1, 1);
                }               
            }
            msg = sb.ToString();
            return pageindex.Count>0;
        }
        
        public void toolStripButton40_Click(object sender, System.EventArgs e)
        {
            // Opens the page settings dialog for the edited document only when the grid has rows
            // and a document is being edited.
            if (m_taskList.dgvPictureList.RowCount <= 0 || tempeditor.Document == null)
            {
                return;
            }

            // PageParamList is refreshed from GetVPlist before the dialog reads it; the dialog is
            // disposed once closed.
            tempeditor.Document.PageParamList = GetVPlist();

            FPageSet = new PageSet();
            FPageSet.SPparam = false;
            FPageSet.FDocument = tempeditor.Document;
            FPageSet.CurrDocument = currentDocument;
            FPageSet.FDocSpace = this;
            FPageSet.ShowDialog();
            FPageSet.Dispose();            
        }

        public void toolStripButton42_Click(object sender, System.EventArgs e)
        {
            // Opens Helppath through the shell with its associated program; any failure, such as a
            // missing file, is ignored.
            try
            {
                System.Diagnostics.Process.Start(Helppath);
            }
            catch
            {

            }

        }


        public void ShowTextClick(object sender)
        {
            // Mirrors the check box into Globel.ShowText and repaints the design surface so the
            // change shows at once.
            Globel.ShowText = ((System.Windows.Forms.CheckBox)sender).Checked;
            ((System.Windows.Forms.Control)m_Design).Refresh();
        }
        public void toolStripButton45_Click(object sender, System.EventArgs e)
        {
            ((System.Windows.Forms.ToolStripButton)sender).Checked = !((System.Windows.Forms.ToolStripButton)sender).Checked;
            // The toolbar button flips its own checked state before applying it, then repaints
            // like ShowTextClick.
            Globel.ShowText = ((System.Windows.Forms.ToolStripButton)sender).Checked;
            ((System.Windows.Forms.Control)m_Design).Refresh();
        }

        private void textBox3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Accepts hexadecimal digits, space, '.' and backspace; marking any other key handled
            // discards it. Pasted text does not pass through this filter.
            if ((e.KeyChar >= 0x30 && e.KeyChar <= 0x39) || (e.KeyChar >= 'A' && e.KeyChar <= 'F') ||
             (e.KeyChar >= 'a' && e.KeyChar <= 'f') || (e.KeyChar == ' ') || (e.KeyChar == '\b') || (e.KeyChar == '.'))
            {
                e.Handled = false;
            }
            else
                e.Handled = true;
        }
    }
}
