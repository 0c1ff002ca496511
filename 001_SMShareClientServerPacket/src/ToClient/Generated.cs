/*
 * Defines the server-to-client response messages that protobuf-net serializes, one class per
 * request outcome. Each class implements IToClientPacketBase, puts ResultNumber at tag 1 and nests
 * a Results enum listing the codes that response can carry. Payload fields follow at tags 2 and
 * up. Lists and nested objects sit behind properties whose getters create an empty instance on
 * first read, so these members are never seen as null. A few classes add helpers:
 * UserGameDataResponse turns its slot lists into LinearDataStorage views, the two flowerpot
 * responses convert their FlowerpotData using the current local time, and the item-granting
 * responses implement IItemCollectionableResponse by passing their acquired items to
 * ItemCollectionableResponseUtil.Convert.
 */
namespace SM_Share.ClientServerPacket.ToClient {
  /// <summary>
  /// ProtoContract lets protobuf-net serialize the class, and each ProtoMember number is the wire
  /// tag for that member. Renaming a member leaves the encoded bytes unchanged, but renumbering or
  /// reusing a tag stops the other side from decoding the member correctly.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public class UserGameDataResponse : IToClientPacketBase {

    /// <summary>
    /// ResultNumber is an int rather than the Results type, so a code that this build's enum does
    /// not list still round-trips as its plain number.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public int ResultNumber { get; set; }

    /// <summary>
    /// Money through HeartExp are public fields, not properties, and protobuf-net reads and writes
    /// them directly. A field left at 0 reads back as 0 whether or not it was sent.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public int Money;
    [global::ProtoBuf.ProtoMemberAttribute(3)]
    public int Star;
    [global::ProtoBuf.ProtoMemberAttribute(4)]
    public int Level;
    [global::ProtoBuf.ProtoMemberAttribute(5)]
    public int Exp;
    [global::ProtoBuf.ProtoMemberAttribute(6)]
    public int Heart;
    [global::ProtoBuf.ProtoMemberAttribute(7)]
    public int HeartExp;

    /// <summary>
    /// This backing field has no ProtoMember attribute. The attribute is on the property instead,
    /// so serialization goes through the lazy getter and the setter.
    /// </summary>
    private SM_Share.ClientServerPacket.ShareFormat.SlotGroupList inventoryList;
    [global::ProtoBuf.ProtoMemberAttribute(8)]
    public SM_Share.ClientServerPacket.ShareFormat.SlotGroupList InventoryList {
      // The getter creates an empty SlotGroupList on first read, so GetInventory and the other
      // helpers can call into it without a null check. Assigning null only means the next read
      // creates a new empty list.
      get { return inventoryList ?? (inventoryList = new SM_Share.ClientServerPacket.ShareFormat.SlotGroupList()); }
      set { inventoryList = value; }
    }

    private SM_Share.ClientServerPacket.ShareFormat.SlotGroupList illustList;
    [global::ProtoBuf.ProtoMemberAttribute(9)]
    public SM_Share.ClientServerPacket.ShareFormat.SlotGroupList IllustList {
      get { return illustList ?? (illustList = new SM_Share.ClientServerPacket.ShareFormat.SlotGroupList()); }
      set { illustList = value; }
    }

    private SM_Share.ClientServerPacket.ShareFormat.SlotGroupList mandrakeNormalList;
    [global::ProtoBuf.ProtoMemberAttribute(10)]
    public SM_Share.ClientServerPacket.ShareFormat.SlotGroupList MandrakeNormalList {
      get { return mandrakeNormalList ?? (mandrakeNormalList = new SM_Share.ClientServerPacket.ShareFormat.SlotGroupList()); }
      set { mandrakeNormalList = value; }
    }

    /// <summary>
    /// MandrakeCompositeList is a plain list of BitGroupListRow rather than a SlotGroupList. That
    /// is why GetMandrakeComposite uses a static converter on BitGroupListRow instead of an
    /// instance method on the list.
    /// </summary>
    private global::System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.BitGroupListRow> mandrakeCompositeList;
    [global::ProtoBuf.ProtoMemberAttribute(11)]
    public global::System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.BitGroupListRow> MandrakeCompositeList {
      get { return mandrakeCompositeList ?? (mandrakeCompositeList = new global::System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.BitGroupListRow>()); }
      set { mandrakeCompositeList = value; }
    }

