public sealed partial class SMClientPacketDataSerializerResponse : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Hands a protobuf-net read request to the typed Read overload for one type in this model.
    /// protobuf-net passes three things: the integer key it gave the type, the existing instance to
    /// fill (null when there is none), and the reader positioned at that type's data. Whatever Read
    /// produces comes back boxed as object. That object becomes the deserialized value.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source) {
        // There is one case for each key from 0 to 152, with no gaps. Keys are positional, so each
        // number must keep pointing at the same type everywhere the model turns a type into a key.
        // Otherwise incoming data is read as the wrong shape. To add a type without renumbering,
        // append it as key 153. Inserting it in the middle shifts every later case by one.
        switch (key) {
            // Keys 0 to 116 are the server-to-client response messages. For these class types a
            // null value casts cleanly, so null reaches Read as null. A non-null value of some
            // other type makes the cast throw InvalidCastException before anything is read from
            // source. Example: key 3 with a GetServerTimeResponse instance calls the
            // GetServerTimeResponse overload of Read with that same instance.
            case 0: return Read((SM_Share.ClientServerPacket.ToClient.CheckAccountLinkWithBenderResponse)value, source);
            case 1: return Read((SM_Share.ClientServerPacket.ToClient.LoginAccountWithLinkBenderResponse)value, source);
            case 2: return Read((SM_Share.ClientServerPacket.ToClient.CreateAccountResponse)value, source);
            case 3: return Read((SM_Share.ClientServerPacket.ToClient.GetServerTimeResponse)value, source);
            case 4: return Read((SM_Share.ClientServerPacket.ToClient.GetNormalProductListResponse)value, source);
            case 5: return Read((SM_Share.ClientServerPacket.ToClient.GetMarketProductListResponse)value, source);
            case 6: return Read((SM_Share.ClientServerPacket.ToClient.CheckExistNickResponse)value, source);
            case 7: return Read((SM_Share.ClientServerPacket.ToClient.LoginResponse)value, source);
            case 8: return Read((SM_Share.ClientServerPacket.ToClient.RegistAccountWithLinkBenderResponse)value, source);
            case 9: return Read((SM_Share.ClientServerPacket.ToClient.UnregistAccountWithLinkBenderResponse)value, source);
            case 10: return Read((SM_Share.ClientServerPacket.ToClient.AcquireCouponRewardResponse)value, source);
            case 11: return Read((SM_Share.ClientServerPacket.ToClient.AcquireCurrencyForItemResponse)value, source);
            case 12: return Read((SM_Share.ClientServerPacket.ToClient.AcquireExploreRewardResponse)value, source);
            case 13: return Read((SM_Share.ClientServerPacket.ToClient.AcquireIllustByCurrencyResponse)value, source);
            case 14: return Read((SM_Share.ClientServerPacket.ToClient.AcquireInventoryItemForCurrencyResponse)value, source);
            case 15: return Read((SM_Share.ClientServerPacket.ToClient.AcquireInventoryItemForItemResponse)value, source);
            case 16: return Read((SM_Share.ClientServerPacket.ToClient.AcquireLoginRewardResponse)value, source);
            case 17: return Read((SM_Share.ClientServerPacket.ToClient.AcquireRandomTalkCollectionResponse)value, source);
            case 18: return Read((SM_Share.ClientServerPacket.ToClient.AcquireRewardFromIntervalRegenResponse)value, source);
            case 19: return Read((SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse)value, source);
            case 20: return Read((SM_Share.ClientServerPacket.ToClient.BuyBadgeResponse)value, source);
            case 21: return Read((SM_Share.ClientServerPacket.ToClient.BuyMarketProductResponse)value, source);
            case 22: return Read((SM_Share.ClientServerPacket.ToClient.BuyNormalProductResponse)value, source);
            case 23: return Read((SM_Share.ClientServerPacket.ToClient.CancelExploreResponse)value, source);
            case 24: return Read((SM_Share.ClientServerPacket.ToClient.CancelFlowerSeedResponse)value, source);
            case 25: return Read((SM_Share.ClientServerPacket.ToClient.ChangeAvataResponse)value, source);
            case 26: return Read((SM_Share.ClientServerPacket.ToClient.ChangeBadgeResponse)value, source);
            case 27: return Read((SM_Share.ClientServerPacket.ToClient.ChangeCommentResponse)value, source);
            case 28: return Read((SM_Share.ClientServerPacket.ToClient.ChangeNickResponse)value, source);
            case 29: return Read((SM_Share.ClientServerPacket.ToClient.ChangeServiceAgreeTermResponse)value, source);
            case 30: return Read((SM_Share.ClientServerPacket.ToClient.ChangeTownResponse)value, source);
            case 31: return Read((SM_Share.ClientServerPacket.ToClient.ChangeTownAvataResponse)value, source);
            case 32: return Read((SM_Share.ClientServerPacket.ToClient.CheckUsedPaymentResponse)value, source);
            case 33: return Read((SM_Share.ClientServerPacket.ToClient.CompleteCollectQuestResponse)value, source);
            case 34: return Read((SM_Share.ClientServerPacket.ToClient.CompleteExploreResponse)value, source);
            case 35: return Read((SM_Share.ClientServerPacket.ToClient.CompleteTreasureHuntResponse)value, source);
            case 36: return Read((SM_Share.ClientServerPacket.ToClient.CompositeMandrakeResponse)value, source);
            case 37: return Read((SM_Share.ClientServerPacket.ToClient.ConfirmFriendResponse)value, source);
            case 38: return Read((SM_Share.ClientServerPacket.ToClient.DecreaseExploreLeftTimeResponse)value, source);
            case 39: return Read((SM_Share.ClientServerPacket.ToClient.DeleteAccountResponse)value, source);
            case 40: return Read((SM_Share.ClientServerPacket.ToClient.ReduceFlowerTimeFromInventoryItemResponse)value, source);
            // The other response cases follow the same pattern. Only the cast type changes, and
            // the cast type alone picks the Read overload. A case whose cast names the wrong type
            // still compiles if that overload exists, but the data is then read into the wrong
            // message.
            case 41: return Read((SM_Share.ClientServerPacket.ToClient.UserGameDataResponse)value, source);
            case 42: return Read((SM_Share.ClientServerPacket.ToClient.GetAccountLinkListResponse)value, source);
            case 43: return Read((SM_Share.ClientServerPacket.ToClient.GetBadgeInventoryListResponse)value, source);
            case 44: return Read((SM_Share.ClientServerPacket.ToClient.GetCharacterStatusResponse)value, source);
            case 45: return Read((SM_Share.ClientServerPacket.ToClient.GetCollectQuestCompleteStateResponse)value, source);
            case 46: return Read((SM_Share.ClientServerPacket.ToClient.GetCollectQuestCompleteStateListResponse)value, source);
            case 47: return Read((SM_Share.ClientServerPacket.ToClient.GetCurrencyResponse)value, source);
            case 48: return Read((SM_Share.ClientServerPacket.ToClient.GetEnableEventListResponse)value, source);
            case 49: return Read((SM_Share.ClientServerPacket.ToClient.GetEnableEventStateResponse)value, source);
            case 50: return Read((SM_Share.ClientServerPacket.ToClient.GetExploreCompleteListResponse)value, source);
            case 51: return Read((SM_Share.ClientServerPacket.ToClient.GetFlowerpotListResponse)value, source);
            case 52: return Read((SM_Share.ClientServerPacket.ToClient.GetFlowerpotValueResponse)value, source);
            case 53: return Read((SM_Share.ClientServerPacket.ToClient.GetFriendUserListResponse)value, source);
            case 54: return Read((SM_Share.ClientServerPacket.ToClient.GetIntervalRegenStateResponse)value, source);
            case 55: return Read((SM_Share.ClientServerPacket.ToClient.GetInventoryValueResponse)value, source);
            case 56: return Read((SM_Share.ClientServerPacket.ToClient.GetLimitSystemDataListResponse)value, source);
            case 57: return Read((SM_Share.ClientServerPacket.ToClient.GetLoginRewardInfoListResponse)value, source);
            case 58: return Read((SM_Share.ClientServerPacket.ToClient.GetLoginRewardStatusResponse)value, source);
            case 59: return Read((SM_Share.ClientServerPacket.ToClient.GetMailStatusResponse)value, source);
            case 60: return Read((SM_Share.ClientServerPacket.ToClient.GetMailListWithPageResponse)value, source);
            case 61: return Read((SM_Share.ClientServerPacket.ToClient.GetMeteorListResponse)value, source);
            case 62: return Read((SM_Share.ClientServerPacket.ToClient.GetMiscStateResponse)value, source);
            case 63: return Read((SM_Share.ClientServerPacket.ToClient.GetRecommandUserListResponse)value, source);
            case 64: return Read((SM_Share.ClientServerPacket.ToClient.GetFriendRequstedListResponse)value, source);
            case 65: return Read((SM_Share.ClientServerPacket.ToClient.GetRewardSystemAcquiredListResponse)value, source);
            case 66: return Read((SM_Share.ClientServerPacket.ToClient.GetRunningExploreResponse)value, source);
            case 67: return Read((SM_Share.ClientServerPacket.ToClient.GetSearchUserListResponse)value, source);
            case 68: return Read((SM_Share.ClientServerPacket.ToClient.GetShopProductBuyRecordListResponse)value, source);
            case 69: return Read((SM_Share.ClientServerPacket.ToClient.GetTalkCollectionListResponse)value, source);
            case 70: return Read((SM_Share.ClientServerPacket.ToClient.GetTownDataResponse)value, source);
            case 71: return Read((SM_Share.ClientServerPacket.ToClient.GetTreasureHuntSlotListResponse)value, source);
            case 72: return Read((SM_Share.ClientServerPacket.ToClient.GetUnityAdsRewardStateResponse)value, source);
            case 73: return Read((SM_Share.ClientServerPacket.ToClient.HarvestAndPlantResponse)value, source);
            case 74: return Read((SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByCurrencyWithLimitSystemResponse)value, source);
            case 75: return Read((SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByInventoryItemResponse)value, source);
            case 76: return Read((SM_Share.ClientServerPacket.ToClient.GetExploreCompleteValueResponse)value, source);
            case 77: return Read((SM_Share.ClientServerPacket.ToClient.LevelUpResponse)value, source);
            case 78: return Read((SM_Share.ClientServerPacket.ToClient.PlantSeedUseMeteorResponse)value, source);
            case 79: return Read((SM_Share.ClientServerPacket.ToClient.RecvHelpExploreRewardResponse)value, source);
            case 80: return Read((SM_Share.ClientServerPacket.ToClient.RecvMailResponse)value, source);
            case 81: return Read((SM_Share.ClientServerPacket.ToClient.RecvPresentFromFriendResponse)value, source);
            case 82: return Read((SM_Share.ClientServerPacket.ToClient.RemoveFriendResponse)value, source);
            case 83: return Read((SM_Share.ClientServerPacket.ToClient.RequestFriendResponse)value, source);
            case 84: return Read((SM_Share.ClientServerPacket.ToClient.AcquireRewardOnRewardSystemResponse)value, source);
            case 85: return Read((SM_Share.ClientServerPacket.ToClient.ResetMeteorSeedResponse)value, source);
            case 86: return Read((SM_Share.ClientServerPacket.ToClient.ResetTreasureHuntResponse)value, source);
            case 87: return Read((SM_Share.ClientServerPacket.ToClient.SellInventoryItemResponse)value, source);
            case 88: return Read((SM_Share.ClientServerPacket.ToClient.SendPresentToFriendResponse)value, source);
            case 89: return Read((SM_Share.ClientServerPacket.ToClient.SendPresentToAllFriendResponse)value, source);
            case 90: return Read((SM_Share.ClientServerPacket.ToClient.StartExploreResponse)value, source);
            case 91: return Read((SM_Share.ClientServerPacket.ToClient.UnlockFlowerResponse)value, source);
            case 92: return Read((SM_Share.ClientServerPacket.ToClient.UpdateAdidResponse)value, source);
            case 93: return Read((SM_Share.ClientServerPacket.ToClient.UpdateLimitSystemDataResponse)value, source);
            case 94: return Read((SM_Share.ClientServerPacket.ToClient.UpdateDeviceInfoResponse)value, source);
            case 95: return Read((SM_Share.ClientServerPacket.ToClient.UpdateReviewStateResponse)value, source);
            case 96: return Read((SM_Share.ClientServerPacket.ToClient.UpdateUserPublicDataResponse)value, source);
            case 97: return Read((SM_Share.ClientServerPacket.ToClient.DecreaseExploreLeftTimeForIntervalRegenResponse)value, source);
            case 98: return Read((SM_Share.ClientServerPacket.ToClient.GetInteriorInventoryListResponse)value, source);
            case 99: return Read((SM_Share.ClientServerPacket.ToClient.AcquireInteriorResponse)value, source);
            case 100: return Read((SM_Share.ClientServerPacket.ToClient.GetAchievementListResponse)value, source);
            case 101: return Read((SM_Share.ClientServerPacket.ToClient.AcquireAchievementDailyRewardResponse)value, source);
            case 102: return Read((SM_Share.ClientServerPacket.ToClient.GetNominateStatusResponse)value, source);
            case 103: return Read((SM_Share.ClientServerPacket.ToClient.ConfirmNominateResponse)value, source);
            case 104: return Read((SM_Share.ClientServerPacket.ToClient.UnlockTownAvataSlotResponse)value, source);
            case 105: return Read((SM_Share.ClientServerPacket.ToClient.GetIllustRewardRecordListResponse)value, source);
            case 106: return Read((SM_Share.ClientServerPacket.ToClient.AcquireIllustRewardResponse)value, source);
            case 107: return Read((SM_Share.ClientServerPacket.ToClient.GetTownObjectListResponse)value, source);
            case 108: return Read((SM_Share.ClientServerPacket.ToClient.EquipTownObjectResponse)value, source);
            case 109: return Read((SM_Share.ClientServerPacket.ToClient.MoveTownObjectResponse)value, source);
            case 110: return Read((SM_Share.ClientServerPacket.ToClient.GetSeedBookResponse)value, source);
            case 111: return Read((SM_Share.ClientServerPacket.ToClient.BuySeedBookResponse)value, source);
            case 112: return Read((SM_Share.ClientServerPacket.ToClient.PlantSeedUseSeedBookResponse)value, source);
            case 113: return Read((SM_Share.ClientServerPacket.ToClient.GetLoginLimitRewardInfoListResponse)value, source);
            case 114: return Read((SM_Share.ClientServerPacket.ToClient.AcquireLoginLimitRewardResponse)value, source);
            case 115: return Read((SM_Share.ClientServerPacket.ToClient.AcquireInventoryItemChainForCurrencyResponse)value, source);
            // Key 116 is the last response message. From here on the keys cover the types carried
            // inside responses rather than responses themselves. A new response placed after this
            // case instead of at the end would push every data-type key from 117 upward by one.
            case 116: return Read((SM_Share.ClientServerPacket.ToClient.GetItemCollectionListResponse)value, source);
            // Keys 117 to 152 cover the building blocks of the responses: shop product infos,
            // ShareFormat records, nested row and entry types, and GlobalConsts enums. Class types
            // among them use the same direct cast as the responses, with the same null and
            // wrong-type behaviour.
            case 117: return Read((ShopNormalProductInfo)value, source);
            case 118: return Read((ShopMarketProductInfo)value, source);
            case 119: return Read((SM_Share.ClientServerPacket.ShareFormat.CountableItemData)value, source);
            // Enum keys need their own handling because unboxing a null object to an enum throws
            // NullReferenceException. When no value is given, the case passes default(ItemTypes),
            // the enum's zero value. When a value is given, it is unboxed and passed on. The
            // (object) cast on the second branch gives the whole conditional the type object.
            // Example: key 120 with value null calls Read(default(ItemTypes), source).
            case 120: return value == null ? Read(default(GlobalConsts.ItemTypes), source) : (object)Read((GlobalConsts.ItemTypes)value, source);
            // This repeats the null-to-default pattern of key 120. All 13 enum cases use it, each
            // with its own enum type: keys 120, 121, 123, 141, 143, 144 and 146 to 152. A new enum
            // key needs the same ternary, or a null value will throw on unboxing.
            case 121: return value == null ? Read(default(GlobalConsts.IntervalRegenTypes), source) : (object)Read((GlobalConsts.IntervalRegenTypes)value, source);
            case 122: return Read((SM_Share.ClientServerPacket.ShareFormat.FlowerpotData)value, source);
            // Key 123 is an enum between two class keys. Enum and class keys mix freely in the
            // numbering, so the case form has to be chosen per key by checking whether the type is
            // an enum, not by where the key falls in the range.
            case 123: return value == null ? Read(default(GlobalConsts.BadgeSlotNumber), source) : (object)Read((GlobalConsts.BadgeSlotNumber)value, source);
            case 124: return Read((SM_Share.ClientServerPacket.ShareFormat.TownAvataData)value, source);
            case 125: return Read((SM_Share.ClientServerPacket.ShareFormat.AchievementAmountStatus)value, source);
            case 126: return Read((SM_Share.ClientServerPacket.ShareFormat.SlotGroupList)value, source);
            case 127: return Read((SM_Share.ClientServerPacket.ShareFormat.BitGroupListRow)value, source);
            case 128: return Read((SM_Share.ClientServerPacket.ShareFormat.AccountLinkInfo)value, source);
            case 129: return Read((SM_Share.ClientServerPacket.ShareFormat.EventStateInfo)value, source);
            case 130: return Read((SM_Share.ClientServerPacket.ShareFormat.FriendUserData)value, source);
            case 131: return Read((SM_Share.ClientServerPacket.ShareFormat.LimitSystemData)value, source);
            case 132: return Read((SM_Share.ClientServerPacket.ShareFormat.LoginRewardInfo)value, source);
            // Types nested inside a response get their own key. The mail entry inside
            // GetMailListWithPageResponse uses key 133, while the response itself uses key 60.
            // Reading one entry never goes through the response case, and a change to either type
            // only touches its own case.
            case 133: return Read((SM_Share.ClientServerPacket.ToClient.GetMailListWithPageResponse.MailInfo)value, source);
            case 134: return Read((SM_Share.ClientServerPacket.ShareFormat.OpenUserPublicData)value, source);
            // RecordInfo is nested inside GetRewardSystemAcquiredListResponse (key 65) and is
            // handled here under key 135 on its own. Its cast must name the nested type in full,
            // because other types may share the short name.
            case 135: return Read((SM_Share.ClientServerPacket.ToClient.GetRewardSystemAcquiredListResponse.RecordInfo)value, source);
            case 136: return Read((SM_Share.ClientServerPacket.ShareFormat.RunningExploreAvataSlotInfo)value, source);
            case 137: return Read((SM_Share.ClientServerPacket.ShareFormat.ExploreHelpUserInfo)value, source);
            case 138: return Read((SM_Share.ClientServerPacket.ShareFormat.TownData)value, source);
            case 139: return Read((SM_Share.ClientServerPacket.ShareFormat.TreasureHuntSlot)value, source);
            // AchievementStatus at key 140 and AchievementAmountStatus at key 125 are separate
            // types with separate keys. The achievement-type enum is handled separately as well,
            // at key 141, with the null-to-default form.
            case 140: return Read((SM_Share.ClientServerPacket.ShareFormat.AchievementStatus)value, source);
            case 141: return value == null ? Read(default(GlobalConsts.AcheivementTypes), source) : (object)Read((GlobalConsts.AcheivementTypes)value, source);
            case 142: return Read((SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot)value, source);
            case 143: return value == null ? Read(default(GlobalConsts.CurrencyTypes), source) : (object)Read((GlobalConsts.CurrencyTypes)value, source);
            case 144: return value == null ? Read(default(GlobalConsts.PlantTypes), source) : (object)Read((GlobalConsts.PlantTypes)value, source);
            // SlotGroupRow is nested inside SlotGroupList, which is key 126, yet it is read under
            // its own key 145. The row type and the list type therefore go through different Read
            // overloads.
            case 145: return Read((SM_Share.ClientServerPacket.ShareFormat.SlotGroupList.SlotGroupRow)value, source);
            case 146: return value == null ? Read(default(GlobalConsts.AcccountLinkBenderType), source) : (object)Read((GlobalConsts.AcccountLinkBenderType)value, source);
            case 147: return value == null ? Read(default(GlobalConsts.EventTypes), source) : (object)Read((GlobalConsts.EventTypes)value, source);
            case 148: return value == null ? Read(default(GlobalConsts.EventLimitType), source) : (object)Read((GlobalConsts.EventLimitType)value, source);
            case 149: return value == null ? Read(default(GlobalConsts.LimitSystemTypes), source) : (object)Read((GlobalConsts.LimitSystemTypes)value, source);
            case 150: return value == null ? Read(default(GlobalConsts.RewardRecordType), source) : (object)Read((GlobalConsts.RewardRecordType)value, source);
            case 151: return value == null ? Read(default(GlobalConsts.MandrakeTypes), source) : (object)Read((GlobalConsts.MandrakeTypes)value, source);
            // Key 152 is the highest key handled. Any key added later must follow it here, or its
            // data will fall through to the null return below.
            case 152: return value == null ? Read(default(GlobalConsts.TownObjectSlotTypes), source) : (object)Read((GlobalConsts.TownObjectSlotTypes)value, source);
        }
        // This line is reached only when no case matches, for example with a negative key or a key
        // of 153 or more. The method then returns null without reading from source, so the reader
        // stays where it was and any value passed in is dropped.
        return null;
    }

    /// <summary>
    /// This public parameterless constructor has an empty body. The key dispatch is fixed in the
    /// switch above and the model keeps no per-instance state that needs setup. Instances can be
    /// created directly and have the inherited TypeModel serialize and deserialize methods called
    /// on them.
    /// </summary>
    public SMClientPacketDataSerializerResponse() {
    }
}
