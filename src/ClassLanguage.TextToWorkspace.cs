/*
 * Copies the translated captions, option texts and messages into string fields on the editor's
 * dialog objects, with one method per dialog. Each method reads the section named after its
 * dialog. For every key it passes the built-in text as the third argument to
 * ClassINI.GetIniKeyValue and stores the result in the matching field of the dialog object that
 * ClassLanguage holds. That object must already exist before the method is called, because every
 * line dereferences it. No line reads another line's result, so the order of the lines inside a
 * method does not matter.
 */
namespace BizDraw
{
	public partial class ClassLanguage
	{
		/// <summary>
		/// Fills myTextdisForm from the TextdisForm section. The keys for the older controls end in
		/// a space ("label3 ", "Text "), while the keys from cb_adjust onward do not.
		/// GetIniKeyValue receives each key exactly as written here, so a language file must use
		/// the same key text. Renaming or trimming a key here stops it from matching translations
		/// that already exist.
		/// </summary>
		public void change_language_TextdisForm()
		{
			this.myTextdisForm.label3 = ClassINI.GetIniKeyValue("TextdisForm", "label3 ", "显示颜色(0x)");
			this.myTextdisForm.label12 = ClassINI.GetIniKeyValue("TextdisForm", "label12 ", "编码方式");
			this.myTextdisForm.label6 = ClassINI.GetIniKeyValue("TextdisForm", "label6 ", "编码方式为0x01-0x04时ASCII字库位置");
			// The built-in text contains \r\n, so the untranslated caption breaks onto a second
			// line at that point.
			this.myTextdisForm.label10 = ClassINI.GetIniKeyValue("TextdisForm", "label10 ", "编码方式为0x00,0x05,以及0x01-0x04\r\n的非ASCII字符使用的字库");
			this.myTextdisForm.checkBox1 = ClassINI.GetIniKeyValue("TextdisForm", "checkBox1 ", "字符间距自动调整");
			this.myTextdisForm.label14 = ClassINI.GetIniKeyValue("TextdisForm", "label14 ", "文本长度");
			this.myTextdisForm.label13 = ClassINI.GetIniKeyValue("TextdisForm", "label13 ", "垂直间隔");
			this.myTextdisForm.label18 = ClassINI.GetIniKeyValue("TextdisForm", "label18 ", "水平间隔");
			this.myTextdisForm.label9 = ClassINI.GetIniKeyValue("TextdisForm", "label9 ", "Y方向点阵数");
			this.myTextdisForm.label11 = ClassINI.GetIniKeyValue("TextdisForm", "label11 ", "X方向点阵数");
			this.myTextdisForm.label16 = ClassINI.GetIniKeyValue("TextdisForm", "label16 ", "名称定义");
			this.myTextdisForm.label7 = ClassINI.GetIniKeyValue("TextdisForm", "label7 ", "描述指针(0x)");
			this.myTextdisForm.label2 = ClassINI.GetIniKeyValue("TextdisForm", "label2 ", "变量地址(0x)");
			this.myTextdisForm.label17 = ClassINI.GetIniKeyValue("TextdisForm", "label17 ", "初始值");
			this.myTextdisForm.Text = ClassINI.GetIniKeyValue("TextdisForm", "Text ", "文本显示");
			// cb_adjust and checkBox1 have the same built-in wording but use separate keys, so
			// each must be translated on its own.
			this.myTextdisForm.cb_adjust = ClassINI.GetIniKeyValue("TextdisForm", "cb_adjust", "字符间距自动调整");
			this.myTextdisForm.label19 = ClassINI.GetIniKeyValue("TextdisForm", "label19", "水平对齐");
			this.myTextdisForm.label20 = ClassINI.GetIniKeyValue("TextdisForm", "label20", "垂直对齐");
			this.myTextdisForm.cbox_popshow = ClassINI.GetIniKeyValue("TextdisForm", "cbox_popshow", "在弹出菜单中显示");
			// The six encoding options run from code 0x00 to code 0x05, each a hex code followed
			// by a name. The label6 and label10 captions refer to options by these codes, so a
			// translation should keep each hex prefix or those captions will no longer match the
			// option list.
			this.myTextdisForm.Cb_vartypeString_1 = ClassINI.GetIniKeyValue("TextdisForm", "Cb_vartypeString_1", "0x00=8bit编码");
			this.myTextdisForm.Cb_vartypeString_2 = ClassINI.GetIniKeyValue("TextdisForm", "Cb_vartypeString_2", "0x01=GB2312内码");
			this.myTextdisForm.Cb_vartypeString_3 = ClassINI.GetIniKeyValue("TextdisForm", "Cb_vartypeString_3", "0x02=GBK");
			this.myTextdisForm.Cb_vartypeString_4 = ClassINI.GetIniKeyValue("TextdisForm", "Cb_vartypeString_4", "0x03=BIG5");
			this.myTextdisForm.Cb_vartypeString_5 = ClassINI.GetIniKeyValue("TextdisForm", "Cb_vartypeString_5", "0x04=SJIS");
			this.myTextdisForm.Cb_vartypeString_6 = ClassINI.GetIniKeyValue("TextdisForm", "Cb_vartypeString_6", "0x05=UNICODE");
			// cb1 has two items (top, centre) and cb2 has four (left, right, centre,
			// right-to-left). Each item is a separate field, so the number of keys here matches
			// the number of items each list gets its text for.
			this.myTextdisForm.cb1_item0 = ClassINI.GetIniKeyValue("TextdisForm", "cb1_item0", "上对齐");
			this.myTextdisForm.cb1_item1 = ClassINI.GetIniKeyValue("TextdisForm", "cb1_item1", "居中");
			this.myTextdisForm.cb2_item0 = ClassINI.GetIniKeyValue("TextdisForm", "cb2_item0", "左对齐");
			this.myTextdisForm.cb2_item1 = ClassINI.GetIniKeyValue("TextdisForm", "cb2_item1", "右对齐");
			this.myTextdisForm.cb2_item2 = ClassINI.GetIniKeyValue("TextdisForm", "cb2_item2", "居中");
			this.myTextdisForm.cb2_item3 = ClassINI.GetIniKeyValue("TextdisForm", "cb2_item3", "从右向左显示");
		}