      /// <summary>
      /// The three count-based helpers read their list through the property, so a response decoded
      /// without that tag converts an empty SlotGroupList instead of failing on null. The string
      /// argument names the section for ToLinearDataStorageWithCount.
      /// </summary>
      public ShareUserGameDataFormat.LinearDataStorageWithCount GetMandrakeNormal() {
        return MandrakeNormalList.ToLinearDataStorageWithCount("MANDRAKE_NORMAL");
      }
      public ShareUserGameDataFormat.LinearDataStorageWithCount GetInventory() {
        return InventoryList.ToLinearDataStorageWithCount("INVENTORY");
      }
      public ShareUserGameDataFormat.LinearDataStorageWithCount GetIllust() {
        return IllustList.ToLinearDataStorageWithCount("ILLUST");
      }
      /// <summary>
      /// This helper differs from the count-based views: it builds a LinearDataStorageWithEnable
      /// through a static method on BitGroupListRow, passing the row list and a fixed 60 as the
      /// third argument. Changing that literal changes what the converter receives at every call
      /// site.
      /// </summary>
      public ShareUserGameDataFormat.LinearDataStorageWithEnable GetMandrakeComposite() {
        return SM_Share.ClientServerPacket.ShareFormat.BitGroupListRow.ToLinearDataStorageWithEnable("MANDRAKE_COMPOSITE", MandrakeCompositeList, 60);
      } 

    /// <summary>
    /// Results values are not in numeric order, and only the assigned numbers matter. Success = 0,
    /// UnkownFailed = 2, INVALID_INPUT_PARAMMETER = 202, NOT_SUPPORT_SHARE_LOGIC_VERSION = 205 and
    /// NotExistAccountFromUUID = 502 have the same numbers in every response class here, so code
    /// can test those five without knowing which response it holds.
    /// </summary>
    public enum Results : int {
      Success = 0,
      UnkownFailed = 2,
      NotExistAccountFromUUID = 502,
      INVALID_INPUT_PARAMMETER = 202,
      NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
      ACCOUNT_STATE_BLOCK = 305,
    }
  }
}
namespace SM_Share.ClientServerPacket.ToClient {
  [global::ProtoBuf.ProtoContractAttribute()]
  public class RegistAccountWithLinkBenderResponse : IToClientPacketBase {

    /// <summary>
    /// This response carries only ResultNumber; any data about the new link is not returned in this
    /// message.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public int ResultNumber { get; set; }

    /// <summary>
    /// Codes that appear in several enums in this file keep the same number in each, for example
    /// INVALID_REWARD_ITEM = 553 and NEED_SYNC_CURRENCY = 511. A new code should reuse the existing
    /// number for a name already in use rather than introduce a second one.
    /// </summary>
    public enum Results : int {
      Success = 0,
      UnkownFailed = 2,
      NotExistAccountFromUUID = 502,
      INVALID_INPUT_PARAMMETER = 202,
      NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
      ALREADY_EXIST_ACCOUNT_LINK = 302,
      ALREADY_REGISTED_ACCOUNT_LINK_BENDER_TYPE = 304,
      FAILED_CERTIFY_FACEBOOK = 1039,
      FAILED_CERTIFY_APPLE_GAME_CENTER_ACCOUNT = 1043,
      FAILED_CERTIFY_GOOGLE_PLAY_ACCOUNT = 1041,
      ALREADY_REGISTED_ACCOUNT_LINK_OF_REQUEST_ACCOUNT_LINK_ID = 309,
    }
  }
}
namespace SM_Share.ClientServerPacket.ToClient {
  [global::ProtoBuf.ProtoContractAttribute()]
  public class UnregistAccountWithLinkBenderResponse : IToClientPacketBase {

    /// <summary>
    /// Like the register response, this message holds nothing but the result code;
    /// NOT_REGISTED_ACCOUNT_LINK_BENDER = 303 is its only code beyond the shared five.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public int ResultNumber { get; set; }

    public enum Results : int {
      Success = 0,
      UnkownFailed = 2,
      NotExistAccountFromUUID = 502,
      INVALID_INPUT_PARAMMETER = 202,
      NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
      NOT_REGISTED_ACCOUNT_LINK_BENDER = 303,
    }
  }
}
namespace SM_Share.ClientServerPacket.ToClient {
  [global::ProtoBuf.ProtoContractAttribute()]
  public class AcquireCouponRewardResponse : IToClientPacketBase {

    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public int ResultNumber { get; set; }

