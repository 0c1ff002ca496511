/*
 * Maps each supported response and data type to a fixed integer key and writes values of those
 * types for protobuf-net by switching on that key. The protobuf-net TypeModel base asks GetKeyImpl
 * for a type's key, then passes that key and the object to Serialize. Serialize casts the object
 * back to the type registered under that key and calls the Write overload for it, so the table and
 * the switch cases must carry identical numbers. Four small enums get their Write and Read pair
 * here, encoded as a single varint field. The key table is static and only read after
 * initialization, so every instance shares it.
 */
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

// ReSharper disable once StringLiteralTypo
// ReSharper disable once CheckNamespace
// ReSharper disable once IdentifierTypo
public sealed partial class SMClientPacketDataSerializerResponse: TypeModel
{
    /// <summary>
    /// Assigns each supported type a key from 0 to 152 with no gaps, 153 types in all. Serialize
    /// uses the same numbers as case labels, so changing, inserting or removing an entry here
    /// without changing the matching case would send a value to the wrong cast or overload. New
    /// entries can only go on the end with the next free number. With the indexer-style
    /// initializer, a type listed twice would silently keep its last key rather than throw. The
    /// dictionary is only read after construction, so concurrent lookups need no locking.
    /// </summary>
    private static readonly Dictionary<Type, int> knownTypes = new Dictionary<Type, int> {[typeof(CheckAccountLinkWithBenderResponse)] = 0,[typeof(LoginAccountWithLinkBenderResponse)] = 1,[typeof(CreateAccountResponse)] = 2,[typeof(GetServerTimeResponse)] = 3,[typeof(GetNormalProductListResponse)] = 4,[typeof(GetMarketProductListResponse)] = 5,[typeof(CheckExistNickResponse)] = 6,[typeof(LoginResponse)] = 7,[typeof(RegistAccountWithLinkBenderResponse)] = 8,[typeof(UnregistAccountWithLinkBenderResponse)] = 9,[typeof(AcquireCouponRewardResponse)] = 10,[typeof(AcquireCurrencyForItemResponse)] = 11,[typeof(AcquireExploreRewardResponse)] = 12,[typeof(AcquireIllustByCurrencyResponse)] = 13,[typeof(AcquireInventoryItemForCurrencyResponse)] = 14,[typeof(AcquireInventoryItemForItemResponse)] = 15,[typeof(AcquireLoginRewardResponse)] = 16,[typeof(AcquireRandomTalkCollectionResponse)] = 17,[typeof(AcquireRewardFromIntervalRegenResponse)] = 18,[typeof(AcquireUnityAdsRewardResponse)] = 19,[typeof(BuyBadgeResponse)] = 20,[typeof(BuyMarketProductResponse)] = 21,[typeof(BuyNormalProductResponse)] = 22,[typeof(CancelExploreResponse)] = 23,[typeof(CancelFlowerSeedResponse)] = 24,[typeof(ChangeAvataResponse)] = 25,[typeof(ChangeBadgeResponse)] = 26,[typeof(ChangeCommentResponse)] = 27,[typeof(ChangeNickResponse)] = 28,[typeof(ChangeServiceAgreeTermResponse)] = 29,[typeof(ChangeTownResponse)] = 30,[typeof(ChangeTownAvataResponse)] = 31,[typeof(CheckUsedPaymentResponse)] = 32,[typeof(CompleteCollectQuestResponse)] = 33,[typeof(CompleteExploreResponse)] = 34,[typeof(CompleteTreasureHuntResponse)] = 35,[typeof(CompositeMandrakeResponse)] = 36,[typeof(ConfirmFriendResponse)] = 37,[typeof(DecreaseExploreLeftTimeResponse)] = 38,[typeof(DeleteAccountResponse)] = 39,[typeof(ReduceFlowerTimeFromInventoryItemResponse)] = 40,[typeof(UserGameDataResponse)] = 41,[typeof(GetAccountLinkListResponse)] = 42,[typeof(GetBadgeInventoryListResponse)] = 43,[typeof(GetCharacterStatusResponse)] = 44,[typeof(GetCollectQuestCompleteStateResponse)] = 45,[typeof(GetCollectQuestCompleteStateListResponse)] = 46,[typeof(GetCurrencyResponse)] = 47,[typeof(GetEnableEventListResponse)] = 48,[typeof(GetEnableEventStateResponse)] = 49,[typeof(GetExploreCompleteListResponse)] = 50,[typeof(GetFlowerpotListResponse)] = 51,[typeof(GetFlowerpotValueResponse)] = 52,[typeof(GetFriendUserListResponse)] = 53,[typeof(GetIntervalRegenStateResponse)] = 54,[typeof(GetInventoryValueResponse)] = 55,[typeof(GetLimitSystemDataListResponse)] = 56,[typeof(GetLoginRewardInfoListResponse)] = 57,[typeof(GetLoginRewardStatusResponse)] = 58,[typeof(GetMailStatusResponse)] = 59,[typeof(GetMailListWithPageResponse)] = 60,[typeof(GetMeteorListResponse)] = 61,[typeof(GetMiscStateResponse)] = 62,[typeof(GetRecommandUserListResponse)] = 63,[typeof(GetFriendRequstedListResponse)] = 64,[typeof(GetRewardSystemAcquiredListResponse)] = 65,[typeof(GetRunningExploreResponse)] = 66,[typeof(GetSearchUserListResponse)] = 67,[typeof(GetShopProductBuyRecordListResponse)] = 68,[typeof(GetTalkCollectionListResponse)] = 69,[typeof(GetTownDataResponse)] = 70,[typeof(GetTreasureHuntSlotListResponse)] = 71,[typeof(GetUnityAdsRewardStateResponse)] = 72,[typeof(HarvestAndPlantResponse)] = 73,[typeof(IncreaseMandrakeByCurrencyWithLimitSystemResponse)] = 74,[typeof(IncreaseMandrakeByInventoryItemResponse)] = 75,[typeof(GetExploreCompleteValueResponse)] = 76,[typeof(LevelUpResponse)] = 77,[typeof(PlantSeedUseMeteorResponse)] = 78,[typeof(RecvHelpExploreRewardResponse)] = 79,[typeof(RecvMailResponse)] = 80,[typeof(RecvPresentFromFriendResponse)] = 81,[typeof(RemoveFriendResponse)] = 82,[typeof(RequestFriendResponse)] = 83,[typeof(AcquireRewardOnRewardSystemResponse)] = 84,[typeof(ResetMeteorSeedResponse)] = 85,[typeof(ResetTreasureHuntResponse)] = 86,[typeof(SellInventoryItemResponse)] = 87,[typeof(SendPresentToFriendResponse)] = 88,[typeof(SendPresentToAllFriendResponse)] = 89,[typeof(StartExploreResponse)] = 90,[typeof(UnlockFlowerResponse)] = 91,[typeof(UpdateAdidResponse)] = 92,[typeof(UpdateLimitSystemDataResponse)] = 93,[typeof(UpdateDeviceInfoResponse)] = 94,[typeof(UpdateReviewStateResponse)] = 95,[typeof(UpdateUserPublicDataResponse)] = 96,[typeof(DecreaseExploreLeftTimeForIntervalRegenResponse)] = 97,[typeof(GetInteriorInventoryListResponse)] = 98,[typeof(AcquireInteriorResponse)] = 99,[typeof(GetAchievementListResponse)] = 100,[typeof(AcquireAchievementDailyRewardResponse)] = 101,[typeof(GetNominateStatusResponse)] = 102,[typeof(ConfirmNominateResponse)] = 103,[typeof(UnlockTownAvataSlotResponse)] = 104,[typeof(GetIllustRewardRecordListResponse)] = 105,[typeof(AcquireIllustRewardResponse)] = 106,[typeof(GetTownObjectListResponse)] = 107,[typeof(EquipTownObjectResponse)] = 108,[typeof(MoveTownObjectResponse)] = 109,[typeof(GetSeedBookResponse)] = 110,[typeof(BuySeedBookResponse)] = 111,[typeof(PlantSeedUseSeedBookResponse)] = 112,[typeof(GetLoginLimitRewardInfoListResponse)] = 113,[typeof(AcquireLoginLimitRewardResponse)] = 114,[typeof(AcquireInventoryItemChainForCurrencyResponse)] = 115,[typeof(GetItemCollectionListResponse)] = 116,[typeof(ShopNormalProductInfo)] = 117,[typeof(ShopMarketProductInfo)] = 118,[typeof(CountableItemData)] = 119,[typeof(GlobalConsts.ItemTypes)] = 120,[typeof(GlobalConsts.IntervalRegenTypes)] = 121,[typeof(FlowerpotData)] = 122,[typeof(GlobalConsts.BadgeSlotNumber)] = 123,[typeof(TownAvataData)] = 124,[typeof(AchievementAmountStatus)] = 125,[typeof(SlotGroupList)] = 126,[typeof(BitGroupListRow)] = 127,[typeof(AccountLinkInfo)] = 128,[typeof(EventStateInfo)] = 129,[typeof(FriendUserData)] = 130,[typeof(LimitSystemData)] = 131,[typeof(LoginRewardInfo)] = 132,[typeof(GetMailListWithPageResponse.MailInfo)] = 133,[typeof(OpenUserPublicData)] = 134,[typeof(GetRewardSystemAcquiredListResponse.RecordInfo)] = 135,[typeof(RunningExploreAvataSlotInfo)] = 136,[typeof(ExploreHelpUserInfo)] = 137,[typeof(TownData)] = 138,[typeof(TreasureHuntSlot)] = 139,[typeof(AchievementStatus)] = 140,[typeof(GlobalConsts.AcheivementTypes)] = 141,[typeof(TownObjectSlot)] = 142,[typeof(GlobalConsts.CurrencyTypes)] = 143,[typeof(GlobalConsts.PlantTypes)] = 144,[typeof(SlotGroupList.SlotGroupRow)] = 145,[typeof(GlobalConsts.AcccountLinkBenderType)] = 146,[typeof(GlobalConsts.EventTypes)] = 147,[typeof(GlobalConsts.EventLimitType)] = 148,[typeof(GlobalConsts.LimitSystemTypes)] = 149,[typeof(GlobalConsts.RewardRecordType)] = 150,[typeof(GlobalConsts.MandrakeTypes)] = 151,[typeof(GlobalConsts.TownObjectSlotTypes)] = 152};

