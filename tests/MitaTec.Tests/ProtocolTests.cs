using System.IO;
using SyleDor;
using Xunit;

namespace MitaTec.Tests
{
    public class ProtocolTests
    {
        [Fact]
        public void MessageKeepsItsFieldsOverTheWire()
        {
            var sent = new Msg_CLC_CollectChapterAward { Chapter = 3, OrderId = 7, Result = 1 };
            var stream = new MemoryStream();
            ProtoBuf.Serializer.Serialize(stream, sent);
            stream.Position = 0;
            var read = ProtoBuf.Serializer.Deserialize<Msg_CLC_CollectChapterAward>(stream);
            Assert.Equal(3, read.Chapter);
            Assert.Equal(7, read.OrderId);
            Assert.Equal(0, read.AwardSign);
            Assert.Equal(1, read.Result);
        }
    }
}
