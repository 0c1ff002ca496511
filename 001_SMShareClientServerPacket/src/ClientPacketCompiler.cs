/*
 * Builds two protobuf registration models and passes each to Compile with the caller's class name
 * and DLL file name. ExportDLLFileResponse collects the ToClient response types and
 * ExportDLLFileRequest collects the ToServer request types. Each export creates its own
 * ProtoBufRegister, registers the normal group and then the user group into it, and only then
 * calls Compile. A type therefore reaches an output only if one of the two matching Regist methods
 * lists it. The request lists follow the response lists name for name and in the same order, so
 * each XResponse pairs with an XRequest.
 */
using OwlLibForUnity.Network.Packet;
using OwlLibForUnity.Network.Packet.DataSerializer;

using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ToServer;

namespace SM_Share.ClientServerPacket
{
	/// <summary>
	/// Holds no state: every member is static, and the only data passed around is the model an
	/// export method hands to its two Regist helpers.
	/// </summary>
	public class ClientPacketCompiler
	{
		/// <summary>
		/// Response side: registers the seven types from RegistToClientWithNormal, then those from
		/// RegistToClientWithUser, into one new model and compiles it. Calling it twice repeats the
		/// whole build, because nothing in this class is kept between calls.
		/// </summary>
		public static void ExportDLLFileResponse( string className, string dllFileName )
		{		
			// Each call gets a fresh model, and the two export methods never share a
			// ProtoBufRegister, so response types stay out of the request output and the other way
			// round.
			ProtoBufRegister model = new ProtoBufRegister();
			// The split into two helpers only groups the lists in the source; both groups end up
			// in the one model passed to Compile.
			RegistToClientWithNormal( model );
			RegistToClientWithUser( model );
			
			// Compile is the last step and receives className and dllFileName unchanged;
			// registration must be finished before it, since this method does nothing with the
			// model afterwards.
			model.Compile( className, dllFileName );
		}
		
		/// <summary>
		/// Request side, same shape as ExportDLLFileResponse: the seven ToServer types from
		/// RegistToServerWithNormal, then the rest from RegistToServerWithUser, then Compile with
		/// the given names.
		/// </summary>
		public static void ExportDLLFileRequest( string className, string dllFileName )
		{		
			// Like the response export, this model starts empty, so only the request types from
			// the two ToServer helpers reach this Compile call.
			ProtoBufRegister model = new ProtoBufRegister();
			RegistToServerWithNormal( model );
			RegistToServerWithUser( model );
			
			// Same Compile call as the response export; in this code the two outputs differ only
			// in the types registered and the names the caller passes.
			model.Compile( className, dllFileName );
		}
		
		
		
		/// <summary>
		/// Registers seven ToClient responses. The same seven appear as requests, in the same
		/// order, in RegistToServerWithNormal, so a call added here needs its request added there.
		/// </summary>
		private static void RegistToClientWithNormal( ProtoBufRegister model )
		{
			model.Regist<CheckAccountLinkWithBenderResponse >();
			model.Regist<LoginAccountWithLinkBenderResponse >();
			model.Regist<CreateAccountResponse >();
			// GetServerTimeResponse sits in this normal group next to account creation and login
			// by link, not in the user group.
			model.Regist<GetServerTimeResponse >();
			model.Regist<GetNormalProductListResponse >();
			model.Regist<GetMarketProductListResponse >();
			// CheckExistNickResponse closes the normal group, and CheckExistNickRequest is
			// likewise the last entry of RegistToServerWithNormal.
			model.Regist<CheckExistNickResponse>();
		}
		