    private global::System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> rewardItemList;
    /// <summary>
    /// RewardItemList is created lazily like the other collections. A failed coupon result can
    /// therefore still be serialized and read with an empty list rather than null.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public global::System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> RewardItemList {
      get { return rewardItemList ?? (rewardItemList = new global::System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData>()); }
      set { rewardItemList = value; }
    }

    /// <summary>
    /// The coupon codes run from 601 to 605 but are declared out of order, for example 605 before
    /// 604 and 603. Only the number assigned to each name matters.
    /// </summary>
    public enum Results : int {
      Success = 0,
      UnkownFailed = 2,
      NotExistAccountFromUUID = 502,
      INVALID_INPUT_PARAMMETER = 202,
      NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
      COUPON_INVALID = 601,
      COUPON_NOTEXIST_REWARD = 602,
      COUPON_ALREADY_USED = 605,
      COUPON_ALREADY_USED_SAME_EVENT = 604,
      COUPON_ALREADY_EXPIRED = 603,
      INVALID_REWARD_ITEM = 553,
    }
  }
}
namespace SM_Share.ClientServerPacket.ToClient {
  [global::ProtoBuf.ProtoContractAttribute()]
  public class AcquireCurrencyForItemResponse : IToClientPacketBase {

    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public int ResultNumber { get; set; }

    /// <summary>
    /// UseItemId and UseItemCount describe what was spent, and AcquireMoney and AcquireStar
    /// describe what was gained. The four are independent ints, and nothing in this class checks
    /// that they agree with each other.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public int UseItemId;
    [global::ProtoBuf.ProtoMemberAttribute(3)]
    public int UseItemCount;
    [global::ProtoBuf.ProtoMemberAttribute(4)]
    public int AcquireMoney;
    [global::ProtoBuf.ProtoMemberAttribute(5)]
    public int AcquireStar;

    public enum Results : int {
      Success = 0,
      UnkownFailed = 2,
      NotExistAccountFromUUID = 502,
      INVALID_INPUT_PARAMMETER = 202,
      NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
      INVALID_TABLE_KEY = 536,
      NEED_SYNC_INVENTORY = 515,
    }
  }
}
namespace SM_Share.ClientServerPacket.ToClient {
  [global::ProtoBuf.ProtoContractAttribute()]
  public class AcquireExploreRewardResponse : IToClientPacketBase {

    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public int ResultNumber { get; set; }

    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public int ExploreId;
    [global::ProtoBuf.ProtoMemberAttribute(3)]
    public int ExploredCount;
    [global::ProtoBuf.ProtoMemberAttribute(4)]
    public int AvataSlotNumber;
    [global::ProtoBuf.ProtoMemberAttribute(5)]
    public int AvataId;
    /// <summary>
    /// RewardItemType is a GlobalConsts enum sent as its integer value. Together with RewardItemId
    /// and RewardItemCount it describes a single reward, unlike the list-based responses further
    /// down.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6)]
    public GlobalConsts.ItemTypes RewardItemType;
    [global::ProtoBuf.ProtoMemberAttribute(7)]
    public int RewardItemId;
    [global::ProtoBuf.ProtoMemberAttribute(8)]
    public int RewardItemCount;

    public enum Results : int {
      Success = 0,
      UnkownFailed = 2,
      NotExistAccountFromUUID = 502,
      INVALID_INPUT_PARAMMETER = 202,
      NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
      NEED_SYNC_EXPLORE = 555,
      INVALID_REWARD_ITEM = 553,
      InvalidExplorationID = 546,
    }
  }
}
namespace SM_Share.ClientServerPacket.ToClient {
  [global::ProtoBuf.ProtoContractAttribute()]
  public class AcquireIllustByCurrencyResponse : IToClientPacketBase {

    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public int ResultNumber { get; set; }

    /// <summary>
    /// IllustAcquireCount is separate from UseStar and UseMoney, so a response can report both
    /// currencies spent for one illust acquisition.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public int IllustId;
    [global::ProtoBuf.ProtoMemberAttribute(3)]
    public int IllustAcquireCount;
    [global::ProtoBuf.ProtoMemberAttribute(4)]
    public int UseStar;
    [global::ProtoBuf.ProtoMemberAttribute(5)]
    public int UseMoney;

