/*
 * Builds the client's HTTP game requester and pairs each request packet type with the server page
 * that handles it. Create constructs the requester from a host, an error callback and two
 * serializers, then passes it to Regist before returning it, so callers never receive a requester
 * without its bindings. Regist runs two fixed lists of Bind calls on that same instance. The first
 * is a short group for account setup and linking, server time, product lists and nickname checks.
 * The second starts with Login and covers the per-user game actions. The class holds no state of
 * its own, and everything registered lives on the requester passed in.
 */
using System;
using SM_Share.ClientServerPacket.ToServer;
using OwlLibForUnity.Network.Packet;

namespace SM_Share.ClientSupport.Network {
	/// <summary>
	/// The class has no fields, so each Create call yields an independent requester carrying its
	/// own copy of the bindings, and separate requesters never share registrations through this
	/// class.
	/// </summary>
	public static class SMHttpGameRequesterCreator {
		/// <summary>
		/// The arguments go straight to the constructor with no checks here, so any validation of
		/// host, callback or serializers happens there. The request and response serializers are
		/// separate parameters, so outgoing and incoming data can use different formats.
		/// </summary>
		public static SMHttpGameRequester Create(string host, Action<string, Exception> unhandledErrorCallback, IDataSerializer requestDataSerializer, IDataSerializer responseDataSerializer) {
			var requester = new SMHttpGameRequester(host, unhandledErrorCallback, requestDataSerializer, responseDataSerializer);
			// Registration happens before the return, so a request sent right after Create already
			// has its page bound. Returning the requester first would hand out an instance with no
			// page mappings.
			Regist(requester);
			return requester;
		}

		/// <summary>
		/// This is internal rather than private so code in the same assembly can apply the
		/// identical bindings to a requester built without Create. Both groups are registered on
		/// the one instance given.
		/// </summary>
		internal static void Regist(SMHttpGameRequester requester) {
			// No request type appears in both lists, so neither group rebinds a type set by the
			// other.
			RegistNormalPacket(requester);
			RegistUserPacket(requester);
		}

		/// <summary>
		/// Seven bindings, kept apart from the Login request and the per-user actions bound in
		/// RegistUserPacket.
		/// </summary>
		static void RegistNormalPacket(SMHttpGameRequester requester) {            
            // Each entry pairs a request class with a page name formed from the class name minus
            // its Request suffix, plus .aspx. For example, CheckAccountLinkWithBenderRequest maps
            // to CheckAccountLinkWithBender.aspx. The string holds no host, because the host was
            // given to the constructor. Follow the same pattern when adding a packet, and bind
            // every new request type here or in the user list.
            requester.Bind<CheckAccountLinkWithBenderRequest>("CheckAccountLinkWithBender.aspx");
            requester.Bind<LoginAccountWithLinkBenderRequest>("LoginAccountWithLinkBender.aspx");
            requester.Bind<CreateAccountRequest>("CreateAccount.aspx");
            requester.Bind<GetServerTimeRequest>("GetServerTime.aspx");
            requester.Bind<GetMarketProductListRequest>("GetMarketProductList.aspx");
            requester.Bind<GetNormalProductListRequest>("GetNormalProductList.aspx");
            requester.Bind<CheckExistNickRequest>("CheckExistNick.aspx");
		}

