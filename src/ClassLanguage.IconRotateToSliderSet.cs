/*
 * Fills the caption and list-entry strings of eleven configuration dialogs from the language
 * settings, one method per dialog. Each method uses one fixed section name and calls
 * ClassINI.GetIniKeyValue once per key, passing the built-in text as the third argument. It stores
 * each result in the dialog object's member named after the matching control. The methods share no
 * state beyond those dialog objects and can run in any order. Each dialog object must already
 * exist when its method runs, because assigning a member through a null reference throws
 * NullReferenceException.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;


namespace BizDraw {
	public partial class ClassLanguage
	{
		/// <summary>
		/// Reads the rotating-icon dialog's texts from the ICONRotate section. The label17 default
		/// states the angle encoding: the field takes 0 to 720, written as 0x000 to 0x2D0, in
		/// half-degree units, so 720 × 0.5° gives one full 360° turn. A translation should keep
		/// those figures unchanged.
		/// </summary>
		public void change_language_ICONRotateForm(){
		// Key strings are passed exactly as written. Here label6 and label17 end in a space while
		// the other keys of this section do not, so the settings file must spell each key exactly
		// as it appears in the call.
		myICONRotateForm.label6=ClassINI.GetIniKeyValue("ICONRotate", "label6 ", "屏幕旋转中心，系统自动默认为配置按钮的左上坐标");
		myICONRotateForm.label17=ClassINI.GetIniKeyValue("ICONRotate", "label17 ", "旋转角度，0-720（0x000-0x2D0），单位0.5°");
		myICONRotateForm.button2=ClassINI.GetIniKeyValue("ICONRotate", "button2", "旋转演示");
		myICONRotateForm.label13=ClassINI.GetIniKeyValue("ICONRotate", "label13", "终止旋转角度");
		myICONRotateForm.label14=ClassINI.GetIniKeyValue("ICONRotate", "label14", "起始旋转角度");
		myICONRotateForm.label9=ClassINI.GetIniKeyValue("ICONRotate", "label9", "终止旋转角度变量值");
		myICONRotateForm.label12=ClassINI.GetIniKeyValue("ICONRotate", "label12", "起始旋转角度变量值");
		myICONRotateForm.label2=ClassINI.GetIniKeyValue("ICONRotate", "label2", "变量地址(0x)");
		myICONRotateForm.label15=ClassINI.GetIniKeyValue("ICONRotate", "label15", "描述指针(0x)");
		myICONRotateForm.label4=ClassINI.GetIniKeyValue("ICONRotate", "label4", "图标ID");
		myICONRotateForm.label7=ClassINI.GetIniKeyValue("ICONRotate", "label7", "图标文件");
		myICONRotateForm.label16=ClassINI.GetIniKeyValue("ICONRotate", "label16", "名称定义");
		myICONRotateForm.label19=ClassINI.GetIniKeyValue("ICONRotate", "label19", "初始值");
		// label3 captions the icon's own rotation centre. label6 above describes the screen
		// rotation centre, which its default says is taken from the configured button's top-left
		// corner.
		myICONRotateForm.label3=ClassINI.GetIniKeyValue("ICONRotate", "label3", "图标旋转中心");
		myICONRotateForm.label8=ClassINI.GetIniKeyValue("ICONRotate", "label8", "显示模式");
		myICONRotateForm.TabText=ClassINI.GetIniKeyValue("ICONRotate", "TabText", "图标旋转指示");
		myICONRotateForm.label5=ClassINI.GetIniKeyValue("ICONRotate", "label5", "背景色滤除强度");
		// comboBox1String_1 and _2 supply the two display-mode entries, transparent or show
		// background. comboBox2String_1 to _3 supply the three variable entries: whole integer,
		// high byte and low byte.
		myICONRotateForm.comboBox1String_1=ClassINI.GetIniKeyValue("ICONRotate", "comboBox1String_1", "透明");
		myICONRotateForm.comboBox1String_2=ClassINI.GetIniKeyValue("ICONRotate", "comboBox1String_2", "显示背景");
		myICONRotateForm.comboBox2String_1=ClassINI.GetIniKeyValue("ICONRotate", "comboBox2String_1", "指向整型变量");
		myICONRotateForm.comboBox2String_2=ClassINI.GetIniKeyValue("ICONRotate", "comboBox2String_2", "指向高字节数据");
		myICONRotateForm.comboBox2String_3=ClassINI.GetIniKeyValue("ICONRotate", "comboBox2String_3", "指向低字节数据");
		}

		/// <summary>
		/// Reads the image-animation dialog's texts from the ImgAnimate section. The same member
		/// name can map to differently spelled keys in different sections: TabText is read with a
		/// trailing space here but without one in ICONRotate, so check the keys of each section
		/// separately.
		/// </summary>
		public void change_language_ImgAnimateForm(){
		myImgAnimateForm.label2=ClassINI.GetIniKeyValue("ImgAnimate", "label2 ", "描述指针(0x)");
		myImgAnimateForm.label3=ClassINI.GetIniKeyValue("ImgAnimate", "label3 ", "显示时间设置");
		myImgAnimateForm.label6=ClassINI.GetIniKeyValue("ImgAnimate", "label6 ", "起始图片位置");
		myImgAnimateForm.label5=ClassINI.GetIniKeyValue("ImgAnimate", "label5 ", "终止图片位置");
		myImgAnimateForm.label16=ClassINI.GetIniKeyValue("ImgAnimate", "label16 ", "名称定义");
		myImgAnimateForm.TabText=ClassINI.GetIniKeyValue("ImgAnimate", "TabText ", "图片动画显示");
		// button5 and the keys after it are read without a trailing space, unlike the six keys
		// above them in this method.
		myImgAnimateForm.button5=ClassINI.GetIniKeyValue("ImgAnimate", "button5", "指定");
		myImgAnimateForm.label7=ClassINI.GetIniKeyValue("ImgAnimate", "label7", "图片库位置");
		myImgAnimateForm.label19=ClassINI.GetIniKeyValue("ImgAnimate", "label19", "结束后返回页面:");
		// The myGroupBox1 default names 0x00 as the value for the SD card setting. A translation
		// should keep that code as written, since it is shown to the user as a literal value.
		myImgAnimateForm.myGroupBox1=ClassINI.GetIniKeyValue("ImgAnimate", "myGroupBox1", "图片库位置(0x00:SD 卡配置值)");
		}

		/// <summary>
		/// Sets only three texts: the two buttons and the window Text. The section name is the
		/// lowercase imgview and lacks the Form suffix that most sections here carry, so a settings
		/// file must use exactly that spelling.
		/// </summary>
		public void change_language_imgviewForm(){
		myimgviewForm.button1=ClassINI.GetIniKeyValue("imgview", "button1 ", "确定");
		myimgviewForm.button2=ClassINI.GetIniKeyValue("imgview", "button2 ", "取消");
		myimgviewForm.Text=ClassINI.GetIniKeyValue("imgview", "Text ", "图片预览");
		}

		/// <summary>
		/// Reads the step-adjuster dialog's texts from the IncAdjustForm section. Every key except
		/// the combo-box entries carries a trailing space.
		/// </summary>
		public void change_language_IncAdjustForm(){
		myIncAdjustForm.label11=ClassINI.GetIniKeyValue("IncAdjustForm", "label11 ", "变量地址(0x)");
		myIncAdjustForm.label3=ClassINI.GetIniKeyValue("IncAdjustForm", "label3 ", "变量类型");
		myIncAdjustForm.label16=ClassINI.GetIniKeyValue("IncAdjustForm", "label16 ", "名称");
		myIncAdjustForm.checkBox2=ClassINI.GetIniKeyValue("IncAdjustForm", "checkBox2 ", "无按钮效果");
		myIncAdjustForm.label19=ClassINI.GetIniKeyValue("IncAdjustForm", "label19 ", "按钮效果：");
		myIncAdjustForm.button5=ClassINI.GetIniKeyValue("IncAdjustForm", "button5 ", "指定");
		myIncAdjustForm.checkBox3=ClassINI.GetIniKeyValue("IncAdjustForm", "checkBox3 ", "数据自动上传");
		// radioButton1 to radioButton4 label four write modes: whole word, high byte, low byte and
		// bit control. label6 captions the write-bit field in hexadecimal.
		myIncAdjustForm.label6=ClassINI.GetIniKeyValue("IncAdjustForm", "label6 ", "写入位(0x)");
		myIncAdjustForm.radioButton4=ClassINI.GetIniKeyValue("IncAdjustForm", "radioButton4 ", "位控制");
		myIncAdjustForm.radioButton3=ClassINI.GetIniKeyValue("IncAdjustForm", "radioButton3 ", "写入低字节");
		myIncAdjustForm.radioButton2=ClassINI.GetIniKeyValue("IncAdjustForm", "radioButton2 ", "写入高字节");
		myIncAdjustForm.radioButton1=ClassINI.GetIniKeyValue("IncAdjustForm", "radioButton1 ", "按字写入变量");
		// label9 and label10 caption the upper and lower limits, and label5 captions the choice of
		// what happens past them. The text for those choices comes from the comboBox2 entries
		// below.
		myIncAdjustForm.label9=ClassINI.GetIniKeyValue("IncAdjustForm", "label9 ", "上限");
		myIncAdjustForm.label10=ClassINI.GetIniKeyValue("IncAdjustForm", "label10 ", "下限");
		myIncAdjustForm.label5=ClassINI.GetIniKeyValue("IncAdjustForm", "label5 ", "逾限处理方式");
		myIncAdjustForm.label4=ClassINI.GetIniKeyValue("IncAdjustForm", "label4 ", "调节步长");
		myIncAdjustForm.label1=ClassINI.GetIniKeyValue("IncAdjustForm", "label1 ", "调节方式");
		myIncAdjustForm.label8=ClassINI.GetIniKeyValue("IncAdjustForm", "label8 ", "按键效果");
		myIncAdjustForm.TabText=ClassINI.GetIniKeyValue("IncAdjustForm", "TabText ", "增量调节");
		// Cb_vartypeString_1 to _3 are the variable-type entries: word, high byte and low byte.
		// The comboBox2 entries name the two out-of-range behaviours, stopping at the limit or
		// cycling round. The comboBox3 entries choose between repeating while the key is held and
		// adjusting once per press.
		myIncAdjustForm.Cb_vartypeString_1=ClassINI.GetIniKeyValue("IncAdjustForm", "Cb_vartypeString_1", "按字调节");
		myIncAdjustForm.Cb_vartypeString_2=ClassINI.GetIniKeyValue("IncAdjustForm", "Cb_vartypeString_2", "调节高字节");
		myIncAdjustForm.Cb_vartypeString_3=ClassINI.GetIniKeyValue("IncAdjustForm", "Cb_vartypeString_3", "调节低字节");
		myIncAdjustForm.comboBox2String_1=ClassINI.GetIniKeyValue("IncAdjustForm", "comboBox2String_1", "停止（等于门限）");
		myIncAdjustForm.comboBox2String_2=ClassINI.GetIniKeyValue("IncAdjustForm", "comboBox2String_2", "循环调节");
		myIncAdjustForm.comboBox3String_1=ClassINI.GetIniKeyValue("IncAdjustForm", "comboBox3String_1", "按住键时连续调节");
		myIncAdjustForm.comboBox3String_2=ClassINI.GetIniKeyValue("IncAdjustForm", "comboBox3String_2", "按住键时只调节一次");
		}

		/// <summary>
		/// Reads the synchronous-return dialog's texts from the K_DO_RETForm section. groupBox3,
		/// groupBox4 and groupBox5 caption the first press, the held press and the release. Each
		/// group has its own data-length, mode and initial-value labels (label7/label4/label20,
		/// label8/label11/label18, label12/label15/label17). Their defaults are identical, but their keys are separate, so a
		/// translation can word them differently.
		/// </summary>
		public void change_language_K_DO_RETForm(){
		myK_DO_RETForm.label16=ClassINI.GetIniKeyValue("K_DO_RETForm", "label16 ", "名称定义");
		myK_DO_RETForm.checkBox2=ClassINI.GetIniKeyValue("K_DO_RETForm", "checkBox2 ", "无按钮效果");
		myK_DO_RETForm.label19=ClassINI.GetIniKeyValue("K_DO_RETForm", "label19 ", "按钮效果：");
		myK_DO_RETForm.button5=ClassINI.GetIniKeyValue("K_DO_RETForm", "button5 ", "指定");
		myK_DO_RETForm.groupBox5=ClassINI.GetIniKeyValue("K_DO_RETForm", "groupBox5 ", "松开按压");
		myK_DO_RETForm.label12=ClassINI.GetIniKeyValue("K_DO_RETForm", "label12 ", "数据长度");
		myK_DO_RETForm.label15=ClassINI.GetIniKeyValue("K_DO_RETForm", "label15 ", "模式");
		myK_DO_RETForm.groupBox4=ClassINI.GetIniKeyValue("K_DO_RETForm", "groupBox4 ", "持续按压");
		myK_DO_RETForm.label8=ClassINI.GetIniKeyValue("K_DO_RETForm", "label8 ", "数据长度");
		myK_DO_RETForm.label11=ClassINI.GetIniKeyValue("K_DO_RETForm", "label11 ", "模式");
		myK_DO_RETForm.groupBox3=ClassINI.GetIniKeyValue("K_DO_RETForm", "groupBox3 ", "第一次按压");
		myK_DO_RETForm.label7=ClassINI.GetIniKeyValue("K_DO_RETForm", "label7 ", "数据长度");
		myK_DO_RETForm.label4=ClassINI.GetIniKeyValue("K_DO_RETForm", "label4 ", "模式");
		myK_DO_RETForm.label20=ClassINI.GetIniKeyValue("K_DO_RETForm", "label20 ", "初值");
		myK_DO_RETForm.label18=ClassINI.GetIniKeyValue("K_DO_RETForm", "label18 ", "初值");
		myK_DO_RETForm.label17=ClassINI.GetIniKeyValue("K_DO_RETForm", "label17 ", "初值");
		// checkNext, label1 and button1 carry the page-switch texts. The dialog title goes to Text
		// here rather than to TabText as in the ICONRotate and IncAdjustForm sections.
		myK_DO_RETForm.checkNext=ClassINI.GetIniKeyValue("K_DO_RETForm", "checkNext ", "不进行页面切换");
		myK_DO_RETForm.label1=ClassINI.GetIniKeyValue("K_DO_RETForm", "label1 ", "页面切换：");
		myK_DO_RETForm.button1=ClassINI.GetIniKeyValue("K_DO_RETForm", "button1 ", "指定");
		myK_DO_RETForm.Text=ClassINI.GetIniKeyValue("K_DO_RETForm", "Text ", "同步数据返回");
		}

		/// <summary>
		/// Reads the parameter-configuration dialog's texts from the ParamConfigForm section.
		/// button1 and button5 share the same default but come from separate keys, so each can be
		/// translated on its own.
		/// </summary>
		public void change_language_ParamConfigForm(){
		myParamConfigForm.button1=ClassINI.GetIniKeyValue("ParamConfigForm", "button1 ", "指定");
		myParamConfigForm.button5=ClassINI.GetIniKeyValue("ParamConfigForm", "button5 ", "指定");
		myParamConfigForm.label16=ClassINI.GetIniKeyValue("ParamConfigForm", "label16 ", "名称定义");
		myParamConfigForm.label19=ClassINI.GetIniKeyValue("ParamConfigForm", "label19 ", "按钮效果：");
		myParamConfigForm.checkBox2=ClassINI.GetIniKeyValue("ParamConfigForm", "checkBox2 ", "无按钮效果");
		myParamConfigForm.checkBox1=ClassINI.GetIniKeyValue("ParamConfigForm", "checkBox1 ", "不进行页面切换");
		myParamConfigForm.label1=ClassINI.GetIniKeyValue("ParamConfigForm", "label1 ", "页面切换：");
		myParamConfigForm.checkBox4=ClassINI.GetIniKeyValue("ParamConfigForm", "checkBox4 ", "数据自动上传");
		myParamConfigForm.Text=ClassINI.GetIniKeyValue("ParamConfigForm", "Text ", "参数配置");
		}

		/// <summary>
		/// Reads the pop-up menu dialog's texts from the PopMenuForm section. Every key but the
		/// last carries a trailing space; label1 is read without one.
		/// </summary>
		public void change_language_PopMenuForm(){
		myPopMenuForm.label11=ClassINI.GetIniKeyValue("PopMenuForm", "label11 ", "变量地址(0x)");
		myPopMenuForm.label3=ClassINI.GetIniKeyValue("PopMenuForm", "label3 ", "变量类型");
		myPopMenuForm.button1=ClassINI.GetIniKeyValue("PopMenuForm", "button1 ", "设置");
		myPopMenuForm.label10=ClassINI.GetIniKeyValue("PopMenuForm", "label10 ", "显示位置");
		myPopMenuForm.label9=ClassINI.GetIniKeyValue("PopMenuForm", "label9 ", "菜单区域");
		myPopMenuForm.button22=ClassINI.GetIniKeyValue("PopMenuForm", "button22 ", "弹出菜单设置");
		myPopMenuForm.label8=ClassINI.GetIniKeyValue("PopMenuForm", "label8 ", "所在页面");
		myPopMenuForm.label16=ClassINI.GetIniKeyValue("PopMenuForm", "label16 ", "名称定义");
		myPopMenuForm.checkBox2=ClassINI.GetIniKeyValue("PopMenuForm", "checkBox2 ", "无按钮效果");
		myPopMenuForm.label19=ClassINI.GetIniKeyValue("PopMenuForm", "label19 ", "按钮效果：");
		myPopMenuForm.button5=ClassINI.GetIniKeyValue("PopMenuForm", "button5 ", "指定");
		myPopMenuForm.checkBox3=ClassINI.GetIniKeyValue("PopMenuForm", "checkBox3 ", "数据自动上传");
		// The label6 default writes 0x without the parentheses used for the same caption in
		// IncAdjustForm. The two sections are therefore separate entries and do not reuse each
		// other's text.
		myPopMenuForm.label6=ClassINI.GetIniKeyValue("PopMenuForm", "label6 ", "写入位0x");
		myPopMenuForm.radioButton4=ClassINI.GetIniKeyValue("PopMenuForm", "radioButton4 ", "位控制");
		myPopMenuForm.radioButton3=ClassINI.GetIniKeyValue("PopMenuForm", "radioButton3 ", "写入低字节");
		myPopMenuForm.radioButton2=ClassINI.GetIniKeyValue("PopMenuForm", "radioButton2 ", "写入高字节");
		myPopMenuForm.radioButton1=ClassINI.GetIniKeyValue("PopMenuForm", "radioButton1 ", "按字写入变量");
		myPopMenuForm.Text=ClassINI.GetIniKeyValue("PopMenuForm", "Text ", "弹出菜单配置");
		myPopMenuForm.label1=ClassINI.GetIniKeyValue("PopMenuForm", "label1", "背景透明度");
		}

		/// <summary>
		/// Reads the QR code dialog's texts from the QRCodeForm section. label8 is the only default
		/// in this method written in English rather than Chinese.
		/// </summary>
		public void change_language_QRCodeForm(){
		myQRCodeForm.label8=ClassINI.GetIniKeyValue("QRCodeForm", "label8 ", "Unit_Pixels");
		myQRCodeForm.label2=ClassINI.GetIniKeyValue("QRCodeForm", "label2 ", "变量地址(0x)");
		myQRCodeForm.label4=ClassINI.GetIniKeyValue("QRCodeForm", "label4 ", "描述指针(0x)");
		myQRCodeForm.label16=ClassINI.GetIniKeyValue("QRCodeForm", "label16 ", "名称定义");
		myQRCodeForm.Text=ClassINI.GetIniKeyValue("QRCodeForm", "Text ", "二维码");
		myQRCodeForm.label12=ClassINI.GetIniKeyValue("QRCodeForm", "label12", "显示模式");
		myQRCodeForm.label3=ClassINI.GetIniKeyValue("QRCodeForm", "label3", "显示颜色");
		myQRCodeForm.label5=ClassINI.GetIniKeyValue("QRCodeForm", "label5", "背景颜色");
		myQRCodeForm.label6=ClassINI.GetIniKeyValue("QRCodeForm", "label6", "二维码颜色");
		// The cb1 entries choose black-and-white or custom colours, and the cb2 entries choose
		// automatic sizing or a fixed 73*73 size. Keep the 73*73 figure when translating, because
		// it describes a concrete size.
		myQRCodeForm.cb1_item0=ClassINI.GetIniKeyValue("QRCodeForm", "cb1_item0", "黑白色");
		myQRCodeForm.cb1_item1=ClassINI.GetIniKeyValue("QRCodeForm", "cb1_item1", "自定义");
		myQRCodeForm.cb2_item0=ClassINI.GetIniKeyValue("QRCodeForm", "cb2_item0", "自动匹配大小");
		myQRCodeForm.cb2_item1=ClassINI.GetIniKeyValue("QRCodeForm", "cb2_item1", "固定73*73");
		}

		/// <summary>
		/// Reads the rotary-adjust dialog's texts from the RotateadjustForm section. label9 and
		/// label10 caption the end and start angles A1 and A0. label8 and label5 caption the outer
		/// and inner radii R1 and R0, and label7 the centre coordinate. The letter-and-digit
		/// prefixes in these defaults are the same in every entry, so translations should keep
		/// them.
		/// </summary>
		public void change_language_RotateadjustForm(){
		myRotateadjustForm.label16=ClassINI.GetIniKeyValue("RotateadjustForm", "label16 ", "名称定义");
		myRotateadjustForm.checkBox2=ClassINI.GetIniKeyValue("RotateadjustForm", "checkBox2 ", "无按钮效果");
		myRotateadjustForm.label19=ClassINI.GetIniKeyValue("RotateadjustForm", "label19 ", "按钮效果：");
		myRotateadjustForm.button5=ClassINI.GetIniKeyValue("RotateadjustForm", "button5 ", "指定");
		// label11 and label12 share one default for the return-value captions but are read from
		// separate keys.
		myRotateadjustForm.label12=ClassINI.GetIniKeyValue("RotateadjustForm", "label12 ", "对应返回值");
		myRotateadjustForm.label11=ClassINI.GetIniKeyValue("RotateadjustForm", "label11 ", "对应返回值");
		myRotateadjustForm.label9=ClassINI.GetIniKeyValue("RotateadjustForm", "label9 ", "A1(终止角度)");
		myRotateadjustForm.label10=ClassINI.GetIniKeyValue("RotateadjustForm", "label10 ", "A0(起始角度)");
		myRotateadjustForm.label8=ClassINI.GetIniKeyValue("RotateadjustForm", "label8 ", "R1(区域外径)");
		myRotateadjustForm.label7=ClassINI.GetIniKeyValue("RotateadjustForm", "label7 ", "圆心坐标");
		myRotateadjustForm.label5=ClassINI.GetIniKeyValue("RotateadjustForm", "label5 ", "R0(区域内径)");
		myRotateadjustForm.label6=ClassINI.GetIniKeyValue("RotateadjustForm", "label6 ", "变量地址(0x)");
		myRotateadjustForm.label4=ClassINI.GetIniKeyValue("RotateadjustForm", "label4 ", "调节数据格式");
		myRotateadjustForm.checkNext=ClassINI.GetIniKeyValue("RotateadjustForm", "checkNext ", "不进行页面切换");
		myRotateadjustForm.label1=ClassINI.GetIniKeyValue("RotateadjustForm", "label1 ", "页面切换：");
		myRotateadjustForm.button1=ClassINI.GetIniKeyValue("RotateadjustForm", "button1 ", "指定");
		myRotateadjustForm.button3=ClassINI.GetIniKeyValue("RotateadjustForm", "button3 ", "设置");
		myRotateadjustForm.Text=ClassINI.GetIniKeyValue("RotateadjustForm", "Text ", "转动调节");
		// Each data-format entry begins with its code: 0x00 for whole integer, 0x01 for high byte
		// and 0x02 for low byte. Translations should keep the codes and change only the bracketed
		// words, which use full-width parentheses in the defaults.
		myRotateadjustForm.comboBox1String_1=ClassINI.GetIniKeyValue("RotateadjustForm", "comboBox1String_1", "0x00 （整数）");
		myRotateadjustForm.comboBox1String_2=ClassINI.GetIniKeyValue("RotateadjustForm", "comboBox1String_2", "0x01 （高字节）");
		myRotateadjustForm.comboBox1String_3=ClassINI.GetIniKeyValue("RotateadjustForm", "comboBox1String_3", "0x02 （低字节）");
		}

		/// <summary>
		/// Reads the clock-display dialog's texts from the RTCDISForm section. Letter codes and
		/// their meanings come in adjacent pairs: label20 Y with label21 (year), label22 M with
		/// label23 (month), label24 D with label25 (day), label26 H with label27 (hour), label28 Q
		/// with label29 (minute), label30 S with label31 (second), and label32 W with label33
		/// (weekday).
		/// </summary>
		public void change_language_RTCDISForm(){
		myRTCDISForm.checkBox1=ClassINI.GetIniKeyValue("RTCDISForm", "checkBox1 ", "显示星期");
		myRTCDISForm.label2=ClassINI.GetIniKeyValue("RTCDISForm", "label2 ", "日期格式：");
		myRTCDISForm.label12=ClassINI.GetIniKeyValue("RTCDISForm", "label12 ", "RTC编码表：");
		myRTCDISForm.label18=ClassINI.GetIniKeyValue("RTCDISForm", "label18 ", "使用RTC编码表和ASCII字符构成");
		myRTCDISForm.label28=ClassINI.GetIniKeyValue("RTCDISForm", "label28 ", "Q");
		myRTCDISForm.label29=ClassINI.GetIniKeyValue("RTCDISForm", "label29 ", "公历_分钟");
		myRTCDISForm.label26=ClassINI.GetIniKeyValue("RTCDISForm", "label26 ", "H");
		myRTCDISForm.label27=ClassINI.GetIniKeyValue("RTCDISForm", "label27 ", "公历_小时");
		myRTCDISForm.label24=ClassINI.GetIniKeyValue("RTCDISForm", "label24 ", "D");
		myRTCDISForm.label25=ClassINI.GetIniKeyValue("RTCDISForm", "label25 ", "公历_日");
		myRTCDISForm.label22=ClassINI.GetIniKeyValue("RTCDISForm", "label22 ", "M");
		myRTCDISForm.label20=ClassINI.GetIniKeyValue("RTCDISForm", "label20 ", "Y");
		myRTCDISForm.label21=ClassINI.GetIniKeyValue("RTCDISForm", "label21 ", "公历_年");
		myRTCDISForm.label19=ClassINI.GetIniKeyValue("RTCDISForm", "label19 ", "编码");
		myRTCDISForm.label23=ClassINI.GetIniKeyValue("RTCDISForm", "label23 ", "月");
		myRTCDISForm.label8=ClassINI.GetIniKeyValue("RTCDISForm", "label8 ", "说明");
		myRTCDISForm.label32=ClassINI.GetIniKeyValue("RTCDISForm", "label32 ", "W");
		myRTCDISForm.label33=ClassINI.GetIniKeyValue("RTCDISForm", "label33 ", "公历_星期");
		myRTCDISForm.label30=ClassINI.GetIniKeyValue("RTCDISForm", "label30 ", "S");
		myRTCDISForm.label31=ClassINI.GetIniKeyValue("RTCDISForm", "label31 ", "公历_秒");
		// These labels form two worked samples based on the time assumed in label7 and introduced
		// by label9. The pattern M-D W H:Q in label6 is shown as 05-02 WED 12：00 in label10. The
		// pattern Y-M-D H:Q:S in label14 is shown as the date, time and weekday in label13.
		// Translate a pattern and its result together, or the samples will no longer match.
		myRTCDISForm.label6=ClassINI.GetIniKeyValue("RTCDISForm", "label6 ", "M-D W H:Q 将显示为");
		myRTCDISForm.label7=ClassINI.GetIniKeyValue("RTCDISForm", "label7 ", "2012-05-02  12:00:00");
		myRTCDISForm.label14=ClassINI.GetIniKeyValue("RTCDISForm", "label14 ", "Y-M-D H:Q:S 将显示为");
		myRTCDISForm.label13=ClassINI.GetIniKeyValue("RTCDISForm", "label13 ", "2012-05-02 12:00:00 星期三");
		myRTCDISForm.label10=ClassINI.GetIniKeyValue("RTCDISForm", "label10 ", "05-02 WED 12：00");
		myRTCDISForm.label9=ClassINI.GetIniKeyValue("RTCDISForm", "label9 ", "假设当前时间是:");
		myRTCDISForm.label1=ClassINI.GetIniKeyValue("RTCDISForm", "label1 ", "描述指针(SP)");
		myRTCDISForm.label4=ClassINI.GetIniKeyValue("RTCDISForm", "label4 ", "描述指针(0x)");
		myRTCDISForm.label11=ClassINI.GetIniKeyValue("RTCDISForm", "label11 ", "X方向点阵数");
		myRTCDISForm.label15=ClassINI.GetIniKeyValue("RTCDISForm", "label15 ", "字库位置");
		myRTCDISForm.label3=ClassINI.GetIniKeyValue("RTCDISForm", "label3 ", "字体颜色");
		myRTCDISForm.label16=ClassINI.GetIniKeyValue("RTCDISForm", "label16 ", "名称定义");
		myRTCDISForm.Text=ClassINI.GetIniKeyValue("RTCDISForm", "Text ", "RTC显示");
		// checkBox2 is the only key in this section read without a trailing space.
		myRTCDISForm.checkBox2=ClassINI.GetIniKeyValue("RTCDISForm", "checkBox2", "字符间距自动调整");
		}

		/// <summary>
		/// Reads the slider dialog's texts from the SliderSetForm section, the longest list in this
		/// class. The LableA default says the start and end scale coordinates default to the
		/// configured button's area. LableA is spelled that way in both the member and the key.
		/// </summary>
		public void change_language_SliderSetForm(){
		mySliderSetForm.label10=ClassINI.GetIniKeyValue("SliderSetForm", "label10 ", "终止刻度坐标");
		mySliderSetForm.LableA=ClassINI.GetIniKeyValue("SliderSetForm", "LableA ", "起始和终止刻度坐标，系统自动默认为配置按钮的区域范围");
		mySliderSetForm.label13=ClassINI.GetIniKeyValue("SliderSetForm", "label13 ", "变量类型");
		mySliderSetForm.label6=ClassINI.GetIniKeyValue("SliderSetForm", "label6 ", "(X)坐标前移偏移量");
		mySliderSetForm.label4=ClassINI.GetIniKeyValue("SliderSetForm", "label4 ", "图标显示(Y)坐标值");
		mySliderSetForm.label8=ClassINI.GetIniKeyValue("SliderSetForm", "label8 ", "显示模式");
		mySliderSetForm.label7=ClassINI.GetIniKeyValue("SliderSetForm", "label7 ", "图标文件");
		mySliderSetForm.label5=ClassINI.GetIniKeyValue("SliderSetForm", "label5 ", "滑动图标");
		mySliderSetForm.label14=ClassINI.GetIniKeyValue("SliderSetForm", "label14 ", "描述指针(0x)");
		mySliderSetForm.label9=ClassINI.GetIniKeyValue("SliderSetForm", "label9 ", "终止变量刻度值");
		mySliderSetForm.label16=ClassINI.GetIniKeyValue("SliderSetForm", "label16 ", "名称定义");
		mySliderSetForm.label3=ClassINI.GetIniKeyValue("SliderSetForm", "label3 ", "起始变量刻度值");
		mySliderSetForm.label2=ClassINI.GetIniKeyValue("SliderSetForm", "label2 ", "变量地址(0x)");
		mySliderSetForm.label15=ClassINI.GetIniKeyValue("SliderSetForm", "label15 ", "初始值");
		mySliderSetForm.label12=ClassINI.GetIniKeyValue("SliderSetForm", "label12 ", "刻度模式");
		mySliderSetForm.Text=ClassINI.GetIniKeyValue("SliderSetForm", "Text ", "滑动刻度指示设置");
		mySliderSetForm.comboBox1String_1=ClassINI.GetIniKeyValue("SliderSetForm", "comboBox1String_1", "透明");
		mySliderSetForm.comboBox1String_2=ClassINI.GetIniKeyValue("SliderSetForm", "comboBox1String_2", "显示背景");
		// The comboBox2 entries pick a horizontal or vertical scale bar, and the comboBox3 entries
		// pick an integer, high-byte or low-byte variable. The comboBox1 entries above repeat the
		// two display modes used in ICONRotate.
		mySliderSetForm.comboBox2String_1=ClassINI.GetIniKeyValue("SliderSetForm", "comboBox2String_1", "横向刻度条");
		mySliderSetForm.comboBox2String_2=ClassINI.GetIniKeyValue("SliderSetForm", "comboBox2String_2", "纵向刻度条");
		mySliderSetForm.comboBox3String_1=ClassINI.GetIniKeyValue("SliderSetForm", "comboBox3String_1", "指向一个整型变量");
		mySliderSetForm.comboBox3String_2=ClassINI.GetIniKeyValue("SliderSetForm", "comboBox3String_2", "指向高字节数据");
		mySliderSetForm.comboBox3String_3=ClassINI.GetIniKeyValue("SliderSetForm", "comboBox3String_3", "指向低字节数据");
		// String_1 and String_2 repeat the defaults of label4 and label6. String_3 and String_4
		// are the same captions with X and Y swapped. All four are separate keys, so each wording
		// can be translated independently of the labels.
		mySliderSetForm.String_1=ClassINI.GetIniKeyValue("SliderSetForm", "String_1", "图标显示(Y)坐标值");
		mySliderSetForm.String_2=ClassINI.GetIniKeyValue("SliderSetForm", "String_2", "(X)坐标前移偏移量");
		mySliderSetForm.String_3=ClassINI.GetIniKeyValue("SliderSetForm", "String_3", "图标显示(X)坐标值");
		mySliderSetForm.String_4=ClassINI.GetIniKeyValue("SliderSetForm", "String_4", "(Y)坐标前移偏移量");
		// label18 to label20 and the three cb4 entries are read without trailing spaces, unlike
		// the label keys earlier in this method. The cb4 entries offer covering the background
		// image or one of two numbered overlay modes.
		mySliderSetForm.label18=ClassINI.GetIniKeyValue("SliderSetForm", "label18", "背景显示模式");
		mySliderSetForm.label17=ClassINI.GetIniKeyValue("SliderSetForm", "label17", "背景亮度");
		mySliderSetForm.label19=ClassINI.GetIniKeyValue("SliderSetForm", "label19", "图标亮度");
		mySliderSetForm.label20=ClassINI.GetIniKeyValue("SliderSetForm", "label20", "背景色滤除强度");
		mySliderSetForm.cb4_item0=ClassINI.GetIniKeyValue("SliderSetForm", "cb4_item0", "覆盖背景图片");
		mySliderSetForm.cb4_item1=ClassINI.GetIniKeyValue("SliderSetForm", "cb4_item1", "背景图片叠加模式 1");
		mySliderSetForm.cb4_item2=ClassINI.GetIniKeyValue("SliderSetForm", "cb4_item2", "背景图片叠加模式 2");
		}
	}
}
