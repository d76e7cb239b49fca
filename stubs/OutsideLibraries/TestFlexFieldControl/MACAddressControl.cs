// Stand-in for the hex field controls library (TestFlexFieldControl): the MAC address box, a row of
// fields of up to two hex digits joined by ':'.
using System;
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
        private const int SeparatorWidth = 6;
        private TextBox[] fields = new TextBox[0];
        private Label[] separators = new Label[0];
        private bool allowInternalTab;
        private bool readOnly;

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
                separators = new Label[Math.Max(0, value - 1)];
                for (int i = 0; i < value; i++) {
                    fields[i] = new TextBox { MaxLength = 2, TextAlign = HorizontalAlignment.Center, BorderStyle = BorderStyle.None, ReadOnly = readOnly, TabStop = i == 0 || allowInternalTab };
                    fields[i].KeyPress += (s, e) => e.Handled = !Char.IsControl(e.KeyChar) && !Uri.IsHexDigit(e.KeyChar);
                    if (i > 0) separators[i - 1] = new Label { Text = ":", TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
                }
                Controls.AddRange(fields);
                Controls.AddRange(separators);
                PerformLayout();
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

        public bool ReadOnly
        {
            get { return readOnly; }
            set {
                readOnly = value;
                foreach (TextBox field in fields) field.ReadOnly = value;
            }
        }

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

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (fields.Length == 0) return;
            if (AutoHeight && Height != fields[0].PreferredHeight + Height - ClientSize.Height)
                Height = fields[0].PreferredHeight + Height - ClientSize.Height;
            int width = Math.Max(1, (ClientSize.Width - SeparatorWidth * separators.Length) / fields.Length);
            for (int i = 0; i < fields.Length; i++) {
                int left = i * (width + SeparatorWidth);
                fields[i].SetBounds(left, 0, width, ClientSize.Height);
                if (i > 0) separators[i - 1].SetBounds(left - SeparatorWidth, 0, SeparatorWidth, fields[i].Height);
            }
        }
    }
}
