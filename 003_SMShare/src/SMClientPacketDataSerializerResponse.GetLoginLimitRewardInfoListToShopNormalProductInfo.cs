/*
 * Hand-written protobuf-net serializer code for four message types: a login-reward list response,
 * a login-reward acquisition response, a currency-based item acquisition response, and a shop
 * product description. Each Write method accepts only the exact declared type and emits fields in
 * ascending field-number order, omitting any field that holds its default (zero, false, null or
 * TimeSpan.Zero). Each Read method loops over field headers until the reader reports the end of
 * the current message. It fills the caller's instance, or a new one it creates when the first
 * field arrives, and skips unknown field numbers. Nested and repeated items are framed with
 * StartSubItem/EndSubItem and handed to the matching Read or Write overload of the class, so both
 * sides must agree on the field numbers and wire types used here.
 */
using static GlobalConsts;
using ProtoBuf;
using ProtoBuf.Meta;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;
using System;
using System.Collections.Generic;

public sealed partial class SMClientPacketDataSerializerResponse : TypeModel
{
    /// <summary>
    /// Merges a serialized GetLoginLimitRewardInfoListResponse into value, or into a new instance
    /// when value is null, and returns that instance. Field 1 sets ResultNumber and field 2 appends
    /// LoginRewardInfo entries; any other field number is skipped. The result is never null, even
    /// for an empty message.
    /// </summary>
    private static GetLoginLimitRewardInfoListResponse Read(GetLoginLimitRewardInfoListResponse value, ProtoReader reader)
    {
        // Fields are assigned onto the caller's object in place, so any property whose field does
        // not appear in the stream keeps the value it already had.
        GetLoginLimitRewardInfoListResponse response = value;
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the stream or at the end of the sub-item the
        // caller opened with StartSubItem, which is what ends this loop for nested messages.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            int intValue;
            List<LoginRewardInfo> loginRewardList;
            int field = fieldNumber;
            switch (field)
            {
                case 1:
                    {
                        // Every case repeats this null check because any field may be the first
                        // one in the stream, and the instance is created only once a field
                        // actually arrives.
                        if (response == null)
                        {
                            GetLoginLimitRewardInfoListResponse getLoginLimitRewardInfoListResponse = new GetLoginLimitRewardInfoListResponse();
                            // The new instance is registered with the reader before any of its
                            // fields are assigned, so the reader knows about the object while it
                            // is still being filled.
                            ProtoReader.NoteObject(getLoginLimitRewardInfoListResponse, reader);
                            response = getLoginLimitRewardInfoListResponse;
                        }
                        // A field 1 varint such as the bytes 0x08 0x05 (header 1<<3|0 = 8, then 5)
                        // sets ResultNumber to 5.
                        intValue = reader.ReadInt32();
                        response.ResultNumber = intValue;
                        continue;
                    }
                case 2:
                    {
                        if (response == null)
                        {
                            GetLoginLimitRewardInfoListResponse getLoginLimitRewardInfoListResponse1 = new GetLoginLimitRewardInfoListResponse();
                            ProtoReader.NoteObject(getLoginLimitRewardInfoListResponse1, reader);
                            response = getLoginLimitRewardInfoListResponse1;
                        }
                        // If the instance already carries a list, new entries are appended to it
                        // rather than replacing it; a new list is created only when the property
                        // is null.
                        loginRewardList = response.LoginRewardList;
                        // This keeps the original reference so the code below can tell whether the
                        // list was newly created and still has to be stored on the instance.
                        List<LoginRewardInfo> loginRewardInfos = loginRewardList;
                        if (loginRewardList == null)
                        {
                            loginRewardList = new List<LoginRewardInfo>();
                        }
                        // The current field number (2 here) is remembered so the loop below keeps
                        // consuming back-to-back entries of the same repeated field.
                        intValue = reader.FieldNumber;
                        do
                        {
                            List<LoginRewardInfo> loginRewardInfos1 = loginRewardList;
                            // StartSubItem reads the length prefix and limits the reader to that
                            // entry. The token must go to EndSubItem after the nested Read, which
                            // checks that the entry was fully consumed and restores the outer
                            // limit. Swapping or skipping either call desynchronizes the stream.
                            SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                            // Passing null makes the nested Read build a fresh LoginRewardInfo for
                            // every entry instead of merging into an existing one.
                            LoginRewardInfo loginRewardInfo = SMClientPacketDataSerializerResponse.Read((LoginRewardInfo)null, reader);
                            ProtoReader.EndSubItem(subItemToken, reader);
                            loginRewardInfos1.Add(loginRewardInfo);
                        }
                        while (reader.TryReadFieldHeader(intValue));
                        // When the original list was non-null it is the same reference and has
                        // already been filled in place, so the comparison yields null and nothing
                        // is reassigned. Only a newly created list is stored.
                        loginRewardInfos = loginRewardInfos == loginRewardList ? null : loginRewardList;
                        if (loginRewardInfos != null)
                        {
                            response.LoginRewardList = loginRewardInfos;
                        }
                        continue;
                    }
            }
            // Any field number not handled above still forces the instance to exist. SkipField
            // then discards the payload according to its wire type, so unknown fields do not break
            // reading of later known ones.
            if (response == null)
            {
                GetLoginLimitRewardInfoListResponse getLoginLimitRewardInfoListResponse2 = new GetLoginLimitRewardInfoListResponse();
                ProtoReader.NoteObject(getLoginLimitRewardInfoListResponse2, reader);
                response = getLoginLimitRewardInfoListResponse2;
            }
            reader.SkipField();
        }
        // A message with no fields, such as a zero-length sub-item, still produces a non-null,
        // default-valued instance.
        if (response == null)
        {
            GetLoginLimitRewardInfoListResponse getLoginLimitRewardInfoListResponse3 = new GetLoginLimitRewardInfoListResponse();
            ProtoReader.NoteObject(getLoginLimitRewardInfoListResponse3, reader);
            response = getLoginLimitRewardInfoListResponse3;
        }
        return response;
    }

    /// <summary>
    /// Writes AcquireLoginLimitRewardResponse as fields 1 to 5. value must be non-null, because
    /// GetType on null throws NullReferenceException before anything is written.
    /// </summary>
    private static void Write(AcquireLoginLimitRewardResponse value, ProtoWriter writer)
    {
        // Only the exact type is accepted. A derived instance throws rather than being written
        // with only the members listed here.
        if (value.GetType() != typeof(AcquireLoginLimitRewardResponse))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(AcquireLoginLimitRewardResponse), value.GetType());
        }
        int resultNumber = value.ResultNumber;
        // Zero is not written at all. On read, the property then keeps whatever the target
        // instance already holds, so a default-constructed target yields its own default.
        if (resultNumber != 0)
        {
            // The header for field 1 with varint wire type is 1<<3|0 = 8, so ResultNumber 3
            // becomes 0x08 0x03. A negative value such as -1 is sign-extended and takes ten varint
            // bytes.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(resultNumber, writer);
        }
        short rewardLoginDay = value.RewardLoginDay;
        if (rewardLoginDay != 0)
        {
            // RewardLoginDay is a short written as a varint; a value of 7 becomes 0x10 0x07,
            // because the header is 2<<3|0 = 16.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt16(rewardLoginDay, writer);
        }
        ItemTypes rewardItemType = value.RewardItemType;
        // An ItemTypes value whose numeric value is 0 is never written, so the reader cannot tell
        // it apart from an absent field.
        if (rewardItemType != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            // The enum goes on the wire as its integer value, and the reader narrows it back
            // through a checked short conversion.
            ProtoWriter.WriteInt32((int)rewardItemType, writer);
        }
        int rewardItemId = value.RewardItemID;
        if (rewardItemId != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rewardItemId, writer);
        }
        int rewardItemCount = value.RewardItemCount;
        if (rewardItemCount != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rewardItemCount, writer);
        }
    }

    /// <summary>
    /// Mirrors the Write above: it merges fields 1 to 5 into value, or into a new instance, skips
    /// unknown fields and always returns a non-null instance.
    /// </summary>
    private static AcquireLoginLimitRewardResponse Read(AcquireLoginLimitRewardResponse value, ProtoReader reader)
    {
        AcquireLoginLimitRewardResponse response = value;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            int intValue;
            short shortValue;
            ItemTypes itemType;
            int field = fieldNumber;
            switch (field)
            {
                case 1:
                    {
                        if (response == null)
                        {
                            AcquireLoginLimitRewardResponse acquireLoginLimitRewardResponse = new AcquireLoginLimitRewardResponse();
                            ProtoReader.NoteObject(acquireLoginLimitRewardResponse, reader);
                            response = acquireLoginLimitRewardResponse;
                        }
                        intValue = reader.ReadInt32();
                        response.ResultNumber = intValue;
                        continue;
                    }
                case 2:
                    {
                        if (response == null)
                        {
                            AcquireLoginLimitRewardResponse acquireLoginLimitRewardResponse1 = new AcquireLoginLimitRewardResponse();
                            ProtoReader.NoteObject(acquireLoginLimitRewardResponse1, reader);
                            response = acquireLoginLimitRewardResponse1;
                        }
                        // Field 2 is read back as a short, matching the Int16 varint written for
                        // RewardLoginDay.
                        shortValue = reader.ReadInt16();
                        response.RewardLoginDay = shortValue;
                        continue;
                    }
                case 3:
                    {
                        if (response == null)
                        {
                            AcquireLoginLimitRewardResponse acquireLoginLimitRewardResponse2 = new AcquireLoginLimitRewardResponse();
                            ProtoReader.NoteObject(acquireLoginLimitRewardResponse2, reader);
                            response = acquireLoginLimitRewardResponse2;
                        }
                        // The varint is read as an int and then narrowed to short under checked
                        // arithmetic before the enum cast. A wire value of 40000 exceeds
                        // short.MaxValue (32767) and throws OverflowException instead of wrapping,
                        // while 5 becomes (ItemTypes)5. No check is made that the number is a
                        // defined ItemTypes member.
                        itemType = (ItemTypes)checked((short)reader.ReadInt32());
                        response.RewardItemType = itemType;
                        continue;
                    }
                case 4:
                    {
                        if (response == null)
                        {
                            AcquireLoginLimitRewardResponse acquireLoginLimitRewardResponse3 = new AcquireLoginLimitRewardResponse();
                            ProtoReader.NoteObject(acquireLoginLimitRewardResponse3, reader);
                            response = acquireLoginLimitRewardResponse3;
                        }
                        // Field 4 is a plain int; RewardItemID 0 was omitted by the writer, so in
                        // that case this branch never runs.
                        intValue = reader.ReadInt32();
                        response.RewardItemID = intValue;
                        continue;
                    }
                case 5:
                    {
                        if (response == null)
                        {
                            AcquireLoginLimitRewardResponse acquireLoginLimitRewardResponse4 = new AcquireLoginLimitRewardResponse();
                            ProtoReader.NoteObject(acquireLoginLimitRewardResponse4, reader);
                            response = acquireLoginLimitRewardResponse4;
                        }
                        intValue = reader.ReadInt32();
                        response.RewardItemCount = intValue;
                        continue;
                    }
            }

            // An unknown field still forces the instance to exist before its payload is skipped.
            if (response == null)
            {
                AcquireLoginLimitRewardResponse acquireLoginLimitRewardResponse5 = new AcquireLoginLimitRewardResponse();
                ProtoReader.NoteObject(acquireLoginLimitRewardResponse5, reader);
                response = acquireLoginLimitRewardResponse5;
            }
            reader.SkipField();
        }
        // With no fields at all, a new default AcquireLoginLimitRewardResponse is returned rather
        // than null.
        if (response == null)
        {
            AcquireLoginLimitRewardResponse acquireLoginLimitRewardResponse6 = new AcquireLoginLimitRewardResponse();
            ProtoReader.NoteObject(acquireLoginLimitRewardResponse6, reader);
            response = acquireLoginLimitRewardResponse6;
        }
        return response;
    }

    /// <summary>
    /// Writes AcquireInventoryItemChainForCurrencyResponse: ResultNumber as field 1, UseStar as
    /// field 2, and each AcquireItemList entry as a separate field 3 sub-message.
    /// </summary>
    private static void Write(AcquireInventoryItemChainForCurrencyResponse value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(AcquireInventoryItemChainForCurrencyResponse))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(AcquireInventoryItemChainForCurrencyResponse), value.GetType());
        }
        int resultNumber = value.ResultNumber;
        if (resultNumber != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(resultNumber, writer);
        }
        int useStar = value.UseStar;
        // As with the other integers, a UseStar of 0 is left out of the output.
        if (useStar != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(useStar, writer);
        }
        List<CountableItemData> acquireItemList = value.AcquireItemList;
        // A null list writes nothing, and so does an empty list, because the loop has no
        // iterations. On the wire the two cases look the same, and a reader leaves the target's
        // list as it was.
        if (acquireItemList != null)
        {
            List<CountableItemData> countableItemDatas = acquireItemList;
            // List<T>'s enumerator throws InvalidOperationException if the list is modified while
            // it is being written.
            using (List<CountableItemData>.Enumerator enumerator = countableItemDatas.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    CountableItemData current = enumerator.Current;
                    // The field is not packed: each element gets its own header with the
                    // length-delimited wire type. For field 3 that is 3<<3|2 = 26 (0x1A), followed
                    // by the element's byte length and its bytes.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    // The order of header, StartSubItem, nested Write, then EndSubItem is
                    // required. StartSubItem opens a length-prefixed region, and EndSubItem
                    // completes the length once the element's bytes are known.
                    SubItemToken subItemToken = ProtoWriter.StartSubItem(current, writer);
                    // Overload resolution picks the CountableItemData overload of Write in the
                    // class, which writes the element's own fields inside the open sub-item.
                    SMClientPacketDataSerializerResponse.Write(current, writer);
                    ProtoWriter.EndSubItem(subItemToken, writer);
                }
            }
        }
    }

    /// <summary>
    /// Reads ResultNumber (field 1), UseStar (field 2) and repeated CountableItemData entries
    /// (field 3) into value or a new instance. Unknown fields are skipped, and the result is never
    /// null.
    /// </summary>
    private static AcquireInventoryItemChainForCurrencyResponse Read(AcquireInventoryItemChainForCurrencyResponse value, ProtoReader reader)
    {
        AcquireInventoryItemChainForCurrencyResponse acquireInventoryItemChainForCurrencyResponse = value;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            int intValue;
            List<CountableItemData> acquireItemList;
            int field = fieldNumber;
            switch (field)
            {
                case 1:
                    {
                        if (acquireInventoryItemChainForCurrencyResponse == null)
                        {
                            AcquireInventoryItemChainForCurrencyResponse acquireInventoryItemChainForCurrencyResponse1 = new AcquireInventoryItemChainForCurrencyResponse();
                            ProtoReader.NoteObject(acquireInventoryItemChainForCurrencyResponse1, reader);
                            acquireInventoryItemChainForCurrencyResponse = acquireInventoryItemChainForCurrencyResponse1;
                        }
                        intValue = reader.ReadInt32();
                        acquireInventoryItemChainForCurrencyResponse.ResultNumber = intValue;
                        continue;
                    }
                case 2:
                    {
                        if (acquireInventoryItemChainForCurrencyResponse == null)
                        {
                            AcquireInventoryItemChainForCurrencyResponse acquireInventoryItemChainForCurrencyResponse2 = new AcquireInventoryItemChainForCurrencyResponse();
                            ProtoReader.NoteObject(acquireInventoryItemChainForCurrencyResponse2, reader);
                            acquireInventoryItemChainForCurrencyResponse = acquireInventoryItemChainForCurrencyResponse2;
                        }
                        intValue = reader.ReadInt32();
                        acquireInventoryItemChainForCurrencyResponse.UseStar = intValue;
                        continue;
                    }
                case 3:
                    {
                        if (acquireInventoryItemChainForCurrencyResponse == null)
                        {
                            AcquireInventoryItemChainForCurrencyResponse acquireInventoryItemChainForCurrencyResponse3 = new AcquireInventoryItemChainForCurrencyResponse();
                            ProtoReader.NoteObject(acquireInventoryItemChainForCurrencyResponse3, reader);
                            acquireInventoryItemChainForCurrencyResponse = acquireInventoryItemChainForCurrencyResponse3;
                        }
                        // Entries are appended to an existing AcquireItemList; a new list is made
                        // only when the property is null.
                        acquireItemList = acquireInventoryItemChainForCurrencyResponse.AcquireItemList;
                        List<CountableItemData> countableItemDatas = acquireItemList;
                        if (acquireItemList == null)
                        {
                            acquireItemList = new List<CountableItemData>();
                        }
                        // Holds field number 3, so adjacent field 3 entries are read in a single
                        // pass of the loop.
                        intValue = reader.FieldNumber;
                        do
                        {
                            List<CountableItemData> countableItemDatas1 = acquireItemList;
                            SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                            // Each entry is decoded into a new CountableItemData inside its own
                            // length-limited sub-item.
                            CountableItemData countableItemData = SMClientPacketDataSerializerResponse.Read((CountableItemData)null, reader);
                            ProtoReader.EndSubItem(subItemToken, reader);
                            countableItemDatas1.Add(countableItemData);
                        }
                        while (reader.TryReadFieldHeader(intValue));
                        // The list is stored on the instance only when it was newly created; an
                        // existing list has already been filled in place.
                        countableItemDatas = countableItemDatas == acquireItemList ? null : acquireItemList;
                        if (countableItemDatas != null)
                        {
                            acquireInventoryItemChainForCurrencyResponse.AcquireItemList = countableItemDatas;
                        }
                        continue;
                    }
            }
            // Unknown field numbers are skipped after making sure the instance exists.
            if (acquireInventoryItemChainForCurrencyResponse == null)
            {
                AcquireInventoryItemChainForCurrencyResponse acquireInventoryItemChainForCurrencyResponse4 = new AcquireInventoryItemChainForCurrencyResponse();
                ProtoReader.NoteObject(acquireInventoryItemChainForCurrencyResponse4, reader);
                acquireInventoryItemChainForCurrencyResponse = acquireInventoryItemChainForCurrencyResponse4;
            }
            reader.SkipField();
        }
        // A message with no fields still returns a default instance.
        if (acquireInventoryItemChainForCurrencyResponse == null)
        {
            AcquireInventoryItemChainForCurrencyResponse acquireInventoryItemChainForCurrencyResponse5 = new AcquireInventoryItemChainForCurrencyResponse();
            ProtoReader.NoteObject(acquireInventoryItemChainForCurrencyResponse5, reader);
            acquireInventoryItemChainForCurrencyResponse = acquireInventoryItemChainForCurrencyResponse5;
        }
        return acquireInventoryItemChainForCurrencyResponse;
    }

    /// <summary>
    /// Writes GetItemCollectionListResponse: ResultNumber as field 1 when non-zero, then one field
    /// 2 sub-message per ItemCollectionList row.
    /// </summary>
    private static void Write(GetItemCollectionListResponse value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(GetItemCollectionListResponse))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GetItemCollectionListResponse), value.GetType());
        }
        int resultNumber = value.ResultNumber;
        if (resultNumber != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(resultNumber, writer);
        }
        List<BitGroupListRow> itemCollectionList = value.ItemCollectionList;
        // A null or empty ItemCollectionList produces no field 2 output.
        if (itemCollectionList != null)
        {
            List<BitGroupListRow> bitGroupListRows = itemCollectionList;
            using (List<BitGroupListRow>.Enumerator enumerator = bitGroupListRows.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    BitGroupListRow current = enumerator.Current;
                    // The header for field 2 length-delimited is 2<<3|2 = 18 (0x12), and it is
                    // repeated before every row.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken subItemToken = ProtoWriter.StartSubItem(current, writer);
                    // Delegates each row's contents to the BitGroupListRow overload of Write
                    // inside the open sub-item.
                    SMClientPacketDataSerializerResponse.Write(current, writer);
                    ProtoWriter.EndSubItem(subItemToken, writer);
                }
            }
        }
    }

    /// <summary>
    /// Reads ResultNumber (field 1) and repeated BitGroupListRow entries (field 2) into value or a
    /// new instance, skipping unknown fields and never returning null.
    /// </summary>
    private static GetItemCollectionListResponse Read(GetItemCollectionListResponse value, ProtoReader reader)
    {
        GetItemCollectionListResponse getItemCollectionListResponse = value;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            int intValue;
            List<BitGroupListRow> itemCollectionList;
            int field = fieldNumber;
            switch (field)
            {
                case 1:
                    {
                        if (getItemCollectionListResponse == null)
                        {
                            GetItemCollectionListResponse getItemCollectionListResponse1 = new GetItemCollectionListResponse();
                            ProtoReader.NoteObject(getItemCollectionListResponse1, reader);
                            getItemCollectionListResponse = getItemCollectionListResponse1;
                        }
                        intValue = reader.ReadInt32();
                        getItemCollectionListResponse.ResultNumber = intValue;
                        continue;
                    }
                case 2:
                    {
                        if (getItemCollectionListResponse == null)
                        {
                            GetItemCollectionListResponse getItemCollectionListResponse2 = new GetItemCollectionListResponse();
                            ProtoReader.NoteObject(getItemCollectionListResponse2, reader);
                            getItemCollectionListResponse = getItemCollectionListResponse2;
                        }
                        // An existing ItemCollectionList is extended; only a null property gets a
                        // new list.
                        itemCollectionList = getItemCollectionListResponse.ItemCollectionList;
                        List<BitGroupListRow> bitGroupListRows = itemCollectionList;
                        if (itemCollectionList == null)
                        {
                            itemCollectionList = new List<BitGroupListRow>();
                        }
                        // Remembers field number 2 so that consecutive rows are consumed by the
                        // do/while loop.
                        intValue = reader.FieldNumber;
                        do
                        {
                            List<BitGroupListRow> bitGroupListRows1 = itemCollectionList;
                            SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                            // Each row is read into a new BitGroupListRow, bounded by the
                            // surrounding StartSubItem/EndSubItem pair.
                            BitGroupListRow bitGroupListRow = SMClientPacketDataSerializerResponse.Read((BitGroupListRow)null, reader);
                            ProtoReader.EndSubItem(subItemToken, reader);
                            bitGroupListRows1.Add(bitGroupListRow);
                        }
                        while (reader.TryReadFieldHeader(intValue));
                        // Only a newly created list needs to be assigned back; an existing one was
                        // mutated in place.
                        bitGroupListRows = bitGroupListRows == itemCollectionList ? null : itemCollectionList;
                        if (bitGroupListRows != null)
                        {
                            getItemCollectionListResponse.ItemCollectionList = bitGroupListRows;
                        }
                        continue;
                    }
            }
            // An unrecognized field is discarded by SkipField once the instance exists.
            if (getItemCollectionListResponse == null)
            {
                GetItemCollectionListResponse getItemCollectionListResponse3 = new GetItemCollectionListResponse();
                ProtoReader.NoteObject(getItemCollectionListResponse3, reader);
                getItemCollectionListResponse = getItemCollectionListResponse3;
            }
            reader.SkipField();
        }
        // An empty message still yields a new GetItemCollectionListResponse.
        if (getItemCollectionListResponse == null)
        {
            GetItemCollectionListResponse getItemCollectionListResponse4 = new GetItemCollectionListResponse();
            ProtoReader.NoteObject(getItemCollectionListResponse4, reader);
            getItemCollectionListResponse = getItemCollectionListResponse4;
        }
        return getItemCollectionListResponse;
    }

    /// <summary>
    /// Writes ShopNormalProductInfo as fields 1 to 21 in order: identity and flags, cost, three
    /// reward slots, display text, display numbers, then two time spans. Each field is omitted when
    /// it holds its default.
    /// </summary>
    private static void Write(ShopNormalProductInfo value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(ShopNormalProductInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(ShopNormalProductInfo), value.GetType());
        }
        int shopProductId = value.ShopProductId;
        if (shopProductId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(shopProductId, writer);
        }
        bool isUnlimitedBuy = value.IsUnlimitedBuy;
        // Booleans are written only when true. A false value is absent, so on read the target's
        // existing flag is left unchanged.
        if (isUnlimitedBuy)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            // A true value is encoded as varint 1; with header 2<<3|0 = 16, IsUnlimitedBuy becomes
            // 0x10 0x01.
            ProtoWriter.WriteBoolean(isUnlimitedBuy, writer);
        }
        bool isEnable = value.IsEnable;
        if (isEnable)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isEnable, writer);
        }
        CurrencyTypes shopCostType = value.ShopCostType;
        // A CurrencyTypes value of 0 is omitted. Other values are written as their int value, and
        // the reader casts them back without any range check.
        if (shopCostType != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)shopCostType, writer);
        }
        int shopCostAmount = value.ShopCostAmount;
        if (shopCostAmount != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(shopCostAmount, writer);
        }
        // Fields 6 to 8, 9 to 11 and 12 to 14 hold three reward slots of type, id and count. Each
        // member is omitted independently when zero, so a slot can be partly present on the wire.
        short rewardItemType1 = value.RewardItemType_1;
        if (rewardItemType1 != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            // The short type is written as an Int16 varint, and the reader reads it back with
            // ReadInt16 at the same field number.
            ProtoWriter.WriteInt16(rewardItemType1, writer);
        }
        int rewardItemId1 = value.RewardItemId_1;
        if (rewardItemId1 != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rewardItemId1, writer);
        }
        int rewardItemCount1 = value.RewardItemCount_1;
        if (rewardItemCount1 != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rewardItemCount1, writer);
        }
        short rewardItemType2 = value.RewardItemType_2;
        if (rewardItemType2 != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt16(rewardItemType2, writer);
        }
        int rewardItemId2 = value.RewardItemId_2;
        if (rewardItemId2 != 0)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rewardItemId2, writer);
        }
        int rewardItemCount2 = value.RewardItemCount_2;
        if (rewardItemCount2 != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rewardItemCount2, writer);
        }
        short rewardItemType3 = value.RewardItemType_3;
        if (rewardItemType3 != 0)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteInt16(rewardItemType3, writer);
        }
        int rewardItemId3 = value.RewardItemId_3;
        if (rewardItemId3 != 0)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rewardItemId3, writer);
        }
        int rewardItemCount3 = value.RewardItemCount_3;
        if (rewardItemCount3 != 0)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rewardItemCount3, writer);
        }

        string displayTitle = value.DisplayTitle;
		// Only null strings are skipped. An empty string is still written as header and zero
		// length: field 15 gives (15<<3)|2 = 122, so the bytes are 0x7A 0x00. Null and empty
		// therefore stay distinguishable on the wire.
		if (displayTitle != null)
			{
                ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
                ProtoWriter.WriteString(displayTitle, writer);
            }
        string displayDescription = value.DisplayDescription;
		// Field 16 follows the same rule: null is skipped, and an empty DisplayDescription is
		// still emitted.
		if (displayDescription != null)
			{
                ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
                ProtoWriter.WriteString(displayDescription, writer);
            }
        string displayIcon = value.DisplayIcon;
		// Field 17 for DisplayIcon is length-delimited as well and is omitted only when null.
		if (displayIcon != null)
			{
                ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
                ProtoWriter.WriteString(displayIcon, writer);
            }
        int displayDc = value.DisplayDc;
        // DisplayDc and DisplayCategory (fields 18 and 19) are plain ints, omitted when zero.
        if (displayDc != 0)
        {
            ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
            ProtoWriter.WriteInt32(displayDc, writer);
        }
        int displayCategory = value.DisplayCategory;
        if (displayCategory != 0)
        {
            ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
            ProtoWriter.WriteInt32(displayCategory, writer);
        }
        TimeSpan startEnableLeftTime = value.StartEnableLeftTime;
        // A TimeSpan is written by BclHelpers as a nested message, which is why the wire type is
        // String (length-delimited). The header for field 20 is 20<<3|2 = 162, and because it
        // exceeds 127 it takes two varint bytes, 0xA2 0x01.
        if (startEnableLeftTime != TimeSpan.Zero)
        {
            ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
            BclHelpers.WriteTimeSpan(startEnableLeftTime, writer);
        }
        TimeSpan expireEnableLeftTime = value.ExpireEnableLeftTime;
        // A zero ExpireEnableLeftTime is omitted, and the reader then leaves the target's existing
        // value in place.
        if (expireEnableLeftTime != TimeSpan.Zero)
        {
            ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
            BclHelpers.WriteTimeSpan(expireEnableLeftTime, writer);
        }
    }

    /// <summary>
    /// Reads all 21 ShopNormalProductInfo fields into value or a new instance, matching the field
    /// numbers and types of the Write above. Unknown fields are skipped, and a non-null instance is
    /// always returned.
    /// </summary>
    private static ShopNormalProductInfo Read(ShopNormalProductInfo value, ProtoReader reader)
    {
        ShopNormalProductInfo shopNormalProductInfo = value;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            int intValue;
            bool boolValue;
            CurrencyTypes currencyType;
            short shortValue;
            string stringValue;
            TimeSpan timeSpan;
            int field = fieldNumber;
            switch (field)
            {
                case 1:
                    {
                        if (shopNormalProductInfo == null)
                        {
                            ShopNormalProductInfo shopNormalProductInfo1 = new ShopNormalProductInfo();
                            ProtoReader.NoteObject(shopNormalProductInfo1, reader);
                            shopNormalProductInfo = shopNormalProductInfo1;
                        }
                        intValue = reader.ReadInt32();
                        shopNormalProductInfo.ShopProductId = intValue;
                        continue;
                    }
                case 2:
                    {
                        if (shopNormalProductInfo == null)
                        {
                            ShopNormalProductInfo shopNormalProductInfo2 = new ShopNormalProductInfo();
                            ProtoReader.NoteObject(shopNormalProductInfo2, reader);
                            shopNormalProductInfo = shopNormalProductInfo2;
                        }
                        // ReadBoolean accepts the varint written by WriteBoolean; only fields that
                        // were true normally appear here.
                        boolValue = reader.ReadBoolean();
                        shopNormalProductInfo.IsUnlimitedBuy = boolValue;
                        continue;
                    }
                case 3:
                    {
                        if (shopNormalProductInfo == null)
                        {
                            ShopNormalProductInfo shopNormalProductInfo3 = new ShopNormalProductInfo();
                            ProtoReader.NoteObject(shopNormalProductInfo3, reader);
                            shopNormalProductInfo = shopNormalProductInfo3;
                        }
                        boolValue = reader.ReadBoolean();
                        shopNormalProductInfo.IsEnable = boolValue;
                        continue;
                    }
                case 4:
                    {
                        if (shopNormalProductInfo == null)
                        {
                            ShopNormalProductInfo shopNormalProductInfo4 = new ShopNormalProductInfo();
                            ProtoReader.NoteObject(shopNormalProductInfo4, reader);
                            shopNormalProductInfo = shopNormalProductInfo4;
                        }
                        // Unlike the checked short narrowing used for ItemTypes, the int is cast
                        // straight to CurrencyTypes, so any int value, defined or not, is
                        // accepted.
                        currencyType = (CurrencyTypes)reader.ReadInt32();
                        shopNormalProductInfo.ShopCostType = currencyType;
                        continue;
                    }
                case 5:
                    {
                        if (shopNormalProductInfo == null)
                        {
                            ShopNormalProductInfo shopNormalProductInfo5 = new ShopNormalProductInfo();
                            ProtoReader.NoteObject(shopNormalProductInfo5, reader);
                            shopNormalProductInfo = shopNormalProductInfo5;
                        }
                        intValue = reader.ReadInt32();
                        shopNormalProductInfo.ShopCostAmount = intValue;
                        continue;
                    }
                case 6:
                    {
                        if (shopNormalProductInfo == null)
                        {
                            ShopNormalProductInfo shopNormalProductInfo6 = new ShopNormalProductInfo();
                            ProtoReader.NoteObject(shopNormalProductInfo6, reader);
                            shopNormalProductInfo = shopNormalProductInfo6;
                        }
                        // The first reward type is read back as a short, paired with WriteInt16 at
                        // field 6; slots 2 and 3 use fields 9 and 12 the same way.
                        shortValue = reader.ReadInt16();
                        shopNormalProductInfo.RewardItemType_1 = shortValue;
                        continue;
                    }
                case 7:
                    {
                        if (shopNormalProductInfo == null)
                        {
                            ShopNormalProductInfo shopNormalProductInfo7 = new ShopNormalProductInfo();
                            ProtoReader.NoteObject(shopNormalProductInfo7, reader);
                            shopNormalProductInfo = shopNormalProductInfo7;
                        }
                        intValue = reader.ReadInt32();
                        shopNormalProductInfo.RewardItemId_1 = intValue;
                        continue;
                    }
                case 8:
                    {
                        if (shopNormalProductInfo == null)
                        {
                            ShopNormalProductInfo shopNormalProductInfo8 = new ShopNormalProductInfo();
                            ProtoReader.NoteObject(shopNormalProductInfo8, reader);
                            shopNormalProductInfo = shopNormalProductInfo8;
                        }
                        intValue = reader.ReadInt32();
                        shopNormalProductInfo.RewardItemCount_1 = intValue;
                        continue;
                    }
                case 9:
                    {
                        if (shopNormalProductInfo == null)
                        {
                            ShopNormalProductInfo shopNormalProductInfo9 = new ShopNormalProductInfo();
                            ProtoReader.NoteObject(shopNormalProductInfo9, reader);
                            shopNormalProductInfo = shopNormalProductInfo9;
                        }
                        shortValue = reader.ReadInt16();
                        shopNormalProductInfo.RewardItemType_2 = shortValue;
                        continue;
                    }
                case 10:
                    {
                        if (shopNormalProductInfo == null)
                        {
                            ShopNormalProductInfo shopNormalProductInfo10 = new ShopNormalProductInfo();
                            ProtoReader.NoteObject(shopNormalProductInfo10, reader);
                            shopNormalProductInfo = shopNormalProductInfo10;
                        }
                        intValue = reader.ReadInt32();
                        shopNormalProductInfo.RewardItemId_2 = intValue;
                        continue;
                    }
                case 11:
                    {
                        if (shopNormalProductInfo == null)
                        {
                            ShopNormalProductInfo shopNormalProductInfo11 = new ShopNormalProductInfo();
                            ProtoReader.NoteObject(shopNormalProductInfo11, reader);
                            shopNormalProductInfo = shopNormalProductInfo11;
                        }
                        intValue = reader.ReadInt32();
                        shopNormalProductInfo.RewardItemCount_2 = intValue;
                        continue;
                    }
                case 12:
                    {
                        if (shopNormalProductInfo == null)
                        {
                            ShopNormalProductInfo shopNormalProductInfo12 = new ShopNormalProductInfo();
                            ProtoReader.NoteObject(shopNormalProductInfo12, reader);
                            shopNormalProductInfo = shopNormalProductInfo12;
                        }
                        shortValue = reader.ReadInt16();
                        shopNormalProductInfo.RewardItemType_3 = shortValue;
                        continue;
                    }
                case 13:
                    {
                        if (shopNormalProductInfo == null)
                        {
                            ShopNormalProductInfo shopNormalProductInfo13 = new ShopNormalProductInfo();
                            ProtoReader.NoteObject(shopNormalProductInfo13, reader);
                            shopNormalProductInfo = shopNormalProductInfo13;
                        }
                        intValue = reader.ReadInt32();
                        shopNormalProductInfo.RewardItemId_3 = intValue;
                        continue;
                    }
                case 14:
                    {
                        if (shopNormalProductInfo == null)
                        {
                            ShopNormalProductInfo shopNormalProductInfo14 = new ShopNormalProductInfo();
                            ProtoReader.NoteObject(shopNormalProductInfo14, reader);
                            shopNormalProductInfo = shopNormalProductInfo14;
                        }
                        intValue = reader.ReadInt32();
                        shopNormalProductInfo.RewardItemCount_3 = intValue;
                        continue;
                    }
                case 15:
                    {
                        if (shopNormalProductInfo == null)
                        {
                            ShopNormalProductInfo shopNormalProductInfo15 = new ShopNormalProductInfo();
                            ProtoReader.NoteObject(shopNormalProductInfo15, reader);
                            shopNormalProductInfo = shopNormalProductInfo15;
                        }
                        // The string is assigned only when ReadString returns non-null. An empty
                        // string sent as a zero-length field is still assigned, replacing any
                        // existing DisplayTitle.
                        stringValue = reader.ReadString();
                        if (stringValue != null)
                        {
                            shopNormalProductInfo.DisplayTitle = stringValue;
                        }
                        continue;
                    }
                case 16:
                    {
                        if (shopNormalProductInfo == null)
                        {
                            ShopNormalProductInfo shopNormalProductInfo16 = new ShopNormalProductInfo();
                            ProtoReader.NoteObject(shopNormalProductInfo16, reader);
                            shopNormalProductInfo = shopNormalProductInfo16;
                        }
                        // DisplayDescription follows the same rule: a non-null result, including
                        // an empty string, overwrites the property.
                        stringValue = reader.ReadString();
                        if (stringValue != null)
                        {
                            shopNormalProductInfo.DisplayDescription = stringValue;
                        }
                        continue;
                    }
                case 17:
                    {
                        if (shopNormalProductInfo == null)
                        {
                            ShopNormalProductInfo shopNormalProductInfo17 = new ShopNormalProductInfo();
                            ProtoReader.NoteObject(shopNormalProductInfo17, reader);
                            shopNormalProductInfo = shopNormalProductInfo17;
                        }
                        // Field 17 sets DisplayIcon under the same non-null condition.
                        stringValue = reader.ReadString();
                        if (stringValue != null)
                        {
                            shopNormalProductInfo.DisplayIcon = stringValue;
                        }
                        continue;
                    }
                case 18:
                    {
                        if (shopNormalProductInfo == null)
                        {
                            ShopNormalProductInfo shopNormalProductInfo18 = new ShopNormalProductInfo();
                            ProtoReader.NoteObject(shopNormalProductInfo18, reader);
                            shopNormalProductInfo = shopNormalProductInfo18;
                        }
                        // Field 18 sets DisplayDc as a plain int.
                        intValue = reader.ReadInt32();
                        shopNormalProductInfo.DisplayDc = intValue;
                        continue;
                    }
                case 19:
                    {
                        if (shopNormalProductInfo == null)
                        {
                            ShopNormalProductInfo shopNormalProductInfo19 = new ShopNormalProductInfo();
                            ProtoReader.NoteObject(shopNormalProductInfo19, reader);
                            shopNormalProductInfo = shopNormalProductInfo19;
                        }
                        intValue = reader.ReadInt32();
                        shopNormalProductInfo.DisplayCategory = intValue;
                        continue;
                    }
                case 20:
                    {
                        if (shopNormalProductInfo == null)
                        {
                            ShopNormalProductInfo shopNormalProductInfo20 = new ShopNormalProductInfo();
                            ProtoReader.NoteObject(shopNormalProductInfo20, reader);
                            shopNormalProductInfo = shopNormalProductInfo20;
                        }
                        // ReadTimeSpan reads the nested message written by WriteTimeSpan for field
                        // 20. Field 21 below is read the same way into ExpireEnableLeftTime.
                        timeSpan = BclHelpers.ReadTimeSpan(reader);
                        shopNormalProductInfo.StartEnableLeftTime = timeSpan;
                        continue;
                    }
                case 21:
                    {
                        if (shopNormalProductInfo == null)
                        {
                            ShopNormalProductInfo shopNormalProductInfo21 = new ShopNormalProductInfo();
                            ProtoReader.NoteObject(shopNormalProductInfo21, reader);
                            shopNormalProductInfo = shopNormalProductInfo21;
                        }
                        timeSpan = BclHelpers.ReadTimeSpan(reader);
                        shopNormalProductInfo.ExpireEnableLeftTime = timeSpan;
                        continue;
                    }
            }
            // Unrecognized fields are skipped once the instance exists, so newer fields in the
            // stream do not stop the older ones from being read.
            if (shopNormalProductInfo == null)
            {
                ShopNormalProductInfo shopNormalProductInfo22 = new ShopNormalProductInfo();
                ProtoReader.NoteObject(shopNormalProductInfo22, reader);
                shopNormalProductInfo = shopNormalProductInfo22;
            }
            reader.SkipField();
        }
        // A ShopNormalProductInfo with no fields on the wire comes back as a new default instance
        // rather than null.
        if (shopNormalProductInfo == null)
        {
            ShopNormalProductInfo shopNormalProductInfo23 = new ShopNormalProductInfo();
            ProtoReader.NoteObject(shopNormalProductInfo23, reader);
            shopNormalProductInfo = shopNormalProductInfo23;
        }
        return shopNormalProductInfo;
    }
}
