/*
 * Converts several response messages to and from the protocol buffer wire format by hand, as
 * static Write and Read overloads on a protobuf-net TypeModel. Each Write emits numbered varint
 * fields, skipping any scalar equal to zero or false, and nests each CountableItemData list
 * element as a length-delimited sub-message through the element overloads. Each Read walks field
 * headers until the reader returns zero, dispatches on the field number, creates the target object
 * on the first field it meets and skips numbers it does not know. Because zeros are never written,
 * a zero and an absent value look the same on the wire.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ToServer;

public sealed partial class SMClientPacketDataSerializerResponse : TypeModel
{
	/// <summary>
	/// Field map read here: 1 ResultNumber, 2 IllustId, 3 IllustAcquireCount, 4 UseStar, 5
	/// UseMoney, all as Int32. When obj is passed in non-null, fields found are written into it and
	/// absent fields keep their current values, so calling with an existing object merges rather
	/// than replaces.
	/// </summary>
	private static AcquireIllustByCurrencyResponse Read(AcquireIllustByCurrencyResponse obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		// ReadFieldHeader yields the next field number, or zero at the end of the current message
		// or sub-item, which ends the loop; fields may arrive in any order and a repeated number
		// simply overwrites the earlier value.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			int num2;
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								// Every branch, including the one for unknown fields, creates the
								// object first, so even a message holding only unrecognised fields
								// still returns a new instance rather than null.
								if (obj == null)
								{
									AcquireIllustByCurrencyResponse o;
									obj = (o = new AcquireIllustByCurrencyResponse());
									// The fresh instance is registered with the reader before any
									// of its fields are filled in.
									ProtoBuf.ProtoReader.NoteObject(o, reader);
								}
								// Unknown field numbers are consumed and dropped, so data from a
								// newer sender does not stop the parse.
								reader.SkipField();
							}
							else
							{
								if (obj == null)
								{
									AcquireIllustByCurrencyResponse o2;
									obj = (o2 = new AcquireIllustByCurrencyResponse());
									ProtoBuf.ProtoReader.NoteObject(o2, reader);
								}
								num2 = reader.ReadInt32();
								obj.UseMoney = num2;
							}
						}
						else
						{
							if (obj == null)
							{
								AcquireIllustByCurrencyResponse o3;
								obj = (o3 = new AcquireIllustByCurrencyResponse());
								ProtoBuf.ProtoReader.NoteObject(o3, reader);
							}
							num2 = reader.ReadInt32();
							obj.UseStar = num2;
						}
					}
					else
					{
						if (obj == null)
						{
							AcquireIllustByCurrencyResponse o4;
							obj = (o4 = new AcquireIllustByCurrencyResponse());
							ProtoBuf.ProtoReader.NoteObject(o4, reader);
						}
						num2 = reader.ReadInt32();
						obj.IllustAcquireCount = num2;
					}
				}
				else
				{
					if (obj == null)
					{
						AcquireIllustByCurrencyResponse o5;
						obj = (o5 = new AcquireIllustByCurrencyResponse());
						ProtoBuf.ProtoReader.NoteObject(o5, reader);
					}
					num2 = reader.ReadInt32();
					obj.IllustId = num2;
				}
			}
			else
			{
				if (obj == null)
				{
					AcquireIllustByCurrencyResponse o6;
					obj = (o6 = new AcquireIllustByCurrencyResponse());
					ProtoBuf.ProtoReader.NoteObject(o6, reader);
				}
				num2 = reader.ReadInt32();
				obj.ResultNumber = num2;
			}
		}
		// Reached when the input held no fields at all and no object was supplied; an empty
		// message therefore reads back as a default instance, never null.
		if (obj == null)
		{
			AcquireIllustByCurrencyResponse o7;
			obj = (o7 = new AcquireIllustByCurrencyResponse());
			ProtoBuf.ProtoReader.NoteObject(o7, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes fields 1 ResultNumber, 2 UseMoney, 3 UseStar and 4 AcquireItemList; the field numbers
	/// match the Read overload for this type below. obj must be non-null, since obj.GetType() is
	/// called on it first.
	/// </summary>
	private static void Write(AcquireInventoryItemForCurrencyResponse obj, ProtoBuf.ProtoWriter writer)
	{
		// Only the exact type is accepted; an instance of a derived class is rejected by
		// ThrowUnexpectedSubtype instead of being written without its extra members.
		if (obj.GetType() != typeof(AcquireInventoryItemForCurrencyResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(AcquireInventoryItemForCurrencyResponse), obj.GetType());
		}
		int resultNumber = obj.ResultNumber;
		// A zero value is left off the wire entirely; a negative value is still written, and as a
		// varint it takes ten bytes under the protocol buffer encoding.
		if (resultNumber != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(resultNumber, writer);
		}
		int useMoney = obj.UseMoney;
		if (useMoney != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(useMoney, writer);
		}
		int useStar = obj.UseStar;
		if (useStar != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(useStar, writer);
		}
		List<CountableItemData> acquireItemList = obj.AcquireItemList;
		// Returning here is fine only because the list is the last field written; a null list and
		// an empty list produce the same bytes.
		if (acquireItemList == null)
		{
			return;
		}
		List<CountableItemData> list = acquireItemList;
		using (List<CountableItemData>.Enumerator enumerator = list.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				CountableItemData item = enumerator.Current;
				// Each element gets its own header with field 4 and the length-delimited wire
				// type, so a list of three items produces three separate field-4 entries rather
				// than one packed block.
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
				// The token from StartSubItem must be handed back to EndSubItem after the element
				// is written, so the writer can close the length-prefixed block around exactly
				// that element.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
	}

	/// <summary>
	/// Mirrors the Write overload above: 1 ResultNumber, 2 UseMoney, 3 UseStar, 4 repeated
	/// CountableItemData; anything else is skipped.
	/// </summary>
	private static AcquireInventoryItemForCurrencyResponse Read(AcquireInventoryItemForCurrencyResponse obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			int num2;
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (obj == null)
							{
								AcquireInventoryItemForCurrencyResponse o;
								obj = (o = new AcquireInventoryItemForCurrencyResponse());
								ProtoBuf.ProtoReader.NoteObject(o, reader);
							}
							reader.SkipField();
						}
						else
						{
							if (obj == null)
							{
								AcquireInventoryItemForCurrencyResponse o2;
								obj = (o2 = new AcquireInventoryItemForCurrencyResponse());
								ProtoBuf.ProtoReader.NoteObject(o2, reader);
							}
							// Items are appended to the existing list when there is one; for
							// example, an object already holding 2 items that reads 3 field-4
							// entries ends with 5, and the property is not reassigned.
							List<CountableItemData> acquireItemList = obj.AcquireItemList;
							List<CountableItemData> list = acquireItemList;
							// A new list is made only when the property was null; list still holds
							// the original reference, which is how the code later tells whether a
							// new list must be stored back.
							if (acquireItemList == null)
							{
								acquireItemList = new List<CountableItemData>();
							}
							// Remembers the current field number so the loop can keep taking
							// elements while the following headers carry that same number.
							num2 = reader.FieldNumber;
							do
							{
								List<CountableItemData> target = acquireItemList;
								ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
								// Each element starts from null, so the element overload builds a
								// fresh CountableItemData between StartSubItem and EndSubItem,
								// which bound the read to that element's length.
								CountableItemData item = Read((CountableItemData)null, reader);
								ProtoBuf.ProtoReader.EndSubItem(token, reader);
								target.Add(item);
							}
							while (reader.TryReadFieldHeader(num2));
							// Non-null only when a new list was created, so the setter is called
							// just in that case and an existing list is filled in place.
							list = ((list != acquireItemList) ? acquireItemList : null);
							if (list != null)
							{
								obj.AcquireItemList = list;
							}
						}
					}
					else
					{
						if (obj == null)
						{
							AcquireInventoryItemForCurrencyResponse o3;
							obj = (o3 = new AcquireInventoryItemForCurrencyResponse());
							ProtoBuf.ProtoReader.NoteObject(o3, reader);
						}
						num2 = reader.ReadInt32();
						obj.UseStar = num2;
					}
				}
				else
				{
					if (obj == null)
					{
						AcquireInventoryItemForCurrencyResponse o4;
						obj = (o4 = new AcquireInventoryItemForCurrencyResponse());
						ProtoBuf.ProtoReader.NoteObject(o4, reader);
					}
					num2 = reader.ReadInt32();
					obj.UseMoney = num2;
				}
			}
			else
			{
				if (obj == null)
				{
					AcquireInventoryItemForCurrencyResponse o5;
					obj = (o5 = new AcquireInventoryItemForCurrencyResponse());
					ProtoBuf.ProtoReader.NoteObject(o5, reader);
				}
				num2 = reader.ReadInt32();
				obj.ResultNumber = num2;
			}
		}
		// With no fields in the input, the result is a fresh instance whose list property is
		// whatever its constructor leaves, since nothing here assigns it.
		if (obj == null)
		{
			AcquireInventoryItemForCurrencyResponse o6;
			obj = (o6 = new AcquireInventoryItemForCurrencyResponse());
			ProtoBuf.ProtoReader.NoteObject(o6, reader);
		}
		return obj;
	}

	/// <summary>
	/// Same shape as the currency variant, with fields 1 ResultNumber, 2 UseItemId, 3 UseItemCount
	/// and 4 AcquireItemList, and the same exact-type check and non-null requirement.
	/// </summary>
	private static void Write(AcquireInventoryItemForItemResponse obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(AcquireInventoryItemForItemResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(AcquireInventoryItemForItemResponse), obj.GetType());
		}
		int resultNumber = obj.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(resultNumber, writer);
		}
		int useItemId = obj.UseItemId;
		if (useItemId != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(useItemId, writer);
		}
		int useItemCount = obj.UseItemCount;
		if (useItemCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(useItemCount, writer);
		}
		// As above, the list is the final field, so returning early on null skips nothing else.
		List<CountableItemData> acquireItemList = obj.AcquireItemList;
		if (acquireItemList == null)
		{
			return;
		}
		List<CountableItemData> list = acquireItemList;
		using (List<CountableItemData>.Enumerator enumerator = list.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				CountableItemData item = enumerator.Current;
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
	}

	/// <summary>
	/// Reads 1 ResultNumber, 2 UseItemId, 3 UseItemCount and repeated field 4 into AcquireItemList,
	/// using the same append-or-create handling of the list.
	/// </summary>
	private static AcquireInventoryItemForItemResponse Read(AcquireInventoryItemForItemResponse obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			int num2;
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (obj == null)
							{
								AcquireInventoryItemForItemResponse o;
								obj = (o = new AcquireInventoryItemForItemResponse());
								ProtoBuf.ProtoReader.NoteObject(o, reader);
							}
							reader.SkipField();
						}
						else
						{
							if (obj == null)
							{
								AcquireInventoryItemForItemResponse o2;
								obj = (o2 = new AcquireInventoryItemForItemResponse());
								ProtoBuf.ProtoReader.NoteObject(o2, reader);
							}
							List<CountableItemData> acquireItemList = obj.AcquireItemList;
							List<CountableItemData> list = acquireItemList;
							if (acquireItemList == null)
							{
								acquireItemList = new List<CountableItemData>();
							}
							num2 = reader.FieldNumber;
							do
							{
								List<CountableItemData> target = acquireItemList;
								ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
								CountableItemData item = Read((CountableItemData)null, reader);
								ProtoBuf.ProtoReader.EndSubItem(token, reader);
								target.Add(item);
							}
							while (reader.TryReadFieldHeader(num2));
							// Stores the list back only when it was created during this read; a
							// list that already existed has had the items added in place.
							list = ((list != acquireItemList) ? acquireItemList : null);
							if (list != null)
							{
								obj.AcquireItemList = list;
							}
						}
					}
					else
					{
						if (obj == null)
						{
							AcquireInventoryItemForItemResponse o3;
							obj = (o3 = new AcquireInventoryItemForItemResponse());
							ProtoBuf.ProtoReader.NoteObject(o3, reader);
						}
						num2 = reader.ReadInt32();
						obj.UseItemCount = num2;
					}
				}
				else
				{
					if (obj == null)
					{
						AcquireInventoryItemForItemResponse o4;
						obj = (o4 = new AcquireInventoryItemForItemResponse());
						ProtoBuf.ProtoReader.NoteObject(o4, reader);
					}
					num2 = reader.ReadInt32();
					obj.UseItemId = num2;
				}
			}
			else
			{
				if (obj == null)
				{
					AcquireInventoryItemForItemResponse o5;
					obj = (o5 = new AcquireInventoryItemForItemResponse());
					ProtoBuf.ProtoReader.NoteObject(o5, reader);
				}
				num2 = reader.ReadInt32();
				obj.ResultNumber = num2;
			}
		}
		if (obj == null)
		{
			AcquireInventoryItemForItemResponse o6;
			obj = (o6 = new AcquireInventoryItemForItemResponse());
			ProtoBuf.ProtoReader.NoteObject(o6, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes five scalar fields; field 2 goes through WriteInt16 and field 3 writes the enum as
	/// its Int32 value, each omitted when zero.
	/// </summary>
	private static void Write(AcquireLoginRewardResponse obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(AcquireLoginRewardResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(AcquireLoginRewardResponse), obj.GetType());
		}
		int resultNumber = obj.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(resultNumber, writer);
		}
		short rewardLoginDay = obj.RewardLoginDay;
		if (rewardLoginDay != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt16(rewardLoginDay, writer);
		}
		// The enum is compared against its zero value, so a RewardItemType whose underlying value
		// is 0 is never sent and reads back as the default.
		GlobalConsts.ItemTypes rewardItemType = obj.RewardItemType;
		if (rewardItemType != (GlobalConsts.ItemTypes)0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32((int)rewardItemType, writer);
		}
		int rewardItemID = obj.RewardItemID;
		if (rewardItemID != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(rewardItemID, writer);
		}
		int rewardItemCount = obj.RewardItemCount;
		if (rewardItemCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(rewardItemCount, writer);
		}
	}

	/// <summary>
	/// Reads 1 ResultNumber, 2 RewardLoginDay as Int16, 3 RewardItemType, 4 RewardItemID and 5
	/// RewardItemCount; other numbers are skipped.
	/// </summary>
	private static AcquireLoginRewardResponse Read(AcquireLoginRewardResponse obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			int num2;
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (obj == null)
								{
									AcquireLoginRewardResponse o;
									obj = (o = new AcquireLoginRewardResponse());
									ProtoBuf.ProtoReader.NoteObject(o, reader);
								}
								reader.SkipField();
							}
							else
							{
								if (obj == null)
								{
									AcquireLoginRewardResponse o2;
									obj = (o2 = new AcquireLoginRewardResponse());
									ProtoBuf.ProtoReader.NoteObject(o2, reader);
								}
								num2 = reader.ReadInt32();
								obj.RewardItemCount = num2;
							}
						}
						else
						{
							if (obj == null)
							{
								AcquireLoginRewardResponse o3;
								obj = (o3 = new AcquireLoginRewardResponse());
								ProtoBuf.ProtoReader.NoteObject(o3, reader);
							}
							num2 = reader.ReadInt32();
							obj.RewardItemID = num2;
						}
					}
					else
					{
						if (obj == null)
						{
							AcquireLoginRewardResponse o4;
							obj = (o4 = new AcquireLoginRewardResponse());
							ProtoBuf.ProtoReader.NoteObject(o4, reader);
						}
						// The Int32 from the wire is narrowed to short in a checked context before
						// the enum cast, so a value outside -32768 to 32767, such as 40000, throws
						// an OverflowException instead of wrapping.
						obj.RewardItemType = (GlobalConsts.ItemTypes)checked((short)reader.ReadInt32());
					}
				}
				else
				{
					if (obj == null)
					{
						AcquireLoginRewardResponse o5;
						obj = (o5 = new AcquireLoginRewardResponse());
						ProtoBuf.ProtoReader.NoteObject(o5, reader);
					}
					// Read with ReadInt16 to match the WriteInt16 used on the writing side.
					short item = reader.ReadInt16();
					obj.RewardLoginDay = item;
				}
			}
			else
			{
				if (obj == null)
				{
					AcquireLoginRewardResponse o6;
					obj = (o6 = new AcquireLoginRewardResponse());
					ProtoBuf.ProtoReader.NoteObject(o6, reader);
				}
				num2 = reader.ReadInt32();
				obj.ResultNumber = num2;
			}
		}
		if (obj == null)
		{
			AcquireLoginRewardResponse o7;
			obj = (o7 = new AcquireLoginRewardResponse());
			ProtoBuf.ProtoReader.NoteObject(o7, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes seven fields in order 1 to 7; field 7 is a boolean written only when true, so false
	/// is always sent as an absent field.
	/// </summary>
	private static void Write(AcquireRandomTalkCollectionResponse obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(AcquireRandomTalkCollectionResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(AcquireRandomTalkCollectionResponse), obj.GetType());
		}
		int resultNumber = obj.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(resultNumber, writer);
		}
		int talkCollectionId = obj.TalkCollectionId;
		if (talkCollectionId != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(talkCollectionId, writer);
		}
		int useMoney = obj.UseMoney;
		if (useMoney != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(useMoney, writer);
		}
		int useStar = obj.UseStar;
		if (useStar != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(useStar, writer);
		}
		int useItemId = obj.UseItemId;
		if (useItemId != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(useItemId, writer);
		}
		int useItemCount = obj.UseItemCount;
		if (useItemCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(useItemCount, writer);
		}
		// Only true is emitted; a reader that sees no field 7 leaves the property at its default.
		bool isEnabledTalkCollection = obj.IsEnabledTalkCollection;
		if (isEnabledTalkCollection)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(isEnabledTalkCollection, writer);
		}
	}

	/// <summary>
	/// Field map: 1 ResultNumber, 2 TalkCollectionId, 3 UseMoney, 4 UseStar, 5 UseItemId, 6
	/// UseItemCount, all Int32, and 7 IsEnabledTalkCollection as a boolean.
	/// </summary>
	private static AcquireRandomTalkCollectionResponse Read(AcquireRandomTalkCollectionResponse obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			int num2;
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (num != 7)
									{
										if (obj == null)
										{
											AcquireRandomTalkCollectionResponse o;
											obj = (o = new AcquireRandomTalkCollectionResponse());
											ProtoBuf.ProtoReader.NoteObject(o, reader);
										}
										reader.SkipField();
									}
									else
									{
										if (obj == null)
										{
											AcquireRandomTalkCollectionResponse o2;
											obj = (o2 = new AcquireRandomTalkCollectionResponse());
											ProtoBuf.ProtoReader.NoteObject(o2, reader);
										}
										// The varint is decoded as a boolean by the reader and
										// replaces any value already on the object.
										bool isEnabledTalkCollection = reader.ReadBoolean();
										obj.IsEnabledTalkCollection = isEnabledTalkCollection;
									}
								}
								else
								{
									if (obj == null)
									{
										AcquireRandomTalkCollectionResponse o3;
										obj = (o3 = new AcquireRandomTalkCollectionResponse());
										ProtoBuf.ProtoReader.NoteObject(o3, reader);
									}
									num2 = reader.ReadInt32();
									obj.UseItemCount = num2;
								}
							}
							else
							{
								if (obj == null)
								{
									AcquireRandomTalkCollectionResponse o4;
									obj = (o4 = new AcquireRandomTalkCollectionResponse());
									ProtoBuf.ProtoReader.NoteObject(o4, reader);
								}
								num2 = reader.ReadInt32();
								obj.UseItemId = num2;
							}
						}
						else
						{
							if (obj == null)
							{
								AcquireRandomTalkCollectionResponse o5;
								obj = (o5 = new AcquireRandomTalkCollectionResponse());
								ProtoBuf.ProtoReader.NoteObject(o5, reader);
							}
							num2 = reader.ReadInt32();
							obj.UseStar = num2;
						}
					}
					else
					{
						if (obj == null)
						{
							AcquireRandomTalkCollectionResponse o6;
							obj = (o6 = new AcquireRandomTalkCollectionResponse());
							ProtoBuf.ProtoReader.NoteObject(o6, reader);
						}
						num2 = reader.ReadInt32();
						obj.UseMoney = num2;
					}
				}
				else
				{
					if (obj == null)
					{
						AcquireRandomTalkCollectionResponse o7;
						obj = (o7 = new AcquireRandomTalkCollectionResponse());
						ProtoBuf.ProtoReader.NoteObject(o7, reader);
					}
					num2 = reader.ReadInt32();
					obj.TalkCollectionId = num2;
				}
			}
			else
			{
				if (obj == null)
				{
					AcquireRandomTalkCollectionResponse o8;
					obj = (o8 = new AcquireRandomTalkCollectionResponse());
					ProtoBuf.ProtoReader.NoteObject(o8, reader);
				}
				num2 = reader.ReadInt32();
				obj.ResultNumber = num2;
			}
		}
		if (obj == null)
		{
			AcquireRandomTalkCollectionResponse o9;
			obj = (o9 = new AcquireRandomTalkCollectionResponse());
			ProtoBuf.ProtoReader.NoteObject(o9, reader);
		}
		return obj;
	}

	/// <summary>
	/// Unlike the other writers the list is not last here: field 3 holds the repeated items and
	/// field 4, UseIntervalRegenCount, follows them, so the list is wrapped in a null check rather
	/// than ending the method.
	/// </summary>
	private static void Write(AcquireRewardFromIntervalRegenResponse obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(AcquireRewardFromIntervalRegenResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(AcquireRewardFromIntervalRegenResponse), obj.GetType());
		}
		int resultNumber = obj.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(resultNumber, writer);
		}
		// The enum is written as its Int32 value and left out when its underlying value is zero.
		GlobalConsts.IntervalRegenTypes intervalRegenType = obj.IntervalRegenType;
		if (intervalRegenType != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32((int)intervalRegenType, writer);
		}
		// A null list is skipped without returning, so UseIntervalRegenCount below is still
		// written.
		List<CountableItemData> acquireItemList = obj.AcquireItemList;
		if (acquireItemList != null)
		{
			List<CountableItemData> list = acquireItemList;
			using (List<CountableItemData>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					CountableItemData item = enumerator.Current;
					// Each item is written under field 3 as its own length-delimited sub-message.
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		// Written after all list items; because a reader dispatches on field numbers, this
		// ordering does not affect how the fields are read back.
		int useIntervalRegenCount = obj.UseIntervalRegenCount;
		if (useIntervalRegenCount != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(useIntervalRegenCount, writer);
		}
	}
}
