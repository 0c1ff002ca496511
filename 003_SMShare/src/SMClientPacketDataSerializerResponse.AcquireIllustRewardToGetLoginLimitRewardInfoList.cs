/*
 * Hand-written protobuf-net serialization routines for several response messages. Each Write
 * method first rejects subtypes, then emits a field only when its value is non-default: a non-zero
 * int, a non-null nested object, or each element of a non-null list. Each Read method loops over
 * field headers and merges them into the instance passed in, creating a new one on the first field
 * or at the end when none is given. Nested types such as TownObjectSlot, BitGroupListRow,
 * FlowerpotData and LoginRewardInfo go through their own Read/Write overloads, wrapped in sub-item
 * tokens. Unknown field numbers are skipped rather than rejected.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;

public sealed partial class SMClientPacketDataSerializerResponse : TypeModel
{
	/// <summary>
	/// Reads fields 1 to 5 of an AcquireIllustRewardResponse into messageBeingMerged. A field
	/// missing from the stream leaves that property as it was, so passing a populated instance
	/// overlays only the fields that were sent.
	/// </summary>
	private static AcquireIllustRewardResponse Read(AcquireIllustRewardResponse messageBeingMerged, ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. Any positive field number goes to the switch.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				// The instance is created lazily, so the first field of any number allocates it.
				// NoteObject registers the new object with the reader before its fields are filled
				// in.
				if (messageBeingMerged == null)
				{
					object obj = (messageBeingMerged = new AcquireIllustRewardResponse());
					ProtoReader.NoteObject(obj, source);
				}
				int resultNumber = source.ReadInt32();
				messageBeingMerged.ResultNumber = resultNumber;
				continue;
			}
			case 2:
			{
				if (messageBeingMerged == null)
				{
					object obj = (messageBeingMerged = new AcquireIllustRewardResponse());
					ProtoReader.NoteObject(obj, source);
				}
				int illustId = source.ReadInt32();
				messageBeingMerged.IllustId = illustId;
				continue;
			}
			case 3:
			{
				if (messageBeingMerged == null)
				{
					object obj = (messageBeingMerged = new AcquireIllustRewardResponse());
					ProtoReader.NoteObject(obj, source);
				}
				// The varint is read as a 32-bit int and narrowed with checked to short before the
				// enum cast. A value such as 40000 falls outside -32768..32767 and throws
				// OverflowException instead of wrapping.
				GlobalConsts.ItemTypes rewardItemType = (GlobalConsts.ItemTypes)checked((short)source.ReadInt32());
				messageBeingMerged.RewardItemType = rewardItemType;
				continue;
			}
			case 4:
			{
				if (messageBeingMerged == null)
				{
					object obj = (messageBeingMerged = new AcquireIllustRewardResponse());
					ProtoReader.NoteObject(obj, source);
				}
				int rewardItemId = source.ReadInt32();
				messageBeingMerged.RewardItemId = rewardItemId;
				continue;
			}
			case 5:
			{
				if (messageBeingMerged == null)
				{
					object obj = (messageBeingMerged = new AcquireIllustRewardResponse());
					ProtoReader.NoteObject(obj, source);
				}
				int rewardItemCount = source.ReadInt32();
				messageBeingMerged.RewardItemCount = rewardItemCount;
				continue;
			}
			}
			// Only field numbers outside the switch reach this point, because every case ends with
			// continue. For example, a field 6 is consumed by SkipField and reading goes on with
			// the next header.
			if (messageBeingMerged == null)
			{
				object obj = (messageBeingMerged = new AcquireIllustRewardResponse());
				ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		// An empty stream still yields a fresh instance, so Read never returns null here.
		if (messageBeingMerged == null)
		{
			object obj = (messageBeingMerged = new AcquireIllustRewardResponse());
			ProtoReader.NoteObject(obj, source);
		}
		return messageBeingMerged;
	}

	/// <summary>
	/// Writes ResultNumber as field 1 and each TownObjectSlot as a repeated field 2.
	/// </summary>
	private static void Write(GetTownObjectListResponse message, ProtoWriter dest)
	{
		// Only the exact type is accepted. A derived instance throws through
		// ThrowUnexpectedSubtype, because this routine writes only the fields declared on
		// GetTownObjectListResponse.
		if (message.GetType() != typeof(GetTownObjectListResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GetTownObjectListResponse), message.GetType());
		}
		int resultNumber = message.ResultNumber;
		// Zero is not written at all. On reading, the property then keeps whatever the target
		// instance already held.
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(resultNumber, dest);
		}
		List<TownObjectSlot> townObjectSlotList = message.TownObjectSlotList;
		// A null list and an empty list both produce no field 2, so the reader cannot tell them
		// apart. Returning here also skips anything after the list.
		if (townObjectSlotList == null)
		{
			return;
		}
		// An explicit struct enumerator disposed in finally, which is what a foreach over a List
		// compiles to.
		List<TownObjectSlot>.Enumerator enumerator = townObjectSlotList.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				TownObjectSlot current = enumerator.Current;
				// Every element gets its own field-2 header with the length-delimited wire type,
				// so the list is encoded as repeated, unpacked entries. StartSubItem/EndSubItem
				// bracket the nested write so the writer can produce the element's length prefix.
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		finally
		{
			enumerator.Dispose();
		}
	}

	/// <summary>
	/// Reads ResultNumber (field 1) and appends repeated TownObjectSlot entries (field 2), merging
	/// into messageBeingMerged.
	/// </summary>
	private static GetTownObjectListResponse Read(GetTownObjectListResponse messageBeingMerged, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (messageBeingMerged == null)
				{
					object obj = (messageBeingMerged = new GetTownObjectListResponse());
					ProtoReader.NoteObject(obj, source);
				}
				int resultNumber = source.ReadInt32();
				messageBeingMerged.ResultNumber = resultNumber;
				continue;
			}
			case 2:
			{
				if (messageBeingMerged == null)
				{
					object obj = (messageBeingMerged = new GetTownObjectListResponse());
					ProtoReader.NoteObject(obj, source);
				}
				// Reuses the existing list when one is present. Merging into a message that
				// already holds two slots and reading three more leaves five, not three.
				List<TownObjectSlot> result = messageBeingMerged.TownObjectSlotList ?? new List<TownObjectSlot>();
				// Remembers the current field number so TryReadFieldHeader consumes only further
				// headers with that same number. Three consecutive field-2 entries are read in one
				// pass of the do-while loop. A field-2 entry after some other field comes back to
				// this case and appends to the same list.
				num = source.FieldNumber;
				do
				{
					List<TownObjectSlot> list = result;
					SubItemToken token = ProtoReader.StartSubItem(source);
					// Each element is read into a new TownObjectSlot (null target) and not merged
					// into an existing element.
					TownObjectSlot item = Read((TownObjectSlot)null, source);
					ProtoReader.EndSubItem(token, source);
					list.Add(item);
				}
				while (source.TryReadFieldHeader(num));
				List<TownObjectSlot> townObjectSlotList = result;
				// The property is assigned only when a new list was created above. An existing
				// list has already been filled in place.
				if (result != messageBeingMerged.TownObjectSlotList)
				{
					messageBeingMerged.TownObjectSlotList = townObjectSlotList;
				}
				continue;
			}
			}
			if (messageBeingMerged == null)
			{
				object obj = (messageBeingMerged = new GetTownObjectListResponse());
				ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if (messageBeingMerged == null)
		{
			object obj = (messageBeingMerged = new GetTownObjectListResponse());
			ProtoReader.NoteObject(obj, source);
		}
		return messageBeingMerged;
	}

	/// <summary>
	/// Writes ResultNumber (1), the optional nested ChangeTownObjectSlot (2) and
	/// AcquireInventoryItemId (3), leaving out zero and null values.
	/// </summary>
	private static void Write(EquipTownObjectResponse message, ProtoWriter dest)
	{
		if (message.GetType() != typeof(EquipTownObjectResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(EquipTownObjectResponse), message.GetType());
		}
		int resultNumber = message.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(resultNumber, dest);
		}
		TownObjectSlot changeTownObjectSlot = message.ChangeTownObjectSlot;
		if (changeTownObjectSlot != null)
		{
			// A single nested slot uses the length-delimited wire type, with its body written by
			// the TownObjectSlot overload inside the sub-item.
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(changeTownObjectSlot, dest);
			Write(changeTownObjectSlot, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		int acquireInventoryItemId = message.AcquireInventoryItemId;
		if (acquireInventoryItemId != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(acquireInventoryItemId, dest);
		}
	}

	/// <summary>
	/// Reads the three EquipTownObjectResponse fields and merges them into messageBeingMerged.
	/// </summary>
	private static EquipTownObjectResponse Read(EquipTownObjectResponse messageBeingMerged, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (messageBeingMerged == null)
				{
					object obj = (messageBeingMerged = new EquipTownObjectResponse());
					ProtoReader.NoteObject(obj, source);
				}
				int resultNumber = source.ReadInt32();
				messageBeingMerged.ResultNumber = resultNumber;
				continue;
			}
			case 2:
			{
				if (messageBeingMerged == null)
				{
					object obj = (messageBeingMerged = new EquipTownObjectResponse());
					ProtoReader.NoteObject(obj, source);
				}
				// The existing ChangeTownObjectSlot is passed as the merge target, so repeated
				// field-2 entries accumulate into one object rather than replacing it. The result
				// is assigned back only when it is non-null.
				SubItemToken token = ProtoReader.StartSubItem(source);
				TownObjectSlot townObjectSlot = Read(messageBeingMerged.ChangeTownObjectSlot, source);
				ProtoReader.EndSubItem(token, source);
				TownObjectSlot changeTownObjectSlot = townObjectSlot;
				if (changeTownObjectSlot != null)
				{
					messageBeingMerged.ChangeTownObjectSlot = changeTownObjectSlot;
				}
				continue;
			}
			case 3:
			{
				if (messageBeingMerged == null)
				{
					object obj = (messageBeingMerged = new EquipTownObjectResponse());
					ProtoReader.NoteObject(obj, source);
				}
				int acquireInventoryItemId = source.ReadInt32();
				messageBeingMerged.AcquireInventoryItemId = acquireInventoryItemId;
				continue;
			}
			}
			if (messageBeingMerged == null)
			{
				object obj = (messageBeingMerged = new EquipTownObjectResponse());
				ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if (messageBeingMerged == null)
		{
			object obj = (messageBeingMerged = new EquipTownObjectResponse());
			ProtoReader.NoteObject(obj, source);
		}
		return messageBeingMerged;
	}

	/// <summary>
	/// Same layout as the town-object list writer: ResultNumber as field 1, and MoveObjectSlotList
	/// elements as repeated length-delimited field-2 entries.
	/// </summary>
	private static void Write(MoveTownObjectResponse message, ProtoWriter dest)
	{
		if (message.GetType() != typeof(MoveTownObjectResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(MoveTownObjectResponse), message.GetType());
		}
		int resultNumber = message.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(resultNumber, dest);
		}
		// A null MoveObjectSlotList writes no field 2 and ends the method.
		List<TownObjectSlot> moveObjectSlotList = message.MoveObjectSlotList;
		if (moveObjectSlotList == null)
		{
			return;
		}
		List<TownObjectSlot>.Enumerator enumerator = moveObjectSlotList.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				TownObjectSlot current = enumerator.Current;
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		finally
		{
			enumerator.Dispose();
		}
	}

	/// <summary>
	/// Reads ResultNumber and appends MoveTownObjectResponse slot entries to any list already
	/// present on messageBeingMerged.
	/// </summary>
	private static MoveTownObjectResponse Read(MoveTownObjectResponse messageBeingMerged, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (messageBeingMerged == null)
				{
					object obj = (messageBeingMerged = new MoveTownObjectResponse());
					ProtoReader.NoteObject(obj, source);
				}
				int resultNumber = source.ReadInt32();
				messageBeingMerged.ResultNumber = resultNumber;
				continue;
			}
			case 2:
			{
				if (messageBeingMerged == null)
				{
					object obj = (messageBeingMerged = new MoveTownObjectResponse());
					ProtoReader.NoteObject(obj, source);
				}
				// Appends to the existing MoveObjectSlotList if there is one, otherwise starts a
				// new list. TryReadFieldHeader then pulls in consecutive entries with the same
				// field number.
				List<TownObjectSlot> result = messageBeingMerged.MoveObjectSlotList ?? new List<TownObjectSlot>();
				num = source.FieldNumber;
				do
				{
					List<TownObjectSlot> list = result;
					SubItemToken token = ProtoReader.StartSubItem(source);
					TownObjectSlot item = Read((TownObjectSlot)null, source);
					ProtoReader.EndSubItem(token, source);
					list.Add(item);
				}
				while (source.TryReadFieldHeader(num));
				List<TownObjectSlot> moveObjectSlotList = result;
				if (result != messageBeingMerged.MoveObjectSlotList)
				{
					messageBeingMerged.MoveObjectSlotList = moveObjectSlotList;
				}
				continue;
			}
			}
			if (messageBeingMerged == null)
			{
				object obj = (messageBeingMerged = new MoveTownObjectResponse());
				ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if (messageBeingMerged == null)
		{
			object obj = (messageBeingMerged = new MoveTownObjectResponse());
			ProtoReader.NoteObject(obj, source);
		}
		return messageBeingMerged;
	}

	/// <summary>
	/// Writes ResultNumber (1) and each BitGroupListRow of SeedBook as a repeated field 2.
	/// </summary>
	private static void Write(GetSeedBookResponse message, ProtoWriter dest)
	{
		if (message.GetType() != typeof(GetSeedBookResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GetSeedBookResponse), message.GetType());
		}
		int resultNumber = message.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(resultNumber, dest);
		}
		// A null SeedBook ends the write after field 1. An empty one writes nothing further
		// either.
		List<BitGroupListRow> seedBook = message.SeedBook;
		if (seedBook == null)
		{
			return;
		}
		List<BitGroupListRow>.Enumerator enumerator = seedBook.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				BitGroupListRow current = enumerator.Current;
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		finally
		{
			enumerator.Dispose();
		}
	}

	/// <summary>
	/// Reads GetSeedBookResponse, merging repeated BitGroupListRow entries into the SeedBook list.
	/// </summary>
	private static GetSeedBookResponse Read(GetSeedBookResponse messageBeingMerged, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (messageBeingMerged == null)
				{
					object obj = (messageBeingMerged = new GetSeedBookResponse());
					ProtoReader.NoteObject(obj, source);
				}
				int resultNumber = source.ReadInt32();
				messageBeingMerged.ResultNumber = resultNumber;
				continue;
			}
			case 2:
			{
				if (messageBeingMerged == null)
				{
					object obj = (messageBeingMerged = new GetSeedBookResponse());
					ProtoReader.NoteObject(obj, source);
				}
				// Rows read from the stream are added after any rows already in SeedBook. Each row
				// is read into a new instance.
				List<BitGroupListRow> result = messageBeingMerged.SeedBook ?? new List<BitGroupListRow>();
				num = source.FieldNumber;
				do
				{
					List<BitGroupListRow> list = result;
					SubItemToken token = ProtoReader.StartSubItem(source);
					BitGroupListRow item = Read((BitGroupListRow)null, source);
					ProtoReader.EndSubItem(token, source);
					list.Add(item);
				}
				while (source.TryReadFieldHeader(num));
				List<BitGroupListRow> seedBook = result;
				// SeedBook is assigned only when the list was created in this call.
				if (result != messageBeingMerged.SeedBook)
				{
					messageBeingMerged.SeedBook = seedBook;
				}
				continue;
			}
			}
			if (messageBeingMerged == null)
			{
				object obj = (messageBeingMerged = new GetSeedBookResponse());
				ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if (messageBeingMerged == null)
		{
			object obj = (messageBeingMerged = new GetSeedBookResponse());
			ProtoReader.NoteObject(obj, source);
		}
		return messageBeingMerged;
	}

	/// <summary>
	/// Writes four scalar varint fields (ResultNumber, SeedId, UseMoney, UseStar as 1 to 4). Each
	/// is omitted when zero, so a purchase with UseStar 0 sends only the first three.
	/// </summary>
	private static void Write(BuySeedBookResponse message, ProtoWriter dest)
	{
		if (message.GetType() != typeof(BuySeedBookResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(BuySeedBookResponse), message.GetType());
		}
		int resultNumber = message.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(resultNumber, dest);
		}
		int seedId = message.SeedId;
		if (seedId != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(seedId, dest);
		}
		int useMoney = message.UseMoney;
		if (useMoney != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(useMoney, dest);
		}
		int useStar = message.UseStar;
		if (useStar != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(useStar, dest);
		}
	}

	/// <summary>
	/// Reads fields 1 to 4 of BuySeedBookResponse. Omitted fields keep the target's current values.
	/// </summary>
	private static BuySeedBookResponse Read(BuySeedBookResponse messageBeingMerged, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (messageBeingMerged == null)
				{
					object obj = (messageBeingMerged = new BuySeedBookResponse());
					ProtoReader.NoteObject(obj, source);
				}
				int resultNumber = source.ReadInt32();
				messageBeingMerged.ResultNumber = resultNumber;
				continue;
			}
			case 2:
			{
				if (messageBeingMerged == null)
				{
					object obj = (messageBeingMerged = new BuySeedBookResponse());
					ProtoReader.NoteObject(obj, source);
				}
				int seedId = source.ReadInt32();
				messageBeingMerged.SeedId = seedId;
				continue;
			}
			case 3:
			{
				if (messageBeingMerged == null)
				{
					object obj = (messageBeingMerged = new BuySeedBookResponse());
					ProtoReader.NoteObject(obj, source);
				}
				// Field 3 is read as a plain int32 varint, matching WriteInt32 on the writing
				// side. A negative value therefore still round-trips.
				int useMoney = source.ReadInt32();
				messageBeingMerged.UseMoney = useMoney;
				continue;
			}
			case 4:
			{
				if (messageBeingMerged == null)
				{
					object obj = (messageBeingMerged = new BuySeedBookResponse());
					ProtoReader.NoteObject(obj, source);
				}
				int useStar = source.ReadInt32();
				messageBeingMerged.UseStar = useStar;
				continue;
			}
			}
			if (messageBeingMerged == null)
			{
				object obj = (messageBeingMerged = new BuySeedBookResponse());
				ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if (messageBeingMerged == null)
		{
			object obj = (messageBeingMerged = new BuySeedBookResponse());
			ProtoReader.NoteObject(obj, source);
		}
		return messageBeingMerged;
	}

	/// <summary>
	/// Writes ResultNumber (1), the nested FlowerpotData (2) when non-null, and SeedId (3) when
	/// non-zero.
	/// </summary>
	private static void Write(PlantSeedUseSeedBookResponse message, ProtoWriter dest)
	{
		if (message.GetType() != typeof(PlantSeedUseSeedBookResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PlantSeedUseSeedBookResponse), message.GetType());
		}
		int resultNumber = message.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(resultNumber, dest);
		}
		FlowerpotData flowerpot = message.Flowerpot;
		if (flowerpot != null)
		{
			// Flowerpot is written as a length-delimited sub-message through the FlowerpotData
			// overload.
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(flowerpot, dest);
			Write(flowerpot, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		int seedId = message.SeedId;
		if (seedId != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(seedId, dest);
		}
	}

	/// <summary>
	/// Reads PlantSeedUseSeedBookResponse fields 1 to 3 into messageBeingMerged.
	/// </summary>
	private static PlantSeedUseSeedBookResponse Read(PlantSeedUseSeedBookResponse messageBeingMerged, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (messageBeingMerged == null)
				{
					object obj = (messageBeingMerged = new PlantSeedUseSeedBookResponse());
					ProtoReader.NoteObject(obj, source);
				}
				int resultNumber = source.ReadInt32();
				messageBeingMerged.ResultNumber = resultNumber;
				continue;
			}
			case 2:
			{
				if (messageBeingMerged == null)
				{
					object obj = (messageBeingMerged = new PlantSeedUseSeedBookResponse());
					ProtoReader.NoteObject(obj, source);
				}
				SubItemToken token = ProtoReader.StartSubItem(source);
				// The existing Flowerpot is passed as the merge target, so a second field-2 entry
				// refines the same object. The property is set only when the nested read returns
				// non-null.
				FlowerpotData flowerpotData = Read(messageBeingMerged.Flowerpot, source);
				ProtoReader.EndSubItem(token, source);
				FlowerpotData flowerpot = flowerpotData;
				if (flowerpot != null)
				{
					messageBeingMerged.Flowerpot = flowerpot;
				}
				continue;
			}
			case 3:
			{
				if (messageBeingMerged == null)
				{
					object obj = (messageBeingMerged = new PlantSeedUseSeedBookResponse());
					ProtoReader.NoteObject(obj, source);
				}
				int seedId = source.ReadInt32();
				messageBeingMerged.SeedId = seedId;
				continue;
			}
			}
			if (messageBeingMerged == null)
			{
				object obj = (messageBeingMerged = new PlantSeedUseSeedBookResponse());
				ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if (messageBeingMerged == null)
		{
			object obj = (messageBeingMerged = new PlantSeedUseSeedBookResponse());
			ProtoReader.NoteObject(obj, source);
		}
		return messageBeingMerged;
	}

	/// <summary>
	/// Writes ResultNumber (1) and each LoginRewardInfo of LoginRewardList as a repeated
	/// length-delimited field 2, using the same pattern as the other list writers.
	/// </summary>
	private static void Write(GetLoginLimitRewardInfoListResponse message, ProtoWriter dest)
	{
		if (message.GetType() != typeof(GetLoginLimitRewardInfoListResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GetLoginLimitRewardInfoListResponse), message.GetType());
		}
		int resultNumber = message.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(resultNumber, dest);
		}
		// A null LoginRewardList writes only field 1, if that is non-zero. A message with
		// ResultNumber 0 and a null list therefore serializes to zero bytes.
		List<LoginRewardInfo> loginRewardList = message.LoginRewardList;
		if (loginRewardList == null)
		{
			return;
		}
		List<LoginRewardInfo>.Enumerator enumerator = loginRewardList.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				LoginRewardInfo current = enumerator.Current;
				// Each reward entry gets its own field-2 header and a sub-item, so its length
				// prefix is written around the LoginRewardInfo body.
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		finally
		{
			enumerator.Dispose();
		}
	}
}
