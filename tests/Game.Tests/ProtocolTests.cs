/*
 * Serializes a HeroList_Response holding two heroes with SerializerFunc.Serialize, reads it back
 * with the Deserialize extension, and checks that the list order and the set fields survive the
 * round trip.
 */
using Cmd;
using ProtoBuf;
using Xunit;

public class ProtocolTests
{
    [Fact]
    public void HeroListReplyGoesThroughTheSerializerAndBack()
    {
        HeroList_Response sent = new HeroList_Response();
        sent.list.Add(new Hero_Response { uid = 7, herotid = 1001, herolv = 12, tid_1 = 5, lev_1 = 2, quality = 3 });
        sent.list.Add(new Hero_Response { uid = 7, herotid = 1002, herolv = 1, qualexp = 40 });

        // The buffer starts as null and goes in by ref, so the test relies on Serialize assigning
        // it.
        byte[] data = null;
        SerializerFunc.Serialize(ref data, sent);
        HeroList_Response got = data.Deserialize<HeroList_Response>();

        // Checking list[0] and list[1] separately confirms that entries keep their order.
        Assert.Equal(2, got.list.Count);
        Assert.Equal(1001, got.list[0].herotid);
        Assert.Equal(12, got.list[0].herolv);
        Assert.Equal(5, got.list[0].tid_1);
        Assert.Equal(2, got.list[0].lev_1);
        Assert.Equal(3, got.list[0].quality);
        Assert.Equal(1002, got.list[1].herotid);
        Assert.Equal(40, got.list[1].qualexp);
    }
}
