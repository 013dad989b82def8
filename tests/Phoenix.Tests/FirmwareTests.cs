/*
 * Builds firmware images in memory, writes them as Intel HEX text and checks three things: the
 * form's HEX reader, the AppSignature check and an upload to a simulated device. Corrupted images
 * and truncated files must be refused. Image, SetU16, SetU32 and Hex share one layout, in which
 * each word address maps to two image bytes at twice that address, low byte first. Hex writes data
 * records only for 16-byte rows that are not all 0xFF, then the end-of-file record.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Phoenix.Data;
using Xunit;

namespace Phoenix.Tests
{
    public class FirmwareTests
    {
        /// <summary>
        /// An application image: header at the start of block 1, code in blocks 1 and 2, its
        /// checksum over the code after the header.
        /// </summary>
        static byte[] Image()
        {
            // Three 4096-byte blocks: block 0 stays blank (0xFF), and blocks 1 and 2 get a
            // non-blank pattern.
            var image = new byte[3 * 4096];
            for (int i = 0; i < image.Length; i++) image[i] = i < 4096 ? (byte)0xFF : (byte)(i * 7);
            // Word address 0x800 is byte 0x1000, the start of block 1.
            const int a = 0x800;
            // Zeroes the header area before its fields are written, two bytes per header word.
            System.Array.Clear(image, 2 * a, 2 * (int)AppSignature.HD_HEAD_LENGTH);
            SetU32(image, a + 0x0, AppSignature.PH_APPL_SIGNATURE);
            SetU32(image, a + 0x8, 2 * 3072);
            SetU16(image, a + 0xE, 1);
            SetU16(image, a + 0x10, 2);
            byte[] version = Encoding.ASCII.GetBytes("V2.05");
            // i / 2 * 4 + i % 2 puts two characters in every four bytes, so "V2.05" lands at byte
            // offsets 0, 1, 4, 5 and 8 from word 0x820.
            for (int i = 0; i < version.Length; i++) image[2 * (a + 0x20) + i / 2 * 4 + i % 2] = version[i];
            byte[] b1 = Pic.GetPicBlock(ref image, 1), b2 = Pic.GetPicBlock(ref image, 2);
            // The checksum is chained: block 1 from 72 to 3072 is computed first, and its result
            // seeds the pass over block 2 from 0 to 3072.
            SetU32(image, a + 0x4, Crc.Crc32_HalfByte(ref b2, 0, 3072, Crc.Crc32_HalfByte(ref b1, 72, 3072, 0)));
            return image;
        }

        static void SetU16(byte[] image, int address, uint v)
        {
            // Low byte first, at twice the word address.
            image[2 * address] = (byte)v;
            image[2 * address + 1] = (byte)(v >> 8);
        }

        static void SetU32(byte[] image, int address, uint v)
        {
            SetU16(image, address, v);
            SetU16(image, address + 2, v >> 16);
        }

        static string Hex(byte[] image)
        {
            var sb = new StringBuilder();
            for (int at = 0; at < image.Length; at += 16)
            {
                // Rows of all 0xFF are skipped; the reader test shows that bytes no record writes
                // come back as 0xFF.
                if (image.Skip(at).Take(16).All(b => b == 0xFF)) continue;
                // The Intel HEX checksum sums the byte count 16, both address bytes and the 16
                // data bytes. The record ends with the two's complement of the low byte of that
                // sum, and record type 00 adds nothing.
                int sum = 16 + (at >> 8) + (at & 0xFF);
                // The address field is only four hex digits, enough because these images stay
                // below 0x10000 bytes.
                sb.AppendFormat(":10{0:X4}00", at);
                for (int i = 0; i < 16; i++) { sb.AppendFormat("{0:X2}", image[at + i]); sum += image[at + i]; }
                sb.AppendFormat("{0:X2}\n", (byte)-sum);
            }
            return sb.Append(":00000001FF\n").ToString();
        }

        [Fact]
        public void IntelHexExtendedAddressesPlaceBytesAtTheirImageIndex()
        {
            string file = Path.GetTempFileName();
            // The type-04 record sets the upper address to 0x0001, so the data at 0x0010 lands at
            // index 0x10010 and the image ends right after its two bytes.
            File.WriteAllText(file, ":020000040001F9\n:020010001234A8\n:00000001FF\n");
            byte[] image = Form1.ReadIntelHex(file);
            Assert.Equal(0x10012, image.Length);
            Assert.Equal(new byte[] { 0x12, 0x34 }, image.Skip(0x10010).ToArray());
            Assert.All(image.Take(0x10010), b => Assert.Equal(0xFF, b));
        }

        [Fact]
        public void ValidImageUploadsAndAChangedByteIsRefused()
        {
            byte[] image = Image();
            string file = Path.GetTempFileName();
            File.WriteAllText(file, Hex(image));
            // The untouched image must pass the signature check and give its version back.
            var signature = new AppSignature(ref image, SignatureID.FW_APPL);
            Assert.Equal(SignatureID.FW_APPL, signature.SignatureId);
            Assert.Equal("V2.05", signature.VersionStr);

            using (var device = new DeviceProcess())
                Gui.Run(() =>
                {
                    using (var f = new Form1())
                    {
                        f.Show();
                        f.Connect(false, device.Port, "115200");
                        // Opens the USB logger, whose grid is searched later for the device's
                        // reply.
                        f.Com.Logger();
                        f.Database.AccessPin = DeviceProcess.Pin;
                        Assert.True(f.UploadFirmware(file));
                        // Lets the log rows arrive before the grid is read.
                        Gui.Wait(300);
                        var log = (DataGridView)Gui.Field(Application.OpenForms.OfType<Phoenix.IOCom.Usb_Logger>().Last(), "dgv1");
                        Assert.Contains(log.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[2].Value == "firmware saved, blocks 2");

                        // Flips one bit in byte 5 of block 2, inside the checksummed code, so the
                        // signature check returns UNDEFINED.
                        image[2 * 0x1000 + 5] ^= 1;
                        Assert.Equal(SignatureID.UNDEFINED, new AppSignature(ref image, SignatureID.FW_APPL).SignatureId);
                        // So is a file cut off in the middle of a line.
                        foreach (string text in new[] { Hex(image), Hex(Image()).Replace(":00000001FF\n", ":10") })
                        {
                            File.WriteAllText(file, text);
                            string message = null;
                            // The handler records the message box title and closes it with OK.
                            using (Gui.OnDialog<MessageBoxEx>(m => { message = m.Text; m.DialogResult = DialogResult.OK; }))
                                Assert.False(f.UploadFirmware(file));
                            Assert.Equal("Aggiorna firmware", message);
                        }
                    }
                });
        }
    }
}
