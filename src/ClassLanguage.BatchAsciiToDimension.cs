/*
 * Fills the caption fields of three dialog settings objects: the ASCII text-entry, touch-button
 * and QR-code batch dialogs. Each caption is read from the loaded language INI file through
 * ClassINI.GetIniKeyValue, with the built-in Chinese text as the fallback. Each method works on
 * one INI section and one mycfg object and assigns every field on every call. Calling a method
 * again after switching the language file therefore overwrites all of that dialog's captions, and
 * no field keeps a value from the previous language. Nothing in these methods reads a form or
 * control; they only write strings that other code reads later.
 */
using System.Windows.Forms;

namespace BizDraw
{
    public partial class ClassLanguage
    {
        /// <summary>
        /// Loads every caption of the ASCII text-entry batch dialog from the "cfg_AsciiInputForm"
        /// section into mycfg_AsciiInputForm. Each call is GetIniKeyValue(section, key, fallback),
        /// so a missing key leaves the Chinese text in place instead of a blank caption. The
        /// assignments do not depend on each other, so their order does not matter. Code that shows
        /// the dialog should run this method first, because until then the fields hold whatever
        /// they held before.
        /// </summary>
        public void change_language_cfg_AsciiInputForm()
        {
            // Keys named after controls are spelled with a trailing space, for example "checkBox1
            // ", while the String_N keys further down are not. An entry in the language file is
            // found only if its key matches the spelling GetIniKeyValue is given, so keep both
            // spellings as they are when editing.
            mycfg_AsciiInputForm.checkBox1 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "checkBox1 ", "全选");
            mycfg_AsciiInputForm.toolStripButton1 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "toolStripButton1 ", "上移");
            mycfg_AsciiInputForm.toolStripButton2 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "toolStripButton2 ", "下移");
            mycfg_AsciiInputForm.toolStripButton3 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "toolStripButton3 ", "删除");
            // The toolStripButton1 to toolStripButton4 captions go with the list toolbar. Their
            // fallbacks are move up, move down, delete and refresh back to the selected state,
            // matching the order in which the other two methods assign the same four buttons.
            mycfg_AsciiInputForm.toolStripButton4 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "toolStripButton4 ", "刷新--回到选中状态");
            // The fallback ends in "--". The same pattern appears on the sequential-increase check
            // boxes of the other dialogs, which suggests a value is shown after this caption. A
            // translation should keep that trailing text if the layout relies on it.
            mycfg_AsciiInputForm.checkBox2 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "checkBox2 ", "变量地址按顺序增加--");
            mycfg_AsciiInputForm.checkBox3 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "checkBox3 ", "显示颜色");
            mycfg_AsciiInputForm.button3 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "button3 ", "指定基准");
            // The fallback help text holds "\r\n" pairs so that the label shows four numbered
            // steps on separate lines. A translated value shows line breaks only if the string
            // returned by GetIniKeyValue contains them. The same help text is repeated word for
            // word in the other two methods under their own sections, so each language file needs
            // the entry three times.
            mycfg_AsciiInputForm.label8 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "label8 ", "操作方法：\r\n1、双击列表，可以修改触控按钮名称,按回车键确认修改\r\n2、选中列表时在设计界面上可对应选中，以便用户对应参考\r\n3、点击【批量修改】按钮，使属性栏中打钩选项的属性一致\r\n4、点击上下移动按钮，可改变列表中的顺序，设置时按列表顺序执行");
            mycfg_AsciiInputForm.label4 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "label4 ", "ASCII 录入");
            mycfg_AsciiInputForm.button2 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "button2 ", "退  出");
            mycfg_AsciiInputForm.button1 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "button1 ", "批量修改");
            // Text is the dialog's window title. It uses the same trailing-space key spelling as
            // the control captions above it.
            mycfg_AsciiInputForm.Text = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "Text ", "ASCII录入批量设置");
            // String_1 to String_32 are numbered captions with no control name, read from keys
            // without a trailing space. Their fallbacks name property groups and values: basic
            // settings, whether to change, property name and property setting. They then name
            // specific properties such as variable address, text length, input mode, cursor colour
            // and keyboard position.
            mycfg_AsciiInputForm.String_1 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_1", "基础属性设置");
            mycfg_AsciiInputForm.String_2 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_2", "是否变化");
            mycfg_AsciiInputForm.String_3 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_3", "属性名称");
            mycfg_AsciiInputForm.String_4 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_4", "属性设置");
            mycfg_AsciiInputForm.String_5 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_5", "数据自动上传");
            mycfg_AsciiInputForm.String_6 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_6", "变量地址");
            // Unlike its neighbours, String_7 falls back to the literal digits "0000" rather than
            // a word. Keep these digits unchanged when editing fallbacks, because the dialog may
            // use the field as a starting value.
            mycfg_AsciiInputForm.String_7 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_7", "0000");
            // From String_33 to String_50 no fallback text is given. These fields take a value
            // only when the language file supplies one under the same key. Every slot up to
            // String_50 is still read, so all three dialogs expose the same fifty numbered fields.
            mycfg_AsciiInputForm.String_8 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_8", "按钮效果");
            mycfg_AsciiInputForm.String_9 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_9", "页面切换");
            mycfg_AsciiInputForm.String_10 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_10", "文本长度");
            mycfg_AsciiInputForm.String_11 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_11", "录入模式");
            mycfg_AsciiInputForm.String_12 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_12", "重新录入");
            mycfg_AsciiInputForm.String_13 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_13", "修改文本");
            mycfg_AsciiInputForm.String_14 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_14", "字库位置");
            mycfg_AsciiInputForm.String_15 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_15", "X方向点阵数");
            mycfg_AsciiInputForm.String_16 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_16", "Y方向点阵数");
            mycfg_AsciiInputForm.String_17 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_17", "光标颜色");
            mycfg_AsciiInputForm.String_18 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_18", "黑色");
            mycfg_AsciiInputForm.String_19 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_19", "白色");
            mycfg_AsciiInputForm.String_20 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_20", "输入状态返回");
            mycfg_AsciiInputForm.String_21 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_21", "录入显示区域");
            mycfg_AsciiInputForm.String_22 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_22", "录入显示方式");
            mycfg_AsciiInputForm.String_23 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_23", "正常显示");
            mycfg_AsciiInputForm.String_24 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_24", "显示(*),密码输入方式");
            // Cursor colour has two choices, black (String_18) and white (String_19). Display mode
            // has two as well: normal (String_23) and shown as asterisks for password entry
            // (String_24).
            mycfg_AsciiInputForm.String_25 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_25", "键盘位置");
            mycfg_AsciiInputForm.String_26 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_26", "当前页");
            mycfg_AsciiInputForm.String_27 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_27", "其他页");
            mycfg_AsciiInputForm.String_28 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_28", "弹出菜单");
            mycfg_AsciiInputForm.String_29 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_29", "页面");
            mycfg_AsciiInputForm.String_30 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_30", "菜单区域");
            mycfg_AsciiInputForm.String_31 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_31", "设置");
            mycfg_AsciiInputForm.String_32 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_32", "显示位置");
            mycfg_AsciiInputForm.String_33 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_33", "");

            mycfg_AsciiInputForm.String_34 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_34", "");

            mycfg_AsciiInputForm.String_35 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_35", "");

            mycfg_AsciiInputForm.String_36 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_36", "");

            mycfg_AsciiInputForm.String_37 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_37", "");

            mycfg_AsciiInputForm.String_38 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_38", "");

            mycfg_AsciiInputForm.String_39 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_39", "");

            mycfg_AsciiInputForm.String_40 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_40", "");

            mycfg_AsciiInputForm.String_41 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_41", "");

            mycfg_AsciiInputForm.String_42 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_42", "");

            mycfg_AsciiInputForm.String_43 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_43", "");

            mycfg_AsciiInputForm.String_44 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_44", "");

            mycfg_AsciiInputForm.String_45 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_45", "");

            mycfg_AsciiInputForm.String_46 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_46", "");

            mycfg_AsciiInputForm.String_47 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_47", "");

            mycfg_AsciiInputForm.String_48 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_48", "");

            mycfg_AsciiInputForm.String_49 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_49", "");

            // The last ASCII slot. No assignment follows, so String_50 is the highest key this
            // method reads from "cfg_AsciiInputForm".
            mycfg_AsciiInputForm.String_50 = ClassINI.GetIniKeyValue("cfg_AsciiInputForm", "String_50", "");


        }

        /// <summary>
        /// Loads the captions of the touch-button batch dialog, whose fallback title says pop-up
        /// menu, from the "cfg_BaseTouchForm" section into mycfg_BaseTouchForm. It follows the same
        /// pattern as the ASCII method: one GetIniKeyValue call per field with a Chinese fallback,
        /// and every field assigned on each call.
        /// </summary>
        public void change_language_cfg_BaseTouchForm()
        {
            // The first five controls share their key names and fallbacks with the other two
            // dialogs but are read from this dialog's own section. A translation must therefore be
            // entered once per section and is not shared between sections.
            mycfg_BaseTouchForm.checkBox1 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "checkBox1 ", "全选");
            mycfg_BaseTouchForm.toolStripButton1 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "toolStripButton1 ", "上移");
            mycfg_BaseTouchForm.toolStripButton2 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "toolStripButton2 ", "下移");
            mycfg_BaseTouchForm.toolStripButton3 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "toolStripButton3 ", "删除");
            mycfg_BaseTouchForm.toolStripButton4 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "toolStripButton4 ", "刷新--回到选中状态");
            // This dialog has checkBox4 for sequential key values and no checkBox2 or checkBox3
            // assignment. Its fallback keeps two spaces before the trailing "--", which the other
            // dialogs' check-box captions do not have.
            mycfg_BaseTouchForm.checkBox4 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "checkBox4 ", "按键值按顺序增加  --");
            mycfg_BaseTouchForm.button3 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "button3 ", "指定基准");
            mycfg_BaseTouchForm.label8 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "label8 ", "操作方法：\r\n1、双击列表，可以修改触控按钮名称,按回车键确认修改\r\n2、选中列表时在设计界面上可对应选中，以便用户对应参考\r\n3、点击【批量修改】按钮，使属性栏中打钩选项的属性一致\r\n4、点击上下移动按钮，可改变列表中的顺序，设置时按列表顺序执行");
            // label4 falls back to pop-up menu. It is the same word as the ASCII dialog's
            // String_28, but it is read from a different section under a different key.
            mycfg_BaseTouchForm.label4 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "label4 ", "弹出菜单");
            mycfg_BaseTouchForm.button2 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "button2 ", "退  出");
            mycfg_BaseTouchForm.button1 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "button1 ", "批量修改");
            // The window title key again carries the trailing space. Its fallback names the
            // pop-up-menu batch setting.
            mycfg_BaseTouchForm.Text = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "Text ", "弹出菜单批量设置");
            // Only String_1 to String_8 carry built-in text here, far fewer than the ASCII dialog.
            // String_5 to String_7 cover button effect, page switching and key-value setting.
            mycfg_BaseTouchForm.String_1 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_1", "基础属性设置");
            mycfg_BaseTouchForm.String_2 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_2", "是否变化");
            mycfg_BaseTouchForm.String_3 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_3", "属性名称");
            mycfg_BaseTouchForm.String_4 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_4", "属性设置");
            mycfg_BaseTouchForm.String_5 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_5", "按钮效果");
            mycfg_BaseTouchForm.String_6 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_6", "页面切换");
            mycfg_BaseTouchForm.String_7 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_7", "键值设置");
            // String_8 falls back to "0000". It comes right after the key-value setting caption in
            // String_7.
            mycfg_BaseTouchForm.String_8 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_8", "0000");
            // String_9 to String_50 have no built-in text. The dialog gets these captions only
            // from the language file.
            mycfg_BaseTouchForm.String_9 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_9", "");
            mycfg_BaseTouchForm.String_10 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_10", "");
            mycfg_BaseTouchForm.String_11 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_11", "");
            mycfg_BaseTouchForm.String_12 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_12", "");
            mycfg_BaseTouchForm.String_13 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_13", "");
            mycfg_BaseTouchForm.String_14 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_14", "");
            mycfg_BaseTouchForm.String_15 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_15", "");
            mycfg_BaseTouchForm.String_16 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_16", "");
            mycfg_BaseTouchForm.String_17 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_17", "");
            mycfg_BaseTouchForm.String_18 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_18", "");
            mycfg_BaseTouchForm.String_19 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_19", "");
            mycfg_BaseTouchForm.String_20 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_20", "");
            mycfg_BaseTouchForm.String_21 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_21", "");
            mycfg_BaseTouchForm.String_22 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_22", "");
            mycfg_BaseTouchForm.String_23 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_23", "");

            mycfg_BaseTouchForm.String_24 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_24", "");

            mycfg_BaseTouchForm.String_25 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_25", "");

            mycfg_BaseTouchForm.String_26 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_26", "");

            mycfg_BaseTouchForm.String_27 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_27", "");

            mycfg_BaseTouchForm.String_28 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_28", "");

            mycfg_BaseTouchForm.String_29 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_29", "");

            mycfg_BaseTouchForm.String_30 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_30", "");

            mycfg_BaseTouchForm.String_31 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_31", "");

            mycfg_BaseTouchForm.String_32 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_32", "");

            mycfg_BaseTouchForm.String_33 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_33", "");

            mycfg_BaseTouchForm.String_34 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_34", "");

            mycfg_BaseTouchForm.String_35 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_35", "");

            mycfg_BaseTouchForm.String_36 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_36", "");

            mycfg_BaseTouchForm.String_37 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_37", "");

            mycfg_BaseTouchForm.String_38 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_38", "");

            mycfg_BaseTouchForm.String_39 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_39", "");

            mycfg_BaseTouchForm.String_40 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_40", "");

            mycfg_BaseTouchForm.String_41 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_41", "");

            mycfg_BaseTouchForm.String_42 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_42", "");

            mycfg_BaseTouchForm.String_43 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_43", "");

            mycfg_BaseTouchForm.String_44 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_44", "");

            mycfg_BaseTouchForm.String_45 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_45", "");

            mycfg_BaseTouchForm.String_46 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_46", "");

            mycfg_BaseTouchForm.String_47 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_47", "");

            mycfg_BaseTouchForm.String_48 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_48", "");

            mycfg_BaseTouchForm.String_49 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_49", "");

            // The final touch-button slot. Like the other methods, this one stops at String_50.
            mycfg_BaseTouchForm.String_50 = ClassINI.GetIniKeyValue("cfg_BaseTouchForm", "String_50", "");


        }

        /// <summary>
        /// Loads the captions of the QR-code batch dialog from the "cfg_DimensionForm" section into
        /// mycfg_DimensionForm. It has the same structure as the two methods above, including the
        /// trailing-space keys for control captions and the plain String_N keys.
        /// </summary>
        public void change_language_cfg_DimensionForm()
        {
            mycfg_DimensionForm.checkBox1 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "checkBox1 ", "全选");
            mycfg_DimensionForm.toolStripButton1 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "toolStripButton1 ", "上移");
            mycfg_DimensionForm.toolStripButton2 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "toolStripButton2 ", "下移");
            mycfg_DimensionForm.toolStripButton3 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "toolStripButton3 ", "删除");
            mycfg_DimensionForm.toolStripButton4 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "toolStripButton4 ", "刷新--回到选中状态");
            // This dialog has two sequential-increase check boxes, checkBox3 for the description
            // pointer and checkBox2 for the variable address. checkBox3 is assigned first, but
            // since each assignment is independent the order has no effect.
            mycfg_DimensionForm.checkBox3 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "checkBox3 ", "描述指针按顺序增加--");
            mycfg_DimensionForm.checkBox2 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "checkBox2 ", "变量地址按顺序增加--");
            mycfg_DimensionForm.button3 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "button3 ", "指定基准");
            mycfg_DimensionForm.label8 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "label8 ", "操作方法：\r\n1、双击列表，可以修改触控按钮名称,按回车键确认修改\r\n2、选中列表时在设计界面上可对应选中，以便用户对应参考\r\n3、点击【批量修改】按钮，使属性栏中打钩选项的属性一致\r\n4、点击上下移动按钮，可改变列表中的顺序，设置时按列表顺序执行");
            // label4 carries the dialog's heading, QR-code setting. The title below adds the word
            // for batch.
            mycfg_DimensionForm.label4 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "label4 ", "二维码设置");
            mycfg_DimensionForm.button2 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "button2 ", "退  出");
            mycfg_DimensionForm.button1 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "button1 ", "批量修改");
            mycfg_DimensionForm.Text = ClassINI.GetIniKeyValue("cfg_DimensionForm", "Text ", "二维码批量设置");
            mycfg_DimensionForm.String_1 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_1", "基础属性设置");
            mycfg_DimensionForm.String_2 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_2", "是否变化");
            mycfg_DimensionForm.String_3 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_3", "属性名称");
            mycfg_DimensionForm.String_4 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_4", "属性设置");
            // String_5 to String_8 form two caption and digits pairs: description pointer followed
            // by "0000", then variable address followed by "0000". This matches the two check
            // boxes above.
            mycfg_DimensionForm.String_5 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_5", "描述指针");
            mycfg_DimensionForm.String_6 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_6", "0000");
            mycfg_DimensionForm.String_7 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_7", "变量地址");
            mycfg_DimensionForm.String_8 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_8", "0000");
            // String_9, integer digit count, is the last field with built-in text. Everything from
            // String_10 on comes only from the language file.
            mycfg_DimensionForm.String_9 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_9", "整数位数");
            // String_10 is the first QR-code field left without fallback text, so it stays unset
            // in any language that omits it.
            mycfg_DimensionForm.String_10 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_10", "");
            mycfg_DimensionForm.String_11 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_11", "");
            mycfg_DimensionForm.String_12 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_12", "");
            mycfg_DimensionForm.String_13 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_13", "");
            mycfg_DimensionForm.String_14 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_14", "");

            mycfg_DimensionForm.String_15 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_15", "");

            mycfg_DimensionForm.String_16 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_16", "");

            mycfg_DimensionForm.String_17 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_17", "");

            mycfg_DimensionForm.String_18 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_18", "");

            mycfg_DimensionForm.String_19 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_19", "");

            mycfg_DimensionForm.String_20 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_20", "");

            mycfg_DimensionForm.String_21 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_21", "");

            mycfg_DimensionForm.String_22 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_22", "");

            mycfg_DimensionForm.String_23 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_23", "");

            mycfg_DimensionForm.String_24 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_24", "");

            mycfg_DimensionForm.String_25 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_25", "");

            mycfg_DimensionForm.String_26 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_26", "");

            mycfg_DimensionForm.String_27 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_27", "");

            mycfg_DimensionForm.String_28 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_28", "");

            mycfg_DimensionForm.String_29 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_29", "");

            mycfg_DimensionForm.String_30 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_30", "");

            mycfg_DimensionForm.String_31 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_31", "");

            mycfg_DimensionForm.String_32 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_32", "");

            mycfg_DimensionForm.String_33 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_33", "");

            mycfg_DimensionForm.String_34 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_34", "");

            mycfg_DimensionForm.String_35 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_35", "");

            mycfg_DimensionForm.String_36 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_36", "");

            mycfg_DimensionForm.String_37 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_37", "");

            mycfg_DimensionForm.String_38 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_38", "");

            mycfg_DimensionForm.String_39 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_39", "");

            mycfg_DimensionForm.String_40 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_40", "");

            mycfg_DimensionForm.String_41 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_41", "");

            mycfg_DimensionForm.String_42 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_42", "");

            mycfg_DimensionForm.String_43 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_43", "");

            mycfg_DimensionForm.String_44 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_44", "");

            mycfg_DimensionForm.String_45 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_45", "");

            mycfg_DimensionForm.String_46 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_46", "");

            mycfg_DimensionForm.String_47 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_47", "");

            mycfg_DimensionForm.String_48 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_48", "");

            mycfg_DimensionForm.String_49 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_49", "");

            // The last assignment of the file. It is the last of the fifty numbered slots every
            // dialog reads.
            mycfg_DimensionForm.String_50 = ClassINI.GetIniKeyValue("cfg_DimensionForm", "String_50", "");
            
        }
    }


}