		/// <summary>
		/// Reads the same kinds of keys as the TextdisForm method, but from the DGUSTextdisForm
		/// section, so each dialog is translated separately. The built-in texts are not all the
		/// same. Here cb_adjust defaults to the wording for spacing that is not adjusted
		/// automatically, and label19 defaults to a text scaling ratio caption instead of
		/// horizontal alignment. There are also no cb1 items and only three cb2 items, so copying
		/// lines across from the other method would change what this dialog shows.
		/// </summary>
		public void change_language_DGUSTextdisForm()
		{
			this.myDGUSTextdisForm.label3 = ClassINI.GetIniKeyValue("DGUSTextdisForm", "label3 ", "显示颜色(0x)");
			this.myDGUSTextdisForm.label12 = ClassINI.GetIniKeyValue("DGUSTextdisForm", "label12 ", "编码方式");
			this.myDGUSTextdisForm.label6 = ClassINI.GetIniKeyValue("DGUSTextdisForm", "label6 ", "编码方式为0x01-0x04时ASCII字库位置");
			this.myDGUSTextdisForm.label10 = ClassINI.GetIniKeyValue("DGUSTextdisForm", "label10 ", "编码方式为0x00,0x05,以及0x01-0x04\r\n的非ASCII字符使用的字库");
			this.myDGUSTextdisForm.checkBox1 = ClassINI.GetIniKeyValue("DGUSTextdisForm", "checkBox1 ", "字符间距自动调整");
			this.myDGUSTextdisForm.label14 = ClassINI.GetIniKeyValue("DGUSTextdisForm", "label14 ", "文本长度");
			this.myDGUSTextdisForm.label13 = ClassINI.GetIniKeyValue("DGUSTextdisForm", "label13 ", "垂直间隔");
			this.myDGUSTextdisForm.label18 = ClassINI.GetIniKeyValue("DGUSTextdisForm", "label18 ", "水平间隔");
			this.myDGUSTextdisForm.label9 = ClassINI.GetIniKeyValue("DGUSTextdisForm", "label9 ", "Y方向点阵数");
			this.myDGUSTextdisForm.label11 = ClassINI.GetIniKeyValue("DGUSTextdisForm", "label11 ", "X方向点阵数");
			this.myDGUSTextdisForm.label16 = ClassINI.GetIniKeyValue("DGUSTextdisForm", "label16 ", "名称定义");
			this.myDGUSTextdisForm.label7 = ClassINI.GetIniKeyValue("DGUSTextdisForm", "label7 ", "描述指针(0x)");
			this.myDGUSTextdisForm.label2 = ClassINI.GetIniKeyValue("DGUSTextdisForm", "label2 ", "变量地址(0x)");
			this.myDGUSTextdisForm.label17 = ClassINI.GetIniKeyValue("DGUSTextdisForm", "label17 ", "初始值");
			this.myDGUSTextdisForm.Text = ClassINI.GetIniKeyValue("DGUSTextdisForm", "Text ", "文本显示");
			// This wording is the opposite of the TextdisForm cb_adjust text. A translation should
			// keep that meaning rather than reuse the other dialog's entry.
			this.myDGUSTextdisForm.cb_adjust = ClassINI.GetIniKeyValue("DGUSTextdisForm", "cb_adjust", "字符间距不自动调整");
			this.myDGUSTextdisForm.label19 = ClassINI.GetIniKeyValue("DGUSTextdisForm", "label19", "文字缩放比例");
			this.myDGUSTextdisForm.label20 = ClassINI.GetIniKeyValue("DGUSTextdisForm", "label20", "垂直对齐");
			this.myDGUSTextdisForm.cbox_popshow = ClassINI.GetIniKeyValue("DGUSTextdisForm", "cbox_popshow", "在弹出菜单中显示");
			this.myDGUSTextdisForm.Cb_vartypeString_1 = ClassINI.GetIniKeyValue("DGUSTextdisForm", "Cb_vartypeString_1", "0x00=8bit编码");
			this.myDGUSTextdisForm.Cb_vartypeString_2 = ClassINI.GetIniKeyValue("DGUSTextdisForm", "Cb_vartypeString_2", "0x01=GB2312内码");
			this.myDGUSTextdisForm.Cb_vartypeString_3 = ClassINI.GetIniKeyValue("DGUSTextdisForm", "Cb_vartypeString_3", "0x02=GBK");
			this.myDGUSTextdisForm.Cb_vartypeString_4 = ClassINI.GetIniKeyValue("DGUSTextdisForm", "Cb_vartypeString_4", "0x03=BIG5");
			this.myDGUSTextdisForm.Cb_vartypeString_5 = ClassINI.GetIniKeyValue("DGUSTextdisForm", "Cb_vartypeString_5", "0x04=SJIS");
			this.myDGUSTextdisForm.Cb_vartypeString_6 = ClassINI.GetIniKeyValue("DGUSTextdisForm", "Cb_vartypeString_6", "0x05=UNICODE");
			this.myDGUSTextdisForm.cb2_item0 = ClassINI.GetIniKeyValue("DGUSTextdisForm", "cb2_item0", "左对齐");
			this.myDGUSTextdisForm.cb2_item1 = ClassINI.GetIniKeyValue("DGUSTextdisForm", "cb2_item1", "右对齐");
			this.myDGUSTextdisForm.cb2_item2 = ClassINI.GetIniKeyValue("DGUSTextdisForm", "cb2_item2", "居中");
		}

