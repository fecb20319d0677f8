/*
 * Fills string members of the panel objects held by ClassLanguage with captions fetched through
 * ClassINI.GetIniKeyValue, with one method per panel. Each call passes an INI section name, a key
 * and a Chinese default, and stores the returned string directly in the matching member, so the
 * panel objects never read the language file themselves. The methods share no state other than
 * those members and depend on no call order. Each one can run again at any time, and every run
 * overwrites all the captions it covers. A panel member keeps whatever text the most recent call
 * stored in it.
 */
namespace BizDraw
{
    public partial class ClassLanguage
    {
        #region 艺术字
        /// <summary>
        /// Reads all captions for myArtTextSetForm from the "ArtTextSetForm" section. Keys are
        /// passed exactly as typed, so "label9 " keeps its trailing space while "label3" and
        /// "label2" below have none. Changing that spacing changes the key string handed to
        /// ClassINI, and with it which language-file entry this line relies on.
        /// </summary>
        public void change_language_ArtTextSetForm()
        {
            // The fallback describes the required icon order: digits 0 to 9, then the minus sign,
            // then the decimal point. A translated entry should keep that sequence so the label
            // still matches how the icons have to be laid out.
            myArtTextSetForm.label9 = ClassINI.GetIniKeyValue("ArtTextSetForm", "label9 ", "0对应的ICON_ID, 排列顺序为0123456789-.");
            myArtTextSetForm.label1 = ClassINI.GetIniKeyValue("ArtTextSetForm", "label1 ", "对齐方式");
            myArtTextSetForm.label13 = ClassINI.GetIniKeyValue("ArtTextSetForm", "label13 ", "变量类型");
            myArtTextSetForm.label6 = ClassINI.GetIniKeyValue("ArtTextSetForm", "label6 ", "整数位数");
            myArtTextSetForm.label8 = ClassINI.GetIniKeyValue("ArtTextSetForm", "label8 ", "显示模式");
            myArtTextSetForm.label5 = ClassINI.GetIniKeyValue("ArtTextSetForm", "label5 ", "小数位数");
            myArtTextSetForm.label11 = ClassINI.GetIniKeyValue("ArtTextSetForm", "label11 ", "起始图标");
            myArtTextSetForm.label12 = ClassINI.GetIniKeyValue("ArtTextSetForm", "label12 ", "名称定义");
            myArtTextSetForm.label14 = ClassINI.GetIniKeyValue("ArtTextSetForm", "label14 ", "图标文件");
            myArtTextSetForm.label15 = ClassINI.GetIniKeyValue("ArtTextSetForm", "label15 ", "变量地址(0x)");
            myArtTextSetForm.label17 = ClassINI.GetIniKeyValue("ArtTextSetForm", "label17 ", "描述指针(0x)");
            myArtTextSetForm.label10 = ClassINI.GetIniKeyValue("ArtTextSetForm", "label10 ", "初始值");
            // The panel's tab caption is stored in TabText. Other panels in this class use Text,
            // and some use both.
            myArtTextSetForm.TabText = ClassINI.GetIniKeyValue("ArtTextSetForm", "TabText ", "艺术字变量显示");
            myArtTextSetForm.label3 = ClassINI.GetIniKeyValue("ArtTextSetForm", "label3", "背景显示模式");
            myArtTextSetForm.label2 = ClassINI.GetIniKeyValue("ArtTextSetForm", "label2", "背景亮度");
            myArtTextSetForm.label4 = ClassINI.GetIniKeyValue("ArtTextSetForm", "label4 ", "图标亮度");
            myArtTextSetForm.label7 = ClassINI.GetIniKeyValue("ArtTextSetForm", "label7 ", "背景色滤除强度");
            // checkBox_show0 is read without a trailing space, like the other keys in the lower
            // half of this method.
            myArtTextSetForm.checkBox_show0 = ClassINI.GetIniKeyValue("ArtTextSetForm", "checkBox_show0", "是否显示无效0");

            // The numbered suffix is the only link between a key and its member: comboBox1String_1
            // reads "comboBox1String_1". Adding a drop-down entry therefore needs a new member, a
            // new key in the language file and a new line here, all with the same number.
            myArtTextSetForm.comboBox1String_1 = ClassINI.GetIniKeyValue("ArtTextSetForm", "comboBox1String_1", "透明");
            myArtTextSetForm.comboBox1String_2 = ClassINI.GetIniKeyValue("ArtTextSetForm", "comboBox1String_2", "显示背景");
            // These nine variable-type captions run in suffix order from 1 to 9. Each member name
            // and its key carry the same digit, so a mismatched pair would place a caption on a
            // different entry.
            myArtTextSetForm.comboBox3String_1 = ClassINI.GetIniKeyValue("ArtTextSetForm", "comboBox3String_1", "整数（2字节）");
            myArtTextSetForm.comboBox3String_2 = ClassINI.GetIniKeyValue("ArtTextSetForm", "comboBox3String_2", "长整数（4字节）");
            myArtTextSetForm.comboBox3String_3 = ClassINI.GetIniKeyValue("ArtTextSetForm", "comboBox3String_3", "*VP高字节");
            myArtTextSetForm.comboBox3String_4 = ClassINI.GetIniKeyValue("ArtTextSetForm", "comboBox3String_4", "*VP低字节");
            myArtTextSetForm.comboBox3String_5 = ClassINI.GetIniKeyValue("ArtTextSetForm", "comboBox3String_5", "超长整数（8字节）");
            myArtTextSetForm.comboBox3String_6 = ClassINI.GetIniKeyValue("ArtTextSetForm", "comboBox3String_6", "无符号整数（2字节）");
            myArtTextSetForm.comboBox3String_7 = ClassINI.GetIniKeyValue("ArtTextSetForm", "comboBox3String_7", "无符号长整数（4字节）");
            myArtTextSetForm.comboBox3String_8 = ClassINI.GetIniKeyValue("ArtTextSetForm", "comboBox3String_8", "单精度浮点数（4字节）");
            myArtTextSetForm.comboBox3String_9 = ClassINI.GetIniKeyValue("ArtTextSetForm", "comboBox3String_9", "双精度浮点数（8字节）");
            // These three alignment captions are stored in comboBox2String members, even though
            // the alignment label is label1.
            myArtTextSetForm.comboBox2String_1 = ClassINI.GetIniKeyValue("ArtTextSetForm", "comboBox2String_1", "左对齐");
            myArtTextSetForm.comboBox2String_2 = ClassINI.GetIniKeyValue("ArtTextSetForm", "comboBox2String_2", "右对齐");
            myArtTextSetForm.comboBox2String_3 = ClassINI.GetIniKeyValue("ArtTextSetForm", "comboBox2String_3", "居中");

            // The cb4_item keys count from 0, while the comboBoxNString keys above count from 1.
            // Both numbering styles appear in this same section, so new entries must follow the
            // style of their own group.
            myArtTextSetForm.cb4_item0 = ClassINI.GetIniKeyValue("ArtTextSetForm", "cb4_item0", "覆盖背景图片");
            myArtTextSetForm.cb4_item1 = ClassINI.GetIniKeyValue("ArtTextSetForm", "cb4_item1", "背景图片叠加模式 1");
            myArtTextSetForm.cb4_item2 = ClassINI.GetIniKeyValue("ArtTextSetForm", "cb4_item2", "背景图片叠加模式 2");

        }
        #endregion
        #region 公共控件
        /// <summary>
        /// This panel has only four captions, read from the "BaseApplyForm" section. Its address,
        /// pointer and name labels share their fallbacks with other panels, but each panel reads
        /// its own section, so a translation has to be entered in every section where it is needed.
        /// </summary>
        public void change_language_frm_BaseApplyForm()
        {
            myfrm_BaseApplyForm.label2 = ClassINI.GetIniKeyValue("BaseApplyForm", "label2 ", "变量地址(0x)");
            myfrm_BaseApplyForm.label3 = ClassINI.GetIniKeyValue("BaseApplyForm", "label3 ", "描述指针(0x)");
            myfrm_BaseApplyForm.label16 = ClassINI.GetIniKeyValue("BaseApplyForm", "label16 ", "名称定义");
            myfrm_BaseApplyForm.TabText = ClassINI.GetIniKeyValue("BaseApplyForm", "TabText ", "特殊行业应用");
        }
        #endregion
        #region 基本图形
        /// <summary>
        /// The section here is "BaseGraphs" rather than the panel's member name, so this panel's
        /// entries must sit under that heading in the language file.
        /// </summary>
        public void change_language_BaseGraphsForm()
        {
            
            myBaseGraphsForm.label4 = ClassINI.GetIniKeyValue("BaseGraphs", "label4 ", "变量地址(0x)");
            myBaseGraphsForm.label5 = ClassINI.GetIniKeyValue("BaseGraphs", "label5 ", "描述指针(0x)");
            myBaseGraphsForm.label16 = ClassINI.GetIniKeyValue("BaseGraphs", "label16 ", "名称定义");
            // The fallback contains \r\n, so the default caption appears on two lines. The hex
            // codes in it are caption text only; nothing in this method reads or uses them.
            myBaseGraphsForm.label8 = ClassINI.GetIniKeyValue("BaseGraphs", "label8 ", "使用线段的绘图指令 ： 0x02,0x03,0x09,0x0A\r\n将使用虚线或者点划线显示线段");
            // checkBox1 and groupBox1 relate to the dash-pattern setting described by label8. They
            // still get separate keys, so each can be translated on its own.
            myBaseGraphsForm.checkBox1 = ClassINI.GetIniKeyValue("BaseGraphs", "checkBox1 ", "虚线/点划线");
            myBaseGraphsForm.groupBox1 = ClassINI.GetIniKeyValue("BaseGraphs", "groupBox1 ", "设置虚线（点划线）格式");
            myBaseGraphsForm.TabText = ClassINI.GetIniKeyValue("BaseGraphs", "TabText ", "基本图形显示");
        }
        #endregion