		/// <summary>
		/// Login comes first, followed by link management and then the game actions. Unlike the
		/// first group, this list is not in alphabetical order, so look entries up by type name
		/// rather than by position.
		/// </summary>
		static void RegistUserPacket(SMHttpGameRequester requester) {
            // Login.aspx is a different page from LoginAccountWithLinkBender.aspx in the first
            // group, because the two request types are distinct and each needs its own binding.
            requester.Bind<LoginRequest>("Login.aspx");
            requester.Bind<RegistAccountWithLinkBenderRequest>("RegistAccountWithLinkBender.aspx");
            requester.Bind<UnregistAccountWithLinkBenderRequest>("UnregistAccountWithLinkBender.aspx");
            requester.Bind<AcquireCouponRewardRequest>("AcquireCouponReward.aspx");
            requester.Bind<AcquireCurrencyForItemRequest>("AcquireCurrencyForItem.aspx");
            requester.Bind<AcquireExploreRewardRequest>("AcquireExploreReward.aspx");                                   
            requester.Bind<AcquireIllustByCurrencyRequest>("AcquireIllustByCurrency.aspx");            
            requester.Bind<AcquireInventoryItemForCurrencyRequest>("AcquireInventoryItemForCurrency.aspx");
            requester.Bind<AcquireInventoryItemForItemRequest>("AcquireInventoryItemForItem.aspx");
            requester.Bind<AcquireLoginRewardRequest>("AcquireLoginReward.aspx");
            requester.Bind<AcquireRandomTalkCollectionRequest>("AcquireRandomTalkCollection.aspx");
            requester.Bind<AcquireRewardFromIntervalRegenRequest>("AcquireRewardFromIntervalRegen.aspx");
            requester.Bind<AcquireUnityAdsRewardRequest>("AcquireUnityAdsReward.aspx");
            requester.Bind<BuyBadgeRequest>("BuyBadge.aspx");
            requester.Bind<BuyMarketProductRequest>("BuyMarketProduct.aspx");
            requester.Bind<BuyNormalProductRequest>("BuyNormalProduct.aspx");
            requester.Bind<CancelExploreRequest>("CancelExplore.aspx");
            requester.Bind<CancelFlowerSeedRequest>("CancelFlowerSeed.aspx");
            requester.Bind<ChangeAvataRequest>("ChangeAvata.aspx");
            requester.Bind<ChangeBadgeRequest>("ChangeBadge.aspx");
            requester.Bind<ChangeCommentRequest>("ChangeComment.aspx");
            requester.Bind<ChangeNickRequest>("ChangeNick.aspx");
            requester.Bind<ChangeServiceAgreeTermRequest>("ChangeServiceAgreeTerm.aspx");
			// The tab-indented lines follow the same Bind pattern as their space-indented
			// neighbours. Only the whitespace differs.
			requester.Bind<ChangeTownRequest>("ChangeTown.aspx");
			requester.Bind<ChangeTownAvataRequest>("ChangeTownAvata.aspx");
            requester.Bind<CheckUsedPaymentRequest>("CheckUsedPayment.aspx");
            requester.Bind<CompleteCollectQuestRequest>("CompleteCollectQuest.aspx");
            requester.Bind<CompleteExploreRequest>("CompleteExplore.aspx");
            requester.Bind<CompleteTreasureHuntRequest>("CompleteTreasureHunt.aspx");
            requester.Bind<CompositeMandrakeRequest>("CompositeMandrake.aspx");
            requester.Bind<ConfirmFriendRequest>("ConfirmFriend.aspx");
            // DecreaseExploreLeftTimeRequest and DecreaseExploreLeftTimeForIntervalRegenRequest
            // further down are distinct types, so each has its own page.
            requester.Bind<DecreaseExploreLeftTimeRequest>("DecreaseExploreLeftTime.aspx");
            requester.Bind<DeleteAccountRequest>("DeleteAccount.aspx");
            requester.Bind<ReduceFlowerTimeFromInventoryItemRequest>("ReduceFlowerTimeFromInventoryItem.aspx");
            // UserGameDataRequest lacks the Get prefix that its neighbours carry. It still follows
            // the naming pattern and maps to UserGameData.aspx.
            requester.Bind<UserGameDataRequest>("UserGameData.aspx");
            requester.Bind<GetAccountLinkListRequest>("GetAccountLinkList.aspx");
            requester.Bind<GetBadgeInventoryListRequest>("GetBadgeInventoryList.aspx");
            requester.Bind<GetCharacterStatusRequest>("GetCharacterStatus.aspx");
            requester.Bind<GetCollectQuestCompleteStateRequest>("GetCollectQuestCompleteState.aspx");
            requester.Bind<GetCollectQuestCompleteStateListRequest>("GetCollectQuestCompleteStateList.aspx");
            requester.Bind<GetCurrencyRequest>("GetCurrency.aspx");
            requester.Bind<GetEnableEventListRequest>("GetEnableEventList.aspx");
            requester.Bind<GetEnableEventStateRequest>("GetEnableEventState.aspx");
            requester.Bind<GetExploreCompleteListRequest>("GetExploreCompleteList.aspx");
            requester.Bind<GetFlowerpotListRequest>("GetFlowerpotList.aspx");
            requester.Bind<GetFlowerpotValueRequest>("GetFlowerpotValue.aspx");
            requester.Bind<GetFriendUserListRequest>("GetFriendUserList.aspx");
            requester.Bind<GetIntervalRegenStateRequest>("GetIntervalRegenState.aspx");
            requester.Bind<GetInventoryValueRequest>("GetInventoryValue.aspx");
            requester.Bind<GetLimitSystemDataListRequest>("GetLimitSystemDataList.aspx");
            requester.Bind<GetLoginRewardInfoListRequest>("GetLoginRewardInfoList.aspx");
            requester.Bind<GetLoginRewardStatusRequest>("GetLoginRewardStatus.aspx");
            requester.Bind<GetMailStatusRequest>("GetMailStatus.aspx");
            requester.Bind<GetMailListWithPageRequest>("GetMailListWithPage.aspx");            
            requester.Bind<GetMeteorListRequest>("GetMeteorList.aspx");
            requester.Bind<GetMiscStateRequest>("GetMiscState.aspx");
            requester.Bind<GetRecommandUserListRequest>("GetRecommandUserList.aspx");
            // The page string copies the type name exactly, Requsted spelling included. Renaming
            // the class would not change the page it posts to unless this string is edited as
            // well.
            requester.Bind<GetFriendRequstedListRequest>("GetFriendRequstedList.aspx");
            requester.Bind<GetRewardSystemAcquiredListRequest>("GetRewardSystemAcquiredList.aspx");
            requester.Bind<GetRunningExploreRequest>("GetRunningExplore.aspx");
            requester.Bind<GetSearchUserListRequest>("GetSearchUserList.aspx");
            requester.Bind<GetShopProductBuyRecordListRequest>("GetShopProductBuyRecordList.aspx");            
            requester.Bind<GetTalkCollectionListRequest>("GetTalkCollectionList.aspx");
            requester.Bind<GetTownDataRequest>("GetTownData.aspx");
            requester.Bind<GetTreasureHuntSlotListRequest>("GetTreasureHuntSlotList.aspx");
            requester.Bind<GetUnityAdsRewardStateRequest>("GetUnityAdsRewardState.aspx");
            requester.Bind<HarvestAndPlantRequest>("HarvestAndPlant.aspx");
            // IncreaseMandrakeByCurrencyWithLimitSystemRequest and
            // IncreaseMandrakeByInventoryItemRequest are separate types bound to separate pages,
            // even though both names describe increasing a mandrake.
            requester.Bind<IncreaseMandrakeByCurrencyWithLimitSystemRequest>("IncreaseMandrakeByCurrencyWithLimitSystem.aspx");
            requester.Bind<IncreaseMandrakeByInventoryItemRequest>("IncreaseMandrakeByInventoryItem.aspx");
            requester.Bind<GetExploreCompleteValueRequest>("GetExploreCompleteValue.aspx");
            requester.Bind<LevelUpRequest>("LevelUp.aspx");
            requester.Bind<PlantSeedUseMeteorRequest>("PlantSeedUseMeteor.aspx");
            requester.Bind<RecvHelpExploreRewardRequest>("RecvHelpExploreReward.aspx");
            requester.Bind<RecvMailRequest>("RecvMail.aspx");
            requester.Bind<RecvPresentFromFriendRequest>("RecvPresentFromFriend.aspx");
            requester.Bind<RemoveFriendRequest>("RemoveFriend.aspx");
            requester.Bind<RequestFriendRequest>("RequestFriend.aspx");
            // AcquireRewardOnRewardSystemRequest sits between unrelated entries. Placement in this
            // list carries no meaning beyond the binding itself.
            requester.Bind<AcquireRewardOnRewardSystemRequest>("AcquireRewardOnRewardSystem.aspx");            
            requester.Bind<ResetMeteorSeedRequest>("ResetMeteorSeed.aspx");
            requester.Bind<ResetTreasureHuntRequest>("ResetTreasureHunt.aspx");
            requester.Bind<SellInventoryItemRequest>("SellInventoryItem.aspx");
            // SendPresentToFriendRequest and SendPresentToAllFriendRequest have separate bindings,
            // so each of the two send actions posts to its own page.
            requester.Bind<SendPresentToFriendRequest>("SendPresentToFriend.aspx");            
            requester.Bind<SendPresentToAllFriendRequest>("SendPresentToAllFriend.aspx");
            requester.Bind<StartExploreRequest>("StartExplore.aspx");
			requester.Bind<UnlockFlowerRequest>("UnlockFlower.aspx");
			requester.Bind<UpdateAdidRequest>("UpdateAdid.aspx");
            requester.Bind<UpdateLimitSystemDataRequest>("UpdateLimitSystemData.aspx");
			requester.Bind<UpdateDeviceInfoRequest>("UpdateDeviceInfo.aspx");
            requester.Bind<UpdateReviewStateRequest>("UpdateReviewState.aspx");
            requester.Bind<UpdateUserPublicDataRequest>("UpdateUserPublicData.aspx");
			requester.Bind<DecreaseExploreLeftTimeForIntervalRegenRequest>("DecreaseExploreLeftTimeForIntervalRegen.aspx");
			requester.Bind<GetInteriorInventoryListRequest>("GetInteriorInventoryList.aspx");
			requester.Bind<AcquireInteriorRequest>("AcquireInterior.aspx");
			requester.Bind<GetAchievementListRequest>("GetAchievementList.aspx");
            requester.Bind<AcquireAchievementDailyRewardRequest>("AcquireAchievementDailyReward.aspx");
            requester.Bind<GetNominateStatusRequest>("GetNominateStatus.aspx");
            requester.Bind<ConfirmNominateRequest>("ConfirmNominate.aspx");
            requester.Bind<UnlockTownAvataSlotRequest>("UnlockTownAvataSlot.aspx");
			requester.Bind<GetIllustRewardRecordListRequest>("GetIllustRewardRecordList.aspx");
            requester.Bind<AcquireIllustRewardRequest>("AcquireIllustReward.aspx");            
			requester.Bind<GetTownObjectListRequest>("GetTownObjectList.aspx");
			requester.Bind<EquipTownObjectRequest>("EquipTownObject.aspx");
			requester.Bind<MoveTownObjectRequest>("MoveTownObject.aspx");
			requester.Bind<GetSeedBookRequest>("GetSeedBook.aspx");
			requester.Bind<BuySeedBookRequest>("BuySeedBook.aspx");
			requester.Bind<PlantSeedUseSeedBookRequest>("PlantSeedUseSeedBook.aspx");
			requester.Bind<GetLoginLimitRewardInfoListRequest>("GetLoginLimitRewardInfoList.aspx");
			requester.Bind<AcquireLoginLimitRewardRequest>("AcquireLoginLimitReward.aspx");
			requester.Bind<AcquireInventoryItemChainForCurrencyRequest>("AcquireInventoryItemChainForCurrency.aspx");
			// New packets have been appended at the end of this group. A request type left out of
			// both lists gets no page from this class.
			requester.Bind<GetItemCollectionListRequest>("GetItemCollectionList.aspx");
		}
	}
}