		/// <summary>
		/// Fills myTextInputForm from the TextInputForm section. Several buttons share one built-in
		/// text: button1 and button3 both default to the "set" wording, and button5 and button6
		/// both default to the "specify" wording. Their keys stay separate, so a language file can
		/// word them differently.
		/// </summary>
		public void change_language_TextInputForm()
		{
			this.myTextInputForm.label4 = ClassINI.GetIniKeyValue("TextInputForm", "label4 ", "录入显示区域");
			this.myTextInputForm.button1 = ClassINI.GetIniKeyValue("TextInputForm", "button1 ", "设置");
			this.myTextInputForm.label10 = ClassINI.GetIniKeyValue("TextInputForm", "label10 ", "显示位置");
			this.myTextInputForm.label9 = ClassINI.GetIniKeyValue("TextInputForm", "label9 ", "键盘区域");
			this.myTextInputForm.button22 = ClassINI.GetIniKeyValue("TextInputForm", "button22 ", "键盘设置");
			this.myTextInputForm.label8 = ClassINI.GetIniKeyValue("TextInputForm", "label8 ", "所在页面");
			this.myTextInputForm.label16 = ClassINI.GetIniKeyValue("TextInputForm", "label16 ", "名称定义");
			this.myTextInputForm.button3 = ClassINI.GetIniKeyValue("TextInputForm", "button3 ", "设置");
			this.myTextInputForm.checkBox2 = ClassINI.GetIniKeyValue("TextInputForm", "checkBox2 ", "无按钮效果");
			this.myTextInputForm.button5 = ClassINI.GetIniKeyValue("TextInputForm", "button5 ", "指定");
			this.myTextInputForm.label19 = ClassINI.GetIniKeyValue("TextInputForm", "label19 ", "按钮效果：");
			this.myTextInputForm.checkBox3 = ClassINI.GetIniKeyValue("TextInputForm", "checkBox3 ", "数据自动上传");
			this.myTextInputForm.checkBox1 = ClassINI.GetIniKeyValue("TextInputForm", "checkBox1 ", "输入状态返回");
			// checkNext is a control-style name like the rest and keeps the trailing space in its
			// key.
			this.myTextInputForm.checkNext = ClassINI.GetIniKeyValue("TextInputForm", "checkNext ", "不进行页面切换");
			this.myTextInputForm.label17 = ClassINI.GetIniKeyValue("TextInputForm", "label17 ", "页面切换：");
			this.myTextInputForm.button6 = ClassINI.GetIniKeyValue("TextInputForm", "button6 ", "指定");
			this.myTextInputForm.label22 = ClassINI.GetIniKeyValue("TextInputForm", "label22 ", "键盘位置");
			this.myTextInputForm.label20 = ClassINI.GetIniKeyValue("TextInputForm", "label20 ", "Y方向点阵数");
			this.myTextInputForm.label3 = ClassINI.GetIniKeyValue("TextInputForm", "label3 ", "录入模式");
			this.myTextInputForm.label15 = ClassINI.GetIniKeyValue("TextInputForm", "label15 ", "光标颜色");
			this.myTextInputForm.label1 = ClassINI.GetIniKeyValue("TextInputForm", "label1 ", "文本长度");
			this.myTextInputForm.label7 = ClassINI.GetIniKeyValue("TextInputForm", "label7 ", "X方向点阵数");
			this.myTextInputForm.label6 = ClassINI.GetIniKeyValue("TextInputForm", "label6 ", "字库位置");
			this.myTextInputForm.label5 = ClassINI.GetIniKeyValue("TextInputForm", "label5 ", "文本颜色");
			this.myTextInputForm.label11 = ClassINI.GetIniKeyValue("TextInputForm", "label11 ", "变量地址(0x)");
			this.myTextInputForm.label2 = ClassINI.GetIniKeyValue("TextInputForm", "label2 ", "输入过程显示方式");
			// Unlike the Text keys of the other dialogs here, this key has no trailing space. The
			// title is therefore looked up under the key exactly as written, Text with no space.
			this.myTextInputForm.Text = ClassINI.GetIniKeyValue("TextInputForm", "Text", "ASCII录入");
			// From label24 onward the keys have no trailing space, the same split as in the other
			// dialogs.
			this.myTextInputForm.label24 = ClassINI.GetIniKeyValue("TextInputForm", "label24", "背景透明度");
			this.myTextInputForm.label21 = ClassINI.GetIniKeyValue("TextInputForm", "label21", "初始值");
			// The option texts come in pairs, one pair per drop-down: cursor colour black or
			// white, normal display or masking with asterisks, re-entering or editing the text,
			// and current page or another page. The key comboPostionString keeps its spelling as
			// written, because the language file must match it letter for letter.
			this.myTextInputForm.Cur_ColorString_1 = ClassINI.GetIniKeyValue("TextInputForm", "Cur_ColorString_1", "黑色");
			this.myTextInputForm.Cur_ColorString_2 = ClassINI.GetIniKeyValue("TextInputForm", "Cur_ColorString_2", "白色");
			this.myTextInputForm.comboBox1String_1 = ClassINI.GetIniKeyValue("TextInputForm", "comboBox1String_1", "正常显示");
			this.myTextInputForm.comboBox1String_2 = ClassINI.GetIniKeyValue("TextInputForm", "comboBox1String_2", "显示(*),密码输入方式");
			this.myTextInputForm.comboBox2String_1 = ClassINI.GetIniKeyValue("TextInputForm", "comboBox2String_1", "重新录入");
			this.myTextInputForm.comboBox2String_2 = ClassINI.GetIniKeyValue("TextInputForm", "comboBox2String_2", "修改文本");
			this.myTextInputForm.comboPostionString_1 = ClassINI.GetIniKeyValue("TextInputForm", "comboPostionString_1", "当前页");
			this.myTextInputForm.comboPostionString_2 = ClassINI.GetIniKeyValue("TextInputForm", "comboPostionString_2", "其他页");
		}