        #region 位变量图标显示
        /// <summary>
        /// This section name begins with a lowercase "bitIconForm", unlike the form-named sections
        /// elsewhere. The panel caption is stored in Text, not TabText.
        /// </summary>
        public void change_language_BitIconForm()
        {
            // button3 shares the fallback "设置" with buttons on other panels, but it reads its own
            // key in this section.
            myBitIconForm.button3 = ClassINI.GetIniKeyValue("bitIconForm", "button3 ", "设置");
            // label15 and label8 share the same fallback text but use separate keys. A language
            // file can therefore give the two labels different wording.
            myBitIconForm.label15 = ClassINI.GetIniKeyValue("bitIconForm", "label15 ", "显示模式");
            myBitIconForm.label14 = ClassINI.GetIniKeyValue("bitIconForm", "label14 ", "移动间隔");
            myBitIconForm.label11 = ClassINI.GetIniKeyValue("bitIconForm", "label11 ", "移动模式");
            myBitIconForm.label8 = ClassINI.GetIniKeyValue("bitIconForm", "label8 ", "显示模式");
            myBitIconForm.label7 = ClassINI.GetIniKeyValue("bitIconForm", "label7 ", "图标文件");
            myBitIconForm.label10 = ClassINI.GetIniKeyValue("bitIconForm", "label10 ", "辅助地址(0x)");
            myBitIconForm.label16 = ClassINI.GetIniKeyValue("bitIconForm", "label16 ", "名称定义");
            myBitIconForm.label2 = ClassINI.GetIniKeyValue("bitIconForm", "label2 ", "变量地址(0x)");
            myBitIconForm.label1 = ClassINI.GetIniKeyValue("bitIconForm", "label1 ", "描述指针(0x)");
            myBitIconForm.label4 = ClassINI.GetIniKeyValue("bitIconForm", "label4 ", "初始值");
            myBitIconForm.Text = ClassINI.GetIniKeyValue("bitIconForm", "Text", "位变量图标显示");
            // label18 uses a key with no trailing space, like the Text key just above it.
            myBitIconForm.label18 = ClassINI.GetIniKeyValue("bitIconForm", "label18", "背景色滤除强度");

            // Only two background-mode entries exist here, and they are stored in comboBox3String
            // members. ArtTextSetForm uses comboBox1String for the same two captions.
            myBitIconForm.comboBox3String_1 = ClassINI.GetIniKeyValue("bitIconForm", "comboBox3String_1", "透明");
            myBitIconForm.comboBox3String_2 = ClassINI.GetIniKeyValue("bitIconForm", "comboBox3String_2", "显示背景");

        }
        #endregion

