/*
 * Fills five per-dialog text holders, one method for each batch-settings dialog, by calling
 * ClassINI.GetIniKeyValue with a section name, a key and a built-in fallback string for every
 * caption. Each method writes only its own holder and reads only its own section, so the methods
 * share no state and need no call order. Calling one method reloads that dialog's texts alone.
 * Each method sets the control captions first, keyed by control name, then a numbered String_n
 * series whose numbering is set per dialog rather than shared.
 */
using System.Windows.Forms;

namespace BizDraw
{
    public partial class ClassLanguage
    {
        /// <summary>
        /// Every lookup here uses the section "cfg_ICORotationForm", the same name as the holder it
        /// fills. Keeping the two names matched on every line stops one dialog's text from turning
        /// up in another.
        /// </summary>
        public void change_language_cfg_ICORotationForm()
        {
            // Control keys are written with a trailing space, for example "checkBox1 ", while the
            // String_n keys have none. A language file entry has to line up with the key text
            // exactly as passed, so keep each key string unchanged, spacing included.
            mycfg_ICORotationForm.checkBox1 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "checkBox1 ", "全选");
            mycfg_ICORotationForm.toolStripButton1 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "toolStripButton1 ", "上移");
            mycfg_ICORotationForm.toolStripButton2 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "toolStripButton2 ", "下移");
            mycfg_ICORotationForm.toolStripButton3 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "toolStripButton3 ", "删除");
            // This caption and the three before it belong to the list toolbar: move up, move down,
            // delete, and refresh back to the selected state.
            mycfg_ICORotationForm.toolStripButton4 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "toolStripButton4 ", "刷新--回到选中状态");
            // The two "…按顺序增加--" captions end in a double dash as part of the text itself. The
            // same wording is reused by the other dialogs for their sequential-increment check
            // boxes.
            mycfg_ICORotationForm.checkBox3 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "checkBox3 ", "描述指针按顺序增加--");
            mycfg_ICORotationForm.checkBox2 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "checkBox2 ", "变量地址按顺序增加--");
            mycfg_ICORotationForm.checkBox4 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "checkBox4 ", "显示颜色");
            // The fallback embeds \r\n pairs, so a Windows Forms label shows the four numbered
            // instructions on separate lines. All five methods use this same fallback under the
            // key "label8 ".
            mycfg_ICORotationForm.label8 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "label8 ", "操作方法：\r\n1、双击列表，可以修改触控按钮名称,按回车键确认修改\r\n2、选中列表时在设计界面上可对应选中，以便用户对应参考\r\n3、点击【批量修改】按钮，使属性栏中打钩选项的属性一致\r\n4、点击上下移动按钮，可改变列表中的顺序，设置时按列表顺序执行");
            mycfg_ICORotationForm.label4 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "label4 ", "图片旋转");
            // The two spaces inside "退  出" belong to the fallback caption and are returned as
            // written.
            mycfg_ICORotationForm.button2 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "button2 ", "退  出");
            mycfg_ICORotationForm.button1 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "button1 ", "批量修改");
            // Text holds the dialog title, looked up under the key "Text " like any other caption.
            mycfg_ICORotationForm.Text = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "Text ", "图片旋转批量设置");

            // String_1 to String_4 are the group heading and the column captions for "changes or
            // not", "property name" and "property setting". All five methods give them the same
            // fallbacks.
            mycfg_ICORotationForm.String_1 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "String_1", "基础属性设置");
            mycfg_ICORotationForm.String_2 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "String_2", "是否变化");
            mycfg_ICORotationForm.String_3 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "String_3", "属性名称");
            mycfg_ICORotationForm.String_4 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "String_4", "属性设置");
            mycfg_ICORotationForm.String_5 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "String_5", "描述指针");
            // This fallback is the digit text "0000", not a caption word. The same holds for
            // String_8, so both sit in the series as plain values next to the pointer and address
            // captions before them.
            mycfg_ICORotationForm.String_6 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "String_6", "0000");
            mycfg_ICORotationForm.String_7 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "String_7", "变量地址");
            mycfg_ICORotationForm.String_8 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "String_8", "0000");
            mycfg_ICORotationForm.String_9 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "String_9", "图标文件");
            mycfg_ICORotationForm.String_10 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "String_10", "图标ID");
            // From String_9 on, the captions are specific to rotation: icon file, icon ID,
            // rotation centre, then the start and end angle variable values and the start and end
            // angles.
            mycfg_ICORotationForm.String_11 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "String_11", "旋转中心");
            mycfg_ICORotationForm.String_12 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "String_12", "起始旋转角度变量值");
            mycfg_ICORotationForm.String_13 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "String_13", "终止旋转角度变量值");
            mycfg_ICORotationForm.String_14 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "String_14", "起始旋转角度");
            mycfg_ICORotationForm.String_15 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "String_15", "终止旋转角度");
            // String_16 is the "display mode" caption, and String_17 and String_18 are its two
            // choices, transparent and show background.
            mycfg_ICORotationForm.String_16 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "String_16", "显示模式");
            mycfg_ICORotationForm.String_17 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "String_17", "透明");
            mycfg_ICORotationForm.String_18 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "String_18", "显示背景");
            // String_19 is the "variable type" caption, and String_20 to String_22 are its
            // choices: integer variable, high byte and low byte.
            mycfg_ICORotationForm.String_19 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "String_19", "变量类型");
            mycfg_ICORotationForm.String_20 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "String_20", "指向整型变量");
            mycfg_ICORotationForm.String_21 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "String_21", "指向高字节数据");
            mycfg_ICORotationForm.String_22 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "String_22", "指向低字节数据");
            // The "initial value" caption is String_23 here but String_24 in the slider method and
            // String_17 in the icon-variable method. Matching String_n numbers across dialogs
            // therefore does not mean matching captions.
            mycfg_ICORotationForm.String_23 = ClassINI.GetIniKeyValue("cfg_ICORotationForm", "String_23", "初始值");

        }
        /// <summary>
        /// Same control captions and String_1 to String_9 as the rotation method, with its own
        /// section name. The slider-specific captions start at String_10, which makes the series
        /// one entry longer.
        /// </summary>
        public void change_language_cfg_ICOSliderForm()
        {
            mycfg_ICOSliderForm.checkBox1 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "checkBox1 ", "全选");
            mycfg_ICOSliderForm.toolStripButton1 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "toolStripButton1 ", "上移");
            mycfg_ICOSliderForm.toolStripButton2 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "toolStripButton2 ", "下移");
            mycfg_ICOSliderForm.toolStripButton3 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "toolStripButton3 ", "删除");
            mycfg_ICOSliderForm.toolStripButton4 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "toolStripButton4 ", "刷新--回到选中状态");
            mycfg_ICOSliderForm.checkBox3 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "checkBox3 ", "描述指针按顺序增加--");
            mycfg_ICOSliderForm.checkBox2 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "checkBox2 ", "变量地址按顺序增加--");
            mycfg_ICOSliderForm.checkBox4 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "checkBox4 ", "显示颜色");
            mycfg_ICOSliderForm.label8 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "label8 ", "操作方法：\r\n1、双击列表，可以修改触控按钮名称,按回车键确认修改\r\n2、选中列表时在设计界面上可对应选中，以便用户对应参考\r\n3、点击【批量修改】按钮，使属性栏中打钩选项的属性一致\r\n4、点击上下移动按钮，可改变列表中的顺序，设置时按列表顺序执行");
            // label4 carries the dialog's control-type name, "滑动刻度" here against "图片旋转" in the
            // rotation method.
            mycfg_ICOSliderForm.label4 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "label4 ", "滑动刻度");
            mycfg_ICOSliderForm.button2 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "button2 ", "退  出");
            mycfg_ICOSliderForm.button1 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "button1 ", "批量修改");
            mycfg_ICOSliderForm.Text = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "Text ", "滑动刻度批量设置");

            mycfg_ICOSliderForm.String_1 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "String_1", "基础属性设置");
            mycfg_ICOSliderForm.String_2 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "String_2", "是否变化");
            mycfg_ICOSliderForm.String_3 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "String_3", "属性名称");
            mycfg_ICOSliderForm.String_4 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "String_4", "属性设置");
            mycfg_ICOSliderForm.String_5 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "String_5", "描述指针");
            mycfg_ICOSliderForm.String_6 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "String_6", "0000");
            mycfg_ICOSliderForm.String_7 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "String_7", "变量地址");
            mycfg_ICOSliderForm.String_8 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "String_8", "0000");
            mycfg_ICOSliderForm.String_9 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "String_9", "图标文件");
            // String_10 and String_11 are the start and end variable scale values. String_12 is
            // the sliding icon caption.
            mycfg_ICOSliderForm.String_10 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "String_10", "起始变量刻度值");
            mycfg_ICOSliderForm.String_11 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "String_11", "终止变量刻度值");
            mycfg_ICOSliderForm.String_12 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "String_12", "滑动图标");
            // String_13 is the "scale mode" caption, and String_14 and String_15 are its two
            // choices, horizontal and vertical scale bar.
            mycfg_ICOSliderForm.String_13 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "String_13", "刻度模式");
            mycfg_ICOSliderForm.String_14 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "String_14", "横向刻度条");
            mycfg_ICOSliderForm.String_15 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "String_15", "纵向刻度条");
            mycfg_ICOSliderForm.String_16 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "String_16", "坐标前移偏移量");
            // Display mode and its two choices take String_17 to String_19 here, one place later
            // than in the rotation method.
            mycfg_ICOSliderForm.String_17 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "String_17", "显示模式");
            mycfg_ICOSliderForm.String_18 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "String_18", "透明");
            mycfg_ICOSliderForm.String_19 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "String_19", "显示背景");
            mycfg_ICOSliderForm.String_20 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "String_20", "变量类型");
            mycfg_ICOSliderForm.String_21 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "String_21", "指向整型变量");
            mycfg_ICOSliderForm.String_22 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "String_22", "指向高字节数据");
            mycfg_ICOSliderForm.String_23 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "String_23", "指向低字节数据");
            // Because String_16 adds the coordinate-offset caption, the initial-value caption
            // moves to String_24.
            mycfg_ICOSliderForm.String_24 = ClassINI.GetIniKeyValue("cfg_ICOSliderForm", "String_24", "初始值");

        }
        /// <summary>
        /// Differs from the two methods above in its control set: no label4 is loaded, checkBox4
        /// gets a different meaning, and checkBox5 is added. The String_n series is shorter, ending
        /// at String_17.
        /// </summary>
        public void change_language_cfg_ICOvarForm()
        {
            mycfg_ICOvarForm.checkBox1 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "checkBox1 ", "全选");
            mycfg_ICOvarForm.toolStripButton1 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "toolStripButton1 ", "上移");
            mycfg_ICOvarForm.toolStripButton2 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "toolStripButton2 ", "下移");
            mycfg_ICOvarForm.toolStripButton3 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "toolStripButton3 ", "删除");
            mycfg_ICOvarForm.toolStripButton4 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "toolStripButton4 ", "刷新--回到选中状态");
            // checkBox3 here is the option to raise the variable's lower and upper limits in
            // sequence, not the description-pointer option. That wording moves to checkBox5.
            mycfg_ICOvarForm.checkBox3 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "checkBox3 ", "变量上下限值按顺序自动递增--");
            mycfg_ICOvarForm.checkBox2 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "checkBox2 ", "变量地址按顺序增加--");
            // checkBox4 here is the option that makes the icon IDs follow the limits
            // automatically, not the "show colour" option it is in the rotation and slider
            // methods.
            mycfg_ICOvarForm.checkBox4 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "checkBox4 ", "对应的图标ID 自动根据上下限联动变化");
            mycfg_ICOvarForm.label8 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "label8 ", "操作方法：\r\n1、双击列表，可以修改触控按钮名称,按回车键确认修改\r\n2、选中列表时在设计界面上可对应选中，以便用户对应参考\r\n3、点击【批量修改】按钮，使属性栏中打钩选项的属性一致\r\n4、点击上下移动按钮，可改变列表中的顺序，设置时按列表顺序执行");
            // This key is written as "checkBox5" with no trailing space, unlike the other control
            // keys. A language file entry for it must use the key without the space.
            mycfg_ICOvarForm.checkBox5 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "checkBox5", "描述指针按顺序增加--");
            mycfg_ICOvarForm.button2 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "button2 ", "退  出");
            mycfg_ICOvarForm.button1 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "button1 ", "批量修改");
            mycfg_ICOvarForm.Text = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "Text ", "图标变量批量设置");




            // String_1 to String_9 keep the same fallbacks as in the rotation and slider methods,
            // including the two "0000" values at String_6 and String_8.
            mycfg_ICOvarForm.String_1 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "String_1", "基础属性设置");
            mycfg_ICOvarForm.String_2 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "String_2", "是否变化");
            mycfg_ICOvarForm.String_3 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "String_3", "属性名称");
            mycfg_ICOvarForm.String_4 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "String_4", "属性设置");
            mycfg_ICOvarForm.String_5 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "String_5", "描述指针");
            mycfg_ICOvarForm.String_6 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "String_6", "0000");
            mycfg_ICOvarForm.String_7 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "String_7", "变量地址");
            mycfg_ICOvarForm.String_8 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "String_8", "0000");
            mycfg_ICOvarForm.String_9 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "String_9", "图标文件");
            // The limits come in pairs, each followed by its icon: String_10 and String_11 for the
            // lower limit, String_12 and String_13 for the upper limit.
            mycfg_ICOvarForm.String_10 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "String_10", "变量下限");
            mycfg_ICOvarForm.String_11 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "String_11", "下限对应的图标");
            mycfg_ICOvarForm.String_12 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "String_12", "变量上限");
            mycfg_ICOvarForm.String_13 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "String_13", "上限对应的图标");
            // Display mode and its transparent and show-background choices take String_14 to
            // String_16 here.
            mycfg_ICOvarForm.String_14 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "String_14", "显示模式");
            mycfg_ICOvarForm.String_15 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "String_15", "透明");
            mycfg_ICOvarForm.String_16 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "String_16", "显示背景");
            mycfg_ICOvarForm.String_17 = ClassINI.GetIniKeyValue("cfg_ICOvarForm", "String_17", "初始值");


        }
        /// <summary>
        /// In this dialog checkBox4 is the select-all box and checkBox1 is the write-bit option,
        /// the reverse of the icon dialogs. The same control name therefore carries different text
        /// depending on the section.
        /// </summary>
        public void change_language_cfg_IncAdjustmentForm()
        {
            mycfg_IncAdjustmentForm.checkBox4 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "checkBox4 ", "全选");
            mycfg_IncAdjustmentForm.toolStripButton1 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "toolStripButton1 ", "上移");
            mycfg_IncAdjustmentForm.toolStripButton2 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "toolStripButton2 ", "下移");
            mycfg_IncAdjustmentForm.toolStripButton3 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "toolStripButton3 ", "删除");
            mycfg_IncAdjustmentForm.toolStripButton4 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "toolStripButton4 ", "刷新--回到选中状态");
            mycfg_IncAdjustmentForm.checkBox1 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "checkBox1 ", "写入位按列表顺序增加");
            mycfg_IncAdjustmentForm.checkBox2 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "checkBox2 ", "变量地址按顺序增加--");
            // label6 is a caption that ends in the literal "0x" as part of its fallback text.
            mycfg_IncAdjustmentForm.label6 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "label6 ", "写入位0x");
            mycfg_IncAdjustmentForm.label8 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "label8 ", "操作方法：\r\n1、双击列表，可以修改触控按钮名称,按回车键确认修改\r\n2、选中列表时在设计界面上可对应选中，以便用户对应参考\r\n3、点击【批量修改】按钮，使属性栏中打钩选项的属性一致\r\n4、点击上下移动按钮，可改变列表中的顺序，设置时按列表顺序执行");
            // The four radio-button captions are word write, high byte, low byte and bit control,
            // loaded from radioButton4 down to radioButton1. Each assignment stands alone, so this
            // order has no effect. These keys have no trailing space.
            mycfg_IncAdjustmentForm.radioButton4 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "radioButton4", "位控制");
            mycfg_IncAdjustmentForm.radioButton3 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "radioButton3", "写入低字节");
            mycfg_IncAdjustmentForm.radioButton2 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "radioButton2", "写入高字节");
            mycfg_IncAdjustmentForm.radioButton1 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "radioButton1", "按字写入变量");
            mycfg_IncAdjustmentForm.button2 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "button2 ", "退  出");
            mycfg_IncAdjustmentForm.button1 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "button1 ", "批量修改");
            mycfg_IncAdjustmentForm.Text = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "Text ", "增量调节批量设置");

            mycfg_IncAdjustmentForm.String_1 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "String_1", "基础属性设置");
            mycfg_IncAdjustmentForm.String_2 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "String_2", "是否变化");
            mycfg_IncAdjustmentForm.String_3 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "String_3", "属性名称");
            mycfg_IncAdjustmentForm.String_4 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "String_4", "属性设置");
            // String_5 is "data auto-upload" here, where the icon dialogs use it for the
            // description-pointer caption. That moves the address caption to String_6 and its
            // "0000" value to String_7.
            mycfg_IncAdjustmentForm.String_5 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "String_5", "数据自动上传");
            mycfg_IncAdjustmentForm.String_6 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "String_6", "变量地址");
            mycfg_IncAdjustmentForm.String_7 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "String_7", "0000");
            mycfg_IncAdjustmentForm.String_8 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "String_8", "按钮效果");
            // String_9 is the adjustment-mode caption. String_10 is the out-of-limit handling
            // caption, with its two choices at String_11 and String_12: stop at the limit, or
            // cycle.
            mycfg_IncAdjustmentForm.String_9 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "String_9", "调节方式");
            mycfg_IncAdjustmentForm.String_10 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "String_10", "逾限处理方式");
            mycfg_IncAdjustmentForm.String_11 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "String_11", "停止（等于门限)");
            mycfg_IncAdjustmentForm.String_12 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "String_12", "循环调节");
            // String_13 to String_15 are the step, upper limit and lower limit captions.
            mycfg_IncAdjustmentForm.String_13 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "String_13", "调节步长");
            mycfg_IncAdjustmentForm.String_14 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "String_14", "上限");
            mycfg_IncAdjustmentForm.String_15 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "String_15", "下限");
            // String_16 is the key-effect caption. String_17 and String_18 are its choices: keep
            // adjusting while the key is held, or adjust only once per press.
            mycfg_IncAdjustmentForm.String_16 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "String_16", "按键效果");
            mycfg_IncAdjustmentForm.String_17 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "String_17", "按住键时连续调节");
            mycfg_IncAdjustmentForm.String_18 = ClassINI.GetIniKeyValue("cfg_IncAdjustmentForm", "String_18", "按住键时只调节一次");
        }
        /// <summary>
        /// The control captions and String_1 to String_8 use the same keys and fallbacks as the
        /// increment-adjustment method, under the section "cfg_PopMenuForm". That includes
        /// checkBox4 as select-all and the four radio buttons.
        /// </summary>
        public void change_language_cfg_PopMenuForm()
        {
            mycfg_PopMenuForm.checkBox4 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "checkBox4 ", "全选");
            mycfg_PopMenuForm.toolStripButton1 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "toolStripButton1 ", "上移");
            mycfg_PopMenuForm.toolStripButton2 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "toolStripButton2 ", "下移");
            mycfg_PopMenuForm.toolStripButton3 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "toolStripButton3 ", "删除");
            mycfg_PopMenuForm.toolStripButton4 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "toolStripButton4 ", "刷新--回到选中状态");
            mycfg_PopMenuForm.checkBox1 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "checkBox1 ", "写入位按列表顺序增加");
            mycfg_PopMenuForm.checkBox2 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "checkBox2 ", "变量地址按顺序增加--");
            mycfg_PopMenuForm.label6 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "label6 ", "写入位0x");
            mycfg_PopMenuForm.label8 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "label8 ", "操作方法：\r\n1、双击列表，可以修改触控按钮名称,按回车键确认修改\r\n2、选中列表时在设计界面上可对应选中，以便用户对应参考\r\n3、点击【批量修改】按钮，使属性栏中打钩选项的属性一致\r\n4、点击上下移动按钮，可改变列表中的顺序，设置时按列表顺序执行");
            mycfg_PopMenuForm.radioButton4 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "radioButton4", "位控制");
            mycfg_PopMenuForm.radioButton3 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "radioButton3", "写入低字节");
            mycfg_PopMenuForm.radioButton2 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "radioButton2", "写入高字节");
            mycfg_PopMenuForm.radioButton1 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "radioButton1", "按字写入变量");
            mycfg_PopMenuForm.button2 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "button2 ", "退  出");
            mycfg_PopMenuForm.button1 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "button1 ", "批量修改");
            mycfg_PopMenuForm.Text = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "Text ", "弹出菜单批量设置");

            mycfg_PopMenuForm.String_1 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "String_1", "基础属性设置");
            mycfg_PopMenuForm.String_2 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "String_2", "是否变化");
            mycfg_PopMenuForm.String_3 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "String_3", "属性名称");
            mycfg_PopMenuForm.String_4 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "String_4", "属性设置");
            mycfg_PopMenuForm.String_5 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "String_5", "数据自动上传");
            mycfg_PopMenuForm.String_6 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "String_6", "变量地址");
            mycfg_PopMenuForm.String_7 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "String_7", "0000");
            mycfg_PopMenuForm.String_8 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "String_8", "按钮效果");
            // From String_9 on, the captions are the pop-up menu's own: menu, page, menu area,
            // settings and display position. The series ends at String_13.
            mycfg_PopMenuForm.String_9 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "String_9", "弹出菜单");
            mycfg_PopMenuForm.String_10 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "String_10", "页面");
            mycfg_PopMenuForm.String_11 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "String_11", "菜单区域");
            mycfg_PopMenuForm.String_12 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "String_12", "设置");
            mycfg_PopMenuForm.String_13 = ClassINI.GetIniKeyValue("cfg_PopMenuForm", "String_13", "显示位置");
        }

    }
}