		/// <summary>
		/// Fills myTouchReturnForm from the TouchReturnForm section. As in the other methods, the
		/// keys up to Text carry a trailing space and label4 does not.
		/// </summary>
		public void change_language_TouchReturnForm()
		{
			this.myTouchReturnForm.button1 = ClassINI.GetIniKeyValue("TouchReturnForm", "button1 ", "指定");
			this.myTouchReturnForm.button5 = ClassINI.GetIniKeyValue("TouchReturnForm", "button5 ", "指定");
			this.myTouchReturnForm.label11 = ClassINI.GetIniKeyValue("TouchReturnForm", "label11 ", "变量地址(0x)");
			this.myTouchReturnForm.label16 = ClassINI.GetIniKeyValue("TouchReturnForm", "label16 ", "名称定义");
			this.myTouchReturnForm.label5 = ClassINI.GetIniKeyValue("TouchReturnForm", "label5 ", "返回值保存方式");
			// The built-in text is a single space, so this label looks blank until the language
			// file supplies a value.
			this.myTouchReturnForm.label3 = ClassINI.GetIniKeyValue("TouchReturnForm", "label3 ", " ");
			this.myTouchReturnForm.label19 = ClassINI.GetIniKeyValue("TouchReturnForm", "label19 ", "按钮效果：");
			this.myTouchReturnForm.checkBox2 = ClassINI.GetIniKeyValue("TouchReturnForm", "checkBox2 ", "无按钮效果");
			this.myTouchReturnForm.checkBox1 = ClassINI.GetIniKeyValue("TouchReturnForm", "checkBox1 ", "不进行页面切换");
			this.myTouchReturnForm.label1 = ClassINI.GetIniKeyValue("TouchReturnForm", "label1 ", "页面切换：");
			// groupBox3 takes a caption like the labels, so this value becomes the group frame's
			// heading text.
			this.myTouchReturnForm.groupBox3 = ClassINI.GetIniKeyValue("TouchReturnForm", "groupBox3 ", "键值(0x)");
			this.myTouchReturnForm.checkBox5 = ClassINI.GetIniKeyValue("TouchReturnForm", "checkBox5 ", "完全按键定义");
			this.myTouchReturnForm.label6 = ClassINI.GetIniKeyValue("TouchReturnForm", "label6 ", "写入位0x");
			// The four radio buttons name the write modes: whole word, high byte, low byte and bit
			// control. They are read in descending order, but the reading order has no effect.
			this.myTouchReturnForm.radioButton4 = ClassINI.GetIniKeyValue("TouchReturnForm", "radioButton4 ", "位控制");
			this.myTouchReturnForm.radioButton3 = ClassINI.GetIniKeyValue("TouchReturnForm", "radioButton3 ", "写入低字节");
			this.myTouchReturnForm.radioButton2 = ClassINI.GetIniKeyValue("TouchReturnForm", "radioButton2 ", "写入高字节");
			this.myTouchReturnForm.radioButton1 = ClassINI.GetIniKeyValue("TouchReturnForm", "radioButton1 ", "按字写入变量");
			this.myTouchReturnForm.checkBox3 = ClassINI.GetIniKeyValue("TouchReturnForm", "checkBox3 ", "基本触控");
			this.myTouchReturnForm.checkBox4 = ClassINI.GetIniKeyValue("TouchReturnForm", "checkBox4 ", "数据自动上传");
			this.myTouchReturnForm.Text = ClassINI.GetIniKeyValue("TouchReturnForm", "Text ", "按键值返回配置");
			// The caption states the time unit of 0.1 s. A translation should keep that unit in
			// the text, because it tells the user how to scale the number they enter.
			this.myTouchReturnForm.label4 = ClassINI.GetIniKeyValue("TouchReturnForm", "label4", "按压时间(单位：0.1s)：");
		}