    public enum Results : int {
      Success = 0,
      UnkownFailed = 2,
      NotExistAccountFromUUID = 502,
      INVALID_INPUT_PARAMMETER = 202,
      NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
      NEED_SYNC_CURRENCY = 511,
      NEED_SYNC_ILLUST = 517,
    }
  }
}
namespace SM_Share.ClientServerPacket.ToClient {
  [global::ProtoBuf.ProtoContractAttribute()]
  public class AcquireInventoryItemChainForCurrencyResponse : IToClientPacketBase, IItemCollectionableResponse {

    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public int ResultNumber { get; set; }

    /// <summary>
    /// This chain variant reports only UseStar, while AcquireInventoryItemForCurrencyResponse
    /// reports both UseMoney and UseStar. As a result, AcquireItemList is at tag 3 here but at tag
    /// 4 in that class.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public int UseStar;

    private global::System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> acquireItemList;
    [global::ProtoBuf.ProtoMemberAttribute(3)]
    public global::System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> AcquireItemList {
      get { return acquireItemList ?? (acquireItemList = new global::System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData>()); }
      set { acquireItemList = value; }
    }

    /// <summary>
    /// 서버/클라이언트 모두 둘 다 필요하기해서 따로 구현
    /// </summary>
    public global::System.Collections.Generic.List<int> MakeCollectionableListFromAcquireItem() {
        // Passes the list through the lazy property, so a response decoded without tag 3 hands
        // Convert an empty list rather than null.
        return ItemCollectionableResponseUtil.Convert(AcquireItemList);
    } 

    public enum Results : int {
      Success = 0,
      UnkownFailed = 2,
      NotExistAccountFromUUID = 502,
      INVALID_INPUT_PARAMMETER = 202,
      NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
      NEED_SYNC_CURRENCY = 511,
      INVALID_REWARD_ITEM = 553,
    }
  }
}
namespace SM_Share.ClientServerPacket.ToClient {
  [global::ProtoBuf.ProtoContractAttribute()]
  public class AcquireInventoryItemForCurrencyResponse : IToClientPacketBase, IItemCollectionableResponse {

    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public int ResultNumber { get; set; }

    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public int UseMoney;
    [global::ProtoBuf.ProtoMemberAttribute(3)]
    public int UseStar;

    private global::System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> acquireItemList;
    [global::ProtoBuf.ProtoMemberAttribute(4)]
    public global::System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> AcquireItemList {
      get { return acquireItemList ?? (acquireItemList = new global::System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData>()); }
      set { acquireItemList = value; }
    }

    /// <summary>
    /// 서버/클라이언트 모두 둘 다 필요하기해서 따로 구현
    /// </summary>
    public global::System.Collections.Generic.List<int> MakeCollectionableListFromAcquireItem() {
        // Same conversion as the chain response, but it reads the list stored at tag 4 in this
        // class.
        return ItemCollectionableResponseUtil.Convert(AcquireItemList);
    } 

    public enum Results : int {
      Success = 0,
      UnkownFailed = 2,
      NotExistAccountFromUUID = 502,
      INVALID_INPUT_PARAMMETER = 202,
      NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
      NEED_SYNC_CURRENCY = 511,
      INVALID_REWARD_ITEM = 553,
    }
  }
}
namespace SM_Share.ClientServerPacket.ToClient {
  [global::ProtoBuf.ProtoContractAttribute()]
  public class AcquireInventoryItemForItemResponse : IToClientPacketBase, IItemCollectionableResponse {

    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public int ResultNumber { get; set; }

    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public int UseItemId;
    [global::ProtoBuf.ProtoMemberAttribute(3)]
    public int UseItemCount;

    private global::System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> acquireItemList;
    [global::ProtoBuf.ProtoMemberAttribute(4)]
    public global::System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> AcquireItemList {
      get { return acquireItemList ?? (acquireItemList = new global::System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData>()); }
      set { acquireItemList = value; }
    }

    /// <summary>
    /// 서버/클라이언트 모두 둘 다 필요하기해서 따로 구현
    /// </summary>
    public global::System.Collections.Generic.List<int> MakeCollectionableListFromAcquireItem() {
        // The spent item is reported separately in UseItemId and UseItemCount, and only
        // AcquireItemList reaches Convert.
        return ItemCollectionableResponseUtil.Convert(AcquireItemList);
    } 

