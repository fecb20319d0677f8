/*
 * Holds the device settings stored in CONFIG.txt inside the project folder: a baud-rate code in
 * R1, flag bits in R2, free-text entries R3 to RC, and two marker flags. Save writes one
 * "key=value ;note" line per setting, and Open parses the same format back, dropping the text
 * after ';'. CreatR1 and GetR1 convert between baud text and code, and CreatR2 and GetR2 between
 * flag bytes and R2. The static profile methods forward unchanged to ClassINI.
 */
using System;
using System.Text;
using System.IO;


namespace BizDraw.SysConfig
{
    public class SysCfgDoc
    {
        /// <summary>
        /// R1 "07" maps to 115200 in GetR1. RC is left null here, and Save then writes it as an
        /// empty value.
        /// </summary>
        public SysCfgDoc()
        {
            R1 = "07";
            R2 = 0x0000;
            R3 = "";
            R5 = "";
            R6 = "";
            R7 = "";
            R8 = "";
            R9 = "";
            RA = "";
        }

        string _R1;
        public string R1 { get => _R1; set => _R1 = value; }

        UInt16 _R2;
        public UInt16 R2 { get => _R2; set => _R2 = value; }

        string _R3;

        public string R3 { get => _R3; set => _R3 = value; }


        string _R5;

        public string R5 { get => _R5; set => _R5 = value; }

        string _R6;

        public string R6 { get => _R6; set => _R6 = value; }

        string _R7;

        public string R7 { get => _R7; set => _R7 = value; }

        string _R8;

        public string R8 { get => _R8; set => _R8 = value; }

        string _R9;

        public string R9 { get => _R9; set => _R9 = value; }

        string _RA;

        public string RA { get => _RA; set => _RA = value; }

        /// <summary>
        /// Save always writes RC, even when it is empty, while R3 to RA are skipped when empty.
        /// </summary>
        string _RC;

        public string RC { get => _RC; set => _RC = value; }



        /// <summary>
        /// 运行DWIN OS
        /// </summary>
        bool _RunOS = false;

        public bool RunOS { get => _RunOS; set => _RunOS = value; }

        bool _TP_CORRECT = false;

        public bool TP_CORRECT { get => _TP_CORRECT; set => _TP_CORRECT = value; }


        /// <summary>
        /// f1 to f6 are weighted 128 down to 4, and f7 is added unweighted into the low two bits.
        /// f1=1, f3=1, f7=2 gives 128+32+2 = 162 (0xA2). Inputs above 1 for f1 to f6 carry into
        /// neighbouring bits.
        /// </summary>
        public void CreatR2(Byte f1, Byte f2, Byte f3, Byte f4, Byte f5, Byte f6, Byte f7)
        {
            R2 = (UInt16)(f1 * 128 + f2 * 64 + f3 * 32 + f4 * 16 + f5 * 8 + f6 * 4 + f7);
        }

        /// <summary>
        /// Inverts CreatR2: bits 7 to 2 become 0 or 1, and the last element is the low two bits as
        /// a number, so 0xA2 gives {1,0,1,0,0,0,2}. Bits above bit 7 are not returned.
        /// </summary>
        public byte[] GetR2()
        {
            return new byte[]{ (((R2 & 0x80) > 0) ? (byte)1 : (byte)0),
                (((R2 & 0x40) > 0) ? (byte)1 : (byte)0),
                (((R2 & 0x20) > 0) ? (byte)1 : (byte)0),
                (((R2 & 0x10) > 0) ? (byte)1 : (byte)0),
                (((R2 & 0x08) > 0) ? (byte)1 : (byte)0),
                (((R2 & 0x04) > 0) ? (byte)1 : (byte)0),
                (byte)(R2 & 0x03)};

        }