        #region 表盘时钟
        /// <summary>
        /// Reads the dial-clock panel's captions from the "ClockDis" section. Each hand has an icon
        /// label, a centre-coordinate label and a hide checkbox, and each is read under its own
        /// key.
        /// </summary>
        public void change_language_ClockDisFrm()
        {
            // The three hide checkboxes are read in hour, minute, second order. Their keys are
            // checkBox1, checkBox2 and checkBox3.
            myClockDisFrm.checkBox1 = ClassINI.GetIniKeyValue("ClockDis", "checkBox1 ", "不显示时钟");
            myClockDisFrm.label3 = ClassINI.GetIniKeyValue("ClockDis", "label3 ", "时针图标");
            myClockDisFrm.label11 = ClassINI.GetIniKeyValue("ClockDis", "label11 ", "时针中心坐标");
            myClockDisFrm.label6 = ClassINI.GetIniKeyValue("ClockDis", "label6 ", "分针图标");
            myClockDisFrm.label5 = ClassINI.GetIniKeyValue("ClockDis", "label5 ", "分针中心坐标");
            myClockDisFrm.checkBox2 = ClassINI.GetIniKeyValue("ClockDis", "checkBox2 ", "不显示分钟");
            myClockDisFrm.label12 = ClassINI.GetIniKeyValue("ClockDis", "label12 ", "秒针图标");
            myClockDisFrm.label9 = ClassINI.GetIniKeyValue("ClockDis", "label9 ", "秒针中心坐标");
            myClockDisFrm.checkBox3 = ClassINI.GetIniKeyValue("ClockDis", "checkBox3 ", "不显示秒钟");
            myClockDisFrm.label7 = ClassINI.GetIniKeyValue("ClockDis", "label7 ", "图标文件");
            // This two-line fallback is split by \r\n. It states where the hand centre coordinate
            // refers to, so a translation should keep that meaning.
            myClockDisFrm.label2 = ClassINI.GetIniKeyValue("ClockDis", "label2 ", "时钟表盘的指针中心位置\r\n为坐标的左上角");
            myClockDisFrm.label4 = ClassINI.GetIniKeyValue("ClockDis", "label4 ", "描述指针(0x)");
            myClockDisFrm.label16 = ClassINI.GetIniKeyValue("ClockDis", "label16 ", "名称定义");
            // This panel's caption goes into Text; no TabText is set for the clock panel.
            myClockDisFrm.Text = ClassINI.GetIniKeyValue("ClockDis", "Text", "表盘时钟设置");
        }
        #endregion