		/// <summary>
		/// Registers the remaining ToClient responses, from LoginResponse to
		/// GetItemCollectionListResponse. Each Regist&lt;T&gt; call passes only a type argument to
		/// the model; no packet instance is built or sent here.
		/// </summary>
		private static void RegistToClientWithUser( ProtoBufRegister model )
		{
			// LoginResponse opens this group, and LoginRequest opens RegistToServerWithUser; the
			// two lists keep that pairing line for line down to GetItemCollectionList.
			model.Regist<LoginResponse >();
			model.Regist<RegistAccountWithLinkBenderResponse>();
			model.Regist<UnregistAccountWithLinkBenderResponse>();
			model.Regist<AcquireCouponRewardResponse >();
			model.Regist<AcquireCurrencyForItemResponse >();
			model.Regist<AcquireExploreRewardResponse >();
			model.Regist<AcquireIllustByCurrencyResponse >();
			model.Regist<AcquireInventoryItemForCurrencyResponse >();
			model.Regist<AcquireInventoryItemForItemResponse>();
            model.Regist<AcquireLoginRewardResponse>();
            model.Regist<AcquireRandomTalkCollectionResponse>();
            model.Regist<AcquireRewardFromIntervalRegenResponse>();
            model.Regist<AcquireUnityAdsRewardResponse>();
		    model.Regist<BuyBadgeResponse >();
			model.Regist<BuyMarketProductResponse >();
			model.Regist<BuyNormalProductResponse >();
			model.Regist<CancelExploreResponse >();
			model.Regist<CancelFlowerSeedResponse>();
			model.Regist<ChangeAvataResponse >();
			model.Regist<ChangeBadgeResponse >();
			model.Regist<ChangeCommentResponse >();
			model.Regist<ChangeNickResponse >();
			model.Regist<ChangeServiceAgreeTermResponse>();
			model.Regist<ChangeTownResponse >();
			model.Regist<ChangeTownAvataResponse >();
			model.Regist<CheckUsedPaymentResponse >();
			model.Regist<CompleteCollectQuestResponse >();
			model.Regist<CompleteExploreResponse >();
			model.Regist<CompleteTreasureHuntResponse >();
			model.Regist<CompositeMandrakeResponse >();
			model.Regist<ConfirmFriendResponse >();
			model.Regist<DecreaseExploreLeftTimeResponse >();
			model.Regist<DeleteAccountResponse >();
			model.Regist<ReduceFlowerTimeFromInventoryItemResponse>();
			// UserGameDataResponse sits among these entries rather than with the Get entries, and
			// its request sits at the same position in the request list.
			model.Regist<UserGameDataResponse >();
			model.Regist<GetAccountLinkListResponse >();
			model.Regist<GetBadgeInventoryListResponse >();
			model.Regist<GetCharacterStatusResponse >();
			model.Regist<GetCollectQuestCompleteStateResponse >();
			model.Regist<GetCollectQuestCompleteStateListResponse >();
			model.Regist<GetCurrencyResponse >();
			model.Regist<GetEnableEventListResponse>();
			model.Regist<GetEnableEventStateResponse>();
			model.Regist<GetExploreCompleteListResponse >();
			model.Regist<GetFlowerpotListResponse >();
			model.Regist<GetFlowerpotValueResponse >();
			model.Regist<GetFriendUserListResponse >();
			model.Regist<GetIntervalRegenStateResponse>();
			model.Regist<GetInventoryValueResponse >();
			model.Regist<GetLimitSystemDataListResponse>();
            model.Regist<GetLoginRewardInfoListResponse>();
			model.Regist<GetLoginRewardStatusResponse >();
			model.Regist<GetMailStatusResponse >();
			model.Regist<GetMailListWithPageResponse >();
			model.Regist<GetMeteorListResponse >();
			model.Regist<GetMiscStateResponse >();
			model.Regist<GetRecommandUserListResponse >();
			model.Regist<GetFriendRequstedListResponse >();
			model.Regist<GetRewardSystemAcquiredListResponse >();
			model.Regist<GetRunningExploreResponse >();
			model.Regist<GetSearchUserListResponse >();
            model.Regist<GetShopProductBuyRecordListResponse>();
            model.Regist<GetTalkCollectionListResponse>();
			model.Regist<GetTownDataResponse >();
			model.Regist<GetTreasureHuntSlotListResponse >();				
			model.Regist<GetUnityAdsRewardStateResponse>();
			model.Regist<HarvestAndPlantResponse >();
			model.Regist<IncreaseMandrakeByCurrencyWithLimitSystemResponse >();
			model.Regist<IncreaseMandrakeByInventoryItemResponse >();
			model.Regist<GetExploreCompleteValueResponse >();
			model.Regist<LevelUpResponse >();
			model.Regist<PlantSeedUseMeteorResponse >();
			model.Regist<RecvHelpExploreRewardResponse >();
			model.Regist<RecvMailResponse >();
			model.Regist<RecvPresentFromFriendResponse >();
			model.Regist<RemoveFriendResponse >();
			model.Regist<RequestFriendResponse >();
			model.Regist<AcquireRewardOnRewardSystemResponse >();
			model.Regist<ResetMeteorSeedResponse >();
			model.Regist<ResetTreasureHuntResponse >();
			model.Regist<SellInventoryItemResponse >();
			model.Regist<SendPresentToFriendResponse >();
			model.Regist<SendPresentToAllFriendResponse >();
			model.Regist<StartExploreResponse >();
			model.Regist<UnlockFlowerResponse >();
            model.Regist<UpdateAdidResponse>();
            model.Regist<UpdateLimitSystemDataResponse>();
            model.Regist<UpdateDeviceInfoResponse>();
			model.Regist<UpdateReviewStateResponse >();
			// UpdateUserPublicDataResponse ends the first run of this group; the blank line after
			// it is mirrored in the request list after UpdateUserPublicDataRequest.
			model.Regist<UpdateUserPublicDataResponse >();

			// The second run, from DecreaseExploreLeftTimeForIntervalRegen to
			// GetItemCollectionList, goes into the same model as the first; the gap is layout only
			// and does not change what is compiled.
			model.Regist<DecreaseExploreLeftTimeForIntervalRegenResponse >();
			model.Regist<GetInteriorInventoryListResponse>();
			model.Regist<AcquireInteriorResponse>();
			model.Regist<GetAchievementListResponse >();
			model.Regist<AcquireAchievementDailyRewardResponse >();
			model.Regist<GetNominateStatusResponse >();
			model.Regist<ConfirmNominateResponse >();	// 추천인 맺기
			model.Regist<UnlockTownAvataSlotResponse >();
			model.Regist<GetIllustRewardRecordListResponse >();
			model.Regist<AcquireIllustRewardResponse >();
			model.Regist<GetTownObjectListResponse >();
			model.Regist<EquipTownObjectResponse >();
			model.Regist<MoveTownObjectResponse >();
			model.Regist<GetSeedBookResponse >();
			model.Regist<BuySeedBookResponse>();
			model.Regist<PlantSeedUseSeedBookResponse >();
			model.Regist<GetLoginLimitRewardInfoListResponse >();
			model.Regist<AcquireLoginLimitRewardResponse >();
			model.Regist<AcquireInventoryItemChainForCurrencyResponse >();
		    // Last response registered. A new response appended after it should be matched by its
		    // request appended after GetItemCollectionListRequest in RegistToServerWithUser.
		    model.Regist<GetItemCollectionListResponse>();
		}
		