    // ReSharper disable once CognitiveComplexity
    protected override int GetKeyImpl(Type type)
    {
        // Looks up the exact runtime type. A subclass of a listed class is a different Type and
        // gets -1, as does any type missing from the table. For example, typeof(LoginResponse)
        // yields 7 and typeof(GlobalConsts.TownObjectSlotTypes) yields 152. A result of -1 marks
        // the type as not handled by this model.
        return knownTypes.TryGetValue(type, out var value) ? value : -1;
    }

    /// <summary>
    /// Overrides the protobuf-net hook that decides whether a DateTime's Kind is written with its
    /// value. Returning false leaves the Kind out of the written data, so it cannot be restored
    /// when the data is read back.
    /// </summary>
    protected override bool SerializeDateTimeKind()
    {
        return false;
    }

    /// <summary>
    /// Encodes a LimitSystemTypes value as protobuf field 1 with the varint wire type, the same
    /// shape as an int32 field; Serialize key 149 reaches this overload. Example: a value whose
    /// underlying integer is 3 produces tag byte 8 (field 1 shifted left three bits, wire type 0),
    /// followed by byte 3.
    /// </summary>
    private static void Write(GlobalConsts.LimitSystemTypes value, ProtoWriter writer)
    {
        // WriteInt32 encodes according to the wire type chosen in this header, so the header call
        // must stay before the payload call.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // The cast takes the enum's underlying integer. A negative value follows the protobuf
        // int32 rule and becomes a ten-byte varint. A number that no member names is still written
        // as it is.
        ProtoWriter.WriteInt32((int) value, writer);
    }

