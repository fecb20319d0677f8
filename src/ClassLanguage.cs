/*
 * Fills the text members of several window objects with interface strings read through
 * ClassINI.GetIniKeyValue, with one method per window. Each method uses a single section name and
 * assigns the lookups, one by one, into the object held in its field (myWelcome, myDesign,
 * mybtnForm, myDisIcoFrm and the rest). That object must already be set, because every line
 * dereferences it. The methods share no state beyond these object references and never call one
 * another, so they can run in any order, or singly when only one window needs new texts. Every
 * call passes the section, the key and a Chinese or English text as the third argument.
 */
namespace BizDraw
{
    public partial class ClassLanguage
    {
        #region 语言切换
        /// <summary>
        /// Fills the welcome object's captions from the "DGUS_Welcome" section. myWelcome is
        /// dereferenced on every line, so it must refer to an object before this runs; if it is
        /// null, the first assignment throws NullReferenceException and nothing is set. The
        /// assignments run in the written order, so an exception part way through leaves the
        /// earlier members updated and the later ones unchanged.
        /// </summary>
        public void change_language_WelcomeForm()
        {

            //欢迎界面
            myWelcome.linkLabel1 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "linkLabel1 ", "新建工程");
            myWelcome.linkLabel2 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "linkLabel2 ", "打开工程");
            myWelcome.groupBox2 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "groupBox2 ", "工程管理");
            myWelcome.linkLabel12 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "linkLabel12 ", "历史");
            myWelcome.groupBox3 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "groupBox3 ", "DGUS 配置工具");
            myWelcome.linkLabel6 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "linkLabel6 ", "串口下载工具");
            myWelcome.linkLabel10 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "linkLabel10 ", "图片转换");
            myWelcome.linkLabel3 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "linkLabel3 ", "FENTAVIO ICL 生成工具");
            myWelcome.linkLabel4 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "linkLabel4 ", "0 号字库生成工具");
            myWelcome.linkLabel5 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "linkLabel5 ", "Do you know?");
            myWelcome.groupBox1 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "groupBox1 ", "帮助");
            myWelcome.linkLabel9 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "linkLabel9 ", "免费热线 : 000-000-0000");
            myWelcome.linkLabel7 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "linkLabel7 ", "Web: www.vendor.example");
            // The "predefined parameters" group: the maximum number of configured variables per
            // page, the icon display mode and automatic data upload. The font group that follows
            // holds colour, font library position and size.
            myWelcome.groupBox5 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "groupBox5 ", "预定义参数");
            myWelcome.label1 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "label1 ", "每页最大配置变量数");
            myWelcome.label8 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "label8 ", "ICON 显示模式");
            myWelcome.CK_AutoData = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "CK_AutoData ", "数据自动上传");
            myWelcome.groupBox4 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "groupBox4 ", "字体");
            // "(0x)" in a default tells the user that the value is entered in hexadecimal; the
            // same marker recurs in the other windows' labels.
            myWelcome.label3 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "label3 ", "字体颜色(0x)");
            myWelcome.label15 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "label15 ", "字库位置");
            myWelcome.label11 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "label11 ", "字体大小");
            myWelcome.TabText = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "TabText ", "欢迎使用");
            myWelcome.label4 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "label4 ", "OS版本信息");
            myWelcome.linkLabel14 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "linkLabel14 ", "配置文件生成工具");
            myWelcome.linkLabel13 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "linkLabel13 ", "WAE 生成工具");
            myWelcome.linkLabel15 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "linkLabel15 ", "16级灰度字库生成工具");
            myWelcome.linkLabel16 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "linkLabel16 ", "网络通讯设置");
            myWelcome.link_Keyboard = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "link_Keyboard ", "组态键盘工具");
            myWelcome.link_RoleChar = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "link_RoleChar ", "UIC滚字轮");
            myWelcome.link_DGUS_Font = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "link_DGUS_Font ", "DGUS字库");            
            // The default here is an English paragraph rather than Chinese. It describes the
            // generated font profile and names the matrix sizes from 4*8 up to 64*128.
            myWelcome.label2 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "label2 ", "【No.0 Font Library】:It generates the No.0 font profile for FENTAVIO DGUS.No.0 Font which included the matrix font in different size as below:4*8 - 64*128");

            // The suffixes _item0 and _item1 count from zero. This pair gives the two version
            // choices, below V21 and above V21.
            myWelcome.comboBox3_item0 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "comboBox3_item0 ", "版本低于V21");
            myWelcome.comboBox3_item1 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "comboBox3_item1 ", "版本高于V21");

            // A second zero-based pair: transparent background, then show background.
            myWelcome.comboBox1_item0 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "comboBox1_item0 ", "背景透明");
            myWelcome.comboBox1_item1 = BizDraw.ClassINI.GetIniKeyValue("DGUS_Welcome", "comboBox1_item1 ", "显示背景");
        }
        /// <summary>
        /// Reads a single key, the tab title, from the "DGUS_Design" section. myDesign must be set
        /// before the call, or the assignment throws NullReferenceException.
        /// </summary>
        public void change_language_DGUSDesign()
        {
            ///Design界面
            myDesign.TabText = BizDraw.ClassINI.GetIniKeyValue("DGUS_Design", "TabText ", "触控及变量配置");
        }
        /// <summary>
        /// Fills the property panel's texts from the "Btn_PropertyFrom" section. Most keys here
        /// have no trailing space, unlike the welcome method; string_1 to string_9 carry two.
        /// mybtnForm must be set beforehand, for the same reason as in the other methods.
        /// </summary>
        public void change_language_Btn_PropertyFrom()
        {
            #region  Btn_PropertyFrom界面

            mybtnForm.label2 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "label2", "显示");
            // ComboBox1String_1 to _3 count from 1, not from 0: show all, show touch
            // configurations only, show variable configurations only.
            mybtnForm.ComboBox1String_1 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox1String_1", "所有");
            mybtnForm.ComboBox1String_2 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox1String_2", "仅显示触控配置");
            mybtnForm.ComboBox1String_3 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox1String_3", "仅显示变量配置");
            mybtnForm.checkBox3 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "checkBox3", "得到图片RGB值(0x)");
            // The quick-configuration group copies the selected configuration button. Its count
            // (label3) and address increment (label1) labels follow the confirm button's text.
            mybtnForm.checkBox1 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "checkBox1", "在配置按钮上显示文字");
            mybtnForm.groupBox1 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "groupBox1", "快速配置（复制选中配置按钮）");
            mybtnForm.button1 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "button1", "确定");

            mybtnForm.label3 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "label3", "配置数量");
            mybtnForm.label1 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "label1", "变量地址增量");
            mybtnForm.groupBox3 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "groupBox3", "组合配置");
            // Captions of the combined-configuration buttons: swipe, RTC, text entry, data entry
            // and key language ID editing.
            mybtnForm.button7 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "button7", "滑动配置");
            mybtnForm.button6 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "button6", "RTC 配置");
            mybtnForm.button4 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "button4", "文本录入");
            mybtnForm.button3 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "button3", "数据录入");
            mybtnForm.button8 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "button8", "按键语言ID修改");
            // Grid control texts: colour, density, Y and X offsets, and the show-grid check box.
            mybtnForm.groupBox2 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "groupBox2", "网格控制");
            mybtnForm.label8 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "label8", "网格颜色");
            mybtnForm.label7 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "label7", "网格密度");
            mybtnForm.label6 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "label6", "Y方向偏移量");
            mybtnForm.label5 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "label5", "X方向偏移量");
            mybtnForm.checkBox2 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "checkBox2", "显示网格");
            mybtnForm.groupBox4 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "groupBox4", "快速操作");
            mybtnForm.button5 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "button5", "属性修改");
            mybtnForm.label9 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "label9", "批量选中:");

            // ComboBox2String_1 to _25 are the names of the configuration types, numbered from 1,
            // each with its own key. A new type needs its own member on mybtnForm and its own line
            // here with a matching key.
            mybtnForm.ComboBox2String_1 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox2String_1", "变量数据录入");
            mybtnForm.ComboBox2String_2 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox2String_2", "弹出菜单");
            mybtnForm.ComboBox2String_3 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox2String_3", "增量调节");
            mybtnForm.ComboBox2String_4 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox2String_4", "拖动调节");
            mybtnForm.ComboBox2String_5 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox2String_5", "滑动条件");
            mybtnForm.ComboBox2String_6 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox2String_6", "基础触控");
            mybtnForm.ComboBox2String_7 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox2String_7", "按键返回");
            mybtnForm.ComboBox2String_8 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox2String_8", "文本录入");
            mybtnForm.ComboBox2String_9 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox2String_9", "滑动翻页");
            mybtnForm.ComboBox2String_10 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox2String_10", "变量图标显示");
            mybtnForm.ComboBox2String_11 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox2String_11", "动画图标显示");
            mybtnForm.ComboBox2String_12 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox2String_12", "滑动刻度指示");
            mybtnForm.ComboBox2String_13 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox2String_13", "艺术字变量显示");
            mybtnForm.ComboBox2String_14 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox2String_14", "图片动画显示");
            mybtnForm.ComboBox2String_15 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox2String_15", "图标旋转指示");
            mybtnForm.ComboBox2String_16 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox2String_16", "位变量图标显示");
            mybtnForm.ComboBox2String_17 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox2String_17", "数量变量显示");
            mybtnForm.ComboBox2String_18 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox2String_18", "文本显示");
            mybtnForm.ComboBox2String_19 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox2String_19", "表盘时钟显示");
            mybtnForm.ComboBox2String_20 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox2String_20", "文本RTC显示");
            mybtnForm.ComboBox2String_21 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox2String_21", "数据窗口");
            mybtnForm.ComboBox2String_22 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox2String_22", "区域滚屏");
            mybtnForm.ComboBox2String_23 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox2String_23", "二维码显示");
            mybtnForm.ComboBox2String_24 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox2String_24", "区域亮度调节");
            mybtnForm.ComboBox2String_25 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "ComboBox2String_25", "DGUSII文本显示");


            mybtnForm.button2 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "button2", "选择所有");
            mybtnForm.TabText = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "TabText", "属性");
            // These three are messages for batch editing. The first asks the user to select one or
            // more buttons of the same type, the second says that buttons of different types
            // cannot be set together, and the third says that batch setting is not supported.
            mybtnForm.string_1 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "string_1  ", "请选择一个或多个相同类型的按钮！");
            mybtnForm.string_2 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "string_2  ", "不是同一类型的按钮不能批量设置");
            mybtnForm.string_3 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "string_3  ", "不支持批量设置！");
            // string_4 to string_9 all default to the same word, "close". Because each has its own
            // key, a language file can still give them different texts.
            mybtnForm.string_4 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "string_4  ", "关闭");
            mybtnForm.string_5 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "string_5  ", "关闭");
            mybtnForm.string_6 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "string_6  ", "关闭");
            mybtnForm.string_7 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "string_7  ", "关闭");
            mybtnForm.string_8 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "string_8  ", "关闭");
            mybtnForm.string_9 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "string_9  ", "关闭");
            // The adjustment value label and the increase-all and decrease-all buttons go with the
            // two confirmation prompts that follow.
            mybtnForm.label11 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "label11", "调整值");
            mybtnForm.button9 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "button9", "全部增加");
            mybtnForm.button10 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "button10", "全部减少");
            // The default prompt says that confirming adds the adjustment to every control's
            // variable address, except addresses that are 0, and that cancelling changes nothing.
            // For example, with an adjustment of 0x10, address 0x1000 would become 0x1010, while
            // address 0 would stay 0.
            mybtnForm.strInfo = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "strInfo", "点击确定后，所有控件的变量地址将变为原地址加上调整量（变量地址为0的除外），点击取消，则不调整！");
            // The subtract counterpart says that confirming takes the adjustment off every
            // address, except where the result would be 0. With an adjustment of 0x10, address
            // 0x1010 would become 0x1000, while address 0x10 is left out because it would reach 0.
            mybtnForm.strInfo2 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "strInfo2", "点击确定后，所有控件的变量地址将变为原地址减去调整量（减小后变量地址为0的除外），点击取消，则不调整！");

            // Lock and unlock check boxes, the variable-address adjustment group, and the buttons
            // that add or subtract the adjustment for the selected controls only.
            mybtnForm.checkBox4 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "checkBox4", "锁定");
            mybtnForm.checkBox5 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "checkBox5", "解除锁定");
            mybtnForm.myGroupBox1 = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "myGroupBox1", "变量地址调整");
            mybtnForm.btnAddSelect = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "btnAddSelect", "增加选中");
            mybtnForm.btnSubSelect = BizDraw.ClassINI.GetIniKeyValue("Btn_PropertyFrom", "btnSubSelect", "减少选中");

            #endregion
        }
        /// <summary>
        /// Fills the animation-display settings from the "Anim_DisICOForm" section. The key
        /// spelling is mixed: label16 down to label10, and Text, end with a space, while the
        /// comboBox1String, label11 to label18 and cb keys do not. myDisIcoFrm must be set first.
        /// </summary>
        public void change_language_Anim_DisICOForm()
        {
            //动画显示界面
            myDisIcoFrm.comboBox1String_1 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "comboBox1String_1", "透明");
            myDisIcoFrm.comboBox1String_2 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "comboBox1String_2", "显示背景");
            myDisIcoFrm.label16 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "label16 ", "名称定义");
            myDisIcoFrm.label8 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "label8 ", "显示模式");
            myDisIcoFrm.label7 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "label7 ", "图标文件");
            // Start and stop values, then the start, stop and end icon IDs. The address and
            // description pointer labels between them are marked "(0x)" for hexadecimal entry.
            myDisIcoFrm.label4 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "label4 ", "开始值");
            myDisIcoFrm.label3 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "label3 ", "停止值");
            myDisIcoFrm.label2 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "label2 ", "变量地址(0x)");
            myDisIcoFrm.label1 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "label1 ", "描述指针(0x)");
            myDisIcoFrm.label9 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "label9 ", "结束图标ID");
            myDisIcoFrm.label5 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "label5 ", "开始图标ID");
            myDisIcoFrm.label6 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "label6 ", "停止图标ID");
            myDisIcoFrm.label10 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "label10 ", "初始值");
            myDisIcoFrm.Text = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "Text ", "动画显示设置");
            // The default states that the time each icon is shown is counted in display cycles
            // rather than in seconds.
            myDisIcoFrm.label12 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "label12", "单个图标显示时间(单位：DGUS周期)");
            myDisIcoFrm.label11 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "label11", "背景显示模式");
            myDisIcoFrm.label13 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "label13", "背景亮度");
            myDisIcoFrm.label15 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "label15", "图标亮度");
            myDisIcoFrm.label14 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "label14", "动画显示模式");
            myDisIcoFrm.label17 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "label17", "背景色滤除强度");
            myDisIcoFrm.label18 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "label18", "停止图标");
            // Zero-based item texts for three combo boxes. cb2 offers covering the background
            // picture or overlay modes 1 and 2. cb3 offers looping or single play. cb4 offers no
            // reset, reset, or stopping on the current icon.
            myDisIcoFrm.cb2_item0 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "cb2_item0", "覆盖背景图片");
            myDisIcoFrm.cb2_item1 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "cb2_item1", "背景图片叠加模式 1");
            myDisIcoFrm.cb2_item2 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "cb2_item2", "背景图片叠加模式 2");
            myDisIcoFrm.cb3_item0 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "cb3_item0", "循环播放");
            myDisIcoFrm.cb3_item1 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "cb3_item1", "单次播放");
            myDisIcoFrm.cb4_item0 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "cb4_item0", "不复位");
            myDisIcoFrm.cb4_item1 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "cb4_item1", "复位");
            myDisIcoFrm.cb4_item2 = BizDraw.ClassINI.GetIniKeyValue("Anim_DisICOForm", "cb4_item2", "停在当前图标");
        }
        /// <summary>
        /// Fills the data-window texts. The section string passed is "DataWindowForm", and that
        /// string decides which section is read, whatever the spelling of this method's name and of
        /// myDateWindwoFrm. That field must be set before the call.
        /// </summary>
        public void change_language_DateWindowForm()
        {
            //数据窗口指示
            myDateWindwoFrm.groupBox1 = BizDraw.ClassINI.GetIniKeyValue("DataWindowForm", "groupBox1 ", "显示模式");
            // Display options: reverse when the data goes out of range, show a + sign on positive
            // numbers, and show leading zeros.
            myDateWindwoFrm.checkBox3 = BizDraw.ClassINI.GetIniKeyValue("DataWindowForm", "checkBox3 ", "数据越界后掉头");
            myDateWindwoFrm.checkBox2 = BizDraw.ClassINI.GetIniKeyValue("DataWindowForm", "checkBox2 ", "显示正数+号");
            myDateWindwoFrm.checkBox1 = BizDraw.ClassINI.GetIniKeyValue("DataWindowForm", "checkBox1 ", "显示无效0");
            myDateWindwoFrm.label8 = BizDraw.ClassINI.GetIniKeyValue("DataWindowForm", "label8 ", "调节步长");
            myDateWindwoFrm.label6 = BizDraw.ClassINI.GetIniKeyValue("DataWindowForm", "label6 ", "显示数据总个数");
            // Integer and decimal digit counts. For example, 3 and 2 would describe a value shaped
            // like 123.45.
            myDateWindwoFrm.label4 = BizDraw.ClassINI.GetIniKeyValue("DataWindowForm", "label4 ", "整数位数");
            myDateWindwoFrm.label5 = BizDraw.ClassINI.GetIniKeyValue("DataWindowForm", "label5 ", "小数位数");
            myDateWindwoFrm.label1 = BizDraw.ClassINI.GetIniKeyValue("DataWindowForm", "label1 ", "数据上限");
            myDateWindwoFrm.label11 = BizDraw.ClassINI.GetIniKeyValue("DataWindowForm", "label11 ", "数据下限");
            myDateWindwoFrm.label16 = BizDraw.ClassINI.GetIniKeyValue("DataWindowForm", "label16 ", "名称定义");
            myDateWindwoFrm.label7 = BizDraw.ClassINI.GetIniKeyValue("DataWindowForm", "label7 ", "描述指针(0x)");
            myDateWindwoFrm.label2 = BizDraw.ClassINI.GetIniKeyValue("DataWindowForm", "label2 ", "变量地址(0x)");
            myDateWindwoFrm.groupBox2 = BizDraw.ClassINI.GetIniKeyValue("DataWindowForm", "groupBox2 ", "数据特征");
            // The selected-data group (label12, label13, label14) and the unselected-data group
            // (label10, label9, label3) use identical default texts for point size and colour, but
            // separate keys, so each group can be translated on its own.
            myDateWindwoFrm.groupBox4 = BizDraw.ClassINI.GetIniKeyValue("DataWindowForm", "groupBox4 ", "选中数据");
            myDateWindwoFrm.label12 = BizDraw.ClassINI.GetIniKeyValue("DataWindowForm", "label12 ", "Y方向点大小");
            myDateWindwoFrm.label13 = BizDraw.ClassINI.GetIniKeyValue("DataWindowForm", "label13 ", "X方向点大小");
            myDateWindwoFrm.label14 = BizDraw.ClassINI.GetIniKeyValue("DataWindowForm", "label14 ", "显示颜色(0x)");
            myDateWindwoFrm.groupBox3 = BizDraw.ClassINI.GetIniKeyValue("DataWindowForm", "groupBox3 ", "未选中数据");
            myDateWindwoFrm.label10 = BizDraw.ClassINI.GetIniKeyValue("DataWindowForm", "label10 ", "Y方向点大小");
            myDateWindwoFrm.label9 = BizDraw.ClassINI.GetIniKeyValue("DataWindowForm", "label9 ", "X方向点大小");
            myDateWindwoFrm.label3 = BizDraw.ClassINI.GetIniKeyValue("DataWindowForm", "label3 ", "显示颜色(0x)");
            myDateWindwoFrm.Text = BizDraw.ClassINI.GetIniKeyValue("DataWindowForm", "Text ", "数据窗口指示");

            // These two keys have no trailing space, unlike the rest of this method.
            myDateWindwoFrm.checkBox4 = BizDraw.ClassINI.GetIniKeyValue("DataWindowForm", "checkBox4", "字符间距自动调整");
            myDateWindwoFrm.label15 = BizDraw.ClassINI.GetIniKeyValue("DataWindowForm", "label15", "字库位置");
        }
        /// <summary>
        /// Fills the preview window's texts from the "PreviewForm" section. myPreviewFrm must be
        /// set first. label2's default tells the user that double-clicking the border with the left
        /// mouse button leaves the preview.
        /// </summary>
        public void change_language_PreviewForm()
        {
            //预览界面
            myPreviewFrm.label2 = BizDraw.ClassINI.GetIniKeyValue("PreviewForm", "label2 ", "鼠标左键双击四边框，退出预览");
            // Serial-port texts: virtual serial port, port and baud rate, followed by the open,
            // communication log, port settings and debug buttons. btnComSet and btnDebug are the
            // only keys here without a trailing space.
            myPreviewFrm.label1 = BizDraw.ClassINI.GetIniKeyValue("PreviewForm", "label1 ", "虚拟串口");
            myPreviewFrm.label5 = BizDraw.ClassINI.GetIniKeyValue("PreviewForm", "label5 ", "串口");
            myPreviewFrm.label6 = BizDraw.ClassINI.GetIniKeyValue("PreviewForm", "label6 ", "波特率");
            myPreviewFrm.btnOpen = BizDraw.ClassINI.GetIniKeyValue("PreviewForm", "btnOpen ", "打开");
            myPreviewFrm.btnFrmCom = BizDraw.ClassINI.GetIniKeyValue("PreviewForm", "btnFrmCom ", "通信记录");
            myPreviewFrm.btnComSet = BizDraw.ClassINI.GetIniKeyValue("PreviewForm", "btnComSet", "串口设置");
            myPreviewFrm.btnDebug = BizDraw.ClassINI.GetIniKeyValue("PreviewForm", "btnDebug", "调试");

        }
        /// <summary>
        /// Fills the swipe-adjustment texts from the "SwipeAdjustForm" section. mySwipeAdjustFrm
        /// must be set first.
        /// </summary>
        public void change_language_SwipeAdjustForm()
        {
            //滑动手势调节
            mySwipeAdjustFrm.label5 = BizDraw.ClassINI.GetIniKeyValue("SwipeAdjustForm", "label5 ", "滑动方式");
            mySwipeAdjustFrm.label16 = BizDraw.ClassINI.GetIniKeyValue("SwipeAdjustForm", "label16 ", "名称定义");
            mySwipeAdjustFrm.label11 = BizDraw.ClassINI.GetIniKeyValue("SwipeAdjustForm", "label11 ", "变量地址(0x)");
            // The default tells the user that a sensitivity of 1 is the most sensitive setting.
            mySwipeAdjustFrm.label17 = BizDraw.ClassINI.GetIniKeyValue("SwipeAdjustForm", "label17 ", "灵敏度（1为最高灵敏度）");
            mySwipeAdjustFrm.checkBox3 = BizDraw.ClassINI.GetIniKeyValue("SwipeAdjustForm", "checkBox3 ", "数据自动上传");
            mySwipeAdjustFrm.label2 = BizDraw.ClassINI.GetIniKeyValue("SwipeAdjustForm", "label2 ", "有效调节区域");
            mySwipeAdjustFrm.TabText = BizDraw.ClassINI.GetIniKeyValue("SwipeAdjustForm", "TabText ", "滑动手势调节");

            // Numbered from 1: horizontal swipe, then vertical swipe.
            mySwipeAdjustFrm.comboBox2String_1 = BizDraw.ClassINI.GetIniKeyValue("SwipeAdjustForm", "comboBox2String_1", "横向滑动");
            mySwipeAdjustFrm.comboBox2String_2 = BizDraw.ClassINI.GetIniKeyValue("SwipeAdjustForm", "comboBox2String_2", "纵向滑动");
        }
         /// <summary>
         /// Fills the swipe page-turn texts from the "SwipePageForm" section. mySwipePageFrm must
         /// be set first.
         /// </summary>
         public void change_language_SwipePageForm()
        {
            //滑动手势翻页
            mySwipePageFrm.checkBox1 = BizDraw.ClassINI.GetIniKeyValue("SwipePageForm", "checkBox1 ", "无后一页");
            mySwipePageFrm.label1 = BizDraw.ClassINI.GetIniKeyValue("SwipePageForm", "label1 ", "后一页：");
            mySwipePageFrm.button1 = BizDraw.ClassINI.GetIniKeyValue("SwipePageForm", "button1 ", "指定");
            mySwipePageFrm.checkBox2 = BizDraw.ClassINI.GetIniKeyValue("SwipePageForm", "checkBox2 ", "无前一页");
            mySwipePageFrm.label19 = BizDraw.ClassINI.GetIniKeyValue("SwipePageForm", "label19 ", "前一页：");
            mySwipePageFrm.button5 = BizDraw.ClassINI.GetIniKeyValue("SwipePageForm", "button5 ", "指定");
            mySwipePageFrm.label16 = BizDraw.ClassINI.GetIniKeyValue("SwipePageForm", "label16 ", "名称定义");
            mySwipePageFrm.label11 = BizDraw.ClassINI.GetIniKeyValue("SwipePageForm", "label11 ", "变量地址(0x)");
            mySwipePageFrm.label17 = BizDraw.ClassINI.GetIniKeyValue("SwipePageForm", "label17 ", "");
            mySwipePageFrm.checkBox3 = BizDraw.ClassINI.GetIniKeyValue("SwipePageForm", "checkBox3 ", "数据自动上传");
            mySwipePageFrm.groupBox3 = BizDraw.ClassINI.GetIniKeyValue("SwipePageForm", "groupBox3 ", "识别翻页手势条件");
            mySwipePageFrm.label3 = BizDraw.ClassINI.GetIniKeyValue("SwipePageForm", "label3 ", " ");
            mySwipePageFrm.label2 = BizDraw.ClassINI.GetIniKeyValue("SwipePageForm", "label2 ", "有效调节区域");
            mySwipePageFrm.label4 = BizDraw.ClassINI.GetIniKeyValue("SwipePageForm", "label4 ", " ");
            mySwipePageFrm.TabText = BizDraw.ClassINI.GetIniKeyValue("SwipePageForm", "TabText ", "滑动手势翻页");

            // The end-animation group and its speed label. label6 and label7 have no trailing
            // space, while label5 in between has one.
            mySwipePageFrm.myGroupBox1 = BizDraw.ClassINI.GetIniKeyValue("SwipePageForm", "myGroupBox1", "结束动画设置");
            mySwipePageFrm.label6 = BizDraw.ClassINI.GetIniKeyValue("SwipePageForm", "label6", "结束动画速度");
            // The default contains \r\n, so it shows as several lines. It explains that 0x00 means
            // no end animation, and that any other value is in pixels per display cycle, with the
            // horizontal resolution divided by 20 recommended. A screen 800 pixels wide would
            // therefore use 40.
            mySwipePageFrm.label5 = BizDraw.ClassINI.GetIniKeyValue("SwipePageForm", "label5 ", "说明：\r\n 0x00:结束无动画;\r\n其他值:单位为像素点除以DGUS周期，推荐值为水平分辨率除以20 ");
            mySwipePageFrm.label7 = BizDraw.ClassINI.GetIniKeyValue("SwipePageForm", "label7", "滑动模式");

            // Zero-based slide-mode items: horizontal, then vertical.
            mySwipePageFrm.cbox1_item0 = BizDraw.ClassINI.GetIniKeyValue("SwipePageForm", "cbox1_item0", "水平");
            mySwipePageFrm.cbox1_item1 = BizDraw.ClassINI.GetIniKeyValue("SwipePageForm", "cbox1_item1", "垂直");
        }
     
        /// <summary>
        /// Fills the zone-scrolling texts from the "ZonescrollingForm" section. myZongFrom must be
        /// set first.
        /// </summary>
        public void change_language_ZonescrollingForm()
        {
            //区域滚屏
            myZongFrom.label1 = BizDraw.ClassINI.GetIniKeyValue("ZonescrollingForm", "label1 ", "描述指针(SP)");
            myZongFrom.label5 = BizDraw.ClassINI.GetIniKeyValue("ZonescrollingForm", "label5 ", "移动方式");
            myZongFrom.groupBox1 = BizDraw.ClassINI.GetIniKeyValue("ZonescrollingForm", "groupBox1 ", "滚动速度");
            // The scroll speed is given as the distance in pixels moved in one cycle.
            myZongFrom.label8 = BizDraw.ClassINI.GetIniKeyValue("ZonescrollingForm", "label8 ", "单周期平移距离（像素）");
            myZongFrom.label2 = BizDraw.ClassINI.GetIniKeyValue("ZonescrollingForm", "label2 ", "变量数据(0x)");
            myZongFrom.label4 = BizDraw.ClassINI.GetIniKeyValue("ZonescrollingForm", "label4 ", "描述指针(0x)");
            myZongFrom.label16 = BizDraw.ClassINI.GetIniKeyValue("ZonescrollingForm", "label16 ", "名称定义");
            myZongFrom.TabText = BizDraw.ClassINI.GetIniKeyValue("ZonescrollingForm", "TabText ", "区域滚屏显示");

            // Direction items numbered from 1: left, right, up, down. Only the key for _3 carries
            // a trailing space.
            myZongFrom.comboBox2String_1 = BizDraw.ClassINI.GetIniKeyValue("ZonescrollingForm", "comboBox2String_1", "左移");
            myZongFrom.comboBox2String_2 = BizDraw.ClassINI.GetIniKeyValue("ZonescrollingForm", "comboBox2String_2", "右移");
            myZongFrom.comboBox2String_3 = BizDraw.ClassINI.GetIniKeyValue("ZonescrollingForm", "comboBox2String_3 ", "上移");
            myZongFrom.comboBox2String_4 = BizDraw.ClassINI.GetIniKeyValue("ZonescrollingForm", "comboBox2String_4", "下移");
        }
        /// <summary>
        /// Fills the bit-control settings window's confirm and cancel buttons and its title from
        /// the "ActBitSetForm" section. myActBitSetForm must be set first.
        /// </summary>
        public void change_language_ActBitSetForm()
        {
            myActBitSetForm.button1 = BizDraw.ClassINI.GetIniKeyValue("ActBitSetForm", "button1 ", "确认");
            myActBitSetForm.button2 = BizDraw.ClassINI.GetIniKeyValue("ActBitSetForm", "button2 ", "取消");
            myActBitSetForm.Text = BizDraw.ClassINI.GetIniKeyValue("ActBitSetForm", "Text ", "位控制设置");
        }

        #endregion
    }

   
}