        #region 数据变量显示
        /// <summary>
        /// Reads the data-display panel's captions. It sets both TabText and Text, from the keys
        /// "TabText " and "Text " with the same fallback, so a language file can give them the same
        /// or different wording.
        /// </summary>
        public void change_language_DataVarForm()
        {
            // The fallback tells the user that the unit string is ASCII. Translations should keep
            // that constraint in the caption.
            myDataVarForm.label14 = ClassINI.GetIniKeyValue("DataVarForm", "label14 ", "单位字符串，ASCII编码");
            myDataVarForm.label3 = ClassINI.GetIniKeyValue("DataVarForm", "label3 ", "显示单位");
            myDataVarForm.label13 = ClassINI.GetIniKeyValue("DataVarForm", "label13 ", "小数位数");
            myDataVarForm.label9 = ClassINI.GetIniKeyValue("DataVarForm", "label9 ", "整数位数");
            myDataVarForm.label12 = ClassINI.GetIniKeyValue("DataVarForm", "label12 ", "变量类型");
            myDataVarForm.label11 = ClassINI.GetIniKeyValue("DataVarForm", "label11 ", "字体大小");
            myDataVarForm.label15 = ClassINI.GetIniKeyValue("DataVarForm", "label15 ", "字库位置");
            myDataVarForm.label7 = ClassINI.GetIniKeyValue("DataVarForm", "label7 ", "显示颜色");
            myDataVarForm.label8 = ClassINI.GetIniKeyValue("DataVarForm", "label8 ", "变量单位长度");
            myDataVarForm.label10 = ClassINI.GetIniKeyValue("DataVarForm", "label10 ", "对齐方式");
            myDataVarForm.label2 = ClassINI.GetIniKeyValue("DataVarForm", "label2 ", "变量地址(0x)");
            myDataVarForm.label4 = ClassINI.GetIniKeyValue("DataVarForm", "label4 ", "描述指针(0x)");
            myDataVarForm.label16 = ClassINI.GetIniKeyValue("DataVarForm", "label16 ", "名称定义");
            myDataVarForm.label17 = ClassINI.GetIniKeyValue("DataVarForm", "label17 ", "初始值");
            myDataVarForm.TabText = ClassINI.GetIniKeyValue("DataVarForm", "TabText ", "数据变量显示");
            myDataVarForm.Text = ClassINI.GetIniKeyValue("DataVarForm", "Text ", "数据变量显示");

            // checkBox1 and checkBox2 are read without trailing spaces, but cbox_popshow two lines
            // down has one.
            myDataVarForm.checkBox1 = ClassINI.GetIniKeyValue("DataVarForm", "checkBox1", "字符间距自动调整");
            myDataVarForm.checkBox2 = ClassINI.GetIniKeyValue("DataVarForm", "checkBox2", "无效零显示");
            myDataVarForm.cbox_popshow = ClassINI.GetIniKeyValue("DataVarForm", "cbox_popshow ", "在弹出菜单中显示");

            // These three alignment captions have the same fallbacks as ArtTextSetForm's
            // comboBox2String set. They live in this section under comboBox1String keys, so the
            // two panels are translated independently.
            myDataVarForm.comboBox1String_1 = ClassINI.GetIniKeyValue("DataVarForm", "comboBox1String_1", "左对齐");
            myDataVarForm.comboBox1String_2 = ClassINI.GetIniKeyValue("DataVarForm", "comboBox1String_2", "右对齐");
            myDataVarForm.comboBox1String_3 = ClassINI.GetIniKeyValue("DataVarForm", "comboBox1String_3", "居中");

            // The nine variable-type fallbacks match the ArtTextSetForm list word for word. They
            // are read under Cb_vartypeString keys in the DataVarForm section, so each list needs
            // its own entries.
            myDataVarForm.Cb_vartypeString_1 = ClassINI.GetIniKeyValue("DataVarForm", "Cb_vartypeString_1", "整数（2字节）");
            myDataVarForm.Cb_vartypeString_2 = ClassINI.GetIniKeyValue("DataVarForm", "Cb_vartypeString_2", "长整数（4字节）");
            myDataVarForm.Cb_vartypeString_3 = ClassINI.GetIniKeyValue("DataVarForm", "Cb_vartypeString_3", "*VP高字节");
            myDataVarForm.Cb_vartypeString_4 = ClassINI.GetIniKeyValue("DataVarForm", "Cb_vartypeString_4", "*VP低字节");
            myDataVarForm.Cb_vartypeString_5 = ClassINI.GetIniKeyValue("DataVarForm", "Cb_vartypeString_5", "超长整数（8字节）");
            myDataVarForm.Cb_vartypeString_6 = ClassINI.GetIniKeyValue("DataVarForm", "Cb_vartypeString_6", "无符号整数（2字节）");
            myDataVarForm.Cb_vartypeString_7 = ClassINI.GetIniKeyValue("DataVarForm", "Cb_vartypeString_7", "无符号长整数（4字节）");
            myDataVarForm.Cb_vartypeString_8 = ClassINI.GetIniKeyValue("DataVarForm", "Cb_vartypeString_8", "单精度浮点数（4字节）");
            myDataVarForm.Cb_vartypeString_9 = ClassINI.GetIniKeyValue("DataVarForm", "Cb_vartypeString_9", "双精度浮点数（8字节）");
        }
        #endregion

