// Stand-in for the hex field controls library (TestFlexFieldControl): the MAC address box, a row of
// fields of up to two hex digits joined by ':'.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TestFlexFieldControl
{
    /// <summary>
    /// A box holding a row of FieldCount borderless fields of up to two hex digits with ':'
    /// between them. Text gives the fields as typed, joined by ':'; setting Text fills the fields
    /// from its ':'-separated parts.
    /// </summary>
    public class MACAddressControl : UserControl
    {
        private const int SeparatorWidth = 8;
        private TextBox[] fields = new TextBox[0];
        private bool allowInternalTab;
        private bool readOnly;

        // Six empty fields.
        public MACAddressControl()
        {
            FieldCount = 6;
        }

        /// <summary>The number of fields; setting it builds the row again, empty.</summary>
        public int FieldCount
        {
            get { return fields.Length; }
            set {
                Controls.Clear();
                fields = new TextBox[value];
                for (int i = 0; i < value; i++) {
                    fields[i] = new TextBox { MaxLength = 2, TextAlign = HorizontalAlignment.Center, BorderStyle = BorderStyle.None, ReadOnly = readOnly, TabStop = i == 0 || allowInternalTab };
                    fields[i].KeyPress += (s, e) => e.Handled = !Char.IsControl(e.KeyChar) && !Uri.IsHexDigit(e.KeyChar);
                }
                Controls.AddRange(fields);
                PerformLayout();
                Invalidate();
            }
        }

        /// <summary>Whether the Tab key moves between the fields, not only into the first one.</summary>
        public bool AllowInternalTab
        {
            get { return allowInternalTab; }
            set {
                allowInternalTab = value;
                for (int i = 1; i < fields.Length; i++) fields[i].TabStop = value;
            }
        }

        /// <summary>Whether the control takes the height of its fields.</summary>
        public bool AutoHeight { get; set; }

        /// <summary>Whether the fields only show their digits.</summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set {
                readOnly = value;
                foreach (TextBox field in fields) field.ReadOnly = value;
            }
        }

        /// <summary>The fields joined by ':'.</summary>
        public override string Text
        {
            get {
                string[] parts = new string[fields.Length];
                for (int i = 0; i < fields.Length; i++) parts[i] = fields[i].Text;
                return String.Join(":", parts);
            }
            set {
                string[] parts = (value ?? "").Split(':');
                for (int i = 0; i < fields.Length; i++) fields[i].Text = i < parts.Length ? parts[i] : "";
            }
        }

        // Lays the fields out in a row, the box as high as a field when AutoHeight is set.
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (fields.Length == 0) return;
            if (AutoHeight && Height != fields[0].PreferredHeight + Height - ClientSize.Height)
                Height = fields[0].PreferredHeight + Height - ClientSize.Height;
            for (int i = 0; i < fields.Length; i++)
                fields[i].SetBounds(i * (FieldWidth + SeparatorWidth), 0, FieldWidth, ClientSize.Height);
        }

        // The ':' between the fields, drawn unclipped so that it shows in a box as low as a field.
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 1; i < fields.Length; i++) {
                Rectangle gap = new Rectangle(i * (FieldWidth + SeparatorWidth) - SeparatorWidth, 0, SeparatorWidth, ClientSize.Height);
                TextRenderer.DrawText(e.Graphics, ":", Font, gap, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding | TextFormatFlags.NoClipping);
            }
        }

        // The width of each field: the room the separators leave, shared equally.
        private int FieldWidth
        {
            get { return Math.Max(1, (ClientSize.Width - SeparatorWidth * (fields.Length - 1)) / Math.Max(1, fields.Length)); }
        }
    }
}
