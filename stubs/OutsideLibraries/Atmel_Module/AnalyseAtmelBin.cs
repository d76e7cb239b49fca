// Stand-in for the Atmel module library (Atmel_Module): reading .abin files, the images the
// printer's boot ROM or firmware loads into its memory. An .abin file is a 20-byte BinHead
// followed by its payload, stored as is or as raw Deflate data.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;

namespace Atmel_Module
{
    public enum BinType { APP = 0, ADON = 1 }

    /// <summary>The header at the start of an .abin file (little-endian, 20 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BinHead
    {
        public uint magic;        // 0x4E494241, the bytes 'A','B','I','N'
        public int BinType;
        public uint memoryaddr;   // load and start address of the payload
        public uint sizes;        // payload bytes stored after the header
        public uint compressed;   // 0 = stored as is, 1 = raw Deflate
    }

    /// <summary>One valid .abin file: its path and its whole content, header included.</summary>
    public class AtmelBin
    {
        public string filename;
        public byte[] data;
    }

    /// <summary>Reads a set of files and sorts them into valid .abin files and the others.</summary>
    public class AnalyseAtmelBin : IDisposable
    {
        private const uint Magic = 0x4E494241;
        private static readonly int HeadSize = Marshal.SizeOf(typeof(BinHead));

        private readonly List<AtmelBin> bins = new List<AtmelBin>();
        private readonly List<string> invalid = new List<string>();

        /// <summary>Reads each file. A file that is missing, unreadable or not an .abin file is
        /// listed in InvalidFileNames. The flag is accepted as the library has it.</summary>
        public AnalyseAtmelBin(string[] fileNames, bool flag)
        {
            foreach (string name in fileNames) {
                AtmelBin bin = Read(name);
                if (bin == null) invalid.Add(name);
                else bins.Add(bin);
            }
        }

        private static AtmelBin Read(string name)
        {
            byte[] data;
            try {
                data = File.ReadAllBytes(name);
            } catch (Exception) {
                return null;
            }
            if (data.Length < HeadSize || BitConverter.ToUInt32(data, 0) != Magic
                || BitConverter.ToUInt32(data, 12) != data.Length - HeadSize) return null;
            return new AtmelBin { filename = name, data = data };
        }

        /// <summary>True when every file given is a valid .abin file (allFiles), or at least one is.</summary>
        public bool IsAtmelBin(bool allFiles)
        {
            return allFiles ? invalid.Count == 0 && bins.Count > 0 : bins.Count > 0;
        }

        public IEnumerable<string> InvalidFileNames
        {
            get { return invalid; }
        }

        public AtmelBin[] AvailAbin
        {
            get { return bins.ToArray(); }
        }

        /// <summary>The whole file of the first valid .abin of that type, or null.</summary>
        public byte[] GetAtmelBinArray(BinType type, out string filename)
        {
            foreach (AtmelBin bin in bins) {
                if (BitConverter.ToInt32(bin.data, 4) == (int)type) {
                    filename = bin.filename;
                    return bin.data;
                }
            }
            filename = null;
            return null;
        }

        /// <summary>The header followed by the payload, inflated when it is stored compressed.</summary>
        public static byte[] UnzipAtmelBin(BinHead head, byte[] data)
        {
            if (head.compressed == 0) return data;
            MemoryStream result = new MemoryStream();
            result.Write(data, 0, HeadSize);
            using (DeflateStream z = new DeflateStream(new MemoryStream(data, HeadSize, (int)head.sizes), CompressionMode.Decompress)) {
                z.CopyTo(result);
            }
            return result.ToArray();
        }

        public void Dispose()
        {
            bins.Clear();
            invalid.Clear();
        }
    }
}