    public enum Results : int {
      Success = 0,
      UnkownFailed = 2,
      NotExistAccountFromUUID = 502,
      INVALID_INPUT_PARAMMETER = 202,
      NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
      INVALID_TABLE_KEY = 536,
      NEED_SYNC_INVENTORY = 515,
      INVALID_REWARD_ITEM = 553,
    }
  }
}
namespace SM_Share.ClientServerPacket.ToClient {
  [global::ProtoBuf.ProtoContractAttribute()]
  public class AcquireLoginRewardResponse : IToClientPacketBase {

    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public int ResultNumber { get; set; }

    /// <summary>
    /// RewardLoginDay is a short, so its range is -32768 to 32767, while the reward id and count
    /// are full ints.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public short RewardLoginDay;
    [global::ProtoBuf.ProtoMemberAttribute(3)]
    public GlobalConsts.ItemTypes RewardItemType;
    [global::ProtoBuf.ProtoMemberAttribute(4)]
    public int RewardItemID;
    [global::ProtoBuf.ProtoMemberAttribute(5)]
    public int RewardItemCount;

    public enum Results : int {
      Success = 0,
      UnkownFailed = 2,
      NotExistAccountFromUUID = 502,
      INVALID_INPUT_PARAMMETER = 202,
      NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
      NEED_SYNC_LOGINREWARD_ITEM = 565,
      NEED_SYNC_LOGINREWARD_DAY = 566,
      INVALID_REWARD_ITEM = 553,
      NEED_SYNC = 510,
    }
  }
}
namespace SM_Share.ClientServerPacket.ToClient {
  [global::ProtoBuf.ProtoContractAttribute()]
  public class AcquireRandomTalkCollectionResponse : IToClientPacketBase {

    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public int ResultNumber { get; set; }

    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public int TalkCollectionId;
    [global::ProtoBuf.ProtoMemberAttribute(3)]
    public int UseMoney;
    [global::ProtoBuf.ProtoMemberAttribute(4)]
    public int UseStar;
    [global::ProtoBuf.ProtoMemberAttribute(5)]
    public int UseItemId;
    [global::ProtoBuf.ProtoMemberAttribute(6)]
    public int UseItemCount;
    /// <summary>
    /// IsEnabledTalkCollection defaults to false. A response that omits tag 7 therefore reads as
    /// not enabled.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(7)]
    public bool IsEnabledTalkCollection;

    public enum Results : int {
      Success = 0,
      UnkownFailed = 2,
      NotExistAccountFromUUID = 502,
      INVALID_INPUT_PARAMMETER = 202,
      NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
      NEED_SYNC_INVENTORY = 515,
      NEED_SYNC_CURRENCY = 511,
      INVALID_REWARD_ITEM = 553,
      INVALID_DECREASE_ITEM = 569,
    }
  }
}
namespace SM_Share.ClientServerPacket.ToClient {
  [global::ProtoBuf.ProtoContractAttribute()]
  public class AcquireRewardFromIntervalRegenResponse : IToClientPacketBase, IItemCollectionableResponse {

    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public int ResultNumber { get; set; }

    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public GlobalConsts.IntervalRegenTypes IntervalRegenType;
    /// <summary>
    /// Tag 4 is declared here, before AcquireItemList at tag 3. protobuf-net matches members by tag
    /// number, not by declaration order, so this layout is valid, and renumbering either tag to
    /// follow source order would break the wire format.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4)]
    public int UseIntervalRegenCount;

    private global::System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> acquireItemList;
    [global::ProtoBuf.ProtoMemberAttribute(3)]
    public global::System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> AcquireItemList {
      get { return acquireItemList ?? (acquireItemList = new global::System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData>()); }
      set { acquireItemList = value; }
    }

    /// <summary>
    /// 서버/클라이언트 모두 둘 다 필요하기해서 따로 구현
    /// </summary>
    public global::System.Collections.Generic.List<int> MakeCollectionableListFromAcquireItem() {
        return ItemCollectionableResponseUtil.Convert(AcquireItemList);
    } 

    public enum Results : int {
      Success = 0,
      UnkownFailed = 2,
      NotExistAccountFromUUID = 502,
      INVALID_INPUT_PARAMMETER = 202,
      NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
      INVALID_REWARD_ITEM = 553,
      INTERVAL_REGEN_DECREASE_FAILED = 662,
    }
  }
}
namespace SM_Share.ClientServerPacket.ToClient {
  [global::ProtoBuf.ProtoContractAttribute()]
  public class AcquireUnityAdsRewardResponse : IToClientPacketBase {

    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public int ResultNumber { get; set; }