    /// <summary>
    /// Counterpart of the writer above. Only the integer payload is read, so the caller must
    /// already have consumed the field-1 header. The result comes solely from the reader, not from
    /// the value argument.
    /// </summary>
    private static GlobalConsts.LimitSystemTypes Read(GlobalConsts.LimitSystemTypes value, ProtoReader reader)
    {
        // The cast does not check that the integer names a defined member, so an unknown number
        // from the wire comes back as an enum holding that raw value, not as an error.
        return (GlobalConsts.LimitSystemTypes) reader.ReadInt32();
    }

    /// <summary>
    /// Uses the same encoding as the LimitSystemTypes writer, applied to RewardRecordType and
    /// reached from Serialize key 150: the field-1 varint tag, then the underlying integer.
    /// </summary>
    private static void Write(GlobalConsts.RewardRecordType value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Zero is written too; nothing here skips a default value, so field 1 is present after
        // every call.
        ProtoWriter.WriteInt32((int) value, writer);
    }

    /// <summary>
    /// Reads the RewardRecordType payload under the same precondition as the other readers: the
    /// header for field 1 must already be consumed.
    /// </summary>
    private static GlobalConsts.RewardRecordType Read(GlobalConsts.RewardRecordType value, ProtoReader reader)
    {
        // A 2 on the wire returns the RewardRecordType whose numeric value is 2, whatever that
        // member is named.
        return (GlobalConsts.RewardRecordType) reader.ReadInt32();
    }

