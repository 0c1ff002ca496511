/*
 * Turns a fixed set of request, shared-format and enum types into protobuf wire data and back,
 * with one `Write`/`Read` overload pair per type. `GetKeyImpl` maps a runtime `Type` to an integer
 * key through `knownTypes`. `Serialize` takes that key, casts the boxed value back to its type and
 * calls the matching `Write` overload. Enum overloads write a single varint field 1 and read a raw
 * int32. `TownObjectSlot` is the one message written and read field by field: zero fields are left
 * out, and reading builds the instance only when it is first needed.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class SMClientPacketDataSerializerRequest : TypeModel {
	/// <summary>
	/// The `value` argument is never read; it only lets overload resolution pick this method. The
	/// reader must already sit on a varint field, because only the payload is read here. Any int32
	/// is cast to the enum, including numbers with no named member.
	/// </summary>
	private static GlobalConsts.DeviceTypes Read(GlobalConsts.DeviceTypes value, ProtoReader source) {
		return (GlobalConsts.DeviceTypes)source.ReadInt32();
	}

	/// <summary>
	/// Field 1 is written even when the value is zero, unlike the zero checks in the
	/// `TownObjectSlot` writer. Under standard protobuf varint encoding a negative member takes ten
	/// bytes. The header for field 1 as a varint is the single byte 0x08.
	/// </summary>
	private static void Write(GlobalConsts.LimitSystemTypes value, ProtoWriter dest) {
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32((int)value, dest);
	}

	/// <summary>
	/// This mirrors the writer above: the payload goes back to the enum unchecked, so unknown
	/// numbers sent by a peer survive as plain values.
	/// </summary>
	private static GlobalConsts.LimitSystemTypes Read(GlobalConsts.LimitSystemTypes value, ProtoReader source) {
		return (GlobalConsts.LimitSystemTypes)source.ReadInt32();
	}

	/// <summary>
	/// This uses the same layout as the other enum writers, field 1 as a varint, so its `Read` twin
	/// below can decode it with one `ReadInt32`.
	/// </summary>
	private static void Write(GlobalConsts.AcheivementTypes value, ProtoWriter dest) {
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32((int)value, dest);
	}

	/// <summary>
	/// The ignored `value` argument only selects this overload. Whatever the stream holds is cast
	/// straight to `AcheivementTypes`.
	/// </summary>
	private static GlobalConsts.AcheivementTypes Read(GlobalConsts.AcheivementTypes value, ProtoReader source) {
		return (GlobalConsts.AcheivementTypes)source.ReadInt32();
	}

	/// <summary>
	/// Field numbers 1 to 5 here must stay in step with the `field ==` tests in the `Read` overload
	/// below. Renumbering one side alone makes values land in the wrong properties or be skipped as
	/// unknown.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot value, ProtoWriter dest) {
		// The type test is exact, so an instance of a derived class is rejected through
		// `ThrowUnexpectedSubtype` rather than written as a bare slot. Only the five base
		// properties would be known here.
		if (value.GetType() != typeof(SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot), value.GetType());
		}
		GlobalConsts.TownObjectSlotTypes slotType = value.TownObjectSlotType;
		// Every field is written only when it is non-zero, and an absent field is left at its
		// constructor value by the reader. For example, type 0, slot 0, object 7 and both
		// positions 0.0 encode as just two bytes: header 0x18, which is field 3 shifted left three
		// bits with wire type 0, then 0x07.
		if (slotType != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32((int)slotType, dest);
		}
		short slotId = value.SlotId;
		if (slotId != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			// The short is written as a varint, so small slot numbers cost one byte after the
			// header.
			ProtoWriter.WriteInt16(slotId, dest);
		}
		int objectId = value.ObjectId;
		if (objectId != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(objectId, dest);
		}
		double positionX = value.PositionX;
		// `-0.0 != 0.0` is false in C#, so negative zero is left out and reads back as positive
		// zero. NaN compares unequal to zero and is written.
		if (positionX != 0.0) {
			// Doubles use the Fixed64 wire type, eight bytes each. The header for field 4 is 0x21,
			// which is 4 shifted left three bits, plus wire type 1.
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, dest);
			ProtoWriter.WriteDouble(positionX, dest);
		}
		double positionY = value.PositionY;
		if (positionY != 0.0) {
			// The header for field 5 is 0x29. The reader sends it to `PositionY`, so swapping the
			// two numbers would swap the axes.
			ProtoWriter.WriteFieldHeader(5, WireType.Fixed64, dest);
			ProtoWriter.WriteDouble(positionY, dest);
		}
	}

	/// <summary>
	/// The reader either fills the slot passed in or, when `value` is null, creates one. Fields
	/// that appear set their property, so values already on a passed-in instance stay unless the
	/// stream overwrites them.
	/// </summary>
	private static SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot Read(SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot value, ProtoReader source) {
		int field;
		// The loop runs until `ReadFieldHeader` returns zero or less, which marks the end of this
		// message's data. Each branch ends in `continue`, so exactly one branch handles each
		// header.
		while ((field = source.ReadFieldHeader()) > 0) {
			GlobalConsts.TownObjectSlotTypes slotType;
			if (field == 1) {
				// This is lazy creation. The new instance is passed to `ProtoReader.NoteObject`
				// before any field is stored in it, and the same three steps repeat in every
				// branch so that whichever field comes first creates the object.
				if (value == null) {
					SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot created = new SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				// The enum value is not range-checked; any int32 from the stream becomes the slot
				// type.
				slotType = (GlobalConsts.TownObjectSlotTypes)source.ReadInt32();
				value.TownObjectSlotType = slotType;
				continue;
			}
			short slotId;
			if (field == 2) {
				if (value == null) {
					SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot created = new SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				// Field 2 comes back through `ReadInt16`, matching the `WriteInt16` on the writing
				// side.
				slotId = source.ReadInt16();
				value.SlotId = slotId;
				continue;
			}
			int objectId;
			if (field == 3) {
				if (value == null) {
					SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot created = new SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				objectId = source.ReadInt32();
				// If field 3 occurs twice, the later value overwrites the earlier one, because
				// each occurrence is simply assigned.
				value.ObjectId = objectId;
				continue;
			}
			double position;
			if (field == 4) {
				if (value == null) {
					SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot created = new SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				// The one `position` local serves both coordinate fields. Each branch reads eight
				// bytes and assigns them at once, so the value never crosses from one branch to
				// the other.
				position = source.ReadDouble();
				value.PositionX = position;
				continue;
			}
			if (field == 5) {
				if (value == null) {
					SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot created = new SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				position = source.ReadDouble();
				value.PositionY = position;
				continue;
			}
			// A field number outside 1 to 5, for example 6, falls through to here. The instance is
			// still created, and the payload is skipped by `SkipField` using the header's wire
			// type, so decoding continues with the next field.
			if (value == null) {
				SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot created = new SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot();
				ProtoReader.NoteObject(created, source);
				value = created;
			}
			source.SkipField();
		}
		// An empty message with no headers at all still yields a fresh slot with default values.
		// The method never returns null.
		if (value == null) {
			SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot created = new SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot();
			ProtoReader.NoteObject(created, source);
			value = created;
		}
		return value;
	}

	/// <summary>
	/// This writes the slot type as a top-level value under field 1. Inside a `TownObjectSlot` it
	/// is written inline by the method above, which does not call this one.
	/// </summary>
	private static void Write(GlobalConsts.TownObjectSlotTypes value, ProtoWriter dest) {
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32((int)value, dest);
	}

	/// <summary>
	/// The twin of the writer above. The enum is read back from a bare int32 without validation.
	/// </summary>
	private static GlobalConsts.TownObjectSlotTypes Read(GlobalConsts.TownObjectSlotTypes value, ProtoReader source) {
		return (GlobalConsts.TownObjectSlotTypes)source.ReadInt32();
	}

	/// <summary>
	/// The lookup is keyed by the exact runtime `Type`. A type missing from `knownTypes`, including
	/// a subclass of a listed type, yields -1. The keys returned here are the same numbers that
	/// `Serialize` switches on, so both must change together.
	/// </summary>
	protected override int GetKeyImpl(Type type) {
		int key;
		if (knownTypes.TryGetValue(type, out key)) {
			return key;
		}
		return -1;
	}

	/// <summary>
	/// Returning false tells the protobuf-net base model not to store `DateTime.Kind` alongside
	/// `DateTime` values written through this model.
	/// </summary>
	protected override bool SerializeDateTimeKind() {
		return false;
	}

	/// <summary>
	/// The key picks the `Write` overload. `index / 128` first narrows it to a block of 128 keys,
	/// then an inner switch picks the exact key. For example, key 132 gives 132 / 128 = 1, and
	/// inner case 132 casts to `TownObjectSlot`. A key with no case writes nothing. Because integer
	/// division truncates toward zero, -1 / 128 is 0, so -1 enters the first block and matches no
	/// inner case there.
	/// </summary>
	protected override void Serialize(int key, object value, ProtoWriter dest) {
		int index = key;
		switch (index / 128) {
			case 0:
				// Keys 0 to 127 live in this block. The cast in each case must name the type
				// registered under that key in `knownTypes`, or it throws `InvalidCastException`.
				switch (index) {
					case 0:
						// Key 0 sends the boxed object to the `Write` overload for this request
						// type. The cases that follow do the same for the other keys.
						Write((SM_Share.ClientServerPacket.ToServer.CheckAccountLinkWithBenderRequest)value, dest);
						break;
					case 1:
						Write((SM_Share.ClientServerPacket.ToServer.LoginAccountWithLinkBenderRequest)value, dest);
						break;
					case 2:
						Write((SM_Share.ClientServerPacket.ToServer.CreateAccountRequest)value, dest);
						break;
					case 3:
						Write((SM_Share.ClientServerPacket.ToServer.GetServerTimeRequest)value, dest);
						break;
					case 4:
						Write((SM_Share.ClientServerPacket.ToServer.GetNormalProductListRequest)value, dest);
						break;
					case 5:
						Write((SM_Share.ClientServerPacket.ToServer.GetMarketProductListRequest)value, dest);
						break;
					case 6:
						Write((SM_Share.ClientServerPacket.ToServer.CheckExistNickRequest)value, dest);
						break;
					case 7:
						Write((SM_Share.ClientServerPacket.ToServer.LoginRequest)value, dest);
						break;
					case 8:
						Write((SM_Share.ClientServerPacket.ToServer.RegistAccountWithLinkBenderRequest)value, dest);
						break;
					case 9:
						Write((SM_Share.ClientServerPacket.ToServer.UnregistAccountWithLinkBenderRequest)value, dest);
						break;
					case 10:
						Write((SM_Share.ClientServerPacket.ToServer.AcquireCouponRewardRequest)value, dest);
						break;
					case 11:
						Write((SM_Share.ClientServerPacket.ToServer.AcquireCurrencyForItemRequest)value, dest);
						break;
					case 12:
						Write((SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest)value, dest);
						break;
					case 13:
						Write((SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest)value, dest);
						break;
					case 14:
						Write((SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest)value, dest);
						break;
					case 15:
						Write((SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest)value, dest);
						break;
					case 16:
						Write((SM_Share.ClientServerPacket.ToServer.AcquireLoginRewardRequest)value, dest);
						break;
					case 17:
						Write((SM_Share.ClientServerPacket.ToServer.AcquireRandomTalkCollectionRequest)value, dest);
						break;
					case 18:
						Write((SM_Share.ClientServerPacket.ToServer.AcquireRewardFromIntervalRegenRequest)value, dest);
						break;
					case 19:
						Write((SM_Share.ClientServerPacket.ToServer.AcquireUnityAdsRewardRequest)value, dest);
						break;
					case 20:
						Write((SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest)value, dest);
						break;
					case 21:
						Write((SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest)value, dest);
						break;
					case 22:
						Write((SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest)value, dest);
						break;
					case 23:
						Write((SM_Share.ClientServerPacket.ToServer.CancelExploreRequest)value, dest);
						break;
					case 24:
						Write((SM_Share.ClientServerPacket.ToServer.CancelFlowerSeedRequest)value, dest);
						break;
					case 25:
						Write((SM_Share.ClientServerPacket.ToServer.ChangeAvataRequest)value, dest);
						break;
					case 26:
						Write((SM_Share.ClientServerPacket.ToServer.ChangeBadgeRequest)value, dest);
						break;
					case 27:
						Write((SM_Share.ClientServerPacket.ToServer.ChangeCommentRequest)value, dest);
						break;
					case 28:
						Write((SM_Share.ClientServerPacket.ToServer.ChangeNickRequest)value, dest);
						break;
					case 29:
						Write((SM_Share.ClientServerPacket.ToServer.ChangeServiceAgreeTermRequest)value, dest);
						break;
					case 30:
						Write((SM_Share.ClientServerPacket.ToServer.ChangeTownRequest)value, dest);
						break;
					case 31:
						Write((SM_Share.ClientServerPacket.ToServer.ChangeTownAvataRequest)value, dest);
						break;
					case 32:
						Write((SM_Share.ClientServerPacket.ToServer.CheckUsedPaymentRequest)value, dest);
						break;
					case 33:
						Write((SM_Share.ClientServerPacket.ToServer.CompleteCollectQuestRequest)value, dest);
						break;
					case 34:
						Write((SM_Share.ClientServerPacket.ToServer.CompleteExploreRequest)value, dest);
						break;
					case 35:
						Write((SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest)value, dest);
						break;
					case 36:
						Write((SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest)value, dest);
						break;
					case 37:
						Write((SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest)value, dest);
						break;
					case 38:
						Write((SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest)value, dest);
						break;
					case 39:
						Write((SM_Share.ClientServerPacket.ToServer.DeleteAccountRequest)value, dest);
						break;
					case 40:
						Write((SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest)value, dest);
						break;
					case 41:
						Write((SM_Share.ClientServerPacket.ToServer.UserGameDataRequest)value, dest);
						break;
					case 42:
						Write((SM_Share.ClientServerPacket.ToServer.GetAccountLinkListRequest)value, dest);
						break;
					case 43:
						Write((SM_Share.ClientServerPacket.ToServer.GetBadgeInventoryListRequest)value, dest);
						break;
					case 44:
						Write((SM_Share.ClientServerPacket.ToServer.GetCharacterStatusRequest)value, dest);
						break;
					case 45:
						Write((SM_Share.ClientServerPacket.ToServer.GetCollectQuestCompleteStateRequest)value, dest);
						break;
					case 46:
						Write((SM_Share.ClientServerPacket.ToServer.GetCollectQuestCompleteStateListRequest)value, dest);
						break;
					case 47:
						Write((SM_Share.ClientServerPacket.ToServer.GetCurrencyRequest)value, dest);
						break;
					case 48:
						Write((SM_Share.ClientServerPacket.ToServer.GetEnableEventListRequest)value, dest);
						break;
					case 49:
						Write((SM_Share.ClientServerPacket.ToServer.GetEnableEventStateRequest)value, dest);
						break;
					case 50:
						Write((SM_Share.ClientServerPacket.ToServer.GetExploreCompleteListRequest)value, dest);
						break;
					case 51:
						Write((SM_Share.ClientServerPacket.ToServer.GetFlowerpotListRequest)value, dest);
						break;
					case 52:
						Write((SM_Share.ClientServerPacket.ToServer.GetFlowerpotValueRequest)value, dest);
						break;
					case 53:
						Write((SM_Share.ClientServerPacket.ToServer.GetFriendUserListRequest)value, dest);
						break;
					case 54:
						Write((SM_Share.ClientServerPacket.ToServer.GetIntervalRegenStateRequest)value, dest);
						break;
					case 55:
						Write((SM_Share.ClientServerPacket.ToServer.GetInventoryValueRequest)value, dest);
						break;
					case 56:
						Write((SM_Share.ClientServerPacket.ToServer.GetLimitSystemDataListRequest)value, dest);
						break;
					case 57:
						Write((SM_Share.ClientServerPacket.ToServer.GetLoginRewardInfoListRequest)value, dest);
						break;
					case 58:
						Write((SM_Share.ClientServerPacket.ToServer.GetLoginRewardStatusRequest)value, dest);
						break;
					case 59:
						Write((SM_Share.ClientServerPacket.ToServer.GetMailStatusRequest)value, dest);
						break;
					case 60:
						Write((SM_Share.ClientServerPacket.ToServer.GetMailListWithPageRequest)value, dest);
						break;
					case 61:
						Write((SM_Share.ClientServerPacket.ToServer.GetMeteorListRequest)value, dest);
						break;
					case 62:
						Write((SM_Share.ClientServerPacket.ToServer.GetMiscStateRequest)value, dest);
						break;
					case 63:
						Write((SM_Share.ClientServerPacket.ToServer.GetRecommandUserListRequest)value, dest);
						break;
					case 64:
						Write((SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest)value, dest);
						break;
					case 65:
						Write((SM_Share.ClientServerPacket.ToServer.GetRewardSystemAcquiredListRequest)value, dest);
						break;
					case 66:
						Write((SM_Share.ClientServerPacket.ToServer.GetRunningExploreRequest)value, dest);
						break;
					case 67:
						Write((SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest)value, dest);
						break;
					case 68:
						Write((SM_Share.ClientServerPacket.ToServer.GetShopProductBuyRecordListRequest)value, dest);
						break;
					case 69:
						Write((SM_Share.ClientServerPacket.ToServer.GetTalkCollectionListRequest)value, dest);
						break;
					case 70:
						Write((SM_Share.ClientServerPacket.ToServer.GetTownDataRequest)value, dest);
						break;
					case 71:
						Write((SM_Share.ClientServerPacket.ToServer.GetTreasureHuntSlotListRequest)value, dest);
						break;
					case 72:
						Write((SM_Share.ClientServerPacket.ToServer.GetUnityAdsRewardStateRequest)value, dest);
						break;
					case 73:
						Write((SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest)value, dest);
						break;
					case 74:
						Write((SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByCurrencyWithLimitSystemRequest)value, dest);
						break;
					case 75:
						Write((SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByInventoryItemRequest)value, dest);
						break;
					case 76:
						Write((SM_Share.ClientServerPacket.ToServer.GetExploreCompleteValueRequest)value, dest);
						break;
					case 77:
						Write((SM_Share.ClientServerPacket.ToServer.LevelUpRequest)value, dest);
						break;
					case 78:
						Write((SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest)value, dest);
						break;
					case 79:
						Write((SM_Share.ClientServerPacket.ToServer.RecvHelpExploreRewardRequest)value, dest);
						break;
					case 80:
						Write((SM_Share.ClientServerPacket.ToServer.RecvMailRequest)value, dest);
						break;
					case 81:
						Write((SM_Share.ClientServerPacket.ToServer.RecvPresentFromFriendRequest)value, dest);
						break;
					case 82:
						Write((SM_Share.ClientServerPacket.ToServer.RemoveFriendRequest)value, dest);
						break;
					case 83:
						Write((SM_Share.ClientServerPacket.ToServer.RequestFriendRequest)value, dest);
						break;
					case 84:
						Write((SM_Share.ClientServerPacket.ToServer.AcquireRewardOnRewardSystemRequest)value, dest);
						break;
					case 85:
						Write((SM_Share.ClientServerPacket.ToServer.ResetMeteorSeedRequest)value, dest);
						break;
					case 86:
						Write((SM_Share.ClientServerPacket.ToServer.ResetTreasureHuntRequest)value, dest);
						break;
					case 87:
						Write((SM_Share.ClientServerPacket.ToServer.SellInventoryItemRequest)value, dest);
						break;
					case 88:
						Write((SM_Share.ClientServerPacket.ToServer.SendPresentToFriendRequest)value, dest);
						break;
					case 89:
						Write((SM_Share.ClientServerPacket.ToServer.SendPresentToAllFriendRequest)value, dest);
						break;
					case 90:
						Write((SM_Share.ClientServerPacket.ToServer.StartExploreRequest)value, dest);
						break;
					case 91:
						Write((SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest)value, dest);
						break;
					case 92:
						Write((SM_Share.ClientServerPacket.ToServer.UpdateAdidRequest)value, dest);
						break;
					case 93:
						Write((SM_Share.ClientServerPacket.ToServer.UpdateLimitSystemDataRequest)value, dest);
						break;
					case 94:
						Write((SM_Share.ClientServerPacket.ToServer.UpdateDeviceInfoRequest)value, dest);
						break;
					case 95:
						Write((SM_Share.ClientServerPacket.ToServer.UpdateReviewStateRequest)value, dest);
						break;
					case 96:
						Write((SM_Share.ClientServerPacket.ToServer.UpdateUserPublicDataRequest)value, dest);
						break;
					case 97:
						Write((SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeForIntervalRegenRequest)value, dest);
						break;
					case 98:
						Write((SM_Share.ClientServerPacket.ToServer.GetInteriorInventoryListRequest)value, dest);
						break;
					case 99:
						Write((SM_Share.ClientServerPacket.ToServer.AcquireInteriorRequest)value, dest);
						break;
					case 100:
						Write((SM_Share.ClientServerPacket.ToServer.GetAchievementListRequest)value, dest);
						break;
					case 101:
						Write((SM_Share.ClientServerPacket.ToServer.AcquireAchievementDailyRewardRequest)value, dest);
						break;
					case 102:
						Write((SM_Share.ClientServerPacket.ToServer.GetNominateStatusRequest)value, dest);
						break;
					case 103:
						Write((SM_Share.ClientServerPacket.ToServer.ConfirmNominateRequest)value, dest);
						break;
					case 104:
						Write((SM_Share.ClientServerPacket.ToServer.UnlockTownAvataSlotRequest)value, dest);
						break;
					case 105:
						Write((SM_Share.ClientServerPacket.ToServer.GetIllustRewardRecordListRequest)value, dest);
						break;
					case 106:
						Write((SM_Share.ClientServerPacket.ToServer.AcquireIllustRewardRequest)value, dest);
						break;
					case 107:
						Write((SM_Share.ClientServerPacket.ToServer.GetTownObjectListRequest)value, dest);
						break;
					case 108:
						Write((SM_Share.ClientServerPacket.ToServer.EquipTownObjectRequest)value, dest);
						break;
					case 109:
						Write((SM_Share.ClientServerPacket.ToServer.MoveTownObjectRequest)value, dest);
						break;
					case 110:
						Write((SM_Share.ClientServerPacket.ToServer.GetSeedBookRequest)value, dest);
						break;
					case 111:
						Write((SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest)value, dest);
						break;
					case 112:
						Write((SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest)value, dest);
						break;
					case 113:
						Write((SM_Share.ClientServerPacket.ToServer.GetLoginLimitRewardInfoListRequest)value, dest);
						break;
					case 114:
						Write((SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest)value, dest);
						break;
					case 115:
						Write((SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemChainForCurrencyRequest)value, dest);
						break;
					case 116:
						Write((SM_Share.ClientServerPacket.ToServer.GetItemCollectionListRequest)value, dest);
						break;
					case 117:
						// From key 117 on, this block holds shared-format messages and
						// `GlobalConsts` enums rather than `ToServer` requests. These are types
						// that requests carry.
						Write((SM_Share.ClientServerPacket.ShareFormat.AccountLinkBenderAppleInfo)value, dest);
						break;
					case 118:
						// Enum cases unbox the object to the enum type so that overload resolution
						// reaches that enum's single-varint writer.
						Write((GlobalConsts.AcccountLinkBenderType)value, dest);
						break;
					case 119:
						Write((GlobalConsts.MarketTypes)value, dest);
						break;
					case 120:
						Write((GlobalConsts.ItemTypes)value, dest);
						break;
					case 121:
						Write((SM_Share.ClientServerPacket.ShareFormat.CountableItemData)value, dest);
						break;
					case 122:
						Write((GlobalConsts.IntervalRegenTypes)value, dest);
						break;
					case 123:
						Write((GlobalConsts.CurrencyTypes)value, dest);
						break;
					case 124:
						Write((GlobalConsts.BadgeSlotNumber)value, dest);
						break;
					case 125:
						Write((SM_Share.ClientServerPacket.ShareFormat.TownAvataData)value, dest);
						break;
					case 126:
						Write((GlobalConsts.MandrakeTypes)value, dest);
						break;
					case 127:
						Write((GlobalConsts.PlantTypes)value, dest);
						// Key 127 is the last key that `127 / 128 == 0` admits to this block. Key
						// 128 belongs to the next block.
						break;
				}
				// Without this break, control would fall into the second block's case label, which
				// C# rejects at compile time.
				break;
			// Keys 128 to 255 belong here. Only 128 to 133 have cases, so a new type appended at
			// key 134 needs a case in this inner switch.
			case 1:
				switch (index) {
					case 128:
						// Key 128 is a type nested inside `StartExploreRequest`, registered under
						// its own key so that it has its own writer.
						Write((SM_Share.ClientServerPacket.ToServer.StartExploreRequest.ExploreHelpUser)value, dest);
						break;
					case 129:
						// Keys 129, 130 and 131 go to the enum writers at the top of this part of
						// the class. Each writes one varint under field 1.
						Write((GlobalConsts.DeviceTypes)value, dest);
						break;
					case 130:
						Write((GlobalConsts.LimitSystemTypes)value, dest);
						break;
					case 131:
						Write((GlobalConsts.AcheivementTypes)value, dest);
						break;
					case 132:
						// Key 132 reaches the field-by-field slot writer above, which rejects
						// subclasses and leaves out zero fields.
						Write((SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot)value, dest);
						break;
					case 133:
						// Key 133 writes the slot type enum alone as field 1, separate from its
						// use inside a slot message.
						Write((GlobalConsts.TownObjectSlotTypes)value, dest);
						break;
				}
				break;
		}
	}
}