    private SM_Share.ClientServerPacket.ShareFormat.FlowerpotData flowerpot;
    /// <summary>
    /// Flowerpot is created lazily, so ToShareUserDataFormat can call into it even when tag 2 was
    /// not received.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public SM_Share.ClientServerPacket.ShareFormat.FlowerpotData Flowerpot {
      get { return flowerpot ?? (flowerpot = new SM_Share.ClientServerPacket.ShareFormat.FlowerpotData()); }
      set { flowerpot = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3)]
    public int PlayCount;
    [global::ProtoBuf.ProtoMemberAttribute(4)]
    public int LeftPlayCount;
    /// <summary>
    /// PlayCountResetLeftTime and CooldownExpireLeftTime are TimeSpan durations rather than
    /// DateTime points in time. PlayCount, LeftPlayCount and TotalPlayCount are separate counters
    /// with no relation between them enforced here.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5)]
    public global::System.TimeSpan PlayCountResetLeftTime;
    [global::ProtoBuf.ProtoMemberAttribute(6)]
    public global::System.TimeSpan CooldownExpireLeftTime;
    [global::ProtoBuf.ProtoMemberAttribute(7)]
    public int TotalPlayCount;

      public ShareUserGameDataFormat.UserFlowerpotData ToShareUserDataFormat() {
        // DateTime.Now is read once and passed into FlowerpotData.ToShareUserDataFormat, so the
        // whole conversion uses one local-clock value. Two calls made at different moments pass
        // different times.
        global::System.DateTime currentTime = global::System.DateTime.Now;
        return this.Flowerpot.ToShareUserDataFormat(currentTime);
      } 

    public enum Results : int {
      Success = 0,
      UnkownFailed = 2,
      NotExistAccountFromUUID = 502,
      INVALID_INPUT_PARAMMETER = 202,
      NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
      UNITY_ADS_NOT_EXPIRE_COOLDOWN = 641,
      UNITY_ADS_NOT_ENOUGH_DAILY_PLAY_COUNT = 642,
      NEED_SYNC_UNITY_ADS = 643,
      NEED_SYNC = 510,
      NEED_SNYC_FLOWERS = 512,
    }
  }
}
namespace SM_Share.ClientServerPacket.ToClient {
  [global::ProtoBuf.ProtoContractAttribute()]
  public class BuyBadgeResponse : IToClientPacketBase {

    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public int ResultNumber { get; set; }

    /// <summary>
    /// BadgeId is a short here and in ChangeBadgeResponse, so both messages share the same id
    /// range.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public short BadgeId;
    [global::ProtoBuf.ProtoMemberAttribute(3)]
    public int UseStar;
    [global::ProtoBuf.ProtoMemberAttribute(4)]
    public int UseMoney;

    public enum Results : int {
      Success = 0,
      UnkownFailed = 2,
      NotExistAccountFromUUID = 502,
      INVALID_INPUT_PARAMMETER = 202,
      NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
      BADGE_NOT_ENOUGH_MONEY = 644,
      BADGE_ALREADY_EXIST = 645,
    }
  }
}
namespace SM_Share.ClientServerPacket.ToClient {
  [global::ProtoBuf.ProtoContractAttribute()]
  public class BuyMarketProductResponse : IToClientPacketBase, IItemCollectionableResponse {

    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public int ResultNumber { get; set; }

    private ShopMarketProductInfo buyMarketProduct;
    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public ShopMarketProductInfo BuyMarketProduct {
      get { return buyMarketProduct ?? (buyMarketProduct = new ShopMarketProductInfo()); }
      set { buyMarketProduct = value; }
    }

    /// <summary>
    /// 서버/클라이언트 모두 둘 다 필요하기해서 따로 구현
    /// </summary>
    public global::System.Collections.Generic.List<int> MakeCollectionableListFromAcquireItem() {
        // The as cast gives the argument the static type IShopProductInfo, and that static type
        // decides which Convert signature the call binds to; the item-list responses above pass a
        // list instead. The lazy getter means the product object passed in is never null.
        return ItemCollectionableResponseUtil.Convert(this.BuyMarketProduct as IShopProductInfo);
    } 

