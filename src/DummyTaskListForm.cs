/*
 * Stores a set of strings: buttons, a drop-down button, menu items, Position, Column1 and a
 * numbered string_1 to string_9 run. Field names mix Latin and Chinese letters and must be written
 * exactly as declared.
 */
namespace BizDraw
{
    public struct DummyTaskListForm
    {
        public string toolStripButton5;
        /// <summary>
        /// Some names come in pairs, a plain one and the same name with _ToolTipText, here and for
        /// the two 删除 entries below, so one control has two entries.
        /// </summary>
        public string toolStripButton5_ToolTipText;
        public string toolStripDropDownButton2;
        public string 删除ToolStripMenuItem;
        public string 删除ToolStripMenuItem_ToolTipText;
        public string 删除所有ToolStripMenuItem;
        public string 删除所有ToolStripMenuItem_ToolTipText;
        public string toolStripButton6;
        public string toolStripButton7;
        public string Position;
        public string Column1;
        public string toolStripButton3;
        public string string_1;
        public string string_2;
        public string string_3;
        public string string_4;
        public string string_5;
        public string string_6;
        public string string_7;
        public string string_8;
        public string string_9;
    }
}
