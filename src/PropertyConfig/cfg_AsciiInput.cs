/*
 * Lets the user edit the TextInput settings attached to a list of drawing objects, either one
 * object at a time or in batch. OnLoad builds a fixed 20-row, 3-column SourceGrid in which each
 * row maps to one TextInput field, then LoadObj fills listBox1 from the objects list and shows the
 * first entry's settings. Selecting another entry first writes the grid back into the object shown
 * so far (ChangeProperty) and then reloads the grid from the new one (button3_Click). CurrObj
 * tracks which object the grid currently mirrors. The batch button copies only the rows whose
 * column-0 box is ticked into every listed object, in list order, and can assign consecutive hex
 * addresses. Helper dialogs pick screen areas or positions from the project's pictures and write
 * them back into grid cells as comma-separated text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BizDraw.Objects;
using System.Drawing;
using BizDraw.AreaPoint;
using System.Text;
using System.Drawing.Drawing2D;
using BizDraw.Controls;
using BizDraw.Objects.Editors;
using Microsoft.VisualBasic;
using SourceGrid;
using DevAge.Drawing.VisualElements;

namespace BizDraw.PropertyConfig
{
    public class cfg_AsciiInput : MyNewForm
    {
        /// <summary>
        /// Localised strings, loaded by Set_Text in the constructor. OnLoad reads them again for
        /// every grid label, so Set_Text must run before the form loads.
        /// </summary>
        private ClassLanguage classlanguage = new ClassLanguage();
        /// <summary>
        /// 文件配置窗口
        /// </summary>
        public BizDraw.Controls.TDocumentSpace FDocSpace;
        /// <summary>
        /// Objects to edit. Each ConfigObject is cast to TextInput without a check, so every entry
        /// must carry one. Must be set before the form loads, because OnLoad ends with LoadObj.
        /// </summary>
        public List<DrawObject> objects;
        /// <summary>
        /// Picture-selection dialog kept between clicks of the keyboard-area button. Each click
        /// disposes the previous instance before creating a fresh one.
        /// </summary>
        BizDraw.Controls.frm_imgview Fimgview = null;
        public cfg_AsciiInput()
        {
            // Set_Text assigns texts to the designer controls, so it has to follow
            // InitializeComponent.
            InitializeComponent();
            this.Set_Text();
        }

        /// <summary>
        /// In-place editor for renaming list entries. It stays hidden until a double-click, which
        /// also parents it to listBox1.
        /// </summary>
        TextBox txtEdit = new TextBox();
        /// <summary>
        /// The object whose settings the grid currently shows. button3_Click sets it, and
        /// ChangeProperty writes the grid into it before the grid is reloaded. It is null until the
        /// first entry is loaded.
        /// </summary>
        BizDraw.Objects.DrawObject CurrObj = null;
        /// <summary>
        /// Runs from base.OnLoad, so the rename box is hooked up before the grid is built and the
        /// list is filled.
        /// </summary>
        private void cfg_AsciiInput_Load(object sender, EventArgs e)
        {
            txtEdit.Visible = false;
            txtEdit.KeyDown += new KeyEventHandler(txtEdit_KeyDown);
        }

        /// <summary>
        /// Enter commits the typed name to both the list entry and the object's Var_Name. Escape
        /// hides the box and keeps the old name.
        /// </summary>
        void txtEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ObjListItem k = new ObjListItem();
                k = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
                k.Name = txtEdit.Text;
                ((BizDraw.ConfigInput.TextInput)k.obj.ConfigObject).Var_Name = txtEdit.Text;
                // Reassigning the item at the same index makes the list redraw that entry with its
                // new text.
                listBox1.Items[listBox1.SelectedIndex] = k;
                txtEdit.Visible = false;
            }
            else if (e.KeyCode == Keys.Escape)
                txtEdit.Visible = false;
        }

        /// <summary>
        /// Puts an unticked checkbox in column 0 of the row. The batch button only copies rows
        /// whose box is ticked.
        /// </summary>
        void CreateFCol(int currentRow,SourceGrid.Cells.Views.Cell titleModel)
        {
            grid[currentRow, 0] = new SourceGrid.Cells.CheckBox(null, false);
        }

        /// <summary>
        /// Rebuilds the list from objects, naming each entry after its Var_Name. After Clear the
        /// list has no selection, so setting index 0 raises SelectedIndexChanged. That handler
        /// saves the grid into the previous CurrObj before loading the first object, and the
        /// explicit button3_Click then loads it once more. An empty objects list leaves the grid at
        /// its defaults.
        /// </summary>
        void LoadObj()
        {
            listBox1.Items.Clear();
            foreach (var temp in objects)
            {
                ObjListItem k = new ObjListItem();
                k.Name = ((BizDraw.ConfigInput.TextInput)temp.ConfigObject).Var_Name;
                k.obj = temp;
                listBox1.Items.Add(k);
            }
            if (listBox1.Items.Count > 0)
            {
                listBox1.SelectedIndex = 0;
                button3_Click(null, null);
            }
        }

        static KeyPressEventHandler yd;

        /// <summary>
        /// base.OnLoad comes first so the Load handler runs. The grid must be fully built before
        /// LoadObj, because loading an object writes into cells (2,2) through (19,2) and uses their
        /// editors.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Every handler relies on this fixed layout through hard-coded positions. Row 0 is the
            // title and row 1 the headers. Rows 2 to 16 each hold one gated setting with a tick
            // box in column 0. Rows 17 to 19 hold the keyboard picture, keyboard area and key
            // position, all controlled by row 16's tick. Column 2 holds the value. Moving or
            // adding a row means updating all those indices.
            grid.Redim(20, 3);
            SourceGrid.Cells.Views.Cell titleModel = new SourceGrid.Cells.Views.Cell();
            titleModel.BackColor = System.Drawing.Color.SteelBlue;
            titleModel.ForeColor = System.Drawing.Color.White;
            titleModel.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            SourceGrid.Cells.Views.Cell normalModel = new SourceGrid.Cells.Views.Cell();
            normalModel.BackColor = grid.BackColor;

            int currentRow = 0;
            grid[currentRow, 0] = new SourceGrid.Cells.Cell(classlanguage.mycfg_AsciiInputForm.String_1);
            grid[currentRow, 0].View = titleModel;
            grid[currentRow, 0].ColumnSpan = 3;
            currentRow++;
            grid[currentRow, 0] = new SourceGrid.Cells.Cell(classlanguage.mycfg_AsciiInputForm.String_2);
            grid[currentRow, 0].View = titleModel;
            // Widths set through the header cells apply to the whole column.
            grid[currentRow, 0].Column.Width = 120;

            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_AsciiInputForm.String_3);
            grid[currentRow, 1].View = titleModel;
            grid[currentRow, 1].Column.Width = 140;

            grid[currentRow, 2] = new SourceGrid.Cells.Cell(classlanguage.mycfg_AsciiInputForm.String_4);
            grid[currentRow, 2].View = titleModel;
            grid[currentRow, 2].Column.Width = 150;


            // Row 2: checkbox value copied to FEorFD.
            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow,1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_AsciiInputForm.String_5);
            grid[currentRow,1].View = normalModel;
            grid[currentRow, 2] = new SourceGrid.Cells.CheckBox(null, true);

            // Row 3: VarStrPoint, typed as up to four hex characters.
            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_AsciiInputForm.String_6);
            grid[currentRow, 1].View = normalModel;
            SourceGrid.Cells.Editors.TextBox textEditor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            // Upper-cases the key, then lets through only digits, A to F, space, backspace (8) and
            // '.'. Any other key is marked handled so it never reaches the box. For example, 'c'
            // becomes 'C' and is accepted, while 'g' is dropped.
            textEditor.KeyPress += delegate(object sender, KeyPressEventArgs keyArgs)
            {
                keyArgs.KeyChar = Char.ToUpper(keyArgs.KeyChar);
                bool fs = ((keyArgs.KeyChar >= '0' && keyArgs.KeyChar <= '9' || keyArgs.KeyChar >= 'A' && keyArgs.KeyChar <= 'F' || keyArgs.KeyChar >= 'a' && keyArgs.KeyChar <= 'f' || (keyArgs.KeyChar ==' ' | keyArgs.KeyChar == 8)) || keyArgs.KeyChar == '.');
                keyArgs.Handled = !fs;
            };
            // Four characters matches the X4 format that batch numbering writes back, e.g. 00A0.
            textEditor.MaxLength = 4;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(classlanguage.mycfg_AsciiInputForm.String_7);
            grid[currentRow, 2].Editor = textEditor;

            // Rows 4 and 5: Pic_On and Pic_Next, integers from -1 to 32767. The editor arguments
            // are maximum, minimum and increment.
            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_AsciiInputForm.String_8);
            grid[currentRow, 1].View = normalModel;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell((int)0);
            SourceGrid.Cells.Editors.NumericUpDown en = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int),32767, -1, 1);
            grid[currentRow, 2].Editor = en;

            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_AsciiInputForm.String_9);
            grid[currentRow, 1].View = normalModel;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell((int)0);
            SourceGrid.Cells.Editors.NumericUpDown ey = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), 32767, -1, 1);
            grid[currentRow, 2].Editor = ey;

            // Row 6: VP_Len_Max, 0 to 124, stored as a byte.
            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_AsciiInputForm.String_10);
            grid[currentRow, 1].View = normalModel;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell((int)0);
            SourceGrid.Cells.Editors.NumericUpDown ex = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), 124, 0, 1);
            grid[currentRow, 2].Editor = ex;

            // Row 7: Scan_Mode, stored as the selected list index rather than the text.
            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_AsciiInputForm.String_11);
            grid[currentRow, 1].View = normalModel;
            string[] modeStringList = { classlanguage.mycfg_AsciiInputForm.String_12, classlanguage.mycfg_AsciiInputForm.String_13 };
            SourceGrid.Cells.Editors.ComboBox cbModeEditList = new SourceGrid.Cells.Editors.ComboBox(typeof(string), modeStringList, true);
            // DropDownList forbids free text, so only the two listed entries can be chosen, and
            // the stored value is their index.
            cbModeEditList.Control.DropDownStyle = ComboBoxStyle.DropDownList;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(modeStringList[0], cbModeEditList);

            // Row 8: Lib_Id, 0 to 255.
            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_AsciiInputForm.String_14);
            grid[currentRow, 1].View = normalModel;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell((int)0);
            SourceGrid.Cells.Editors.NumericUpDown ew = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), 255, 0, 1);
            grid[currentRow, 2].Editor = ew;

            // Rows 9 and 10: Font_Hor and Font_Ver, 4 to 255.
            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_AsciiInputForm.String_15);
            grid[currentRow, 1].View = normalModel;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell((int)0);
            SourceGrid.Cells.Editors.NumericUpDown ee = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), 255, 4, 1);
            grid[currentRow, 2].Editor = ee;

            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_AsciiInputForm.String_16);
            grid[currentRow, 1].View = normalModel;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell((int)0);
            SourceGrid.Cells.Editors.NumericUpDown et = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), 255, 4, 1);
            grid[currentRow, 2].Editor = et;

            // Row 11: Cusor_Color, stored as the selected index.
            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_AsciiInputForm.String_17);
            grid[currentRow, 1].View = normalModel;
            string[] colorStringList = { classlanguage.mycfg_AsciiInputForm.String_18, classlanguage.mycfg_AsciiInputForm.String_19 };
            SourceGrid.Cells.Editors.ComboBox cbColorEditList = new SourceGrid.Cells.Editors.ComboBox(typeof(string), colorStringList, true);
            cbColorEditList.Control.DropDownStyle = ComboBoxStyle.DropDownList;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(colorStringList[0], cbColorEditList);

            // Row 12: a tick stores 85 in Scan_Return_Mode and no tick stores 0. Loading maps 85
            // back to ticked and any other value to unticked.
            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_AsciiInputForm.String_20);
            grid[currentRow, 1].View = normalModel;
            grid[currentRow, 2] = new SourceGrid.Cells.CheckBox(null, true);

            // Row 13: the button opens the area picker. Column 2 receives the area as
            // "left,top,right,bottom" text, which is saved as Area_Start and Area_End.
            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Button(classlanguage.mycfg_AsciiInputForm.String_21);
            SourceGrid.Cells.Controllers.Button cellButot = new SourceGrid.Cells.Controllers.Button();
            cellButot.Executed += new EventHandler(CellButton_Dis_Click);
            grid[currentRow, 1].Controller.AddController(cellButot);
            grid[currentRow, 1].View = new RoundView();
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(new System.Drawing.Rectangle(0, 0, 0, 0), typeof(System.Drawing.Rectangle));

            // Row 14: DISPLAY_EN, stored as the selected index.
            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_AsciiInputForm.String_22);
            grid[currentRow, 1].View = normalModel;
            string[] displayStringList = { classlanguage.mycfg_AsciiInputForm.String_23, classlanguage.mycfg_AsciiInputForm.String_24 };
            SourceGrid.Cells.Editors.ComboBox cbDisplayEditList = new SourceGrid.Cells.Editors.ComboBox(typeof(string), displayStringList, true);
            cbDisplayEditList.Control.DropDownStyle = ComboBoxStyle.DropDownList;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(displayStringList[0], cbDisplayEditList);

            // Row 15: KB_Source, stored as the selected index.
            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_AsciiInputForm.String_25);
            grid[currentRow, 1].View = normalModel;
            string[] fromStringList = { classlanguage.mycfg_AsciiInputForm.String_26, classlanguage.mycfg_AsciiInputForm.String_27 };
            SourceGrid.Cells.Editors.ComboBox cbfromEditList = new SourceGrid.Cells.Editors.ComboBox(typeof(string), fromStringList, true);
            cbfromEditList.Control.DropDownStyle = ComboBoxStyle.DropDownList;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(fromStringList[0], cbfromEditList);

            // Row 16: the button spans columns 1 and 2 and opens the picture picker. Its column-0
            // tick gates rows 17 to 19 together in the batch copy.
            currentRow++;

            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Button(classlanguage.mycfg_AsciiInputForm.String_28);
            SourceGrid.Cells.Controllers.Button cellKego = new SourceGrid.Cells.Controllers.Button();
            cellKego.Executed += new EventHandler(CellButton_Click);
            grid[currentRow, 1].Controller.AddController(cellKego);
            grid[currentRow, 1].View = new RoundView();
            grid[currentRow, 1].ColumnSpan = 2;

            // Rows 17 to 19 get no tick box in column 0, so select-all skips them. Row 17 holds
            // PIC_KB, the picture index chosen in the picker, and its label spans columns 0 and 1.
            currentRow++;
            grid[currentRow, 0] = new SourceGrid.Cells.Cell(classlanguage.mycfg_AsciiInputForm.String_29);
            grid[currentRow, 0].View = normalModel;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell((int)0);
            SourceGrid.Cells.Editors.NumericUpDown ep = new SourceGrid.Cells.Editors.NumericUpDown(typeof(int), 32767, -1, 1);
            grid[currentRow, 2].Editor = ep;
            grid[currentRow, 0].ColumnSpan = 2;

            // Row 18: keyboard area as "left,top,right,bottom", saved as Area_KB_SPositon and
            // Area_KB_EPositon.
            currentRow++;
            grid[currentRow, 0] = new SourceGrid.Cells.Cell(classlanguage.mycfg_AsciiInputForm.String_30);
            grid[currentRow, 0].View = normalModel;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(new System.Drawing.Rectangle(0, 0, 0, 0), typeof(System.Drawing.Rectangle));
            grid[currentRow, 0].ColumnSpan = 2;

            // Row 19: the button in column 0 opens the position picker. Column 2 gets the top-left
            // point used for Key_DisPosition.
            currentRow++;
            grid[currentRow, 0] = new SourceGrid.Cells.Button(classlanguage.mycfg_AsciiInputForm.String_31);
            SourceGrid.Cells.Controllers.Button celldposition = new SourceGrid.Cells.Controllers.Button();
            celldposition.Executed += new EventHandler(CellButton_Click_Pos);
            grid[currentRow, 0].Controller.AddController(celldposition);
            grid[currentRow, 0].View = new RoundView();

            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_AsciiInputForm.String_32);
            grid[currentRow, 1].View = normalModel;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(new System.Drawing.Point(0, 0), typeof(System.Drawing.Point));

            LoadObj();
        }

        /// <summary>
        /// Opens the drawing window on the picture currently selected in the task list, showing
        /// CurrObj as the shape and sized to the current document. It requires a current row in
        /// that picture list. On DialogResult.Yes the chosen rectangle is written to row 13 as its
        /// edges: X=10, Y=20, Width=100, Height=40 gives "10,20,110,60".
        /// </summary>
        private void CellButton_Dis_Click(object sender, EventArgs e)
        {
            string currentfile;
            BizDraw.AreaPoint.DrawWindow dw = new BizDraw.AreaPoint.DrawWindow();
            dw.o = ((BizDraw.Objects.DrawRectangle)CurrObj);
            dw.diskeyboard = true;
            // The image path joins the document folder, the project path name and the file name
            // from column 1 of the selected picture row, with no separators added.
            currentfile = FDocSpace.filepath + Globel.ProjectPathName + FDocSpace.m_taskList.dgvPictureList.Rows[FDocSpace.m_taskList.dgvPictureList.CurrentRow.Index].Cells[1].Value;
            dw.CurrImg = currentfile;
            dw.intW = FDocSpace.currentDocument.Width;
            dw.IntH = FDocSpace.currentDocument.Height;
            if (dw.ShowDialog() == DialogResult.Yes)
            {
                System.Drawing.Rectangle r = dw.Rect;
                SourceGrid.CellContext c;
                c = new SourceGrid.CellContext(grid, new SourceGrid.Position(13, 2));
                string s =
                 r.Left.ToString() + "," +
                 r.Top.ToString()+ "," +
                 r.Right.ToString() + "," +
                 r.Bottom.ToString();
                grid[13, 2].Editor.SetCellValue(c, s);
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            dw.Dispose();
        }


        /// <summary>
        /// Same picture and size setup as the area picker, but without a shape. Only the top-left
        /// corner of the returned rectangle is kept, stored in row 19 as a Point.
        /// </summary>
        private void CellButton_Click_Pos(object sender, EventArgs e)
        {
            string currentfile;
            BizDraw.AreaPoint.DrawWindow dw = new BizDraw.AreaPoint.DrawWindow();
            currentfile = FDocSpace.filepath + Globel.ProjectPathName + FDocSpace.m_taskList.dgvPictureList.Rows[FDocSpace.m_taskList.dgvPictureList.CurrentRow.Index].Cells[1].Value;
            dw.CurrImg = currentfile;
            dw.intW = FDocSpace.currentDocument.Width;
            dw.IntH = FDocSpace.currentDocument.Height;
            if (dw.ShowDialog() == DialogResult.Yes)
            {
                System.Drawing.Rectangle r = dw.Rect;
                SourceGrid.CellContext c;

                c = new SourceGrid.CellContext(grid, new SourceGrid.Position(19, 2));
                System.Drawing.Point s = new System.Drawing.Point(r.Left, r.Top);
                grid[19, 2].Editor.SetCellValue(c,s );
            }
            dw.Dispose();
        }

        /// <summary>
        /// Lists every picture of the task list in a fresh viewer in area-select mode, with the
        /// file path from column 1 and the caption from column 0. On OK the selected area goes into
        /// row 18 as "left,top,right,bottom" and the selected file index into row 17. Cancelling
        /// leaves both rows unchanged.
        /// </summary>
        void CellButton_Click(object sender, EventArgs e)
        {
            if (Fimgview != null)
                Fimgview.Dispose();
            Fimgview = new BizDraw.Controls.frm_imgview();
            Fimgview.SetArea = true;
            Fimgview.FDocSpace = FDocSpace;
            for (int i = 0; i < FDocSpace.m_taskList.dgvPictureList.RowCount; i++)
            {
                Fimgview.imageListView1.Items.Add(FDocSpace.filepath + Globel.ProjectPathName + FDocSpace.m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString(), FDocSpace.m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());
            }
            if (Fimgview.ShowDialog() == DialogResult.OK)
            {
                int Preindex = Fimgview.SelectFileIndex;
                string Pre = Fimgview.SelectFileName;
                SourceGrid.CellContext c;

                c = new SourceGrid.CellContext(grid, new SourceGrid.Position(18, 2));
                string s =
                 Fimgview.AreaRG.Left.ToString() + "," +
                 Fimgview.AreaRG.Top.ToString() + "," +
                 Fimgview.AreaRG.Right.ToString() + "," +
                 Fimgview.AreaRG.Bottom.ToString();
                grid[18, 2].Editor.SetCellValue(c, s);
                c = new SourceGrid.CellContext(grid, new SourceGrid.Position(17, 2));
                grid[17, 2].Editor.SetCellValue(c, Preindex);
            }
        }

       
        /// <summary>
        /// Exit: saves the grid into the shown object with ChangeProperty, which ignores the tick
        /// boxes. It then sets DialogResult to No, which closes the form when it was shown modally.
        /// Batch changes applied earlier are already on the objects and are not reverted.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (CurrObj != null)
                ChangeProperty(CurrObj);
            this.DialogResult = DialogResult.No;
        }

        /// <summary>
        /// Batch apply: goes through the list entries in list order. For each entry, every row
        /// whose column-0 box reads TRUE (compared as text, case-insensitively) is copied into that
        /// entry's TextInput. Number cells are read as text and converted. Afterwards the grid is
        /// reloaded from the selected entry so it shows what was written.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Running address for sequential numbering; it carries over from one list entry to the
            // next.
            UInt16 var = 0;
            for (int i = 0; i < listBox1.Items.Count; i++)
            {
                SourceGrid.CellContext c;
                BizDraw.Objects.DrawObject cObj = ((ObjListItem)listBox1.Items[i]).obj;

                if (grid[2, 0].ToString().ToUpper() == "TRUE")
                {
                    ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).FEorFD = (grid[2, 2].ToString().ToUpper() == "TRUE");
                }
                if (grid[3, 0].ToString().ToUpper() == "TRUE")
                {
                    string s;
                    s = grid[3, 2].ToString();
                    // With checkBox2 ticked, the first entry takes the typed hex address, and each
                    // later entry adds numericUpDown3's step and is written as four hex digits.
                    // For example, "1000" with step 2 on three entries gives 1000, 1002 and 1004.
                    // If the typed text is not valid hex, TryParse leaves 0, so numbering starts
                    // at 0000. Without checkBox2, every entry gets the same text.
                    if (checkBox2.Checked)
                    {
                        if (i == 0)
                        {
                            if (UInt16.TryParse(s, System.Globalization.NumberStyles.HexNumber, null, out var))
                            { }
                        }
                        else
                            var += (UInt16)numericUpDown3.Value;
                        ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).VarStrPoint = var.ToString("X4");
                    }
                    else
                    {
                        ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).VarStrPoint = s;
                    }
                }
                if (grid[4, 0].ToString().ToUpper() == "TRUE")
                {
                    ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Pic_On = Convert.ToInt16(grid[4, 2].ToString());
                }
                if (grid[5, 0].ToString().ToUpper() == "TRUE")
                {
                    ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Pic_Next = Convert.ToInt16(grid[5, 2].ToString());
                }
                if (grid[6, 0].ToString().ToUpper() == "TRUE")
                {
                    ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).VP_Len_Max = (byte)Convert.ToInt16(grid[6, 2].ToString());
                }
                if (grid[7, 0].ToString().ToUpper() == "TRUE")
                {
                    // List rows store the combo editor's SelectedIndex rather than the cell text.
                    c = new SourceGrid.CellContext(grid, new SourceGrid.Position(7, 2));
                    int ss = ((SourceGrid.Cells.Editors.ComboBox)c.Cell.Editor).Control.SelectedIndex;
                    ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Scan_Mode = (byte)ss;
                }

                if (grid[8, 0].ToString().ToUpper() == "TRUE")
                {
                    ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Lib_Id = (byte)Convert.ToInt16(grid[8, 2].ToString());
                }
                if (grid[9, 0].ToString().ToUpper() == "TRUE")
                {
                    ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Font_Hor = (byte)Convert.ToInt16(grid[9, 2].ToString());
                }
                if (grid[10, 0].ToString().ToUpper() == "TRUE")
                {
                    ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Font_Ver = (byte)Convert.ToInt16(grid[10, 2].ToString());
                }
                if (grid[11, 0].ToString().ToUpper() == "TRUE")
                {
                    c = new SourceGrid.CellContext(grid, new SourceGrid.Position(11, 2));
                    int ss = ((SourceGrid.Cells.Editors.ComboBox)c.Cell.Editor).Control.SelectedIndex;
                    ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Cusor_Color = (byte)ss;
                }

                if (grid[12, 0].ToString().ToUpper() == "TRUE")
                {
                    if (grid[12, 2].ToString().ToUpper() == "TRUE")
                        ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Scan_Return_Mode = (byte)85;
                    else
                        ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Scan_Return_Mode = (byte)0;
                }
                // The area text must split into at least four comma parts, otherwise Area_Start
                // and Area_End keep their old values. For example, "10,20,110,60" gives Area_Start
                // "10,20" and Area_End "110,60".
                if (grid[13, 0].ToString().ToUpper() == "TRUE")
                {
                    c = new SourceGrid.CellContext(grid, new SourceGrid.Position(13, 2));
                    string ss = grid[13, 2].ToString();
                    string[] ssp= ss.Split(',');
                       
                    if(ssp.Length>3)
                    {
                        ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Area_Start = ssp[0] + "," + ssp[1];
                        ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Area_End = ssp[2] + "," + ssp[3];
                  
                    }
                }
                if (grid[14, 0].ToString().ToUpper() == "TRUE")
                {
                    c = new SourceGrid.CellContext(grid, new SourceGrid.Position(14, 2));
                    int ss = ((SourceGrid.Cells.Editors.ComboBox)c.Cell.Editor).Control.SelectedIndex;
                    ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).DISPLAY_EN = (byte)ss;
                }
                if (grid[15, 0].ToString().ToUpper() == "TRUE")
                {
                    c = new SourceGrid.CellContext(grid, new SourceGrid.Position(15, 2));
                    int ss = ((SourceGrid.Cells.Editors.ComboBox)c.Cell.Editor).Control.SelectedIndex;
                    ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).KB_Source = (byte)ss;
                }
                // One tick on row 16 copies the keyboard picture index (row 17), keyboard area
                // (row 18) and key position (row 19) together. The area needs four comma parts and
                // the position two, otherwise that field is kept.
                if (grid[16, 0].ToString().ToUpper() == "TRUE")
                {
                    ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).PIC_KB = (byte)Convert.ToInt16(grid[17, 2].ToString());
                    c = new SourceGrid.CellContext(grid, new SourceGrid.Position(18, 2));
                    string ss = grid[18, 2].ToString();
                    string[] ssp= ss.Split(',');
                
                    if (ssp.Length > 3)
                    {
                        ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Area_KB_SPositon = ssp[0] + "," + ssp[1];
                        ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Area_KB_EPositon = ssp[2] + "," + ssp[3];
                    }

                    string k = grid[19, 2].ToString();
                    string[] kka= k.Split(',');
                   
                    if (kka.Length > 1)
                    {
                        ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Key_DisPosition = kka[0] + "," + kka[1];
                    }
                }
                // Text colour has its own gate, checkBox3, outside the grid.
                if (checkBox3.Checked == true)
                {
                    ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).TextColor = this.colorEditor1.Text;
                }
            }
            // Reloads the grid so it matches the values just stored on the selected entry.
            button3_Click(null, null);
        }
        //上一条
        private void button4_Click(object sender, EventArgs e)
        {
            // Commits an open rename first so the typed name is not lost, then swaps the entry
            // with the one above. List order decides the order of the batch copy, and so which
            // object receives the base address when numbering is on.
            if (listBox1.SelectedIndex > 0)
            {
                ObjListItem k = new ObjListItem();
                if (txtEdit.Visible)
                {
                    k = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
                    k.Name = txtEdit.Text;
                    ((BizDraw.ConfigInput.TextInput)k.obj.ConfigObject).Var_Name = txtEdit.Text;
                    listBox1.Items[listBox1.SelectedIndex] = k;
                    txtEdit.Visible = false;
                }
                k = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
                listBox1.Items[listBox1.SelectedIndex] = listBox1.Items[listBox1.SelectedIndex - 1];
                listBox1.Items[listBox1.SelectedIndex - 1] = k;
                // Moving the selection raises SelectedIndexChanged, which saves the grid into
                // CurrObj and reloads the same, now moved, object.
                listBox1.SelectedIndex = listBox1.SelectedIndex - 1;
            }
        }

        //下一条
        private void button6_Click(object sender, EventArgs e)
        {
            // Mirror of moving up. The guard makes the last entry, or no selection, do nothing.
            if (listBox1.SelectedIndex >= 0 && listBox1.SelectedIndex < listBox1.Items.Count - 1)
            {
                ObjListItem k = new ObjListItem();
                if (txtEdit.Visible)
                {
                    k = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
                    k.Name = txtEdit.Text;
                    ((BizDraw.ConfigInput.TextInput)k.obj.ConfigObject).Var_Name = txtEdit.Text;
                    listBox1.Items[listBox1.SelectedIndex] = k;
                    txtEdit.Visible = false;
                }
                k = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
                listBox1.Items[listBox1.SelectedIndex] = listBox1.Items[listBox1.SelectedIndex + 1];
                listBox1.Items[listBox1.SelectedIndex + 1] = k;
                listBox1.SelectedIndex = listBox1.SelectedIndex + 1;
            }
        }

        /// <summary>
        /// The list is owner-drawn with fixed 24-pixel items. This paints the background and focus
        /// box, then the entry's ToString text. Index is -1 when there is no item to draw, hence
        /// the guard.
        /// </summary>
        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {

            e.DrawBackground();
            e.DrawFocusRectangle();
            if (e.Index >= 0)
            {
                using (SolidBrush textBrush = new SolidBrush(e.ForeColor))
                {
                    e.Graphics.DrawString(listBox1.Items[e.Index].ToString(), e.Font, textBrush, e.Bounds);
                }
            }

        }

        /// <summary>
        /// Places the rename box exactly over the selected entry's rectangle and preselects its
        /// text. The KeyDown handler then commits or cancels the edit.
        /// </summary>
        private void listBox1_DoubleClick(object sender, EventArgs e)
        {
            int index = listBox1.SelectedIndex;
            if (index < 0)
                return;
            string text = listBox1.Items[index].ToString();
            Rectangle bounds = listBox1.GetItemRectangle(index);
            txtEdit.Parent = listBox1;
            txtEdit.Bounds = bounds;
            txtEdit.Multiline = true;
            txtEdit.Visible = true;
            txtEdit.Text = text;
            txtEdit.Focus();
            txtEdit.SelectAll();
        }

        private void listBox1_MouseClick(object sender, MouseEventArgs e)
        {
            // A single click hides the rename box without saving the name.
            txtEdit.Visible = false;
        }

        /// <summary>
        /// Clears the drawing's selection and highlights the chosen object, which must be a
        /// DrawRectangle for the cast. It then saves the grid into the previously shown object
        /// before button3_Click loads the new one. The order matters because button3_Click
        /// overwrites both the grid and CurrObj.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem != null)
            {
                FDocSpace.tempeditor.drawArea1.Document.Items.UnselectAll(); 
                ObjListItem k = new ObjListItem();
                k = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
                ((BizDraw.Objects.DrawRectangle)k.obj).SetSelectedState(true, false);
                if (CurrObj != null)
                    ChangeProperty(CurrObj);
                button3_Click(null, null);
                FDocSpace.tempeditor.drawArea1.Refresh();
            }
        }

        /// <summary>
        /// Writes every grid row into the object regardless of tick boxes and without sequential
        /// numbering. It is used to keep per-object edits when switching entries or exiting. The
        /// area and position texts still need four and two comma parts to be stored, and the text
        /// colour is always copied from colorEditor1.
        /// </summary>
        void ChangeProperty(BizDraw.Objects.DrawObject objItem)
        {
            SourceGrid.CellContext c;
            BizDraw.Objects.DrawObject cObj = objItem;
            ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).FEorFD = (grid[2, 2].ToString().ToUpper() == "TRUE");
            string s = grid[3, 2].ToString();
            ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).VarStrPoint = s;

            ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Pic_On = Convert.ToInt16(grid[4, 2].ToString());
            ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Pic_Next = Convert.ToInt16(grid[5, 2].ToString());
            ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).VP_Len_Max = (byte)Convert.ToInt16(grid[6, 2].ToString());

            c = new SourceGrid.CellContext(grid, new SourceGrid.Position(7, 2));
            int ssmode = ((SourceGrid.Cells.Editors.ComboBox)c.Cell.Editor).Control.SelectedIndex;
            ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Scan_Mode = (byte)ssmode;

            ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Lib_Id = (byte)Convert.ToInt16(grid[8, 2].ToString());
            ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Font_Hor = (byte)Convert.ToInt16(grid[9, 2].ToString());
            ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Font_Ver = (byte)Convert.ToInt16(grid[10, 2].ToString());


            c = new SourceGrid.CellContext(grid, new SourceGrid.Position(11, 2));
            int ss = ((SourceGrid.Cells.Editors.ComboBox)c.Cell.Editor).Control.SelectedIndex;
            ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Cusor_Color = (byte)ss;
            if (grid[12, 2].ToString().ToUpper() == "TRUE")
                ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Scan_Return_Mode = (byte)85;
            else
                ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Scan_Return_Mode = (byte)0;

            SourceGrid.CellContext cs;
            cs = new SourceGrid.CellContext(grid, new SourceGrid.Position(13, 2));
            string ss1 = grid[13, 2].ToString();
            string[] rr = ss1.Split(',');
            if (rr.Length > 3)
            {
                ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Area_Start = rr[0] + "," + rr[1];
                ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Area_End = rr[2] + "," + rr[3];
            }


            c = new SourceGrid.CellContext(grid, new SourceGrid.Position(14, 2));
            int ss2 = ((SourceGrid.Cells.Editors.ComboBox)c.Cell.Editor).Control.SelectedIndex;
            ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).DISPLAY_EN = (byte)ss2;


            c = new SourceGrid.CellContext(grid, new SourceGrid.Position(15, 2));
            int ss3 = ((SourceGrid.Cells.Editors.ComboBox)c.Cell.Editor).Control.SelectedIndex;
            ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).KB_Source = (byte)ss3;



            ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).PIC_KB = (byte)Convert.ToInt16(grid[17, 2].ToString());
            cs = new SourceGrid.CellContext(grid, new SourceGrid.Position(18, 2));
            string ss4 = grid[18, 2].ToString();
            string[] rrr4 = ss4.Split(',');
            
            if (rrr4.Length > 3)
            {
                ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Area_KB_SPositon = rrr4[0] + "," + rrr4[1];
                ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Area_KB_EPositon = rrr4[2] + "," + rrr4[3];
            }

            cs = new SourceGrid.CellContext(grid, new SourceGrid.Position(19, 2));
            string k1 = grid[19, 2].ToString();
            string[] kk = k1.Split(',');
            if (kk.Length > 1)
            {
                ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).Key_DisPosition = kk[0] + "," + kk[1];
            }

            ((BizDraw.ConfigInput.TextInput)cObj.ConfigObject).TextColor = this.colorEditor1.Text;
        }
        /// <summary>
        /// Loads the selected entry's settings into column 2 of rows 2 to 19 and makes that entry
        /// CurrObj; with no selection it does nothing. Numbers go in as text, and list rows are set
        /// through SetIndex with the stored byte. The text colour goes into colorEditor1.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex >= 0)
            {
                ObjListItem k = new ObjListItem();
                k = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
                BizDraw.Objects.DrawObject objItem = k.obj;
                CurrObj = objItem;
                SourceGrid.CellContext c = new SourceGrid.CellContext(grid, new SourceGrid.Position(2, 2));
                if(((BizDraw.ConfigInput.TextInput)objItem.ConfigObject).FEorFD)
                grid[2, 2].Editor.SetCellValue(c,true);
                else
                    grid[2, 2].Editor.SetCellValue(c, false);
                c = new SourceGrid.CellContext(grid, new SourceGrid.Position(3, 2));
                grid[3, 2].Editor.SetCellValue(c, ((BizDraw.ConfigInput.TextInput)objItem.ConfigObject).VarStrPoint);

                c = new SourceGrid.CellContext(grid, new SourceGrid.Position(4, 2));
                grid[4, 2].Editor.SetCellValue(c, ((BizDraw.ConfigInput.TextInput)objItem.ConfigObject).Pic_On.ToString());

                c = new SourceGrid.CellContext(grid, new SourceGrid.Position(5, 2));
                grid[5, 2].Editor.SetCellValue(c, ((BizDraw.ConfigInput.TextInput)objItem.ConfigObject).Pic_Next .ToString());

                c = new SourceGrid.CellContext(grid, new SourceGrid.Position(6, 2));
                grid[6, 2].Editor.SetCellValue(c, ((BizDraw.ConfigInput.TextInput)objItem.ConfigObject).VP_Len_Max .ToString());

                c = new SourceGrid.CellContext(grid, new SourceGrid.Position(7, 2));
                ((SourceGrid.Cells.Editors.ComboBox)grid[7, 2].Editor).SetIndex(c, (int)((BizDraw.ConfigInput.TextInput)objItem.ConfigObject).Scan_Mode);

                c = new SourceGrid.CellContext(grid, new SourceGrid.Position(8, 2));
                grid[8, 2].Editor.SetCellValue(c, ((BizDraw.ConfigInput.TextInput)objItem.ConfigObject).Lib_Id .ToString());

                c = new SourceGrid.CellContext(grid, new SourceGrid.Position(9, 2));
                grid[9, 2].Editor.SetCellValue(c, ((BizDraw.ConfigInput.TextInput)objItem.ConfigObject).Font_Hor .ToString());

                c = new SourceGrid.CellContext(grid, new SourceGrid.Position(10, 2));
                grid[10, 2].Editor.SetCellValue(c, ((BizDraw.ConfigInput.TextInput)objItem.ConfigObject).Font_Ver.ToString());

                c = new SourceGrid.CellContext(grid, new SourceGrid.Position(11, 2));
                ((SourceGrid.Cells.Editors.ComboBox)grid[11, 2].Editor).SetIndex(c, (int)((BizDraw.ConfigInput.TextInput)objItem.ConfigObject).Cusor_Color);

                c = new SourceGrid.CellContext(grid, new SourceGrid.Position(12, 2));
                if (((BizDraw.ConfigInput.TextInput)objItem.ConfigObject).Scan_Return_Mode == 85)
                    grid[12, 2].Editor.SetCellValue(c, true);
                else
                    grid[12, 2].Editor.SetCellValue(c, false);

                // Joins start and end back into one text so the save handlers can split it into
                // four parts again. For example, "10,20" and "110,60" become "10,20,110,60".
                string s= ((BizDraw.ConfigInput.TextInput)objItem.ConfigObject).Area_Start + "," + ((BizDraw.ConfigInput.TextInput)objItem.ConfigObject).Area_End;
                           c = new SourceGrid.CellContext(grid, new SourceGrid.Position(13, 2));
                grid[13, 2].Editor.SetCellValue(c, s);

                c = new SourceGrid.CellContext(grid, new SourceGrid.Position(14, 2));
               ((SourceGrid.Cells.Editors.ComboBox)grid[14, 2].Editor).SetIndex(c, (int)((BizDraw.ConfigInput.TextInput)objItem.ConfigObject).DISPLAY_EN);

                c = new SourceGrid.CellContext(grid, new SourceGrid.Position(15, 2));
               ((SourceGrid.Cells.Editors.ComboBox)grid[15, 2].Editor).SetIndex(c, (int)((BizDraw.ConfigInput.TextInput)objItem.ConfigObject).KB_Source);

                c = new SourceGrid.CellContext(grid, new SourceGrid.Position(17, 2));
                grid[17, 2].Editor.SetCellValue(c, ((BizDraw.ConfigInput.TextInput)objItem.ConfigObject).PIC_KB .ToString());
 
                c = new SourceGrid.CellContext(grid, new SourceGrid.Position(18, 2));
                string s1 = ((BizDraw.ConfigInput.TextInput)objItem.ConfigObject).Area_KB_SPositon.ToString() + "," + ((BizDraw.ConfigInput.TextInput)objItem.ConfigObject).Area_KB_EPositon.ToString();
                grid[18, 2].Editor.SetCellValue(c, s1);
                c = new SourceGrid.CellContext(grid, new SourceGrid.Position(19, 2));
                grid[19, 2].Editor.SetCellValue(c, (((BizDraw.ConfigInput.TextInput)objItem.ConfigObject).Key_DisPosition.ToString()));

                this.colorEditor1.Text = ((BizDraw.ConfigInput.TextInput)objItem.ConfigObject).TextColor;
            }
        }

        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {

        }

        #region IView嵌套类
        /// <summary>
        /// Cell view for the grid's buttons: centred text, no border, and a rounded gradient
        /// background drawn by BackVisualElement.
        /// </summary>
        internal class RoundView : SourceGrid.Cells.Views.Cell
        {
            private BackVisualElement mBackground = new BackVisualElement();

            public RoundView()
            {
                base.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                base.Background = mBackground;
                base.Border = DevAge.Drawing.RectangleBorder.NoBorder;
            }

            /// <summary>
            /// Corner rounding passed straight through to the background element, which defaults to
            /// 0.5.
            /// </summary>
            public double Round
            {
                get { return mBackground.Round; }
                set { mBackground.Round = value; }
            }

            /// <summary>
            /// Draws the rounded background. Clone goes through the copy constructor, so cloned
            /// views keep the same rounding.
            /// </summary>
            private class BackVisualElement : DevAge.Drawing.VisualElements.VisualElementBase
            {
                private double mRound = 0.5;

                public BackVisualElement()
                {
                }

                public BackVisualElement(BackVisualElement other)
                    : base(other)
                {
                    this.Round = other.Round;
                }

                public override object Clone()
                {
                    return new BackVisualElement(this);
                }

                public double Round
                {
                    get { return mRound; }
                    set { mRound = value; }
                }

                /// <summary>
                /// Fills the rounded shape with a top-to-bottom RoyalBlue to WhiteSmoke gradient,
                /// limited to a Region built from the shape's path, then outlines it in RoyalBlue.
                /// The using blocks dispose the brush, path and region.
                /// </summary>
                protected override void OnDraw(DevAge.Drawing.GraphicsCache graphics, System.Drawing.RectangleF area)
                {
                    DevAge.Drawing.RoundedRectangle rect = new DevAge.Drawing.RoundedRectangle(Rectangle.Round(area), this.Round);

                    using (System.Drawing.Drawing2D.LinearGradientBrush brush = new LinearGradientBrush(area, Color.RoyalBlue, Color.WhiteSmoke, LinearGradientMode.Vertical))
                    {
                        using (var path = rect.ToGraphicsPath())
                        using (Region region = new Region(path))
                        {
                            graphics.Graphics.FillRegion(brush, region);
                        }
                    }

                    DevAge.Drawing.Utilities.DrawRoundedRectangle(graphics.Graphics, rect, Pens.RoyalBlue);
                }

                protected override System.Drawing.SizeF OnMeasureContent(DevAge.Drawing.MeasureHelper measure, System.Drawing.SizeF maxSize)
                {
                    // Reports no content size, so the background never enlarges the cell when it
                    // is measured.
                    return SizeF.Empty;
                }
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer component container when one exists, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Property table built in OnLoad; all handlers address its cells by fixed row and column
        /// numbers.
        /// </summary>
        private SourceGrid.Grid grid;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Hidden. Its Click handler is called directly as the grid loader.
        /// </summary>
        private System.Windows.Forms.Button button3;
        /// <summary>
        /// Gates copying colorEditor1's colour in the batch apply.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox3;
        private BizDraw.Objects.Editors.ColorEditor colorEditor1;
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// Hex step for sequential addresses, 1 to 2000 and shown in hexadecimal. It is only used
        /// when checkBox2 is ticked.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown3;
        /// <summary>
        /// Turns on sequential addresses in the batch apply.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Select-all for the column-0 tick boxes.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox1;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.panel4 = new System.Windows.Forms.Panel();
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.colorEditor1 = new BizDraw.Objects.Editors.ColorEditor();
            this.button3 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.button6 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.grid = new SourceGrid.Grid();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.checkBox3);
            this.panel1.Controls.Add(this.colorEditor1);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.button6);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.listBox1);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.grid);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(681, 665);
            this.panel1.TabIndex = 184;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(246, 8);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(48, 16);
            this.checkBox1.TabIndex = 249;
            this.checkBox1.Text = "全选";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.toolStrip1);
            this.panel3.Location = new System.Drawing.Point(13, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(214, 27);
            this.panel3.TabIndex = 248;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(219)))), ((int)(((byte)(219)))));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripSeparator1,
            this.toolStripButton3,
            this.toolStripSeparator2,
            this.toolStripButton4,
            this.toolStripSeparator3});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(214, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::BizDraw.Properties.Resources.Arrow_Up;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.ToolTipText = "上移";
            this.toolStripButton1.Click += new System.EventHandler(this.button4_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::BizDraw.Properties.Resources.Arrow_Down;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.ToolTipText = "下移";
            this.toolStripButton2.Click += new System.EventHandler(this.button6_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::BizDraw.Properties.Resources.closewindow16x16;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.ToolTipText = "删除";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = global::BizDraw.Properties.Resources.A_图标旋转副本;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton4.Text = "toolStripButton4";
            this.toolStripButton4.ToolTipText = "刷新--回到选中状态";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.numericUpDown3);
            this.panel4.Controls.Add(this.checkBox2);
            this.panel4.Location = new System.Drawing.Point(237, 485);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(436, 30);
            this.panel4.TabIndex = 247;
            // 
            // numericUpDown3
            // 
            this.numericUpDown3.Hexadecimal = true;
            this.numericUpDown3.Location = new System.Drawing.Point(289, 4);
            this.numericUpDown3.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDown3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown3.TabIndex = 164;
            this.numericUpDown3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.checkBox2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox2.Location = new System.Drawing.Point(10, 6);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(142, 19);
            this.checkBox2.TabIndex = 163;
            this.checkBox2.Text = "变量地址按顺序增加--";
            this.checkBox2.UseVisualStyleBackColor = false;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.checkBox3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox3.Location = new System.Drawing.Point(251, 461);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(74, 19);
            this.checkBox3.TabIndex = 242;
            this.checkBox3.Text = "显示颜色";
            this.checkBox3.UseVisualStyleBackColor = false;
            // 
            // colorEditor1
            // 
            this.colorEditor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.colorEditor1.Location = new System.Drawing.Point(375, 459);
            this.colorEditor1.Name = "colorEditor1";
            this.colorEditor1.Size = new System.Drawing.Size(95, 21);
            this.colorEditor1.TabIndex = 241;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(460, 6);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 240;
            this.button3.Text = "指定基准";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label8);
            this.panel2.Location = new System.Drawing.Point(7, 519);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(525, 144);
            this.panel2.TabIndex = 239;
            // 
            // label8
            // 
            this.label8.ForeColor = System.Drawing.Color.Blue;
            this.label8.Location = new System.Drawing.Point(3, 4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(516, 128);
            this.label8.TabIndex = 0;
            this.label8.Text = "操作方法：\r\n1、双击列表，可以修改触控按钮名称,按回车键确认修改\r\n2、选中列表时在设计界面上可对应选中，以便用户对应参考\r\n3、点击【批量修改】按钮，使属性栏中打钩选项的属性一致\r\n4、点击上下移动按钮，可改" +
    "变列表中的顺序，设置时按列表顺序执行";
            // 
            // button6
            // 
            this.button6.BackgroundImage = global::BizDraw.Properties.Resources.Arrow_Down;
            this.button6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button6.Location = new System.Drawing.Point(425, 3);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(29, 28);
            this.button6.TabIndex = 238;
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Visible = false;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button4
            // 
            this.button4.BackgroundImage = global::BizDraw.Properties.Resources.Arrow_Up;
            this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button4.Location = new System.Drawing.Point(395, 3);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(29, 28);
            this.button4.TabIndex = 237;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Visible = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(525, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 12);
            this.label4.TabIndex = 236;
            this.label4.Text = "ASCII 录入";
            this.label4.Visible = false;
            // 
            // listBox1
            // 
            this.listBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 24;
            this.listBox1.Location = new System.Drawing.Point(12, 34);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(215, 482);
            this.listBox1.TabIndex = 235;
            this.listBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox1_DrawItem);
            this.listBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseClick);
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.DoubleClick += new System.EventHandler(this.listBox1_DoubleClick);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(541, 607);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(119, 51);
            this.button2.TabIndex = 224;
            this.button2.Text = "退  出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.Red;
            this.button1.Location = new System.Drawing.Point(541, 532);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(119, 51);
            this.button1.TabIndex = 223;
            this.button1.Text = "批量修改";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // grid
            // 
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grid.EnableSort = true;
            this.grid.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grid.Location = new System.Drawing.Point(237, 34);
            this.grid.Name = "grid";
            this.grid.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.grid.Size = new System.Drawing.Size(436, 419);
            this.grid.TabIndex = 222;
            this.grid.TabStop = true;
            this.grid.ToolTipText = "";
            // 
            // cfg_AsciiInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(681, 705);
            this.Controls.Add(this.panel1);
            this.Name = "cfg_AsciiInput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ASCII录入批量设置";
            this.Load += new System.EventHandler(this.cfg_AsciiInput_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }



        /// <summary>
        /// Reads the language name from the Language key of the Language section in
        /// Language\Lang.ini under the application folder, defaulting to Chinese. It then switches
        /// classlanguage and applies its texts to the fixed controls. The grid's labels are set
        /// later in OnLoad from the same object.
        /// </summary>
        public void Set_Text()
        {
            string buildpath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            buildpath = buildpath + "Language\\Lang.ini";
            StringBuilder bb = new StringBuilder(1024);
            // Win32-style INI read into a 1024-character buffer; longer values are cut off.
            ClassINI.GetPrivateProfileString("Language", "Language", "Chinese", bb, 1024, buildpath);
            string _lan = bb.ToString().Trim();
            classlanguage.change_language(_lan);
            
            classlanguage.change_language_cfg_AsciiInputForm();
            this.checkBox1.Text = classlanguage.mycfg_AsciiInputForm.checkBox1;
            this.toolStripButton1.ToolTipText = classlanguage.mycfg_AsciiInputForm.toolStripButton1;
            this.toolStripButton2.ToolTipText = classlanguage.mycfg_AsciiInputForm.toolStripButton2;
            this.toolStripButton3.ToolTipText = classlanguage.mycfg_AsciiInputForm.toolStripButton3;
            this.toolStripButton4.ToolTipText = classlanguage.mycfg_AsciiInputForm.toolStripButton4;
            this.checkBox2.Text = classlanguage.mycfg_AsciiInputForm.checkBox2;
            this.checkBox3.Text = classlanguage.mycfg_AsciiInputForm.checkBox3;
            this.button3.Text = classlanguage.mycfg_AsciiInputForm.button3;
            this.label8.Text = classlanguage.mycfg_AsciiInputForm.label8;
            this.label4.Text = classlanguage.mycfg_AsciiInputForm.label4;
            this.button2.Text = classlanguage.mycfg_AsciiInputForm.button2;
            this.button1.Text = classlanguage.mycfg_AsciiInputForm.button1;
            this.Text = classlanguage.mycfg_AsciiInputForm.Text;
        }

        #endregion

        /// <summary>
        /// Removes the entry from the list only. The objects collection and the drawing keep it, so
        /// the batch apply no longer touches it but a refresh brings it back.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex >= 0)
            {
                listBox1.Items.RemoveAt(listBox1.SelectedIndex);
            }
        }

        /// <summary>
        /// Refresh: rebuilds the list from objects, restoring removed entries and the objects'
        /// order. Names come from Var_Name, so renames persist.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            LoadObj();
        }

        /// <summary>
        /// Sets every column-0 tick box from row 2 onward to the select-all state. Rows whose
        /// column 0 is not a checkbox (17 to 19) fail the type test and are skipped.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 2; i < grid.RowsCount; i++)
            {
                SourceGrid.CellContext db = new SourceGrid.CellContext(grid, new SourceGrid.Position(i, 0));
                if ((db.Cell is SourceGrid.Cells.CheckBox))
                {
                    grid[i, 0].Editor.SetCellValue(db, checkBox1.Checked);
                }
            }
        }
    }
}
