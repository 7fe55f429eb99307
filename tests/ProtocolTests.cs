/*
 * Checks that the hotfix message classes write standard protobuf, read it back unchanged and work
 * with MessagePool: once an instance is recycled, the next parse of that type returns the same
 * object with its old fields cleared. It also feeds hand-made bytes holding unpacked repeated ints
 * and an unknown field, and round-trips a nested item message. AssertSame compares a parsed
 * Actor_GetRank with the built one field by field.
 */
using System;
using ETHotfix;
using Google.Protobuf;
using Xunit;

public class ProtocolTests
{
    [Fact]
    public void MessagesMatchProtobufAndRoundTripThroughThePool()
    {
        // Standard protobuf: field 1 varint 5, field 3 varint 300.
        Assert.Equal(new byte[] { 0x08, 0x05, 0x18, 0xAC, 0x02 }, new BossData { BossId = 5, MaxHp = 300 }.ToByteArray());

        // An ActorId of 1L << 40 needs more than 32 bits, so the 64-bit path is exercised.
        var rank = new Actor_GetRank { SelfName = "机长", SelfGoldIndex = 2, RpcId = 7, Error = 300101, Message = "金币不足", ActorId = 1L << 40 };
        rank.Gold.Add(new RankData { Index = 1, UserName = "a", CurrencyType = 1, CurrencyAmount = 123456789012 });
        rank.Gold.Add(new RankData { Index = 2, Photo = "http://127.0.0.1/p.png", Damage = -1 });
        rank.BossDataList.Add(new BossData { BossId = 1000, RunTime = "2024-01-01 00:00:00", KillerData = new RankData { UserName = "k" } });
        rank.SelfBossIndex.AddRange(new[] { 1, 0, 300 });
        byte[] bytes = rank.ToByteArray();
        Assert.Equal(rank.CalculateSize(), bytes.Length);
        // Two-byte tags of fields 90-93 and the packed repeated int (field 11, one length prefix).
        Assert.Contains("D0-05-07-D8-05", BitConverter.ToString(bytes));
        // Tag 0x5A is field 11 with wire type 2 (11 × 8 + 2 = 90), then length 4, then 1, 0 and
        // 300 written as AC 02.
        Assert.Contains("5A-04-01-00-AC-02", BitConverter.ToString(bytes));

        Actor_GetRank back = Actor_GetRank.Parser.ParseFrom(bytes);
        AssertSame(rank, back);
        Assert.Equal(bytes, back.ToByteArray());

        // A recycled instance comes back from the pool and is cleared before it is filled again.
        MessagePool.Instance.Recycle(back);
        var other = new Actor_GetRank { SelfPhoto = "x" };
        other.Boss.Add(new RankData { Index = 3 });
        // This parse takes the recycled object from the pool instead of allocating a new one.
        Actor_GetRank reused = Actor_GetRank.Parser.ParseFrom(other.ToByteArray());
        Assert.Same(back, reused);
        Assert.Empty(reused.Gold);
        Assert.Empty(reused.SelfBossIndex);
        Assert.Equal("", reused.SelfName);
        Assert.Equal(0, reused.RpcId);
        Assert.Equal(3, reused.Boss[0].Index);
        MessagePool.Instance.Recycle(reused);
        // After a second recycle, the original bytes must fully refill the reused object.
        AssertSame(rank, Actor_GetRank.Parser.ParseFrom(bytes));

        // Unpacked repeated ints are read too, and unknown fields are skipped.
        var unpacked = Actor_GetRank.Parser.ParseFrom(new byte[] { 0x58, 0x04, 0x7A, 0x01, 0x41, 0x58, 0x05 });
        Assert.Equal(new[] { 4, 5 }, unpacked.SelfBossIndex);

        var exchange = new Actor_ExchangeItem { ExchangeId = 101, ExchangeNum = 2, ItemInfo = new ItemInfo { ItemId = 4, Num = 20, Name = "红包" } };
        var back2 = Actor_ExchangeItem.Parser.ParseFrom(exchange.ToByteArray());
        Assert.Equal((101L, 2, 4L, 20L, "红包"), (back2.ExchangeId, back2.ExchangeNum, back2.ItemInfo.ItemId, back2.ItemInfo.Num, back2.ItemInfo.Name));
    }

    private static void AssertSame(Actor_GetRank expected, Actor_GetRank actual)
    {
        Assert.Equal((expected.SelfName, expected.SelfGoldIndex, expected.RpcId, expected.Error, expected.Message, expected.ActorId),
            (actual.SelfName, actual.SelfGoldIndex, actual.RpcId, actual.Error, actual.Message, actual.ActorId));
        Assert.Equal(2, actual.Gold.Count);
        Assert.Equal((1, "a", 1, 123456789012L), (actual.Gold[0].Index, actual.Gold[0].UserName, actual.Gold[0].CurrencyType, actual.Gold[0].CurrencyAmount));
        Assert.Equal(("http://127.0.0.1/p.png", -1L), (actual.Gold[1].Photo, actual.Gold[1].Damage));
        Assert.Equal((1000, "2024-01-01 00:00:00", "k"), (actual.BossDataList[0].BossId, actual.BossDataList[0].RunTime, actual.BossDataList[0].KillerData.UserName));
        Assert.Null(actual.BossDataList[0].LuckyData);
        Assert.Equal(new[] { 1, 0, 300 }, actual.SelfBossIndex);
    }
}