    public enum Results : int {
      Success = 0,
      UnkownFailed = 2,
      NotExistAccountFromUUID = 502,
      INVALID_INPUT_PARAMMETER = 202,
      NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
      SHOP_INVALID_PRODUCT_ID = 651,
      SHOP_ALREADY_BUY_PRODUCT = 652,
      INVALID_REWARD_ITEM = 553,
      /// <summary>
      /// The duplicate-order code appears only in the market response. The normal-product response
      /// has NEED_SYNC_CURRENCY and SHOP_INVALID_SYNC_PRODUCT_INFO instead.
      /// </summary>
      SHOP_MARKET_RECEIPT_DUPLICATE_ORDER_ID = 653,
    }
  }
}
namespace SM_Share.ClientServerPacket.ToClient {
  [global::ProtoBuf.ProtoContractAttribute()]
  public class BuyNormalProductResponse : IToClientPacketBase, IItemCollectionableResponse {

    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public int ResultNumber { get; set; }

    private ShopNormalProductInfo buyNormalProduct;
    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public ShopNormalProductInfo BuyNormalProduct {
      get { return buyNormalProduct ?? (buyNormalProduct = new ShopNormalProductInfo()); }
      set { buyNormalProduct = value; }
    }

    /// <summary>
    /// 서버/클라이언트 모두 둘 다 필요하기해서 따로 구현
    /// </summary>
    public global::System.Collections.Generic.List<int> MakeCollectionableListFromAcquireItem() {
        // Same pattern as the market response: the product object, cast to IShopProductInfo, is
        // what Convert receives.
        return ItemCollectionableResponseUtil.Convert(this.BuyNormalProduct as IShopProductInfo);
    } 

    public enum Results : int {
      Success = 0,
      UnkownFailed = 2,
      NotExistAccountFromUUID = 502,
      INVALID_INPUT_PARAMMETER = 202,
      NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
      NEED_SYNC_CURRENCY = 511,
      SHOP_INVALID_PRODUCT_ID = 651,
      SHOP_ALREADY_BUY_PRODUCT = 652,
      INVALID_REWARD_ITEM = 553,
      SHOP_INVALID_SYNC_PRODUCT_INFO = 657,
    }
  }
}
namespace SM_Share.ClientServerPacket.ToClient {
  [global::ProtoBuf.ProtoContractAttribute()]
  public class CancelExploreResponse : IToClientPacketBase {

    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public int ResultNumber { get; set; }

    /// <summary>
    /// ExploreId is the only payload, so the client learns which exploration the result refers to.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public int ExploreId;

    public enum Results : int {
      Success = 0,
      UnkownFailed = 2,
      NotExistAccountFromUUID = 502,
      INVALID_INPUT_PARAMMETER = 202,
      NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
      NotExistRunningExpore = 548,
    }
  }
}
namespace SM_Share.ClientServerPacket.ToClient {
  [global::ProtoBuf.ProtoContractAttribute()]
  public class CancelFlowerSeedResponse : IToClientPacketBase {

    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public int ResultNumber { get; set; }

    private SM_Share.ClientServerPacket.ShareFormat.FlowerpotData flowerpot;
    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public SM_Share.ClientServerPacket.ShareFormat.FlowerpotData Flowerpot {
      get { return flowerpot ?? (flowerpot = new SM_Share.ClientServerPacket.ShareFormat.FlowerpotData()); }
      set { flowerpot = value; }
    }
      /// <summary>
      /// Same conversion as in AcquireUnityAdsRewardResponse: the local time is read once here and
      /// handed to the FlowerpotData conversion.
      /// </summary>
      public ShareUserGameDataFormat.UserFlowerpotData ToShareUserDataFormat() {
        global::System.DateTime currentTime = global::System.DateTime.Now;
        return this.Flowerpot.ToShareUserDataFormat(currentTime);
      } 

    public enum Results : int {
      Success = 0,
      UnkownFailed = 2,
      NotExistAccountFromUUID = 502,
      INVALID_INPUT_PARAMMETER = 202,
      NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
      NEED_SNYC_FLOWERS = 512,
      InvalidExplorationID = 546,
    }
  }
}
namespace SM_Share.ClientServerPacket.ToClient {
  [global::ProtoBuf.ProtoContractAttribute()]
  public class ChangeAvataResponse : IToClientPacketBase {

    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public int ResultNumber { get; set; }

    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public int AvataId;
    [global::ProtoBuf.ProtoMemberAttribute(3)]
    public int AvataIllustId;
    [global::ProtoBuf.ProtoMemberAttribute(4)]
    public int UseMoney;
    [global::ProtoBuf.ProtoMemberAttribute(5)]
    public int UseStar;

