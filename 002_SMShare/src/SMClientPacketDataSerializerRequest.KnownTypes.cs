public sealed partial class SMClientPacketDataSerializerRequest : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Maps each listed type to a fixed integer. The values run from 0 through 133 without gaps,
	/// and each type appears once. Lookups match Type objects exactly, so a subclass of a listed
	/// type is not found under its base entry. For any unlisted type, the indexer throws
	/// KeyNotFoundException and TryGetValue returns false. The readonly modifier only fixes the
	/// reference; the dictionary itself stays mutable, though nothing here changes it after
	/// construction.
	/// </summary>
	private static readonly System.Collections.Generic.Dictionary<System.Type, int> knownTypes;
	/// <summary>
	/// The runtime runs a static constructor once, before the first access to a static member or
	/// the first instance is created, and other threads wait until it finishes. So the table is
	/// complete before any code in the class can read it. If any Add here throws, type
	/// initialisation fails and every later use of the class throws TypeInitializationException.
	/// </summary>
	static SMClientPacketDataSerializerRequest() {
		// The capacity of 134 equals the number of Add calls below (values 0 to 133), so filling
		// the table never forces a resize. Adding one more entry still works; it just triggers a
		// single resize.
		knownTypes = new System.Collections.Generic.Dictionary<System.Type, int>(134);
		// Entries 0 through 116 are request types from the ToServer namespace. The numbers are
		// written out literally and follow the order of the lines, not the alphabetical order of
		// the names. Add throws ArgumentException on a repeated key, so listing the same type
		// twice breaks the static constructor. A repeated number is not caught, though, and would
		// quietly give two types the same value.
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.CheckAccountLinkWithBenderRequest), 0);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.LoginAccountWithLinkBenderRequest), 1);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.CreateAccountRequest), 2);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetServerTimeRequest), 3);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetNormalProductListRequest), 4);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetMarketProductListRequest), 5);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.CheckExistNickRequest), 6);
		// Example: a lookup for LoginRequest returns 7, and one for CreateAccountRequest returns
		// 2.
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.LoginRequest), 7);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.RegistAccountWithLinkBenderRequest), 8);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.UnregistAccountWithLinkBenderRequest), 9);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.AcquireCouponRewardRequest), 10);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.AcquireCurrencyForItemRequest), 11);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest), 12);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest), 13);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest), 14);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest), 15);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.AcquireLoginRewardRequest), 16);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.AcquireRandomTalkCollectionRequest), 17);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.AcquireRewardFromIntervalRegenRequest), 18);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.AcquireUnityAdsRewardRequest), 19);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest), 20);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest), 21);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest), 22);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.CancelExploreRequest), 23);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.CancelFlowerSeedRequest), 24);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.ChangeAvataRequest), 25);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.ChangeBadgeRequest), 26);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.ChangeCommentRequest), 27);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.ChangeNickRequest), 28);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.ChangeServiceAgreeTermRequest), 29);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.ChangeTownRequest), 30);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.ChangeTownAvataRequest), 31);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.CheckUsedPaymentRequest), 32);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.CompleteCollectQuestRequest), 33);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.CompleteExploreRequest), 34);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest), 35);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest), 36);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest), 37);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest), 38);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.DeleteAccountRequest), 39);
		// Names that differ by one word are separate keys: GetCollectQuestCompleteStateRequest
		// maps to 45 and its List variant to 46, and neither lookup falls back to the other.
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest), 40);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.UserGameDataRequest), 41);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetAccountLinkListRequest), 42);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetBadgeInventoryListRequest), 43);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetCharacterStatusRequest), 44);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetCollectQuestCompleteStateRequest), 45);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetCollectQuestCompleteStateListRequest), 46);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetCurrencyRequest), 47);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetEnableEventListRequest), 48);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetEnableEventStateRequest), 49);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetExploreCompleteListRequest), 50);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetFlowerpotListRequest), 51);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetFlowerpotValueRequest), 52);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetFriendUserListRequest), 53);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetIntervalRegenStateRequest), 54);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetInventoryValueRequest), 55);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetLimitSystemDataListRequest), 56);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetLoginRewardInfoListRequest), 57);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetLoginRewardStatusRequest), 58);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetMailStatusRequest), 59);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetMailListWithPageRequest), 60);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetMeteorListRequest), 61);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetMiscStateRequest), 62);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetRecommandUserListRequest), 63);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest), 64);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetRewardSystemAcquiredListRequest), 65);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetRunningExploreRequest), 66);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest), 67);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetShopProductBuyRecordListRequest), 68);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetTalkCollectionListRequest), 69);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetTownDataRequest), 70);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetTreasureHuntSlotListRequest), 71);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetUnityAdsRewardStateRequest), 72);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest), 73);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByCurrencyWithLimitSystemRequest), 74);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByInventoryItemRequest), 75);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetExploreCompleteValueRequest), 76);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.LevelUpRequest), 77);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest), 78);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.RecvHelpExploreRewardRequest), 79);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.RecvMailRequest), 80);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.RecvPresentFromFriendRequest), 81);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.RemoveFriendRequest), 82);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.RequestFriendRequest), 83);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.AcquireRewardOnRewardSystemRequest), 84);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.ResetMeteorSeedRequest), 85);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.ResetTreasureHuntRequest), 86);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.SellInventoryItemRequest), 87);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.SendPresentToFriendRequest), 88);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.SendPresentToAllFriendRequest), 89);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.StartExploreRequest), 90);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest), 91);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.UpdateAdidRequest), 92);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.UpdateLimitSystemDataRequest), 93);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.UpdateDeviceInfoRequest), 94);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.UpdateReviewStateRequest), 95);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.UpdateUserPublicDataRequest), 96);
		// DecreaseExploreLeftTimeForIntervalRegenRequest gets 97, apart from
		// DecreaseExploreLeftTimeRequest at 38. Similar prefixes have no effect on the numbering,
		// which depends only on position in this list.
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeForIntervalRegenRequest), 97);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetInteriorInventoryListRequest), 98);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.AcquireInteriorRequest), 99);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetAchievementListRequest), 100);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.AcquireAchievementDailyRewardRequest), 101);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetNominateStatusRequest), 102);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.ConfirmNominateRequest), 103);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.UnlockTownAvataSlotRequest), 104);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetIllustRewardRecordListRequest), 105);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.AcquireIllustRewardRequest), 106);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetTownObjectListRequest), 107);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.EquipTownObjectRequest), 108);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.MoveTownObjectRequest), 109);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetSeedBookRequest), 110);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest), 111);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest), 112);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetLoginLimitRewardInfoListRequest), 113);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest), 114);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemChainForCurrencyRequest), 115);
		// GetItemCollectionListRequest, at 116, closes the request block. A new request type
		// placed right after it would take 117, and every shared entry below would have to shift
		// up by one by hand. Any change to a number changes the value every lookup returns for
		// that type.
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.GetItemCollectionListRequest), 116);
		// From 117 to 133 the entries are no longer requests. They mix shared-format data types
		// from ShareFormat with types from GlobalConsts, in the order listed rather than grouped
		// by namespace.
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ShareFormat.AccountLinkBenderAppleInfo), 117);
		// GlobalConsts types are keyed like any other type and draw from the same sequence of
		// numbers. That is why 118 sits between AccountLinkBenderAppleInfo at 117 and MarketTypes
		// at 119.
		knownTypes.Add(typeof(GlobalConsts.AcccountLinkBenderType), 118);
		knownTypes.Add(typeof(GlobalConsts.MarketTypes), 119);
		knownTypes.Add(typeof(GlobalConsts.ItemTypes), 120);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ShareFormat.CountableItemData), 121);
		knownTypes.Add(typeof(GlobalConsts.IntervalRegenTypes), 122);
		knownTypes.Add(typeof(GlobalConsts.CurrencyTypes), 123);
		knownTypes.Add(typeof(GlobalConsts.BadgeSlotNumber), 124);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ShareFormat.TownAvataData), 125);
		knownTypes.Add(typeof(GlobalConsts.MandrakeTypes), 126);
		knownTypes.Add(typeof(GlobalConsts.PlantTypes), 127);
		// A nested type is a different Type from the type that encloses it. ExploreHelpUser
		// therefore needs its own entry, 128, apart from StartExploreRequest at 90, and a lookup
		// on one never returns the other's number.
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToServer.StartExploreRequest.ExploreHelpUser), 128);
		knownTypes.Add(typeof(GlobalConsts.DeviceTypes), 129);
		knownTypes.Add(typeof(GlobalConsts.LimitSystemTypes), 130);
		knownTypes.Add(typeof(GlobalConsts.AcheivementTypes), 131);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot), 132);
		// This last entry holds 133, the highest value in the table; together with the 133 lines
		// above it, the count of Add calls is 134, matching the capacity set at the start.
		// Appending a type after this line means giving it 134 and raising that capacity to keep
		// the table from resizing. Placing it anywhere earlier means renumbering every entry that
		// follows.
		knownTypes.Add(typeof(GlobalConsts.TownObjectSlotTypes), 133);
	}
}
