/*
 * Converts client-server response packets to and from the protocol-buffer wire format through
 * ProtoBuf's ProtoReader and ProtoWriter, with one static Read or Write overload per response
 * type. Each Write emits the fields that hold non-default values, tagged with fixed field numbers.
 * The matching Read decodes those numbers back into properties. Nested rows and records are handed
 * to the Write or Read overload for their own type, each wrapped in a length-delimited sub-item.
 * Every Read creates its result object only when it first needs one, so a caller can pass an
 * existing instance to be filled in place or null to get a new one.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using SM_Share;
using SM_Share.ClientServerPacket;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;

public sealed partial class SMClientPacketDataSerializerResponse : TypeModel {
	/// <summary>
	/// Decodes a GetSearchUserListResponse by reading field headers until ReadFieldHeader returns
	/// 0, which marks the end of the message or of the enclosing sub-item. Fields 1 to 4 are int32
	/// values and field 5 is a repeated nested OpenUserPublicData message.
	/// </summary>
	private static GetSearchUserListResponse Read(GetSearchUserListResponse a, ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			int num2;
			switch (num) {
			case 1:
				// The instance is created lazily and registered with NoteObject before any field
				// is stored, so a caller-supplied object is filled in place and a null one is
				// replaced by a new object.
				if (a == null) {
					GetSearchUserListResponse getSearchUserListResponse = new GetSearchUserListResponse();
					ProtoReader.NoteObject(getSearchUserListResponse, b);
					a = getSearchUserListResponse;
				}
				num2 = b.ReadInt32();
				a.ResultNumber = num2;
				break;
			case 2:
				if (a == null) {
					GetSearchUserListResponse getSearchUserListResponse2 = new GetSearchUserListResponse();
					ProtoReader.NoteObject(getSearchUserListResponse2, b);
					a = getSearchUserListResponse2;
				}
				num2 = b.ReadInt32();
				a.TotalCount = num2;
				break;
			case 3:
				if (a == null) {
					GetSearchUserListResponse getSearchUserListResponse3 = new GetSearchUserListResponse();
					ProtoReader.NoteObject(getSearchUserListResponse3, b);
					a = getSearchUserListResponse3;
				}
				num2 = b.ReadInt32();
				a.CurrentPage = num2;
				break;
			case 4:
				if (a == null) {
					GetSearchUserListResponse getSearchUserListResponse4 = new GetSearchUserListResponse();
					ProtoReader.NoteObject(getSearchUserListResponse4, b);
					a = getSearchUserListResponse4;
				}
				num2 = b.ReadInt32();
				a.CountPerPage = num2;
				break;
			case 5:
				if (a == null) {
					GetSearchUserListResponse getSearchUserListResponse5 = new GetSearchUserListResponse();
					ProtoReader.NoteObject(getSearchUserListResponse5, b);
					a = getSearchUserListResponse5;
				}
				// An existing UserList is appended to rather than replaced, so the new elements
				// follow whatever the object already held.
				List<OpenUserPublicData> list = a.UserList;
				List<OpenUserPublicData> list2 = list;
				if (list == null) {
					list = new List<OpenUserPublicData>();
				}
				num2 = b.FieldNumber;
				// TryReadFieldHeader consumes the next header only when it carries the same field
				// number, so a run of consecutive field-5 entries is read in this one loop; any
				// other header is left for the outer while loop.
				do {
					List<OpenUserPublicData> list3 = list;
					SubItemToken token = ProtoReader.StartSubItem(b);
					// Each element is decoded into a new object, with null meaning "create one",
					// between a StartSubItem/EndSubItem pair that limits the nested read to that
					// element's length-prefixed bytes.
					OpenUserPublicData item = Read((OpenUserPublicData)null, b);
					ProtoReader.EndSubItem(token, b);
					list3.Add(item);
				}
				while (b.TryReadFieldHeader(num2));
				// list2 ends up null when the list is the object's own list and was mutated in
				// place, so the setter runs only for a newly created list; e.g. UserList null →
				// new list built → list2 != list → UserList is assigned.
				list2 = ((list2 == list) ? null : list);
				if (list2 != null) {
					a.UserList = list2;
				}
				break;
			default:
				if (a == null) {
					GetSearchUserListResponse getSearchUserListResponse6 = new GetSearchUserListResponse();
					ProtoReader.NoteObject(getSearchUserListResponse6, b);
					a = getSearchUserListResponse6;
				}
				// Unrecognised field numbers are skipped rather than rejected, so a message
				// carrying extra fields still decodes.
				b.SkipField();
				break;
			}
		}
		// An input with no fields at all still yields a fresh, registered instance rather than
		// null.
		if (a == null) {
			GetSearchUserListResponse getSearchUserListResponse7 = new GetSearchUserListResponse();
			ProtoReader.NoteObject(getSearchUserListResponse7, b);
			a = getSearchUserListResponse7;
		}
		return a;
	}

	/// <summary>
	/// Encodes GetShopProductBuyRecordListResponse as field 1 (int32) plus one field-2 varint entry
	/// per long in the list, each with its own header, so the list is not written in packed form.
	/// </summary>
	private static void Write(GetShopProductBuyRecordListResponse a, ProtoWriter b) {
		// Only the exact declared type is accepted; a derived class makes ThrowUnexpectedSubtype
		// throw instead of being written as the base type.
		if (a.GetType() != typeof(GetShopProductBuyRecordListResponse)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(GetShopProductBuyRecordListResponse), a.GetType());
		}
		int resultNumber = a.ResultNumber;
		// Zero is the protocol-buffer default, so it is omitted; a reader that sees no field 1
		// leaves ResultNumber at 0.
		if (resultNumber != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(resultNumber, b);
		}
		List<long> shopProductBuyRecordGroupList = a.ShopProductBuyRecordGroupList;
		// A null list ends the write here, and an empty list writes nothing either, so the two
		// cannot be told apart once decoded.
		if (shopProductBuyRecordGroupList == null) {
			return;
		}
		List<long> list = shopProductBuyRecordGroupList;
		foreach (long current in list) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt64(current, b);
		}
	}

	/// <summary>
	/// Decodes the shop purchase record response, and for field 2 accepts both packed and unpacked
	/// encodings of the long list.
	/// </summary>
	private static GetShopProductBuyRecordListResponse Read(GetShopProductBuyRecordListResponse a, ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			int num2;
			switch (num) {
			case 1:
				if (a == null) {
					GetShopProductBuyRecordListResponse getShopProductBuyRecordListResponse = new GetShopProductBuyRecordListResponse();
					ProtoReader.NoteObject(getShopProductBuyRecordListResponse, b);
					a = getShopProductBuyRecordListResponse;
				}
				num2 = b.ReadInt32();
				a.ResultNumber = num2;
				break;
			case 2:
				if (a == null) {
					GetShopProductBuyRecordListResponse getShopProductBuyRecordListResponse2 = new GetShopProductBuyRecordListResponse();
					ProtoReader.NoteObject(getShopProductBuyRecordListResponse2, b);
					a = getShopProductBuyRecordListResponse2;
				}
				List<long> list = a.ShopProductBuyRecordGroupList;
				List<long> list2 = list;
				if (list == null) {
					list = new List<long>();
				}
				// WireType.String on a repeated scalar field means a packed block: one length
				// prefix followed by consecutive varints, read until HasSubValue reports that the
				// block is exhausted.
				if (b.WireType == WireType.String) {
					SubItemToken token = ProtoReader.StartSubItem(b);
					while (ProtoReader.HasSubValue(WireType.Variant, b)) {
						list.Add(b.ReadInt64());
					}
					ProtoReader.EndSubItem(token, b);
				}
				else {
					// In unpacked form each long carries its own field-2 header, so consecutive
					// headers are consumed until a different field number appears.
					num2 = b.FieldNumber;
					do {
						list.Add(b.ReadInt64());
					}
					while (b.TryReadFieldHeader(num2));
				}
				// The list is assigned to the property only when it was created here; an existing
				// list was already extended in place.
				list2 = ((list2 == list) ? null : list);
				if (list2 != null) {
					a.ShopProductBuyRecordGroupList = list2;
				}
				break;
			default:
				if (a == null) {
					GetShopProductBuyRecordListResponse getShopProductBuyRecordListResponse3 = new GetShopProductBuyRecordListResponse();
					ProtoReader.NoteObject(getShopProductBuyRecordListResponse3, b);
					a = getShopProductBuyRecordListResponse3;
				}
				b.SkipField();
				break;
			}
		}
		if (a == null) {
			GetShopProductBuyRecordListResponse getShopProductBuyRecordListResponse4 = new GetShopProductBuyRecordListResponse();
			ProtoReader.NoteObject(getShopProductBuyRecordListResponse4, b);
			a = getShopProductBuyRecordListResponse4;
		}
		return a;
	}

	/// <summary>
	/// Encodes GetTalkCollectionListResponse: the result number as field 1, then each
	/// BitGroupListRow as a separate field-2 nested message written by the BitGroupListRow overload
	/// of Write.
	/// </summary>
	private static void Write(GetTalkCollectionListResponse a, ProtoWriter b) {
		if (a.GetType() != typeof(GetTalkCollectionListResponse)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(GetTalkCollectionListResponse), a.GetType());
		}
		int resultNumber = a.ResultNumber;
		if (resultNumber != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(resultNumber, b);
		}
		List<BitGroupListRow> talkCollectionList = a.TalkCollectionList;
		if (talkCollectionList == null) {
			return;
		}
		List<BitGroupListRow> list = talkCollectionList;
		foreach (BitGroupListRow current in list) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, b);
			// StartSubItem and EndSubItem must be paired around the nested Write; the pair frames
			// the row's bytes so that the reader can find where the row ends.
			SubItemToken token = ProtoWriter.StartSubItem(current, b);
			Write(current, b);
			ProtoWriter.EndSubItem(token, b);
		}
	}

	/// <summary>
	/// Decodes the talk collection response, appending each field-2 BitGroupListRow to
	/// TalkCollectionList by the same lazy-create and repeated-field pattern as the other list
	/// readers.
	/// </summary>
	private static GetTalkCollectionListResponse Read(GetTalkCollectionListResponse a, ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			int num2;
			switch (num) {
			case 1:
				if (a == null) {
					GetTalkCollectionListResponse getTalkCollectionListResponse = new GetTalkCollectionListResponse();
					ProtoReader.NoteObject(getTalkCollectionListResponse, b);
					a = getTalkCollectionListResponse;
				}
				num2 = b.ReadInt32();
				a.ResultNumber = num2;
				break;
			case 2:
				if (a == null) {
					GetTalkCollectionListResponse getTalkCollectionListResponse2 = new GetTalkCollectionListResponse();
					ProtoReader.NoteObject(getTalkCollectionListResponse2, b);
					a = getTalkCollectionListResponse2;
				}
				List<BitGroupListRow> list = a.TalkCollectionList;
				List<BitGroupListRow> list2 = list;
				if (list == null) {
					list = new List<BitGroupListRow>();
				}
				num2 = b.FieldNumber;
				do {
					List<BitGroupListRow> list3 = list;
					SubItemToken token = ProtoReader.StartSubItem(b);
					// Every row starts from a new object, so two field-2 entries always produce
					// two list items and are never merged.
					BitGroupListRow item = Read((BitGroupListRow)null, b);
					ProtoReader.EndSubItem(token, b);
					list3.Add(item);
				}
				while (b.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null) {
					a.TalkCollectionList = list2;
				}
				break;
			default:
				if (a == null) {
					GetTalkCollectionListResponse getTalkCollectionListResponse3 = new GetTalkCollectionListResponse();
					ProtoReader.NoteObject(getTalkCollectionListResponse3, b);
					a = getTalkCollectionListResponse3;
				}
				b.SkipField();
				break;
			}
		}
		if (a == null) {
			GetTalkCollectionListResponse getTalkCollectionListResponse4 = new GetTalkCollectionListResponse();
			ProtoReader.NoteObject(getTalkCollectionListResponse4, b);
			a = getTalkCollectionListResponse4;
		}
		return a;
	}

	/// <summary>
	/// Encodes GetTownDataResponse as field 1 (int32), an optional nested TownData in field 2, and
	/// one nested TownAvataData message per list entry in field 3.
	/// </summary>
	private static void Write(GetTownDataResponse a, ProtoWriter b) {
		if (a.GetType() != typeof(GetTownDataResponse)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(GetTownDataResponse), a.GetType());
		}
		int resultNumber = a.ResultNumber;
		if (resultNumber != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(resultNumber, b);
		}
		TownData townUserData = a.TownUserData;
		// A null TownUserData is left out entirely, and the reader then keeps whatever value the
		// target object already had.
		if (townUserData != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, b);
			SubItemToken token = ProtoWriter.StartSubItem(townUserData, b);
			Write(townUserData, b);
			ProtoWriter.EndSubItem(token, b);
		}
		List<TownAvataData> townAvataList = a.TownAvataList;
		if (townAvataList == null) {
			return;
		}
		List<TownAvataData> list = townAvataList;
		foreach (TownAvataData current in list) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, b);
			SubItemToken token2 = ProtoWriter.StartSubItem(current, b);
			Write(current, b);
			ProtoWriter.EndSubItem(token2, b);
		}
	}

	/// <summary>
	/// Decodes the town data response; field 2 is merged into the existing TownUserData, while
	/// field 3 entries are appended to TownAvataList.
	/// </summary>
	private static GetTownDataResponse Read(GetTownDataResponse a, ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			int num2;
			switch (num) {
			case 1:
				if (a == null) {
					GetTownDataResponse getTownDataResponse = new GetTownDataResponse();
					ProtoReader.NoteObject(getTownDataResponse, b);
					a = getTownDataResponse;
				}
				num2 = b.ReadInt32();
				a.ResultNumber = num2;
				break;
			case 2:
				if (a == null) {
					GetTownDataResponse getTownDataResponse2 = new GetTownDataResponse();
					ProtoReader.NoteObject(getTownDataResponse2, b);
					a = getTownDataResponse2;
				}
				SubItemToken token = ProtoReader.StartSubItem(b);
				// Passing the current TownUserData makes the nested Read fill that object in
				// place, so a second field-2 occurrence merges into the first rather than
				// replacing it.
				TownData townData = Read(a.TownUserData, b);
				ProtoReader.EndSubItem(token, b);
				// The nested Read returns a new instance when handed null, so the property gets an
				// object even for an empty sub-message.
				if (townData != null) {
					a.TownUserData = townData;
				}
				break;
			case 3:
				if (a == null) {
					GetTownDataResponse getTownDataResponse3 = new GetTownDataResponse();
					ProtoReader.NoteObject(getTownDataResponse3, b);
					a = getTownDataResponse3;
				}
				List<TownAvataData> list = a.TownAvataList;
				List<TownAvataData> list2 = list;
				if (list == null) {
					list = new List<TownAvataData>();
				}
				num2 = b.FieldNumber;
				do {
					List<TownAvataData> list3 = list;
					SubItemToken token2 = ProtoReader.StartSubItem(b);
					TownAvataData item = Read((TownAvataData)null, b);
					ProtoReader.EndSubItem(token2, b);
					list3.Add(item);
				}
				while (b.TryReadFieldHeader(num2));
				// The list is assigned only when it was newly created, as in the other readers.
				list2 = ((list2 == list) ? null : list);
				if (list2 != null) {
					a.TownAvataList = list2;
				}
				break;
			default:
				if (a == null) {
					GetTownDataResponse getTownDataResponse4 = new GetTownDataResponse();
					ProtoReader.NoteObject(getTownDataResponse4, b);
					a = getTownDataResponse4;
				}
				b.SkipField();
				break;
			}
		}
		if (a == null) {
			GetTownDataResponse getTownDataResponse5 = new GetTownDataResponse();
			ProtoReader.NoteObject(getTownDataResponse5, b);
			a = getTownDataResponse5;
		}
		return a;
	}

	/// <summary>
	/// Encodes GetTreasureHuntSlotListResponse: the result number as field 1, then each
	/// TreasureHuntSlot as a separate length-delimited field-2 message written by its own Write
	/// overload.
	/// </summary>
	private static void Write(GetTreasureHuntSlotListResponse a, ProtoWriter b) {
		if (a.GetType() != typeof(GetTreasureHuntSlotListResponse)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(GetTreasureHuntSlotListResponse), a.GetType());
		}
		int resultNumber = a.ResultNumber;
		if (resultNumber != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(resultNumber, b);
		}
		List<TreasureHuntSlot> treasureHuntSlotList = a.TreasureHuntSlotList;
		if (treasureHuntSlotList == null) {
			return;
		}
		List<TreasureHuntSlot> list = treasureHuntSlotList;
		foreach (TreasureHuntSlot current in list) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, b);
			SubItemToken token = ProtoWriter.StartSubItem(current, b);
			Write(current, b);
			ProtoWriter.EndSubItem(token, b);
		}
	}

	/// <summary>
	/// Decodes the treasure hunt slot response; each field-2 sub-message becomes a new
	/// TreasureHuntSlot appended to TreasureHuntSlotList.
	/// </summary>
	private static GetTreasureHuntSlotListResponse Read(GetTreasureHuntSlotListResponse a, ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			int num2;
			switch (num) {
			case 1:
				if (a == null) {
					GetTreasureHuntSlotListResponse getTreasureHuntSlotListResponse = new GetTreasureHuntSlotListResponse();
					ProtoReader.NoteObject(getTreasureHuntSlotListResponse, b);
					a = getTreasureHuntSlotListResponse;
				}
				num2 = b.ReadInt32();
				a.ResultNumber = num2;
				break;
			case 2:
				if (a == null) {
					GetTreasureHuntSlotListResponse getTreasureHuntSlotListResponse2 = new GetTreasureHuntSlotListResponse();
					ProtoReader.NoteObject(getTreasureHuntSlotListResponse2, b);
					a = getTreasureHuntSlotListResponse2;
				}
				List<TreasureHuntSlot> list = a.TreasureHuntSlotList;
				List<TreasureHuntSlot> list2 = list;
				if (list == null) {
					list = new List<TreasureHuntSlot>();
				}
				num2 = b.FieldNumber;
				do {
					List<TreasureHuntSlot> list3 = list;
					SubItemToken token = ProtoReader.StartSubItem(b);
					TreasureHuntSlot item = Read((TreasureHuntSlot)null, b);
					ProtoReader.EndSubItem(token, b);
					list3.Add(item);
				}
				while (b.TryReadFieldHeader(num2));
				list2 = ((list2 == list) ? null : list);
				if (list2 != null) {
					a.TreasureHuntSlotList = list2;
				}
				break;
			default:
				if (a == null) {
					GetTreasureHuntSlotListResponse getTreasureHuntSlotListResponse3 = new GetTreasureHuntSlotListResponse();
					ProtoReader.NoteObject(getTreasureHuntSlotListResponse3, b);
					a = getTreasureHuntSlotListResponse3;
				}
				b.SkipField();
				break;
			}
		}
		if (a == null) {
			GetTreasureHuntSlotListResponse getTreasureHuntSlotListResponse4 = new GetTreasureHuntSlotListResponse();
			ProtoReader.NoteObject(getTreasureHuntSlotListResponse4, b);
			a = getTreasureHuntSlotListResponse4;
		}
		return a;
	}

	/// <summary>
	/// Encodes GetUnityAdsRewardStateResponse as four int32 fields (1, 2, 3, 6) and two TimeSpan
	/// fields (4, 5). Fields are written in number order, and each is omitted when it holds its
	/// zero value.
	/// </summary>
	private static void Write(GetUnityAdsRewardStateResponse a, ProtoWriter b) {
		if (a.GetType() != typeof(GetUnityAdsRewardStateResponse)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(GetUnityAdsRewardStateResponse), a.GetType());
		}
		int resultNumber = a.ResultNumber;
		if (resultNumber != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(resultNumber, b);
		}
		int playCount = a.PlayCount;
		if (playCount != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt32(playCount, b);
		}
		int leftPlayCount = a.LeftPlayCount;
		if (leftPlayCount != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(leftPlayCount, b);
		}
		TimeSpan playCountResetLeftTime = a.PlayCountResetLeftTime;
		// TimeSpan.Zero is skipped like a zero int, so the reader leaves the property at its
		// default. Other values are written by BclHelpers as a nested message, which is why the
		// header uses WireType.String.
		if (playCountResetLeftTime != TimeSpan.Zero) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, b);
			BclHelpers.WriteTimeSpan(playCountResetLeftTime, b);
		}
		TimeSpan cooldownExpireLeftTime = a.CooldownExpireLeftTime;
		if (cooldownExpireLeftTime != TimeSpan.Zero) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, b);
			BclHelpers.WriteTimeSpan(cooldownExpireLeftTime, b);
		}
		int totalPlayCount = a.TotalPlayCount;
		if (totalPlayCount != 0) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
			ProtoWriter.WriteInt32(totalPlayCount, b);
		}
	}

	/// <summary>
	/// Decodes the Unity Ads reward state response field by field. The int32 fields are assigned
	/// straight from ReadInt32, and the TimeSpans are decoded by BclHelpers.
	/// </summary>
	private static GetUnityAdsRewardStateResponse Read(GetUnityAdsRewardStateResponse a, ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			switch (num) {
			case 1:
				if (a == null) {
					GetUnityAdsRewardStateResponse getUnityAdsRewardStateResponse = new GetUnityAdsRewardStateResponse();
					ProtoReader.NoteObject(getUnityAdsRewardStateResponse, b);
					a = getUnityAdsRewardStateResponse;
				}
				a.ResultNumber = b.ReadInt32();
				break;
			case 2:
				if (a == null) {
					GetUnityAdsRewardStateResponse getUnityAdsRewardStateResponse2 = new GetUnityAdsRewardStateResponse();
					ProtoReader.NoteObject(getUnityAdsRewardStateResponse2, b);
					a = getUnityAdsRewardStateResponse2;
				}
				a.PlayCount = b.ReadInt32();
				break;
			case 3:
				if (a == null) {
					GetUnityAdsRewardStateResponse getUnityAdsRewardStateResponse3 = new GetUnityAdsRewardStateResponse();
					ProtoReader.NoteObject(getUnityAdsRewardStateResponse3, b);
					a = getUnityAdsRewardStateResponse3;
				}
				a.LeftPlayCount = b.ReadInt32();
				break;
			case 4:
				if (a == null) {
					GetUnityAdsRewardStateResponse getUnityAdsRewardStateResponse4 = new GetUnityAdsRewardStateResponse();
					ProtoReader.NoteObject(getUnityAdsRewardStateResponse4, b);
					a = getUnityAdsRewardStateResponse4;
				}
				// ReadTimeSpan consumes the nested TimeSpan message that WriteTimeSpan produced
				// for field 4, and field 5 below is read the same way.
				a.PlayCountResetLeftTime = BclHelpers.ReadTimeSpan(b);
				break;
			case 5:
				if (a == null) {
					GetUnityAdsRewardStateResponse getUnityAdsRewardStateResponse5 = new GetUnityAdsRewardStateResponse();
					ProtoReader.NoteObject(getUnityAdsRewardStateResponse5, b);
					a = getUnityAdsRewardStateResponse5;
				}
				a.CooldownExpireLeftTime = BclHelpers.ReadTimeSpan(b);
				break;
			case 6:
				if (a == null) {
					GetUnityAdsRewardStateResponse getUnityAdsRewardStateResponse6 = new GetUnityAdsRewardStateResponse();
					ProtoReader.NoteObject(getUnityAdsRewardStateResponse6, b);
					a = getUnityAdsRewardStateResponse6;
				}
				a.TotalPlayCount = b.ReadInt32();
				break;
			default:
				if (a == null) {
					GetUnityAdsRewardStateResponse getUnityAdsRewardStateResponse7 = new GetUnityAdsRewardStateResponse();
					ProtoReader.NoteObject(getUnityAdsRewardStateResponse7, b);
					a = getUnityAdsRewardStateResponse7;
				}
				b.SkipField();
				break;
			}
		}
		// A message with every field omitted, for example all counts 0 and both times
		// TimeSpan.Zero, arrives empty, so this branch supplies the instance whose properties stay
		// at their defaults.
		if (a == null) {
			GetUnityAdsRewardStateResponse getUnityAdsRewardStateResponse8 = new GetUnityAdsRewardStateResponse();
			ProtoReader.NoteObject(getUnityAdsRewardStateResponse8, b);
			a = getUnityAdsRewardStateResponse8;
		}
		return a;
	}
}
