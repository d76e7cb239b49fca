using Printer_Utility;

namespace Common_Method
{
    /// <summary>Builds the NVRAM write and read commands.</summary>
    public static class ArgCommand
    {
        // records: "id,len,value;" each, len being the characters of value
        public static string Setnvrs(bool frame, int count, string records)
        {
            return SendCommand(string.Format("\u001B\u001Bsetnvrs {0} {1}\r\n", count, records), frame);
        }

        // ids: "id;" each
        public static string Setnvrr(bool frame, int count, string ids)
        {
            return SendCommand(string.Format("\u001B\u001Bsetnvrr {0} {1}\r\n", count, ids), frame);
        }

        public static string SendCommand(string cmd, bool frame)
        {
            return frame ? Constant.strSpecial + cmd + Constant.strExit : cmd;
        }
    }
}
