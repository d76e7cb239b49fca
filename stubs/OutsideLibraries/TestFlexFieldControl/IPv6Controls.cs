// Stand-in for the hex field controls library (TestFlexFieldControl): the IPv6 address and the
// IPv6 interface ID boxes, each a row of fields of up to four hex digits joined by ':'.
using System;
using System.Windows.Forms;

namespace TestFlexFieldControl
{
    /// <summary>
    /// A row of fields of up to four hex digits with ':' between them. Text gives every field
    /// padded on the left with '0' to four digits; setting Text fills the fields from its
    /// ':'-separated parts in order.
    /// </summary>
    public abstract class IPv6FieldControl : UserControl
    {
        private const int SeparatorWidth = 8;
        private readonly TextBox[] fields;
        private readonly Label[] separators;

        protected IPv6FieldControl(int fieldCount)
        {
            fields = new TextBox[fieldCount];
            separators = new Label[fieldCount - 1];
            for (int i = 0; i < fieldCount; i++) {
                fields[i] = new TextBox { MaxLength = 4, TextAlign = HorizontalAlignment.Center };
                fields[i].KeyPress += (s, e) => e.Handled = !Char.IsControl(e.KeyChar) && !Uri.IsHexDigit(e.KeyChar);
                if (i > 0) separators[i - 1] = new Label { Text = ":", TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
            }
            Controls.AddRange(fields);
            Controls.AddRange(separators);
        }

        public override string Text
        {
            get {
                string[] parts = new string[fields.Length];
                for (int i = 0; i < fields.Length; i++) parts[i] = fields[i].Text.PadLeft(4, '0');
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
            int width = Math.Max(1, (ClientSize.Width - SeparatorWidth * separators.Length) / fields.Length);
            for (int i = 0; i < fields.Length; i++) {
                int left = i * (width + SeparatorWidth);
                fields[i].SetBounds(left, 0, width, ClientSize.Height);
                if (i > 0) separators[i - 1].SetBounds(left - SeparatorWidth, 0, SeparatorWidth, fields[i].Height);
            }
        }
    }

    /// <summary>An IPv6 address: eight fields.</summary>
    public class IPv6AddressControl : IPv6FieldControl
    {
        public IPv6AddressControl() : base(8) { }
    }

    /// <summary>The interface ID of an IPv6 address, its last four groups: four fields.</summary>
    public class IPv6InterfaceIDControl : IPv6FieldControl
    {
        public IPv6InterfaceIDControl() : base(4) { }
    }
}
