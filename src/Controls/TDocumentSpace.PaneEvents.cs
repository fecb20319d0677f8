using System;
using System.Windows.Forms;
using BizDraw;
using BizDraw.ConfigInput;
using BizDraw.Controls;
using BizDraw.Objects;
using BizDraw.Tools;

namespace BizDraw.Controls
{
    public partial class TDocumentSpace : UserControl
    {
#if !(Telephone)
        private void checkBox1_CheckedChanged_1(object sender, EventArgs e)
        {
            if (currRectangle != null)
            {
                ((BizDraw.ConfigInput.InputBase)currRectangle.configObject).Keying = checkBox1.Checked;
                if (checkBox2.Checked == false)//"电话输入不能同时兼容键盘输入和电话输入"
                {
                    if (checkBox1.Checked == true)
                    {

                        this.numericUpDown3.Visible = true;
                        this.numericUpDown3.Value = ((BizDraw.ConfigInput.InputBase)currRectangle.configObject).KeyCode;
                        if (this.numericUpDown3.DataBindings.Count <= 0)
                            this.numericUpDown3.DataBindings.Add("Value", currRectangle.ConfigObject, "KeyCode", true, DataSourceUpdateMode.OnPropertyChanged);
                    }
                    else
                    {
                        this.numericUpDown3.Visible = false;
                        this.numericUpDown3.DataBindings.Clear();
                    }
                }
                else
                {
                    this.numericUpDown3.DataBindings.Clear();
                    this.checkBox1.Checked = false;
                    this.numericUpDown3.Visible = false;
                }
            }
        }

        private void label2_MouseMove(object sender, MouseEventArgs e)
        {
            UtilityHint.SetCueText(numericUpDown3, classlanguage.myTDocumentSpaceForm.String_38);
        }

        private void checkBox2_CheckedChanged_1(object sender, EventArgs e)
        {
            if (currRectangle != null)
            {
                ((BizDraw.ConfigInput.InputBase)currRectangle.configObject).IVRing = checkBox2.Checked;
                if (checkBox2.Checked == true)
                {
                    this.checkBox1.Checked = false;
                    this.numericUpDown4.Value = ((BizDraw.ConfigInput.InputBase)currRectangle.configObject).IVRCode;
                    this.numericUpDown9.Value = ((BizDraw.ConfigInput.InputBase)currRectangle.configObject).IVRLen;
                    if (this.numericUpDown4.DataBindings.Count <= 0)
                        this.numericUpDown4.DataBindings.Add("Value", currRectangle.ConfigObject, "IVRCode", true, DataSourceUpdateMode.OnPropertyChanged);
                    if (this.numericUpDown9.DataBindings.Count <= 0)
                        this.numericUpDown9.DataBindings.Add("Value", currRectangle.ConfigObject, "IVRLen", true, DataSourceUpdateMode.OnPropertyChanged);
                }
                else
                {
                    this.numericUpDown4.DataBindings.Clear();
                    this.numericUpDown9.DataBindings.Clear();
                    this.numericUpDown4.Value = 0;
                    this.numericUpDown9.Value = 0;
                }
            }
        }

        private void dockPanel1_ActiveContentChanged(object sender, EventArgs e)
        {
        }

        private void TDocumentSpace_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void checkBox3_CheckedChanged_1(object sender, EventArgs e)
        {
            if (currRectangle != null)
            {
                currRectangle.bLocked = this.checkBox3.Checked;
            }
        }

        //响应阵列行列xy方法
        public void addArray(int row, int column, int x, int y)
        {
            if (tempeditor == null || tempeditor.Document == null) return;
            DrawObject currentArrayRect = tempeditor.Document.FristSelection;
            DrawRectangle tempcurrentArrayRect = (DrawRectangle)currentArrayRect;
            tempeditor.drawArea1.VarType = ((DrawRectangle)currentArrayRect).f13Type;
            ToolRectangle tool = new ToolRectangle();
            if (tool == null) return;
            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < column; j++)
                {
                    if (i == 0 && j == 0)
                    {
                        continue;
                    }
                    else
                        tempeditor.Document.arrayPaste(currentArrayRect, i, j, x, y);
                }
            }
            tempeditor.Refresh();
        }

        //打开阵列窗口
        public void showFrmAddArray()
        {
            if (tempeditor == null) return;
            if (tempeditor.Document.FristSelection == null)
            {
                MessageBox.Show("请点击要阵列的控件");
                return;
            }
            using (FrmAddArray frmOrder = new FrmAddArray())
            {
                frmOrder.addArrayEvent += new AddArrayHandler(this.addArray);                   //事件
                frmOrder.ShowDialog();
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
#endif
    }
}
