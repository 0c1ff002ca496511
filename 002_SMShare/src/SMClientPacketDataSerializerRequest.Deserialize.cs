/*
 * Rebuilds objects from protobuf-net input for a fixed set of client-to-server request messages
 * and the shared types they carry, chosen by the numeric key protobuf-net passes in. The
 * Deserialize override is the single entry point. It switches on the key, casts the incoming value
 * to the type bound to that key, and hands the value and the reader to the matching Read overload
 * of this partial class. Keys 0 to 116 are request messages. Keys 117 to 133 are shared formats,
 * one nested helper type and GlobalConsts types. Each GlobalConsts key goes through a small helper
 * that supplies a fresh instance when no existing value is given.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class SMClientPacketDataSerializerRequest : TypeModel
{
	/// <summary>
	/// protobuf-net calls this with three things: the key of the type being read, the existing
	/// instance to merge into (or null when there is none), and the reader positioned at that
	/// object's data. The return value is the populated object. Because the signature uses object,
	/// any value-type result comes back boxed.
	/// </summary>
	protected override object Deserialize(int key, object value, ProtoReader source)
	{
		// Each case binds exactly one key to one type, and the keys run without a gap from 0 to
		// 133. The binding is positional. Inserting, removing or reordering a case changes which
		// type an existing key decodes as. The numbering therefore has to stay in step with
		// whatever assigns the keys on the writing side.
		switch (key)
		{
			// Request types are cast inline on value. Casting a null reference to a class type
			// yields null rather than throwing, so a missing instance reaches Read as null and
			// that overload decides what to build. A value of some other type throws
			// InvalidCastException at the cast, before anything is read from source.
			case 0: return Read((SM_Share.ClientServerPacket.ToServer.CheckAccountLinkWithBenderRequest)value, source);
			case 1: return Read((SM_Share.ClientServerPacket.ToServer.LoginAccountWithLinkBenderRequest)value, source);
			case 2: return Read((SM_Share.ClientServerPacket.ToServer.CreateAccountRequest)value, source);
			case 3: return Read((SM_Share.ClientServerPacket.ToServer.GetServerTimeRequest)value, source);
			case 4: return Read((SM_Share.ClientServerPacket.ToServer.GetNormalProductListRequest)value, source);
			case 5: return Read((SM_Share.ClientServerPacket.ToServer.GetMarketProductListRequest)value, source);
			case 6: return Read((SM_Share.ClientServerPacket.ToServer.CheckExistNickRequest)value, source);
			case 7: return Read((SM_Share.ClientServerPacket.ToServer.LoginRequest)value, source);
			case 8: return Read((SM_Share.ClientServerPacket.ToServer.RegistAccountWithLinkBenderRequest)value, source);
			case 9: return Read((SM_Share.ClientServerPacket.ToServer.UnregistAccountWithLinkBenderRequest)value, source);
			case 10: return Read((SM_Share.ClientServerPacket.ToServer.AcquireCouponRewardRequest)value, source);
			case 11: return Read((SM_Share.ClientServerPacket.ToServer.AcquireCurrencyForItemRequest)value, source);
			case 12: return Read((SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest)value, source);
			case 13: return Read((SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest)value, source);
			case 14: return Read((SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest)value, source);
			case 15: return Read((SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest)value, source);
			case 16: return Read((SM_Share.ClientServerPacket.ToServer.AcquireLoginRewardRequest)value, source);
			case 17: return Read((SM_Share.ClientServerPacket.ToServer.AcquireRandomTalkCollectionRequest)value, source);
			case 18: return Read((SM_Share.ClientServerPacket.ToServer.AcquireRewardFromIntervalRegenRequest)value, source);
			case 19: return Read((SM_Share.ClientServerPacket.ToServer.AcquireUnityAdsRewardRequest)value, source);
			case 20: return Read((SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest)value, source);
			case 21: return Read((SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest)value, source);
			case 22: return Read((SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest)value, source);
			case 23: return Read((SM_Share.ClientServerPacket.ToServer.CancelExploreRequest)value, source);
			case 24: return Read((SM_Share.ClientServerPacket.ToServer.CancelFlowerSeedRequest)value, source);
			case 25: return Read((SM_Share.ClientServerPacket.ToServer.ChangeAvataRequest)value, source);
			case 26: return Read((SM_Share.ClientServerPacket.ToServer.ChangeBadgeRequest)value, source);
			case 27: return Read((SM_Share.ClientServerPacket.ToServer.ChangeCommentRequest)value, source);
			case 28: return Read((SM_Share.ClientServerPacket.ToServer.ChangeNickRequest)value, source);
			case 29: return Read((SM_Share.ClientServerPacket.ToServer.ChangeServiceAgreeTermRequest)value, source);
			case 30: return Read((SM_Share.ClientServerPacket.ToServer.ChangeTownRequest)value, source);
			case 31: return Read((SM_Share.ClientServerPacket.ToServer.ChangeTownAvataRequest)value, source);
			case 32: return Read((SM_Share.ClientServerPacket.ToServer.CheckUsedPaymentRequest)value, source);
			case 33: return Read((SM_Share.ClientServerPacket.ToServer.CompleteCollectQuestRequest)value, source);
			case 34: return Read((SM_Share.ClientServerPacket.ToServer.CompleteExploreRequest)value, source);
			case 35: return Read((SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest)value, source);
			case 36: return Read((SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest)value, source);
			case 37: return Read((SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest)value, source);
			case 38: return Read((SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest)value, source);
			case 39: return Read((SM_Share.ClientServerPacket.ToServer.DeleteAccountRequest)value, source);
			case 40: return Read((SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest)value, source);
			case 41: return Read((SM_Share.ClientServerPacket.ToServer.UserGameDataRequest)value, source);
			case 42: return Read((SM_Share.ClientServerPacket.ToServer.GetAccountLinkListRequest)value, source);
			case 43: return Read((SM_Share.ClientServerPacket.ToServer.GetBadgeInventoryListRequest)value, source);
			case 44: return Read((SM_Share.ClientServerPacket.ToServer.GetCharacterStatusRequest)value, source);
			case 45: return Read((SM_Share.ClientServerPacket.ToServer.GetCollectQuestCompleteStateRequest)value, source);
			case 46: return Read((SM_Share.ClientServerPacket.ToServer.GetCollectQuestCompleteStateListRequest)value, source);
			case 47: return Read((SM_Share.ClientServerPacket.ToServer.GetCurrencyRequest)value, source);
			case 48: return Read((SM_Share.ClientServerPacket.ToServer.GetEnableEventListRequest)value, source);
			case 49: return Read((SM_Share.ClientServerPacket.ToServer.GetEnableEventStateRequest)value, source);
			case 50: return Read((SM_Share.ClientServerPacket.ToServer.GetExploreCompleteListRequest)value, source);
			case 51: return Read((SM_Share.ClientServerPacket.ToServer.GetFlowerpotListRequest)value, source);
			case 52: return Read((SM_Share.ClientServerPacket.ToServer.GetFlowerpotValueRequest)value, source);
			case 53: return Read((SM_Share.ClientServerPacket.ToServer.GetFriendUserListRequest)value, source);
			case 54: return Read((SM_Share.ClientServerPacket.ToServer.GetIntervalRegenStateRequest)value, source);
			case 55: return Read((SM_Share.ClientServerPacket.ToServer.GetInventoryValueRequest)value, source);
			case 56: return Read((SM_Share.ClientServerPacket.ToServer.GetLimitSystemDataListRequest)value, source);
			case 57: return Read((SM_Share.ClientServerPacket.ToServer.GetLoginRewardInfoListRequest)value, source);
			case 58: return Read((SM_Share.ClientServerPacket.ToServer.GetLoginRewardStatusRequest)value, source);
			case 59: return Read((SM_Share.ClientServerPacket.ToServer.GetMailStatusRequest)value, source);
			case 60: return Read((SM_Share.ClientServerPacket.ToServer.GetMailListWithPageRequest)value, source);
			case 61: return Read((SM_Share.ClientServerPacket.ToServer.GetMeteorListRequest)value, source);
			case 62: return Read((SM_Share.ClientServerPacket.ToServer.GetMiscStateRequest)value, source);
			case 63: return Read((SM_Share.ClientServerPacket.ToServer.GetRecommandUserListRequest)value, source);
			case 64: return Read((SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest)value, source);
			case 65: return Read((SM_Share.ClientServerPacket.ToServer.GetRewardSystemAcquiredListRequest)value, source);
			case 66: return Read((SM_Share.ClientServerPacket.ToServer.GetRunningExploreRequest)value, source);
			case 67: return Read((SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest)value, source);
			case 68: return Read((SM_Share.ClientServerPacket.ToServer.GetShopProductBuyRecordListRequest)value, source);
			case 69: return Read((SM_Share.ClientServerPacket.ToServer.GetTalkCollectionListRequest)value, source);
			case 70: return Read((SM_Share.ClientServerPacket.ToServer.GetTownDataRequest)value, source);
			case 71: return Read((SM_Share.ClientServerPacket.ToServer.GetTreasureHuntSlotListRequest)value, source);
			case 72: return Read((SM_Share.ClientServerPacket.ToServer.GetUnityAdsRewardStateRequest)value, source);
			case 73: return Read((SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest)value, source);
			case 74: return Read((SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByCurrencyWithLimitSystemRequest)value, source);
			case 75: return Read((SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByInventoryItemRequest)value, source);
			case 76: return Read((SM_Share.ClientServerPacket.ToServer.GetExploreCompleteValueRequest)value, source);
			case 77: return Read((SM_Share.ClientServerPacket.ToServer.LevelUpRequest)value, source);
			case 78: return Read((SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest)value, source);
			case 79: return Read((SM_Share.ClientServerPacket.ToServer.RecvHelpExploreRewardRequest)value, source);
			case 80: return Read((SM_Share.ClientServerPacket.ToServer.RecvMailRequest)value, source);
			case 81: return Read((SM_Share.ClientServerPacket.ToServer.RecvPresentFromFriendRequest)value, source);
			case 82: return Read((SM_Share.ClientServerPacket.ToServer.RemoveFriendRequest)value, source);
			case 83: return Read((SM_Share.ClientServerPacket.ToServer.RequestFriendRequest)value, source);
			case 84: return Read((SM_Share.ClientServerPacket.ToServer.AcquireRewardOnRewardSystemRequest)value, source);
			case 85: return Read((SM_Share.ClientServerPacket.ToServer.ResetMeteorSeedRequest)value, source);
			case 86: return Read((SM_Share.ClientServerPacket.ToServer.ResetTreasureHuntRequest)value, source);
			case 87: return Read((SM_Share.ClientServerPacket.ToServer.SellInventoryItemRequest)value, source);
			case 88: return Read((SM_Share.ClientServerPacket.ToServer.SendPresentToFriendRequest)value, source);
			case 89: return Read((SM_Share.ClientServerPacket.ToServer.SendPresentToAllFriendRequest)value, source);
			case 90: return Read((SM_Share.ClientServerPacket.ToServer.StartExploreRequest)value, source);
			case 91: return Read((SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest)value, source);
			case 92: return Read((SM_Share.ClientServerPacket.ToServer.UpdateAdidRequest)value, source);
			case 93: return Read((SM_Share.ClientServerPacket.ToServer.UpdateLimitSystemDataRequest)value, source);
			case 94: return Read((SM_Share.ClientServerPacket.ToServer.UpdateDeviceInfoRequest)value, source);
			case 95: return Read((SM_Share.ClientServerPacket.ToServer.UpdateReviewStateRequest)value, source);
			case 96: return Read((SM_Share.ClientServerPacket.ToServer.UpdateUserPublicDataRequest)value, source);
			case 97: return Read((SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeForIntervalRegenRequest)value, source);
			case 98: return Read((SM_Share.ClientServerPacket.ToServer.GetInteriorInventoryListRequest)value, source);
			case 99: return Read((SM_Share.ClientServerPacket.ToServer.AcquireInteriorRequest)value, source);
			case 100: return Read((SM_Share.ClientServerPacket.ToServer.GetAchievementListRequest)value, source);
			case 101: return Read((SM_Share.ClientServerPacket.ToServer.AcquireAchievementDailyRewardRequest)value, source);
			case 102: return Read((SM_Share.ClientServerPacket.ToServer.GetNominateStatusRequest)value, source);
			case 103: return Read((SM_Share.ClientServerPacket.ToServer.ConfirmNominateRequest)value, source);
			case 104: return Read((SM_Share.ClientServerPacket.ToServer.UnlockTownAvataSlotRequest)value, source);
			case 105: return Read((SM_Share.ClientServerPacket.ToServer.GetIllustRewardRecordListRequest)value, source);
			case 106: return Read((SM_Share.ClientServerPacket.ToServer.AcquireIllustRewardRequest)value, source);
			case 107: return Read((SM_Share.ClientServerPacket.ToServer.GetTownObjectListRequest)value, source);
			case 108: return Read((SM_Share.ClientServerPacket.ToServer.EquipTownObjectRequest)value, source);
			case 109: return Read((SM_Share.ClientServerPacket.ToServer.MoveTownObjectRequest)value, source);
			case 110: return Read((SM_Share.ClientServerPacket.ToServer.GetSeedBookRequest)value, source);
			case 111: return Read((SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest)value, source);
			case 112: return Read((SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest)value, source);
			case 113: return Read((SM_Share.ClientServerPacket.ToServer.GetLoginLimitRewardInfoListRequest)value, source);
			case 114: return Read((SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest)value, source);
			case 115: return Read((SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemChainForCurrencyRequest)value, source);
			case 116: return Read((SM_Share.ClientServerPacket.ToServer.GetItemCollectionListRequest)value, source);
			// From key 117 on, shared classes are cast inline like the requests. GlobalConsts
			// types are sent to a per-key helper instead, so a null value never reaches a cast
			// that could fail on it.
			case 117: return Read((SM_Share.ClientServerPacket.ShareFormat.AccountLinkBenderAppleInfo)value, source);
			case 118: return _118(value, source);
			// Worked case: key 119 with value null goes to _119. That helper skips the cast and
			// reads starting from a new MarketTypes instance instead of throwing.
			case 119: return _119(value, source);
			case 120: return _120(value, source);
			// CountableItemData sits between helper-routed keys 120 and 122 but is cast inline.
			// This shows that which path a key takes depends on its type, not on where it falls in
			// the numbering.
			case 121: return Read((SM_Share.ClientServerPacket.ShareFormat.CountableItemData)value, source);
			case 122: return _122(value, source);
			case 123: return _123(value, source);
			case 124: return _124(value, source);
			case 125: return Read((SM_Share.ClientServerPacket.ShareFormat.TownAvataData)value, source);
			case 126: return _126(value, source);
			case 127: return _127(value, source);
			// Key 128 binds ExploreHelpUser, a type nested inside StartExploreRequest. It has its
			// own key, separate from key 90, which binds the containing request. Nested messages
			// are looked up through this same switch.
			case 128: return Read((SM_Share.ClientServerPacket.ToServer.StartExploreRequest.ExploreHelpUser)value, source);
			case 129: return _129(value, source);
			case 130: return _130(value, source);
			case 131: return _131(value, source);
			case 132: return Read((SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot)value, source);
			// Key 133 is the last bound key. A new type added after it would take key 134, and
			// default would stop catching that number.
			case 133: return _133(value, source);
			// Any key below 0 or above 133 falls through to null, so this method neither throws
			// nor reads from source for an unknown key.
			default: return null;
		}
	}
	/// <summary>
	/// Unboxing null to a value type throws NullReferenceException, so each helper checks value
	/// before casting. When value is present, it is cast and passed on for merging. When absent, a
	/// new instance is constructed; for a value type that is its all-zero default. The Read result
	/// is returned through object, so a value type comes back boxed.
	/// </summary>
	internal static object _118(object value, ProtoReader source)
	{
		// Both branches call the same Read overload. Only the starting instance differs, so a null
		// and a supplied value decode the same source bytes into the same type.
		return value != null ? Read((GlobalConsts.AcccountLinkBenderType)value, source) : Read(new GlobalConsts.AcccountLinkBenderType(), source);
	}
	/// <summary>
	/// Same pattern as _118, reached from key 119. Given value null, Read receives new
	/// GlobalConsts.MarketTypes(), which equals default(GlobalConsts.MarketTypes) if that type is a
	/// value type.
	/// </summary>
	internal static object _119(object value, ProtoReader source)
	{
		return value != null ? Read((GlobalConsts.MarketTypes)value, source) : Read(new GlobalConsts.MarketTypes(), source);
	}
	/// <summary>
	/// Reached from key 120. A non-null value whose runtime type is not GlobalConsts.ItemTypes
	/// throws InvalidCastException at the cast, as in the class cases in the switch.
	/// </summary>
	internal static object _120(object value, ProtoReader source)
	{
		return value != null ? Read((GlobalConsts.ItemTypes)value, source) : Read(new GlobalConsts.ItemTypes(), source);
	}
	/// <summary>
	/// Reached from key 122. The jump from 120 is because key 121 is bound to CountableItemData,
	/// which is cast inline in the switch and has no helper.
	/// </summary>
	internal static object _122(object value, ProtoReader source)
	{
		return value != null ? Read((GlobalConsts.IntervalRegenTypes)value, source) : Read(new GlobalConsts.IntervalRegenTypes(), source);
	}
	/// <summary>
	/// Reached from key 123. Like every helper here, it is static and keeps no state, so calls with
	/// different readers do not affect each other.
	/// </summary>
	internal static object _123(object value, ProtoReader source)
	{
		return value != null ? Read((GlobalConsts.CurrencyTypes)value, source) : Read(new GlobalConsts.CurrencyTypes(), source);
	}
	/// <summary>
	/// Reached from key 124, after which key 125 is the inline TownAvataData cast. So
	/// GlobalConsts.BadgeSlotNumber is the last helper before the run of shared classes resumes.
	/// </summary>
	internal static object _124(object value, ProtoReader source)
	{
		return value != null ? Read((GlobalConsts.BadgeSlotNumber)value, source) : Read(new GlobalConsts.BadgeSlotNumber(), source);
	}
	/// <summary>
	/// Reached from key 126. Keys 126 and 127 are adjacent helpers, so they form a pair that shifts
	/// together if a case is inserted before them.
	/// </summary>
	internal static object _126(object value, ProtoReader source)
	{
		return value != null ? Read((GlobalConsts.MandrakeTypes)value, source) : Read(new GlobalConsts.MandrakeTypes(), source);
	}
	/// <summary>
	/// Reached from key 127. The next key, 128, is the nested ExploreHelpUser class, cast inline
	/// rather than routed here.
	/// </summary>
	internal static object _127(object value, ProtoReader source)
	{
		return value != null ? Read((GlobalConsts.PlantTypes)value, source) : Read(new GlobalConsts.PlantTypes(), source);
	}
	/// <summary>
	/// Reached from key 129, the first of three consecutive helper keys, 129 to 131.
	/// </summary>
	internal static object _129(object value, ProtoReader source)
	{
		return value != null ? Read((GlobalConsts.DeviceTypes)value, source) : Read(new GlobalConsts.DeviceTypes(), source);
	}
	/// <summary>
	/// Reached from key 130. The null check matters for a caller that has no prior
	/// GlobalConsts.LimitSystemTypes value, because the fresh instance stands in for it.
	/// </summary>
	internal static object _130(object value, ProtoReader source)
	{
		return value != null ? Read((GlobalConsts.LimitSystemTypes)value, source) : Read(new GlobalConsts.LimitSystemTypes(), source);
	}
	/// <summary>
	/// Reached from key 131. The type name is spelled as GlobalConsts.AcheivementTypes here, and
	/// the cast and the new expression must both name that exact type for the Read overload to
	/// bind.
	/// </summary>
	internal static object _131(object value, ProtoReader source)
	{
		return value != null ? Read((GlobalConsts.AcheivementTypes)value, source) : Read(new GlobalConsts.AcheivementTypes(), source);
	}
	/// <summary>
	/// Reached from key 133, the highest key the switch accepts. A value of null here reads into a
	/// fresh GlobalConsts.TownObjectSlotTypes, matching the other helpers.
	/// </summary>
	internal static object _133(object value, ProtoReader source)
	{
		return value != null ? Read((GlobalConsts.TownObjectSlotTypes)value, source) : Read(new GlobalConsts.TownObjectSlotTypes(), source);
	}
}
