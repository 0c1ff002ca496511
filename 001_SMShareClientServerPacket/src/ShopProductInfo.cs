/*
 * Describes the two kinds of shop product behind IShopProductInfo as protobuf contracts, where
 * each ProtoMember tag fixes a field's wire number. The market kind inserts its own fields at tags
 * 4 to 7, so every later field sits four tags higher than in the normal kind, and one layout
 * cannot be read as the other. IsMarketProduct is a constant in each class, so code that holds
 * only the interface can tell the two apart. The left-second properties carry no ProtoMember, so
 * they are computed from the serialized TimeSpans and never sent.
 */
using System;
using ProtoBuf;
using OwlLibForUnity.Types;

/// <summary>
/// A product sold for game currency. Tags follow the response serializer's Write/Read.
/// </summary>
[ProtoContract]
public class ShopNormalProductInfo : IShopProductInfo
{
    [ProtoMember(1)] public int ShopProductId { get; set; }
    [ProtoMember(2)] public bool IsUnlimitedBuy { get; set; }
    [ProtoMember(3)] public bool IsEnable { get; set; }
    [ProtoMember(4)] public GlobalConsts.CurrencyTypes ShopCostType { get; set; }
    [ProtoMember(5)] public int ShopCostAmount { get; set; }
    [ProtoMember(6)] public short RewardItemType_1 { get; set; }
    [ProtoMember(7)] public int RewardItemId_1 { get; set; }
    [ProtoMember(8)] public int RewardItemCount_1 { get; set; }
    [ProtoMember(9)] public short RewardItemType_2 { get; set; }
    [ProtoMember(10)] public int RewardItemId_2 { get; set; }
    [ProtoMember(11)] public int RewardItemCount_2 { get; set; }
    [ProtoMember(12)] public short RewardItemType_3 { get; set; }
    [ProtoMember(13)] public int RewardItemId_3 { get; set; }
    [ProtoMember(14)] public int RewardItemCount_3 { get; set; }
    [ProtoMember(15)] public string DisplayTitle { get; set; }
    [ProtoMember(16)] public string DisplayDescription { get; set; }
    [ProtoMember(17)] public string DisplayIcon { get; set; }
    [ProtoMember(18)] public int DisplayDc { get; set; }
    [ProtoMember(19)] public int DisplayCategory { get; set; }
    /// <summary>
    /// Tags 20 and 21 are the only TimeSpans in this class, and the two second properties below are
    /// derived from them.
    /// </summary>
    [ProtoMember(20)] public TimeSpan StartEnableLeftTime { get; set; }
    [ProtoMember(21)] public TimeSpan ExpireEnableLeftTime { get; set; }

    public bool IsMarketProduct { get { return false; } }
    /// <summary>
    /// TotalSeconds is a double, so it goes through RoundDown.DoubleToInt32 to give the int that
    /// callers get; the TimeSpan is still the value on the wire.
    /// </summary>
    public int StartEnableLeftSecond { get { return RoundDown.DoubleToInt32(StartEnableLeftTime.TotalSeconds); } }
    public int ExpireEnableLeftSecond { get { return RoundDown.DoubleToInt32(ExpireEnableLeftTime.TotalSeconds); } }
}

/// <summary>
/// A product sold through the app market: the normal product's fields with the market price
/// inserted at tags 4-7.
/// </summary>
[ProtoContract]
public class ShopMarketProductInfo : IShopProductInfo
{
    [ProtoMember(1)] public int ShopProductId { get; set; }
    [ProtoMember(2)] public bool IsUnlimitedBuy { get; set; }
    [ProtoMember(3)] public bool IsEnable { get; set; }
    /// <summary>
    /// Tags 4 to 7 exist only here. ShopCostType and every field after it is four tags higher than
    /// in ShopNormalProductInfo: for example, DisplayTitle is tag 19 here and tag 15 there.
    /// </summary>
    [ProtoMember(4)] public bool IsMarketEnable { get; set; }
    [ProtoMember(5)] public string MarketCostCountryLabel { get; set; }
    /// <summary>
    /// The market price is a double, while ShopCostAmount at tag 9 stays an int as in the normal
    /// product.
    /// </summary>
    [ProtoMember(6)] public double MarketCostAmount { get; set; }
    [ProtoMember(7)] public string MarketIapId { get; set; }
    [ProtoMember(8)] public GlobalConsts.CurrencyTypes ShopCostType { get; set; }
    [ProtoMember(9)] public int ShopCostAmount { get; set; }
    [ProtoMember(10)] public short RewardItemType_1 { get; set; }
    [ProtoMember(11)] public int RewardItemId_1 { get; set; }
    [ProtoMember(12)] public int RewardItemCount_1 { get; set; }
    [ProtoMember(13)] public short RewardItemType_2 { get; set; }
    [ProtoMember(14)] public int RewardItemId_2 { get; set; }
    [ProtoMember(15)] public int RewardItemCount_2 { get; set; }
    [ProtoMember(16)] public short RewardItemType_3 { get; set; }
    [ProtoMember(17)] public int RewardItemId_3 { get; set; }
    [ProtoMember(18)] public int RewardItemCount_3 { get; set; }
    [ProtoMember(19)] public string DisplayTitle { get; set; }
    [ProtoMember(20)] public string DisplayDescription { get; set; }
    [ProtoMember(21)] public string DisplayIcon { get; set; }
    [ProtoMember(22)] public int DisplayDc { get; set; }
    [ProtoMember(23)] public int DisplayCategory { get; set; }
    [ProtoMember(24)] public TimeSpan StartEnableLeftTime { get; set; }
    [ProtoMember(25)] public TimeSpan ExpireEnableLeftTime { get; set; }

    /// <summary>
    /// Always true here and always false in ShopNormalProductInfo, so the value depends only on the
    /// concrete class.
    /// </summary>
    public bool IsMarketProduct { get { return true; } }
    public int StartEnableLeftSecond { get { return RoundDown.DoubleToInt32(StartEnableLeftTime.TotalSeconds); } }
    public int ExpireEnableLeftSecond { get { return RoundDown.DoubleToInt32(ExpireEnableLeftTime.TotalSeconds); } }
}
