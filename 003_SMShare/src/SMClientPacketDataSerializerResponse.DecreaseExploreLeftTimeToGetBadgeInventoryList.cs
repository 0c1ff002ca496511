/*
 * Serialization routines for several server-to-client response messages, written against
 * protobuf-net's low-level ProtoReader and ProtoWriter inside a TypeModel subclass. Each Write
 * checks the exact runtime type, then emits fields in ascending field-number order, omitting zero
 * integers, a zero TimeSpan and null references. Each Read loops over field headers, creates its
 * target lazily, dispatches on the field number and skips unknown fields. Nested messages are
 * framed with StartSubItem/EndSubItem and handed to the overload for the nested type. Repeated
 * fields get one header per element and are read back by consuming consecutive headers with the
 * same number.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;

public sealed partial class SMClientPacketDataSerializerResponse : TypeModel
{
	/// <summary>
	/// Fills obj from fields 1 to 6, or builds a new instance when obj is null; NoteObject
	/// registers a freshly created instance with the reader before any of its fields are assigned.
	/// </summary>
	private static DecreaseExploreLeftTimeResponse Read(DecreaseExploreLeftTimeResponse obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new DecreaseExploreLeftTimeResponse();
				ProtoReader.NoteObject(obj, reader);
			}
			switch (fieldNumber)
			{
			case 1:
				obj.ResultNumber = reader.ReadInt32();
				break;
			case 2:
				obj.ExploreId = reader.ReadInt32();
				break;
			case 3:
				// The wire value arrives as a 32-bit integer but the enum is narrowed through
				// short under checked, so 40000 throws OverflowException instead of wrapping to a
				// negative item type.
				obj.UseItemType = (GlobalConsts.ItemTypes)checked((short)reader.ReadInt32());
				break;
			case 4:
				obj.UseItemId = reader.ReadInt32();
				break;
			case 5:
				obj.UseItemCount = reader.ReadInt32();
				break;
			case 6:
				// BclHelpers encodes a TimeSpan as a nested message, so this field carries a
				// length-delimited payload, matching the WireType.String header that ReduceTime
				// uses when written.
				obj.ExploreLeftTime = BclHelpers.ReadTimeSpan(reader);
				break;
			default:
				// Unknown field numbers are skipped, so a message carrying extra fields still
				// reads without error.
				reader.SkipField();
				break;
			}
		}
		// An empty message has no headers and never enters the loop; this still returns a default
		// instance rather than null.
		if (obj == null)
		{
			obj = new DecreaseExploreLeftTimeResponse();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Only ResultNumber is written; an exact-type comparison rejects subclasses, whose extra
	/// members this routine would not serialize.
	/// </summary>
	private static void Write(DeleteAccountResponse obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(DeleteAccountResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(DeleteAccountResponse), obj.GetType());
		}
		int resultNumber = obj.ResultNumber;
		// A zero result is left off the wire, and the reader then leaves ResultNumber at the value
		// a new instance starts with.
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(resultNumber, writer);
		}
	}

	private static DeleteAccountResponse Read(DeleteAccountResponse obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new DeleteAccountResponse();
				ProtoReader.NoteObject(obj, reader);
			}
			// Field 1 is the only known field; anything else is skipped.
			if (fieldNumber == 1)
			{
				obj.ResultNumber = reader.ReadInt32();
			}
			else
			{
				reader.SkipField();
			}
		}
		if (obj == null)
		{
			obj = new DeleteAccountResponse();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes three integers, a TimeSpan and two nested messages as fields 1 to 6, the same numbers
	/// its Read dispatches on.
	/// </summary>
	private static void Write(ReduceFlowerTimeFromInventoryItemResponse obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(ReduceFlowerTimeFromInventoryItemResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ReduceFlowerTimeFromInventoryItemResponse), obj.GetType());
		}
		int resultNumber = obj.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(resultNumber, writer);
		}
		int useItemId = obj.UseItemId;
		if (useItemId != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(useItemId, writer);
		}
		int useItemCount = obj.UseItemCount;
		if (useItemCount != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(useItemCount, writer);
		}
		TimeSpan reduceTime = obj.ReduceTime;
		if (reduceTime != TimeSpan.Zero)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			BclHelpers.WriteTimeSpan(reduceTime, writer);
		}
		FlowerpotData flowerpot = obj.Flowerpot;
		if (flowerpot != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			// The token must be passed back to EndSubItem after the nested Write so the writer can
			// close the length-delimited frame around the flowerpot's own fields.
			SubItemToken token = ProtoWriter.StartSubItem(flowerpot, writer);
			Write(flowerpot, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		AchievementAmountStatus achievementStatus = obj.AchievementStatus;
		if (achievementStatus != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			SubItemToken token2 = ProtoWriter.StartSubItem(achievementStatus, writer);
			Write(achievementStatus, writer);
			ProtoWriter.EndSubItem(token2, writer);
		}
	}

	private static ReduceFlowerTimeFromInventoryItemResponse Read(ReduceFlowerTimeFromInventoryItemResponse obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new ReduceFlowerTimeFromInventoryItemResponse();
				ProtoReader.NoteObject(obj, reader);
			}
			switch (fieldNumber)
			{
			case 1:
				obj.ResultNumber = reader.ReadInt32();
				break;
			case 2:
				obj.UseItemId = reader.ReadInt32();
				break;
			case 3:
				obj.UseItemCount = reader.ReadInt32();
				break;
			case 4:
				obj.ReduceTime = BclHelpers.ReadTimeSpan(reader);
				break;
			case 5:
			{
				// The current Flowerpot is passed in so a repeated field 5 merges into the same
				// object; on a freshly created obj it is null and the nested Read builds one.
				FlowerpotData flowerpot = obj.Flowerpot;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				FlowerpotData flowerpotData = Read(flowerpot, reader);
				ProtoReader.EndSubItem(token, reader);
				// Only a non-null result replaces the property, so existing data is never cleared
				// by this step.
				if (flowerpotData != null)
				{
					obj.Flowerpot = flowerpotData;
				}
				break;
			}
			case 6:
			{
				AchievementAmountStatus achievementStatus = obj.AchievementStatus;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				AchievementAmountStatus achievementAmountStatus = Read(achievementStatus, reader);
				ProtoReader.EndSubItem(token, reader);
				if (achievementAmountStatus != null)
				{
					obj.AchievementStatus = achievementAmountStatus;
				}
				break;
			}
			default:
				reader.SkipField();
				break;
			}
		}
		if (obj == null)
		{
			obj = new ReduceFlowerTimeFromInventoryItemResponse();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes seven integer stats as fields 1 to 7, three slot-group lists as nested fields 8 to
	/// 10, and the composite rows as repeated field 11.
	/// </summary>
	private static void Write(UserGameDataResponse obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(UserGameDataResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(UserGameDataResponse), obj.GetType());
		}
		int resultNumber = obj.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(resultNumber, writer);
		}
		int money = obj.Money;
		if (money != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(money, writer);
		}
		int star = obj.Star;
		if (star != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(star, writer);
		}
		int level = obj.Level;
		if (level != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(level, writer);
		}
		int exp = obj.Exp;
		if (exp != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(exp, writer);
		}
		int heart = obj.Heart;
		if (heart != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(heart, writer);
		}
		int heartExp = obj.HeartExp;
		if (heartExp != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(heartExp, writer);
		}
		SlotGroupList inventoryList = obj.InventoryList;
		if (inventoryList != null)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(inventoryList, writer);
			Write(inventoryList, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		SlotGroupList illustList = obj.IllustList;
		if (illustList != null)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
			SubItemToken token2 = ProtoWriter.StartSubItem(illustList, writer);
			Write(illustList, writer);
			ProtoWriter.EndSubItem(token2, writer);
		}
		SlotGroupList mandrakeNormalList = obj.MandrakeNormalList;
		if (mandrakeNormalList != null)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
			SubItemToken token3 = ProtoWriter.StartSubItem(mandrakeNormalList, writer);
			Write(mandrakeNormalList, writer);
			ProtoWriter.EndSubItem(token3, writer);
		}
		List<BitGroupListRow> mandrakeCompositeList = obj.MandrakeCompositeList;
		// Returning early is only correct because field 11 is the last field written.
		if (mandrakeCompositeList == null)
		{
			return;
		}
		// Every row gets its own field-11 header; an empty list therefore writes nothing, which
		// reads back the same as a null list.
		foreach (BitGroupListRow item in mandrakeCompositeList)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
			SubItemToken token4 = ProtoWriter.StartSubItem(item, writer);
			Write(item, writer);
			ProtoWriter.EndSubItem(token4, writer);
		}
	}

	private static UserGameDataResponse Read(UserGameDataResponse obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new UserGameDataResponse();
				ProtoReader.NoteObject(obj, reader);
			}
			switch (fieldNumber)
			{
			case 1:
				obj.ResultNumber = reader.ReadInt32();
				break;
			case 2:
				obj.Money = reader.ReadInt32();
				break;
			case 3:
				obj.Star = reader.ReadInt32();
				break;
			case 4:
				obj.Level = reader.ReadInt32();
				break;
			case 5:
				obj.Exp = reader.ReadInt32();
				break;
			case 6:
				obj.Heart = reader.ReadInt32();
				break;
			case 7:
				obj.HeartExp = reader.ReadInt32();
				break;
			case 8:
			{
				SlotGroupList inventoryList = obj.InventoryList;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				SlotGroupList slotGroupList = Read(inventoryList, reader);
				ProtoReader.EndSubItem(token, reader);
				if (slotGroupList != null)
				{
					obj.InventoryList = slotGroupList;
				}
				break;
			}
			case 9:
			{
				SlotGroupList illustList = obj.IllustList;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				SlotGroupList slotGroupList2 = Read(illustList, reader);
				ProtoReader.EndSubItem(token, reader);
				if (slotGroupList2 != null)
				{
					obj.IllustList = slotGroupList2;
				}
				break;
			}
			case 10:
			{
				SlotGroupList mandrakeNormalList = obj.MandrakeNormalList;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				SlotGroupList slotGroupList3 = Read(mandrakeNormalList, reader);
				ProtoReader.EndSubItem(token, reader);
				if (slotGroupList3 != null)
				{
					obj.MandrakeNormalList = slotGroupList3;
				}
				break;
			}
			case 11:
			{
				// Rows are appended to the existing list when there is one, otherwise to a new
				// list.
				List<BitGroupListRow> list = obj.MandrakeCompositeList;
				List<BitGroupListRow> list2 = list;
				if (list2 == null)
				{
					list2 = new List<BitGroupListRow>();
				}
				// TryReadFieldHeader consumes the next header only when it is also field 11, so
				// three consecutive rows are read in one pass; any other field ends the loop and
				// is left for the outer while.
				int listField = reader.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passing null makes each row a new instance, so rows never merge into one
					// another.
					BitGroupListRow item = Read((BitGroupListRow)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list2.Add(item);
				}
				while (reader.TryReadFieldHeader(listField));
				// A reused list was filled in place and needs no reassignment; only a newly
				// created list is stored. A later, non-contiguous run of field 11 re-enters this
				// case and appends to that same list.
				list2 = ((list != list2) ? list2 : null);
				if (list2 != null)
				{
					obj.MandrakeCompositeList = list2;
				}
				break;
			}
			default:
				reader.SkipField();
				break;
			}
		}
		if (obj == null)
		{
			obj = new UserGameDataResponse();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes ResultNumber as field 1 and each account-link entry as a repeated nested field 2; a
	/// null list writes no entries.
	/// </summary>
	private static void Write(GetAccountLinkListResponse obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(GetAccountLinkListResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GetAccountLinkListResponse), obj.GetType());
		}
		int resultNumber = obj.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(resultNumber, writer);
		}
		List<AccountLinkInfo> linkInfoList = obj.LinkInfoList;
		if (linkInfoList != null)
		{
			foreach (AccountLinkInfo item in linkInfoList)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
	}

	/// <summary>
	/// Field 2 entries are gathered exactly like the composite rows of the game-data response:
	/// consecutive headers in one pass, a new list stored only when one was created.
	/// </summary>
	private static GetAccountLinkListResponse Read(GetAccountLinkListResponse obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new GetAccountLinkListResponse();
				ProtoReader.NoteObject(obj, reader);
			}
			switch (fieldNumber)
			{
			case 1:
				obj.ResultNumber = reader.ReadInt32();
				break;
			case 2:
			{
				List<AccountLinkInfo> list = obj.LinkInfoList;
				List<AccountLinkInfo> list2 = list;
				if (list2 == null)
				{
					list2 = new List<AccountLinkInfo>();
				}
				// Remembers 2 so the loop below continues only while the next header is also field
				// 2.
				int listField = reader.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Each entry is read into a fresh instance because null is passed as the
					// target.
					AccountLinkInfo item = Read((AccountLinkInfo)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list2.Add(item);
				}
				while (reader.TryReadFieldHeader(listField));
				list2 = ((list != list2) ? list2 : null);
				if (list2 != null)
				{
					obj.LinkInfoList = list2;
				}
				break;
			}
			default:
				reader.SkipField();
				break;
			}
		}
		if (obj == null)
		{
			obj = new GetAccountLinkListResponse();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes ResultNumber as field 1 and the badge rows as repeated nested field 2, each with its
	/// own header.
	/// </summary>
	private static void Write(GetBadgeInventoryListResponse obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(GetBadgeInventoryListResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GetBadgeInventoryListResponse), obj.GetType());
		}
		int resultNumber = obj.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(resultNumber, writer);
		}
		List<BitGroupListRow> badgeInventoryList = obj.BadgeInventoryList;
		if (badgeInventoryList == null)
		{
			// The early return skips nothing else because the badge list is the final field.
			return;
		}
		foreach (BitGroupListRow item in badgeInventoryList)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(item, writer);
			Write(item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
	}
}
