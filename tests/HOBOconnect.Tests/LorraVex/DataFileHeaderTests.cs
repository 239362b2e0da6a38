/*
 * Builds a small header by hand and replaces one tag's value in place, then checks that the
 * neighbouring tags still parse unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LorraVex.HOBO;
using LorraVex.Utilities;
using Xunit;

namespace HOBOconnect.Tests.LorraVex
{
    /// <summary>
    /// A reference water level written into a data file's header, as the water level calibration
    /// does.
    /// </summary>
    public class DataFileHeaderTests
    {
        /// <summary>
        /// Lays out a tag as its number in two bytes, high byte first, then a one-byte length and
        /// the data. A four-byte value under tag 0x0123 becomes 01 23 04 and the four bytes.
        /// </summary>
        private static byte[] Tag(uint number, byte[] data)
        {
            var bytes = new List<byte> { (byte)(number >> 8), (byte)number, (byte)data.Length };
            bytes.AddRange(data);
            return bytes.ToArray();
        }

        /// <summary>
        /// Four fixed opening bytes, five tags, and FF FF ending the tag list; tags are read from
        /// offset 4.
        /// </summary>
        private static byte[] Header() => new byte[] { 0x48, 0xFF, 0x42, 0xFF }
            .Concat(Tag(HOBOHeaderTag.kTAG_USB_PRODUCT, Encoding.UTF8.GetBytes("MX2001")))
            .Concat(Tag(HOBOHeaderTag.kTAG_USB_PID, new byte[] { 0x24, 0x06 }))
            .Concat(Tag(HOBOHeaderTag.kTAG_USB_SERIAL, Encoding.UTF8.GetBytes("20123456")))
            .Concat(Tag(HOBOHeaderTag.kTAG_REF_WATER_LEVEL, UtilityMethods.ConvertFloatToBytes(1.5f)))
            .Concat(Tag(HOBOHeaderTag.kTAG_WATER_DENSITY, UtilityMethods.ConvertFloatToBytes(999.97f)))
            .Concat(new byte[] { 0xFF, 0xFF })
            .ToArray();

        [Fact]
        public void ReplacingATagsValue_ChangesThatTagOnly()
        {
            var header = Header();

            // The replacement float is the same four bytes long as the old one. The test relies on
            // HeaderTag.ReferenceWaterLevel naming the tag that kTAG_REF_WATER_LEVEL wrote.
            HOBOHeaderTag.ReplaceHeaderTagValue(ref header, (uint)HeaderTag.ReferenceWaterLevel, UtilityMethods.ConvertFloatToBytes(2.25f));

            var tags = HOBOHeaderTag.GetHeaderTagList(header, 4);
            Assert.Equal(2.25f, HOBOHeaderTag.FindTagInList("TAG_REF_WATER_LEVEL", tags).GetBytesAsFloat());
            Assert.Equal(999.97f, HOBOHeaderTag.FindTagInList("TAG_WATER_DENSITY", tags).GetBytesAsFloat());
            Assert.Equal("20123456", HOBOHeaderTag.FindTagInList("TAG_USB_SERIAL", tags).GetBytesAsString());
        }
    }
}
