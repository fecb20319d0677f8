namespace BizDraw.Controls
{
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Specialized;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;
    using WeifenLuo.WinFormsUI.Docking;

    public partial class TDocumentSpace : UserControl
    {
        private void ReadConfigtft(string prjFileName)
        {
            Globel.ProjectPath = this.filepath;
            this.SetFileAttributes(Application.StartupPath + @"\Config\Terminal.ini");
            this.SetFileAttributes(prjFileName);
            this.RWini = new BizDraw.Objects.Editors.IniFiles(prjFileName);
            this.currentDocument.Picpix = 1;
            this.currentDocument.SPAddress = this.RWini.ReadString("INIT", "SPAddress", "16384");
            ushort num2 = 0;
            ushort.TryParse(this.RWini.ReadString("INIT", "VARCount", "64"), out num2);
            Globel.VarCount = num2;
            if ((Globel.VarCount != 0x80) && (Globel.VarCount != 0x100))
            {
                Globel.VarCount = 0x40;
            }
            this.m_DGUS.comboBox2.Text = Convert.ToString(Globel.VarCount);
            Globel.VersionBh = 0;
            try
            {
                Globel.VersionBh = Convert.ToInt32(this.RWini.ReadString("INIT", "Version", "0"));
            }
            catch
            {
            }
            this.m_DGUS.comboBox3.SelectedIndex = Globel.VersionBh;
            Globel.RightCancel = GetPrivateProfileInt("INIT", "Rkey", 1, Application.StartupPath + @"\Config\Terminal.ini");
            string def = "";
            def = this.RWini.ReadString("INIT", "SCREENDSIZE", def);
            string[] strArray = def.Split(new char[] { 'X' });
            if (strArray.Length >= 2)
            {
                this.currentDocument.Width = Convert.ToInt32(strArray[0]);
                this.currentDocument.Height = Convert.ToInt32(strArray[1]);
            }
            else
            {
                this.currentDocument.Width = 600;
                this.currentDocument.Height = 480;
            }
            this.intWidth = this.currentDocument.Width;
            this.intHeight = this.currentDocument.Height;
            StringCollection stringCollection = new StringCollection();
            this.m_taskList.idList.Clear();
            this.m_taskList.idDic.Clear();
            this.m_taskList.dgvPictureList.Rows.Clear();
            this.m_taskList.dgvPictureList.SelectionChanged -= new EventHandler(this.dgvPictureList_SelectionChanged);
            this.RWini.ReadSection("IMG", stringCollection);
            Console.WriteLine("系统编码：" + Encoding.GetEncoding(0).EncodingName);
            for (int i = 0; i < stringCollection.Count; i++)
            {
                def = this.RWini.ReadString("IMG", stringCollection[i], def);
                if (System.IO.File.Exists(this.filepath + @"\TFT\" + def + ".tft"))
                {
                    try
                    {
                        this.tempDocument = BizDraw.IO.DocumentManager.Load(this.filepath + @"\TFT\" + def + ".tft", 0);
                        if (this.tempDocument == null)
                        {
                            Globel.MessageShow(this.classlanguage.myTDocumentSpaceForm.String_1);
                            this.tempDocument = new BizDraw.Core.Document();
                        }
                    }
                    catch
                    {
                        Globel.MessageShow(this.classlanguage.myTDocumentSpaceForm.String_1);
                        this.tempDocument = new BizDraw.Core.Document();
                    }
                }
                else
                {
                    Globel.MessageShow(this.classlanguage.myTDocumentSpaceForm.String_1);
                    this.tempDocument = new BizDraw.Core.Document();
                }
                this.m_taskList.dgvPictureList.Rows.Add(1);
                this.m_taskList.dgvPictureList.Rows[this.m_taskList.dgvPictureList.Rows.Count - 1].Cells[0].Value = stringCollection[i];
                this.m_taskList.dgvPictureList.Rows[this.m_taskList.dgvPictureList.Rows.Count - 1].Cells[1].Value = def;
                this.currentDocument.PicList.Add(stringCollection[i] + " |" + def);
                this.tempDocument.filename = "";
                this.tempDocument.FilePath = this.filepath;
                this.tempDocument.Width = this.currentDocument.Width;
                this.tempDocument.Height = this.currentDocument.Height;
                this.m_taskList.dgvPictureList.Rows[this.m_taskList.dgvPictureList.Rows.Count - 1].Cells[2].Value = this.tempDocument;
                this.m_taskList.idList.Add(int.Parse(stringCollection[i]));
                this.m_taskList.idDic.Add(int.Parse(stringCollection[i]), def);
            }
            this.GlobelImgList();
            this.m_taskList.dgvPictureList.SelectionChanged += new EventHandler(this.dgvPictureList_SelectionChanged);
            if (this.m_taskList.dgvPictureList.RowCount > 0)
            {
                this.m_taskList.dgvPictureList.CurrentCell = this.m_taskList.dgvPictureList.Rows[0].Cells[1];
            }
            this.oldRow = -1;
            this.dgvPictureList_SelectionChanged(null, null);
        }

        private void ReadConfigtft(string prjFileName, bool ReRead)
        {
            Globel.ProjectPath = this.filepath;
            this.RWini = new BizDraw.Objects.Editors.IniFiles(prjFileName);
            this.currentDocument.Picpix = 1;
            this.currentDocument.SPAddress = this.RWini.ReadString("INIT", "SPAddress", "16384");
            ushort num2 = 0;
            ushort.TryParse(this.RWini.ReadString("INIT", "VARCount", "64"), out num2);
            Globel.VarCount = num2;
            if ((Globel.VarCount != 0x80) && (Globel.VarCount != 0x100))
            {
                Globel.VarCount = 0x40;
            }
            this.m_DGUS.comboBox2.Text = Convert.ToString(Globel.VarCount);
            Globel.VersionBh = 0;
            try
            {
                Globel.VersionBh = Convert.ToInt32(this.RWini.ReadString("INIT", "Version", "0"));
            }
            catch
            {
            }
            this.m_DGUS.comboBox3.SelectedIndex = Globel.VersionBh;
            string def = "";
            def = this.RWini.ReadString("INIT", "SCREENDSIZE", def);
            string[] strArray = def.Split(new char[] { 'X' });
            if (strArray.Length >= 2)
            {
                this.currentDocument.Width = Convert.ToInt32(strArray[0]);
                this.currentDocument.Height = Convert.ToInt32(strArray[1]);
            }
            else
            {
                this.currentDocument.Width = 600;
                this.currentDocument.Height = 480;
            }
            this.intWidth = this.currentDocument.Width;
            this.intHeight = this.currentDocument.Height;
            StringCollection stringCollection = new StringCollection();
            this.m_taskList.dgvPictureList.Rows.Clear();
            this.m_taskList.dgvPictureList.SelectionChanged -= new EventHandler(this.dgvPictureList_SelectionChanged);
            this.RWini.ReadSection("IMG", stringCollection);
            for (int i = 0; i < stringCollection.Count; i++)
            {
                def = this.RWini.ReadString("IMG", stringCollection[i], def);
                def = stringCollection[i] + "_" + def;
                this.m_taskList.dgvPictureList.Rows.Add(1);
                this.m_taskList.dgvPictureList.Rows[this.m_taskList.dgvPictureList.Rows.Count - 1].Cells[0].Value = stringCollection[i];
                this.m_taskList.dgvPictureList.Rows[this.m_taskList.dgvPictureList.Rows.Count - 1].Cells[1].Value = def;
                this.currentDocument.PicList.Add(stringCollection[i] + " |" + def);
                if (System.IO.File.Exists(this.filepath + @"\TFT\" + def + ".tft"))
                {
                    try
                    {
                        this.tempDocument = BizDraw.IO.DocumentManager.Load(this.filepath + @"\TFT\" + def + ".tft", 0);
                    }
                    catch
                    {
                        Globel.MessageShow("Error");
                        this.tempDocument = new BizDraw.Core.Document();
                    }
                }
                else
                {
                    this.tempDocument = new BizDraw.Core.Document();
                }
                this.tempDocument.filename = "";
                this.tempDocument.FilePath = this.filepath;
                this.tempDocument.Width = this.currentDocument.Width;
                this.tempDocument.Height = this.currentDocument.Height;
                this.m_taskList.dgvPictureList.Rows[this.m_taskList.dgvPictureList.Rows.Count - 1].Cells[2].Value = this.tempDocument;
            }
            this.m_taskList.dgvPictureList.SelectionChanged += new EventHandler(this.dgvPictureList_SelectionChanged);
            if (this.m_taskList.dgvPictureList.RowCount > 0)
            {
                this.m_taskList.dgvPictureList.CurrentCell = this.m_taskList.dgvPictureList.Rows[0].Cells[1];
            }
            this.oldRow = -1;
            this.dgvPictureList_SelectionChanged(null, null);
        }

        private void currentDocument_ClickObjectChanged(object sender, EventArgs e)
        {
        }

        public void CloseVarFrm()
        {
            this.Area_Panel.Parent = null;
            if (this.Frm_Property != null)
            {
                this.Frm_Property.Close();
                this.Frm_Property = null;
            }
            if (this.FFrm != null)
            {
                this.FFrm.Close();
                this.FFrm = null;
            }
            if (this.FICOFrom != null)
            {
                this.FICOFrom.Close();
                this.FICOFrom = null;
            }
            if (this.FAnim_DisICO != null)
            {
                this.FAnim_DisICO.Close();
                this.FAnim_DisICO = null;
            }
            if (this.Ffrm_SliderSet != null)
            {
                this.Ffrm_SliderSet.Close();
                this.Ffrm_SliderSet = null;
            }
            if (this.Ffrm_ArtTextSet != null)
            {
                this.Ffrm_ArtTextSet.Close();
                this.Ffrm_ArtTextSet = null;
            }
            if (this.Ffrm_ImgAnimate != null)
            {
                this.Ffrm_ImgAnimate.Close();
                this.Ffrm_ImgAnimate = null;
            }
            if (this.Form_iconPageTrans != null)
            {
                this.Form_iconPageTrans.Close();
                this.Form_iconPageTrans = null;
            }
            this.m_Design.ED_Desc.DataBindings.Clear();
            this.m_Design.ED_Desc.Text = "";
        }
    }
}