		/// <summary>
		/// Registers the seven ToServer requests that pair with the responses in
		/// RegistToClientWithNormal, in the same order. Each type is written fully qualified, which
		/// pins it to the ToServer namespace even though ToClient is also imported.
		/// </summary>
		private static void RegistToServerWithNormal( ProtoBufRegister model )
		{
			model.Regist<SM_Share.ClientServerPacket.ToServer.CheckAccountLinkWithBenderRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.LoginAccountWithLinkBenderRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.CreateAccountRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetServerTimeRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetNormalProductListRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetMarketProductListRequest >();
			// Last of the seven; ExportDLLFileRequest then moves on to RegistToServerWithUser with
			// the same model.
			model.Regist<SM_Share.ClientServerPacket.ToServer.CheckExistNickRequest> ();
		}
		
		/// <summary>
		/// Registers the ToServer requests that pair with RegistToClientWithUser, from LoginRequest
		/// to GetItemCollectionListRequest, in the same order and with the same blank-line split
		/// after UpdateUserPublicDataRequest.
		/// </summary>
		private static void RegistToServerWithUser( ProtoBufRegister model )
		{
			// LoginRequest heads this group as LoginResponse heads the response group; because
			// both lists keep the same order, each entry can be checked against its partner by
			// position.
			model.Regist<SM_Share.ClientServerPacket.ToServer.LoginRequest>();
			model.Regist<SM_Share.ClientServerPacket.ToServer.RegistAccountWithLinkBenderRequest>();
			model.Regist<SM_Share.ClientServerPacket.ToServer.UnregistAccountWithLinkBenderRequest>();
			model.Regist<SM_Share.ClientServerPacket.ToServer.AcquireCouponRewardRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.AcquireCurrencyForItemRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest >();
            model.Regist<SM_Share.ClientServerPacket.ToServer.AcquireLoginRewardRequest>();
            model.Regist<SM_Share.ClientServerPacket.ToServer.AcquireRandomTalkCollectionRequest>();
            model.Regist<SM_Share.ClientServerPacket.ToServer.AcquireRewardFromIntervalRegenRequest>();
            model.Regist<SM_Share.ClientServerPacket.ToServer.AcquireUnityAdsRewardRequest>();
			model.Regist<SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.CancelExploreRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.CancelFlowerSeedRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.ChangeAvataRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.ChangeBadgeRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.ChangeCommentRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.ChangeNickRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.ChangeServiceAgreeTermRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.ChangeTownRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.ChangeTownAvataRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.CheckUsedPaymentRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.CompleteCollectQuestRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.CompleteExploreRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.DeleteAccountRequest >();
			// The space before the empty parentheses here and on the next line is formatting only;
			// it makes the same Regist<T>() call as the other lines.
			model.Regist<SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest > ();
			model.Regist<SM_Share.ClientServerPacket.ToServer.UserGameDataRequest > ();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetAccountLinkListRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetBadgeInventoryListRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetCharacterStatusRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetCollectQuestCompleteStateRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetCollectQuestCompleteStateListRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetCurrencyRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetEnableEventListRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetEnableEventStateRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetExploreCompleteListRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetFlowerpotListRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetFlowerpotValueRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetFriendUserListRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetIntervalRegenStateRequest>();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetInventoryValueRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetLimitSystemDataListRequest >();
            model.Regist<SM_Share.ClientServerPacket.ToServer.GetLoginRewardInfoListRequest>();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetLoginRewardStatusRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetMailStatusRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetMailListWithPageRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetMeteorListRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetMiscStateRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetRecommandUserListRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetRewardSystemAcquiredListRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetRunningExploreRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest >();
            model.Regist<SM_Share.ClientServerPacket.ToServer.GetShopProductBuyRecordListRequest>();
            model.Regist<SM_Share.ClientServerPacket.ToServer.GetTalkCollectionListRequest>();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetTownDataRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetTreasureHuntSlotListRequest >();
            model.Regist<SM_Share.ClientServerPacket.ToServer.GetUnityAdsRewardStateRequest>();
            model.Regist<SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByCurrencyWithLimitSystemRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByInventoryItemRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetExploreCompleteValueRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.LevelUpRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.RecvHelpExploreRewardRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.RecvMailRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.RecvPresentFromFriendRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.RemoveFriendRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.RequestFriendRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.AcquireRewardOnRewardSystemRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.ResetMeteorSeedRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.ResetTreasureHuntRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.SellInventoryItemRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.SendPresentToFriendRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.SendPresentToAllFriendRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.StartExploreRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest >();
            model.Regist<SM_Share.ClientServerPacket.ToServer.UpdateAdidRequest>();
            model.Regist<SM_Share.ClientServerPacket.ToServer.UpdateLimitSystemDataRequest>();
            model.Regist<SM_Share.ClientServerPacket.ToServer.UpdateDeviceInfoRequest>();
			model.Regist<SM_Share.ClientServerPacket.ToServer.UpdateReviewStateRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.UpdateUserPublicDataRequest >();

			// Second run of the request group, matching the response run that starts with
			// DecreaseExploreLeftTimeForIntervalRegenResponse.
			model.Regist<SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeForIntervalRegenRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetInteriorInventoryListRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.AcquireInteriorRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetAchievementListRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.AcquireAchievementDailyRewardRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetNominateStatusRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.ConfirmNominateRequest >();	// 추천인 맺기
			model.Regist<SM_Share.ClientServerPacket.ToServer.UnlockTownAvataSlotRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetIllustRewardRecordListRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.AcquireIllustRewardRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetTownObjectListRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.EquipTownObjectRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.MoveTownObjectRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetSeedBookRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.GetLoginLimitRewardInfoListRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest >();
			model.Regist<SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemChainForCurrencyRequest >();
		    // Last request registered, paired with GetItemCollectionListResponse at the end of
		    // RegistToClientWithUser.
		    model.Regist<SM_Share.ClientServerPacket.ToServer.GetItemCollectionListRequest>();
		}
	}
}