        #region DGUS变量数据录入
        /// <summary>
        /// Reads captions for the data-entry panel, the largest set in this class. It covers
        /// labels, buttons, checkboxes and four drop-down lists, and ends with both TabText and
        /// Text.
        /// </summary>
        public void change_language_DGUSForm()
        {
            // The '*' in the fallback is the literal character shown in place of typed input. A
            // translation should keep that character.
            myDGUSForm.Dis_Pass = ClassINI.GetIniKeyValue("DGUSForm", "Dis_Pass ", "输入时显示为 *");
            myDGUSForm.label10 = ClassINI.GetIniKeyValue("DGUSForm", "label10 ", "显示位置");
            myDGUSForm.label9 = ClassINI.GetIniKeyValue("DGUSForm", "label9 ", "键盘区域");
            myDGUSForm.label8 = ClassINI.GetIniKeyValue("DGUSForm", "label8 ", "所在页面");
            // button1, button5 and button6 share fallbacks ("设置" and "指定") with other buttons.
            // Each still has its own key, so identical defaults do not force identical
            // translations.
            myDGUSForm.button1 = ClassINI.GetIniKeyValue("DGUSForm", "button1 ", "设置");
            myDGUSForm.button22 = ClassINI.GetIniKeyValue("DGUSForm", "button22 ", "键盘设置");
            myDGUSForm.label16 = ClassINI.GetIniKeyValue("DGUSForm", "label16 ", "名称");
            myDGUSForm.checkBox2 = ClassINI.GetIniKeyValue("DGUSForm", "checkBox2 ", "无按钮效果");
            myDGUSForm.button5 = ClassINI.GetIniKeyValue("DGUSForm", "button5 ", "指定");
            // The full-width colon is part of the fallback caption. Translations are free to drop
            // it or keep it.
            myDGUSForm.label19 = ClassINI.GetIniKeyValue("DGUSForm", "label19 ", "按钮效果：");
            myDGUSForm.checkBox1 = ClassINI.GetIniKeyValue("DGUSForm", "checkBox1 ", "启用范围限制");
            myDGUSForm.label20 = ClassINI.GetIniKeyValue("DGUSForm", "label20 ", "上限");
            myDGUSForm.label17 = ClassINI.GetIniKeyValue("DGUSForm", "label17 ", "下限");
            myDGUSForm.checkBox3 = ClassINI.GetIniKeyValue("DGUSForm", "checkBox3 ", "数据自动上传");
            // checkNext and checkBox1 to checkBox4 are read with trailing-space keys, while
            // label24 at the end has none.
            myDGUSForm.checkNext = ClassINI.GetIniKeyValue("DGUSForm", "checkNext ", "不进行页面切换");
            myDGUSForm.label21 = ClassINI.GetIniKeyValue("DGUSForm", "label21 ", "页面切换：");
            myDGUSForm.button6 = ClassINI.GetIniKeyValue("DGUSForm", "button6 ", "指定");
            myDGUSForm.checkBox4 = ClassINI.GetIniKeyValue("DGUSForm", "checkBox4 ", "录入过程中加载数据");
            myDGUSForm.label26 = ClassINI.GetIniKeyValue("DGUSForm", "label26 ", "加载数据");
            myDGUSForm.label25 = ClassINI.GetIniKeyValue("DGUSForm", "label25 ", "数据地址(0x)");
            myDGUSForm.label13 = ClassINI.GetIniKeyValue("DGUSForm", "label13 ", "小数位数");
            myDGUSForm.label22 = ClassINI.GetIniKeyValue("DGUSForm", "label22 ", "键盘位置");
            myDGUSForm.label2 = ClassINI.GetIniKeyValue("DGUSForm", "label2 ", "输入显示方式");
            myDGUSForm.label15 = ClassINI.GetIniKeyValue("DGUSForm", "label15 ", "光标颜色");
            myDGUSForm.label1 = ClassINI.GetIniKeyValue("DGUSForm", "label1 ", "整数位数");
            myDGUSForm.label7 = ClassINI.GetIniKeyValue("DGUSForm", "label7 ", "字体大小");
            myDGUSForm.label6 = ClassINI.GetIniKeyValue("DGUSForm", "label6 ", "字库位置");
            myDGUSForm.label5 = ClassINI.GetIniKeyValue("DGUSForm", "label5 ", "显示颜色");
            myDGUSForm.label4 = ClassINI.GetIniKeyValue("DGUSForm", "label4 ", "显示位置");
            myDGUSForm.label3 = ClassINI.GetIniKeyValue("DGUSForm", "label3 ", "变量类型");
            myDGUSForm.label11 = ClassINI.GetIniKeyValue("DGUSForm", "label11 ", "变量地址(0x)");
            myDGUSForm.label23 = ClassINI.GetIniKeyValue("DGUSForm", "label23 ", "初始值");
            myDGUSForm.TabText = ClassINI.GetIniKeyValue("DGUSForm", "TabText ", "变量数据录入");
            // The Text key has no trailing space, while "TabText " on the line above does. Both
            // carry the same fallback.
            myDGUSForm.Text = ClassINI.GetIniKeyValue("DGUSForm", "Text", "变量数据录入");
            myDGUSForm.label24 = ClassINI.GetIniKeyValue("DGUSForm", "label24", "背景透明度");

            // This list has six variable types with word and double-word wording. DataVarForm's
            // list has nine, so entries cannot be copied between the two sections by suffix
            // number.
            myDGUSForm.Cb_vartypeString_1 = ClassINI.GetIniKeyValue("DGUSForm", "Cb_vartypeString_1", "整数（字）");
            myDGUSForm.Cb_vartypeString_2 = ClassINI.GetIniKeyValue("DGUSForm", "Cb_vartypeString_2", "长整数（双字）");
            myDGUSForm.Cb_vartypeString_3 = ClassINI.GetIniKeyValue("DGUSForm", "Cb_vartypeString_3", "变量指针高字节");
            myDGUSForm.Cb_vartypeString_4 = ClassINI.GetIniKeyValue("DGUSForm", "Cb_vartypeString_4", "变量指针低字节");
            myDGUSForm.Cb_vartypeString_5 = ClassINI.GetIniKeyValue("DGUSForm", "Cb_vartypeString_5", "超长整数（8字节）");
            myDGUSForm.Cb_vartypeString_6 = ClassINI.GetIniKeyValue("DGUSForm", "Cb_vartypeString_6", "浮点数");

            // There are two cursor-colour captions, black first and white second, and their
            // suffixes follow the same one-based numbering.
            myDGUSForm.Cur_ColorString_1 = ClassINI.GetIniKeyValue("DGUSForm", "Cur_ColorString_1", "黑色");
            myDGUSForm.Cur_ColorString_2 = ClassINI.GetIniKeyValue("DGUSForm", "Cur_ColorString_2", "白色");

            // The first fallback puts '*' in single quotes inside the string. That is ordinary
            // caption text, not a format placeholder.
            myDGUSForm.comboBox1String_1 = ClassINI.GetIniKeyValue("DGUSForm", "comboBox1String_1", "显示 '*'");
            myDGUSForm.comboBox1String_2 = ClassINI.GetIniKeyValue("DGUSForm", "comboBox1String_2", "直接显示");

            // The three keyboard-position captions sit under comboPostioString keys. That spelling
            // must be kept as written, because it is the exact key string read from the file.
            myDGUSForm.comboPostioString_1 = ClassINI.GetIniKeyValue("DGUSForm", "comboPostioString_1", "当前页面");
            myDGUSForm.comboPostioString_2 = ClassINI.GetIniKeyValue("DGUSForm", "comboPostioString_2", "其他页面");
            myDGUSForm.comboPostioString_3 = ClassINI.GetIniKeyValue("DGUSForm", "comboPostioString_3", "组态键盘");
        }
        #endregion

