/*
 * Models a touch button whose settings exist in three forms: editable properties, saved
 * serialization entries, and a fixed binary record. When BaseTouch is true the record is 16 bytes
 * and holds only the key code; otherwise it is 32 bytes and also holds the address, mode, hold
 * time and Tp_Code. The hex strings KeyValue and VarStrPoint feed the numeric Key_Code and
 * Var_Point through their setters, and every load or clone path regenerates those strings from the
 * numbers so the two forms agree. FEorFD and Tp_Code keep each other in step through their
 * setters.
 */
using System;

namespace BizDraw.ConfigInput {
    [Serializable()]
    public class KeyCodeReturn : InputBase {
        public override string Desc {
            get {
                // Only an empty Var_Name yields the default label; GetPoint turns a null Var_Name
                // into "" first, so this branch can be reached.
                if (Var_Name == "") {
                    if (!BaseTouch)
                        return "Return Key Code";
                    else
                        return "Basic Touch Control";
                }
                else {
                    return Var_Name;
                }
            }
        }
        /// <summary>
        /// Written at byte 16 of the full record by GetByte; CreatFromStream never reads it back.
        /// </summary>
        public byte ConstByte = 0xFE;
        public KeyCodeReturn() {
            BaseTouch = false;
            // Going through the setter also sets Tp_Code to 0xFE05, so a new button starts with
            // both values in step.
            FEorFD = true;
            FTDesc = "1. Set return value for button Set a return value for button and write the value into given VP address.\r\n2. Basic Control \r\n\ta). Switch to particular image ID \r\n\tb). Add press effect for buttons \r\n3. Create button, valid keycode 0x0030-0x0039 (0-9),0x002E(.)0x002D(+/-),0x00F0(Cancel),0x00F1(Confirm),0x00F2(Backspace)";
        }
        private string _VarStrPoint;
        private string _KeyValue = "0";
        private string _FTDesc;
        private ushort _Tp_Code = 0xFE05;
        private bool _FEorFD = true;
        public string FTDesc {
            get {
                return _FTDesc;
            }
            set {
                _FTDesc = value;
            }
        }
        public override InputBase New() {
            return new KeyCodeReturn();
        }
        public override string[] GetPoint() {
            if (Var_Name == null)
                Var_Name = "";
            // Gives the page id, the address as "0x" plus four hex digits (for example, 0x1A2F
            // becomes "0x1A2F"), the label and the name.
            return new string[] {
                Pic_Id.ToString(),"0x"+ Var_Point.ToString("X4"),Desc,Var_Name
            };
        }

        /// <summary>
        /// This constructor does not chain to the parameterless one, so FTDesc is assigned again
        /// below.
        /// </summary>
        public KeyCodeReturn(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) {
            try {
                Var_Point = info.GetUInt16("Var_Point");
                VP_Mode = info.GetByte("VP_Mode");
                Key_Code = info.GetUInt16("Key_Code");
                BaseTouch = info.GetBoolean("BaseTouch");
                // Rebuilds the hex strings from the loaded numbers so the editor shows them; for
                // example, Key_Code 0x00F0 becomes "00F0".
                KeyValue = Key_Code.ToString("X4");
                VarStrPoint = Var_Point.ToString("X4");
                // If the FEorFD entry is absent, the exception is ignored, and Hold_Time is not
                // read either, so it stays 0.
                try {
                    FEorFD = (bool)info.GetValue("FEorFD", Type.GetType("System.Boolean"));
                    Hold_Time = info.GetByte("Hold_Time");
                }
                catch {
                }

                FTDesc = "1. Set return value for button Set a return value for button and write the value into given VP address.\r\n2. Basic Control \r\n\ta). Switch to particular image ID \r\n\tb). Add press effect for buttons \r\n3. Create button, valid keycode 0x0030-0x0039 (0-9),0x002E(.)0x002D(+/-),0x00F0(Cancel),0x00F1(Confirm),0x00F2(Backspace)";
            }
            catch {
            }
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            base.GetObjectData(info, context);
            // The key names must match those read in the deserializing constructor exactly, or the
            // values are lost on load.
            info.AddValue("Var_Point", Var_Point);
            info.AddValue("VP_Mode", VP_Mode);
            info.AddValue("Key_Code", Key_Code);
            info.AddValue("BaseTouch", BaseTouch);
            info.AddValue("FEorFD", FEorFD);
            info.AddValue("Hold_Time", Hold_Time);
        }