    public enum Results : int {
      Success = 0,
      UnkownFailed = 2,
      NotExistAccountFromUUID = 502,
      INVALID_INPUT_PARAMMETER = 202,
      NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
      NEED_SYNC_CURRENCY = 511,
      NEED_SYNC_USER_PUBLIC_DATA = 572,
    }
  }
}
namespace SM_Share.ClientServerPacket.ToClient {
  [global::ProtoBuf.ProtoContractAttribute()]
  public class ChangeBadgeResponse : IToClientPacketBase {

    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public int ResultNumber { get; set; }

    /// <summary>
    /// BadgeSlotNumber is a GlobalConsts enum sent as its integer value, and it is paired with the
    /// short BadgeId placed in that slot.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public GlobalConsts.BadgeSlotNumber BadgeSlotNumber;
    [global::ProtoBuf.ProtoMemberAttribute(3)]
    public short BadgeId;

    public enum Results : int {
      Success = 0,
      UnkownFailed = 2,
      NotExistAccountFromUUID = 502,
      INVALID_INPUT_PARAMMETER = 202,
      NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
      BADGE_NOT_EXIST = 646,
      BADGE_INVALID = 647,
      BADGE_ALREADY_SETTING = 648,
    }
  }
}
namespace SM_Share.ClientServerPacket.ToClient {
  [global::ProtoBuf.ProtoContractAttribute()]
  public class ChangeCommentResponse : IToClientPacketBase {

    /// <summary>
    /// Only the five shared codes are defined here, so a comment change has no failure case of its
    /// own.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public int ResultNumber { get; set; }

    public enum Results : int {
      Success = 0,
      UnkownFailed = 2,
      NotExistAccountFromUUID = 502,
      INVALID_INPUT_PARAMMETER = 202,
      NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
    }
  }
}
namespace SM_Share.ClientServerPacket.ToClient {
  [global::ProtoBuf.ProtoContractAttribute()]
  public class ChangeNickResponse : IToClientPacketBase {

    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public int ResultNumber { get; set; }

    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public int UseStar;
    /// <summary>
    /// Nick is a reference type with no lazy getter, so it stays null after decoding if tag 3 was
    /// absent. This differs from the list properties elsewhere in this file.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3)]
    public string Nick;

    public enum Results : int {
      Success = 0,
      UnkownFailed = 2,
      NotExistAccountFromUUID = 502,
      INVALID_INPUT_PARAMMETER = 202,
      NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
      SAME_NICK = 532,
      NEED_SYNC_CURRENCY = 511,
      DUPLICATED_NICK_NAME = 545,
      INVALID_NICK_NAME = 307,
    }
  }
}
namespace SM_Share.ClientServerPacket.ToClient {
  [global::ProtoBuf.ProtoContractAttribute()]
  public class ChangeServiceAgreeTermResponse : IToClientPacketBase {

    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public int ResultNumber { get; set; }

    /// <summary>
    /// AgreeTermVersion is a plain int; a response without tag 2 reads as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public int AgreeTermVersion;

    public enum Results : int {
      Success = 0,
      UnkownFailed = 2,
      NotExistAccountFromUUID = 502,
      INVALID_INPUT_PARAMMETER = 202,
      NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
    }
  }
}
namespace SM_Share.ClientServerPacket.ToClient {
  [global::ProtoBuf.ProtoContractAttribute()]
  public class ChangeTownResponse : IToClientPacketBase {

    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public int ResultNumber { get; set; }

    /// <summary>
    /// The wire format depends only on tags 2 to 4. Renaming these fields changes nothing in the
    /// encoded message but breaks any code that refers to them by name.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public int TownForegoundId;
    [global::ProtoBuf.ProtoMemberAttribute(3)]
    public int TownBackgoundId;
    [global::ProtoBuf.ProtoMemberAttribute(4)]
    public int TownTileId;

    public enum Results : int {
      Success = 0,
      UnkownFailed = 2,
      NotExistAccountFromUUID = 502,
      INVALID_INPUT_PARAMMETER = 202,
      NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
    }
  }
}
