// Stand-in for the third-party Krypton toolkit, which no package here serves: only the types and
// members the attendance program uses, drawn with plain Windows Forms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum LabelStyle { NormalControl }

    public enum InputControlStyle { Custom1 }

    [Flags]
    public enum PaletteDrawBorders { None = 0, Top = 1, Bottom = 2, Left = 4, Right = 8 }

    /// <summary>
    /// Krypton's KryptonForm draws its own palette-styled window frame; this one is a plain Form
    /// with the system frame.
    /// </summary>
    public class KryptonForm : Form { }

    public class KryptonManager : Component
    {
        public KryptonManager(IContainer container)
        {
            container.Add(this);
        }
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>The font and colour of a control's text.</summary>
    public class PaletteContent
    {
        readonly Control owner;

        public PaletteContent(Control owner) { this.owner = owner; }

        public Font Font { get { return owner.Font; } set { owner.Font = value; } }

        public Color Color1 { get { return owner.ForeColor; } set { owner.ForeColor = value; } }
    }

    public class PaletteBack
    {
        readonly Control owner;

        public PaletteBack(Control owner) { this.owner = owner; }

        public Color Color1 { get { return owner.BackColor; } set { owner.BackColor = value; } }
    }

    /// <summary>Kept only: a plain text box draws its own border.</summary>
    public class PaletteBorder
    {
        public Color Color1 { get; set; }

        public PaletteDrawBorders DrawBorders { get; set; }

        public int Rounding { get; set; }

        public int Width { get; set; }
    }

    public class LabelState
    {
        public LabelState(Control owner) { ShortText = new PaletteContent(owner); }

        public PaletteContent ShortText { get; private set; }
    }

    public class InputState
    {
        public InputState(Control owner)
        {
            Border = new PaletteBorder();
            Content = new PaletteContent(owner);
            Back = new PaletteBack(owner);
        }

        public PaletteBorder Border { get; private set; }

        public PaletteContent Content { get; private set; }

        public PaletteBack Back { get; private set; }
    }

    /// <summary>Values.Text is the control's Text.</summary>
    public class TextValues
    {
        readonly Control owner;

        public TextValues(Control owner) { this.owner = owner; }

        public string Text { get { return owner.Text; } set { owner.Text = value; } }
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            AutoSize = true;
            BackColor = Color.Transparent;
            Values = new TextValues(this);
            StateCommon = new LabelState(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextValues Values { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LabelState StateCommon { get; private set; }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox()
        {
            AutoSize = true;
            BackColor = Color.Transparent;
            Values = new TextValues(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextValues Values { get; private set; }

        public LabelStyle LabelStyle { get; set; }
    }

    public class KryptonTextBox : TextBox
    {
        public KryptonTextBox()
        {
            StateActive = new InputState(this);
            StateNormal = new InputState(this);
        }

        /// <summary>
        /// Stored only: in Krypton this picks the text box's palette style, but the stub draws
        /// nothing with it.
        /// </summary>
        public InputControlStyle InputControlStyle { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public InputState StateActive { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public InputState StateNormal { get; private set; }
    }

    /// <summary>A heading followed by its description.</summary>
    public class KryptonHeader : Label
    {
        public KryptonHeader()
        {
            Values = new HeaderValues(this);
            BackColor = SystemColors.ActiveCaption;
            ForeColor = SystemColors.ActiveCaptionText;
            Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold);
            TextAlign = ContentAlignment.MiddleLeft;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public HeaderValues Values { get; private set; }

        public class HeaderValues
        {
            readonly KryptonHeader owner;
            string heading = "", description = "";

            public HeaderValues(KryptonHeader owner) { this.owner = owner; }

            public string Heading { get { return heading; } set { heading = value; Show(); } }

            public string Description { get { return description; } set { description = value; Show(); } }

            /// <summary>
            /// Krypton draws the heading and the description as separate texts; here both are
            /// joined into one label Text, e.g. "Device On Boarding  -  Enter the device activation
            /// code...", and an empty description leaves just the heading.
            /// </summary>
            void Show()
            {
                owner.Text = heading + (description == "" ? "" : "  -  " + description);
            }
        }
    }
}
