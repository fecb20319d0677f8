/*
 * The property pane TDocumentSpace docks on the right when one control is selected: the selected
 * rectangle's config object in a property grid, so an edit goes straight into the object, and
 * the canvas is redrawn after each edit. Each control type opens its own named subclass
 * (ObjectPropertyPanes.cs), which only supplies the caption. Touch_area and com_Datawindow are
 * kept hidden, as on the written panes: the caller presets the area text and fills the address
 * list. TDocumentSpace reparents its X/Y/W/H panel onto the pane after Show.
 */
using System;
using System.Text;
using System.Windows.Forms;
using BizDraw.ComDataGrid;
using BizDraw.Objects;
using WeifenLuo.WinFormsUI.Docking;

namespace BizDraw.Controls
{
    public class ObjectPropertyPane : DockContent
    {
        public DrawRectangle o;
        public TDocumentSpace FDocSpace;
        public TextBox Touch_area;
        public DataWindow com_Datawindow;
        public PropertyGrid propertyGrid1;
        protected ClassLanguage classlanguage = new ClassLanguage();

        public ObjectPropertyPane()
        {
            propertyGrid1 = new PropertyGrid();
            propertyGrid1.Dock = DockStyle.Fill;
            propertyGrid1.ToolbarVisible = false;
            propertyGrid1.PropertyValueChanged += propertyGrid1_PropertyValueChanged;
            Touch_area = new TextBox();
            Touch_area.Visible = false;
            com_Datawindow = new DataWindow();
            com_Datawindow.Visible = false;
            Controls.Add(propertyGrid1);
            Controls.Add(Touch_area);
            Controls.Add(com_Datawindow);

            AllowEndUserDocking = false;
            CloseButton = false;
            CloseButtonVisible = false;
            DockAreas = DockAreas.DockRight;
            ShowHint = DockState.DockRight;
            Set_Text();
            Globel.SetType(this);
        }

        public void Set_Text()
        {
            StringBuilder language = new StringBuilder(1024);
            ClassINI.GetPrivateProfileString("Language", "Language", "Chinese", language, 1024,
                AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Language\\Lang.ini");
            classlanguage.change_language(language.ToString().Trim());
            Text = Caption();
        }

        /// <summary>The pane's title; the subclasses read it from their language section.</summary>
        protected virtual string Caption()
        {
            return "";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (o != null)
                propertyGrid1.SelectedObject = o.ConfigObject;
        }

        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            if (FDocSpace != null && FDocSpace.tempeditor != null)
                FDocSpace.tempeditor.Refresh();
        }
    }
}