		/// <summary>
		/// Fills myICOvariableForm from the ICOvariableForm section. label5 and label6 share the
		/// same built-in text but use separate keys. The keys up to Text end in a space and the
		/// later ones do not.
		/// </summary>
		public void change_language_ICOvariableForm()
		{
			this.myICOvariableForm.label9 = ClassINI.GetIniKeyValue("ICOvariableForm", "label9 ", "描述指针(0x)");
			this.myICOvariableForm.label16 = ClassINI.GetIniKeyValue("ICOvariableForm", "label16 ", "名称定义");
			this.myICOvariableForm.label8 = ClassINI.GetIniKeyValue("ICOvariableForm", "label8 ", "显示模式");
			this.myICOvariableForm.label7 = ClassINI.GetIniKeyValue("ICOvariableForm", "label7 ", "图标文件");
			this.myICOvariableForm.label5 = ClassINI.GetIniKeyValue("ICOvariableForm", "label5 ", "对应的图标");
			this.myICOvariableForm.label6 = ClassINI.GetIniKeyValue("ICOvariableForm", "label6 ", "对应的图标");
			this.myICOvariableForm.label4 = ClassINI.GetIniKeyValue("ICOvariableForm", "label4 ", "变量上限");
			this.myICOvariableForm.label3 = ClassINI.GetIniKeyValue("ICOvariableForm", "label3 ", "变量下限");
			this.myICOvariableForm.label2 = ClassINI.GetIniKeyValue("ICOvariableForm", "label2 ", "变量地址(0x)");
			this.myICOvariableForm.label19 = ClassINI.GetIniKeyValue("ICOvariableForm", "label19 ", "初始值");
			this.myICOvariableForm.Text = ClassINI.GetIniKeyValue("ICOvariableForm", "Text ", "图标变量");
			// comboBox1 has two choices, transparent or showing the background. Its caption comes
			// from label8, not from label10 read below.
			this.myICOvariableForm.comboBox1String_1 = ClassINI.GetIniKeyValue("ICOvariableForm", "comboBox1String_1", "透明");
			this.myICOvariableForm.comboBox1String_2 = ClassINI.GetIniKeyValue("ICOvariableForm", "comboBox1String_2", "显示背景");
			this.myICOvariableForm.label10 = ClassINI.GetIniKeyValue("ICOvariableForm", "label10", "背景显示模式");
			this.myICOvariableForm.label13 = ClassINI.GetIniKeyValue("ICOvariableForm", "label13", "背景亮度");
			this.myICOvariableForm.label14 = ClassINI.GetIniKeyValue("ICOvariableForm", "label14", "图标亮度");
			this.myICOvariableForm.label15 = ClassINI.GetIniKeyValue("ICOvariableForm", "label15", "背景色滤除强度");
			// The three cb2 items name the background modes: covering the background picture, and
			// two overlay modes numbered 1 and 2. The digits are part of the text, so a
			// translation should keep them.
			this.myICOvariableForm.cb2_item0 = ClassINI.GetIniKeyValue("ICOvariableForm", "cb2_item0", "覆盖背景图片");
			this.myICOvariableForm.cb2_item1 = ClassINI.GetIniKeyValue("ICOvariableForm", "cb2_item1", "背景图片叠加模式 1");
			this.myICOvariableForm.cb2_item2 = ClassINI.GetIniKeyValue("ICOvariableForm", "cb2_item2", "背景图片叠加模式 2");
			this.myICOvariableForm.cbox_popshow = ClassINI.GetIniKeyValue("ICOvariableForm", "cbox_popshow", "在弹出菜单中显示");
		}