        #region 拖动调节
        /// <summary>
        /// Reads the slider panel's captions, including two lists. comboBox1String holds the three
        /// adjustment targets (word, high byte, low byte), and comboBox2String holds the two drag
        /// directions.
        /// </summary>
        public void change_language_DragManagerForm()
        {
            // groupBox1 and label5 share the fallback "拖动方式" but use separate keys. The group
            // title and the field label can therefore be translated differently.
            myDragManagerForm.groupBox1 = ClassINI.GetIniKeyValue("DragManagerForm", "groupBox1 ", "拖动方式");
            myDragManagerForm.label1 = ClassINI.GetIniKeyValue("DragManagerForm", "label1 ", "数据返回格式");
            myDragManagerForm.label5 = ClassINI.GetIniKeyValue("DragManagerForm", "label5 ", "拖动方式");
            myDragManagerForm.checkBox3 = ClassINI.GetIniKeyValue("DragManagerForm", "checkBox3 ", "数据自动上传");
            myDragManagerForm.label9 = ClassINI.GetIniKeyValue("DragManagerForm", "label9 ", "滑动速度");
            myDragManagerForm.label10 = ClassINI.GetIniKeyValue("DragManagerForm", "label10 ", "起始位置对应的返回值");
            myDragManagerForm.label16 = ClassINI.GetIniKeyValue("DragManagerForm", "label16 ", "名称定义");
            myDragManagerForm.label11 = ClassINI.GetIniKeyValue("DragManagerForm", "label11 ", "变量地址(0x)");
            myDragManagerForm.label17 = ClassINI.GetIniKeyValue("DragManagerForm", "label17 ", "初始值");
            myDragManagerForm.TabText = ClassINI.GetIniKeyValue("DragManagerForm", "TabText ", "拖动调节");

            myDragManagerForm.comboBox1String_1 = ClassINI.GetIniKeyValue("DragManagerForm", "comboBox1String_1", "调节字地址");
            myDragManagerForm.comboBox1String_2 = ClassINI.GetIniKeyValue("DragManagerForm", "comboBox1String_2", "调节高字节");
            myDragManagerForm.comboBox1String_3 = ClassINI.GetIniKeyValue("DragManagerForm", "comboBox1String_3", "调节低字节");
            myDragManagerForm.comboBox2String_1 = ClassINI.GetIniKeyValue("DragManagerForm", "comboBox2String_1", "横向拖动");
            myDragManagerForm.comboBox2String_2 = ClassINI.GetIniKeyValue("DragManagerForm", "comboBox2String_2", "纵向拖动");
        }
        #endregion

