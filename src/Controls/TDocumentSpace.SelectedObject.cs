/*
 * Reacts to a change in the drawing editor's selection by resetting or filling the document
 * space's side controls and opening a property editor for the selected shape. With nothing
 * selected it clears the current rectangle, the first-selection marker, the coordinate spinners,
 * the data bindings and the check boxes. With several objects selected it disables the coordinate
 * spinners and calls CloseVarFrm. With exactly one DrawRectangle selected it loads the rectangle's
 * position, size and flags into Area_Panel, then picks a property form from the rectangle's Type.
 * The form is created only when Frm_Property is null, and Area_Panel is then moved into it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


using BizDraw.Objects;

using WeifenLuo.WinFormsUI.Docking;

using BizDraw.ConfigInput;


namespace BizDraw.Controls
{
	public partial class TDocumentSpace : UserControl
	{

		/// <summary>
		/// Handles the document's selection-changed event. Every call first resets the target flag
		/// and disables the property button, then takes one of three branches by selection count:
		/// zero, exactly one, or more than one. Only the single-selection branch turns the button
		/// back on and opens an editor. Shared state touched here includes currRectangle,
		/// Frm_Property, Area_Panel and the document's FristSelection, so other handlers see
		/// whatever this method leaves behind.
		/// </summary>
		public void TempDocument_SelectedObjectChanged( object sender, EventArgs e )
		{
            // Cleared on every selection change, so a target mode set for an earlier selection
            // does not carry over to the new one.
            tempeditor.drawArea1.IsSetTarget = false;
            if (ims != null && ims.Visible)
            {
            }
            // Disabled first so that it stays off for empty and multiple selections. Only the
            // single-object branch below turns it back on.
            m_Btnproperty.button1.Enabled = false;
			// Empty selection: everything tied to the previous selection is torn down. Nothing
			// afterwards depends on an object being present.
			if( tempeditor.Document.Items.SelectionCount == 0 ) 
			{
   
                
				// With no selection there is no current rectangle. Later code that reads
				// currRectangle must be ready for null.
				currRectangle = null;
				// Clears the first-selection anchor so that the next non-empty selection records a
				// fresh first object (see the null check in the else branch).
				tempeditor.Document.FristSelection = null;

				// The four spinners hold X, Y, Width and Height of the selected rectangle. They
				// are disabled because there is nothing to edit.
				numericUpDown5.Enabled = false;
				numericUpDown6.Enabled = false;
				numericUpDown7.Enabled = false;
				numericUpDown8.Enabled = false;

				// Removes any bindings these three spinners hold, so they no longer push values
				// into, or read values from, an object that is no longer selected.
				numericUpDown3.DataBindings.Clear();
				numericUpDown4.DataBindings.Clear();
				numericUpDown9.DataBindings.Clear();
				
                // Closes whatever variable or property window is tied to the old selection, before
                // the check boxes and task list are reset.
                CloseVarFrm();

				// checkBox1 and checkBox2 show the Keying and IVRing flags of an input
				// configuration. They are unchecked because no input object is selected.
				checkBox1.Checked = false; 
                checkBox2.Checked = false;


                // Redraws the task list so it matches the now empty selection.
                m_taskList.Refresh();
			}
			else
			{
                
				// The first selected object is recorded only when none is stored yet. Growing a
				// selection from A to A+B therefore keeps A as FristSelection, and it is reset
				// only when the selection becomes empty.
				if( tempeditor.Document.FristSelection == null ) 
					tempeditor.Document.FristSelection = tempeditor.Document.Items.GetSelectedObject(0);


				// Copies the selection into an array sized to SelectionCount, so the later checks
				// work on a fixed snapshot by index instead of querying the collection again.
				DrawObject[] Objs = new DrawObject[tempeditor.Document.Items.SelectionCount];
				for( int i=0; i < tempeditor.Document.Items.SelectionCount; i++) 
				{
					// Index i follows the collection's selection order. Objs[0] is the first
					// selected entry, which is the only one inspected when a single object is
					// selected.
					Objs[i] =  tempeditor.Document.Items.GetSelectedObject(i);
				}
				
				// Reset before the branches, so only the single-rectangle path below can set a new
				// current rectangle. Every other path leaves it null.
				currRectangle = null;

				// A property editor opens only for exactly one selected object. Two or more
				// objects go to the else branch, which disables the spinners.
				if( Objs.Length == 1)
				{
                    // Re-enabled here because a single object is selected. The button is given its
                    // target object a few lines below when that object is a rectangle.
                    m_Btnproperty.button1.Enabled = true;
                    //控件属性

                    if (Objs[0] is DrawObject)
                    {
                        //選択した対象が長方形だったら
                        if (Objs[0] is DrawRectangle)
                        {
                            // The shared current rectangle that the spinners, check boxes and
                            // property forms below all read from.
                            currRectangle = (DrawRectangle)Objs[0];
                            // Tracks whether the panel was filled without an exception. The four
                            // coordinate spinners are enabled only when it stays true.
                            bool bindOk = true;
                            // NumericUpDown.Value throws ArgumentOutOfRangeException when a value
                            // is outside the control's Minimum and Maximum. A rectangle placed
                            // beyond the spinner range therefore lands in the catch, and any
                            // fields set before the failing line keep their new values.
                            try
                            {
                                // Hands the rectangle to the property button's object field. The
                                // button was enabled above, so a click acts on this rectangle.
                                m_Btnproperty.o = currRectangle;
                                //按钮被禁止拖动
                                checkBox3.Checked = currRectangle.bLocked;
                                // Types below 100 get the taller panel with checkBox1 visible and
                                // the Keying and IVRing flags loaded. Types of 100 and above get
                                // the short panel with checkBox1 hidden.
                                if (currRectangle.Type < 100)
                                {
                                    // Shown only for types below 100. The else branch hides it
                                    // again, so switching between kinds of rectangles toggles it
                                    // correctly.
                                    checkBox1.Visible = true;
                                    // "as" yields null when configObject is null or not an
                                    // InputBase, and the null checks below then leave both boxes
                                    // unchecked instead of throwing.
                                    InputBase inputCfg = currRectangle.configObject as InputBase;
                                    // Example: an InputBase with Keying true and IVRing false
                                    // checks checkBox1 and unchecks checkBox2. A non-input
                                    // configuration unchecks both.
                                    checkBox1.Checked = inputCfg != null && inputCfg.Keying;
                                    checkBox2.Checked = inputCfg != null && inputCfg.IVRing;
                                    // 110 pixels leaves room for the extra check box row. The
                                    // other branch uses 58.
                                    Area_Panel.Height = 110;
                                }
                                else
                                {
                                    // Shorter panel for types of 100 and above, where the input
                                    // check box is hidden.
                                    Area_Panel.Height = 58;
                                    checkBox1.Visible = false;
                                }
                                // Docked to the top of whatever parent it ends up in. The panel is
                                // re-parented into the property form further down.
                                Area_Panel.Dock = DockStyle.Top;
                                // Made visible only after its height and docking are set for the
                                // current type.
                                Area_Panel.Visible = true;
                                //把坐标值绑错到输入控件
                                numericUpDown5.Value = currRectangle.Rectangle.X;
                                // Y position of the rectangle, the second of the four values
                                // loaded into numericUpDown5 to numericUpDown8.
                                numericUpDown6.Value = currRectangle.Rectangle.Y;
                                // Width of the rectangle. It goes into numericUpDown7, which the
                                // multi-select and empty branches disable.
                                numericUpDown7.Value = currRectangle.Rectangle.Width;
                                // Height of the rectangle, the last value loaded. An exception on
                                // any of these four lines skips the remaining ones.
                                numericUpDown8.Value = currRectangle.Rectangle.Height;
                            }
                            catch
                            {
                                // Any exception in the block lands here. The spinners are then
                                // disabled below instead of showing partly loaded values as
                                // editable.
                                bindOk = false;
                            }

                            // All four spinners share one enabled state, so they are either all
                            // editable or all locked together.
                            numericUpDown5.Enabled = bindOk;
                            numericUpDown6.Enabled = bindOk;
                            numericUpDown7.Enabled = bindOk;
                            numericUpDown8.Enabled = bindOk;



                            // Chooses the property form from the rectangle's Type. Each form case
                            // builds its form only when Frm_Property is null, so an already open
                            // form is kept and not replaced. Types with no case, or with an empty
                            // case, create nothing. Every form gets the rectangle as o and this
                            // control as FDocSpace, and Show(dockPanel1) comes last.
                            switch (currRectangle.Type)
                            {
                                // Touch area case. Touch_area shows "X,Y,Right,Bottom"; for
                                // example, a rectangle at (10,20) that is 30 wide and 40 high
                                // gives "10,20,40,60", because Right = X + Width and Bottom = Y +
                                // Height.
                                case (int)GUIType.rect: 
                                    #region 触摸
                                    if (Frm_Property == null)
                                    {
                                        Frm_Property = new Form6();
                                        ((Form6)Frm_Property).o = currRectangle;
                                        ((Form6)Frm_Property).Touch_area.Text = currRectangle.Rectangle.X + "," + currRectangle.Rectangle.Y
                                            + "," + currRectangle.Rectangle.Right + "," + currRectangle.Rectangle.Bottom;
                                        ((Form6)Frm_Property).FDocSpace = this;
                                        ((Form6)Frm_Property).Show(dockPanel1);
                                    }
                                    #endregion
                                    // Break ends each case, so only the form for this type is
                                    // created.
                                    break;
                                // Pop-up menu case. It is set up like the touch area case: the
                                // object, the corner text "X,Y,Right,Bottom", the back reference
                                // and the docked show.
                                case (int)GUIType.POPupMenu:
                                    #region 弹出菜单
                                    if (Frm_Property == null)
                                    {
                                        Frm_Property = new frm_PopMenu();
                                        ((frm_PopMenu)Frm_Property).o = currRectangle;
                                        ((frm_PopMenu)Frm_Property).Touch_area.Text = currRectangle.Rectangle.X + "," + currRectangle.Rectangle.Y
                                        + "," + currRectangle.Rectangle.Right + "," + currRectangle.Rectangle.Bottom;
                                        ((frm_PopMenu)Frm_Property).FDocSpace = this;
                                        ((frm_PopMenu)Frm_Property).Show(dockPanel1);
                                    }
                                    #endregion
                                    // Ends the pop-up menu case.
                                    break;
                                // Increment or decrement adjustment case. It fills Touch_area with
                                // the same four corner values before docking the form.
                                case (int)GUIType.IncAdjust:
                                    #region 增减调图变量
                                    if (Frm_Property == null)
                                    {
                                        Frm_Property = new frm_IncAdjust();
                                        ((frm_IncAdjust)Frm_Property).o = currRectangle;
                                        ((frm_IncAdjust)Frm_Property).Touch_area.Text = currRectangle.Rectangle.X + "," + currRectangle.Rectangle.Y
                                        + "," + currRectangle.Rectangle.Right + "," + currRectangle.Rectangle.Bottom;
                                        ((frm_IncAdjust)Frm_Property).FDocSpace = this;
                                        ((frm_IncAdjust)Frm_Property).Show(dockPanel1);
                                    }
                                    #endregion
                                    // Ends the increment adjustment case.
                                    break;
                                // Drag bar case. Adj_Mode packs two settings into one byte, and
                                // its two nibbles pick the selections in the form's two combo
                                // boxes.
                                case (int)GUIType.DragBar:
                                    #region 拖动条
                                    // Scratch bytes for splitting Adj_Mode. They are declared in
                                    // this case and reused by later cases, because a switch block
                                    // shares one scope.
                                    byte GL = 0;
                                    byte GH = 0;
                                    // The combo boxes are set to index 0 first, so a nibble above
                                    // 2 leaves that default in place.
                                    if (Frm_Property == null)
                                    {
                                        Frm_Property = new frm_DragManager();
                                        ((frm_DragManager)Frm_Property).comboBox2.SelectedIndex = 0;
                                        ((frm_DragManager)Frm_Property).comboBox1.SelectedIndex = 0;
                                        ((frm_DragManager)Frm_Property).o = currRectangle;
                                        // A new DragManager is created when the rectangle has no
                                        // configuration yet. Without it the cast below would give
                                        // null, and reading Adj_Mode would throw a
                                        // NullReferenceException.
                                        if (((frm_DragManager)Frm_Property).o.configObject == null)
                                            ((frm_DragManager)Frm_Property).o.configObject = new DragManager();

                                        // The full mode byte is taken from the rectangle's
                                        // DragManager configuration.
                                        GH = ((DragManager)(((frm_DragManager)Frm_Property).o.configObject)).Adj_Mode;
                                        // The high nibble picks comboBox1. For example, Adj_Mode
                                        // 0x21 (33) shifted right by 4 gives 2, which selects the
                                        // third entry.
                                        GL = (byte)(GH >> 4);
                                        // Only 0 to 2 are applied. Anything larger would be
                                        // outside the three expected entries, so the earlier index
                                        // 0 stays.
                                        if (GL <= 2) ((frm_DragManager)Frm_Property).comboBox1.SelectedIndex = GL;
                                        // Shifting left by 4 and casting to byte drops the high
                                        // nibble. For 0x21, 0x21 << 4 is 0x210, and the byte cast
                                        // keeps 0x10.
                                        GL = (byte)(GH << 4);
                                        // Shifting back right by 4 leaves the low nibble. 0x10 >>
                                        // 4 gives 1, which selects comboBox2's second entry.
                                        GL = (byte)(GL >> 4);
                                        // The same 0 to 2 range check as for comboBox1. A larger
                                        // low nibble keeps index 0.
                                        if (GL <= 2) ((frm_DragManager)Frm_Property).comboBox2.SelectedIndex = GL;

                                        ((frm_DragManager)Frm_Property).Touch_area.Text = currRectangle.Rectangle.X + "," + currRectangle.Rectangle.Y
                                                + "," + currRectangle.Rectangle.Right + "," + currRectangle.Rectangle.Bottom;
                                        ((frm_DragManager)Frm_Property).FDocSpace = this;
                                        ((frm_DragManager)Frm_Property).Show(dockPanel1);
                                    }
                                    #endregion
                                    // Ends the drag bar case. GL and GH are left with the split
                                    // values.
                                    break;
                                // Basic key type. No property form is created here, so
                                // Frm_Property stays as it was.
                                case (int)GUIType.KeyBase:
                                    break;
                                // Touch-increment key. It shares frm_TouchReturn with KeyBase_Code
                                // and differs in the localized title and in BaseTouch set to true
                                // on the KeyCodeReturn configuration.
                                case (int)GUIType.KeyBase_Inc:
                                    #region 触摸加
                                    if (Frm_Property == null)
                                    {
                                        // The title is set from the language table, and the
                                        // configuration's BaseTouch flag is set before the form is
                                        // shown.
                                        Frm_Property = new frm_TouchReturn();
                                        ((frm_TouchReturn)Frm_Property).o = currRectangle;
                                        ((frm_TouchReturn)Frm_Property).Text = classlanguage.myTDocumentSpaceForm.String_4;
                                        ((frm_TouchReturn)Frm_Property).Touch_area.Text = currRectangle.Rectangle.X + "," + currRectangle.Rectangle.Y
                                                + "," + currRectangle.Rectangle.Right + "," + currRectangle.Rectangle.Bottom;
                                        ((frm_TouchReturn)Frm_Property).FDocSpace = this;
                                        ((KeyCodeReturn)(((frm_TouchReturn)Frm_Property).o.configObject)).BaseTouch = true; 
                                        ((frm_TouchReturn)Frm_Property).Show(dockPanel1);
                                    }
                                    #endregion
                                    // Ends the touch-increment case.
                                    break;
                                // Touch-decrement key. It uses the same form type as KeyBase_Inc,
                                // keeps the form's default title and sets BaseTouch to false.
                                case (int)GUIType.KeyBase_Code:
                                    #region 触摸减
                                    if (Frm_Property == null)
                                    {
                                        // BaseTouch is written straight onto the rectangle's
                                        // configuration, so the choice between increment and
                                        // decrement is stored in the object itself and not only in
                                        // the form.
                                        Frm_Property = new frm_TouchReturn();
                                        ((frm_TouchReturn)Frm_Property).o = currRectangle;
                                        ((frm_TouchReturn)Frm_Property).Touch_area.Text = currRectangle.Rectangle.X + "," + currRectangle.Rectangle.Y
                                                + "," + currRectangle.Rectangle.Right + "," + currRectangle.Rectangle.Bottom;
                                        ((KeyCodeReturn)(((frm_TouchReturn)Frm_Property).o.configObject)).BaseTouch = false;
                                        ((frm_TouchReturn)Frm_Property).FDocSpace = this;

                                        ((frm_TouchReturn)Frm_Property).Show(dockPanel1);
                                    }
                                    #endregion
                                    // Ends the touch-decrement case.
                                    break;
                                // Direct text input key. It gets frm_TextInput with the four
                                // corner values in Touch_area.
                                case (int)GUIType.KeyBase_Input:
                                    #region 直接输入
                                    if (Frm_Property == null)
                                    {
                                        Frm_Property = new frm_TextInput();
                                        ((frm_TextInput)Frm_Property).o = currRectangle;
                                        ((frm_TextInput)Frm_Property).Touch_area.Text = currRectangle.Rectangle.X + "," + currRectangle.Rectangle.Y
                                                + "," + currRectangle.Rectangle.Right + "," + currRectangle.Rectangle.Bottom;
                                        ((frm_TextInput)Frm_Property).FDocSpace = this;
                                        ((frm_TextInput)Frm_Property).Show(dockPanel1);
                                    }
                                    #endregion
                                    // Ends the direct input case.
                                    break;
                                // GBK text input key. It is set up like direct input but uses
                                // frm_GBKInput.
                                case (int)GUIType.KeyBase_GBK:
                                    #region GBK 输入
                                    if (Frm_Property == null)
                                    {
                                        Frm_Property = new frm_GBKInput();
                                        ((frm_GBKInput)Frm_Property).o = currRectangle;
                                        ((frm_GBKInput)Frm_Property).Touch_area.Text = currRectangle.Rectangle.X + "," + currRectangle.Rectangle.Y
                                                + "," + currRectangle.Rectangle.Right + "," + currRectangle.Rectangle.Bottom;
                                        ((frm_GBKInput)Frm_Property).FDocSpace = this;
                                        ((frm_GBKInput)Frm_Property).Show(dockPanel1);
                                    }
                                    #endregion
                                    // Ends the GBK input case.
                                    break;
                                // Parameter configuration key. It gets frm_ParamConfig with the
                                // four corner values.
                                case (int)GUIType.Paramconfig:
                                    #region 参数配置
                                    if (Frm_Property == null)
                                    {
                                        Frm_Property = new frm_ParamConfig();
                                        ((frm_ParamConfig)Frm_Property).o = currRectangle;
                                        ((frm_ParamConfig)Frm_Property).Touch_area.Text = currRectangle.Rectangle.X + "," + currRectangle.Rectangle.Y
                                                + "," + currRectangle.Rectangle.Right + "," + currRectangle.Rectangle.Bottom;
                                        ((frm_ParamConfig)Frm_Property).FDocSpace = this;
                                        ((frm_ParamConfig)Frm_Property).Show(dockPanel1);
                                    }
                                    #endregion
                                    // Ends the parameter configuration case.
                                    break;
                                // KeyCode_DESC type. It opens frm_K_DO_RET with the four corner
                                // values.
                                case (int)GUIType.KeyCode_DESC:
                                    #region K_DO_RETT DO_RETT
                                    if (Frm_Property == null)
                                    {
                                        Frm_Property = new frm_K_DO_RET();
                                        ((frm_K_DO_RET)Frm_Property).o = currRectangle;
                                        ((frm_K_DO_RET)Frm_Property).Touch_area.Text = currRectangle.Rectangle.X + "," + currRectangle.Rectangle.Y
                                        + "," + currRectangle.Rectangle.Right + "," + currRectangle.Rectangle.Bottom;
                                        ((frm_K_DO_RET)Frm_Property).FDocSpace = this;
                                        ((frm_K_DO_RET)Frm_Property).Show(dockPanel1);
                                    }
                                    #endregion
                                    // Ends the KeyCode_DESC case.
                                    break;
                                // Rotation adjustment type. It opens frm_Rotateadjust with the
                                // four corner values.
                                case (int)GUIType.RotateAdjust:
                                    #region 调图变量
                                    if (Frm_Property == null)
                                    {
                                        Frm_Property = new frm_Rotateadjust();
                                        ((frm_Rotateadjust)Frm_Property).o = currRectangle;
                                        ((frm_Rotateadjust)Frm_Property).Touch_area.Text = currRectangle.Rectangle.X + "," + currRectangle.Rectangle.Y
                                        + "," + currRectangle.Rectangle.Right + "," + currRectangle.Rectangle.Bottom;
                                        ((frm_Rotateadjust)Frm_Property).FDocSpace = this;
                                        ((frm_Rotateadjust)Frm_Property).Show(dockPanel1);
                                    }
                                    #endregion
                                    // Ends the rotation adjustment case.
                                    break;
                                // Swipe adjustment type. GL and GH are reset here but not used
                                // further in this case.
                                case (int)GUIType.SwipeAdjust:
                                    #region 滑动调图变量
                                    GL = 0;
                                    GH = 0;
                                    if (Frm_Property == null)
                                    {
                                        // Form_SwipeAdjust gets the object, the corner text, the
                                        // back reference and the docked show, in that order.
                                        Frm_Property = new Form_SwipeAdjust();
                                        ((Form_SwipeAdjust)Frm_Property).o = currRectangle;
                                        ((Form_SwipeAdjust)Frm_Property).Touch_area.Text = currRectangle.Rectangle.X + "," + currRectangle.Rectangle.Y
                                        + "," + currRectangle.Rectangle.Right + "," + currRectangle.Rectangle.Bottom;
                                        ((Form_SwipeAdjust)Frm_Property).FDocSpace = this;
                                        ((Form_SwipeAdjust)Frm_Property).Show(dockPanel1);
                                    }
                                    #endregion
                                    // Ends the swipe adjustment case.
                                    break;
                                // Screen swipe type. It opens Form_SwipePage with the four corner
                                // values.
                                case (int)GUIType.ScreenSwipeAdjust:
                                    #region 界面滑动
                                    GL = 0;
                                    GH = 0;
                                    if (Frm_Property == null)
                                    {
                                        Frm_Property = new Form_SwipePage();
                                        ((Form_SwipePage)Frm_Property).o = currRectangle;
                                        ((Form_SwipePage)Frm_Property).Touch_area.Text = currRectangle.Rectangle.X + "," + currRectangle.Rectangle.Y
                                        + "," + currRectangle.Rectangle.Right + "," + currRectangle.Rectangle.Bottom;
                                        ((Form_SwipePage)Frm_Property).FDocSpace = this;
                                        ((Form_SwipePage)Frm_Property).Show(dockPanel1);
                                    }
                                    #endregion
                                    // Ends the screen swipe case.
                                    break;
                                // Page drag bar type. Unlike the DragBar case it reads no mode
                                // byte. Form_PageDragManager gets only the object, the corners and
                                // the back reference.
                                case (int)GUIType.PageDragABar:
                                    #region 拖动条
                                    GL = 0;
                                    GH = 0;
                                    if (Frm_Property == null)
                                    {
                                        Frm_Property = new Form_PageDragManager();
                                        ((Form_PageDragManager)Frm_Property).o = currRectangle;
                                        ((Form_PageDragManager)Frm_Property).Touch_area.Text = currRectangle.Rectangle.X + "," + currRectangle.Rectangle.Y
                                                + "," + currRectangle.Rectangle.Right + "," + currRectangle.Rectangle.Bottom;
                                        ((Form_PageDragManager)Frm_Property).FDocSpace = this;
                                        ((Form_PageDragManager)Frm_Property).Show(dockPanel1);
                                    }
                                    #endregion
                                    // Ends the page drag bar case.
                                    break;
                                // Bit button type. frm_BitButton gets no Touch_area text, only the
                                // object and the back reference.
                                case (int)GUIType.BITbutton:
                                    if (Frm_Property == null)
                                    {
                                        Frm_Property = new frm_BitButton();
                                        ((frm_BitButton)Frm_Property).o = currRectangle;
                                        ((frm_BitButton)Frm_Property).FDocSpace = this;
                                        ((frm_BitButton)Frm_Property).Show(dockPanel1);
                                    }
                                    // Ends the bit button case.
                                    break;
                                // Icon variable type. From here on several forms show only "X,Y"
                                // in Touch_area, without Right and Bottom.
                                case (int)GUIType.ICONvar:
                                    #region ICONvar
                                    if (Frm_Property == null)
                                    {
                                        Frm_Property = new ICOvariable();
                                        ((ICOvariable)Frm_Property).o = currRectangle;

                                        ((ICOvariable)Frm_Property).Touch_area.Text = currRectangle.Rectangle.X + "," + currRectangle.Rectangle.Y;
                                        // Fills the form's data window combo box through
                                        // iniComboboxDW before the form is shown. Several display
                                        // types below do the same.
                                        iniComboboxDW(((ICOvariable)Frm_Property).com_Datawindow);
                                        ((ICOvariable)Frm_Property).FDocSpace = this;
                                        ((ICOvariable)Frm_Property).Show(dockPanel1);
                                    }
                                    #endregion
                                    // Ends the icon variable case.
                                    break;
                                // Animated icon display type. It gets the object and the back
                                // reference only, with no position text and no data window list.
                                case (int)GUIType.AnimDispICO:
                                    #region 显示指定ICOvar动画
                                    if (Frm_Property == null)
                                    {
                                        Frm_Property = new Anim_DisICO();
                                        ((Anim_DisICO)Frm_Property).o = currRectangle;
                                        ((Anim_DisICO)Frm_Property).FDocSpace = this;
                                        ((Anim_DisICO)Frm_Property).Show(dockPanel1);
                                    }
                                    #endregion
                                    // Ends the animated icon case.
                                    break;
                                // Slider type. Scale start, scale end and the fixed cross
                                // coordinate come from the rectangle, and which axis they use
                                // depends on comboBox2.
                                case (int)GUIType.SliderPage:
                                    #region 滑动条配置
                                    if (Frm_Property == null)
                                    {
                                        Frm_Property = new frm_SliderSet();
                                        ((frm_SliderSet)Frm_Property).o = currRectangle;
                                        // Index 0 maps the scale along X: start = Left, end =
                                        // Right, cross = Y. For example, a rectangle at (10,20),
                                        // 100 wide and 30 high, gives 10, 110 and 20. Any other
                                        // index uses Top, Bottom and X instead.
                                        if (((frm_SliderSet)Frm_Property).comboBox2.SelectedIndex == 0)
                                        {
                                            ((frm_SliderSet)Frm_Property).S_ScalePosition.Value = currRectangle.Rectangle.Left;
                                            ((frm_SliderSet)Frm_Property).E_ScalePosition.Value = currRectangle.Rectangle.Right;
                                            ((frm_SliderSet)Frm_Property).numericUpDown4.Value = currRectangle.Rectangle.Y;
                                        }
                                        else
                                        {
                                            ((frm_SliderSet)Frm_Property).S_ScalePosition.Value = currRectangle.Rectangle.Top;
                                            ((frm_SliderSet)Frm_Property).E_ScalePosition.Value = currRectangle.Rectangle.Bottom;
                                            ((frm_SliderSet)Frm_Property).numericUpDown4.Value = currRectangle.Rectangle.X;
                                        }
                                        // The data window list is filled after the scale values
                                        // and before the back reference and Show.
                                        iniComboboxDW(((frm_SliderSet)Frm_Property).com_Datawindow);
                                        ((frm_SliderSet)Frm_Property).FDocSpace = this;
                                        ((frm_SliderSet)Frm_Property).Show(dockPanel1);
                                    }
                                    #endregion
                                    // Ends the slider case.
                                    break;
                                // Art text type. It gets "X,Y" in Touch_area and a filled data
                                // window combo box.
                                case (int)GUIType.ArtText:
                                    #region 艺术字
                                    if (Frm_Property == null)
                                    {
                                        Frm_Property = new frm_ArtTextSet();
                                        ((frm_ArtTextSet)Frm_Property).o = currRectangle;
                                        ((frm_ArtTextSet)Frm_Property).Touch_area.Text = currRectangle.Rectangle.X + "," + currRectangle.Rectangle.Y;
                                        // Fills the data window list for the art text form.
                                        iniComboboxDW(((frm_ArtTextSet)Frm_Property).com_Datawindow);
                                        ((frm_ArtTextSet)Frm_Property).FDocSpace = this;
                                        ((frm_ArtTextSet)Frm_Property).Show(dockPanel1);
                                    }
                                    #endregion
                                    // Ends the art text case.
                                    break;
                                // Icon animation type. It gets the object and the data window list
                                // but no position text.
                                case (int)GUIType.ICONanim:
                                    #region 图标动画
                                    if (Frm_Property == null)
                                    {
                                        Frm_Property = new frm_ImgAnimate();
                                        ((frm_ImgAnimate)Frm_Property).o = currRectangle;
                                        // Fills the data window list for the icon animation form.
                                        iniComboboxDW(((frm_ImgAnimate)Frm_Property).com_Datawindow);
                                        ((frm_ImgAnimate)Frm_Property).FDocSpace = this;
                                        ((frm_ImgAnimate)Frm_Property).Show(dockPanel1);
                                    }
                                    #endregion
                                    // Ends the icon animation case.
                                    break;
                                // Icon rotation type. Here the data window list is filled before
                                // Touch_area gets "X,Y".
                                case (int)GUIType.ICONrotate:
                                    #region 图标旋转
                                    if (Frm_Property == null)
                                    {
                                        Frm_Property = new Frm_ICONRotate();
                                        ((Frm_ICONRotate)Frm_Property).o = currRectangle;
                                        // Fills the data window list for the icon rotation form.
                                        iniComboboxDW(((Frm_ICONRotate)Frm_Property).com_Datawindow);
                                        ((Frm_ICONRotate)Frm_Property).Touch_area.Text = currRectangle.Rectangle.X + "," + currRectangle.Rectangle.Y;
                                        ((Frm_ICONRotate)Frm_Property).FDocSpace = this;
                                        ((Frm_ICONRotate)Frm_Property).Show(dockPanel1);
                                    }
                                    #endregion
                                    // Ends the icon rotation case.
                                    break;
                                // Data variable display type. It gets the object and the back
                                // reference only, with no data window list.
                                case (int)GUIType.DataVarDisplay:
                                    #region 数据显示
                                    if (Frm_Property == null)
                                    {

                                        // frm_DataVar is created without position text.
                                        Frm_Property = new frm_DataVar();
                                        ((frm_DataVar)Frm_Property).o = currRectangle;
                                        ((frm_DataVar)Frm_Property).FDocSpace = this;
                                        ((frm_DataVar)Frm_Property).Show(dockPanel1);
                                    }
                                    #endregion
                                    // Ends the data variable case.
                                    break;
                                // Text display type. It gets the object and a filled data window
                                // list.
                                case (int)GUIType.TextDisplay:
                                    #region 文本显示
                                    if (Frm_Property == null)
                                    {

                                        // frm_Textdis is created, then its data window list is
                                        // filled before showing.
                                        Frm_Property = new frm_Textdis();
                                        ((frm_Textdis)Frm_Property).o = currRectangle;
                                        iniComboboxDW(((frm_Textdis)Frm_Property).com_Datawindow);
                                        ((frm_Textdis)Frm_Property).FDocSpace = this;
                                        ((frm_Textdis)Frm_Property).Show(dockPanel1);
                                    }
                                    #endregion
                                    // Ends the text display case.
                                    break;
                                // RTC display type. It gets the object and the data window list.
                                case (int)GUIType.RTCDisplay:
                                    if (Frm_Property == null)
                                    {

                                        // frm_RTCDIS is set up like the text display form.
                                        Frm_Property = new frm_RTCDIS();
                                        ((frm_RTCDIS)Frm_Property).o = currRectangle;
                                        iniComboboxDW(((frm_RTCDIS)Frm_Property).com_Datawindow);
                                        ((frm_RTCDIS)Frm_Property).FDocSpace = this;
                                        ((frm_RTCDIS)Frm_Property).Show(dockPanel1);
                                    }
                                    // Ends the RTC display case.
                                    break;
                                // Clock display type. It gets the object and the data window list.
                                case (int)GUIType.ClockDisplay:
                                    if (Frm_Property == null)
                                    {

                                        // frm_Clock_dis is set up like the RTC form.
                                        Frm_Property = new frm_Clock_dis();
                                        ((frm_Clock_dis)Frm_Property).o = currRectangle;
                                        iniComboboxDW(((frm_Clock_dis)Frm_Property).com_Datawindow);
                                        ((frm_Clock_dis)Frm_Property).FDocSpace = this;
                                        ((frm_Clock_dis)Frm_Property).Show(dockPanel1);
                                    }
                                    // Ends the clock display case.
                                    break;
                                // Curve drawing type. frm_ChartDis gets the object and the data
                                // window list.
                                case (int)GUIType.CurveDraw:
                                    #region  曲线绘制
                                    if (Frm_Property == null)
                                    {

                                        // The chart form is created, filled and shown in the same
                                        // order as the other data window forms.
                                        Frm_Property = new frm_ChartDis();
                                        ((frm_ChartDis)Frm_Property).o = currRectangle;
                                        iniComboboxDW(((frm_ChartDis)Frm_Property).com_Datawindow);
                                        ((frm_ChartDis)Frm_Property).FDocSpace = this;
                                        ((frm_ChartDis)Frm_Property).Show(dockPanel1);
                                    }
                                    // Ends the curve drawing case.
                                    break;
                                #endregion
                                // Extended curve type. It has an empty case, so selecting one
                                // opens no property form.
                                case (int)GUIType.ExCurveDraw:
                                    break;
                                // Graph display type. frm_BaseGraphs gets the object and the data
                                // window list.
                                case (int)GUIType.GraphsDis:
                                    #region  图示控件
                                    if (Frm_Property == null)
                                    {

                                        // The graphs form is created and filled before being
                                        // docked.
                                        Frm_Property = new frm_BaseGraphs();
                                        ((frm_BaseGraphs)Frm_Property).o = currRectangle;
                                        iniComboboxDW(((frm_BaseGraphs)Frm_Property).com_Datawindow);
                                        ((frm_BaseGraphs)Frm_Property).FDocSpace = this;
                                        ((frm_BaseGraphs)Frm_Property).Show(dockPanel1);
                                    }
                                    // Ends the graph display case.
                                    break;
                                #endregion
                                // Application switch display type. frm_BaseApply gets the object
                                // and the data window list.
                                case (int)GUIType.AppDis:
                                    #region  应用切换显示
                                    if (Frm_Property == null)
                                    {

                                        // The application form is created and filled before being
                                        // docked.
                                        Frm_Property = new frm_BaseApply();
                                        ((frm_BaseApply)Frm_Property).o = currRectangle;
                                        iniComboboxDW(((frm_BaseApply)Frm_Property).com_Datawindow);
                                        ((frm_BaseApply)Frm_Property).FDocSpace = this;
                                        ((frm_BaseApply)Frm_Property).Show(dockPanel1);
                                    }
                                    // Ends the application display case.
                                    break;
                                #endregion
                                // Color button type. frm_bitIcon gets the object and the data
                                // window list. When a form already exists, nothing is done.
                                case (int)GUIType.bitIcon:
                                    #region  颜色按钮
                                    if (Frm_Property == null)
                                    {

                                        // The color button form is created and filled before being
                                        // docked.
                                        Frm_Property = new frm_bitIcon();
                                        ((frm_bitIcon)Frm_Property).o = currRectangle;
                                        iniComboboxDW(((frm_bitIcon)Frm_Property).com_Datawindow);
                                        ((frm_bitIcon)Frm_Property).FDocSpace = this;
                                        ((frm_bitIcon)Frm_Property).Show(dockPanel1);
                                    }
                                    else
                                    {

                                    }
                                    // Ends the color button case.
                                    break;
                                #endregion
                                // Time display type. frm_timeDisplay gets the object and the data
                                // window list.
                                case (int)GUIType.TimeDisplay:
                                    #region  时间显示
                                    if (Frm_Property == null)
                                    {

                                        // The time form is created and filled before being docked.
                                        Frm_Property = new frm_timeDisplay();
                                        ((frm_timeDisplay)Frm_Property).o = currRectangle;
                                        iniComboboxDW(((frm_timeDisplay)Frm_Property).com_Datawindow);
                                        ((frm_timeDisplay)Frm_Property).FDocSpace = this;
                                        ((frm_timeDisplay)Frm_Property).Show(dockPanel1);
                                    }
                                    // Ends the time display case.
                                    break;
                                #endregion
                                // Scrolling text type. frm_ScrTextdis gets the object and the data
                                // window list.
                                case (int)GUIType.ScrTextDisplay:
                                    #region  滚动文本显示
                                    if (Frm_Property == null)
                                    {

                                        // The scrolling text form is created and filled before
                                        // being docked.
                                        Frm_Property = new frm_ScrTextdis();
                                        ((frm_ScrTextdis)Frm_Property).o = currRectangle;
                                        iniComboboxDW(((frm_ScrTextdis)Frm_Property).com_Datawindow);
                                        ((frm_ScrTextdis)Frm_Property).FDocSpace = this;
                                        ((frm_ScrTextdis)Frm_Property).Show(dockPanel1);
                                    }
                                    // Ends the scrolling text case.
                                    break;
                                #endregion
                                // QR code type. frm_QRCode gets only the object and the back
                                // reference.
                                case (int)GUIType.QRCode:
                                    #region  二维码
                                    if (Frm_Property == null)
                                    {
                                        // The QR form is created without position text or a data
                                        // window list.
                                        Frm_Property = new frm_QRCode();
                                        ((frm_QRCode)Frm_Property).o = currRectangle;
                                        ((frm_QRCode)Frm_Property).FDocSpace = this;
                                        ((frm_QRCode)Frm_Property).Show(dockPanel1);


                                    }
                                    else
                                    {

                                    }
                                    // Ends the QR code case.
                                    break;
                                #endregion
                                // Icon zone scrolling type. Form_Zonescrolling gets the object and
                                // the data window list.
                                case (int)GUIType.ZoneScrolling:
                                    #region  ICONVAR区块滚动
                                    if (Frm_Property == null)
                                    {
                                        // The zone scrolling form is created and filled before
                                        // being docked.
                                        Frm_Property = new Form_Zonescrolling();
                                        ((Form_Zonescrolling)Frm_Property).o = currRectangle;
                                        iniComboboxDW(((Form_Zonescrolling)Frm_Property).com_Datawindow);
                                        ((Form_Zonescrolling)Frm_Property).FDocSpace = this;
                                        ((Form_Zonescrolling)Frm_Property).Show(dockPanel1);
                                    }
                                    // Ends the zone scrolling case.
                                    break;
                                #endregion
                                // Data window block type. Form_DataWindow gets the object only and
                                // no list of data windows.
                                case (int)GUIType.DataWindow:
                                    #region  DataWindow功能块
                                    if (Frm_Property == null)
                                    {
                                        // The data window form is created without a position or a
                                        // data window list.
                                        Frm_Property = new Form_DataWindow();
                                        ((Form_DataWindow)Frm_Property).o = currRectangle;
                                        ((Form_DataWindow)Frm_Property).FDocSpace = this;
                                        ((Form_DataWindow)Frm_Property).Show(dockPanel1);
                                    }
                                    // Ends the data window case.
                                    break;
                                #endregion
                                // Zone brightness type. Form_ZoneLightSetting gets the object and
                                // the back reference.
                                case (int)GUIType.ZoneLightSetting:
                                    #region  区域亮度设定
                                    if (Frm_Property == null)
                                    {
                                        // The zone brightness form is created and docked.
                                        Frm_Property = new Form_ZoneLightSetting();
                                        ((Form_ZoneLightSetting)Frm_Property).o = currRectangle;
                                        ((Form_ZoneLightSetting)Frm_Property).FDocSpace = this;
                                        ((Form_ZoneLightSetting)Frm_Property).Show(dockPanel1);
                                    }
                                    // Ends the zone brightness case.
                                    break;
                                #endregion
                                // Auxiliary display type. frm_AuxiliaryDisplay gets the object and
                                // the back reference.
                                case (int)GUIType.ASSDisplay:
                                    #region  辅助显示
                                    if (Frm_Property == null)
                                    {
                                        // The auxiliary display form is created and docked.
                                        Frm_Property = new frm_AuxiliaryDisplay();
                                        ((frm_AuxiliaryDisplay)Frm_Property).o = currRectangle;
                                        ((frm_AuxiliaryDisplay)Frm_Property).FDocSpace = this;
                                        ((frm_AuxiliaryDisplay)Frm_Property).Show(dockPanel1);
                                    }
                                    // Ends the auxiliary display case.
                                    break;
                                #endregion
                                // DGUS II text display type. It gets the object and the back
                                // reference only.
                                case (int)GUIType.DGUSIITextDisplay:
                                    #region  国显显示
                                    if (Frm_Property == null)
                                    {
                                        // The DGUS II text form is created and docked.
                                        Frm_Property = new frm_DGUSIITextdis();
                                        ((frm_DGUSIITextdis)Frm_Property).o = currRectangle;
                                        ((frm_DGUSIITextdis)Frm_Property).FDocSpace = this;
                                        ((frm_DGUSIITextdis)Frm_Property).Show(dockPanel1);
                                    }
                                    // Ends the DGUS II text case.
                                    break;
                                #endregion
                                // Icon page transition type. Form_IconPageTrans gets "X,Y" in
                                // Touch_area.
                                case (int)GUIType.ICONPageTrans:
                                    #region  图标界面变换
                                    if (Frm_Property == null)
                                    {
                                        // The page transition form is created, given the position
                                        // text, then docked.
                                        Frm_Property = new Form_IconPageTrans();
                                        ((Form_IconPageTrans)Frm_Property).o = currRectangle;
                                        ((Form_IconPageTrans)Frm_Property).Touch_area.Text = currRectangle.Rectangle.X + "," + currRectangle.Rectangle.Y;
                                        ((Form_IconPageTrans)Frm_Property).FDocSpace = this;
                                        ((Form_IconPageTrans)Frm_Property).Show(dockPanel1);
                                    }
                                    // Ends the page transition case.
                                    break;
                                #endregion
                                // JPEG variable type. Form_VariableJpeg gets "X,Y" in Touch_area.
                                case (int)GUIType.VarJpeg:
                                    #region  JPG变量值
                                    if (Frm_Property == null)
                                    {
                                        // The JPEG variable form is created, given the position
                                        // text, then docked.
                                        Frm_Property = new Form_VariableJpeg();
                                        ((Form_VariableJpeg)Frm_Property).o = currRectangle;
                                        ((Form_VariableJpeg)Frm_Property).Touch_area.Text = currRectangle.Rectangle.X + "," + currRectangle.Rectangle.Y;
                                        ((Form_VariableJpeg)Frm_Property).FDocSpace = this;
                                        ((Form_VariableJpeg)Frm_Property).Show(dockPanel1);
                                    }
                                    // Ends the JPEG variable case.
                                    break;
                                #endregion
                                // Batch icon variable type. Form_BatchICOvariable gets "X,Y" in
                                // Touch_area.
                                case (int)GUIType.BICONVAR:
                                    #region  批量显示ICONVAR
                                    if (Frm_Property == null)
                                    {
                                        // The batch icon form is created, given the position text,
                                        // then docked.
                                        Frm_Property = new Form_BatchICOvariable();
                                        ((Form_BatchICOvariable)Frm_Property).o = currRectangle;
                                        ((Form_BatchICOvariable)Frm_Property).Touch_area.Text = currRectangle.Rectangle.X + "," + currRectangle.Rectangle.Y;
                                        ((Form_BatchICOvariable)Frm_Property).FDocSpace = this;
                                        ((Form_BatchICOvariable)Frm_Property).Show(dockPanel1);
                                    }
                                    // Ends the batch icon case.
                                    break;
                                #endregion
                                // Rolling character type. Form_RolerChar gets "X,Y" in Touch_area.
                                case (int)GUIType.ROLL_CHAR:
                                    #region  滚动字符
                                    if (Frm_Property == null)
                                    {
                                        // The rolling character form is created, given the
                                        // position text, then docked.
                                        Frm_Property = new Form_RolerChar();
                                        ((Form_RolerChar)Frm_Property).o = currRectangle;
                                        ((Form_RolerChar)Frm_Property).Touch_area.Text = currRectangle.Rectangle.X + "," + currRectangle.Rectangle.Y;
                                        ((Form_RolerChar)Frm_Property).FDocSpace = this;
                                        ((Form_RolerChar)Frm_Property).Show(dockPanel1);
                                    }
                                    // Ends the rolling character case.
                                    break;
                                #endregion
                                // Vector graphic display type. frm_GTFShow gets "X,Y" in
                                // Touch_area.
                                case (int)GUIType.GtfShow:
                                    #region 矢量图显示
                                    if (Frm_Property == null)
                                    {
                                        // The vector graphic form is created, given the position
                                        // text, then docked.
                                        Frm_Property = new frm_GTFShow ();
                                        ((frm_GTFShow)Frm_Property).o = currRectangle;
                                        ((frm_GTFShow)Frm_Property).Touch_area.Text = currRectangle.Rectangle.X + "," + currRectangle.Rectangle.Y;
                                        ((frm_GTFShow)Frm_Property).FDocSpace = this;
                                        ((frm_GTFShow)Frm_Property).Show(dockPanel1);
                                    }
                                    // Ends the vector graphic case.
                                    break;
                                #endregion
                                // Camera type. Frm_CameraShow gets the object and the back
                                // reference only.
                                case (int)GUIType.CameraShow:
                                    #region  摄像头
                                    if (Frm_Property == null)
                                    {
                                        // The camera form is created and docked.
                                        Frm_Property = new Frm_CameraShow();
                                        ((Frm_CameraShow)Frm_Property).o = currRectangle;
                                        ((Frm_CameraShow)Frm_Property).FDocSpace = this;
                                        ((Frm_CameraShow)Frm_Property).Show(dockPanel1);
                                    }
                                    // Ends the camera case.
                                    break;
                                #endregion
                                // Video file type. Frm_Video gets the object and the back
                                // reference only.
                                case (int)GUIType.video:
                                    #region  视频文件
                                    if (Frm_Property == null)
                                    {
                                        // The video form is created and docked.
                                        Frm_Property = new Frm_Video();
                                        ((Frm_Video)Frm_Property).o = currRectangle;
                                        ((Frm_Video)Frm_Property).FDocSpace = this;
                                        ((Frm_Video)Frm_Property).Show(dockPanel1);
                                    }
                                    // Ends the video case.
                                    break;
                                #endregion
                                // Progress bar type. frm_ProgressBar gets the object and the back
                                // reference only.
                                case (int)GUIType.ProgressBar:
                                    #region 进度条
                                    if (Frm_Property == null)
                                    {
                                        // The progress bar form is created and docked.
                                        Frm_Property = new frm_ProgressBar();
                                        ((frm_ProgressBar)Frm_Property).o = currRectangle;
                                        ((frm_ProgressBar)Frm_Property).FDocSpace = this;
                                        ((frm_ProgressBar)Frm_Property).Show(dockPanel1);
                                    }
                                    #endregion
                                    // Ends the progress bar case and the last of the type cases.
                                    break;
                                
                            }

                            // Runs whether the form was just created or already open. A null
                            // Frm_Property, for a type with no form, leaves Area_Panel where it
                            // is.
                            if (Frm_Property != null)
                            {
                                // Moves the coordinate and flag panel into the property form.
                                // Combined with the top docking set earlier, this places it at the
                                // top of that form.
                                Area_Panel.Parent = Frm_Property;
                                // Repaints the form so that the re-parented panel and any new
                                // values show at once.
                                Frm_Property.Refresh();
                            }

                            // Empties the document's picture list after every single-rectangle
                            // selection, whichever type was handled.
                            tempeditor.Document.PicList.Clear();
                        }
                    }
                }
                else 
                {
                    // Two or more objects are selected: the spinners are locked because the four
                    // values cannot describe several objects at once.
                    numericUpDown5.Enabled = false;
				    numericUpDown6.Enabled = false;
				    numericUpDown7.Enabled = false;
				    numericUpDown8.Enabled = false;
				    // There is no single current rectangle in a multiple selection.
				    currRectangle = null;

                    // Closes the window tied to the previous single selection, as the empty branch
                    // does.
                    CloseVarFrm();
                }
			}
		}





    }
}
