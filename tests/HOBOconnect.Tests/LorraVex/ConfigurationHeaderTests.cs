using System.Linq;
using System.Threading.Tasks;
using LorraVex.HOBO;
using LorraVex.Logs;
using Xunit;

namespace HOBOconnect.Tests.LorraVex
{
    /// <summary>
    /// The header that configuring a logger writes to it, built from the logger's settings.
    /// </summary>
    public class ConfigurationHeaderTests
    {
        [Fact]
        public async Task Header_CarriesTheLoggersSettings_AsTheReaderReadsThem()
        {
            var session = LorraVexSession.Start();
            var device = (await new HOBOBufferParser().Parse(DataFileTests.Mx2201File())).Device;

            var header = new TagHOBOHeader(device, null, session.GetInstance<ILogger>()).BuildHOBOHeader();

            // The zero padding up to 12 bytes is odd for one of the two: the app's launcher, time
            // zone and user name set the header's length.
            var shorter = header.Take(header.Length - 1).ToArray();
            var tags = HOBOHeaderTag.GetHeaderTagList(header, 4);
            Assert.Equal(tags.Count, HOBOHeaderTag.GetHeaderTagList(shorter, 4).Count);
            Assert.Equal(60u, HOBOHeaderTag.FindTagInList("TAG_INTERVAL", tags).GetBytesAsUnsignedInt32());
            Assert.NotNull(HOBOHeaderTag.FindTagInList("TAG_START_TYPE", tags));
            Assert.NotNull(HOBOHeaderTag.FindTagInList("TAG_STOP_TYPE", tags));
            Assert.Equal(new byte[] { 0x48, 0xFF, 0x42, 0xFF }, header.Take(4));
            Assert.InRange((int)HOBOHeaderTag.FindTagInList("TAG_END_OF_HEADER", tags).GetBytesAsUnsignedInt32(), header.Length - 12, header.Length - 1);
        }
    }
}
