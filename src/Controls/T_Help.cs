/*
 * Help window with topic titles in a list on the left and a read-only rich text box on the right.
 * Choosing a topic either sets a short inline text or loads an RTF file from the folder the
 * application started in, replacing whatever was shown before.
 */
namespace BizDraw.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class T_Help : Form
    {
        private IContainer components = null;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Label label1;
        private RichTextBox richTextBox1;
        /// <summary>
        /// Captured once when the window is built and used as the folder for every RTF topic file.
        /// </summary>
        private string StartPath = Application.StartupPath;
        private ListBox listBox1;

        public T_Help()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the left panel docks a header label above the topic list, and the right
        /// panel fills the rest with the text box.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.label1 = new Label();
            this.panel2 = new Panel();
            this.richTextBox1 = new RichTextBox();
            this.listBox1 = new ListBox();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            this.panel1.Controls.Add(this.listBox1);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0xd5, 0x1b9);
            this.panel1.TabIndex = 0;
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0xd5, 0x1f);
            this.panel3.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x35, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Keywords";
            this.panel2.Controls.Add(this.richTextBox1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0xd5, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x246, 0x1b9);
            this.panel2.TabIndex = 1;
            this.richTextBox1.BackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            this.richTextBox1.Dock = DockStyle.Fill;
            this.richTextBox1.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.richTextBox1.ForeColor = Color.Red;
            this.richTextBox1.Location = new Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new Size(0x246, 0x1b9);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            this.listBox1.Dock = DockStyle.Fill;
            this.listBox1.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.listBox1.ForeColor = SystemColors.MenuHighlight;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 14;
            this.listBox1.Items.AddRange(new object[] { "DGUS Software General Information", "How to create a project", "Displaying 90 degree Rotation", "Project Management", "Default parameters", "DGUS Tools", "Quick Configuration", "SP", "VP", "KEY CTRL", "Data input", "Text Input", "Slider Adjustment", "RTC Setting", "Shortcut Keys", "Touch Config Describe" });
            this.listBox1.Location = new Point(0, 0x1f);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(0xd5, 0x19a);
            this.listBox1.TabIndex = 1;
            this.listBox1.SelectedIndexChanged += new EventHandler(this.listBox1_SelectedIndexChanged);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x31b, 0x1b9);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel1);
            base.Name = "T_Help";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Keyword  tags";
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cases follow the order of the strings added to listBox1 in InitializeComponent, so
            // adding, removing or reordering a topic means changing both places together. A
            // cleared selection gives -1, which matches no case and leaves the text unchanged.
            switch (this.listBox1.SelectedIndex)
            {
                case 0:
                    this.richTextBox1.Text = "DGUS is a management tool for configuring FENTAVIO DGUS LCMs including pictures setting, button setting as well as parameters in real application accompanying with 13.bin and 14.bin file which is must for DGUS LCMs usage. Users can create various of projects aiming at specified application and easy to go.";
                    break;
                    
                case 1:
                    // LoadFile reads the file as RTF and replaces the entire box content; the name
                    // is appended to StartPath with a backslash separator.
                    this.richTextBox1.LoadFile(this.StartPath + @"\Howtocreate.rtf");
                    break;
                    
                case 2:
                    this.richTextBox1.LoadFile(this.StartPath + @"\90degreeRotation.rtf");
                    break;
                    
                case 3:
                    this.richTextBox1.LoadFile(this.StartPath + @"\ProjectManagement.rtf");
                    break;
                    
                case 4:
                    this.richTextBox1.LoadFile(this.StartPath + @"\DefaultParameters.rtf");
                    break;
                    
                case 5:
                    this.richTextBox1.LoadFile(this.StartPath + @"\DGUSTools.rtf");
                    break;
                    
                case 6:
                    this.richTextBox1.LoadFile(this.StartPath + @"\QuickConfiguration.rtf");
                    break;
                    
                case 7:
                    this.richTextBox1.Text = "SP: Stack Pointer which means storage address for file description to adjust the properties like character color, size, pixels etc. Description file are loaded from Flash and stored in SP.";
                    break;
                    
                case 8:
                    this.richTextBox1.Text = "VP : Variable Pointer which means address of variables for data which will be displayed or input.";
                    break;
                    
                case 9:
                    this.richTextBox1.LoadFile(this.StartPath + @"\KEYCTRL.rtf");
                    break;
                    
                case 10:
                    this.richTextBox1.LoadFile(this.StartPath + @"\Datainput.rtf");
                    break;
                    
                case 11:
                    this.richTextBox1.LoadFile(this.StartPath + @"\TextInput.rtf");
                    break;
                    
                case 12:
                    this.richTextBox1.LoadFile(this.StartPath + @"\SliderAdjustment.rtf");
                    break;
                    
                case 13:
                    this.richTextBox1.Text = "Configure RTC and related issue.";
                    break;
                    
                case 14:
                    this.richTextBox1.LoadFile(this.StartPath + @"\ShortcutKeys.rtf");
                    break;
                    
                case 15:
                    this.richTextBox1.LoadFile(this.StartPath + @"\TouchConfig.rtf");
                    break;
            }
        }
    }
}