    /// <summary>
    /// Writes MandrakeTypes for Serialize key 151 with the identical field-1 varint layout. The
    /// bytes from any of these four enum writers can therefore be decoded by any of the four
    /// readers as a plain integer.
    /// </summary>
    private static void Write(GlobalConsts.MandrakeTypes value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int) value, writer);
    }

    /// <summary>
    /// Reads MandrakeTypes; as with the other readers here, an out-of-range integer survives the
    /// cast unchanged.
    /// </summary>
    private static GlobalConsts.MandrakeTypes Read(GlobalConsts.MandrakeTypes value, ProtoReader reader)
    {
        return (GlobalConsts.MandrakeTypes) reader.ReadInt32();
    }

    /// <summary>
    /// Writes TownObjectSlotTypes and is reached from the last Serialize key, 152.
    /// </summary>
    private static void Write(GlobalConsts.TownObjectSlotTypes value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Only the numeric value reaches the stream. Renaming enum members leaves the bytes
        // unchanged, but renumbering them changes what an existing reader decodes.
        ProtoWriter.WriteInt32((int) value, writer);
    }

    /// <summary>
    /// Returns the next int32 the reader decodes, cast to TownObjectSlotTypes.
    /// </summary>
    private static GlobalConsts.TownObjectSlotTypes Read(GlobalConsts.TownObjectSlotTypes value, ProtoReader reader)
    {
        return (GlobalConsts.TownObjectSlotTypes) reader.ReadInt32();
    }

    // ReSharper disable once CognitiveComplexity
    protected override void Serialize(int key, object value, ProtoWriter writer)
    {
        // Dispatches on the key produced by GetKeyImpl. Each case casts value to the type
        // registered under the same key in knownTypes and returns right after its Write call, so
        // only one overload runs. A key outside 0 to 152 matches no case, and the method returns
        // without writing or throwing. A key paired with an object of another type throws
        // InvalidCastException at the cast, before any bytes are written.
        switch (key)
        {
            // Keys 0 through 116 cover the types whose names end in Response. Keys 117 onward are
            // product, item, slot, status and other data types plus the GlobalConsts enums, in the
            // same order as the table.
            case 0:
                Write((CheckAccountLinkWithBenderResponse) value, writer);
                return;
            case 1:
                Write((LoginAccountWithLinkBenderResponse) value, writer);
                return;
            case 2:
                Write((CreateAccountResponse) value, writer);
                return;
            case 3:
                Write((GetServerTimeResponse) value, writer);
                return;
            case 4:
                Write((GetNormalProductListResponse) value, writer);
                return;
            case 5:
                Write((GetMarketProductListResponse) value, writer);
                return;
            case 6:
                Write((CheckExistNickResponse) value, writer);
                return;
            case 7:
                // Example trace: when a LoginResponse is serialized, GetKeyImpl returns 7, so this
                // case casts the object back and the LoginResponse overload of Write produces its
                // bytes.
                Write((LoginResponse) value, writer);
                return;
            case 8:
                Write((RegistAccountWithLinkBenderResponse) value, writer);
                return;
            case 9:
                Write((UnregistAccountWithLinkBenderResponse) value, writer);
                return;
            case 10:
                Write((AcquireCouponRewardResponse) value, writer);
                return;
            case 11:
                Write((AcquireCurrencyForItemResponse) value, writer);
                return;
            case 12:
                Write((AcquireExploreRewardResponse) value, writer);
                return;
            case 13:
                Write((AcquireIllustByCurrencyResponse) value, writer);
                return;
            case 14:
                Write((AcquireInventoryItemForCurrencyResponse) value, writer);
                return;
            case 15:
                Write((AcquireInventoryItemForItemResponse) value, writer);
                return;
            case 16:
                Write((AcquireLoginRewardResponse) value, writer);
                return;
            case 17:
                Write((AcquireRandomTalkCollectionResponse) value, writer);
                return;
            case 18:
                Write((AcquireRewardFromIntervalRegenResponse) value, writer);
                return;
            case 19:
                Write((AcquireUnityAdsRewardResponse) value, writer);
                return;
            case 20:
                Write((BuyBadgeResponse) value, writer);
                return;
            case 21:
                Write((BuyMarketProductResponse) value, writer);
                return;
            case 22:
                Write((BuyNormalProductResponse) value, writer);
                return;
            case 23:
                Write((CancelExploreResponse) value, writer);
                return;
            case 24:
                Write((CancelFlowerSeedResponse) value, writer);
                return;
            case 25:
                Write((ChangeAvataResponse) value, writer);
                return;
            case 26:
                Write((ChangeBadgeResponse) value, writer);
                return;
            case 27:
                Write((ChangeCommentResponse) value, writer);
                return;
            case 28:
                Write((ChangeNickResponse) value, writer);
                return;
            case 29:
                Write((ChangeServiceAgreeTermResponse) value, writer);
                return;
            case 30:
                Write((ChangeTownResponse) value, writer);
                return;
            case 31:
                Write((ChangeTownAvataResponse) value, writer);
                return;
            case 32:
                Write((CheckUsedPaymentResponse) value, writer);
                return;
            case 33:
                Write((CompleteCollectQuestResponse) value, writer);
                return;
            case 34:
                Write((CompleteExploreResponse) value, writer);
                return;
            case 35:
                Write((CompleteTreasureHuntResponse) value, writer);
                return;
            case 36:
                Write((CompositeMandrakeResponse) value, writer);
                return;
            case 37:
                Write((ConfirmFriendResponse) value, writer);
                return;
            case 38:
                Write((DecreaseExploreLeftTimeResponse) value, writer);
                return;
            case 39:
                Write((DeleteAccountResponse) value, writer);
                return;
            case 40:
                Write((ReduceFlowerTimeFromInventoryItemResponse) value, writer);
                return;
            case 41:
                // UserGameDataResponse sits at key 41 between the Delete and Get entries. The
                // numbers follow the table's order, not the alphabet, so look keys up in the table
                // instead of inferring them from names.
                Write((UserGameDataResponse) value, writer);
                return;
            case 42:
                Write((GetAccountLinkListResponse) value, writer);
                return;
            case 43:
                Write((GetBadgeInventoryListResponse) value, writer);
                return;
            case 44:
                Write((GetCharacterStatusResponse) value, writer);
                return;
            case 45:
                Write((GetCollectQuestCompleteStateResponse) value, writer);
                return;
            case 46:
                Write((GetCollectQuestCompleteStateListResponse) value, writer);
                return;
            case 47:
                Write((GetCurrencyResponse) value, writer);
                return;
            case 48:
                Write((GetEnableEventListResponse) value, writer);
                return;
            case 49:
                Write((GetEnableEventStateResponse) value, writer);
                return;
            case 50:
                Write((GetExploreCompleteListResponse) value, writer);
                return;
            case 51:
                Write((GetFlowerpotListResponse) value, writer);
                return;
            case 52:
                Write((GetFlowerpotValueResponse) value, writer);
                return;
            case 53:
                Write((GetFriendUserListResponse) value, writer);
                return;
            case 54:
                Write((GetIntervalRegenStateResponse) value, writer);
                return;
            case 55:
                Write((GetInventoryValueResponse) value, writer);
                return;
            case 56:
                Write((GetLimitSystemDataListResponse) value, writer);
                return;
            case 57:
                Write((GetLoginRewardInfoListResponse) value, writer);
                return;
            case 58:
                Write((GetLoginRewardStatusResponse) value, writer);
                return;
            case 59:
                Write((GetMailStatusResponse) value, writer);
                return;
            case 60:
                Write((GetMailListWithPageResponse) value, writer);
                return;
            case 61:
                Write((GetMeteorListResponse) value, writer);
                return;
            case 62:
                Write((GetMiscStateResponse) value, writer);
                return;
            case 63:
                Write((GetRecommandUserListResponse) value, writer);
                return;
            case 64:
                Write((GetFriendRequstedListResponse) value, writer);
                return;
            case 65:
                Write((GetRewardSystemAcquiredListResponse) value, writer);
                return;
            case 66:
                Write((GetRunningExploreResponse) value, writer);
                return;
            case 67:
                Write((GetSearchUserListResponse) value, writer);
                return;
            case 68:
                Write((GetShopProductBuyRecordListResponse) value, writer);
                return;
            case 69:
                Write((GetTalkCollectionListResponse) value, writer);
                return;
            case 70:
                Write((GetTownDataResponse) value, writer);
                return;
            case 71:
                Write((GetTreasureHuntSlotListResponse) value, writer);
                return;
            case 72:
                Write((GetUnityAdsRewardStateResponse) value, writer);
                return;
            case 73:
                Write((HarvestAndPlantResponse) value, writer);
                return;
            case 74:
                Write((IncreaseMandrakeByCurrencyWithLimitSystemResponse) value, writer);
                return;
            case 75:
                Write((IncreaseMandrakeByInventoryItemResponse) value, writer);
                return;
            case 76:
                Write((GetExploreCompleteValueResponse) value, writer);
                return;
            case 77:
                Write((LevelUpResponse) value, writer);
                return;
            case 78:
                Write((PlantSeedUseMeteorResponse) value, writer);
                return;
            case 79:
                Write((RecvHelpExploreRewardResponse) value, writer);
                return;
            case 80:
                Write((RecvMailResponse) value, writer);
                return;
            case 81:
                Write((RecvPresentFromFriendResponse) value, writer);
                return;
            case 82:
                Write((RemoveFriendResponse) value, writer);
                return;
            case 83:
                Write((RequestFriendResponse) value, writer);
                return;
            case 84:
                Write((AcquireRewardOnRewardSystemResponse) value, writer);
                return;
            case 85:
                Write((ResetMeteorSeedResponse) value, writer);
                return;
            case 86:
                Write((ResetTreasureHuntResponse) value, writer);
                return;
            case 87:
                Write((SellInventoryItemResponse) value, writer);
                return;
            case 88:
                Write((SendPresentToFriendResponse) value, writer);
                return;
            case 89:
                Write((SendPresentToAllFriendResponse) value, writer);
                return;
            case 90:
                Write((StartExploreResponse) value, writer);
                return;
            case 91:
                Write((UnlockFlowerResponse) value, writer);
                return;
            case 92:
                Write((UpdateAdidResponse) value, writer);
                return;
            case 93:
                Write((UpdateLimitSystemDataResponse) value, writer);
                return;
            case 94:
                Write((UpdateDeviceInfoResponse) value, writer);
                return;
            case 95:
                Write((UpdateReviewStateResponse) value, writer);
                return;
            case 96:
                Write((UpdateUserPublicDataResponse) value, writer);
                return;
            case 97:
                Write((DecreaseExploreLeftTimeForIntervalRegenResponse) value, writer);
                return;
            case 98:
                Write((GetInteriorInventoryListResponse) value, writer);
                return;
            case 99:
                Write((AcquireInteriorResponse) value, writer);
                return;
            case 100:
                Write((GetAchievementListResponse) value, writer);
                return;
            case 101:
                Write((AcquireAchievementDailyRewardResponse) value, writer);
                return;
            case 102:
                Write((GetNominateStatusResponse) value, writer);
                return;
            case 103:
                Write((ConfirmNominateResponse) value, writer);
                return;
            case 104:
                Write((UnlockTownAvataSlotResponse) value, writer);
                return;
            case 105:
                Write((GetIllustRewardRecordListResponse) value, writer);
                return;
            case 106:
                Write((AcquireIllustRewardResponse) value, writer);
                return;
            case 107:
                Write((GetTownObjectListResponse) value, writer);
                return;
            case 108:
                Write((EquipTownObjectResponse) value, writer);
                return;
            case 109:
                Write((MoveTownObjectResponse) value, writer);
                return;
            case 110:
                Write((GetSeedBookResponse) value, writer);
                return;
            case 111:
                Write((BuySeedBookResponse) value, writer);
                return;
            case 112:
                Write((PlantSeedUseSeedBookResponse) value, writer);
                return;
            case 113:
                Write((GetLoginLimitRewardInfoListResponse) value, writer);
                return;
            case 114:
                Write((AcquireLoginLimitRewardResponse) value, writer);
                return;
            case 115:
                Write((AcquireInventoryItemChainForCurrencyResponse) value, writer);
                return;
            case 116:
                Write((GetItemCollectionListResponse) value, writer);
                return;
            case 117:
                // Keys 117 and above already belong to data types, so a new response type cannot
                // take 117 without renumbering everything after it; the next free key is 153.
                Write((ShopNormalProductInfo) value, writer);
                return;
            case 118:
                Write((ShopMarketProductInfo) value, writer);
                return;
            case 119:
                Write((CountableItemData) value, writer);
                return;
            case 120:
                // For enum keys such as 120, the cast unboxes value, so a null here throws
                // NullReferenceException before Write is reached. The class casts pass a null
                // through unchanged.
                Write((GlobalConsts.ItemTypes) value, writer);
                return;
            case 121:
                Write((GlobalConsts.IntervalRegenTypes) value, writer);
                return;
            case 122:
                Write((FlowerpotData) value, writer);
                return;
            case 123:
                Write((GlobalConsts.BadgeSlotNumber) value, writer);
                return;
            case 124:
                Write((TownAvataData) value, writer);
                return;
            case 125:
                Write((AchievementAmountStatus) value, writer);
                return;
            case 126:
                Write((SlotGroupList) value, writer);
                return;
            case 127:
                Write((BitGroupListRow) value, writer);
                return;
            case 128:
                Write((AccountLinkInfo) value, writer);
                return;
            case 129:
                Write((EventStateInfo) value, writer);
                return;
            case 130:
                Write((FriendUserData) value, writer);
                return;
            case 131:
                Write((LimitSystemData) value, writer);
                return;
            case 132:
                Write((LoginRewardInfo) value, writer);
                return;
            case 133:
                // Nested types are registered under their qualified names; MailInfo, nested in
                // GetMailListWithPageResponse, has key 133, separate from its outer type's key 60.
                Write((GetMailListWithPageResponse.MailInfo) value, writer);
                return;
            case 134:
                Write((OpenUserPublicData) value, writer);
                return;
            case 135:
                Write((GetRewardSystemAcquiredListResponse.RecordInfo) value, writer);
                return;
            case 136:
                Write((RunningExploreAvataSlotInfo) value, writer);
                return;
            case 137:
                Write((ExploreHelpUserInfo) value, writer);
                return;
            case 138:
                Write((TownData) value, writer);
                return;
            case 139:
                Write((TreasureHuntSlot) value, writer);
                return;
            case 140:
                Write((AchievementStatus) value, writer);
                return;
            case 141:
                Write((GlobalConsts.AcheivementTypes) value, writer);
                return;
            case 142:
                Write((TownObjectSlot) value, writer);
                return;
            case 143:
                Write((GlobalConsts.CurrencyTypes) value, writer);
                return;
            case 144:
                Write((GlobalConsts.PlantTypes) value, writer);
                return;
            case 145:
                // SlotGroupRow, nested in SlotGroupList, has key 145, distinct from
                // SlotGroupList's key 126.
                Write((SlotGroupList.SlotGroupRow) value, writer);
                return;
            case 146:
                Write((GlobalConsts.AcccountLinkBenderType) value, writer);
                return;
            case 147:
                Write((GlobalConsts.EventTypes) value, writer);
                return;
            case 148:
                Write((GlobalConsts.EventLimitType) value, writer);
                return;
            case 149:
                // Keys 149 to 152 resolve to the enum writers defined at the top of this class,
                // each emitting field 1 as a varint.
                Write((GlobalConsts.LimitSystemTypes) value, writer);
                return;
            case 150:
                Write((GlobalConsts.RewardRecordType) value, writer);
                return;
            case 151:
                Write((GlobalConsts.MandrakeTypes) value, writer);
                return;
            case 152:
                // This is the last registered key. A type added to knownTypes needs a matching
                // case after this one, or Serialize returns without writing anything for it.
                Write((GlobalConsts.TownObjectSlotTypes) value, writer);
                return;
        }
    }
}
