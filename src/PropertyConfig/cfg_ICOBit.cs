/*
 * Batch editor for bit-icon drawing objects. The caller fills objects and FDocSpace, then OnLoad
 * builds a 16-row, 3-column SourceGrid in which rows 2 to 15 each carry a tick box, a label or
 * picker button, and a value editor, and LoadObj lists the objects. Selecting a list entry writes
 * the grid back into the previously shown object through ChangeProperty and loads the new one
 * through button3_Click, so CurrObj always names the object the grid mirrors. The batch button
 * walks the list in its current order and copies only ticked rows into every object's bitIcon,
 * optionally stepping the two hex addresses. Rows are addressed by fixed index everywhere, so the
 * row order built in OnLoad must stay in step with ChangeProperty, button1_Click and
 * button3_Click.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using RoundView = BizDraw.PropertyConfig.cfg_AsciiInput.RoundView;

namespace BizDraw.PropertyConfig
{
 
	/// <summary>
	/// Modal dialog whose list box holds ObjListItem entries pairing a display name with a
	/// DrawObject whose ConfigObject must be a bitIcon, since every handler casts it without
	/// checking.
	/// </summary>
	public class cfg_ICOBit:MyNewForm
	{
        /// <summary>
        /// Must be set before the form loads: OnLoad fills the icon-file row from it, the picker
        /// buttons build library paths from its filepath, and selection changes redraw its
        /// tempeditor's drawing area.
        /// </summary>
        public BizDraw.Controls.TDocumentSpace FDocSpace;
        /// <summary>
        /// Must be set before the form loads; LoadObj lists it in order, and rebuilding the list
        /// from it restores entries removed with the delete button along with the original order.
        /// </summary>
        public List<BizDraw.Objects.DrawObject> objects;
        /// <summary>
        /// Replaced with a fresh selector each time one of the four icon-range buttons runs.
        /// </summary>
        BizDraw.Controls.frm_ICON_Sel Ffrm_ICON_Sel;
        /// <summary>
        /// Object whose values the grid currently shows; set only by button3_Click and written back
        /// by ChangeProperty on selection change and on exit. Null until the first entry is loaded.
        /// </summary>
        BizDraw.Objects.DrawObject CurrObj;
        /// <summary>
        /// Source of every caption and grid label; Set_Text selects its language.
        /// </summary>
        private ClassLanguage classlanguage = new ClassLanguage();

        /// <summary>
        /// In-place rename box laid over a list entry by listBox1_DoubleClick; its Enter key
        /// commits the name, and the move buttons commit a pending edit before swapping entries.
        /// </summary>
        System.Windows.Forms.TextBox txtEdit = new TextBox();
        #region Designer


        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Reads the language name from the Language key of the Language section in
        /// Language\Lang.ini under the application base directory, falling back to "Chinese" when
        /// the file or key is absent, and applies the matching strings to the form's captions and
        /// tooltips.
        /// </summary>
        public void Set_Text()
        {
            string s_file;
            string lang;
            //读项目文件信息ini
            s_file = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Language\\Lang.ini";
            // 1024-character buffer; a longer value would be cut to fit.
            StringBuilder ProjectInfoDesc = new StringBuilder(1024);
            ClassINI.GetPrivateProfileString("Language", "Language", "Chinese", ProjectInfoDesc, 1024, s_file);
            lang = ProjectInfoDesc.ToString().Trim();
            // The language is selected first and this form's string set loaded second; every
            // assignment below and the grid labels built in OnLoad read from mycfg_ICOBitForm.
            classlanguage.change_language(lang);
            classlanguage.change_language_cfg_ICOBitForm();

            checkBox1.Text = classlanguage.mycfg_ICOBitForm.checkBox1;
            this.toolStripButton1.ToolTipText = classlanguage.mycfg_ICOBitForm.toolStripButton1;
            this.toolStripButton2.ToolTipText = classlanguage.mycfg_ICOBitForm.toolStripButton2;
            this.toolStripButton3.ToolTipText = classlanguage.mycfg_ICOBitForm.toolStripButton3;
            this.toolStripButton4.ToolTipText = classlanguage.mycfg_ICOBitForm.toolStripButton4;
            this.checkBox3.Text = classlanguage.mycfg_ICOBitForm.checkBox3;
            this.checkBox2.Text = classlanguage.mycfg_ICOBitForm.checkBox2;
            this.label8.Text = classlanguage.mycfg_ICOBitForm.label8;
            label4.Text = classlanguage.mycfg_ICOBitForm.label4;
            button2.Text = classlanguage.mycfg_ICOBitForm.button2;
            button1.Text = classlanguage.mycfg_ICOBitForm.button1;
            this.Text = classlanguage.mycfg_ICOBitForm.Text;

        }
		/// <summary>
		/// Set_Text runs after InitializeComponent because it writes to controls that
		/// InitializeComponent creates.
		/// </summary>
		public cfg_ICOBit()
		{
            InitializeComponent();
            Set_Text();
		}

        /// <summary>
        /// Load event, raised from base.OnLoad before the grid is built; the rename box stays
        /// hidden until a double-click, and its key handler is hooked once here.
        /// </summary>
        private void cfg_ICOBit_Load(object sender, EventArgs e)
        {
            txtEdit.Visible = false;
            txtEdit.KeyDown += new KeyEventHandler(txtEdit_KeyDown);
        }

        /// <summary>
        /// Enter copies the typed name into both the list entry and the object's Var_Name, and
        /// reassigns the entry to its own slot so the owner-drawn list repaints it; Escape hides
        /// the box and discards the text. Other keys reach the box unchanged.
        /// </summary>
        void txtEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ObjListItem item = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
                item.Name = txtEdit.Text;
                ((BizDraw.ConfigShow.bitIcon)item.obj.ConfigObject).Var_Name = txtEdit.Text;
                listBox1.Items[listBox1.SelectedIndex] = item;
                txtEdit.Visible = false;
            }
            if (e.KeyCode == Keys.Escape)
                txtEdit.Visible = false;
        }

        /// <summary>
        /// Puts an unticked SourceGrid check box in column 0 of the row; button1_Click applies a
        /// row only when this box is ticked, and checkBox1 toggles every such box at once.
        /// </summary>
        void CreateFCol(int currentRow, SourceGrid.Cells.Views.Cell titleModel)
        {
            grid[currentRow, 0] = new SourceGrid.Cells.CheckBox(null, false);
        }

        /// <summary>
        /// Reads the row 7 text as a base-2 number; returns false when the text is empty or is not
        /// a valid binary value, leaving value at zero.
        /// </summary>
        private static bool TryParseBits(string text, out ushort value)
        {
            value = 0;
            try
            {
                value = Convert.ToUInt16(Convert.ToInt32(text, 2));
                return true;
            }
            catch (FormatException) { return false; }
            catch (OverflowException) { return false; }
            catch (ArgumentException) { return false; }
        }

        /// <summary>
        /// Rebuilds the list from objects, naming each entry after its bitIcon's Var_Name.
        /// Selecting entry 0 from the cleared, unselected state fires
        /// listBox1_SelectedIndexChanged, which first saves the grid into the old CurrObj if there
        /// is one; button3_Click then loads entry 0 into the grid. An empty objects list leaves the
        /// grid and CurrObj as they were.
        /// </summary>
        void LoadObj()
        {
            listBox1.Items.Clear();
            ObjListItem item;
            foreach (BizDraw.Objects.DrawObject obj in objects)
            {
                item = new ObjListItem();
                item.Name = ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).Var_Name;
                item.obj = obj;
                listBox1.Items.Add(item);
            }
            if (listBox1.Items.Count > 0)
            {
                listBox1.SelectedIndex = 0;
                button3_Click(null, null);
            }
        }

		/// <summary>
		/// Builds the grid after the Load event has run. Row 0 is a title spanning all three
		/// columns and row 1 holds the column headers. Rows 2 to 15 are the editable properties in
		/// the fixed order the other methods index by number: 2 VarDescAddress, 3 VarStrPoint, 4
		/// Display_Mode, 5 Move_mode, 6 DIS_MOV, 7 Act_Bit_Set, 8 icon file, 9 to 12 ICON0S,
		/// ICON0E, ICON1S, ICON1E, 13 Icon_Mode, 14 VarStrAUX, 15 DataConfig.
		/// </summary>
		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
            // Sixteen rows and three columns: tick box, label or picker button, value.
            grid.Redim(16, 3);
            //title
            SourceGrid.Cells.Views.Cell titleModel = new SourceGrid.Cells.Views.Cell();
            titleModel.BackColor = Color.SteelBlue;
            titleModel.ForeColor = Color.White;
            titleModel.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;


            // Plain view for label cells, matching the grid's own background.
            SourceGrid.Cells.Views.Cell cModel = new SourceGrid.Cells.Views.Cell();
            cModel.BackColor = grid.BackColor;

            int currentRow = 0;
            grid[currentRow, 0] = new SourceGrid.Cells.Cell(classlanguage.mycfg_ICOBitForm.String_1);
            grid[currentRow, 0].View = titleModel;
            grid[currentRow, 0].ColumnSpan = 3;

            currentRow++;
            grid[currentRow, 0] = new SourceGrid.Cells.Cell(classlanguage.mycfg_ICOBitForm.String_2);
            grid[currentRow, 0].View = titleModel;
            grid[currentRow, 0].Column.Width = 120;
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_ICOBitForm.String_3);
            grid[currentRow, 1].View = titleModel;
            grid[currentRow, 1].Column.Width = 140;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(classlanguage.mycfg_ICOBitForm.String_4);
            grid[currentRow, 2].View = titleModel;
            grid[currentRow, 2].Column.Width = 150;
            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_ICOBitForm.String_5);
            grid[currentRow, 1].View = cModel;
            // Row 2 value editor: keys are uppercased first, then only 0-9, A-F, space, backspace
            // and '.' pass; any other key is marked handled and dropped. With at most four
            // characters the text fits a 16-bit hex address such as "0100", which button1_Click
            // parses as HexNumber.
            SourceGrid.Cells.Editors.TextBox edf = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            edf.KeyPress += delegate(object sender, System.Windows.Forms.KeyPressEventArgs keyArgs)
            {
                keyArgs.KeyChar = Char.ToUpper(keyArgs.KeyChar);
                if ((keyArgs.KeyChar >= (char)0x30 && keyArgs.KeyChar <= (char)0x39) ||
                    (keyArgs.KeyChar >= (char)0x41 && keyArgs.KeyChar <= (char)0x46) ||
                    (keyArgs.KeyChar >= (char)0x61 && keyArgs.KeyChar <= (char)0x66) ||
                    keyArgs.KeyChar == (char)0x20 || keyArgs.KeyChar == (char)0x08 || keyArgs.KeyChar == '.')
                {
                    keyArgs.Handled = false;
                }
                else
                {
                    keyArgs.Handled = true;
                }

            };
            edf.MaxLength = 4;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(classlanguage.mycfg_ICOBitForm.String_6, edf);
            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_ICOBitForm.String_7);
            grid[currentRow, 1].View = cModel;
            // Row 3 uses the same four-character hex filter for the variable address, the value
            // button1_Click steps when checkBox2 is ticked.
            SourceGrid.Cells.Editors.TextBox edp = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            edp.KeyPress += delegate(object sender, System.Windows.Forms.KeyPressEventArgs keyArgs)
            {
                keyArgs.KeyChar = Char.ToUpper(keyArgs.KeyChar);
                if ((keyArgs.KeyChar >= (char)0x30 && keyArgs.KeyChar <= (char)0x39) ||
                    (keyArgs.KeyChar >= (char)0x41 && keyArgs.KeyChar <= (char)0x46) ||
                    (keyArgs.KeyChar >= (char)0x61 && keyArgs.KeyChar <= (char)0x66) ||
                    keyArgs.KeyChar == (char)0x20 || keyArgs.KeyChar == (char)0x08 || keyArgs.KeyChar == '.')
                {
                    keyArgs.Handled = false;
                }
                else
                {
                    keyArgs.Handled = true;
                }

            };
            edp.MaxLength = 4;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(classlanguage.mycfg_ICOBitForm.String_8, edp);
            
            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_ICOBitForm.String_9);
            grid[currentRow, 1].View = cModel;
            // Row 4 has eight fixed entries; the stored Display_Mode is the selected position, so
            // picking "0x03" stores 3, not the text.
            string[] vals = new string[] { "0x00", "0x01", "0x02", "0x03", "0x04", "0x05", "0x06", "0x07" };
            SourceGrid.Cells.Editors.ComboBox editor = new SourceGrid.Cells.Editors.ComboBox(typeof(string), vals, true);
            editor.Control.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(vals[0], editor);

            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_ICOBitForm.String_10);
            grid[currentRow, 1].View = cModel;
            // Row 5 has four entries, stored as Move_mode by position 0 to 3.
            string[] vals1 = new string[] {"0x00", "0x01", "0x02", "0x03", };
            SourceGrid.Cells.Editors.ComboBox editor1 = new SourceGrid.Cells.Editors.ComboBox(typeof(string), vals1, true);
            editor1.Control.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(vals1[0], editor1);

            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_ICOBitForm.String_11);
            grid[currentRow, 1].View = cModel;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(0);
            // Row 6 is an integer spinner limited to 0..1000 in steps of 1; ChangeProperty and
            // button1_Click convert its text with Convert.ToUInt16.
            SourceGrid.Cells.Editors.NumericUpDown editor2 = new SourceGrid.Cells.Editors.NumericUpDown(Type.GetType("System.Int32"), 1000, 0, 1);
            grid[currentRow, 2].Editor = editor2;

            currentRow++;
            CreateFCol(currentRow, titleModel);
            // Row 7: the button opens the bit-setting dialog through CellButton_Pos3, and the
            // value cell holds the active bits as a binary string.
            grid[currentRow, 1] = new SourceGrid.Cells.Button(classlanguage.mycfg_ICOBitForm.String_12);
            SourceGrid.Cells.Controllers.Button exe2 = new SourceGrid.Cells.Controllers.Button();
            exe2.Executed += new EventHandler(CellButton_Pos3);
            grid[currentRow, 1].Controller.AddController(exe2);
            grid[currentRow, 1].View = new RoundView();
            SourceGrid.Cells.Editors.TextBox edb = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            // Binary filter: only '0', '1', backspace and '.' pass, and sixteen characters give
            // one digit per bit of the 16-bit Act_Bit_Set; for example, "0000000000000101" is 5.
            edb.KeyPress += delegate(object sender, System.Windows.Forms.KeyPressEventArgs keyArgs)
            {
                keyArgs.KeyChar = Char.ToUpper(keyArgs.KeyChar);
                if ((keyArgs.KeyChar >= (char)0x30 && keyArgs.KeyChar <= (char)0x31) ||                 
                    keyArgs.KeyChar == (char)0x08 || keyArgs.KeyChar == '.')
                {
                    keyArgs.Handled = false;
                }
                else
                {
                    keyArgs.Handled = true;
                }

            };
            edb.MaxLength = 16;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(classlanguage.mycfg_ICOBitForm.String_13, edb);


            currentRow++;
            CreateFCol(currentRow, titleModel);
            string[] vals2;
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_ICOBitForm.String_14);
            grid[currentRow, 1].View = cModel;
            // Row 8: a throwaway ComboBox is filled by FDocSpace.LoadIconfile, and its item texts
            // are copied into the grid's drop-down list. The default is the last item, so the
            // loader must supply at least one entry for the Count-1 index to exist. The chosen
            // file name drives Icon_lib and the picker paths of rows 9 to 12.
            System.Windows.Forms.ComboBox cob = new System.Windows.Forms.ComboBox();
            FDocSpace.LoadIconfile(cob);
            vals2 = new string[cob.Items.Count];
            for (int i = 0; i < cob.Items.Count;i++ )
            {
                vals2[i] = cob.Items[i].ToString();
            }
            SourceGrid.Cells.Editors.ComboBox editor3 = new SourceGrid.Cells.Editors.ComboBox(typeof(string), vals2, true);
            editor3.Control.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(vals2[cob.Items.Count-1], editor3);

            currentRow++;
            CreateFCol(currentRow, titleModel);
            // Rows 9 to 12 each pair a picker button with a 0..65535 spinner; each button opens
            // the icon selector on the row 8 library and writes the chosen ID into its own row's
            // value cell.
            grid[currentRow, 1] = new SourceGrid.Cells.Button("ICON0S");
            SourceGrid.Cells.Controllers.Button exe3 = new SourceGrid.Cells.Controllers.Button();
            exe3.Executed += new EventHandler(CellButton_Click_Pos);
            grid[currentRow, 1].Controller.AddController(exe3);
            grid[currentRow, 1].View = new RoundView();
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(0);
            SourceGrid.Cells.Editors.NumericUpDown editor4 = new SourceGrid.Cells.Editors.NumericUpDown(Type.GetType("System.Int32"), 65535, 0, 1);
            grid[currentRow, 2].Editor = editor4;

            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Button("ICON0E");
            SourceGrid.Cells.Controllers.Button exe4 = new SourceGrid.Cells.Controllers.Button();
            exe4.Executed += new EventHandler(CellButton_Click_Pos1);
            grid[currentRow, 1].Controller.AddController(exe4);
            grid[currentRow, 1].View = new RoundView();
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(0);
            SourceGrid.Cells.Editors.NumericUpDown editor5 = new SourceGrid.Cells.Editors.NumericUpDown(Type.GetType("System.Int32"), 65535, 0, 1);
            grid[currentRow, 2].Editor = editor5;

            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Button("ICON1S");
            SourceGrid.Cells.Controllers.Button exe5 = new SourceGrid.Cells.Controllers.Button();
            exe5.Executed += new EventHandler(CellButton_Pos1);
            grid[currentRow, 1].Controller.AddController(exe5);
            grid[currentRow, 1].View = new RoundView();
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(0);
            SourceGrid.Cells.Editors.NumericUpDown editor6 = new SourceGrid.Cells.Editors.NumericUpDown(Type.GetType("System.Int32"), 65535, 0, 1);
            grid[currentRow, 2].Editor = editor6;

            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Button("ICON1E");
            SourceGrid.Cells.Controllers.Button exe6 = new SourceGrid.Cells.Controllers.Button();
            exe6.Executed += new EventHandler(CellButton_Pos2);
            grid[currentRow, 1].Controller.AddController(exe6);
            grid[currentRow, 1].View = new RoundView();
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(0);
            SourceGrid.Cells.Editors.NumericUpDown editor7 = new SourceGrid.Cells.Editors.NumericUpDown(Type.GetType("System.Int32"), 65535, 0, 1);
            grid[currentRow, 2].Editor = editor7;

            
            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_ICOBitForm.String_15);
            grid[currentRow, 1].View = cModel;
            // Row 13 has two entries, stored as Icon_Mode by position 0 or 1.
            string[] vals3 = new string[] {classlanguage.mycfg_ICOBitForm.String_16, classlanguage.mycfg_ICOBitForm.String_17 };
            SourceGrid.Cells.Editors.ComboBox editor8 = new SourceGrid.Cells.Editors.ComboBox(typeof(string), vals3, true);
            editor8.Control.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(vals3[0], editor8);

            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_ICOBitForm.String_18);
            grid[currentRow, 1].View = cModel;
            // Row 14 uses the same four-character hex filter, and its text is kept as-is in
            // VarStrAUX.
            SourceGrid.Cells.Editors.TextBox edh = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            edh.KeyPress += delegate(object sender, System.Windows.Forms.KeyPressEventArgs keyArgs)
            {
                keyArgs.KeyChar = Char.ToUpper(keyArgs.KeyChar);
                if ((keyArgs.KeyChar >= (char)0x30 && keyArgs.KeyChar <= (char)0x39) ||
                    (keyArgs.KeyChar >= (char)0x41 && keyArgs.KeyChar <= (char)0x46) ||
                    (keyArgs.KeyChar >= (char)0x61 && keyArgs.KeyChar <= (char)0x66) ||
                    keyArgs.KeyChar == (char)0x20 || keyArgs.KeyChar == (char)0x08 || keyArgs.KeyChar == '.')
                {
                    keyArgs.Handled = false;
                }
                else
                {
                    keyArgs.Handled = true;
                }

            };
            edh.MaxLength = 4;
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(classlanguage.mycfg_ICOBitForm.String_19, edh);

            currentRow++;
            CreateFCol(currentRow, titleModel);
            grid[currentRow, 1] = new SourceGrid.Cells.Cell(classlanguage.mycfg_ICOBitForm.String_20);
            grid[currentRow, 1].View = cModel;
            // Row 15 is a 0..65535 spinner whose text is stored as DataConfig.
            grid[currentRow, 2] = new SourceGrid.Cells.Cell(0);
            SourceGrid.Cells.Editors.NumericUpDown editor9 = new SourceGrid.Cells.Editors.NumericUpDown(Type.GetType("System.Int32"), 65535, 0, 1);
            grid[currentRow, 2].Editor = editor9;

            
            currentRow++;
            
            // LoadObj runs last because button3_Click writes into the editors of rows 2 to 15,
            // which must already exist.
            LoadObj();
  
		}

        /// <summary>
        /// Passes the row 7 bits to the bit dialog as a number parsed in base 2, and on OK writes
        /// the result back padded to sixteen binary digits; for example, bitValue 5 becomes
        /// "0000000000000101". Cancel leaves the cell unchanged.
        /// </summary>
        private void CellButton_Pos3(object sender, EventArgs e)
        {
			BizDraw.Controls.frm_Actbitset frm= new BizDraw.Controls.frm_Actbitset();
            frm.BitCount=Convert.ToUInt16((grid[7, 2]).ToString(),2);
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The value is set through the cell's editor with a context naming the same row
                // and column, the pattern every write into the grid follows.
                SourceGrid.CellContext context1 = new SourceGrid.CellContext(grid, new SourceGrid.Position(7, 2));
				grid[7,2].Editor.SetCellValue(context1, Convert.ToString(frm.bitValue, 2).PadLeft(16, '0'));
            }
            frm.Dispose();
        }
        /// <summary>
        /// Opens the icon selector on the library chosen in row 8, with the path built as
        /// FDocSpace.filepath + Globel.ProjectPathName + file name, and on OK stores SelICONID in
        /// row 9 (ICON0S). An empty file name shows a message and opens nothing; Cancel leaves the
        /// row alone.
        /// </summary>
        private void CellButton_Click_Pos(object sender, EventArgs e)
        {
            string filename = ((grid[8, 2]).ToString());
            if (filename == "")
            {
                Globel.MessageShow("Please Select ICL File");
            }
            else
            {
                
                Ffrm_ICON_Sel = new BizDraw.Controls.frm_ICON_Sel();
                Ffrm_ICON_Sel.FDocSpace = FDocSpace;
                Ffrm_ICON_Sel.ICOFileName = FDocSpace.filepath +Globel.ProjectPathName+ filename;
                if (Ffrm_ICON_Sel.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    SourceGrid.CellContext context1 = new SourceGrid.CellContext(grid, new SourceGrid.Position(9, 2));
                    grid[9, 2].Editor.SetCellValue(context1, Ffrm_ICON_Sel.SelICONID.ToString());
                }
                else
                {
                }
                Ffrm_ICON_Sel.Dispose();
            }
            
        }

        /// <summary>
        /// Same selector flow as the ICON0S picker, but writes the chosen ID into row 10, ICON0E.
        /// </summary>
        private void CellButton_Click_Pos1(object sender, EventArgs e)
        {
            string filename = ((grid[8, 2]).ToString());
            if (filename == "")
            {
                Globel.MessageShow("Please Select ICL File");
            }
            else
            {
             
                Ffrm_ICON_Sel = new BizDraw.Controls.frm_ICON_Sel();
                Ffrm_ICON_Sel.FDocSpace = FDocSpace;
                Ffrm_ICON_Sel.ICOFileName = FDocSpace.filepath + Globel.ProjectPathName + filename;
                if (Ffrm_ICON_Sel.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    SourceGrid.CellContext context1 = new SourceGrid.CellContext(grid, new SourceGrid.Position(10, 2));
                    grid[10, 2].Editor.SetCellValue(context1, Ffrm_ICON_Sel.SelICONID.ToString());
                }
                else
                {
                }
                Ffrm_ICON_Sel.Dispose();
            }
        }

        /// <summary>
        /// Same selector flow, writing the chosen ID into row 11, ICON1S.
        /// </summary>
        private void CellButton_Pos1(object sender, EventArgs e)
        {
            string filename = ((grid[8, 2]).ToString());
            if (filename == "")
            {
                Globel.MessageShow("Please Select ICL File");
            }
            else
            {
                Ffrm_ICON_Sel = new BizDraw.Controls.frm_ICON_Sel();
                Ffrm_ICON_Sel.FDocSpace = FDocSpace;
                Ffrm_ICON_Sel.ICOFileName = FDocSpace.filepath + Globel.ProjectPathName + filename;
                if (Ffrm_ICON_Sel.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    SourceGrid.CellContext context1 = new SourceGrid.CellContext(grid, new SourceGrid.Position(11, 2));
                    grid[11, 2].Editor.SetCellValue(context1, Ffrm_ICON_Sel.SelICONID.ToString());
                }
                else
                {
                }
                Ffrm_ICON_Sel.Dispose();
            }
        }

        /// <summary>
        /// Same selector flow, writing the chosen ID into row 12, ICON1E.
        /// </summary>
        private void CellButton_Pos2(object sender, EventArgs e)
        {
            string filename = ((grid[8, 2]).ToString());
            if (filename == "")
            {
                Globel.MessageShow("Please Select ICL File");
            }
            else
            {
                Ffrm_ICON_Sel = new BizDraw.Controls.frm_ICON_Sel();
                Ffrm_ICON_Sel.FDocSpace = FDocSpace;
                Ffrm_ICON_Sel.ICOFileName = FDocSpace.filepath + Globel.ProjectPathName + filename;
                if (Ffrm_ICON_Sel.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    SourceGrid.CellContext context1 = new SourceGrid.CellContext(grid, new SourceGrid.Position(12, 2));
                    grid[12, 2].Editor.SetCellValue(context1, Ffrm_ICON_Sel.SelICONID.ToString());
                }
                else
                {
                }
                Ffrm_ICON_Sel.Dispose();
            }
        }
        /// <summary>
        /// Saves the grid into CurrObj so edits to the shown object are kept even when the batch
        /// button was never pressed, then sets DialogResult to No, which closes the modal dialog.
        /// The result is No on every exit through this button.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (CurrObj != null)
                ChangeProperty(CurrObj);
            DialogResult = DialogResult.No;
        }

        /// <summary>
        /// Copies every grid row from 2 to 15 into objItem's bitIcon, ignoring the tick boxes; this
        /// is how single-object edits reach the shown object. Combo rows store SelectedIndex,
        /// numeric rows go through Convert.ToUInt16, row 7 is parsed from base 2, and Icon_lib
        /// comes from FDocSpace.Get_DigitName on the row 8 file name. A non-numeric or out-of-range
        /// text in row 6 or rows 9 to 12 makes Convert throw before the later rows are written.
        /// </summary>
        void ChangeProperty(BizDraw.Objects.DrawObject objItem)
        {
            BizDraw.Objects.DrawObject obj = objItem;
            
                        
            ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).VarDescAddress = (grid[2, 2]).ToString();
            
            string VarStrPoint = (grid[3, 2]).ToString();
            
            ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).VarStrPoint = VarStrPoint;
            

            // Combo cells are read from the editor control's SelectedIndex rather than from the
            // cell text, so the byte stored is the list position.
            SourceGrid.CellContext context= new SourceGrid.CellContext(grid, new SourceGrid.Position(4, 2));
            ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).Display_Mode = (byte)((SourceGrid.Cells.Editors.ComboBox)context.Cell.Editor).Control.SelectedIndex;
           
            context= new SourceGrid.CellContext(grid, new SourceGrid.Position(5, 2));
            ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).Move_mode = (byte)((SourceGrid.Cells.Editors.ComboBox)context.Cell.Editor).Control.SelectedIndex;
            
            ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).DIS_MOV =Convert.ToUInt16( (grid[6, 2]).ToString());
            
            ushort bits;
            if (TryParseBits((grid[7, 2]).ToString(), out bits))
                ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).Act_Bit_Set = bits;
            
            ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).ICOFileName = (grid[8, 2]).ToString();
            ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).Icon_lib = (byte)FDocSpace.Get_DigitName((grid[8, 2]).ToString());
            ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).ICON0S = Convert.ToUInt16((grid[9, 2]).ToString());
            ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).ICON0E = Convert.ToUInt16((grid[10, 2]).ToString());
            ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).ICON1S = Convert.ToUInt16((grid[11, 2]).ToString());
            ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).ICON1E = Convert.ToUInt16((grid[12, 2]).ToString());
            
            context= new SourceGrid.CellContext(grid, new SourceGrid.Position(13, 2));
            ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).Icon_Mode = (byte)((SourceGrid.Cells.Editors.ComboBox)context.Cell.Editor).Control.SelectedIndex;
            ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).VarStrAUX = (grid[14, 2]).ToString();

            ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).DataConfig = (grid[15, 2]).ToString();
        }

        /// <summary>
        /// Applies each ticked row to every list entry in list order, so reordering the list
        /// changes which object receives which stepped address. A ticked cell's value prints as
        /// "True", and the test compares the uppercased text. Rows left unticked keep each object's
        /// own value.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Running addresses carried from one list entry to the next; both start at zero.
            ushort strDescAdr = 0;
            ushort strPointAdr = 0;
            for (int i = 0; i < listBox1.Items.Count; i++)
            {
                BizDraw.Objects.DrawObject obj = ((ObjListItem)listBox1.Items[i]).obj;
                string StrNow;


                if ((grid[2, 0]).ToString().ToUpper() == "TRUE")
                {
                    
                    StrNow = (grid[2, 2]).ToString();
                    if (checkBox3.Checked)
                    {
                        // The first entry takes the typed hex start, and each later entry adds the
                        // step from numericUpDown1. For example, start "0100" with step 2 gives
                        // 0100, 0102, 0104 in "X4" form. If the text does not parse, TryParse
                        // leaves the start at 0, so the sequence begins at 0000. In an unchecked
                        // build the sum wraps past FFFF to 0000.
                        if (i == 0)
                        {
                            if (!ushort.TryParse(StrNow, System.Globalization.NumberStyles.HexNumber, null, out strDescAdr))
                            {
                            }
                        }
                        else
                            strDescAdr += (ushort)numericUpDown1.Value;
                        ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).VarDescAddress = strDescAdr.ToString("X4");
                    }
                    else
                    {
                        ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).VarDescAddress = StrNow;
                    }
                }
                if ((grid[3, 0]).ToString().ToUpper() == "TRUE")
                {
                    
                    StrNow = (grid[3, 2]).ToString();
                    // VarStrPoint steps the same way under checkBox2 and numericUpDown3, with its
                    // own running value, so the two addresses can step by different amounts.
                    if (checkBox2.Checked)
                    {
                        if (i == 0)
                        {
                            if (!ushort.TryParse(StrNow, System.Globalization.NumberStyles.HexNumber, null, out strPointAdr))
                            {
                            }
                        }
                        else
                            strPointAdr += (ushort)numericUpDown3.Value;
                        ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).VarStrPoint = strPointAdr.ToString("X4");
                    }
                    else
                    {
                        ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).VarStrPoint = StrNow;
                    }
                }
                
                if ((grid[4, 0]).ToString().ToUpper() == "TRUE")
                {
                    SourceGrid.CellContext context = new SourceGrid.CellContext(grid, new SourceGrid.Position(4, 2));
                    ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).Display_Mode = (byte)((SourceGrid.Cells.Editors.ComboBox)context.Cell.Editor).Control.SelectedIndex;
                }
                if ((grid[5, 0]).ToString().ToUpper() == "TRUE")
                {
                    SourceGrid.CellContext context = new SourceGrid.CellContext(grid, new SourceGrid.Position(5, 2));
                    ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).Move_mode = (byte)((SourceGrid.Cells.Editors.ComboBox)context.Cell.Editor).Control.SelectedIndex;
                }
                if ((grid[6, 0]).ToString().ToUpper() == "TRUE")
                {
                    ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).DIS_MOV = Convert.ToUInt16((grid[6, 2]).ToString());
                }
                if ((grid[7, 0]).ToString().ToUpper() == "TRUE")
                {
                    ushort bits;
                    if (TryParseBits((grid[7, 2]).ToString(), out bits))
                        ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).Act_Bit_Set = bits;
                }
                // Ticking row 8 sets both the file name and Icon_lib from it, keeping the two
                // consistent on every object.
                if ((grid[8, 0]).ToString().ToUpper() == "TRUE")
                {
                    ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).ICOFileName = (grid[8, 2]).ToString();
                    ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).Icon_lib = (byte)FDocSpace.Get_DigitName((grid[8, 2]).ToString());
                }
                if ((grid[9, 0]).ToString().ToUpper() == "TRUE")
                {
                    ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).ICON0S = Convert.ToUInt16((grid[9, 2]).ToString());
                }
                if ((grid[10, 0]).ToString().ToUpper() == "TRUE")
                {
                    ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).ICON0E = Convert.ToUInt16((grid[10, 2]).ToString());
                }
                if ((grid[11, 0]).ToString().ToUpper() == "TRUE")
                {
                    ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).ICON1S = Convert.ToUInt16((grid[11, 2]).ToString());
                }
                if ((grid[12, 0]).ToString().ToUpper() == "TRUE")
                {
                    ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).ICON1E = Convert.ToUInt16((grid[12, 2]).ToString());
                }
                if ((grid[13, 0]).ToString().ToUpper() == "TRUE")
                {
                    SourceGrid.CellContext context = new SourceGrid.CellContext(grid, new SourceGrid.Position(13, 2));
                    ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).Icon_Mode = (byte)((SourceGrid.Cells.Editors.ComboBox)context.Cell.Editor).Control.SelectedIndex;
                }
                if ((grid[14, 0]).ToString().ToUpper() == "TRUE")
                {
                    ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).VarStrAUX = (grid[14, 2]).ToString();
                }
                if ((grid[15, 0]).ToString().ToUpper() == "TRUE")
                {
                    ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).DataConfig = (grid[15, 2]).ToString();
                }
                
            }
            // Reloading makes the grid match the selected object after the batch. Without it, a
            // stepped entry that received 0104 while the grid still showed 0100 would get 0100
            // back from ChangeProperty on the next selection change.
            button3_Click(null, null);
        }
        /// <summary>
        /// Moves the selected entry up one place; nothing happens for the top entry or when nothing
        /// is selected. A pending rename is committed first, so the typed name travels with its
        /// entry. Setting SelectedIndex afterwards fires listBox1_SelectedIndexChanged, which saves
        /// the grid into CurrObj and reloads the moved entry.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex <= 0)
                return;
            ObjListItem item = new ObjListItem();
            if (txtEdit.Visible)
            {
                item = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
                item.Name = txtEdit.Text;
                ((BizDraw.ConfigShow.bitIcon)item.obj.ConfigObject).Var_Name = txtEdit.Text;
                listBox1.Items[listBox1.SelectedIndex] = item;
                txtEdit.Visible = false;
            }
            item = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
            listBox1.Items[listBox1.SelectedIndex] = listBox1.Items[listBox1.SelectedIndex - 1];
            listBox1.Items[listBox1.SelectedIndex - 1] = item;


            listBox1.SelectedIndex = listBox1.SelectedIndex - 1;
        }

        /// <summary>
        /// Mirror of button4_Click: moves the selected entry down one place and returns when it is
        /// already last or none is selected.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex < 0 || listBox1.SelectedIndex >= listBox1.Items.Count - 1)
                return;
            ObjListItem item = new ObjListItem();
            if (txtEdit.Visible)
            {
                item = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
                item.Name = txtEdit.Text;
                ((BizDraw.ConfigShow.bitIcon)item.obj.ConfigObject).Var_Name = txtEdit.Text;
                listBox1.Items[listBox1.SelectedIndex] = item;
                txtEdit.Visible = false;
            }
            item = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
            listBox1.Items[listBox1.SelectedIndex] = listBox1.Items[listBox1.SelectedIndex + 1];
            listBox1.Items[listBox1.SelectedIndex + 1] = item;

            listBox1.SelectedIndex = listBox1.SelectedIndex + 1;
        }

        /// <summary>
        /// Owner-drawn list: paints the background and focus frame, then each entry's ToString text
        /// inside the item bounds. Index is -1 when there is no item to draw, so text is drawn only
        /// for real entries.
        /// </summary>
        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();
            if (e.Index >= 0)
                using (SolidBrush brush = new SolidBrush(e.ForeColor))
                    e.Graphics.DrawString(listBox1.Items[e.Index].ToString(), e.Font, brush, e.Bounds); //文本显示
        }

        /// <summary>
        /// Lays the rename box over the selected entry, parented to the list box so the rectangle
        /// from GetItemRectangle is in the right coordinates. Multiline lets the box take the
        /// 24-pixel item height instead of the fixed height of a single-line box. Focus and
        /// SelectAll let typing replace the old name at once.
        /// </summary>
        private void listBox1_DoubleClick(object sender, EventArgs e)
        {
            int dex = listBox1.SelectedIndex;
            if (dex < 0)
                return;
            string name = listBox1.Items[dex].ToString();
            //计算编辑框大小
            System.Drawing.Rectangle r = listBox1.GetItemRectangle(dex);
            txtEdit.Parent = listBox1;
            txtEdit.Bounds = r;
            txtEdit.Multiline = true;
            txtEdit.Visible = true;
            txtEdit.Text = name;
            txtEdit.Focus();
            txtEdit.SelectAll();
        }

        /// <summary>
        /// Any single click in the list hides the rename box without saving the typed text.
        /// </summary>
        private void listBox1_MouseClick(object sender, MouseEventArgs e)
        {
            txtEdit.Visible = false;
        }

        /// <summary>
        /// Highlights the entry's object in the drawing, then saves the grid into the previous
        /// CurrObj before button3_Click loads the new entry. Swapping these two steps would
        /// overwrite the new object with its own values and drop the edits made to the old one. The
        /// cast to DrawRectangle means every listed object must be one.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem != null)
            {
                // Clears every other selection in the editor's document so only this entry's
                // object is highlighted; the Refresh at the end repaints it.
                FDocSpace.tempeditor.drawArea1.Document.Items.UnselectAll();
                ObjListItem item = new ObjListItem();

                item = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
                ((BizDraw.Objects.DrawRectangle)item.obj).SetSelectedState(true, false);

                if (CurrObj != null)
                    ChangeProperty(CurrObj);

                button3_Click(null, null);

                FDocSpace.tempeditor.drawArea1.Refresh();


            }
        }

        /// <summary>
        /// Makes the selected entry CurrObj and pushes each bitIcon field into its grid row.
        /// Addresses and text go in as stored, combos by index through SetIndex, numbers as decimal
        /// text, and Act_Bit_Set as sixteen binary digits. It returns without changes when nothing
        /// is selected, and it never touches the tick boxes in column 0.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex < 0)
                return;
            
            BizDraw.Objects.DrawObject obj;

            ObjListItem item = new ObjListItem();
            item = (ObjListItem)listBox1.Items[listBox1.SelectedIndex];
            obj = item.obj;
            CurrObj = obj;

            SourceGrid.CellContext context = new SourceGrid.CellContext(grid, new SourceGrid.Position(2, 2));
            grid[2, 2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).VarDescAddress);
            
            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(3, 2));
            grid[3, 2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).VarStrPoint);
            
            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(4, 2));
            ((SourceGrid.Cells.Editors.ComboBox)grid[4, 2].Editor).SetIndex(context, ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).Display_Mode);
            
            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(5, 2));
            ((SourceGrid.Cells.Editors.ComboBox)grid[5, 2].Editor).SetIndex(context, ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).Move_mode);
            
            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(6, 2));
            grid[6, 2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).DIS_MOV.ToString());
            
            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(7, 2));
            // PadLeft keeps the row at sixteen digits so each position lines up with one bit; for
            // example, 5 becomes "0000000000000101".
            grid[7, 2].Editor.SetCellValue(context,  Convert.ToString(((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).Act_Bit_Set, 2).PadLeft(16, '0'));
            
            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(8, 2));
            grid[8, 2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).ICOFileName.ToString());
            
            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(9, 2));
            grid[9, 2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).ICON0S.ToString());
            
            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(10, 2));
            grid[10, 2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).ICON0E.ToString());
            
            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(11, 2));
            grid[11, 2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).ICON1S.ToString());
            
            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(12, 2));
            grid[12, 2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).ICON1E.ToString());
            
            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(13, 2));
            ((SourceGrid.Cells.Editors.ComboBox)grid[13, 2].Editor).SetIndex(context, ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).Icon_Mode);


            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(14, 2));
            grid[14, 2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).VarStrAUX);

            context = new SourceGrid.CellContext(grid, new SourceGrid.Position(15, 2));
            grid[15, 2].Editor.SetCellValue(context, ((BizDraw.ConfigShow.bitIcon)obj.ConfigObject).DataConfig.ToString());
         
        }

        /// <summary>
        /// Removes only the list entry: the object and the objects list are untouched, so the entry
        /// simply drops out of later batch runs, and the refresh button brings it back. CurrObj
        /// still names the object if it was the one shown.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
			if(listBox1.SelectedIndex<0)
				return;
			listBox1.Items.RemoveAt(listBox1.SelectedIndex);
        }

        /// <summary>
        /// Rebuilds the list from objects, restoring removed entries and the original order; names
        /// come back from Var_Name, so committed renames persist.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            LoadObj();
        }
        /// <summary>
        /// Copies the select-all state to every row from 2 down that holds a SourceGrid check box;
        /// starting at row 2 skips the title and header rows.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 2; i < grid.RowsCount; i++)
            {
                SourceGrid.CellContext context = new SourceGrid.CellContext(grid, new SourceGrid.Position(i, 0));
                if (context.Cell is SourceGrid.Cells.CheckBox)
                {
                    grid[i, 0].Editor.SetCellValue(context, checkBox1.Checked);
                }
            }
        }
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer-held components are released only on an explicit Dispose, then the base
            // form does its own cleanup.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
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
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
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
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel4);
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
            this.panel1.Size = new System.Drawing.Size(681, 607);
            this.panel1.TabIndex = 184;
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.numericUpDown1);
            this.panel5.Controls.Add(this.checkBox3);
            this.panel5.Location = new System.Drawing.Point(237, 400);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(436, 30);
            this.panel5.TabIndex = 258;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Hexadecimal = true;
            this.numericUpDown1.Location = new System.Drawing.Point(339, 3);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown1.TabIndex = 164;
            this.numericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.checkBox3.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox3.Location = new System.Drawing.Point(10, 6);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(142, 19);
            this.checkBox3.TabIndex = 163;
            this.checkBox3.Text = "描述指针按顺序增加--";
            this.checkBox3.UseVisualStyleBackColor = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(246, 6);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(48, 16);
            this.checkBox1.TabIndex = 257;
            this.checkBox1.Text = "全选";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.toolStrip1);
            this.panel3.Location = new System.Drawing.Point(13, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(214, 27);
            this.panel3.TabIndex = 256;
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
            this.panel4.Location = new System.Drawing.Point(237, 364);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(436, 30);
            this.panel4.TabIndex = 251;
            // 
            // numericUpDown3
            // 
            this.numericUpDown3.Hexadecimal = true;
            this.numericUpDown3.Location = new System.Drawing.Point(339, 4);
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
            this.checkBox2.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox2.Location = new System.Drawing.Point(10, 6);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(142, 19);
            this.checkBox2.TabIndex = 163;
            this.checkBox2.Text = "变量地址按顺序增加--";
            this.checkBox2.UseVisualStyleBackColor = false;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(517, 6);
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
            this.panel2.Location = new System.Drawing.Point(12, 452);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(525, 144);
            this.panel2.TabIndex = 239;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 9F);
            this.label8.ForeColor = System.Drawing.Color.Blue;
            this.label8.Location = new System.Drawing.Point(4, 4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(516, 138);
            this.label8.TabIndex = 0;
            this.label8.Text = "操作方法：\r\n1、双击列表，可以修改触控按钮名称,按回车键确认修改\r\n2、选中列表时在设计界面上可对应选中，以便用户对应参考\r\n3、点击【批量修改】按钮，使属性栏中打钩选项的属性一致\r\n4、点击上下移动按钮，可改变列表中的顺序，设置时按列表顺序执行";
            // 
            // button6
            // 
            this.button6.BackgroundImage = global::BizDraw.Properties.Resources.Arrow_Down;
            this.button6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button6.Location = new System.Drawing.Point(485, 1);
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
            this.button4.Location = new System.Drawing.Point(455, 1);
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
            this.label4.Location = new System.Drawing.Point(376, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 12);
            this.label4.TabIndex = 236;
            this.label4.Text = "位变量图标";
            this.label4.Visible = false;
            // 
            // listBox1
            // 
            this.listBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 24;
            this.listBox1.Location = new System.Drawing.Point(12, 32);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(215, 410);
            this.listBox1.TabIndex = 235;
            this.listBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox1_DrawItem);
            this.listBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseClick);
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.DoubleClick += new System.EventHandler(this.listBox1_DoubleClick);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(543, 538);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(120, 50);
            this.button2.TabIndex = 224;
            this.button2.Text = "退出";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Arial", 9F);
            this.button1.ForeColor = System.Drawing.Color.Red;
            this.button1.Location = new System.Drawing.Point(543, 452);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 50);
            this.button1.TabIndex = 223;
            this.button1.Text = "批量修改";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // grid
            // 
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grid.EnableSort = true;
            this.grid.Font = new System.Drawing.Font("Arial", 9F);
            this.grid.Location = new System.Drawing.Point(237, 32);
            this.grid.Name = "grid";
            this.grid.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid.Size = new System.Drawing.Size(436, 326);
            this.grid.TabIndex = 222;
            this.grid.TabStop = true;
            this.grid.ToolTipText = "";
            // 
            // cfg_ICOBit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(681, 647);
            this.Controls.Add(this.panel1);
            this.Name = "cfg_ICOBit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "位变量图标批量设置";
            this.Load += new System.EventHandler(this.cfg_ICOBit_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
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

        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Property grid built in OnLoad; its rows are addressed by fixed index throughout.
        /// </summary>
        private SourceGrid.Grid grid;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Hidden in the designer; the toolbar's down arrow is wired to the same handler,
        /// button6_Click.
        /// </summary>
        private System.Windows.Forms.Button button6;
        /// <summary>
        /// Hidden in the designer; the toolbar's up arrow is wired to the same handler,
        /// button4_Click.
        /// </summary>
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Owner-drawn list of ObjListItem entries, in the order the batch edit follows.
        /// </summary>
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Hidden in the designer; its handler button3_Click is still called directly to reload the
        /// grid.
        /// </summary>
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// Step for VarStrPoint when checkBox2 is ticked; shown in hex, limited to 1..2000, default
        /// 1.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown3;
        private System.Windows.Forms.CheckBox checkBox2;
        /// <summary>
        /// Select-all box that drives checkBox1_CheckedChanged.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Panel panel5;
        /// <summary>
        /// Step for VarDescAddress when checkBox3 is ticked; same hex display, 1..2000 range and
        /// default of 1.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.CheckBox checkBox3;
        #endregion
    }
}
#endregion
