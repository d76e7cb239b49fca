namespace Common_Method
{
    /// <summary>One record of the printer's reply to setnvrr: the id and its raw data.</summary>
    public class ReceiveFormat
    {
        public int Command;
        public byte[] Data;     // 4 bytes little-endian for ids below 3000, ASCII text from 3000
    }

    /// <summary>
    /// Shows one reply record on the page form. Returns "" when the value was taken, else the error
    /// line for the progress form.
    /// </summary>
    public delegate string SetDataToPageObject(object form, ReceiveFormat src);
}
