/*
 * Keeps fifty strings in a single value type, every field following the toolStripMenuItem pattern.
 * A default instance has all fifty fields null, and copying it copies all fifty references.
 */
namespace BizDraw
{
    public struct DrawAreaForm
    {
        /// <summary>
        /// toolStripMenuItem1 to toolStripMenuItem50 appear in numeric order with no gaps, so each
        /// field's position matches its number.
        /// </summary>
        public string toolStripMenuItem1;
        public string toolStripMenuItem2;
        public string toolStripMenuItem3;
        public string toolStripMenuItem4;
        public string toolStripMenuItem5;
        public string toolStripMenuItem6;
        public string toolStripMenuItem7;
        public string toolStripMenuItem8;
        public string toolStripMenuItem9;
        public string toolStripMenuItem10;
        public string toolStripMenuItem11;
        public string toolStripMenuItem12;
        public string toolStripMenuItem13;
        public string toolStripMenuItem14;
        public string toolStripMenuItem15;
        public string toolStripMenuItem16;
        public string toolStripMenuItem17;
        public string toolStripMenuItem18;
        public string toolStripMenuItem19;
        public string toolStripMenuItem20;
        public string toolStripMenuItem21;
        public string toolStripMenuItem22;
        public string toolStripMenuItem23;
        public string toolStripMenuItem24;
        public string toolStripMenuItem25;
        public string toolStripMenuItem26;
        public string toolStripMenuItem27;
        public string toolStripMenuItem28;
        public string toolStripMenuItem29;
        public string toolStripMenuItem30;
        public string toolStripMenuItem31;
        public string toolStripMenuItem32;
        public string toolStripMenuItem33;
        public string toolStripMenuItem34;
        public string toolStripMenuItem35;
        public string toolStripMenuItem36;
        public string toolStripMenuItem37;
        public string toolStripMenuItem38;
        public string toolStripMenuItem39;
        public string toolStripMenuItem40;
        public string toolStripMenuItem41;
        public string toolStripMenuItem42;
        public string toolStripMenuItem43;
        public string toolStripMenuItem44;
        public string toolStripMenuItem45;
        public string toolStripMenuItem46;
        public string toolStripMenuItem47;
        public string toolStripMenuItem48;
        public string toolStripMenuItem49;
        /// <summary>
        /// This is the last entry; a further item needs a new field, since the struct declares
        /// exactly fifty.
        /// </summary>
        public string toolStripMenuItem50;
    }
}
