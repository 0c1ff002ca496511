/*
 * Encodes and decodes several to-client response packets in the protobuf wire format, using
 * protobuf-net's ProtoWriter and ProtoReader. Each Write overload checks the exact runtime type.
 * It then emits each scalar member only when it is non-zero (or a TimeSpan is not Zero) and each
 * nested or list member only when it is non-null. Each Read overload loops over field headers,
 * creates the response object lazily on the first field and merges values into it. Nested
 * FlowerpotData, FriendUserData, LimitSystemData and LoginRewardInfo values are handed to their
 * own Write/Read overloads inside StartSubItem/EndSubItem pairs, which must stay balanced on the
 * shared writer or reader.
 */
using global::System;
using global::System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class SMClientPacketDataSerializerResponse : TypeModel
{
	private static void Write(SM_Share.ClientServerPacket.ToClient.GetFlowerpotListResponse obj, ProtoWriter dest)
	{
		// Only the exact type is accepted. A subclass would carry members this method does not
		// encode, so ThrowUnexpectedSubtype throws instead of silently writing a partial message.
		if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.GetFlowerpotListResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.GetFlowerpotListResponse), obj.GetType());
		}
		int integer = obj.ResultNumber;
		// Zero is the protobuf default and costs no bytes when omitted. A ResultNumber of 0 writes
		// nothing, and the reader simply never sees field 1.
		if (integer != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			// WriteInt32 uses a plain varint, so a negative result number takes ten bytes on the
			// wire, while small positive numbers take one.
			ProtoWriter.WriteInt32(integer, dest);
		}
		global::System.Collections.Generic.List<global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData> subValue = obj.FlowerpotList;
		// A null list and an empty list both write nothing, so the reader cannot tell them apart;
		// after decoding, the list stays as it was on the target object.
		if (subValue != null)
		{
			global::System.Collections.Generic.List<global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData>.Enumerator forEach = subValue.GetEnumerator();
			// The try/finally disposes the List enumerator even if an element write throws.
			// Changing the list while it is being written makes MoveNext throw.
			try
			{
				while (forEach.MoveNext())
				{
					SM_Share.ClientServerPacket.ShareFormat.FlowerpotData subValue2 = forEach.Current;
					// Each element gets its own field-2 header, because the list is written as an
					// unpacked repeated field. Three flowerpots produce three separate
					// length-delimited records, all with field number 2.
					ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
					// StartSubItem reserves the length prefix for the nested message, and
					// EndSubItem with the same token fills it in. The nested Write must sit
					// between them, or the prefix and the bytes will disagree.
					SubItemToken token = ProtoWriter.StartSubItem(subValue2, dest);
					Write(subValue2, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
			finally
			{
				((global::System.IDisposable)forEach).Dispose();
			}
		}
	}

	/// <summary>
	/// obj may be null, in which case a new instance is built, or an existing instance into which
	/// the fields are merged. The loop ends when ReadFieldHeader returns 0 at the end of the
	/// message or enclosing sub-item.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToClient.GetFlowerpotListResponse Read(SM_Share.ClientServerPacket.ToClient.GetFlowerpotListResponse obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				// The object is created only when the first field arrives. NoteObject records the
				// new instance with the reader before any of its members are filled.
				if ((object)obj == null)
				{
					ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetFlowerpotListResponse(), source);
				}
				
				int value = source.ReadInt32();
				obj.ResultNumber = value;
				break;
			}
			case 2:
			{
				if ((object)obj == null)
				{
					ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetFlowerpotListResponse(), source);
				}
				
				// An existing list on the object is appended to, not replaced. Reading into an
				// object that already holds two flowerpots, with three on the wire, leaves five.
				global::System.Collections.Generic.List<global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData> list = obj.FlowerpotList;
				global::System.Collections.Generic.List<global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData> oldList = list;
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.FlowerpotData>();
				}
				// The current field number is kept so that TryReadFieldHeader consumes only
				// immediately following headers with the same number. Consecutive elements are
				// therefore read in one pass, and a later, interleaved field 2 re-enters this case
				// and appends again.
				int field = source.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					// Each element is decoded into a fresh object, because null is passed as the
					// target.
					global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData item = Read((global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData)null, source);
					ProtoReader.EndSubItem(token, source);
					list.Add(item);
				}
				while (source.TryReadFieldHeader(field));
				// If the object's own list was used, it has already been filled in place and needs
				// no assignment. Only a newly created list is stored. For example, if
				// FlowerpotList was null and two field-2 records arrive, a new two-item list is
				// assigned.
				list = (((object)list == (object)oldList) ? null : list);
				if (list != null)
				{
					obj.FlowerpotList = list;
				}
				break;
			}
			default:
			{
				if ((object)obj == null)
				{
					ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetFlowerpotListResponse(), source);
				}
				
				// Unknown field numbers are skipped over, so messages carrying extra fields still
				// decode; their contents are discarded.
				source.SkipField();
				break;
			}
			}
		}
		// A message with no fields at all, such as one where ResultNumber was 0 and the list null
		// or empty, still produces an instance rather than null.
		if ((object)obj == null)
		{
			ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetFlowerpotListResponse(), source);
		}
		return obj;
	}

	/// <summary>
	/// Writes ResultNumber as field 1 and a single nested Flowerpot as field 2, following the same
	/// skip-if-default rules as the list response.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.GetFlowerpotValueResponse obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.GetFlowerpotValueResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.GetFlowerpotValueResponse), obj.GetType());
		}
		int integer = obj.ResultNumber;
		if (integer != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(integer, dest);
		}
		global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData subValue = obj.Flowerpot;
		// A null Flowerpot is omitted entirely; there is no marker for an absent nested value.
		if (subValue != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(subValue, dest);
			Write(subValue, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
	}

	/// <summary>
	/// Reads the field-1 and field-2 pair written above, merging into obj when one is supplied.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToClient.GetFlowerpotValueResponse Read(SM_Share.ClientServerPacket.ToClient.GetFlowerpotValueResponse obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if ((object)obj == null)
				{
					ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetFlowerpotValueResponse(), source);
				}
				
				int value = source.ReadInt32();
				obj.ResultNumber = value;
				break;
			}
			case 2:
			{
				if ((object)obj == null)
				{
					ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetFlowerpotValueResponse(), source);
				}
				
				// Passing the current Flowerpot lets the element reader merge into it rather than
				// always building a new one. The returned object is stored only when it is
				// non-null.
				global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData value2 = obj.Flowerpot;
				SubItemToken token = ProtoReader.StartSubItem(source);
				global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData flowerpotData = Read(value2, source);
				ProtoReader.EndSubItem(token, source);
				if (flowerpotData != null)
				{
					obj.Flowerpot = flowerpotData;
				}
				break;
			}
			default:
			{
				if ((object)obj == null)
				{
					ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetFlowerpotValueResponse(), source);
				}
				
				source.SkipField();
				break;
			}
			}
		}
		if ((object)obj == null)
		{
			ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetFlowerpotValueResponse(), source);
		}
		return obj;
	}

	/// <summary>
	/// Writes ResultNumber as field 1 and MaxFriendCount as field 2, then each friend entry as a
	/// repeated field 3.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.GetFriendUserListResponse obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.GetFriendUserListResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.GetFriendUserListResponse), obj.GetType());
		}
		int integer = obj.ResultNumber;
		if (integer != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(integer, dest);
		}
		int integer2 = obj.MaxFriendCount;
		// A MaxFriendCount of zero is not written, so the decoded value comes only from the
		// object's initial state.
		if (integer2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(integer2, dest);
		}
		global::System.Collections.Generic.List<global::SM_Share.ClientServerPacket.ShareFormat.FriendUserData> subValue = obj.UserList;
		if (subValue != null)
		{
			global::System.Collections.Generic.List<global::SM_Share.ClientServerPacket.ShareFormat.FriendUserData>.Enumerator forEach = subValue.GetEnumerator();
			try
			{
				while (forEach.MoveNext())
				{
					SM_Share.ClientServerPacket.ShareFormat.FriendUserData subValue2 = forEach.Current;
					ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem(subValue2, dest);
					Write(subValue2, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
			finally
			{
				((global::System.IDisposable)forEach).Dispose();
			}
		}
	}

	/// <summary>
	/// Decodes fields 1 to 3. Field 3 appends friend entries to any existing UserList, using the
	/// same reuse-or-create rule as the flowerpot list.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToClient.GetFriendUserListResponse Read(SM_Share.ClientServerPacket.ToClient.GetFriendUserListResponse obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if ((object)obj == null)
				{
					ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetFriendUserListResponse(), source);
				}
				
				int value = source.ReadInt32();
				obj.ResultNumber = value;
				break;
			}
			case 2:
			{
				if ((object)obj == null)
				{
					ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetFriendUserListResponse(), source);
				}
				
				int value2 = source.ReadInt32();
				obj.MaxFriendCount = value2;
				break;
			}
			case 3:
			{
				if ((object)obj == null)
				{
					ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetFriendUserListResponse(), source);
				}
				
				global::System.Collections.Generic.List<global::SM_Share.ClientServerPacket.ShareFormat.FriendUserData> list = obj.UserList;
				global::System.Collections.Generic.List<global::SM_Share.ClientServerPacket.ShareFormat.FriendUserData> oldList = list;
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.FriendUserData>();
				}
				// Consecutive field-3 records are gathered in a single do/while. The first header
				// has already been read by the outer loop, so the body runs at least once.
				int field = source.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					global::SM_Share.ClientServerPacket.ShareFormat.FriendUserData item = Read((global::SM_Share.ClientServerPacket.ShareFormat.FriendUserData)null, source);
					ProtoReader.EndSubItem(token, source);
					list.Add(item);
				}
				while (source.TryReadFieldHeader(field));
				list = (((object)list == (object)oldList) ? null : list);
				if (list != null)
				{
					obj.UserList = list;
				}
				break;
			}
			default:
			{
				if ((object)obj == null)
				{
					ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetFriendUserListResponse(), source);
				}
				
				source.SkipField();
				break;
			}
			}
		}
		if ((object)obj == null)
		{
			ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetFriendUserListResponse(), source);
		}
		return obj;
	}

	/// <summary>
	/// Writes seven members: three int32 counters and numbers, one enum and three TimeSpans, each
	/// skipped when it equals its default.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.GetIntervalRegenStateResponse obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.GetIntervalRegenStateResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.GetIntervalRegenStateResponse), obj.GetType());
		}
		int integer = obj.ResultNumber;
		if (integer != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(integer, dest);
		}
		GlobalConsts.IntervalRegenTypes integer2 = obj.IntervalRegenType;
		// The enum is compared with 0 and written as its underlying int. The enum member whose
		// value is 0 is therefore never sent.
		if (integer2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32((int)integer2, dest);
		}
		global::System.TimeSpan subValue = obj.RegenUnitIntervalTime;
		// object.Equals boxes both TimeSpans and compares their values. A zero interval is
		// omitted, and any other value, negative ones included, is written.
		if (!object.Equals(subValue, global::System.TimeSpan.Zero))
		{
			// The TimeSpan is a length-delimited nested message, hence WireType.String rather than
			// Variant. BclHelpers.WriteTimeSpan writes the contents of that sub-message.
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			BclHelpers.WriteTimeSpan(subValue, dest);
		}
		int integer3 = obj.CurrentCount;
		if (integer3 != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(integer3, dest);
		}
		int integer4 = obj.MaxCount;
		if (integer4 != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(integer4, dest);
		}
		global::System.TimeSpan subValue2 = obj.NextOneRegenLeftTime;
		if (!object.Equals(subValue2, global::System.TimeSpan.Zero))
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			BclHelpers.WriteTimeSpan(subValue2, dest);
		}
		global::System.TimeSpan subValue3 = obj.MaxRegenLeftTime;
		if (!object.Equals(subValue3, global::System.TimeSpan.Zero))
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
			BclHelpers.WriteTimeSpan(subValue3, dest);
		}
	}

	/// <summary>
	/// Decodes the seven fields by number. Every case overwrites its member, so a field repeated on
	/// the wire keeps its last value.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToClient.GetIntervalRegenStateResponse Read(SM_Share.ClientServerPacket.ToClient.GetIntervalRegenStateResponse obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if ((object)obj == null)
				{
					ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetIntervalRegenStateResponse(), source);
				}
				
				int value = source.ReadInt32();
				obj.ResultNumber = value;
				break;
			}
			case 2:
			{
				if ((object)obj == null)
				{
					ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetIntervalRegenStateResponse(), source);
				}
				
				// The int is cast to the enum without a range check, so a number with no named
				// member is stored as is.
				GlobalConsts.IntervalRegenTypes value2 = (GlobalConsts.IntervalRegenTypes)source.ReadInt32();
				obj.IntervalRegenType = value2;
				break;
			}
			case 3:
			{
				if ((object)obj == null)
				{
					ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetIntervalRegenStateResponse(), source);
				}
				
				// ReadTimeSpan consumes the whole nested TimeSpan message that field 3 points at.
				global::System.TimeSpan value3 = BclHelpers.ReadTimeSpan(source);
				obj.RegenUnitIntervalTime = value3;
				break;
			}
			case 4:
			{
				if ((object)obj == null)
				{
					ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetIntervalRegenStateResponse(), source);
				}
				
				int value4 = source.ReadInt32();
				obj.CurrentCount = value4;
				break;
			}
			case 5:
			{
				if ((object)obj == null)
				{
					ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetIntervalRegenStateResponse(), source);
				}
				
				int value5 = source.ReadInt32();
				obj.MaxCount = value5;
				break;
			}
			case 6:
			{
				if ((object)obj == null)
				{
					ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetIntervalRegenStateResponse(), source);
				}
				
				global::System.TimeSpan value6 = BclHelpers.ReadTimeSpan(source);
				obj.NextOneRegenLeftTime = value6;
				break;
			}
			case 7:
			{
				if ((object)obj == null)
				{
					ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetIntervalRegenStateResponse(), source);
				}
				
				global::System.TimeSpan value7 = BclHelpers.ReadTimeSpan(source);
				obj.MaxRegenLeftTime = value7;
				break;
			}
			default:
			{
				if ((object)obj == null)
				{
					ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetIntervalRegenStateResponse(), source);
				}
				
				source.SkipField();
				break;
			}
			}
		}
		if ((object)obj == null)
		{
			ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetIntervalRegenStateResponse(), source);
		}
		return obj;
	}

	/// <summary>
	/// Writes three int32 values, ResultNumber, ItemId and ItemCount, as fields 1 to 3. Each is
	/// omitted when it is zero.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.GetInventoryValueResponse obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.GetInventoryValueResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.GetInventoryValueResponse), obj.GetType());
		}
		int integer = obj.ResultNumber;
		if (integer != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(integer, dest);
		}
		int integer2 = obj.ItemId;
		if (integer2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(integer2, dest);
		}
		int integer3 = obj.ItemCount;
		if (integer3 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(integer3, dest);
		}
	}

	/// <summary>
	/// Reads fields 1 to 3 back into ResultNumber, ItemId and ItemCount. A field absent from the
	/// wire leaves its member untouched.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToClient.GetInventoryValueResponse Read(SM_Share.ClientServerPacket.ToClient.GetInventoryValueResponse obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if ((object)obj == null)
				{
					ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetInventoryValueResponse(), source);
				}
				
				int value = source.ReadInt32();
				obj.ResultNumber = value;
				break;
			}
			case 2:
			{
				if ((object)obj == null)
				{
					ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetInventoryValueResponse(), source);
				}
				
				int value2 = source.ReadInt32();
				obj.ItemId = value2;
				break;
			}
			case 3:
			{
				if ((object)obj == null)
				{
					ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetInventoryValueResponse(), source);
				}
				
				int value3 = source.ReadInt32();
				obj.ItemCount = value3;
				break;
			}
			default:
			{
				if ((object)obj == null)
				{
					ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetInventoryValueResponse(), source);
				}
				
				source.SkipField();
				break;
			}
			}
		}
		if ((object)obj == null)
		{
			ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetInventoryValueResponse(), source);
		}
		return obj;
	}

	/// <summary>
	/// Writes ResultNumber as field 1 and each LimitSystemData entry as a repeated, unpacked field
	/// 2.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.GetLimitSystemDataListResponse obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.GetLimitSystemDataListResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.GetLimitSystemDataListResponse), obj.GetType());
		}
		int integer = obj.ResultNumber;
		if (integer != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(integer, dest);
		}
		global::System.Collections.Generic.List<global::SM_Share.ClientServerPacket.ShareFormat.LimitSystemData> subValue = obj.LimitSystemDataList;
		if (subValue != null)
		{
			global::System.Collections.Generic.List<global::SM_Share.ClientServerPacket.ShareFormat.LimitSystemData>.Enumerator forEach = subValue.GetEnumerator();
			try
			{
				while (forEach.MoveNext())
				{
					SM_Share.ClientServerPacket.ShareFormat.LimitSystemData subValue2 = forEach.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem(subValue2, dest);
					Write(subValue2, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
			finally
			{
				((global::System.IDisposable)forEach).Dispose();
			}
		}
	}

	/// <summary>
	/// Mirrors the Write above. Consecutive field-2 records are appended to the existing
	/// LimitSystemDataList, or to a new list that is assigned only when one had to be created.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToClient.GetLimitSystemDataListResponse Read(SM_Share.ClientServerPacket.ToClient.GetLimitSystemDataListResponse obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if ((object)obj == null)
				{
					ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetLimitSystemDataListResponse(), source);
				}
				
				int value = source.ReadInt32();
				obj.ResultNumber = value;
				break;
			}
			case 2:
			{
				if ((object)obj == null)
				{
					ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetLimitSystemDataListResponse(), source);
				}
				
				global::System.Collections.Generic.List<global::SM_Share.ClientServerPacket.ShareFormat.LimitSystemData> list = obj.LimitSystemDataList;
				global::System.Collections.Generic.List<global::SM_Share.ClientServerPacket.ShareFormat.LimitSystemData> oldList = list;
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.LimitSystemData>();
				}
				int field = source.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					global::SM_Share.ClientServerPacket.ShareFormat.LimitSystemData item = Read((global::SM_Share.ClientServerPacket.ShareFormat.LimitSystemData)null, source);
					ProtoReader.EndSubItem(token, source);
					list.Add(item);
				}
				while (source.TryReadFieldHeader(field));
				// Same identity test as in the other list readers: a reused list is already up to
				// date in place, so only a newly created list is written back to the object.
				list = (((object)list == (object)oldList) ? null : list);
				if (list != null)
				{
					obj.LimitSystemDataList = list;
				}
				break;
			}
			default:
			{
				if ((object)obj == null)
				{
					ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetLimitSystemDataListResponse(), source);
				}
				
				source.SkipField();
				break;
			}
			}
		}
		if ((object)obj == null)
		{
			ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetLimitSystemDataListResponse(), source);
		}
		return obj;
	}

	/// <summary>
	/// Writes ResultNumber as field 1 and each LoginRewardInfo entry as a repeated field 2,
	/// encoding each entry through its own Write overload.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.GetLoginRewardInfoListResponse obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.GetLoginRewardInfoListResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.GetLoginRewardInfoListResponse), obj.GetType());
		}
		int integer = obj.ResultNumber;
		if (integer != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(integer, dest);
		}
		global::System.Collections.Generic.List<global::SM_Share.ClientServerPacket.ShareFormat.LoginRewardInfo> subValue = obj.LoginRewardList;
		// A null list emits no field 2 at all, and neither does an empty list.
		if (subValue != null)
		{
			global::System.Collections.Generic.List<global::SM_Share.ClientServerPacket.ShareFormat.LoginRewardInfo>.Enumerator forEach = subValue.GetEnumerator();
			try
			{
				while (forEach.MoveNext())
				{
					SM_Share.ClientServerPacket.ShareFormat.LoginRewardInfo subValue2 = forEach.Current;
					// Each reward entry gets its own header and length-prefixed sub-item, so the
					// number of field-2 records on the wire equals the number of list entries.
					ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem(subValue2, dest);
					Write(subValue2, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
			finally
			{
				((global::System.IDisposable)forEach).Dispose();
			}
		}
	}
}
