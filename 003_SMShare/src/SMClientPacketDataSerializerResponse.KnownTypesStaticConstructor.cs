/*
 * Builds a fixed lookup table for this protobuf-net TypeModel subclass, giving each listed type a
 * distinct integer from 0 to 152. The table is a private static dictionary, and in this part of
 * the class it is filled only by the static constructor. The runtime finishes that constructor
 * before any instance or static member of the class can be used, so the table is complete by then.
 * Numbers follow the order of the Add calls. The ToClient response types take 0 to 116, and the
 * remaining ShareFormat, shop, nested and GlobalConsts types take 117 to 152.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class SMClientPacketDataSerializerResponse : TypeModel
{
	/// <summary>
	/// The initial capacity of 153 equals the number of Add calls below (keys 0 through 152), so
	/// filling the table never triggers a resize. Adding more types still works but grows the
	/// dictionary past this size. The readonly modifier fixes only the reference, not the
	/// dictionary's contents.
	/// </summary>
	private static readonly Dictionary<System.Type, int> knownTypes = new Dictionary<System.Type, int>(153);
	/// <summary>
	/// The runtime runs this constructor at most once, after the field initializer above has
	/// created the empty dictionary. Add throws ArgumentException for a type that is already
	/// present. Listing the same type twice therefore makes the constructor fail, and every later
	/// use of the class then throws TypeInitializationException. Add does not check the values, so
	/// a repeated or skipped number would not be detected here.
	/// </summary>
	static SMClientPacketDataSerializerResponse()
	{
		// Numbers start at 0 and rise by one with each call, so a type's number equals its
		// position in this list. For example, this first entry gets 0, and LoginResponse, the
		// eighth entry, gets 7.
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.CheckAccountLinkWithBenderResponse), 0);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.LoginAccountWithLinkBenderResponse), 1);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.CreateAccountResponse), 2);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetServerTimeResponse), 3);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetNormalProductListResponse), 4);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetMarketProductListResponse), 5);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.CheckExistNickResponse), 6);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.LoginResponse), 7);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.RegistAccountWithLinkBenderResponse), 8);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.UnregistAccountWithLinkBenderResponse), 9);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.AcquireCouponRewardResponse), 10);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.AcquireCurrencyForItemResponse), 11);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.AcquireExploreRewardResponse), 12);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.AcquireIllustByCurrencyResponse), 13);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.AcquireInventoryItemForCurrencyResponse), 14);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.AcquireInventoryItemForItemResponse), 15);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.AcquireLoginRewardResponse), 16);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.AcquireRandomTalkCollectionResponse), 17);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.AcquireRewardFromIntervalRegenResponse), 18);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse), 19);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.BuyBadgeResponse), 20);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.BuyMarketProductResponse), 21);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.BuyNormalProductResponse), 22);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.CancelExploreResponse), 23);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.CancelFlowerSeedResponse), 24);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.ChangeAvataResponse), 25);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.ChangeBadgeResponse), 26);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.ChangeCommentResponse), 27);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.ChangeNickResponse), 28);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.ChangeServiceAgreeTermResponse), 29);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.ChangeTownResponse), 30);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.ChangeTownAvataResponse), 31);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.CheckUsedPaymentResponse), 32);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.CompleteCollectQuestResponse), 33);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.CompleteExploreResponse), 34);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.CompleteTreasureHuntResponse), 35);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.CompositeMandrakeResponse), 36);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.ConfirmFriendResponse), 37);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.DecreaseExploreLeftTimeResponse), 38);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.DeleteAccountResponse), 39);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.ReduceFlowerTimeFromInventoryItemResponse), 40);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.UserGameDataResponse), 41);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetAccountLinkListResponse), 42);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetBadgeInventoryListResponse), 43);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetCharacterStatusResponse), 44);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetCollectQuestCompleteStateResponse), 45);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetCollectQuestCompleteStateListResponse), 46);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetCurrencyResponse), 47);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetEnableEventListResponse), 48);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetEnableEventStateResponse), 49);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetExploreCompleteListResponse), 50);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetFlowerpotListResponse), 51);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetFlowerpotValueResponse), 52);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetFriendUserListResponse), 53);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetIntervalRegenStateResponse), 54);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetInventoryValueResponse), 55);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetLimitSystemDataListResponse), 56);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetLoginRewardInfoListResponse), 57);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetLoginRewardStatusResponse), 58);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetMailStatusResponse), 59);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetMailListWithPageResponse), 60);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetMeteorListResponse), 61);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetMiscStateResponse), 62);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetRecommandUserListResponse), 63);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetFriendRequstedListResponse), 64);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetRewardSystemAcquiredListResponse), 65);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetRunningExploreResponse), 66);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetSearchUserListResponse), 67);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetShopProductBuyRecordListResponse), 68);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetTalkCollectionListResponse), 69);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetTownDataResponse), 70);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetTreasureHuntSlotListResponse), 71);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetUnityAdsRewardStateResponse), 72);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.HarvestAndPlantResponse), 73);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByCurrencyWithLimitSystemResponse), 74);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByInventoryItemResponse), 75);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetExploreCompleteValueResponse), 76);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.LevelUpResponse), 77);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.PlantSeedUseMeteorResponse), 78);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.RecvHelpExploreRewardResponse), 79);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.RecvMailResponse), 80);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.RecvPresentFromFriendResponse), 81);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.RemoveFriendResponse), 82);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.RequestFriendResponse), 83);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.AcquireRewardOnRewardSystemResponse), 84);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.ResetMeteorSeedResponse), 85);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.ResetTreasureHuntResponse), 86);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.SellInventoryItemResponse), 87);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.SendPresentToFriendResponse), 88);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.SendPresentToAllFriendResponse), 89);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.StartExploreResponse), 90);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.UnlockFlowerResponse), 91);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.UpdateAdidResponse), 92);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.UpdateLimitSystemDataResponse), 93);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.UpdateDeviceInfoResponse), 94);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.UpdateReviewStateResponse), 95);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.UpdateUserPublicDataResponse), 96);
		// Numbering follows insertion order, not grouping by name. This explore-related response
		// gets 97, while the other explore responses sit at 12, 23, 34, 38, 50, 66, 76 and 90.
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.DecreaseExploreLeftTimeForIntervalRegenResponse), 97);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetInteriorInventoryListResponse), 98);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.AcquireInteriorResponse), 99);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetAchievementListResponse), 100);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.AcquireAchievementDailyRewardResponse), 101);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetNominateStatusResponse), 102);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.ConfirmNominateResponse), 103);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.UnlockTownAvataSlotResponse), 104);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetIllustRewardRecordListResponse), 105);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.AcquireIllustRewardResponse), 106);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetTownObjectListResponse), 107);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.EquipTownObjectResponse), 108);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.MoveTownObjectResponse), 109);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetSeedBookResponse), 110);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.BuySeedBookResponse), 111);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.PlantSeedUseSeedBookResponse), 112);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetLoginLimitRewardInfoListResponse), 113);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.AcquireLoginLimitRewardResponse), 114);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.AcquireInventoryItemChainForCurrencyResponse), 115);
		// This is the last ToClient response type, so the response block holds 117 entries,
		// numbered 0 through 116.
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetItemCollectionListResponse), 116);
		// From here on the entries are not ToClient response types. This block starts with the two
		// top-level shop product types at 117 and 118, followed by ShareFormat, nested and
		// GlobalConsts types.
		knownTypes.Add(typeof(ShopNormalProductInfo), 117);
		knownTypes.Add(typeof(ShopMarketProductInfo), 118);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ShareFormat.CountableItemData), 119);
		// GlobalConsts types are mixed in among the ShareFormat types rather than grouped
		// together. These two get 120 and 121, with a ShareFormat type at 119 before them and
		// another at 122 after them.
		knownTypes.Add(typeof(GlobalConsts.ItemTypes), 120);
		knownTypes.Add(typeof(GlobalConsts.IntervalRegenTypes), 121);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ShareFormat.FlowerpotData), 122);
		knownTypes.Add(typeof(GlobalConsts.BadgeSlotNumber), 123);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ShareFormat.TownAvataData), 124);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ShareFormat.AchievementAmountStatus), 125);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ShareFormat.SlotGroupList), 126);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ShareFormat.BitGroupListRow), 127);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ShareFormat.AccountLinkInfo), 128);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ShareFormat.EventStateInfo), 129);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ShareFormat.FriendUserData), 130);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ShareFormat.LimitSystemData), 131);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ShareFormat.LoginRewardInfo), 132);
		// A nested type gets its own key, separate from its enclosing type. MailInfo gets 133,
		// while GetMailListWithPageResponse itself has 60.
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetMailListWithPageResponse.MailInfo), 133);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ShareFormat.OpenUserPublicData), 134);
		// RecordInfo gets 135, distinct from its enclosing GetRewardSystemAcquiredListResponse at
		// 65.
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ToClient.GetRewardSystemAcquiredListResponse.RecordInfo), 135);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ShareFormat.RunningExploreAvataSlotInfo), 136);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ShareFormat.ExploreHelpUserInfo), 137);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ShareFormat.TownData), 138);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ShareFormat.TreasureHuntSlot), 139);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ShareFormat.AchievementStatus), 140);
		knownTypes.Add(typeof(GlobalConsts.AcheivementTypes), 141);
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot), 142);
		knownTypes.Add(typeof(GlobalConsts.CurrencyTypes), 143);
		knownTypes.Add(typeof(GlobalConsts.PlantTypes), 144);
		// SlotGroupRow gets 145, distinct from its enclosing SlotGroupList at 126.
		knownTypes.Add(typeof(SM_Share.ClientServerPacket.ShareFormat.SlotGroupList.SlotGroupRow), 145);
		knownTypes.Add(typeof(GlobalConsts.AcccountLinkBenderType), 146);
		knownTypes.Add(typeof(GlobalConsts.EventTypes), 147);
		knownTypes.Add(typeof(GlobalConsts.EventLimitType), 148);
		knownTypes.Add(typeof(GlobalConsts.LimitSystemTypes), 149);
		knownTypes.Add(typeof(GlobalConsts.RewardRecordType), 150);
		knownTypes.Add(typeof(GlobalConsts.MandrakeTypes), 151);
		// This is the final entry. Its number, 152, plus one gives the 153 entries that the
		// dictionary's capacity was sized for.
		knownTypes.Add(typeof(GlobalConsts.TownObjectSlotTypes), 152);
	}
}
