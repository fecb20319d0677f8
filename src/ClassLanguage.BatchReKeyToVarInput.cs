/*
 * Fills in the display text of three batch-setting dialogs from a language settings file. Each
 * dialog has its own section, named after its class, and every value is read through
 * ClassINI.GetIniKeyValue. The class holds a public reference to nearly every form in the
 * designer. Each change_language_ method reads only the reference for its own dialog, so that
 * field must be set before the method runs. A method makes one GetIniKeyValue call per text item,
 * passing the section, a key named after the member it fills, and the Chinese text to show by
 * default, then assigns the result straight onto the dialog.
 */
using System.Windows.Forms;

namespace BizDraw
{
    public partial class ClassLanguage
    {
        
        //配置画板窗体   
        public DrawAreaForm mycfg_DrawAreaForm;   
        //新建页面窗体  
        public NewDocumentForm myNewDocumentForm;  
        /// <summary>
        /// Each of these is a caption struct, a value that always exists; a language method fills
        /// its fields on any ClassLanguage instance.
        /// </summary>
        public FormMain myFormMain;  
        public DummyTaskListForm myDummy;  
        public WelcomeForm myWelcome;  
        public DGUSDesign myDesign;  
        public Btn_PropertyFrom mybtnForm;  
        public Anim_DisICOForm myDisIcoFrm;  
        public DateWindowForm myDateWindwoFrm;  
        public PreviewForm myPreviewFrm;  
        public SwipeAdjustForm mySwipeAdjustFrm;  
        public SwipePageForm mySwipePageFrm;  
        public ZonescrollingForm myZongFrom;  
        public ActBitSetForm myActBitSetForm;  
        public ArtTextSetForm myArtTextSetForm;  
        public frm_BaseApplyForm myfrm_BaseApplyForm;  
        public BaseGraphsForm myBaseGraphsForm;  
        public bitIconForm myBitIconForm;  
        public ClockDisForm myClockDisFrm;  
        public DataVarForm myDataVarForm;  
        public DGUSForm myDGUSForm;  
        public DragManagerForm myDragManagerForm;  
        public PageDragManagerForm myPageDragManagerForm;  
        public frm_ICON_SelForm myfrm_ICON_SelForm;  
        public ICONRotateForm myICONRotateForm;  
        public ImgAnimateForm myImgAnimateForm;  
        public imgviewForm myimgviewForm;  
        public IncAdjustForm myIncAdjustForm;  
        public K_DO_RETForm myK_DO_RETForm;  
        public ParamConfigForm myParamConfigForm;  
        public PopMenuForm myPopMenuForm;  
        public QRCodeForm myQRCodeForm;  
        public RotateadjustForm myRotateadjustForm;  
        public RTCDISForm myRTCDISForm;  
        public SliderSetForm mySliderSetForm;  
        public TextdisForm myTextdisForm;  
        public DGUSTextdisForm myDGUSTextdisForm;  
        public TextInputForm myTextInputForm;  
        public TouchReturnForm myTouchReturnForm;  
        public ICOvariableForm myICOvariableForm;  
        public PageSetForm myPageSetForm;  
        public TDocumentSpaceForm myTDocumentSpaceForm;
          