        #region 页面拖动调节
        /// <summary>
        /// Mirrors the slider panel, but this method sets only the comboBox2String direction
        /// entries. No comboBox1String captions or initial-value label are assigned here.
        /// </summary>
        public void change_language_PageDragManagerForm()
        {
            myPageDragManagerForm.groupBox1 = ClassINI.GetIniKeyValue("PageDragManagerForm", "groupBox1 ", "拖动方式");
            // This fallback is a warning to the user that the control's size should equal its
            // paired icon page-move control. A translation has to carry that requirement, because
            // no size is enforced by this method.
            myPageDragManagerForm.label3 = ClassINI.GetIniKeyValue("PageDragManagerForm", "label3", "注意：此控件大小应与对应的图标页面平移控件一致");
            // label5 is read without a trailing space here, while the slider panel reads "label5 "
            // with one. The two sections use different key spellings for the same label name.
            myPageDragManagerForm.label5 = ClassINI.GetIniKeyValue("PageDragManagerForm", "label5", "拖动方式");
            myPageDragManagerForm.checkBox3 = ClassINI.GetIniKeyValue("PageDragManagerForm", "checkBox3 ", "数据自动上传");
            myPageDragManagerForm.label9 = ClassINI.GetIniKeyValue("PageDragManagerForm", "label9 ", "滑动速度");
            myPageDragManagerForm.label10 = ClassINI.GetIniKeyValue("PageDragManagerForm", "label10 ", "起始位置对应的返回值");
            myPageDragManagerForm.label16 = ClassINI.GetIniKeyValue("PageDragManagerForm", "label16 ", "名称定义");
            myPageDragManagerForm.label11 = ClassINI.GetIniKeyValue("PageDragManagerForm", "label11 ", "变量地址(0x)");
            myPageDragManagerForm.TabText = ClassINI.GetIniKeyValue("PageDragManagerForm", "TabText ", "拖动调节");

            myPageDragManagerForm.comboBox2String_1 = ClassINI.GetIniKeyValue("PageDragManagerForm", "comboBox2String_1", "横向拖动");
            myPageDragManagerForm.comboBox2String_2 = ClassINI.GetIniKeyValue("PageDragManagerForm", "comboBox2String_2", "纵向拖动");
        }
        #endregion

