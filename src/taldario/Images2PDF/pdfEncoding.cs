using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace taldario.Images2PDF.pdfEncoding
{
    /// <summary>
    /// Writes each byte as two hex digits and ends with the marker "&gt;", as PDF's ASCIIHexDecode
    /// reads it.
    /// </summary>
    public class ASCIIHex
    {
        /// <summary>
        /// Returns the length of the written file.
        /// </summary>
        public long Encoding(string file, string outFile)
        {
            File.WriteAllBytes(outFile, System.Text.Encoding.ASCII.GetBytes(Encode(File.ReadAllBytes(file))));
            return new FileInfo(outFile).Length;
        }

        /// <summary>
        /// Each character of the text stands for one byte.
        /// </summary>
        public string Encoding(string text)
        {
            return Encode(System.Text.Encoding.GetEncoding(28591).GetBytes(text));
        }

        private static string Encode(byte[] bytes)
        {
            StringBuilder encoded = new StringBuilder(bytes.Length * 2 + 1);
            foreach (byte b in bytes)
            {
                encoded.Append(b.ToString("X2"));
            }
            return encoded.Append('>').ToString();
        }
    }

    /// <summary>
    /// Writes runs of two to 128 equal bytes as a length byte 257 - n and the byte, other bytes in
    /// pieces of up to 128 after a length byte n - 1, and ends with 128, as PDF's RunLengthDecode
    /// reads it.
    /// </summary>
    public class RunLength
    {
        /// <summary>
        /// Returns the length of the written file.
        /// </summary>
        public long Encoding(string file, string outFile)
        {
            File.WriteAllBytes(outFile, Encode(File.ReadAllBytes(file)));
            return new FileInfo(outFile).Length;
        }

        /// <summary>
        /// Each character of the text and of the result stands for one byte.
        /// </summary>
        public string Encoding(string text)
        {
            System.Text.Encoding latin1 = System.Text.Encoding.GetEncoding(28591);
            return latin1.GetString(Encode(latin1.GetBytes(text)));
        }

        private static byte[] Encode(byte[] bytes)
        {
            MemoryStream encoded = new MemoryStream();
            int i = 0;
            while (i < bytes.Length)
            {
                int run = 1;
                while (i + run < bytes.Length && run < 128 && bytes[i + run] == bytes[i])
                {
                    run++;
                }
                if (run > 1)
                {
                    encoded.WriteByte((byte)(257 - run));
                    encoded.WriteByte(bytes[i]);
                    i += run;
                    continue;
                }
                int start = i;
                while (i < bytes.Length && i - start < 128 && (i + 1 >= bytes.Length || bytes[i + 1] != bytes[i]))
                {
                    i++;
                }
                encoded.WriteByte((byte)(i - start - 1));
                encoded.Write(bytes, start, i - start);
            }
            encoded.WriteByte(128);
            return encoded.ToArray();
        }
    }

    /// <summary>
    /// Writes the bytes as a zlib stream, as PDF's FlateDecode reads it.
    /// </summary>
    public class Flate
    {
        /// <summary>
        /// Returns the length of the written file.
        /// </summary>
        public long Encoding(string file, string outFile)
        {
            byte[] bytes = File.ReadAllBytes(file);
            uint a = 1, b = 0;
            foreach (byte value in bytes)
            {
                a = (a + value) % 65521;
                b = (b + a) % 65521;
            }
            using (FileStream output = File.Create(outFile))
            {
                output.WriteByte(0x78);
                output.WriteByte(0x9C);
                using (DeflateStream deflate = new DeflateStream(output, CompressionMode.Compress, true))
                {
                    deflate.Write(bytes, 0, bytes.Length);
                }
                uint adler32 = (b << 16) | a;
                output.Write(new byte[] { (byte)(adler32 >> 24), (byte)(adler32 >> 16), (byte)(adler32 >> 8), (byte)adler32 }, 0, 4);
            }
            return new FileInfo(outFile).Length;
        }
    }
}