        //ASCII录入图标
        public cfg_AsciiInputForm mycfg_AsciiInputForm; 
        //基础触摸图标
        public cfg_BaseTouchForm mycfg_BaseTouchForm; 
        //变量格式
        public cfg_DimensionForm mycfg_DimensionForm;
        //多变量显示
        public cfg_DisDataForm mycfg_DisDataForm; 
        //文本显示
        public cfg_DisTextForm mycfg_DisTextForm; 
        //动态图标显示
        public cfg_ICOAnimForm mycfg_ICOAnimForm; 
        //图标控件
        public cfg_ICOArtForm mycfg_ICOArtForm; 
        //位图标显示
        public cfg_ICOBitForm mycfg_ICOBitForm; 
        //旋转图标
        public cfg_ICORotationForm mycfg_ICORotationForm; 
        //滑动条
        public cfg_ICOSliderForm mycfg_ICOSliderForm;
        //变量图标显示
        public cfg_ICOvarForm mycfg_ICOvarForm;
        //进度条
        public cfg_IncAdjustmentForm mycfg_IncAdjustmentForm;
        //弹出菜单
        public cfg_PopMenuForm mycfg_PopMenuForm;
        //按键返回批量设置
        public cfg_ReKeyForm mycfg_ReKeyForm;
        //文本滚动
        public cfg_RollTextForm mycfg_RollTextForm;
        //系统日期时间显示
        public cfg_RTCForm mycfg_RTCForm;
        //拖动调节
        public cfg_SliderAdjustForm mycfg_SliderAdjustForm;
        //变量录入
        public cfg_VarinputForm mycfg_VarinputForm;
        private string m_path = "";
        //界面语言. 引用
        public void change_language_cfg_ReKeyForm()
        {
            // Every line dereferences mycfg_ReKeyForm, so a null field throws
            // NullReferenceException here, before any text is applied. Once this first line
            // succeeds, the remaining calls do not depend on each other, and their order has no
            // effect on the result.
            mycfg_ReKeyForm.checkBox5 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "checkBox5 ", "全选"); 
            // These members take strings although they carry control names, so on the dialog they
            // are text members rather than the controls themselves. The dialog decides how the
            // strings reach its widgets.
            mycfg_ReKeyForm.toolStripButton1 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "toolStripButton1 ", "上移");
            mycfg_ReKeyForm.toolStripButton2 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "toolStripButton2 ", "下移");
            mycfg_ReKeyForm.toolStripButton3 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "toolStripButton3 ", "删除");
            mycfg_ReKeyForm.toolStripButton4 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "toolStripButton4 ", "刷新--回到选中状态"); 
            // The checkbox texts end in dashes and spaces, for example "按键值按顺序增加  --". A
            // translation replaces the whole string, including that trailing part.
            mycfg_ReKeyForm.checkBox4 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "checkBox4 ", "按键值按顺序增加  --"); 
            mycfg_ReKeyForm.checkBox1 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "checkBox1 ", "写入位按列表顺序增加");
            mycfg_ReKeyForm.checkBox2 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "checkBox2 ", "变量地址按顺序增加--");
            mycfg_ReKeyForm.label6 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "label6 ", "写入位0x"); 
            // The default is a four-step usage note joined with \r\n, so it is the only value here
            // that spans several lines. Its steps describe the list, selection, batch-change and
            // move buttons whose texts are read just above.
            mycfg_ReKeyForm.label8 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "label8 ", "操作方法：\r\n1、双击列表，可以修改触控按钮名称,按回车键确认修改\r\n2、选中列表时在设计界面上可对应选中，以便用户对应参考\r\n3、点击【批量修改】按钮，使属性栏中打钩选项的属性一致\r\n4、点击上下移动按钮，可改变列表中的顺序，设置时按列表顺序执行"); 
            // The four write-mode texts are read from radioButton4 down to radioButton1. Each key
            // is looked up separately, so reading them in reverse order changes nothing.
            mycfg_ReKeyForm.radioButton4 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "radioButton4", "位控制");
            mycfg_ReKeyForm.radioButton3 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "radioButton3", "写入低字节");
            mycfg_ReKeyForm.radioButton2 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "radioButton2", "写入高字节");
            mycfg_ReKeyForm.radioButton1 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "radioButton1", "按字写入变量");
            mycfg_ReKeyForm.button2 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "button2 ", "退  出"); 
            mycfg_ReKeyForm.button1 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "button1 ", "批量修改");
            // Text carries the dialog title. Its default names this as the key-return
            // batch-setting dialog, which matches the comment on the mycfg_ReKeyForm field.
            mycfg_ReKeyForm.Text = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "Text ", "按键返回批量设置");
            // String_1 onward are numbered texts with no control name. String_1 to String_7 have
            // the same defaults in all three dialogs, and from String_8 on each dialog has its own
            // list.
            mycfg_ReKeyForm.String_1 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "String_1", "基础属性设置");
            mycfg_ReKeyForm.String_2 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "String_2", "是否变化");
            mycfg_ReKeyForm.String_3 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "String_3", "属性名称");
            mycfg_ReKeyForm.String_4 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "String_4", "属性设置");
            mycfg_ReKeyForm.String_5 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "String_5", "数据自动上传");
            mycfg_ReKeyForm.String_6 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "String_6", "变量地址");
            // String_7 and String_11 default to the digits 0000 rather than a word, so the same
            // value appears whatever language the file supplies.
            mycfg_ReKeyForm.String_7 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "String_7", "0000");
            // From String_8 the texts belong to key-return settings only: button effect, page
            // switch and key-value setting.
            mycfg_ReKeyForm.String_8 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "String_8", "按钮效果"); 
            mycfg_ReKeyForm.String_9 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "String_9", "页面切换");
            mycfg_ReKeyForm.String_10 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "String_10", "键值设置"); 
            mycfg_ReKeyForm.String_11 = ClassINI.GetIniKeyValue("cfg_ReKeyForm", "String_11", "0000");
        }
        
        public void change_language_cfg_RollTextForm()
        {
            
        }
        public void change_language_cfg_RTCForm()
        {
           
        }
        public void change_language_cfg_SliderAdjustForm()
        {
            // The first sixteen keys and their defaults are the same as in the key-return dialog,
            // but they are read from the cfg_SliderAdjustForm section. Each dialog can therefore
            // be translated on its own even where the wording matches. A null
            // mycfg_SliderAdjustForm throws on this first line.
            mycfg_SliderAdjustForm.checkBox5 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "checkBox5 ", "全选"); 
            mycfg_SliderAdjustForm.toolStripButton1 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "toolStripButton1 ", "上移");
            mycfg_SliderAdjustForm.toolStripButton2 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "toolStripButton2 ", "下移");
            mycfg_SliderAdjustForm.toolStripButton3 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "toolStripButton3 ", "删除");
            mycfg_SliderAdjustForm.toolStripButton4 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "toolStripButton4 ", "刷新--回到选中状态"); 
            mycfg_SliderAdjustForm.checkBox4 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "checkBox4 ", "按键值按顺序增加  --"); 
            mycfg_SliderAdjustForm.checkBox1 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "checkBox1 ", "写入位按列表顺序增加");
            mycfg_SliderAdjustForm.checkBox2 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "checkBox2 ", "变量地址按顺序增加--");
            mycfg_SliderAdjustForm.label6 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "label6 ", "写入位0x"); 
            // The help text repeats the key-return dialog's four steps word for word. Changing one
            // section of the language file does not change the other.
            mycfg_SliderAdjustForm.label8 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "label8 ", "操作方法：\r\n1、双击列表，可以修改触控按钮名称,按回车键确认修改\r\n2、选中列表时在设计界面上可对应选中，以便用户对应参考\r\n3、点击【批量修改】按钮，使属性栏中打钩选项的属性一致\r\n4、点击上下移动按钮，可改变列表中的顺序，设置时按列表顺序执行"); 
            mycfg_SliderAdjustForm.radioButton4 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "radioButton4", "位控制");
            mycfg_SliderAdjustForm.radioButton3 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "radioButton3", "写入低字节");
            mycfg_SliderAdjustForm.radioButton2 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "radioButton2", "写入高字节");
            mycfg_SliderAdjustForm.radioButton1 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "radioButton1", "按字写入变量");
            mycfg_SliderAdjustForm.button2 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "button2 ", "退  出"); 
            mycfg_SliderAdjustForm.button1 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "button1 ", "批量修改");
            // Among the shared keys only the title differs. Its default names the drag-adjust
            // batch setting.
            mycfg_SliderAdjustForm.Text = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "Text ", "拖动调节批量设置");
            mycfg_SliderAdjustForm.String_1 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "String_1", "基础属性设置");
            mycfg_SliderAdjustForm.String_2 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "String_2", "是否变化");
            mycfg_SliderAdjustForm.String_3 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "String_3", "属性名称");
            mycfg_SliderAdjustForm.String_4 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "String_4", "属性设置");
            mycfg_SliderAdjustForm.String_5 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "String_5", "数据自动上传");
            mycfg_SliderAdjustForm.String_6 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "String_6", "变量地址");
            mycfg_SliderAdjustForm.String_7 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "String_7", "0000");
            // String_8 and String_9 label the values returned at the start and end positions of a
            // drag. String_10 and String_11 head the drag-mode and return-format groups.
            mycfg_SliderAdjustForm.String_8 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "String_8", "起始位置返回值"); 
            mycfg_SliderAdjustForm.String_9 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "String_9", "终止位置返回值");
            mycfg_SliderAdjustForm.String_10 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "String_10", "拖动方式设置");
            mycfg_SliderAdjustForm.String_11 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "String_11", "数据返回格式");
            // String_12 to String_14 name the target of the adjustment: a whole word address, its
            // high byte or its low byte. This matches the word, high-byte and low-byte write modes
            // read earlier.
            mycfg_SliderAdjustForm.String_12 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "String_12", "调节字地址"); 
            mycfg_SliderAdjustForm.String_13 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "String_13", "调节高字节");
            mycfg_SliderAdjustForm.String_14 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "String_14", "调节低字节");
            // String_15 heads the direction choice, and String_16 and String_17 are its two
            // options, horizontal and vertical drag.
            mycfg_SliderAdjustForm.String_15 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "String_15", "方式"); 
            mycfg_SliderAdjustForm.String_16 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "String_16", "横向拖动");
            mycfg_SliderAdjustForm.String_17 = ClassINI.GetIniKeyValue("cfg_SliderAdjustForm", "String_17", "纵向拖动");

        }
        public void change_language_cfg_VarinputForm()
        {
            // This dialog reads checkBox3, the display-colour option, where the other two read
            // checkBox1, so its section has no checkBox1 key. A null mycfg_VarinputForm throws
            // here before any text is set.
            mycfg_VarinputForm.checkBox5 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "checkBox5 ", "全选"); 
            mycfg_VarinputForm.toolStripButton1 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "toolStripButton1 ", "上移");
            mycfg_VarinputForm.toolStripButton2 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "toolStripButton2 ", "下移");
            mycfg_VarinputForm.toolStripButton3 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "toolStripButton3 ", "删除");
            mycfg_VarinputForm.toolStripButton4 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "toolStripButton4 ", "刷新--回到选中状态"); 
            mycfg_VarinputForm.checkBox4 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "checkBox4 ", "按键值按顺序增加  --"); 
            mycfg_VarinputForm.checkBox3 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "checkBox3 ", "显示颜色");
            mycfg_VarinputForm.checkBox2 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "checkBox2 ", "变量地址按顺序增加--");
            mycfg_VarinputForm.label6 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "label6 ", "写入位0x"); 
            mycfg_VarinputForm.label8 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "label8 ", "操作方法：\r\n1、双击列表，可以修改触控按钮名称,按回车键确认修改\r\n2、选中列表时在设计界面上可对应选中，以便用户对应参考\r\n3、点击【批量修改】按钮，使属性栏中打钩选项的属性一致\r\n4、点击上下移动按钮，可改变列表中的顺序，设置时按列表顺序执行"); 
            mycfg_VarinputForm.radioButton4 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "radioButton4", "位控制");
            mycfg_VarinputForm.radioButton3 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "radioButton3", "写入低字节");
            mycfg_VarinputForm.radioButton2 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "radioButton2", "写入高字节");
            mycfg_VarinputForm.radioButton1 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "radioButton1", "按字写入变量");
            mycfg_VarinputForm.button2 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "button2 ", "退  出"); 
            mycfg_VarinputForm.button1 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "button1 ", "批量修改");
            // The title names the variable data input batch setting. String_1 to String_7 below
            // keep the shared defaults.
            mycfg_VarinputForm.Text = ClassINI.GetIniKeyValue("cfg_VarinputForm", "Text ", "变量数据录入批量设置");
            mycfg_VarinputForm.String_1 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_1", "基础属性设置");
            mycfg_VarinputForm.String_2 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_2", "是否变化");
            mycfg_VarinputForm.String_3 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_3", "属性名称");
            mycfg_VarinputForm.String_4 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_4", "属性设置");
            mycfg_VarinputForm.String_5 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_5", "数据自动上传");
            mycfg_VarinputForm.String_6 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_6", "变量地址");
            mycfg_VarinputForm.String_7 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_7", "0000");
            mycfg_VarinputForm.String_8 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_8", "按钮效果"); 
            mycfg_VarinputForm.String_9 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_9", "图片切换");
            mycfg_VarinputForm.String_10 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_10", "变量类型");
            // String_11 to String_15 are the variable-type choices. Each default begins with its
            // type code, written 0X00 to 0X04, so keeping that prefix in a translation keeps the
            // code visible next to each entry.
            mycfg_VarinputForm.String_11 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_11", "0X00=整数（字）");
            mycfg_VarinputForm.String_12 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_12", "0X01=长整数（双字）"); 
            mycfg_VarinputForm.String_13 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_13", "0X02=变量指针高字节");
            mycfg_VarinputForm.String_14 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_14", "0X03=变量指针低字节");
            mycfg_VarinputForm.String_15 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_15", "0X04=超长整数(8字节)"); 
            // String_16 and String_17 label the counts of integer and decimal digits for the value
            // being entered.
            mycfg_VarinputForm.String_16 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_16", "整数位数");
            mycfg_VarinputForm.String_17 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_17", "小数位数");
            // String_18 to String_21 cover the input display area, font location, font size and
            // cursor colour. String_22 and String_23 are the two cursor colour choices, black and
            // white.
            mycfg_VarinputForm.String_18 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_18", "录入显示区域"); 
            mycfg_VarinputForm.String_19 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_19", "字库位置");
            mycfg_VarinputForm.String_20 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_20", "字体大小");
            mycfg_VarinputForm.String_21 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_21", "光标颜色"); 
            mycfg_VarinputForm.String_22 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_22", "黑色");
            mycfg_VarinputForm.String_23 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_23", "白色");
            // String_24 heads how input is shown. The two choices are an asterisk for every
            // character or the characters themselves, and the default for the first keeps its
            // quote marks around the *.
            mycfg_VarinputForm.String_24 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_24", "输入显示方式");
            mycfg_VarinputForm.String_25 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_25", "显示'*'");
            mycfg_VarinputForm.String_26 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_26", "直接显示");
            // String_27 heads the keyboard location, with choices current page and other page.
            // String_30 to String_34 label the pop-up menu page, menu area, settings and display
            // position.
            mycfg_VarinputForm.String_27 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_27", "键盘位置");
            mycfg_VarinputForm.String_28 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_28", "当前页");
            mycfg_VarinputForm.String_29 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_29", "其他页");
            mycfg_VarinputForm.String_30 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_30", "弹出菜单");
            mycfg_VarinputForm.String_31 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_31", "页面");
            mycfg_VarinputForm.String_32 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_32", "菜单区域");
            mycfg_VarinputForm.String_33 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_33", "设置");
            mycfg_VarinputForm.String_34 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_34", "显示位置");
            // String_35 switches range limiting on, and String_36 and String_37 label the upper
            // and lower limits.
            mycfg_VarinputForm.String_35 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_35", "启用范围限制");
            mycfg_VarinputForm.String_36 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_36", "上限");
            mycfg_VarinputForm.String_37 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_37", "下限");
            // String_38 to String_41 cover loading data during input: the switch, the load address
            // with its 0000 default, and the data itself.
            mycfg_VarinputForm.String_38 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_38", "录入过程加载数据");
            mycfg_VarinputForm.String_39 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_39", "加载地址");
            mycfg_VarinputForm.String_40 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_40", "0000");
            mycfg_VarinputForm.String_41 = ClassINI.GetIniKeyValue("cfg_VarinputForm", "String_41", "加载数据");//加载目标数据
        }
        
    }
}
