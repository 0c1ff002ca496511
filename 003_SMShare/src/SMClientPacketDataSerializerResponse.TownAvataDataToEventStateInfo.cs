/*
 * Converts several share-format types to and from protobuf messages with protobuf-net's reader and
 * writer, one Write or Read overload per type. Each Write accepts only the exact declared type. It
 * then emits numbered fields and leaves out default values such as zero, None, false, null and
 * TimeSpan.Zero, while its DateTime fields are always written. Each Read loops over field headers,
 * creates the target object on the first field and registers it with the reader, then sets
 * properties by field number and skips unknown ones. Nested rows and lists go through
 * length-delimited sub-items, and SlotGroupList hands each row to the SlotGroupRow overloads of
 * Write and Read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using SM_Share.ClientServerPacket.ShareFormat;

public sealed partial class SMClientPacketDataSerializerResponse : TypeModel
{
	/// <summary>
	/// Fills a TownAvataData from fields 1 to 5. A non-null instance passed in is updated in place,
	/// so fields missing from the stream keep their existing values.
	/// </summary>
	private static TownAvataData Read(TownAvataData instance, ProtoReader protoReader)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the message or current sub-item, which ends the
		// loop.
		while ((num = protoReader.ReadFieldHeader()) > 0)
		{
			// The object is created only once a field arrives, and the new object is registered
			// with the reader through NoteObject.
			if (instance == null)
			{
				instance = new TownAvataData();
				ProtoReader.NoteObject(instance, protoReader);
			}
			switch (num)
			{
			case 1:
				instance.TownAvataSlot = protoReader.ReadInt16();
				break;
			case 2:
				instance.TownAvataId = protoReader.ReadInt32();
				break;
			case 3:
				instance.TownAvataDressField = protoReader.ReadInt32();
				break;
			case 4:
				instance.IsMasterAvata = protoReader.ReadBoolean();
				break;
			case 5:
				instance.IsUnlock = protoReader.ReadBoolean();
				break;
			// Unrecognised field numbers are skipped, so a message carrying extra fields still
			// parses.
			default:
				protoReader.SkipField();
				break;
			}
		}
		// An empty message still yields a non-null object holding the values a fresh instance
		// starts with.
		if (instance == null)
		{
			instance = new TownAvataData();
			ProtoReader.NoteObject(instance, protoReader);
		}
		return instance;
	}

	private static void Write(AchievementAmountStatus instance, ProtoWriter protoWriter)
	{
		// A derived type is rejected with an exception instead of being written as if it were the
		// base type.
		if (instance.GetType() != typeof(AchievementAmountStatus))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(AchievementAmountStatus), instance.GetType());
		}
		int achievementTypeNumber = instance.AchievementTypeNumber;
		// A zero count is not written. On read, that property keeps whatever the new or passed-in
		// instance already holds.
		if (achievementTypeNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(achievementTypeNumber, protoWriter);
		}
		long dailyCount = instance.DailyCount;
		if (dailyCount != 0L)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt64(dailyCount, protoWriter);
		}
		long totalCount = instance.TotalCount;
		if (totalCount != 0L)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt64(totalCount, protoWriter);
		}
		// The DateTime is written unconditionally as a length-delimited sub-message, so field 4 is
		// present even for a default DateTime.
		DateTime dailyExpireTimeUtc = instance.DailyExpireTimeUtc;
		ProtoWriter.WriteFieldHeader(4, WireType.String, protoWriter);
		BclHelpers.WriteDateTime(dailyExpireTimeUtc, protoWriter);
		TimeSpan leftDailyExpireTime = instance.LeftDailyExpireTime;
		// A zero TimeSpan is omitted like the numeric defaults. Any non-zero span, including a
		// negative one, is written.
		if (!(leftDailyExpireTime == TimeSpan.Zero))
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, protoWriter);
			BclHelpers.WriteTimeSpan(leftDailyExpireTime, protoWriter);
		}
		long dailyCountRewardSavePoint = instance.DailyCountRewardSavePoint;
		if (dailyCountRewardSavePoint != 0L)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt64(dailyCountRewardSavePoint, protoWriter);
		}
	}

	private static AchievementAmountStatus Read(AchievementAmountStatus instance, ProtoReader protoReader)
	{
		int num;
		while ((num = protoReader.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new AchievementAmountStatus();
				ProtoReader.NoteObject(instance, protoReader);
			}
			switch (num)
			{
			case 1:
				instance.AchievementTypeNumber = protoReader.ReadInt32();
				break;
			case 2:
				instance.DailyCount = protoReader.ReadInt64();
				break;
			case 3:
				instance.TotalCount = protoReader.ReadInt64();
				break;
			case 4:
				instance.DailyExpireTimeUtc = BclHelpers.ReadDateTime(protoReader);
				break;
			case 5:
				instance.LeftDailyExpireTime = BclHelpers.ReadTimeSpan(protoReader);
				break;
			case 6:
				instance.DailyCountRewardSavePoint = protoReader.ReadInt64();
				break;
			default:
				protoReader.SkipField();
				break;
			}
		}
		if (instance == null)
		{
			instance = new AchievementAmountStatus();
			ProtoReader.NoteObject(instance, protoReader);
		}
		return instance;
	}

	private static void Write(SlotGroupList instance, ProtoWriter protoWriter)
	{
		if (instance.GetType() != typeof(SlotGroupList))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SlotGroupList), instance.GetType());
		}
		// A null list writes nothing, and an empty list also writes no entries, so the reader
		// cannot tell the two apart.
		List<SlotGroupList.SlotGroupRow> rowList = instance.RowList;
		if (rowList != null)
		{
			using (List<SlotGroupList.SlotGroupRow>.Enumerator enumerator = rowList.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					SlotGroupList.SlotGroupRow slotGroupRow = enumerator.Current;
					// Each row becomes its own repeated field 1 entry. The token from StartSubItem
					// must be handed back to EndSubItem so the writer can complete that row's
					// length prefix.
					ProtoWriter.WriteFieldHeader(1, WireType.String, protoWriter);
					SubItemToken token = ProtoWriter.StartSubItem(slotGroupRow, protoWriter);
					Write(slotGroupRow, protoWriter);
					ProtoWriter.EndSubItem(token, protoWriter);
				}
			}
		}
	}

	private static SlotGroupList Read(SlotGroupList instance, ProtoReader protoReader)
	{
		int num;
		while ((num = protoReader.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new SlotGroupList();
				ProtoReader.NoteObject(instance, protoReader);
			}
			if (num != 1)
			{
				protoReader.SkipField();
				continue;
			}
			// The existing list is appended to when there is one; otherwise a new list is built
			// and assigned to RowList afterwards.
			List<SlotGroupList.SlotGroupRow> list = instance.RowList;
			List<SlotGroupList.SlotGroupRow> list2 = list;
			if (list == null)
			{
				list = new List<SlotGroupList.SlotGroupRow>();
			}
			int fieldNumber = protoReader.FieldNumber;
			// Consecutive field 1 entries are read in one pass. TryReadFieldHeader consumes the
			// next header only when it carries the same field number.
			do
			{
				SubItemToken token = ProtoReader.StartSubItem(protoReader);
				// Passing null makes every row a fresh object instead of reusing one.
				SlotGroupList.SlotGroupRow item = Read((SlotGroupList.SlotGroupRow)null, protoReader);
				ProtoReader.EndSubItem(token, protoReader);
				list.Add(item);
			}
			while (protoReader.TryReadFieldHeader(fieldNumber));
			// If list2 still equals list, the existing RowList was filled in place and is not
			// reassigned. For example, with RowList null, list2 is null, a new list is built, and
			// it is assigned.
			list2 = ((list2 == list) ? null : list);
			if (list2 != null)
			{
				instance.RowList = list2;
			}
		}
		if (instance == null)
		{
			instance = new SlotGroupList();
			ProtoReader.NoteObject(instance, protoReader);
		}
		return instance;
	}

	private static void Write(BitGroupListRow instance, ProtoWriter protoWriter)
	{
		if (instance.GetType() != typeof(BitGroupListRow))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(BitGroupListRow), instance.GetType());
		}
		short groupRowIndex = instance.GroupRowIndex;
		if (groupRowIndex != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt16(groupRowIndex, protoWriter);
		}
		// The longs are written unpacked, with a separate field 2 header and varint for each
		// element.
		List<long> rowList = instance.RowList;
		if (rowList != null)
		{
			using (List<long>.Enumerator enumerator = rowList.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					long num = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter);
					ProtoWriter.WriteInt64(num, protoWriter);
				}
			}
		}
	}

	private static BitGroupListRow Read(BitGroupListRow instance, ProtoReader protoReader)
	{
		int num;
		while ((num = protoReader.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new BitGroupListRow();
				ProtoReader.NoteObject(instance, protoReader);
			}
			// Field 1 is handled directly and continues the loop. Field 2 falls through to the
			// list handling, and any other field is skipped.
			if (num == 1)
			{
				instance.GroupRowIndex = protoReader.ReadInt16();
				continue;
			}
			if (num != 2)
			{
				protoReader.SkipField();
				continue;
			}
			List<long> list = instance.RowList;
			List<long> list2 = list;
			if (list == null)
			{
				list = new List<long>();
			}
			// Both list encodings are accepted. A packed block arrives as wire type String holding
			// back-to-back varints, for example three values in one length-delimited block. The
			// unpacked form arrives as repeated Variant entries.
			if (protoReader.WireType == WireType.String)
			{
				SubItemToken token = ProtoReader.StartSubItem(protoReader);
				// HasSubValue stays true until the packed block's bytes are used up.
				while (ProtoReader.HasSubValue(WireType.Variant, protoReader))
				{
					list.Add(protoReader.ReadInt64());
				}
				ProtoReader.EndSubItem(token, protoReader);
			}
			else
			{
				int fieldNumber = protoReader.FieldNumber;
				do
				{
					list.Add(protoReader.ReadInt64());
				}
				while (protoReader.TryReadFieldHeader(fieldNumber));
			}
			// As with the row list, the property is set only when a new list was created.
			list2 = ((list2 == list) ? null : list);
			if (list2 != null)
			{
				instance.RowList = list2;
			}
		}
		if (instance == null)
		{
			instance = new BitGroupListRow();
			ProtoReader.NoteObject(instance, protoReader);
		}
		return instance;
	}

	private static void Write(AccountLinkInfo instance, ProtoWriter protoWriter)
	{
		if (instance.GetType() != typeof(AccountLinkInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(AccountLinkInfo), instance.GetType());
		}
		GlobalConsts.AcccountLinkBenderType linkBenderType = instance.LinkBenderType;
		// NONE is left out, and any other enum value is written as its int32 number.
		if (linkBenderType != GlobalConsts.AcccountLinkBenderType.NONE)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32((int)linkBenderType, protoWriter);
		}
		// Both timestamps are always written, whatever their value.
		DateTime registTimeUtc = instance.RegistTimeUtc;
		ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter);
		BclHelpers.WriteDateTime(registTimeUtc, protoWriter);
		DateTime lastLoginTimeUtc = instance.LastLoginTimeUtc;
		ProtoWriter.WriteFieldHeader(3, WireType.String, protoWriter);
		BclHelpers.WriteDateTime(lastLoginTimeUtc, protoWriter);
		TimeSpan registOfInterval = instance.RegistOfInterval;
		// Each of the three intervals is written only when it is not TimeSpan.Zero.
		if (!(registOfInterval == TimeSpan.Zero))
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, protoWriter);
			BclHelpers.WriteTimeSpan(registOfInterval, protoWriter);
		}
		TimeSpan lastLoginOfInterval = instance.LastLoginOfInterval;
		if (!(lastLoginOfInterval == TimeSpan.Zero))
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, protoWriter);
			BclHelpers.WriteTimeSpan(lastLoginOfInterval, protoWriter);
		}
		TimeSpan expireLeftTime = instance.ExpireLeftTime;
		if (!(expireLeftTime == TimeSpan.Zero))
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, protoWriter);
			BclHelpers.WriteTimeSpan(expireLeftTime, protoWriter);
		}
		bool isExpirable = instance.IsExpirable;
		// Only true is written, so false on the wire is the same as absent.
		if (isExpirable)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, protoWriter);
			ProtoWriter.WriteBoolean(isExpirable, protoWriter);
		}
		string linkBenderId = instance.LinkBenderId;
		// A null id is omitted, while an empty string is still written as field 8.
		if (linkBenderId != null)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.String, protoWriter);
			ProtoWriter.WriteString(linkBenderId, protoWriter);
		}
	}

	private static AccountLinkInfo Read(AccountLinkInfo instance, ProtoReader protoReader)
	{
		int num;
		while ((num = protoReader.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new AccountLinkInfo();
				ProtoReader.NoteObject(instance, protoReader);
			}
			switch (num)
			{
			case 1:
				// The int is cast straight to the enum, so a number with no named member is still
				// stored.
				instance.LinkBenderType = (GlobalConsts.AcccountLinkBenderType)protoReader.ReadInt32();
				break;
			case 2:
				instance.RegistTimeUtc = BclHelpers.ReadDateTime(protoReader);
				break;
			case 3:
				instance.LastLoginTimeUtc = BclHelpers.ReadDateTime(protoReader);
				break;
			case 4:
				instance.RegistOfInterval = BclHelpers.ReadTimeSpan(protoReader);
				break;
			case 5:
				instance.LastLoginOfInterval = BclHelpers.ReadTimeSpan(protoReader);
				break;
			case 6:
				instance.ExpireLeftTime = BclHelpers.ReadTimeSpan(protoReader);
				break;
			case 7:
				instance.IsExpirable = protoReader.ReadBoolean();
				break;
			case 8:
			{
				string text = protoReader.ReadString();
				// The property is assigned only for a non-null string and otherwise keeps its
				// current value.
				if (text != null)
				{
					instance.LinkBenderId = text;
				}
				break;
			}
			default:
				protoReader.SkipField();
				break;
			}
		}
		if (instance == null)
		{
			instance = new AccountLinkInfo();
			ProtoReader.NoteObject(instance, protoReader);
		}
		return instance;
	}

	/// <summary>
	/// Writes EventStateInfo as fields 1 to 11, each left out at its default.
	/// </summary>
	private static void Write(EventStateInfo instance, ProtoWriter protoWriter)
	{
		if (instance.GetType() != typeof(EventStateInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(EventStateInfo), instance.GetType());
		}
		int eventKey = instance.EventKey;
		if (eventKey != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(eventKey, protoWriter);
		}
		GlobalConsts.EventTypes eventType = instance.EventType;
		// Event type None is not written, and other values are sent as their int32 number.
		if (eventType != GlobalConsts.EventTypes.None)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32((int)eventType, protoWriter);
		}
		int excuteId = instance.ExcuteId;
		if (excuteId != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(excuteId, protoWriter);
		}
		string eventName = instance.EventName;
		// A null name is omitted, and an empty name is written.
		if (eventName != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, protoWriter);
			ProtoWriter.WriteString(eventName, protoWriter);
		}
		bool isRepeatable = instance.IsRepeatable;
		// Only a true flag goes on the wire.
		if (isRepeatable)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, protoWriter);
			ProtoWriter.WriteBoolean(isRepeatable, protoWriter);
		}
		TimeSpan leftEnableStartTime = instance.LeftEnableStartTime;
		// The two TimeSpan fields 6 and 7 are written only when non-zero.
		if (!(leftEnableStartTime == TimeSpan.Zero))
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, protoWriter);
			BclHelpers.WriteTimeSpan(leftEnableStartTime, protoWriter);
		}
		TimeSpan leftEnableEndTime = instance.LeftEnableEndTime;
		if (!(leftEnableEndTime == TimeSpan.Zero))
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, protoWriter);
			BclHelpers.WriteTimeSpan(leftEnableEndTime, protoWriter);
		}
		int loginAccuEventId = instance.LoginAccuEventId;
		if (loginAccuEventId != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(loginAccuEventId, protoWriter);
		}
		GlobalConsts.EventLimitType limitType = instance.LimitType;
		// The limit type follows the same rule as the event type, with None omitted.
		if (limitType != GlobalConsts.EventLimitType.None)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32((int)limitType, protoWriter);
		}
		int limitParam1 = instance.LimitParam_1;
		// Fields 10 and 11 are omitted when zero, so a reader sees zero parameters only as absent
		// fields.
		if (limitParam1 != 0)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(limitParam1, protoWriter);
		}
		int limitParam2 = instance.LimitParam_2;
		if (limitParam2 != 0)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(limitParam2, protoWriter);
		}
	}
}
