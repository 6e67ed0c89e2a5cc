/*
 * Builds an outgoing packet as a growable byte array. The constructor writes a 16-bit opcode
 * first, and each Write method then appends its value little-endian at position len. The buffer
 * doubles whenever an append would not fit, and only the first len bytes of buf hold packet data.
 */
using System;
using System.Text;

namespace v232.Launcher.WPF.Models
{
    public class OutPacket
    {
        private const int InitialSize = 256;
        /// <summary>
        /// Count of bytes written so far; buf beyond this index is unused capacity.
        /// </summary>
        public int len;
        public byte[] buf = new byte[InitialSize];

        public OutPacket(short op)
        {
            WriteShort(op);
        }

        public void WriteShort(short s)
        {
            // Low byte first: 0x1234 is written as 0x34, 0x12.
            Write(new byte[] { (byte)(s), (byte)(s >> 8) });
        }

        public void WriteByte(byte b)
        {
            Write(new byte[] { b });
        }

        public void WriteInt(int i)
        {
            Write(new byte[] { (byte)(i), (byte)(i >> 8), (byte)(i >> 16), (byte)(i >> 24) });
        }

        public void WriteLong(long l)
        {
            Write(new byte[] { (byte)(l), (byte)(l >> 8), (byte)(l >> 16), (byte)(l >> 24), (byte)(l >> 32), (byte)(l >> 40), (byte)(l >> 48), (byte)(l >> 56) });
        }

        public void WriteDouble(double d)
        {
            WriteLong(BitConverter.DoubleToInt64Bits(d));
        }

        public void WriteString(string str)
        {
            if (str == null)
                str = "";
            // The length prefix is the encoded byte count in code page 949, not the character
            // count; a null string goes out as length 0.
            byte[] bytes = KoreanEncoding.GetBytes(str);
            WriteShort((short)bytes.Length);
            Write(bytes);
        }

        private static readonly Encoding KoreanEncoding = Encoding.GetEncoding(949);

        public void Write(byte[] data)
        {
            EnsureCapacity(len + data.Length); // 容量扩展检查.
            int index = len;
            foreach (var b in data)
            {
                buf[index] = b;
                index++;
            }
            len = index;
        }

        private void EnsureCapacity(int required)
        {
            if (required <= buf.Length)
                return; // 如果当前容量足够,直接返回.
            int newSize = buf.Length;
            // Example: with capacity 256 and len 250, appending 8 bytes needs 258, so the size
            // becomes 512.
            while (newSize < required) // 不够则翻倍扩展容量.
                newSize *= 2;
            System.Array.Resize(ref buf, newSize);
        }
    }
}
