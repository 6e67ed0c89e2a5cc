/*
 * Checks OutPacket's byte layout. The opcode comes first as two little-endian bytes, then each
 * value in little-endian order, and strings as a 2-byte length followed by CP949 bytes. The buffer
 * grows past 256 bytes while len keeps counting what was written.
 */
using System;
using System.Linq;
using v232.Launcher.WPF.Models;
using Xunit;

namespace v232.Launcher.WPF.Tests
{
    public class OutPacketTests
    {
        [Fact]
        public void WritesOpcodeAndValuesLittleEndian()
        {
            var p = new OutPacket(0x1234);
            p.WriteByte(0xAB);
            // -2 as a short is FE FF.
            p.WriteShort(-2);
            p.WriteInt(0x01020304);
            p.WriteLong(0x0102030405060708);
            p.WriteDouble(1.5);

            // 2 opcode bytes, then 1 + 2 + 4 + 8 + 8, which is 25.
            Assert.Equal(2 + 1 + 2 + 4 + 8 + 8, p.len);
            Assert.Equal(new byte[] { 0x34, 0x12, 0xAB, 0xFE, 0xFF, 0x04, 0x03, 0x02, 0x01,
                                      0x08, 0x07, 0x06, 0x05, 0x04, 0x03, 0x02, 0x01 },
                         p.buf.Take(17));
            Assert.Equal(BitConverter.GetBytes(1.5), p.buf.Skip(17).Take(8));
        }

        [Fact]
        public void WriteStringPutsLengthThenCp949Bytes()
        {
            var p = new OutPacket(1);
            // The length prefix counts bytes, not characters: "가a" is 2 characters but 3 bytes,
            // giving 3, 0.
            p.WriteString("가a");
            // null adds only a zero length, 0, 0.
            p.WriteString(null);

            // 한글 한 음절은 CP949 로 2바이트: '가' = B0 A1.
            Assert.Equal(new byte[] { 1, 0, 3, 0, 0xB0, 0xA1, (byte)'a', 0, 0 }, p.buf.Take(p.len));
        }

        [Fact]
        public void GrowsPastTheFirst256BytesWithNothingLost()
        {
            var p = new OutPacket(7);
            for (int i = 0; i < 300; i++) p.WriteInt(i);

            // 2 + 1200 = 1202 bytes.
            Assert.Equal(2 + 300 * 4, p.len);
            Assert.True(p.buf.Length >= p.len);
            for (int i = 0; i < 300; i++) Assert.Equal(i, BitConverter.ToInt32(p.buf, 2 + i * 4));
        }
    }
}
