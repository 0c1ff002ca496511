/*
 * Converts server-to-client response messages to and from the protobuf wire format for one
 * serializer type model. Each message type has a Write overload and a Read overload. The Write
 * overloads emit fields in field-number order and leave out default values. The one exception is
 * the event-list timestamp, which is always written. Nested rows and event states go out as
 * length-delimited sub-messages, and the Read and Write overloads for those element types are
 * called between StartSubItem and EndSubItem. Each Read overload loops over field headers and
 * creates its instance lazily, registering it with the reader. It skips unknown fields and always
 * returns a non-null object, even for empty input.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;

public sealed partial class SMClientPacketDataSerializerResponse : TypeModel
{
	/// <summary>
	/// Decodes a badge inventory response. Field 1 goes into ResultNumber and each field 2 adds a
	/// BitGroupListRow. When the caller passes an existing instance, fields are merged into it
	/// instead of starting fresh.
	/// </summary>
	private static GetBadgeInventoryListResponse Read(GetBadgeInventoryListResponse value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. Any positive field number goes through the switch.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				// The instance is created only when the first field arrives, and NoteObject
				// registers it with the reader before any member is set. This same block repeats
				// in every case and after the switch, so whichever field comes first triggers
				// creation.
				if (value == null)
				{
					GetBadgeInventoryListResponse getBadgeInventoryListResponse = new GetBadgeInventoryListResponse();
					global::ProtoBuf.ProtoReader.NoteObject(getBadgeInventoryListResponse, source);
					value = getBadgeInventoryListResponse;
				}
				// If field 1 appears more than once, each read overwrites the previous one and the
				// last value wins.
				int num2 = source.ReadInt32();
				value.ResultNumber = num2;
				continue;
			}
			case 2:
			{
				if (value == null)
				{
					GetBadgeInventoryListResponse getBadgeInventoryListResponse2 = new GetBadgeInventoryListResponse();
					global::ProtoBuf.ProtoReader.NoteObject(getBadgeInventoryListResponse2, source);
					value = getBadgeInventoryListResponse2;
				}
				// The original reference is kept in list so the code can tell later whether a new
				// list had to be made. An existing list is appended to, not replaced.
				List<BitGroupListRow> badgeInventoryList = value.BadgeInventoryList;
				List<BitGroupListRow> list = badgeInventoryList;
				if (badgeInventoryList == null)
				{
					badgeInventoryList = new List<BitGroupListRow>();
				}
				// The current field number is captured so the do-while loop takes consecutive
				// field-2 entries in one pass. For example, headers 2,2,2,1 add three rows here
				// and then hand field 1 back to the outer loop.
				int fieldNumber = source.FieldNumber;
				do
				{
					List<BitGroupListRow> list2 = badgeInventoryList;
					// Each row is length-delimited, so StartSubItem limits reading to that row's
					// bytes and EndSubItem restores the outer limit. Passing null makes the row
					// reader build a fresh row for every element.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					BitGroupListRow item = Read((BitGroupListRow)null, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					list2.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				// The property is assigned only when a new list was created. A list that already
				// existed was filled in place and needs no reassignment.
				if (list != badgeInventoryList)
				{
					value.BadgeInventoryList = badgeInventoryList;
				}
				continue;
			}
			}
			// An unrecognised field number still forces the instance into existence, so the method
			// never returns null. SkipField then discards the payload according to its wire type,
			// which lets the message carry fields this reader does not know.
			if (value == null)
			{
				GetBadgeInventoryListResponse getBadgeInventoryListResponse3 = new GetBadgeInventoryListResponse();
				global::ProtoBuf.ProtoReader.NoteObject(getBadgeInventoryListResponse3, source);
				value = getBadgeInventoryListResponse3;
			}
			source.SkipField();
		}
		// With no fields at all, such as a zero-length payload, the loop never runs and a default
		// instance is returned.
		if (value == null)
		{
			GetBadgeInventoryListResponse getBadgeInventoryListResponse4 = new GetBadgeInventoryListResponse();
			global::ProtoBuf.ProtoReader.NoteObject(getBadgeInventoryListResponse4, source);
			value = getBadgeInventoryListResponse4;
		}
		return value;
	}

	/// <summary>
	/// Encodes a character status response as three varint fields: 1 ResultNumber, 2 Level, 3 Exp.
	/// Zero values are omitted, so a reader merging into an existing object keeps that object's old
	/// value for them. For example, Level 0 and Exp 250 produce only field 3, plus field 1 if
	/// ResultNumber is nonzero.
	/// </summary>
	private static void Write(GetCharacterStatusResponse message, global::ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted. A derived instance throws through
		// ThrowUnexpectedSubtype instead of being written as the base type with its extra data
		// dropped.
		if (message.GetType() != typeof(GetCharacterStatusResponse))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GetCharacterStatusResponse), message.GetType());
		}
		int resultNumber = message.ResultNumber;
		if (resultNumber != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(resultNumber, dest);
		}
		int level = message.Level;
		if (level != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(level, dest);
		}
		int num = message.Exp;
		if (num != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
	}

	/// <summary>
	/// Decodes a character status response. Fields 1 to 3 map to ResultNumber, Level and Exp, each
	/// read as a 32-bit integer, and any other field is skipped.
	/// </summary>
	private static GetCharacterStatusResponse Read(GetCharacterStatusResponse value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					GetCharacterStatusResponse getCharacterStatusResponse = new GetCharacterStatusResponse();
					global::ProtoBuf.ProtoReader.NoteObject(getCharacterStatusResponse, source);
					value = getCharacterStatusResponse;
				}
				int num2 = source.ReadInt32();
				value.ResultNumber = num2;
				continue;
			}
			case 2:
			{
				if (value == null)
				{
					GetCharacterStatusResponse getCharacterStatusResponse2 = new GetCharacterStatusResponse();
					global::ProtoBuf.ProtoReader.NoteObject(getCharacterStatusResponse2, source);
					value = getCharacterStatusResponse2;
				}
				// num2 is a fresh variable in each case block, so reusing the name across cases is
				// legal.
				int num2 = source.ReadInt32();
				value.Level = num2;
				continue;
			}
			case 3:
			{
				if (value == null)
				{
					GetCharacterStatusResponse getCharacterStatusResponse3 = new GetCharacterStatusResponse();
					global::ProtoBuf.ProtoReader.NoteObject(getCharacterStatusResponse3, source);
					value = getCharacterStatusResponse3;
				}
				int num2 = source.ReadInt32();
				value.Exp = num2;
				continue;
			}
			}
			if (value == null)
			{
				GetCharacterStatusResponse getCharacterStatusResponse4 = new GetCharacterStatusResponse();
				global::ProtoBuf.ProtoReader.NoteObject(getCharacterStatusResponse4, source);
				value = getCharacterStatusResponse4;
			}
			source.SkipField();
		}
		if (value == null)
		{
			GetCharacterStatusResponse getCharacterStatusResponse5 = new GetCharacterStatusResponse();
			global::ProtoBuf.ProtoReader.NoteObject(getCharacterStatusResponse5, source);
			value = getCharacterStatusResponse5;
		}
		return value;
	}

	/// <summary>
	/// Encodes a collect quest completion state as ResultNumber (1), CollectQuestID (2) and
	/// IsComplete (3). The boolean is written only when true, so false and absent look the same on
	/// the wire.
	/// </summary>
	private static void Write(GetCollectQuestCompleteStateResponse message, global::ProtoBuf.ProtoWriter dest)
	{
		if (message.GetType() != typeof(GetCollectQuestCompleteStateResponse))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GetCollectQuestCompleteStateResponse), message.GetType());
		}
		int resultNumber = message.ResultNumber;
		if (resultNumber != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(resultNumber, dest);
		}
		int collectQuestID = message.CollectQuestID;
		if (collectQuestID != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(collectQuestID, dest);
		}
		bool isComplete = message.IsComplete;
		if (isComplete)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(isComplete, dest);
		}
	}

	/// <summary>
	/// Decodes a collect quest completion state. Field 3 is read as a boolean, and a missing field
	/// 3 leaves IsComplete at whatever the instance already held.
	/// </summary>
	private static GetCollectQuestCompleteStateResponse Read(GetCollectQuestCompleteStateResponse value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					GetCollectQuestCompleteStateResponse getCollectQuestCompleteStateResponse = new GetCollectQuestCompleteStateResponse();
					global::ProtoBuf.ProtoReader.NoteObject(getCollectQuestCompleteStateResponse, source);
					value = getCollectQuestCompleteStateResponse;
				}
				int num2 = source.ReadInt32();
				value.ResultNumber = num2;
				continue;
			}
			case 2:
			{
				if (value == null)
				{
					GetCollectQuestCompleteStateResponse getCollectQuestCompleteStateResponse2 = new GetCollectQuestCompleteStateResponse();
					global::ProtoBuf.ProtoReader.NoteObject(getCollectQuestCompleteStateResponse2, source);
					value = getCollectQuestCompleteStateResponse2;
				}
				int num2 = source.ReadInt32();
				value.CollectQuestID = num2;
				continue;
			}
			case 3:
			{
				if (value == null)
				{
					GetCollectQuestCompleteStateResponse getCollectQuestCompleteStateResponse3 = new GetCollectQuestCompleteStateResponse();
					global::ProtoBuf.ProtoReader.NoteObject(getCollectQuestCompleteStateResponse3, source);
					value = getCollectQuestCompleteStateResponse3;
				}
				// ReadBoolean reads the varint written by WriteBoolean, so 1 becomes true and 0
				// becomes false.
				bool flag = source.ReadBoolean();
				value.IsComplete = flag;
				continue;
			}
			}
			if (value == null)
			{
				GetCollectQuestCompleteStateResponse getCollectQuestCompleteStateResponse4 = new GetCollectQuestCompleteStateResponse();
				global::ProtoBuf.ProtoReader.NoteObject(getCollectQuestCompleteStateResponse4, source);
				value = getCollectQuestCompleteStateResponse4;
			}
			source.SkipField();
		}
		if (value == null)
		{
			GetCollectQuestCompleteStateResponse getCollectQuestCompleteStateResponse5 = new GetCollectQuestCompleteStateResponse();
			global::ProtoBuf.ProtoReader.NoteObject(getCollectQuestCompleteStateResponse5, source);
			value = getCollectQuestCompleteStateResponse5;
		}
		return value;
	}

	/// <summary>
	/// Encodes the collect quest completion list as ResultNumber followed by one field-2 entry per
	/// BitGroupListRow. A null list and an empty list both produce no field 2, so a reader cannot
	/// tell them apart.
	/// </summary>
	private static void Write(GetCollectQuestCompleteStateListResponse message, global::ProtoBuf.ProtoWriter dest)
	{
		if (message.GetType() != typeof(GetCollectQuestCompleteStateListResponse))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GetCollectQuestCompleteStateListResponse), message.GetType());
		}
		int resultNumber = message.ResultNumber;
		if (resultNumber != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(resultNumber, dest);
		}
		List<BitGroupListRow> collectQuestCompleteList = message.CollectQuestCompleteList;
		// Returning early is sound only because field 2 is the last field of this message. Any
		// field added after it would be skipped whenever the list is null.
		if (collectQuestCompleteList == null)
		{
			return;
		}
		using (List<BitGroupListRow>.Enumerator enumerator = collectQuestCompleteList.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				BitGroupListRow message2 = enumerator.Current;
				// WireType.String is the length-delimited wire type, used here for an embedded
				// message and not for text.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				// StartSubItem and EndSubItem bracket the row's own Write call so the writer can
				// emit the length prefix for the row's bytes.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(message2, dest);
				Write(message2, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
	}

	/// <summary>
	/// Decodes the collect quest completion list in the same way as the badge inventory reader.
	/// Consecutive field-2 rows are appended to the existing list, or to a new one that is then
	/// assigned.
	/// </summary>
	private static GetCollectQuestCompleteStateListResponse Read(GetCollectQuestCompleteStateListResponse value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					GetCollectQuestCompleteStateListResponse getCollectQuestCompleteStateListResponse = new GetCollectQuestCompleteStateListResponse();
					global::ProtoBuf.ProtoReader.NoteObject(getCollectQuestCompleteStateListResponse, source);
					value = getCollectQuestCompleteStateListResponse;
				}
				int num2 = source.ReadInt32();
				value.ResultNumber = num2;
				continue;
			}
			case 2:
			{
				if (value == null)
				{
					GetCollectQuestCompleteStateListResponse getCollectQuestCompleteStateListResponse2 = new GetCollectQuestCompleteStateListResponse();
					global::ProtoBuf.ProtoReader.NoteObject(getCollectQuestCompleteStateListResponse2, source);
					value = getCollectQuestCompleteStateListResponse2;
				}
				List<BitGroupListRow> collectQuestCompleteList = value.CollectQuestCompleteList;
				List<BitGroupListRow> list = collectQuestCompleteList;
				if (collectQuestCompleteList == null)
				{
					collectQuestCompleteList = new List<BitGroupListRow>();
				}
				int fieldNumber = source.FieldNumber;
				do
				{
					List<BitGroupListRow> list2 = collectQuestCompleteList;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					BitGroupListRow item = Read((BitGroupListRow)null, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					list2.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				if (list != collectQuestCompleteList)
				{
					value.CollectQuestCompleteList = collectQuestCompleteList;
				}
				continue;
			}
			}
			if (value == null)
			{
				GetCollectQuestCompleteStateListResponse getCollectQuestCompleteStateListResponse3 = new GetCollectQuestCompleteStateListResponse();
				global::ProtoBuf.ProtoReader.NoteObject(getCollectQuestCompleteStateListResponse3, source);
				value = getCollectQuestCompleteStateListResponse3;
			}
			source.SkipField();
		}
		if (value == null)
		{
			GetCollectQuestCompleteStateListResponse getCollectQuestCompleteStateListResponse4 = new GetCollectQuestCompleteStateListResponse();
			global::ProtoBuf.ProtoReader.NoteObject(getCollectQuestCompleteStateListResponse4, source);
			value = getCollectQuestCompleteStateListResponse4;
		}
		return value;
	}

	/// <summary>
	/// Encodes a currency response with four varint fields: 1 ResultNumber, 2 Money, 3 Star, 4
	/// Heart. Each is omitted when zero, so a response where only Heart is 5 carries just field 4.
	/// </summary>
	private static void Write(GetCurrencyResponse message, global::ProtoBuf.ProtoWriter dest)
	{
		if (message.GetType() != typeof(GetCurrencyResponse))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GetCurrencyResponse), message.GetType());
		}
		int resultNumber = message.ResultNumber;
		if (resultNumber != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(resultNumber, dest);
		}
		int money = message.Money;
		if (money != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(money, dest);
		}
		int star = message.Star;
		if (star != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(star, dest);
		}
		int heart = message.Heart;
		if (heart != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(heart, dest);
		}
	}

	/// <summary>
	/// Decodes a currency response. Each of fields 1 to 4 sets one integer property, and repeated
	/// occurrences keep the last value.
	/// </summary>
	private static GetCurrencyResponse Read(GetCurrencyResponse value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					GetCurrencyResponse getCurrencyResponse = new GetCurrencyResponse();
					global::ProtoBuf.ProtoReader.NoteObject(getCurrencyResponse, source);
					value = getCurrencyResponse;
				}
				int num2 = source.ReadInt32();
				value.ResultNumber = num2;
				continue;
			}
			case 2:
			{
				if (value == null)
				{
					GetCurrencyResponse getCurrencyResponse2 = new GetCurrencyResponse();
					global::ProtoBuf.ProtoReader.NoteObject(getCurrencyResponse2, source);
					value = getCurrencyResponse2;
				}
				int num2 = source.ReadInt32();
				value.Money = num2;
				continue;
			}
			case 3:
			{
				if (value == null)
				{
					GetCurrencyResponse getCurrencyResponse3 = new GetCurrencyResponse();
					global::ProtoBuf.ProtoReader.NoteObject(getCurrencyResponse3, source);
					value = getCurrencyResponse3;
				}
				int num2 = source.ReadInt32();
				value.Star = num2;
				continue;
			}
			case 4:
			{
				if (value == null)
				{
					GetCurrencyResponse getCurrencyResponse4 = new GetCurrencyResponse();
					global::ProtoBuf.ProtoReader.NoteObject(getCurrencyResponse4, source);
					value = getCurrencyResponse4;
				}
				int num2 = source.ReadInt32();
				value.Heart = num2;
				continue;
			}
			}
			if (value == null)
			{
				GetCurrencyResponse getCurrencyResponse5 = new GetCurrencyResponse();
				global::ProtoBuf.ProtoReader.NoteObject(getCurrencyResponse5, source);
				value = getCurrencyResponse5;
			}
			source.SkipField();
		}
		if (value == null)
		{
			GetCurrencyResponse getCurrencyResponse6 = new GetCurrencyResponse();
			global::ProtoBuf.ProtoReader.NoteObject(getCurrencyResponse6, source);
			value = getCurrencyResponse6;
		}
		return value;
	}

	/// <summary>
	/// Encodes the enabled event list as ResultNumber (1), one sub-message per EventStateInfo (2)
	/// and the server time (3). Unlike the other fields in this file, the time is written
	/// unconditionally.
	/// </summary>
	private static void Write(GetEnableEventListResponse message, global::ProtoBuf.ProtoWriter dest)
	{
		if (message.GetType() != typeof(GetEnableEventListResponse))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GetEnableEventListResponse), message.GetType());
		}
		int resultNumber = message.ResultNumber;
		if (resultNumber != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(resultNumber, dest);
		}
		List<EventStateInfo> eventStateList = message.EventStateList;
		// A null list is skipped without returning, because field 3 still has to follow it.
		if (eventStateList != null)
		{
			foreach (EventStateInfo message2 in eventStateList)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(message2, dest);
				Write(message2, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		// ServerDateTimeUtc is written even when it holds the default DateTime value.
		// BclHelpers.WriteDateTime encodes it as its own length-delimited structure, which is why
		// the header uses WireType.String.
		DateTime serverDateTimeUtc = message.ServerDateTimeUtc;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
		global::ProtoBuf.BclHelpers.WriteDateTime(serverDateTimeUtc, dest);
	}

	/// <summary>
	/// Decodes the enabled event list. Field 2 elements are gathered like the row lists elsewhere
	/// in this file, and field 3 is decoded by BclHelpers.ReadDateTime, the counterpart of
	/// WriteDateTime.
	/// </summary>
	private static GetEnableEventListResponse Read(GetEnableEventListResponse value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					GetEnableEventListResponse getEnableEventListResponse = new GetEnableEventListResponse();
					global::ProtoBuf.ProtoReader.NoteObject(getEnableEventListResponse, source);
					value = getEnableEventListResponse;
				}
				int num2 = source.ReadInt32();
				value.ResultNumber = num2;
				continue;
			}
			case 2:
			{
				if (value == null)
				{
					GetEnableEventListResponse getEnableEventListResponse2 = new GetEnableEventListResponse();
					global::ProtoBuf.ProtoReader.NoteObject(getEnableEventListResponse2, source);
					value = getEnableEventListResponse2;
				}
				List<EventStateInfo> eventStateList = value.EventStateList;
				List<EventStateInfo> list = eventStateList;
				if (eventStateList == null)
				{
					eventStateList = new List<EventStateInfo>();
				}
				int fieldNumber = source.FieldNumber;
				do
				{
					List<EventStateInfo> list2 = eventStateList;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// Each EventStateInfo is read into a new instance by passing null, so elements
					// never share state with existing list entries.
					EventStateInfo item = Read((EventStateInfo)null, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					list2.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				if (list != eventStateList)
				{
					value.EventStateList = eventStateList;
				}
				continue;
			}
			case 3:
			{
				if (value == null)
				{
					GetEnableEventListResponse getEnableEventListResponse3 = new GetEnableEventListResponse();
					global::ProtoBuf.ProtoReader.NoteObject(getEnableEventListResponse3, source);
					value = getEnableEventListResponse3;
				}
				// The DateTime reader consumes the whole field-3 payload, so no extra sub-item
				// handling is needed here.
				DateTime serverDateTimeUtc = global::ProtoBuf.BclHelpers.ReadDateTime(source);
				value.ServerDateTimeUtc = serverDateTimeUtc;
				continue;
			}
			}
			if (value == null)
			{
				GetEnableEventListResponse getEnableEventListResponse4 = new GetEnableEventListResponse();
				global::ProtoBuf.ProtoReader.NoteObject(getEnableEventListResponse4, source);
				value = getEnableEventListResponse4;
			}
			source.SkipField();
		}
		if (value == null)
		{
			GetEnableEventListResponse getEnableEventListResponse5 = new GetEnableEventListResponse();
			global::ProtoBuf.ProtoReader.NoteObject(getEnableEventListResponse5, source);
			value = getEnableEventListResponse5;
		}
		return value;
	}

	/// <summary>
	/// Encodes a single event state response. ResultNumber is written when nonzero, and EventState
	/// is written as one field-2 sub-message only when it is not null.
	/// </summary>
	private static void Write(GetEnableEventStateResponse message, global::ProtoBuf.ProtoWriter dest)
	{
		if (message.GetType() != typeof(GetEnableEventStateResponse))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GetEnableEventStateResponse), message.GetType());
		}
		int resultNumber = message.ResultNumber;
		if (resultNumber != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(resultNumber, dest);
		}
		EventStateInfo eventState = message.EventState;
		if (eventState != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(eventState, dest);
			Write(eventState, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
	}

	/// <summary>
	/// Decodes a single event state response. Field 2 merges into the EventState already present on
	/// the instance, if any.
	/// </summary>
	private static GetEnableEventStateResponse Read(GetEnableEventStateResponse value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					GetEnableEventStateResponse getEnableEventStateResponse = new GetEnableEventStateResponse();
					global::ProtoBuf.ProtoReader.NoteObject(getEnableEventStateResponse, source);
					value = getEnableEventStateResponse;
				}
				int num2 = source.ReadInt32();
				value.ResultNumber = num2;
				continue;
			}
			case 2:
			{
				if (value == null)
				{
					GetEnableEventStateResponse getEnableEventStateResponse2 = new GetEnableEventStateResponse();
					global::ProtoBuf.ProtoReader.NoteObject(getEnableEventStateResponse2, source);
					value = getEnableEventStateResponse2;
				}
				// The existing EventState is passed to the nested Read so incoming fields update
				// that object rather than replacing it. When it is null, the nested reader creates
				// a new one.
				EventStateInfo eventState = value.EventState;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				EventStateInfo eventStateInfo = Read(eventState, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				EventStateInfo eventStateInfo2 = eventStateInfo;
				// The property is set only for a non-null result, so a null from the nested reader
				// cannot clear an existing EventState.
				if (eventStateInfo2 != null)
				{
					value.EventState = eventStateInfo2;
				}
				continue;
			}
			}
			if (value == null)
			{
				GetEnableEventStateResponse getEnableEventStateResponse3 = new GetEnableEventStateResponse();
				global::ProtoBuf.ProtoReader.NoteObject(getEnableEventStateResponse3, source);
				value = getEnableEventStateResponse3;
			}
			source.SkipField();
		}
		if (value == null)
		{
			GetEnableEventStateResponse getEnableEventStateResponse4 = new GetEnableEventStateResponse();
			global::ProtoBuf.ProtoReader.NoteObject(getEnableEventStateResponse4, source);
			value = getEnableEventStateResponse4;
		}
		return value;
	}

	/// <summary>
	/// Encodes the completed explore list as ResultNumber (1) and one length-delimited
	/// BitGroupListRow per field-2 entry. It returns early on a null list, which is sound only
	/// while field 2 is the last field.
	/// </summary>
	private static void Write(GetExploreCompleteListResponse message, global::ProtoBuf.ProtoWriter dest)
	{
		if (message.GetType() != typeof(GetExploreCompleteListResponse))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GetExploreCompleteListResponse), message.GetType());
		}
		int resultNumber = message.ResultNumber;
		if (resultNumber != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(resultNumber, dest);
		}
		List<BitGroupListRow> exploreCompleteRowList = message.ExploreCompleteRowList;
		if (exploreCompleteRowList == null)
		{
			return;
		}
		using (List<BitGroupListRow>.Enumerator enumerator = exploreCompleteRowList.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				BitGroupListRow message2 = enumerator.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(message2, dest);
				Write(message2, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
	}

	/// <summary>
	/// Decodes the completed explore list. Each run of consecutive field-2 headers appends rows to
	/// ExploreCompleteRowList, creating it when null, and unknown fields are skipped.
	/// </summary>
	private static GetExploreCompleteListResponse Read(GetExploreCompleteListResponse value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					GetExploreCompleteListResponse getExploreCompleteListResponse = new GetExploreCompleteListResponse();
					global::ProtoBuf.ProtoReader.NoteObject(getExploreCompleteListResponse, source);
					value = getExploreCompleteListResponse;
				}
				int num2 = source.ReadInt32();
				value.ResultNumber = num2;
				continue;
			}
			case 2:
			{
				if (value == null)
				{
					GetExploreCompleteListResponse getExploreCompleteListResponse2 = new GetExploreCompleteListResponse();
					global::ProtoBuf.ProtoReader.NoteObject(getExploreCompleteListResponse2, source);
					value = getExploreCompleteListResponse2;
				}
				List<BitGroupListRow> exploreCompleteRowList = value.ExploreCompleteRowList;
				List<BitGroupListRow> list = exploreCompleteRowList;
				if (exploreCompleteRowList == null)
				{
					exploreCompleteRowList = new List<BitGroupListRow>();
				}
				// Rows are still appended when field 2 appears again after another field, because
				// the outer loop re-enters this case and continues with the same list.
				int fieldNumber = source.FieldNumber;
				do
				{
					List<BitGroupListRow> list2 = exploreCompleteRowList;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					BitGroupListRow item = Read((BitGroupListRow)null, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					list2.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				// A new list is attached only when one was created above, so an existing list
				// keeps its identity across merges.
				if (list != exploreCompleteRowList)
				{
					value.ExploreCompleteRowList = exploreCompleteRowList;
				}
				continue;
			}
			}
			if (value == null)
			{
				GetExploreCompleteListResponse getExploreCompleteListResponse3 = new GetExploreCompleteListResponse();
				global::ProtoBuf.ProtoReader.NoteObject(getExploreCompleteListResponse3, source);
				value = getExploreCompleteListResponse3;
			}
			source.SkipField();
		}
		if (value == null)
		{
			GetExploreCompleteListResponse getExploreCompleteListResponse4 = new GetExploreCompleteListResponse();
			global::ProtoBuf.ProtoReader.NoteObject(getExploreCompleteListResponse4, source);
			value = getExploreCompleteListResponse4;
		}
		return value;
	}
}