        #region ICON预览图标
        /// <summary>
        /// Reads captions for the icon-file preview window. These cover toolbar items, a drop-down
        /// menu, two tab pages, the ICO-building steps, two grids' column headers and the window
        /// Text.
        /// </summary>
        public void change_language_frm_ICON_SelForm()
        {
            myfrm_ICON_SelForm.toolStripButton1 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "toolStripButton1 ", "打开");
            myfrm_ICON_SelForm.tbrname = ClassINI.GetIniKeyValue("frm_ICON_Sel", "tbrname ", "重新编号");
            myfrm_ICON_SelForm.toolStripButton2 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "toolStripButton2 ", "上一页");
            myfrm_ICON_SelForm.toolStripButton3 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "toolStripButton3 ", "下一页");
            // toolStripButton4 is read without a trailing space, unlike the other toolbar keys
            // around it.
            myfrm_ICON_SelForm.toolStripButton4 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "toolStripButton4", "生成ICO");
            myfrm_ICON_SelForm.toolStripLabel1 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "toolStripLabel1 ", "ICO文件像素选择");
            myfrm_ICON_SelForm.LabToICO = ClassINI.GetIniKeyValue("frm_ICON_Sel", "LabToICO ", "路径：");

            myfrm_ICON_SelForm.tabPage1 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "tabPage1 ", "ICO文件生成");
            myfrm_ICON_SelForm.label4 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "label4 ", "文件路径：");
            // The fallback starts with a space, which is part of the caption as displayed. A
            // translated value gets whatever spacing the language file supplies.
            myfrm_ICON_SelForm.grbDataSetting = ClassINI.GetIniKeyValue("frm_ICON_Sel", "grbDataSetting ", " 图片大小设定");

            myfrm_ICON_SelForm.toolStripDropDownButton2 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "toolStripDropDownButton2 ", "设置");
            // These members have Chinese identifiers and are used exactly as declared. Their keys
            // repeat the identifier with a trailing space, so renaming a member does not change
            // the key unless this string is edited too.
            myfrm_ICON_SelForm.设置选择项ToolStripMenuItem = ClassINI.GetIniKeyValue("frm_ICON_Sel", "设置选择项ToolStripMenuItem ", "设置选择项");
            myfrm_ICON_SelForm.设置所有ToolStripMenuItem = ClassINI.GetIniKeyValue("frm_ICON_Sel", "设置所有ToolStripMenuItem ", "设置所有");

            myfrm_ICON_SelForm.radioButton1 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "radioButton1 ", "按文件名编号");
            myfrm_ICON_SelForm.lblWidth = ClassINI.GetIniKeyValue("frm_ICON_Sel", "lblWidth ", "宽：");
            myfrm_ICON_SelForm.lblHeight = ClassINI.GetIniKeyValue("frm_ICON_Sel", "lblHeight ", "高：");
            myfrm_ICON_SelForm.radioButton2 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "radioButton2 ", "按文件顺序自动编号");
            myfrm_ICON_SelForm.label6 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "label6 ", "提示：");
            // Leading spaces and \r\n breaks in this fallback lay out a three-line hint by hand. A
            // translated entry replaces the whole text, breaks included.
            myfrm_ICON_SelForm.label5 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "label5 ", "  如需要修改或追加\r\n图片到ICO文件中,请\r\n重复第一步和第二步");
            myfrm_ICON_SelForm.label3 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "label3 ", "或  者");
            // label1 and label2 are captions for the first and second steps, and label3 joins the
            // two alternatives in the first step. All three are read separately, so the order of
            // the steps is carried only by the caption text.
            myfrm_ICON_SelForm.label2 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "label2 ", "第二步：");
            myfrm_ICON_SelForm.button6 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "button6 ", "选择图片文件路径");
            myfrm_ICON_SelForm.button5 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "button5 ", "添加到ICO文件");
            myfrm_ICON_SelForm.button1 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "button1 ", "生成新ICO文件");
            myfrm_ICON_SelForm.label1 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "label1 ", "第一步 ：");
            // The fallback for textBox1 contains escaped double quotes and \r\n breaks. The whole
            // multi-line notice comes from one key, so a translation must supply all of it in a
            // single entry.
            myfrm_ICON_SelForm.textBox1 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "textBox1 ", "支持的文件格式有： \"ICO\", \"JPG\", \"BMP\", \"GIF\", \"PNG\"\r\n------------------------\r\n如果图片尺寸大于256统一转换为255*255大小");

            // 位置, Column1 and Column2 have the same fallbacks as dataGridViewTextBoxColumn1 to 3
            // below. Each header has its own key, so the two grids' headers are translated
            // independently.
            myfrm_ICON_SelForm.位置 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "位置 ", "位置");
            myfrm_ICON_SelForm.Column1 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "Column1 ", "文件名");
            myfrm_ICON_SelForm.Column2 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "Column2 ", "分辨率");

            // tabPage2 is the preview tab, and everything from here to the end of the method is
            // labelled for that page. tabPage1 above covers ICO generation.
            myfrm_ICON_SelForm.tabPage2 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "tabPage2 ", "ICO文件预览");
            myfrm_ICON_SelForm.button8 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "button8 ", "取消");
            myfrm_ICON_SelForm.button7 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "button7 ", "确定");
            myfrm_ICON_SelForm.checkBox1 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "checkBox1 ", "是否过滤背景色");
            myfrm_ICON_SelForm.button2 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "button2 ", "打开文件");
            myfrm_ICON_SelForm.button3 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "button3 ", "上一页");
            myfrm_ICON_SelForm.button4 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "button4 ", "下一页");
            myfrm_ICON_SelForm.dataGridViewTextBoxColumn1 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "dataGridViewTextBoxColumn1 ", "位置");
            myfrm_ICON_SelForm.dataGridViewTextBoxColumn2 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "dataGridViewTextBoxColumn2 ", "文件名");
            myfrm_ICON_SelForm.dataGridViewTextBoxColumn3 = ClassINI.GetIniKeyValue("frm_ICON_Sel", "dataGridViewTextBoxColumn3 ", "分辨率");
            // This window's caption goes into Text with the key "Text ", which has a trailing
            // space here, unlike the "Text" keys used for bitIconForm and ClockDis.
            myfrm_ICON_SelForm.Text = ClassINI.GetIniKeyValue("frm_ICON_Sel", "Text ", "迪文ICO文件预览");
        }
        #endregion
    }
}