        /// <summary>
        /// Unknown codes fall back to "115200", the same as "07". Code "11" returns a label instead
        /// of a rate. Matching is case-sensitive, so "0a" falls to the default.
        /// </summary>
        public string GetR1()
        {
            switch (R1)
            {
                case "00":
                    return "1200";
                case "01":
                    return "2400";
                case "02":
                    return "4800";
                case "03":
                    return "9600";
                case "04":
                    return "19200";
                case "05":
                    return "38400";
                case "06":
                    return "57600";
                case "07":
                    return "115200";
                case "08":
                    return "28800";
                case "09":
                    return "76800";
                case "0A":
                    return "62500";
                case "0B":
                    return "125000";
                case "0C":
                    return "250000";
                case "0D":
                    return "230400";
                case "0E":
                    return "345600";
                case "0F":
                    return "691200";
                case "10":
                    return "921600";
                case "11":
                    return "自定义";
                default:
                    return "115200";
            }


        }
        /// <summary>
        /// Inverts GetR1. Any text not listed, including an empty string, sets the default code
        /// "07".
        /// </summary>
        public void CreatR1(string comrate)
        {
            switch (comrate)
            {
                case "1200":
                    R1 = "00";
                    break;
                case "2400":
                    R1 = "01";
                    break;
                case "4800":
                    R1 = "02";
                    break;
                case "9600":
                    R1 = "03";
                    break;
                case "19200":
                    R1 = "04";
                    break;
                case "38400":
                    R1 = "05";
                    break;
                case "57600":
                    R1 = "06";
                    break;
                case "115200":
                    R1 = "07";
                    break;
                case "28800":
                    R1 = "08";
                    break;
                case "76800":
                    R1 = "09";
                    break;
                case "62500":
                    R1 = "0A";
                    break;
                case "125000":
                    R1 = "0B";
                    break;
                case "250000":
                    R1 = "0C";
                    break;
                case "230400":
                    R1 = "0D";
                    break;
                case "345600":
                    R1 = "0E";
                    break;
                case "691200":
                    R1 = "0F";
                    break;
                case "921600":
                    R1 = "10";
                    break;
                case "自定义":
                    R1 = "11";
                    break;
                default:
                    R1 = "07";
                    break;


            }
        }

        /// <summary>
        /// FileMode.Create replaces any existing CONFIG.txt completely.
        /// </summary>
        public void Save()
        {

            string cfgFilePath = Globel.ProjectPath + "\\" + Globel.ProjectPathName_Simple + "\\CONFIG.txt";

            StringBuilder sb = new StringBuilder(100);

            // "X2" pads to at least two hex digits: 162 gives "A2" and 5 gives "05". Values above
            // 0xFF produce more digits.
            string r2 = this.R2.ToString("X2").Replace("0x", "");

            // Writes for example "R1=07      ;" followed by a note. Open drops everything from the
            // ';' onward.
            sb.AppendLine("R1=" + R1 + "      ;波特率," + R1 + "=" + this.GetR1());
            sb.AppendLine("R2=" + r2 + "      ;Sys_CFG");
            if (!string.IsNullOrEmpty(this.R3))
                sb.AppendLine("R3=" + R3 + "      ;");
            if (!string.IsNullOrEmpty(this.R5))
                sb.AppendLine("R5=" + this.R5 + "      ;");
            if (!string.IsNullOrEmpty(this.R6))
                sb.AppendLine("R6=" + this.R6 + "      ;");
            if (!string.IsNullOrEmpty(this.R7))
                sb.AppendLine("R7=" + this.R7 + "      ;");
            if (!string.IsNullOrEmpty(this.R8))
                sb.AppendLine("R8=" + this.R8 + "      ;");
            if (!string.IsNullOrEmpty(this.R9))
                sb.AppendLine("R9=" + this.R9 + "      ;");
            if (!string.IsNullOrEmpty(this.RA))
                sb.AppendLine("RA=" + this.RA + "      ;");

            // Exactly one of the two OS markers is always written. TP_CORRECT is written only when
            // it is set.
            if (RunOS)
                sb.AppendLine("RUN_DWIN_OS;");
            else
                sb.AppendLine("STOP_DWIN_OS;");

            if (TP_CORRECT)
            {
                sb.AppendLine("TP_CORRECT;");
            }

            sb.AppendLine("RC=" + RC + "      ;");

            using (FileStream fs = File.Open(cfgFilePath, FileMode.Create))
            using (StreamWriter sr = new StreamWriter(fs))
            {
                // The builder already ends with a newline, so WriteLine leaves a trailing empty
                // line, which Open skips.
                sr.WriteLine(sb.ToString());
                sr.Flush();
            }

        }
        public static int GetPrivateProfileString(string segName, string keyName, string sDefault, StringBuilder buffer, int nSize, string fileName) => ClassINI.GetPrivateProfileString(segName, keyName, sDefault, buffer, nSize, fileName);
        public static int GetPrivateProfileSection(string segName, StringBuilder buffer, int nSize, string fileName) => ClassINI.GetPrivateProfileSection(segName, buffer, nSize, fileName);
        public static int WritePrivateProfileSection(string segName, string sValue, string fileName) => ClassINI.WritePrivateProfileSection(segName, sValue, fileName);