        ushort _Var_Point;
        public ushort Var_Point {
            get {
                return _Var_Point;
            }
            set {
                _Var_Point = value;
            }
        }

        public override string VarStrPoint {
            get {
                return _VarStrPoint;
            }
            set {
                _VarStrPoint = value;
                ushort parsed = 0;
                // HexNumber parsing rejects a "0x" prefix; on failure the text is kept but
                // Var_Point keeps its old value. For example, "1A2F" sets 0x1A2F.
                if (UInt16.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out parsed)) {
                    Var_Point = parsed;
                }
            }
        }

        byte _VP_Mode;
        public byte VP_Mode {
            get {
                return _VP_Mode;
            }
            set {
                _VP_Mode = value;
            }
        }

        ushort _Key_Code;
        public ushort Key_Code {
            get {
                return _Key_Code;
            }
            set {
                _Key_Code = value;
            }
        }
        byte _Hold_Time;
        public byte Hold_Time {
            get {
                return _Hold_Time;
            }
            set {
                _Hold_Time = value;
            }
        }

        public string KeyValue {
            get {
                return _KeyValue;
            }
            set {
                _KeyValue = value;
                ushort parsed = 0;
                // Works like VarStrPoint: "F1" sets Key_Code to 0x00F1, and text that cannot be
                // parsed leaves Key_Code unchanged.
                if (UInt16.TryParse(_KeyValue, System.Globalization.NumberStyles.HexNumber, null, out parsed)) {
                    Key_Code = parsed;
                }
            }
        }

        bool _BaseTouch;
        public bool BaseTouch {
            get {
                return _BaseTouch;
            }
            set {
                _BaseTouch = value;
            }
        }
        public override ushort Tp_Code {
            get {
                return _Tp_Code;
            }
            set {
                // The change check ends the mutual calls with FEorFD. For example, setting FEorFD
                // to true sets this to 0xFE05, which sets FEorFD to true, which sets 0xFE05 again;
                // the value is now unchanged, so the calls stop.
                if (_Tp_Code != value) {
                    _Tp_Code = value;
                    if (_Tp_Code == 0xFE05) {
                        FEorFD = true;
                    }
                    else
                        FEorFD = false;
                }
            }
        }
        public bool FEorFD {
            get {
                return _FEorFD;
            }
            // Any assignment, even with the current value, rewrites Tp_Code to 0xFE05 (true) or
            // 0xFD05 (false).
            set {
                _FEorFD = value;
                if (_FEorFD) {
                    Tp_Code = 0xFE05;
                }
                else
                    Tp_Code = 0xFD05;
            }
        }
        public override byte[] TargetBytes {
            get {
                // Returns a zero-filled buffer whose length matches the record for the current
                // mode: 16 bytes in basic mode, 32 in full mode.
                if(BaseTouch) {
                    return new byte[16];
                }
                else {
                    byte[] bytes = new byte[32];
                    return bytes;
                }
            }
        }
        public override void CreatFromStream(byte[] breader) {
            base.CreatFromStream(breader);
            // BaseTouch must already be set correctly before this runs, because it picks the
            // layout. Every multi-byte value is big-endian; for example, bytes 0x12, 0x34 give
            // 0x1234.
            if (!BaseTouch) {
                Tp_Code = (ushort)((breader[14] << 8) + breader[15]);
                Var_Point = (ushort)((breader[17] << 8) + breader[18]);
                VP_Mode = breader[19];
                Key_Code = (ushort)((breader[20] << 8) + breader[21]);
                Hold_Time = breader[22];
                KeyValue = Key_Code.ToString("X4");
                VarStrPoint = Var_Point.ToString("X4");
                if (Tp_Code == 0xFE05)
                    FEorFD = true;
                else
                    FEorFD = false;
                // If Var_Name is empty, Desc returns the default label, so the name becomes that
                // text; otherwise the name is unchanged.
                Var_Name = Desc;
            }
            else{
                // In basic mode, bytes 14 and 15 hold the key code, not Tp_Code.
                Key_Code = (ushort)((breader[14] << 8) + breader[15]);
                KeyValue = Key_Code.ToString("X4");
                Var_Name = Desc;
            }
        }
        public override byte[] GetByte() {
            byte[] breader;
            // The base record must be at least 32 bytes in full mode and 16 in basic mode, because
            // fixed offsets are written below.
            breader = base.GetByte();
            if (BaseTouch) {
                // Basic mode writes only the key code and returns early, so bytes 16 and above are
                // not touched.
                breader[14] = (byte)(Key_Code >> 8);
                breader[15] = (byte)(Key_Code);
                return breader;
            }
            breader[16] = ConstByte;
            // Writes high byte then low byte, mirroring the offsets that CreatFromStream reads.
            breader[17] = (byte)(Var_Point >> 8);
            breader[18] = (byte)(Var_Point);
            breader[19] = VP_Mode;
            breader[20] = (byte)(Key_Code >> 8);
            breader[21] = (byte)(Key_Code);
            breader[22] = Hold_Time;
            // Bytes 23 to 31 are always cleared, so stale values from the base buffer never reach
            // the record.
            breader[23] = 0;
            breader[24] = 0;
            breader[25] = 0;
            breader[26] = 0;
            breader[27] = 0;
            breader[28] = 0;
            breader[29] = 0;
            breader[30] = 0;
            breader[31] = 0;
            return breader;
        }

