/*
 * Holds nine tabPage entries, 121 myButton entries, btnDebug and eighteen numbered strings. Each
 * tabPage field is followed by the myButton fields listed under it, and a default instance leaves
 * every field null.
 */
namespace BizDraw
{
    public struct FormMain
    {
        /// <summary>
        /// The myButton runs after each tabPage are 10 after tabPage1, 46 after tabPage13, 15 after
        /// tabPage3, 7 after tabPage14, 6 after tabPage15, 15 after tabPage2, 16 after tabPage4,
        /// and 3 each after tabPage6 and tabPage5.
        /// </summary>
        public string tabPage1;
        public string myButton1;
        public string myButton2;
        public string myButton3;
        public string myButton4;
        public string myButton5;
        public string myButton6;
        public string myButton7;
        public string myButton8;
        public string myButton126;
        public string myButton127;
        /// <summary>
        /// The tabPage numbers themselves are out of order: 1, 13, 3, 14, 15, 2, 4, 6, 5.
        /// </summary>
        public string tabPage13;
        /// <summary>
        /// Numbers jump around within a run (61, 65, 64, 62, 96 and on), so field order tells
        /// nothing about the number and entries are reached by name.
        /// </summary>
        public string myButton61;
        public string myButton65;
        public string myButton64;
        public string myButton62;
        public string myButton96;
        public string myButton95;
        public string myButton94;
        public string myButton98;
        public string myButton97;
        public string myButton81;
        public string myButton80;
        public string myButton79;
        public string myButton78;
        public string myButton77;
        public string myButton76;
        public string myButton75;
        public string myButton74;
        public string myButton73;
        public string myButton72;
        public string myButton71;
        public string myButton70;
        public string myButton112;
        public string myButton68;
        public string myButton67;
        public string myButton66;
        public string myButton107;
        public string myButton93;
        public string myButton92;
        public string myButton90;
        public string myButton82;
        public string myButton91;
        public string myButton88;
        public string myButton87;
        public string myButton108;
        public string myButton89;
        public string myButton86;
        public string myButton85;
        public string myButton84;
        public string myButton83;
        public string myButton110;
        public string myButton102;
        public string myButton101;
        public string myButton100;
        public string myButton104;
        public string myButton103;
        public string myButton99;
        public string tabPage3;
        public string myButton9;
        public string myButton10;
        public string myButton11;
        public string myButton12;
        public string myButton13;
        public string myButton14;
        public string myButton15;
        public string myButton18;
        public string myButton21;
        public string myButton115;
        public string myButton116;
        public string myButton118;
        public string myButton119;
        public string myButton121;
        public string myButton123;
        public string tabPage14;
        public string myButton16;
        public string myButton17;
        public string myButton19;
        public string myButton114;
        public string myButton113;
        public string myButton24;
        public string myButton120;
        /// <summary>
        /// tabPage15's run includes myButton129, the highest button number in the struct.
        /// </summary>
        public string tabPage15;
        public string myButton105;
        public string myButton20;
        public string myButton23;
        public string myButton22;
        public string myButton109;
        public string myButton129;
        public string tabPage2;
        public string myButton25;
        public string myButton26;
        public string myButton27;
        public string myButton28;
        public string myButton29;
        public string myButton30;
        public string myButton31;
        public string myButton106;
        public string myButton32;
        public string myButton33;
        public string myButton34;
        public string myButton35;
        public string myButton36;
        public string myButton117;
        public string myButton124;
        public string tabPage4;
        public string myButton37;
        public string myButton38;
        public string myButton39;
        public string myButton40;
        public string myButton41;
        public string myButton42;
        public string myButton43;
        public string myButton44;
        public string myButton45;
        public string myButton46;
        public string myButton47;
        public string myButton48;
        public string myButton49;
        /// <summary>
        /// myButton50 and myButton51 have no field. Across the struct, the numbers 1 to 129 are all
        /// covered except 50, 51, 59, 60, 63, 69, 111 and 122.
        /// </summary>
        public string myButton52;
        public string myButton53;
        public string myButton125;
        public string tabPage6;
        public string myButton57;
        public string myButton58;
        public string myButton128;
        public string tabPage5;
        public string myButton54;
        public string myButton55;
        public string myButton56;
        /// <summary>
        /// btnDebug breaks the myButton pattern and follows the last tab run.
        /// </summary>
        public string btnDebug;
        /// <summary>
        /// string_1 to string_18 close the struct as an unbroken run tied to no tabPage.
        /// </summary>
        public string string_1;
        public string string_2;
        public string string_3;
        public string string_4;
        public string string_5;
        public string string_6;
        public string string_7;
        public string string_8;
        public string string_9;
        public string string_10;
        public string string_11;
        public string string_12;
        public string string_13;
        public string string_14;
        public string string_15;
        public string string_16;
        public string string_17;
        public string string_18;
    }
}
