/*
 * Loads the captions and option texts of five batch-settings dialogs from a language INI file,
 * reading one section per dialog and storing each string in a field of the matching mycfg_*
 * object. Each call passes ClassINI.GetIniKeyValue a section, a key and a Chinese default, so an
 * entry the language file lacks keeps the built-in text. The five methods share no state and may
 * run in any order. Each one must run before its dialog reads the fields, and must run again after
 * the language changes, because the fields keep the text read at call time. Nothing here sets a
 * control's text; the strings are only stored.
 */
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.Design;


namespace BizDraw
{
    /// <summary>
    ///  多语言替换处理
    /// </summary>
    public partial class ClassLanguage
    {
        ////////////change_language_cfg_DisDataForm/////////////
        public void change_language_cfg_DisDataForm()
        {
            // Fills mycfg_DisDataForm for the data display dialog from section cfg_DisDataForm.
            // Keys named after controls, such as "checkBox1 ", carry a trailing space, while
            // String_N keys do not. Changing any key string, including that space, can stop an
            // existing language file entry from matching, and the Chinese default then shows
            // instead. If mycfg_DisDataForm is a null reference, this first assignment throws
            // NullReferenceException and no later field is filled.
            this.mycfg_DisDataForm.checkBox1 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "checkBox1 ", "全选");
            this.mycfg_DisDataForm.toolStripButton1 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "toolStripButton1 ", "上移");
            this.mycfg_DisDataForm.toolStripButton2 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "toolStripButton2 ", "下移");
            this.mycfg_DisDataForm.toolStripButton3 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "toolStripButton3 ", "删除");
            // The default caption reads "refresh -- back to selected state"; the first three
            // buttons default to move up, move down and delete.
            this.mycfg_DisDataForm.toolStripButton4 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "toolStripButton4 ", "刷新--回到选中状态");
            // In this dialog and the text display dialog, checkBox4 is the "description pointer
            // increases in order" option and checkBox3 is display colour. The icon dialogs below
            // swap these two names, so the same key means different options in different sections.
            this.mycfg_DisDataForm.checkBox4 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "checkBox4 ", "描述指针按顺序增加--");
            this.mycfg_DisDataForm.checkBox2 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "checkBox2 ", "变量地址按顺序增加--");
            this.mycfg_DisDataForm.checkBox3 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "checkBox3 ", "显示颜色");
            // The default holds real CR LF pairs from the C# escapes and so shows as a heading
            // plus four numbered steps: double-click a row to rename and press Enter, selecting a
            // row selects the item on the design surface, batch modify makes every ticked property
            // equal, and the move buttons set the order in which settings are applied. An INI
            // value sits on one line, so a translated entry gets line breaks only if
            // ClassINI.GetIniKeyValue supplies them.
            this.mycfg_DisDataForm.label8 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "label8 ", "操作方法：\r\n1、双击列表，可以修改触控按钮名称,按回车键确认修改\r\n2、选中列表时在设计界面上可对应选中，以便用户对应参考\r\n3、点击【批量修改】按钮，使属性栏中打钩选项的属性一致\r\n4、点击上下移动按钮，可改变列表中的顺序，设置时按列表顺序执行");
            this.mycfg_DisDataForm.label4 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "label4 ", "数据显示");
            this.mycfg_DisDataForm.button2 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "button2 ", "退  出");
            this.mycfg_DisDataForm.button1 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "button1 ", "批量修改");
            // Text holds the dialog title. label4 just above holds a shorter caption for the
            // element type.
            this.mycfg_DisDataForm.Text = ClassINI.GetIniKeyValue("cfg_DisDataForm", "Text ", "数据显示量设置");
            // String_N keys are numbered per section, not shared between dialogs. For example,
            // String_12 is "left align" here but "GBK" in cfg_DisTextForm, so a translator must
            // follow each section's own numbering.
            this.mycfg_DisDataForm.String_1 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_1", "基础属性设置");
            this.mycfg_DisDataForm.String_2 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_2", "是否变化");
            this.mycfg_DisDataForm.String_3 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_3", "属性名称");
            this.mycfg_DisDataForm.String_4 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_4", "属性设置");
            this.mycfg_DisDataForm.String_5 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_5", "描述指针");
            // String_6 and String_8 default to 0000 rather than to a caption. They are read from
            // the same section, so a language file can override them like any other entry.
            this.mycfg_DisDataForm.String_6 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_6", "0000");
            this.mycfg_DisDataForm.String_7 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_7", "变量地址");
            this.mycfg_DisDataForm.String_8 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_8", "0000");
            this.mycfg_DisDataForm.String_9 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_9", "字库位置");
            this.mycfg_DisDataForm.String_10 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_10", "字体大小");
            // String_11 is the alignment caption, and String_12 to String_14 are its three
            // choices: left, right and centre.
            this.mycfg_DisDataForm.String_11 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_11", "对齐方式");
            this.mycfg_DisDataForm.String_12 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_12", "左对齐");
            this.mycfg_DisDataForm.String_13 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_13", "右对齐");
            this.mycfg_DisDataForm.String_14 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_14", "居中");
            // String_15 is the variable type caption. String_16 to String_22 list types 0X00 to
            // 0X06, each default text beginning with its code: word integer, double-word integer,
            // pointer high byte, pointer low byte, 8-byte integer, and 2-byte and 4-byte unsigned
            // integers.
            this.mycfg_DisDataForm.String_15 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_15", "变量类型");
            this.mycfg_DisDataForm.String_16 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_16", "0X00=整数（字）");
            this.mycfg_DisDataForm.String_17 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_17", "0X01=长整数（双字）");
            this.mycfg_DisDataForm.String_18 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_18", "0X02=变量指针高字节");
            this.mycfg_DisDataForm.String_19 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_19", "0X03=变量指针低字节");
            this.mycfg_DisDataForm.String_20 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_20", "0X04=超长整数(8字节)");
            this.mycfg_DisDataForm.String_21 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_21", "0X05=无符号整数（2字节）");
            this.mycfg_DisDataForm.String_22 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_22", "0X06=无符号整数（4字节）");
            // Integer digits, decimal digits, display unit and initial value follow as String_23
            // to String_26, between the two parts of the type list.
            this.mycfg_DisDataForm.String_23 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_23", "整数位数");
            this.mycfg_DisDataForm.String_24 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_24", "小数位数");
            this.mycfg_DisDataForm.String_25 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_25", "显示单位");
            this.mycfg_DisDataForm.String_26 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_26", "初始值");
            // Types 0X07 (float) and 0X08 (double) come after the unrelated String_23 to String_26
            // captions, so the type options are not one contiguous String_N run.
            this.mycfg_DisDataForm.String_27 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_27", "0X07=浮点数");
            this.mycfg_DisDataForm.String_28 = ClassINI.GetIniKeyValue("cfg_DisDataForm", "String_28", "0X08=双精度");
        }

        ////////////change_language_cfg_DisTextForm/////////////
        public void change_language_cfg_DisTextForm()
        {
            // Fills mycfg_DisTextForm for the text display dialog from section cfg_DisTextForm. It
            // uses the same trailing-space convention for control keys as the data display method.
            // Its label4 and Text defaults use the same wording as the data display dialog, so
            // with no language file both dialogs show the same title.
            this.mycfg_DisTextForm.checkBox1 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "checkBox1 ", "全选");
            this.mycfg_DisTextForm.toolStripButton1 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "toolStripButton1 ", "上移");
            this.mycfg_DisTextForm.toolStripButton2 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "toolStripButton2 ", "下移");
            this.mycfg_DisTextForm.toolStripButton3 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "toolStripButton3 ", "删除");
            this.mycfg_DisTextForm.toolStripButton4 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "toolStripButton4 ", "刷新--回到选中状态");
            // The checkbox naming matches the data display dialog: checkBox4 is the description
            // pointer option and checkBox3 is display colour.
            this.mycfg_DisTextForm.checkBox4 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "checkBox4 ", "描述指针按顺序增加--");
            this.mycfg_DisTextForm.checkBox2 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "checkBox2 ", "变量地址按顺序增加--");
            this.mycfg_DisTextForm.checkBox3 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "checkBox3 ", "显示颜色");
            this.mycfg_DisTextForm.label8 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "label8 ", "操作方法：\r\n1、双击列表，可以修改触控按钮名称,按回车键确认修改\r\n2、选中列表时在设计界面上可对应选中，以便用户对应参考\r\n3、点击【批量修改】按钮，使属性栏中打钩选项的属性一致\r\n4、点击上下移动按钮，可改变列表中的顺序，设置时按列表顺序执行");
            this.mycfg_DisTextForm.label4 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "label4 ", "数据显示");
            this.mycfg_DisTextForm.button2 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "button2 ", "退  出");
            this.mycfg_DisTextForm.button1 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "button1 ", "批量修改");
            this.mycfg_DisTextForm.Text = ClassINI.GetIniKeyValue("cfg_DisTextForm", "Text ", "数据显示量设置");
            this.mycfg_DisTextForm.String_1 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_1", "基础属性设置");
            this.mycfg_DisTextForm.String_2 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_2", "是否变化");
            this.mycfg_DisTextForm.String_3 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_3", "属性名称");
            this.mycfg_DisTextForm.String_4 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_4", "属性设置");
            this.mycfg_DisTextForm.String_5 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_5", "描述指针");
            this.mycfg_DisTextForm.String_6 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_6", "0000");
            this.mycfg_DisTextForm.String_7 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_7", "变量地址");
            this.mycfg_DisTextForm.String_8 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_8", "0000");
            // String_9 is the encoding caption. String_10 to String_15 are its choices, codes 0x00
            // to 0x05: 8-bit, GB2312, GBK, BIG5, SJIS and UNICODE.
            this.mycfg_DisTextForm.String_9 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_9", "编码方式");
            this.mycfg_DisTextForm.String_10 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_10", "0x00=8bit编码");
            this.mycfg_DisTextForm.String_11 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_11", "0x01=GB2312内码");
            this.mycfg_DisTextForm.String_12 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_12", "0x02=GBK");
            this.mycfg_DisTextForm.String_13 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_13", "0x03=BIG5");
            this.mycfg_DisTextForm.String_14 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_14", "0x04=SJIS");
            this.mycfg_DisTextForm.String_15 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_15", "0x05=UNICODE");
            // String_16 defaults to "character spacing not auto-adjusted", and String_17 is the
            // text length caption.
            this.mycfg_DisTextForm.String_16 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_16", "字符间距不自动调整");
            this.mycfg_DisTextForm.String_17 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_17", "文本长度");
            // FONT0ID and FONT1ID are each followed by a description string. String_19 says
            // FONT0ID gives the ASCII font position when the encoding is 0x01 to 0x04. String_21
            // says FONT1ID gives the font position for non-ASCII characters.
            this.mycfg_DisTextForm.String_18 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_18", "FONT0ID");
            this.mycfg_DisTextForm.String_19 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_19", "编码方式为0x01-0x04时ASCII字库位置");
            this.mycfg_DisTextForm.String_20 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_20", "FONT1ID");
            this.mycfg_DisTextForm.String_21 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_21", "非ASCII字符使用的字库位置");
            // String_22 and String_23 hold the X and Y dot counts, and String_24 and String_25 the
            // horizontal and vertical spacing.
            this.mycfg_DisTextForm.String_22 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_22", "X方向点阵数");
            this.mycfg_DisTextForm.String_23 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_23", "Y方向点阵数");
            this.mycfg_DisTextForm.String_24 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_24", "水平间隔");
            this.mycfg_DisTextForm.String_25 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_25", "垂直间隔");
            this.mycfg_DisTextForm.String_26 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_26", "初始值");
            // String_27 defaults to "sample text", which follows the String_26 initial value
            // caption.
            this.mycfg_DisTextForm.String_27 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_27", "示例文本");
            // String_28 is the horizontal alignment caption. String_29 to String_32 are its
            // choices, the last being right-to-left display.
            this.mycfg_DisTextForm.String_28 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_28", "水平对齐");
            this.mycfg_DisTextForm.String_29 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_29", "左对齐");
            this.mycfg_DisTextForm.String_30 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_30", "右对齐");
            this.mycfg_DisTextForm.String_31 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_31", "居中");
            this.mycfg_DisTextForm.String_32 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_32", "从右向左显示");
            // String_33 is vertical alignment with choices top and centre. String_35 has the same
            // default as String_31, but the two are separate keys, so each centre option can be
            // translated on its own.
            this.mycfg_DisTextForm.String_33 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_33", "垂直对齐");
            this.mycfg_DisTextForm.String_34 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_34", "上对齐");
            this.mycfg_DisTextForm.String_35 = ClassINI.GetIniKeyValue("cfg_DisTextForm", "String_35", "居中");
        }

        ////////////change_language_cfg_ICOAnimForm/////////////
        public void change_language_cfg_ICOAnimForm()
        {
            // Fills mycfg_ICOAnimForm for the animated icon dialog from section cfg_ICOAnimForm.
            // The fixed control keys and the first eight String_N entries follow the same layout
            // as the data display dialog, apart from the checkbox naming noted below.
            this.mycfg_ICOAnimForm.checkBox1 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "checkBox1 ", "全选");
            this.mycfg_ICOAnimForm.toolStripButton1 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "toolStripButton1 ", "上移");
            this.mycfg_ICOAnimForm.toolStripButton2 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "toolStripButton2 ", "下移");
            this.mycfg_ICOAnimForm.toolStripButton3 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "toolStripButton3 ", "删除");
            this.mycfg_ICOAnimForm.toolStripButton4 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "toolStripButton4 ", "刷新--回到选中状态");
            // Here checkBox3 is the description pointer option and checkBox4 is display colour,
            // the reverse of the data and text display dialogs.
            this.mycfg_ICOAnimForm.checkBox3 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "checkBox3 ", "描述指针按顺序增加--");
            this.mycfg_ICOAnimForm.checkBox2 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "checkBox2 ", "变量地址按顺序增加--");
            this.mycfg_ICOAnimForm.checkBox4 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "checkBox4 ", "显示颜色");
            this.mycfg_ICOAnimForm.label8 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "label8 ", "操作方法：\r\n1、双击列表，可以修改触控按钮名称,按回车键确认修改\r\n2、选中列表时在设计界面上可对应选中，以便用户对应参考\r\n3、点击【批量修改】按钮，使属性栏中打钩选项的属性一致\r\n4、点击上下移动按钮，可改变列表中的顺序，设置时按列表顺序执行");
            this.mycfg_ICOAnimForm.label4 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "label4 ", "动画图标");
            this.mycfg_ICOAnimForm.button2 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "button2 ", "退  出");
            this.mycfg_ICOAnimForm.button1 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "button1 ", "批量修改");
            this.mycfg_ICOAnimForm.Text = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "Text ", "动画图标批量设置");
            this.mycfg_ICOAnimForm.String_1 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "String_1", "基础属性设置");
            this.mycfg_ICOAnimForm.String_2 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "String_2", "是否变化");
            this.mycfg_ICOAnimForm.String_3 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "String_3", "属性名称");
            this.mycfg_ICOAnimForm.String_4 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "String_4", "属性设置");
            this.mycfg_ICOAnimForm.String_5 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "String_5", "描述指针");
            this.mycfg_ICOAnimForm.String_6 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "String_6", "0000");
            this.mycfg_ICOAnimForm.String_7 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "String_7", "变量地址");
            this.mycfg_ICOAnimForm.String_8 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "String_8", "0000");
            this.mycfg_ICOAnimForm.String_9 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "String_9", "图标文件");
            // String_10 and String_11 are the stop and start value captions. String_12 to
            // String_14 are the stop, start and end icon captions.
            this.mycfg_ICOAnimForm.String_10 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "String_10", "停止值");
            this.mycfg_ICOAnimForm.String_11 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "String_11", "开始值");
            this.mycfg_ICOAnimForm.String_12 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "String_12", "停止图标");
            this.mycfg_ICOAnimForm.String_13 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "String_13", "开始图标");
            this.mycfg_ICOAnimForm.String_14 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "String_14", "结束图标");
            // String_15 is the display mode caption, with choices transparent and show background.
            // String_18 is the initial value caption, the last key in this section.
            this.mycfg_ICOAnimForm.String_15 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "String_15", "显示模式");
            this.mycfg_ICOAnimForm.String_16 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "String_16", "透明");
            this.mycfg_ICOAnimForm.String_17 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "String_17", "显示背景");
            this.mycfg_ICOAnimForm.String_18 = ClassINI.GetIniKeyValue("cfg_ICOAnimForm", "String_18", "初始值");
        }

        ////////////change_language_cfg_ICOArtForm/////////////
        public void change_language_cfg_ICOArtForm()
        {
            // Fills mycfg_ICOArtForm for the art-number icon dialog from section cfg_ICOArtForm,
            // using the same key layout and the same swapped checkBox3/checkBox4 naming as the
            // animated icon method.
            this.mycfg_ICOArtForm.checkBox1 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "checkBox1 ", "全选");
            this.mycfg_ICOArtForm.toolStripButton1 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "toolStripButton1 ", "上移");
            this.mycfg_ICOArtForm.toolStripButton2 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "toolStripButton2 ", "下移");
            this.mycfg_ICOArtForm.toolStripButton3 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "toolStripButton3 ", "删除");
            this.mycfg_ICOArtForm.toolStripButton4 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "toolStripButton4 ", "刷新--回到选中状态");
            this.mycfg_ICOArtForm.checkBox3 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "checkBox3 ", "描述指针按顺序增加--");
            this.mycfg_ICOArtForm.checkBox2 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "checkBox2 ", "变量地址按顺序增加--");
            this.mycfg_ICOArtForm.checkBox4 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "checkBox4 ", "显示颜色");
            this.mycfg_ICOArtForm.label8 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "label8 ", "操作方法：\r\n1、双击列表，可以修改触控按钮名称,按回车键确认修改\r\n2、选中列表时在设计界面上可对应选中，以便用户对应参考\r\n3、点击【批量修改】按钮，使属性栏中打钩选项的属性一致\r\n4、点击上下移动按钮，可改变列表中的顺序，设置时按列表顺序执行");
            this.mycfg_ICOArtForm.label4 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "label4 ", "艺术字显示");
            this.mycfg_ICOArtForm.button2 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "button2 ", "退  出");
            this.mycfg_ICOArtForm.button1 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "button1 ", "批量修改");
            this.mycfg_ICOArtForm.Text = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "Text ", "艺术字显示批量设置");
            this.mycfg_ICOArtForm.String_1 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_1", "基础属性设置");
            this.mycfg_ICOArtForm.String_2 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_2", "是否变化");
            this.mycfg_ICOArtForm.String_3 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_3", "属性名称");
            this.mycfg_ICOArtForm.String_4 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_4", "属性设置");
            this.mycfg_ICOArtForm.String_5 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_5", "描述指针");
            this.mycfg_ICOArtForm.String_6 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_6", "0000");
            this.mycfg_ICOArtForm.String_7 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_7", "变量地址");
            this.mycfg_ICOArtForm.String_8 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_8", "0000");
            // String_9 is the icon file caption and String_10 the start icon caption. String_11 to
            // String_13 repeat the display mode caption and its two choices.
            this.mycfg_ICOArtForm.String_9 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_9", "图标文件");
            this.mycfg_ICOArtForm.String_10 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_10", "起始图标");
            this.mycfg_ICOArtForm.String_11 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_11", "显示模式");
            this.mycfg_ICOArtForm.String_12 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_12", "透明");
            this.mycfg_ICOArtForm.String_13 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_13", "显示背景");
            // Unlike the data display list, these variable type defaults carry no 0X code prefix.
            // Any mapping from an option to a type value relies on position, not on the text.
            this.mycfg_ICOArtForm.String_14 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_14", "变量类型");
            this.mycfg_ICOArtForm.String_15 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_15", "整数（2字节）");
            this.mycfg_ICOArtForm.String_16 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_16", "长整数（4字节）");
            this.mycfg_ICOArtForm.String_17 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_17", "*VP高字节");
            this.mycfg_ICOArtForm.String_18 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_18", "*VP低字节");
            this.mycfg_ICOArtForm.String_19 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_19", "超长整数（8字节）");
            this.mycfg_ICOArtForm.String_20 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_20", "无符号整数（2字节）");
            this.mycfg_ICOArtForm.String_21 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_21", "无符号长整数（4字节）");
            // String_22 and String_23 hold the integer and decimal digit captions.
            this.mycfg_ICOArtForm.String_22 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_22", "整数位数");
            this.mycfg_ICOArtForm.String_23 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_23", "小数位数");
            // Alignment here offers only left and right, String_25 and String_26, with no centre
            // choice.
            this.mycfg_ICOArtForm.String_24 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_24", "对齐方式");
            this.mycfg_ICOArtForm.String_25 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_25", "左对齐");
            this.mycfg_ICOArtForm.String_26 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_26", "右对齐");
            this.mycfg_ICOArtForm.String_27 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_27", "初始值");
            // Single and double precision float, String_28 and String_29, follow the String_27
            // initial value caption rather than the String_15 to String_21 type list.
            this.mycfg_ICOArtForm.String_28 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_28", "单精度浮点数");
            this.mycfg_ICOArtForm.String_29 = ClassINI.GetIniKeyValue("cfg_ICOArtForm", "String_29", "双精度浮点数");
        }

        ////////////change_language_cfg_ICOBitForm/////////////
        public void change_language_cfg_ICOBitForm()
        {
            // Fills mycfg_ICOBitForm for the bit icon dialog from section cfg_ICOBitForm, with the
            // same control keys and checkbox naming as the other icon dialogs.
            this.mycfg_ICOBitForm.checkBox1 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "checkBox1 ", "全选");
          this.mycfg_ICOBitForm.toolStripButton1 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "toolStripButton1 ", "上移");
          this.mycfg_ICOBitForm.toolStripButton2 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "toolStripButton2 ", "下移");
          this.mycfg_ICOBitForm.toolStripButton3 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "toolStripButton3 ", "删除");
          this.mycfg_ICOBitForm.toolStripButton4 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "toolStripButton4 ", "刷新--回到选中状态");
          this.mycfg_ICOBitForm.checkBox3 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "checkBox3 ", "描述指针按顺序增加--");
          this.mycfg_ICOBitForm.checkBox2 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "checkBox2 ", "变量地址按顺序增加--");
          this.mycfg_ICOBitForm.checkBox4 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "checkBox4 ", "显示颜色");
          this.mycfg_ICOBitForm.label8 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "label8 ", "操作方法：\r\n1、双击列表，可以修改触控按钮名称,按回车键确认修改\r\n2、选中列表时在设计界面上可对应选中，以便用户对应参考\r\n3、点击【批量修改】按钮，使属性栏中打钩选项的属性一致\r\n4、点击上下移动按钮，可改变列表中的顺序，设置时按列表顺序执行");
          this.mycfg_ICOBitForm.label4 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "label4 ", "位变量图标");
          this.mycfg_ICOBitForm.button2 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "button2 ", "退  出");
          this.mycfg_ICOBitForm.button1 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "button1 ", "批量修改");
          this.mycfg_ICOBitForm.Text = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "Text ", "位变量图标批量设置");
          this.mycfg_ICOBitForm.String_1 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "String_1", "基础属性设置");
	this.mycfg_ICOBitForm.String_2 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "String_2", "是否变化");
	this.mycfg_ICOBitForm.String_3 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "String_3", "属性名称");
	this.mycfg_ICOBitForm.String_4 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "String_4", "属性设置");
	this.mycfg_ICOBitForm.String_5 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "String_5", "描述指针");
	this.mycfg_ICOBitForm.String_6 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "String_6", "0000");
	this.mycfg_ICOBitForm.String_7 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "String_7", "变量地址");
	this.mycfg_ICOBitForm.String_8 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "String_8", "0000");
	this.mycfg_ICOBitForm.String_9 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "String_9", "显示模式");
	// String_10 and String_11 are the move mode and move interval captions. String_12 is the bit
	// control setting caption, followed by String_13 with a 0000 default like the pointer and
	// address entries.
	this.mycfg_ICOBitForm.String_10 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "String_10", "移动模式");
	this.mycfg_ICOBitForm.String_11 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "String_11", "移动间隔");
	this.mycfg_ICOBitForm.String_12 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "String_12", "位控制设置");
	this.mycfg_ICOBitForm.String_13 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "String_13", "0000");
	this.mycfg_ICOBitForm.String_14 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "String_14", "图标文件");
	// String_15 and String_17 share the default "show background", with "transparent" between them
	// as String_16. They are distinct keys, so a language file can give them different texts.
	this.mycfg_ICOBitForm.String_15 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "String_15", "显示背景");
	this.mycfg_ICOBitForm.String_16 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "String_16", "透明");
	this.mycfg_ICOBitForm.String_17 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "String_17", "显示背景");
	// String_18 is the auxiliary variable address caption, and String_19 its 0000 default.
	// String_20, the initial value caption, is the last key read for this dialog.
	this.mycfg_ICOBitForm.String_18 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "String_18", "辅助变量地址");
	this.mycfg_ICOBitForm.String_19 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "String_19", "0000");
	this.mycfg_ICOBitForm.String_20 = ClassINI.GetIniKeyValue("cfg_ICOBitForm", "String_20", "初始值");
        }

    }
}