        public override InputBase Clone() {
            KeyCodeReturn copy = new KeyCodeReturn();
            copy.AreaEnd = AreaEnd;
            copy.AreaStart = AreaStart;
            copy.Key_Code = Key_Code;
            copy.BaseTouch = BaseTouch;
            copy.Pic_Id = Pic_Id;
            copy.Pic_Next = Pic_Next;
            copy.Pic_On = Pic_On;
            copy.Var_Point = Var_Point;
            copy.VP_Mode = VP_Mode;
            // The strings are rebuilt from the numbers, not copied, so the copy's text and values
            // match. The FEorFD setter below also sets the copy's Tp_Code.
            copy.KeyValue = Key_Code.ToString("X4");
            copy.VarStrPoint = Var_Point.ToString("X4");
            copy.Var_Name = Var_Name;
            copy.Keying = Keying;
            copy.KeyCode = KeyCode;
            copy.IVRing = IVRing;
            copy.IVRCode = IVRCode;
            copy.IVRLen = IVRLen;
            copy.FEorFD = FEorFD;
            copy.Hold_Time = Hold_Time;
            return copy;
        }
        public override InputBase Clone(string VarAdder) {
            KeyCodeReturn copy = new KeyCodeReturn(); copy.AreaEnd = AreaEnd;
            copy.AreaStart = AreaStart;
            copy.Key_Code = Key_Code;
            copy.BaseTouch = BaseTouch;
            copy.Pic_Id = Pic_Id;
            copy.Pic_Next = Pic_Next;
            copy.Pic_On = Pic_On;
            copy.Var_Point = Var_Point;
            copy.VP_Mode = VP_Mode;
            copy.KeyValue = Key_Code.ToString("X4");
            copy.VarStrPoint = Var_Point.ToString("X4");
            copy.Var_Name = Var_Name;
            // Overrides the copied address text; if VarAdder is not valid hex, the copy keeps the
            // source's Var_Point while showing VarAdder.
            copy.VarStrPoint = VarAdder;
            copy.Keying = Keying;
            copy.KeyCode = KeyCode;
            copy.IVRing = IVRing;
            copy.IVRCode = IVRCode;
            copy.IVRLen = IVRLen;
            copy.FEorFD = FEorFD;
            copy.Hold_Time = Hold_Time;
            return copy;
        }
    }
}