		/// <summary>
		/// Fills myPageSetForm from the PageSetForm section. Only Text carries a trailing space in
		/// its key, and tabPage1 supplies the caption of a tab page rather than of a label.
		/// </summary>
		public void change_language_PageSetForm()
		{
			this.myPageSetForm.label1 = ClassINI.GetIniKeyValue("PageSetForm", "label1", "当前页面 ：");
			this.myPageSetForm.tabPage1 = ClassINI.GetIniKeyValue("PageSetForm", "tabPage1", "变量地址查看");
			this.myPageSetForm.Text = ClassINI.GetIniKeyValue("PageSetForm", "Text ", "查看地址设置");
		}

		/// <summary>
		/// Fills myTDocumentSpaceForm from the TDocumentSpaceForm section with message and prompt
		/// texts. The keys are numbered String_1 to String_50 instead of being named after
		/// controls, so the key says nothing about where a text appears; only its built-in wording
		/// shows its meaning. None of these keys has a trailing space.
		/// </summary>
		public void change_language_TDocumentSpaceForm()
		{
			this.myTDocumentSpaceForm.label2 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "label2", "段数");
			this.myTDocumentSpaceForm.checkBox2 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "checkBox2", "语音 ID");
			this.myTDocumentSpaceForm.label1 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "label1", "键值(0x)");
			this.myTDocumentSpaceForm.checkBox1 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "checkBox1", "键控");
			this.myTDocumentSpaceForm.checkBox3 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "checkBox3", "锁定");
			this.myTDocumentSpaceForm.String_1 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_1", "打开出错，请导入配置文件，以还原配置文件");
			this.myTDocumentSpaceForm.String_2 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_2", "动画显示设置");
			this.myTDocumentSpaceForm.String_3 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_3", "图标变量");
			this.myTDocumentSpaceForm.String_4 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_4", "基础触控");
			this.myTDocumentSpaceForm.String_5 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_5", "DGUS Tool 工程路径: ");
			// The built-in value has the "description|pattern" shape of a Windows Forms
			// file-dialog filter. Only the part before the bar is display text, and a translation
			// must keep the bar and the *.hmi pattern unchanged.
			this.myTDocumentSpaceForm.String_6 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_6", "文件 HMI (*.hmi)|*.hmi");
			// The question refers to a 'Yes' button choice. A translation should name the button
			// the way the dialog shows it to the user.
			this.myTDocumentSpaceForm.String_7 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_7", "是否关闭工程?, 选择'是', 则会丢失修改的内容");
			this.myTDocumentSpaceForm.String_8 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_8", "提示");
			this.myTDocumentSpaceForm.String_9 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_9", "在工程目录中未找到字库文件，请将字库文件拷贝到工程目录中");
			this.myTDocumentSpaceForm.String_10 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_10", "加载成功");
			this.myTDocumentSpaceForm.String_11 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_11", "保存成功");
			this.myTDocumentSpaceForm.String_12 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_12", "生成完成，文件名为： HMIConfig.bin，存放当前工程目录下");
			this.myTDocumentSpaceForm.String_13 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_13", "没有需要生成触控配置的设置");
			this.myTDocumentSpaceForm.String_14 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_14", "确定删除选中的图片?");
			this.myTDocumentSpaceForm.String_15 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_15", "确定删除所有图片?");
			this.myTDocumentSpaceForm.String_16 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_16", "已经是第一行了");
			this.myTDocumentSpaceForm.String_17 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_17", "已经是最后一行了");
			this.myTDocumentSpaceForm.String_18 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_18", "请先增加图片！");
			this.myTDocumentSpaceForm.String_19 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_19", "请选择一个路径！");
			// The placeholders {0} and {1} follow .NET composite-format syntax. A translated value
			// should keep both so that both inserted values still appear.
			this.myTDocumentSpaceForm.String_20 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_20", " 图片 {0} 和 图片 {1},文件名重复， 请重新命名.");
			this.myTDocumentSpaceForm.String_21 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_21", "配置文件生成成功!");
			// The text ends with a colon and a space and has no value after it, so it is a
			// sentence start rather than a complete message. A translation should keep that
			// trailing form.
			this.myTDocumentSpaceForm.String_22 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_22", "生成失败, 请检测变量配置数量是否大于： ");
			this.myTDocumentSpaceForm.String_23 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_23", "生成失败, DWINSET 目录是否只读");
			this.myTDocumentSpaceForm.String_24 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_24", "生成失败!");
			// String_25 and String_26 are two halves of one sentence, split around an opening and
			// a closing bracket. Translate them as fragments and keep their brackets and edge
			// spaces.
			this.myTDocumentSpaceForm.String_25 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_25", "图片 [ ");
			this.myTDocumentSpaceForm.String_26 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_26", " ] 按钮配置有交叉. 请检测并重试.");
			// This is another {0} placeholder for a single inserted value, with a leading space in
			// the built-in text.
			this.myTDocumentSpaceForm.String_27 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_27", " 第 {0} 页，变量地址或初始值设置错误，请检测");
			this.myTDocumentSpaceForm.String_28 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_28", "导出错误，请关闭 Excel 并重试 ");
			this.myTDocumentSpaceForm.String_29 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_29", "导出完成！");
			this.myTDocumentSpaceForm.String_30 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_30", "未找到13配置文件，请重新选择路径!");
			this.myTDocumentSpaceForm.String_31 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_31", "未找到14配置文件，请重新选择路径!");
			this.myTDocumentSpaceForm.String_32 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_32", "请先打开或者创建工程！");
			this.myTDocumentSpaceForm.String_33 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_33", "没有可预览的图片，请在图片设置中添加图片后进行预览");
			// The built-in text lays out two numbered choices with \r\n breaks. A translation has
			// to keep the same two Yes/No meanings in the same order, because the text tells the
			// user what each button does.
			this.myTDocumentSpaceForm.String_34 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_34", "将工程保存到一个新目录下，保存方式分为正常保存和偏转90度保存\r\n \r\n 1、选择“是”，将工程按现有方式保存到新目录下\r\n 2、选择“否”，将工程下的图片按90度偏转后保存到新目录下\r\n\r\n  另存过程花费时间比较长，请耐心等待...");
			// String_35, String_36 and String_37 are sentence fragments, not standalone messages.
			// Each holds only part of a statement about a description pointer conflict between two
			// screens.
			this.myTDocumentSpaceForm.String_35 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_35", "画面");
			this.myTDocumentSpaceForm.String_36 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_36", "与");
			this.myTDocumentSpaceForm.String_37 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_37", "画面的描述指针冲突!");
			this.myTDocumentSpaceForm.String_38 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_38", "自定义提示");
			// String_39 through String_50 have no built-in wording. Any text these slots hold
			// comes only from the language file.
			this.myTDocumentSpaceForm.String_39 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_39", "");
			this.myTDocumentSpaceForm.String_40 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_40", "");
			this.myTDocumentSpaceForm.String_41 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_41", "");
			this.myTDocumentSpaceForm.String_42 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_42", "");
			this.myTDocumentSpaceForm.String_43 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_43", "");
			this.myTDocumentSpaceForm.String_44 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_44", "");
			this.myTDocumentSpaceForm.String_45 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_45", "");
			this.myTDocumentSpaceForm.String_46 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_46", "");
			this.myTDocumentSpaceForm.String_47 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_47", "");
			this.myTDocumentSpaceForm.String_48 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_48", "");
			this.myTDocumentSpaceForm.String_49 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_49", "");
			this.myTDocumentSpaceForm.String_50 = ClassINI.GetIniKeyValue("TDocumentSpaceForm", "String_50", "");
		}
	}
}
