/*
 * Holds one string per named control of a form plus fifty numbered strings, all public and
 * writable, so a whole set of captions can be filled in and passed around as one value. No member
 * runs code, so every read and write is a plain field access.
 */
namespace BizDraw
{
    /// <summary>
    /// Being a struct, assigning it copies all 55 field references: after var b = a; b.label1 = x;
    /// the label1 held in a is unchanged.
    /// </summary>
    public struct TDocumentSpaceForm
    {
        public string label2;
        public string checkBox2;
        public string label1;
        public string checkBox1;
        public string checkBox3;
        /// <summary>
        /// Slots run from String_1 to String_50 and there is no String_0; a default instance leaves
        /// every slot null.
        /// </summary>
        public string String_1;
        public string String_2;
        public string String_3;
        public string String_4;
        public string String_5;
        public string String_6;
        public string String_7;
        public string String_8;
        public string String_9;
        public string String_10;
        public string String_11;
        public string String_12;
        public string String_13;
        public string String_14;
        public string String_15;
        public string String_16;
        public string String_17;
        public string String_18;
        public string String_19;
        public string String_20;
        public string String_21;
        public string String_22;
        public string String_23;
        public string String_24;
        public string String_25;
        public string String_26;
        public string String_27;
        public string String_28;
        public string String_29;
        public string String_30;
        public string String_31;
        public string String_32;
        public string String_33;
        public string String_34;
        public string String_35;
        public string String_36;
        public string String_37;
        public string String_38;
        public string String_39;
        public string String_40;
        public string String_41;
        public string String_42;
        public string String_43;
        public string String_44;
        public string String_45;
        public string String_46;
        public string String_47;
        public string String_48;
        public string String_49;
        public string String_50;
    }
}
