/*
 * Saves the chosen interface language, points the shared INI reader at that language's file, and
 * then refreshes caption strings held by four objects: myNewDocumentForm, mycfg_DrawAreaForm,
 * myFormMain and myDummy. change_language must run first, because it sets ClassINI.FilePath, which
 * every later ClassINI.GetIniKeyValue call reads from. When the language file is absent it returns
 * false and leaves that path unchanged, so whatever file was named before stays in use. Each
 * change_language_* method reads one INI section and assigns plain strings to fields of one
 * object. They share no other state, so once the path is set they can run in any order.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.IO;

namespace BizDraw
{
    public partial class ClassLanguage
    {
        /// <summary>
        /// 转换字库类型
        /// </summary>
        /// <param name="typename">字库类型名称</param>
        /// <returns>转换成功则返回True 否则返回False</returns>
        public bool change_type(string typename)
        {

            return true;
        }
        /// <summary>
        /// 转换语言版本
        /// </summary>
        /// <param name="language_name">语言名称</param>
        /// <returns>转换成功则返回True 否则返回False</returns>
        public bool change_language(string language_name)
        {
            // The chosen name is written under section Language, key Language, in Lang.ini before
            // the language file is checked. It is therefore saved even when this method goes on to
            // return false. Both paths are built by plain concatenation, which assumes
            // ApplicationBase ends with a directory separator.
            m_path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Language\\Lang.ini";
            ClassINI.WritePrivateProfileString("Language", "Language", language_name, m_path);
            // m_path is reused for the per-language file. For example, language_name "English"
            // gives ApplicationBase followed by Language\English.ini, so every language needs a
            // file whose name matches the stored name exactly.
            m_path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Language\\" + language_name + ".ini";
            //判断文件是否存在
            FileInfo fi = new FileInfo(m_path);
            // FileInfo.Exists is false both for a missing file and for a path that names a
            // directory. In either case ClassINI.FilePath keeps its previous value, while m_path
            // is left holding the path that was not found.
            if (!fi.Exists)
            {
                //文件不存在，则返回false 不转换
                return false;
            }
            //文件存在，路径设置为m_path;
            ClassINI.FilePath = m_path;
            // Only this branch moves ClassINI.FilePath, so a true result means the
            // change_language_* methods will now read the new file. After a false result they keep
            // reading the old one.
            return true;
        }

        /// <summary>
        /// 转换 新建窗体语言
        /// </summary>
        public void change_language_NewDocumentForm()
        {
            // Each call reads section NewDocumentForm, and the third argument is the text kept
            // when the key is absent. Every key in this method is passed exactly as written,
            // including the trailing space after the name, so entries in the language file have to
            // match the form ClassINI's lookup compares against.
            myNewDocumentForm.groupBox2 = ClassINI.GetIniKeyValue("NewDocumentForm", "groupBox2 ", "屏幕属性");
            myNewDocumentForm.label7 = ClassINI.GetIniKeyValue("NewDocumentForm", "label7 ", "屏幕尺寸");
            myNewDocumentForm.label4 = ClassINI.GetIniKeyValue("NewDocumentForm", "label4 ", "图片像素");
            myNewDocumentForm.groupBox4 = ClassINI.GetIniKeyValue("NewDocumentForm", "groupBox4 ", "存储路径");
            myNewDocumentForm.label6 = ClassINI.GetIniKeyValue("NewDocumentForm", "label6 ", "提示：");
            // The built-in hint holds CR-LF breaks, so the fallback shows as two lines followed by
            // an empty one. A replacement read from the file is assigned exactly as ClassINI
            // returns it.
            myNewDocumentForm.label5 = ClassINI.GetIniKeyValue("NewDocumentForm", "label5 ", "如果选择的路径下已经存在工程文件\r\n则直接打开已存在的工程文件\r\n");
            // Text, btOk and btCancel are filled the same way as the group and label fields above.
            // Each one falls back on its own, so a partial language file leaves the remaining
            // captions in Chinese.
            myNewDocumentForm.Text = ClassINI.GetIniKeyValue("NewDocumentForm", "Text ", "屏幕属性设置");
            myNewDocumentForm.btOk = ClassINI.GetIniKeyValue("NewDocumentForm", "btOk ", "确定");
            myNewDocumentForm.btCancel = ClassINI.GetIniKeyValue("NewDocumentForm", "btCancel ", "取消");

        }

        /// <summary>
        /// 转换 画面右键菜单(菜单名等) [cfg_DrawAreaForm]
        /// </summary>
        public void change_language_DrawAreaForm()
        {
            // Reads section cfg_DrawAreaForm into fifty caption fields. Items 1 to 13 and 20 to 28
            // pass keys with a trailing space, while 14 to 19 and 29 to 50 pass keys without one,
            // so the language file has to follow the same split for every item to be found.
            mycfg_DrawAreaForm.toolStripMenuItem1 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem1 ", "对齐");
            mycfg_DrawAreaForm.toolStripMenuItem2 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem2 ", "相同");
            mycfg_DrawAreaForm.toolStripMenuItem3 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem3 ", "复制");
            mycfg_DrawAreaForm.toolStripMenuItem4 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem4 ", "粘贴");
            mycfg_DrawAreaForm.toolStripMenuItem5 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem5 ", "删除");
            mycfg_DrawAreaForm.toolStripMenuItem6 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem6 ", "撤销");
            mycfg_DrawAreaForm.toolStripMenuItem7 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem7 ", "置前");
            mycfg_DrawAreaForm.toolStripMenuItem8 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem8 ", "置后");
            // Item 9 falls back to an empty string, so its caption stays blank unless the language
            // file supplies one.
            mycfg_DrawAreaForm.toolStripMenuItem9 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem9 ", "");
            mycfg_DrawAreaForm.toolStripMenuItem10 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem10 ", "放大");
            mycfg_DrawAreaForm.toolStripMenuItem11 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem11 ", "缩小");
            mycfg_DrawAreaForm.toolStripMenuItem12 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem12 ", "全选");
            mycfg_DrawAreaForm.toolStripMenuItem13 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem13 ", "同类型全选");
            // From here through item 19, and again from item 28 through item 50, the fallback is
            // empty. Those captions are blank with no file entry, and a translation only adds text
            // where it defines these keys.
            mycfg_DrawAreaForm.toolStripMenuItem14 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem14", "");
            mycfg_DrawAreaForm.toolStripMenuItem15 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem15", "");
            mycfg_DrawAreaForm.toolStripMenuItem16 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem16", "");
            mycfg_DrawAreaForm.toolStripMenuItem17 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem17", "");
            mycfg_DrawAreaForm.toolStripMenuItem18 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem18", "");
            mycfg_DrawAreaForm.toolStripMenuItem19 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem19", "");
            // Items 20 to 27 fall back to the alignment and equal-size texts: left, centre, right,
            // top, middle and bottom alignment, then equal width and equal height.
            mycfg_DrawAreaForm.toolStripMenuItem20 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem20 ", "左对齐");
            mycfg_DrawAreaForm.toolStripMenuItem21 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem21 ", "居中对齐");
            mycfg_DrawAreaForm.toolStripMenuItem22 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem22 ", "右对齐");
            mycfg_DrawAreaForm.toolStripMenuItem23 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem23 ", "上对齐");
            mycfg_DrawAreaForm.toolStripMenuItem24 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem24 ", "中间对齐");
            mycfg_DrawAreaForm.toolStripMenuItem25 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem25 ", "底部对齐");
            mycfg_DrawAreaForm.toolStripMenuItem26 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem26 ", "等宽");
            mycfg_DrawAreaForm.toolStripMenuItem27 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem27 ", "等高");
            mycfg_DrawAreaForm.toolStripMenuItem28 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem28 ", "");
            mycfg_DrawAreaForm.toolStripMenuItem29 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem29", "");
            mycfg_DrawAreaForm.toolStripMenuItem30 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem30", "");
            mycfg_DrawAreaForm.toolStripMenuItem31 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem31", "");
            mycfg_DrawAreaForm.toolStripMenuItem32 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem32", "");
            mycfg_DrawAreaForm.toolStripMenuItem33 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem33", "");
            mycfg_DrawAreaForm.toolStripMenuItem34 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem34", "");
            mycfg_DrawAreaForm.toolStripMenuItem35 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem35", "");
            mycfg_DrawAreaForm.toolStripMenuItem36 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem36", "");
            mycfg_DrawAreaForm.toolStripMenuItem37 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem37", "");
            mycfg_DrawAreaForm.toolStripMenuItem38 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem38", "");
            mycfg_DrawAreaForm.toolStripMenuItem39 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem39", "");
            mycfg_DrawAreaForm.toolStripMenuItem40 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem40", "");
            mycfg_DrawAreaForm.toolStripMenuItem41 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem41", "");
            mycfg_DrawAreaForm.toolStripMenuItem42 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem42", "");
            mycfg_DrawAreaForm.toolStripMenuItem43 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem43", "");
            mycfg_DrawAreaForm.toolStripMenuItem44 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem44", "");
            mycfg_DrawAreaForm.toolStripMenuItem45 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem45", "");
            mycfg_DrawAreaForm.toolStripMenuItem46 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem46", "");
            mycfg_DrawAreaForm.toolStripMenuItem47 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem47", "");
            mycfg_DrawAreaForm.toolStripMenuItem48 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem48", "");
            mycfg_DrawAreaForm.toolStripMenuItem49 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem49", "");
            mycfg_DrawAreaForm.toolStripMenuItem50 = ClassINI.GetIniKeyValue("cfg_DrawAreaForm", "toolStripMenuItem50", "");



        }


        /// <summary>
        /// 转换 主窗体
        /// </summary>
        public void change_language_formmain()
        {
            // Reads section FormMain and follows the toolbar layout: each tabPageN assignment is
            // followed by the buttons the code groups under it. Unlike the other sections, these
            // keys carry no trailing space.
            myFormMain.tabPage1 = ClassINI.GetIniKeyValue("FormMain", "tabPage1", "文件");
            myFormMain.myButton1 = ClassINI.GetIniKeyValue("FormMain", "myButton1", "新建");
            myFormMain.myButton2 = ClassINI.GetIniKeyValue("FormMain", "myButton2", "打开");
            myFormMain.myButton3 = ClassINI.GetIniKeyValue("FormMain", "myButton3", "保存");
            myFormMain.myButton4 = ClassINI.GetIniKeyValue("FormMain", "myButton4", "另存为");
            myFormMain.myButton5 = ClassINI.GetIniKeyValue("FormMain", "myButton5", "生成");
            myFormMain.myButton6 = ClassINI.GetIniKeyValue("FormMain", "myButton6", "关闭");
            myFormMain.myButton7 = ClassINI.GetIniKeyValue("FormMain", "myButton7", "导出");
            myFormMain.myButton8 = ClassINI.GetIniKeyValue("FormMain", "myButton8", "导入");
            // myButton126 and myButton127 are a pair whose fallbacks read start network pairing
            // and stop network pairing.
            myFormMain.myButton126 = ClassINI.GetIniKeyValue("FormMain", "myButton126", "配网");
            myFormMain.myButton127 = ClassINI.GetIniKeyValue("FormMain", "myButton127", "停止配网");
            // The tabPage13 group repeats captions that also appear on later tabs. For example,
            // myButton61 and myButton1 both fall back to 新建, and myButton64 and myButton5 both
            // fall back to 生成. Every button still has its own key, so a translation must give each
            // key to keep the repeated captions the same.
            myFormMain.tabPage13 = ClassINI.GetIniKeyValue("FormMain", "tabPage13", "常用控件");
            myFormMain.myButton61 = ClassINI.GetIniKeyValue("FormMain", "myButton61", "新建");
            myFormMain.myButton65 = ClassINI.GetIniKeyValue("FormMain", "myButton65", "保存");
            myFormMain.myButton64 = ClassINI.GetIniKeyValue("FormMain", "myButton64", "生成");
            myFormMain.myButton62 = ClassINI.GetIniKeyValue("FormMain", "myButton62", "导入");
            myFormMain.myButton96 = ClassINI.GetIniKeyValue("FormMain", "myButton96", "查看变量");
            myFormMain.myButton95 = ClassINI.GetIniKeyValue("FormMain", "myButton95", "当前页开始预览");
            myFormMain.myButton94 = ClassINI.GetIniKeyValue("FormMain", "myButton94", "首页开始预览");
            myFormMain.myButton98 = ClassINI.GetIniKeyValue("FormMain", "myButton98", "分辨率设置");
            myFormMain.myButton97 = ClassINI.GetIniKeyValue("FormMain", "myButton97", "DGUS 串口工具");
            myFormMain.myButton81 = ClassINI.GetIniKeyValue("FormMain", "myButton81", "变量图标显示");
            myFormMain.myButton80 = ClassINI.GetIniKeyValue("FormMain", "myButton80", "动画图标显示");
            myFormMain.myButton79 = ClassINI.GetIniKeyValue("FormMain", "myButton79", "滑动刻度显示");
            myFormMain.myButton78 = ClassINI.GetIniKeyValue("FormMain", "myButton78", "艺术字变量");
            myFormMain.myButton77 = ClassINI.GetIniKeyValue("FormMain", "myButton77", "图片动画");
            myFormMain.myButton76 = ClassINI.GetIniKeyValue("FormMain", "myButton76", "图标旋转指示");
            myFormMain.myButton75 = ClassINI.GetIniKeyValue("FormMain", "myButton75", "位变量图标");
            myFormMain.myButton74 = ClassINI.GetIniKeyValue("FormMain", "myButton74", "数据变量");
            myFormMain.myButton73 = ClassINI.GetIniKeyValue("FormMain", "myButton73", "文本显示");
            myFormMain.myButton72 = ClassINI.GetIniKeyValue("FormMain", "myButton72", "表盘时钟");
            myFormMain.myButton71 = ClassINI.GetIniKeyValue("FormMain", "myButton71", "文本RTC显示");
            myFormMain.myButton70 = ClassINI.GetIniKeyValue("FormMain", "myButton70", "基本图形显示");
            myFormMain.myButton112 = ClassINI.GetIniKeyValue("FormMain", "myButton112", "特殊行业应用");
            myFormMain.myButton68 = ClassINI.GetIniKeyValue("FormMain", "myButton68", "二维码");
            myFormMain.myButton67 = ClassINI.GetIniKeyValue("FormMain", "myButton67", "区域滚屏显示");
            myFormMain.myButton66 = ClassINI.GetIniKeyValue("FormMain", "myButton66", "数据窗口显示");
            myFormMain.myButton107 = ClassINI.GetIniKeyValue("FormMain", "myButton107", "动态曲线");
            myFormMain.myButton93 = ClassINI.GetIniKeyValue("FormMain", "myButton93", "数据录入");
            myFormMain.myButton92 = ClassINI.GetIniKeyValue("FormMain", "myButton92", "弹出菜单");
            myFormMain.myButton90 = ClassINI.GetIniKeyValue("FormMain", "myButton90", "增量调节");
            myFormMain.myButton82 = ClassINI.GetIniKeyValue("FormMain", "myButton82", "拖动调节");
            myFormMain.myButton91 = ClassINI.GetIniKeyValue("FormMain", "myButton91", "基础触控");
            myFormMain.myButton88 = ClassINI.GetIniKeyValue("FormMain", "myButton88", "按键返回");
            myFormMain.myButton87 = ClassINI.GetIniKeyValue("FormMain", "myButton87", "文本录入");
            myFormMain.myButton108 = ClassINI.GetIniKeyValue("FormMain", "myButton108", "汉字录入");
            myFormMain.myButton89 = ClassINI.GetIniKeyValue("FormMain", "myButton89", "硬件参数");
            myFormMain.myButton86 = ClassINI.GetIniKeyValue("FormMain", "myButton86", "数据返回");
            myFormMain.myButton85 = ClassINI.GetIniKeyValue("FormMain", "myButton85", "转动调节");
            myFormMain.myButton84 = ClassINI.GetIniKeyValue("FormMain", "myButton84", "滑动调节");
            myFormMain.myButton83 = ClassINI.GetIniKeyValue("FormMain", "myButton83", "手势翻页");
            myFormMain.myButton110 = ClassINI.GetIniKeyValue("FormMain", "myButton110", "亮度调节");
            myFormMain.myButton102 = ClassINI.GetIniKeyValue("FormMain", "myButton102", "复制");
            myFormMain.myButton101 = ClassINI.GetIniKeyValue("FormMain", "myButton101", "粘贴");
            myFormMain.myButton100 = ClassINI.GetIniKeyValue("FormMain", "myButton100", "删除");
            myFormMain.myButton104 = ClassINI.GetIniKeyValue("FormMain", "myButton104", "置前");
            myFormMain.myButton103 = ClassINI.GetIniKeyValue("FormMain", "myButton103", "置后");
            myFormMain.myButton99 = ClassINI.GetIniKeyValue("FormMain", "myButton99", "撤销");

            // The tabPage3 group holds the icon-display buttons. Several of them share fallbacks
            // with tabPage13 buttons, such as myButton9 and myButton81, but they are read from
            // separate keys.
            myFormMain.tabPage3 = ClassINI.GetIniKeyValue("FormMain", "tabPage3", "图标显示");
            myFormMain.myButton9 = ClassINI.GetIniKeyValue("FormMain", "myButton9", "变量图标显示");
            myFormMain.myButton10 = ClassINI.GetIniKeyValue("FormMain", "myButton10", "动画图标显示");
            myFormMain.myButton11 = ClassINI.GetIniKeyValue("FormMain", "myButton11", "滑动刻度显示");
            myFormMain.myButton12 = ClassINI.GetIniKeyValue("FormMain", "myButton12", "艺术字变量");
            myFormMain.myButton13 = ClassINI.GetIniKeyValue("FormMain", "myButton13", "图片动画");
            myFormMain.myButton14 = ClassINI.GetIniKeyValue("FormMain", "myButton14", "图标旋转指示");
            myFormMain.myButton15 = ClassINI.GetIniKeyValue("FormMain", "myButton15", "位变量图标");
            myFormMain.myButton18 = ClassINI.GetIniKeyValue("FormMain", "myButton18", "表盘时钟");
            myFormMain.myButton21 = ClassINI.GetIniKeyValue("FormMain", "myButton21", "特殊行业应用");
            myFormMain.myButton115 = ClassINI.GetIniKeyValue("FormMain", "myButton115", "DGUSII文本显示");
            myFormMain.myButton116 = ClassINI.GetIniKeyValue("FormMain", "myButton116", "图标页面平移");
            myFormMain.myButton118 = ClassINI.GetIniKeyValue("FormMain", "myButton118", "变量数据Jpg图标");
            myFormMain.myButton119 = ClassINI.GetIniKeyValue("FormMain", "myButton119", "批量图标");
            myFormMain.myButton121 = ClassINI.GetIniKeyValue("FormMain", "myButton121", "GTF图标");
            myFormMain.myButton123 = ClassINI.GetIniKeyValue("FormMain", "myButton123", "数字视频");

            // The tabPage14 fallback ends with a space and the myButton120 fallback starts with
            // one. Those spaces become part of the caption whenever the key is missing from the
            // file.
            myFormMain.tabPage14 = ClassINI.GetIniKeyValue("FormMain", "tabPage14", "文本显示 ");
            myFormMain.myButton16 = ClassINI.GetIniKeyValue("FormMain", "myButton16", "数据变量");
            myFormMain.myButton17 = ClassINI.GetIniKeyValue("FormMain", "myButton17", "文本显示");
            myFormMain.myButton19 = ClassINI.GetIniKeyValue("FormMain", "myButton19", "文本RTC显示");
            myFormMain.myButton114 = ClassINI.GetIniKeyValue("FormMain", "myButton114", "HEX数据显示");
            myFormMain.myButton113 = ClassINI.GetIniKeyValue("FormMain", "myButton113", "文本滚屏显示");
            myFormMain.myButton24 = ClassINI.GetIniKeyValue("FormMain", "myButton24", "数据窗口指示");
            myFormMain.myButton120 = ClassINI.GetIniKeyValue("FormMain", "myButton120", " 滚字轮显示");

            // The tabPage15 group covers the graphic display buttons, from dynamic curve to
            // progress bar, each with its own key.
            myFormMain.tabPage15 = ClassINI.GetIniKeyValue("FormMain", "tabPage15", "图形显示");
            myFormMain.myButton105 = ClassINI.GetIniKeyValue("FormMain", "myButton105", "动态曲线");
            myFormMain.myButton20 = ClassINI.GetIniKeyValue("FormMain", "myButton20", "基本图形显示");
            myFormMain.myButton23 = ClassINI.GetIniKeyValue("FormMain", "myButton23", "区域滚屏显示");
            myFormMain.myButton22 = ClassINI.GetIniKeyValue("FormMain", "myButton22", "二维码");
            myFormMain.myButton109 = ClassINI.GetIniKeyValue("FormMain", "myButton109", "区域亮度调节");
            myFormMain.myButton129 = ClassINI.GetIniKeyValue("FormMain", "myButton129", "进度条");

            // The tabPage2 group covers the touch controls. myButton106 here and myButton108 on
            // tabPage13 both fall back to the Chinese-input caption but are translated separately.
            myFormMain.tabPage2 = ClassINI.GetIniKeyValue("FormMain", "tabPage2", "触控控件");
            myFormMain.myButton25 = ClassINI.GetIniKeyValue("FormMain", "myButton25", "数据录入");
            myFormMain.myButton26 = ClassINI.GetIniKeyValue("FormMain", "myButton26", "弹出菜单");
            myFormMain.myButton27 = ClassINI.GetIniKeyValue("FormMain", "myButton27", "增量调节");
            myFormMain.myButton28 = ClassINI.GetIniKeyValue("FormMain", "myButton28", "拖动调节");
            myFormMain.myButton29 = ClassINI.GetIniKeyValue("FormMain", "myButton29", "基础触控");
            myFormMain.myButton30 = ClassINI.GetIniKeyValue("FormMain", "myButton30", "按键返回");
            myFormMain.myButton31 = ClassINI.GetIniKeyValue("FormMain", "myButton31", "文本录入");
            myFormMain.myButton32 = ClassINI.GetIniKeyValue("FormMain", "myButton32", "硬件参数");
            myFormMain.myButton33 = ClassINI.GetIniKeyValue("FormMain", "myButton33", "数据返回");
            myFormMain.myButton34 = ClassINI.GetIniKeyValue("FormMain", "myButton34", "转动调节");
            myFormMain.myButton35 = ClassINI.GetIniKeyValue("FormMain", "myButton35", "滑动调节");
            myFormMain.myButton36 = ClassINI.GetIniKeyValue("FormMain", "myButton36", "手势翻页");
            myFormMain.myButton117 = ClassINI.GetIniKeyValue("FormMain", "myButton117", "滑动图标选择");
            myFormMain.myButton124 = ClassINI.GetIniKeyValue("FormMain", "myButton124", "位按钮");
            myFormMain.myButton106 = ClassINI.GetIniKeyValue("FormMain", "myButton106", "汉字录入");

            // The tabPage4 group holds the layout buttons. Their fallbacks match the draw-area
            // menu items 20 to 27 and the edit items, but they come from section FormMain, so the
            // two sets are translated independently.
            myFormMain.tabPage4 = ClassINI.GetIniKeyValue("FormMain", "tabPage4", "显示布局");
            myFormMain.myButton37 = ClassINI.GetIniKeyValue("FormMain", "myButton37", "左对齐");
            myFormMain.myButton38 = ClassINI.GetIniKeyValue("FormMain", "myButton38", "居中对齐");
            myFormMain.myButton39 = ClassINI.GetIniKeyValue("FormMain", "myButton39", "右对齐");
            myFormMain.myButton40 = ClassINI.GetIniKeyValue("FormMain", "myButton40", "上对齐");
            myFormMain.myButton41 = ClassINI.GetIniKeyValue("FormMain", "myButton41", "中间对齐");
            myFormMain.myButton42 = ClassINI.GetIniKeyValue("FormMain", "myButton42", "底部对齐");
            myFormMain.myButton43 = ClassINI.GetIniKeyValue("FormMain", "myButton43", "大小相等");
            myFormMain.myButton44 = ClassINI.GetIniKeyValue("FormMain", "myButton44", "等宽");
            myFormMain.myButton45 = ClassINI.GetIniKeyValue("FormMain", "myButton45", "等高");
            myFormMain.myButton46 = ClassINI.GetIniKeyValue("FormMain", "myButton46", "复制");
            myFormMain.myButton47 = ClassINI.GetIniKeyValue("FormMain", "myButton47", "粘贴");
            myFormMain.myButton48 = ClassINI.GetIniKeyValue("FormMain", "myButton48", "删除");
            myFormMain.myButton49 = ClassINI.GetIniKeyValue("FormMain", "myButton49", "撤销");
            myFormMain.myButton52 = ClassINI.GetIniKeyValue("FormMain", "myButton52", "置前");
            myFormMain.myButton53 = ClassINI.GetIniKeyValue("FormMain", "myButton53", "置后");
            myFormMain.myButton125 = ClassINI.GetIniKeyValue("FormMain", "myButton125", "阵列");

            // The tabPage6 group falls back to resolution setting, DGUS serial tool and portrait
            // orientation.
            myFormMain.tabPage6 = ClassINI.GetIniKeyValue("FormMain", "tabPage6", "设置");
            myFormMain.myButton57 = ClassINI.GetIniKeyValue("FormMain", "myButton57", "分辨率设置");
            myFormMain.myButton58 = ClassINI.GetIniKeyValue("FormMain", "myButton58", "DGUS 串口工具");
            myFormMain.myButton128 = ClassINI.GetIniKeyValue("FormMain", "myButton128", "竖屏");

            // The tabPage5 group falls back to view variables, preview from the current page and
            // preview from the first page. The same texts are repeated by myButton96, myButton95
            // and myButton94 on tabPage13.
            myFormMain.tabPage5 = ClassINI.GetIniKeyValue("FormMain", "tabPage5", "显示");
            myFormMain.myButton54 = ClassINI.GetIniKeyValue("FormMain", "myButton54", "查看变量");
            myFormMain.myButton55 = ClassINI.GetIniKeyValue("FormMain", "myButton55", "当前页开始预览");
            myFormMain.myButton56 = ClassINI.GetIniKeyValue("FormMain", "myButton56", "首页开始预览");



            // btnDebug is read on its own, outside the tab groups, and falls back to debug
            // assistant.
            myFormMain.btnDebug = ClassINI.GetIniKeyValue("FormMain", "btnDebug", "调试助手");


            // string_1 to string_16 hold message and label texts rather than button captions, and
            // their keys carry two trailing spaces. string_1 falls back to a prompt asking whether
            // to save the current project, warning that unsaved settings will be lost, and
            // string_2 falls back to its title, 提示.
            myFormMain.string_1 = ClassINI.GetIniKeyValue("FormMain", "string_1  ", "是否保存当前工程！如不保存,您修改的设置将丢失");
            myFormMain.string_2 = ClassINI.GetIniKeyValue("FormMain", "string_2  ", "提示");
            // string_3 falls back to a request to open or create a project first. The same text is
            // read separately from section DummyTaskList.
            myFormMain.string_3 = ClassINI.GetIniKeyValue("FormMain", "string_3  ", "请先打开或新建一个工程");
            // string_4 to string_8 all fall back to 关闭, meaning close. Each still has its own key,
            // so a language file can set them to different texts.
            myFormMain.string_4 = ClassINI.GetIniKeyValue("FormMain", "string_4  ", "关闭");
            myFormMain.string_5 = ClassINI.GetIniKeyValue("FormMain", "string_5  ", "关闭");
            myFormMain.string_6 = ClassINI.GetIniKeyValue("FormMain", "string_6  ", "关闭");
            myFormMain.string_7 = ClassINI.GetIniKeyValue("FormMain", "string_7  ", "关闭");
            myFormMain.string_8 = ClassINI.GetIniKeyValue("FormMain", "string_8  ", "关闭");
            // string_9 to string_16 fall back to tab-style names. string_11 and string_16 use
            // names, 显示控件 and 系统设置, that are not among the tabPage fallbacks above.
            myFormMain.string_9 = ClassINI.GetIniKeyValue("FormMain", "string_9  ", "常用控件");
            myFormMain.string_10 = ClassINI.GetIniKeyValue("FormMain", "string_10  ", "文件");
            myFormMain.string_11 = ClassINI.GetIniKeyValue("FormMain", "string_11  ", "显示控件");
            myFormMain.string_12 = ClassINI.GetIniKeyValue("FormMain", "string_12  ", "触控控件");
            myFormMain.string_13 = ClassINI.GetIniKeyValue("FormMain", "string_13  ", "显示布局");
            myFormMain.string_14 = ClassINI.GetIniKeyValue("FormMain", "string_14  ", "显示");
            myFormMain.string_15 = ClassINI.GetIniKeyValue("FormMain", "string_15  ", "设置");
            myFormMain.string_16 = ClassINI.GetIniKeyValue("FormMain", "string_16  ", "系统设置");


        }

        /// <summary>
        /// [DummyTaskList]
        /// </summary>
        public void change_language_DummyTaskList()
        {

            // Reads section DummyTaskList into myDummy. Each caption and its _ToolTipText partner
            // come from separate keys with the same fallback, so a language file can give a button
            // one label and a different tooltip.
            myDummy.toolStripButton5 = ClassINI.GetIniKeyValue("DummyTaskList", "toolStripButton5 ", "增加");
            myDummy.toolStripButton5_ToolTipText = ClassINI.GetIniKeyValue("DummyTaskList", "toolStripButton5_ToolTipText ", "增加");
            myDummy.toolStripDropDownButton2 = ClassINI.GetIniKeyValue("DummyTaskList", "toolStripDropDownButton2 ", "删除");
            // The Chinese field names are also used as key text, followed by a trailing space. The
            // language file therefore needs those Chinese key names even when every value in it is
            // in another language.
            myDummy.删除ToolStripMenuItem = ClassINI.GetIniKeyValue("DummyTaskList", "删除ToolStripMenuItem ", "删除选中");
            myDummy.删除ToolStripMenuItem_ToolTipText = ClassINI.GetIniKeyValue("DummyTaskList", "删除ToolStripMenuItem_ToolTipText ", "删除选中");
            myDummy.删除所有ToolStripMenuItem = ClassINI.GetIniKeyValue("DummyTaskList", "删除所有ToolStripMenuItem ", "删除所有");
            myDummy.删除所有ToolStripMenuItem_ToolTipText = ClassINI.GetIniKeyValue("DummyTaskList", "删除所有ToolStripMenuItem_ToolTipText ", "删除所有");
            myDummy.toolStripButton6 = ClassINI.GetIniKeyValue("DummyTaskList", "toolStripButton6 ", "上移");
            myDummy.toolStripButton7 = ClassINI.GetIniKeyValue("DummyTaskList", "toolStripButton7 ", "下移");
            // Position and Column1 fall back to 位置 and 文件.
            myDummy.Position = ClassINI.GetIniKeyValue("DummyTaskList", "Position ", "位置");
            myDummy.Column1 = ClassINI.GetIniKeyValue("DummyTaskList", "Column1 ", "文件");
            // toolStripButton3 is the only key in this section passed without a trailing space.
            myDummy.toolStripButton3 = ClassINI.GetIniKeyValue("DummyTaskList", "toolStripButton3", "替换");
            // string_2 falls back to a prompt asking for a new file name that does not repeat an
            // existing one, and string_3 falls back to its title, rename file.
            myDummy.string_1 = ClassINI.GetIniKeyValue("DummyTaskList", "string_1  ", "请先打开或新建一个工程");
            myDummy.string_2 = ClassINI.GetIniKeyValue("DummyTaskList", "string_2  ", "文件名:请指定新的文件名，以确保文件名不重复");
            myDummy.string_3 = ClassINI.GetIniKeyValue("DummyTaskList", "string_3  ", "文件重命名");
            // string_4 to string_9 all fall back to 关闭, and each is read from its own key, as with
            // the string_N entries in FormMain.
            myDummy.string_4 = ClassINI.GetIniKeyValue("DummyTaskList", "string_4  ", "关闭");
            myDummy.string_5 = ClassINI.GetIniKeyValue("DummyTaskList", "string_5  ", "关闭");
            myDummy.string_6 = ClassINI.GetIniKeyValue("DummyTaskList", "string_6  ", "关闭");
            myDummy.string_7 = ClassINI.GetIniKeyValue("DummyTaskList", "string_7  ", "关闭");
            myDummy.string_8 = ClassINI.GetIniKeyValue("DummyTaskList", "string_8  ", "关闭");
            myDummy.string_9 = ClassINI.GetIniKeyValue("DummyTaskList", "string_9  ", "关闭");


        }

    }
}