        public static int WritePrivateProfileString(string segName, string keyName, string sValue, string fileName) => ClassINI.WritePrivateProfileString(segName, keyName, sValue, fileName);


        public static int GetPrivateProfileSectionNamesA(byte[] buffer, int iLen, string fileName) => ClassINI.GetPrivateProfileSectionNamesA(buffer, iLen, fileName);

        /// <summary>
        /// If the file is missing, only R1 to RA are reset. RC, RunOS and TP_CORRECT keep their
        /// current values in that case.
        /// </summary>
        public void Open()
        {

            string cfgFilePath = Globel.ProjectPath + "\\" + Globel.ProjectPathName_Simple + "\\CONFIG.txt";
            if (File.Exists(cfgFilePath))
            {
                using (FileStream fs = File.Open(cfgFilePath, FileMode.Open))
                {
                    StreamReader sr = new StreamReader(fs);
                    // These are cleared before reading so that only marker lines present in the
                    // file can set them.
                    RunOS = false;
                    TP_CORRECT = false;
                    while (!sr.EndOfStream)
                    {
                        string allLine = sr.ReadLine();

                        if (!string.IsNullOrEmpty(allLine))
                        {
                            // Only the text between the first and second '=' is kept, so a value
                            // that itself contains '=' is cut short.
                            string[] splits = allLine.Split('=');

                            if (splits.Length > 1)
                            {
                                // The value is cut and trimmed only when ';' appears after its
                                // first character. "07      ;note" becomes "07", but a value with
                                // no ';' keeps any surrounding spaces.
                                if (splits[1].IndexOf(";") > 0)
                                {
                                    splits[1] = splits[1].Substring(0, splits[1].IndexOf(";")).Trim();
                                }
                                // Key matching is case-sensitive, unlike the marker lines below,
                                // which are uppercased before comparison.
                                switch (splits[0].Trim())
                                {
                                    case "R1":
                                        R1 = splits[1];
                                        break;
                                    case "R2":
                                        // Text that is not valid hex throws out of Open, leaving
                                        // the fields read before it already changed.
                                        R2 = UInt16.Parse(splits[1], System.Globalization.NumberStyles.HexNumber);

                                        break;
                                    case "R3":
                                        R3 = splits[1];
                                        break;
                                    case "R4":
                                        break;
                                    case "R5":
                                        R5 = splits[1];
                                        break;
                                    case "R6":
                                        R6 = splits[1];
                                        break;
                                    case "R7":
                                        R7 = splits[1];
                                        break;
                                    case "R8":
                                        R8 = splits[1];
                                        break;
                                    case "R9":
                                        R9 = splits[1];
                                        break;
                                    case "RA":
                                        RA = splits[1];
                                        break;
                                    case "RC":
                                        RC = splits[1];
                                        break;
                                }
                            }
                            else
                            {
                                // Lines without '=' are treated as markers. "STOP_DWIN_OS;"
                                // matches neither check, so RunOS stays false.
                                string[] split2 = splits[0].Split(';');

                                if (split2[0].Trim().ToUpper() == "RUN_DWIN_OS")
                                    RunOS = true;
                                if (split2[0].Trim().ToUpper() == "TP_CORRECT")
                                    TP_CORRECT = true;
                            }

                        }

                    }
                }
            }
            else
            {
                R1 = "07";
                R2 = 0x0000;
                R3 = "";
                R5 = "";
                R6 = "";
                R7 = "";
                R8 = "";
                R9 = "";
                RA = "";
            }

        }
    }
}
