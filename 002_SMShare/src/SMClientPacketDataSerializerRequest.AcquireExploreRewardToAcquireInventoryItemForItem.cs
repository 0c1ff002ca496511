/*
 * Serializes request packets bound for the server with protobuf-net's low-level ProtoReader and
 * ProtoWriter, using one static overload per message type inside the partial TypeModel. Each Write
 * checks the exact runtime type and then emits fields in ascending field-number order, leaving out
 * zeros and nulls. Repeated CountableItemData elements are written one by one, each wrapped as its
 * own length-delimited sub-message by another overload. Each Read loops over field headers,
 * creates its target lazily and registers it with the reader, sets known fields by number and
 * skips the rest, and returns an object even for an empty message. A Read and its matching Write
 * share no table of field numbers, so any renumbering has to be made in both places.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class SMClientPacketDataSerializerRequest : TypeModel {
    /// <summary>
    /// Builds or fills an AcquireExploreRewardRequest from the reader's current message. When
    /// instance is non-null, only the fields present in the stream overwrite its properties and the
    /// others keep their values. When it is null, a new object is made on the first field header,
    /// or at the end if no field appears.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest Read(SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest instance, ProtoReader source) {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the data or of the enclosing sub-message, and
        // that ends the loop. Fields may arrive in any order, and a field that appears twice
        // simply overwrites the earlier value.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    // Casting to object forces a plain reference comparison, so any == operator
                    // the packet type might define plays no part. The same creation block is
                    // repeated in every case so that the object exists before its first property
                    // is set.
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest();
                        // NoteObject registers the new object with the reader at once, before any
                        // of its fields are filled.
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    // Field 1 is a 64-bit varint. Because the writers omit zeros, an absent field
                    // 1 leaves UserKey at whatever the constructor or an earlier read set.
                    long userKey = source.ReadInt64();
                    instance.UserKey = userKey;
                    continue;
                }
                case 2: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    string userUUID = source.ReadString();
                    // A null result leaves any UserUUID already on the object in place instead of
                    // clearing it.
                    if(userUUID != null) {
                            instance.UserUUID = userUUID;
                    }
                    continue;
                }
                case 3: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    int serverKey = source.ReadInt32();
                    instance.ServerKey = serverKey;
                    continue;
                }
                case 4: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    int exploreId = source.ReadInt32();
                    instance.ExploreId = exploreId;
                    continue;
                }
                case 5: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    int exploredCount = source.ReadInt32();
                    instance.ExploredCount = exploredCount;
                    continue;
                }
                case 6: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    int avataSlotNumber = source.ReadInt32();
                    instance.AvataSlotNumber = avataSlotNumber;
                    continue;
                }
                case 7: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    int avataId = source.ReadInt32();
                    instance.AvataId = avataId;
                    continue;
                }
                case 8: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    // The int32 from the wire is narrowed with checked, so a value outside
                    // -32768..32767, such as 40000, throws OverflowException instead of wrapping.
                    // A value in range, say 3, becomes (ItemTypes)3 whether or not the enum names
                    // that value.
                    GlobalConsts.ItemTypes rewardItemType = (GlobalConsts.ItemTypes)checked((short)source.ReadInt32());
                    instance.RewardItemType = rewardItemType;
                    continue;
                }
                case 9: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    int rewardItemId = source.ReadInt32();
                    instance.RewardItemId = rewardItemId;
                    continue;
                }
                case 10: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    int rewardItemCount = source.ReadInt32();
                    instance.RewardItemCount = rewardItemCount;
                    continue;
                }
            }
            // Reached only for a field number with no matching case, since every case ends in
            // continue. The object is still created, so a message holding only unknown fields
            // yields an instance.
            if((object)instance == null) {
                    SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest target = new SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest();
                ProtoReader.NoteObject(value:target, reader:source);
                instance = target;
            }
            
            // SkipField discards the unknown field's payload according to its wire type, so a
            // sender with extra fields does not break this reader.
            source.SkipField();
        }
        // An empty message still returns a fresh object rather than null.
        if((object)instance == null) {
                SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest result = new SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest();
            ProtoReader.NoteObject(value:result, reader:source);
            instance = result;
        }
        
        return (SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest)instance;
    }
    /// <summary>
    /// Writes an AcquireIllustByCurrencyRequest as fields 1 to 10 in ascending order. A property
    /// equal to 0, or a null string, is not written at all, so on the other side it keeps the
    /// constructor's value.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest instance, ProtoWriter dest) {
        // Compares the exact runtime type, so even a subclass fails the check and goes to
        // ThrowUnexpectedSubtype with the expected and actual types. This writer knows only these
        // ten fields. A null instance already throws NullReferenceException at GetType.
        if (instance.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest)) {
            ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest), instance.GetType());
        }
        
        long userKey = instance.UserKey;
        if(userKey != 0) {
            // Varint wire type: small non-negative values take few bytes, while a negative long
            // such as -1 takes ten.
            ProtoWriter.WriteFieldHeader(fieldNumber:1, wireType:WireType.Variant, writer:dest);
            ProtoWriter.WriteInt64(value:userKey, writer:dest);
        }
        
        string userUUID = instance.UserUUID;
        if(userUUID != null) {
            // The String wire type is length-delimited: a length prefix followed by the UTF-8
            // bytes. Only null is filtered, so an empty string still reaches WriteString.
            ProtoWriter.WriteFieldHeader(fieldNumber:2, wireType:WireType.String, writer:dest);
            ProtoWriter.WriteString(value:userUUID, writer:dest);
        }
        
        int serverKey = instance.ServerKey;
        if(serverKey != 0) {
            ProtoWriter.WriteFieldHeader(fieldNumber:3, wireType:WireType.Variant, writer:dest);
            // An int32 written as a varint is sign-extended to 64 bits, so a negative value such
            // as -5 costs ten bytes on the wire.
            ProtoWriter.WriteInt32(value:serverKey, writer:dest);
        }
        
        // Field numbers belong to each message type. UseMoney is 7 here but 4 in
        // AcquireInventoryItemForCurrencyRequest, so numbers cannot be copied between writers.
        int illustId = instance.IllustId;
        if(illustId != 0) {
            ProtoWriter.WriteFieldHeader(fieldNumber:4, wireType:WireType.Variant, writer:dest);
            ProtoWriter.WriteInt32(value:illustId, writer:dest);
        }
        
        int illustAcquireCount = instance.IllustAcquireCount;
        if(illustAcquireCount != 0) {
            ProtoWriter.WriteFieldHeader(fieldNumber:5, wireType:WireType.Variant, writer:dest);
            ProtoWriter.WriteInt32(value:illustAcquireCount, writer:dest);
        }
        
        int useStar = instance.UseStar;
        if(useStar != 0) {
            ProtoWriter.WriteFieldHeader(fieldNumber:6, wireType:WireType.Variant, writer:dest);
            ProtoWriter.WriteInt32(value:useStar, writer:dest);
        }
        
        int useMoney = instance.UseMoney;
        if(useMoney != 0) {
            ProtoWriter.WriteFieldHeader(fieldNumber:7, wireType:WireType.Variant, writer:dest);
            ProtoWriter.WriteInt32(value:useMoney, writer:dest);
        }
        
        int currentMoney = instance.CurrentMoney;
        if(currentMoney != 0) {
            ProtoWriter.WriteFieldHeader(fieldNumber:8, wireType:WireType.Variant, writer:dest);
            ProtoWriter.WriteInt32(value:currentMoney, writer:dest);
        }
        
        int currentStar = instance.CurrentStar;
        if(currentStar != 0) {
            ProtoWriter.WriteFieldHeader(fieldNumber:9, wireType:WireType.Variant, writer:dest);
            ProtoWriter.WriteInt32(value:currentStar, writer:dest);
        }
        
        int currentIllustCount = instance.CurrentIllustCount;
        if(currentIllustCount != 0) {
            ProtoWriter.WriteFieldHeader(fieldNumber:10, wireType:WireType.Variant, writer:dest);
            ProtoWriter.WriteInt32(value:currentIllustCount, writer:dest);
        }
    }
    /// <summary>
    /// Reads an AcquireIllustByCurrencyRequest with the same numbering as its Write above: 1
    /// UserKey, 2 UserUUID, 3 ServerKey, 4 IllustId, 5 IllustAcquireCount, 6 UseStar, 7 UseMoney, 8
    /// CurrentMoney, 9 CurrentStar, 10 CurrentIllustCount. Since all but the first two are int32
    /// varints, changing a number on one side only would route values into the wrong properties
    /// with no decoding error.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest Read(SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest instance, ProtoReader source) {
        int fieldNumber;
        // Same header loop as the other readers. Ordering in the stream does not matter, and a
        // repeated scalar field keeps its last value.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    long userKey = source.ReadInt64();
                    instance.UserKey = userKey;
                    continue;
                }
                case 2: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    string userUUID = source.ReadString();
                    if(userUUID != null) {
                            instance.UserUUID = userUUID;
                    }
                    continue;
                }
                case 3: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    int serverKey = source.ReadInt32();
                    instance.ServerKey = serverKey;
                    continue;
                }
                case 4: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    int illustId = source.ReadInt32();
                    instance.IllustId = illustId;
                    continue;
                }
                case 5: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    int illustAcquireCount = source.ReadInt32();
                    instance.IllustAcquireCount = illustAcquireCount;
                    continue;
                }
                case 6: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    int useStar = source.ReadInt32();
                    instance.UseStar = useStar;
                    continue;
                }
                case 7: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    int useMoney = source.ReadInt32();
                    instance.UseMoney = useMoney;
                    continue;
                }
                case 8: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    int currentMoney = source.ReadInt32();
                    instance.CurrentMoney = currentMoney;
                    continue;
                }
                case 9: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    int currentStar = source.ReadInt32();
                    instance.CurrentStar = currentStar;
                    continue;
                }
                case 10: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    int currentIllustCount = source.ReadInt32();
                    instance.CurrentIllustCount = currentIllustCount;
                    continue;
                }
            }
            // Same fallback as the other readers: an unmatched field number creates the object if
            // needed and is then skipped.
            if((object)instance == null) {
                    SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest target = new SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest();
                ProtoReader.NoteObject(value:target, reader:source);
                instance = target;
            }
            
            source.SkipField();
        }
        // Guarantees a non-null return for empty input, so callers can use the result without a
        // null check.
        if((object)instance == null) {
                SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest result = new SM_Share.ClientServerPacket.ToServer.AcquireIllustByCurrencyRequest();
            ProtoReader.NoteObject(value:result, reader:source);
            instance = result;
        }
        
        return instance;
    }
    /// <summary>
    /// Writes an AcquireInventoryItemForCurrencyRequest. Compared with the illust request, UseMoney
    /// and UseStar sit on fields 4 and 5, and a repeated list of CountableItemData is added as
    /// field 6. The list is placed between the scalar fields so that output stays in field-number
    /// order.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest instance, ProtoWriter dest) {
        if (instance.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest)) {
            ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest), instance.GetType());
        }
        
        long userKey = instance.UserKey;
        if(userKey != 0) {
            ProtoWriter.WriteFieldHeader(fieldNumber:1, wireType:WireType.Variant, writer:dest);
            ProtoWriter.WriteInt64(value:userKey, writer:dest);
        }
        
        string userUUID = instance.UserUUID;
        if(userUUID != null) {
            ProtoWriter.WriteFieldHeader(fieldNumber:2, wireType:WireType.String, writer:dest);
            ProtoWriter.WriteString(value:userUUID, writer:dest);
        }
        
        int serverKey = instance.ServerKey;
        if(serverKey != 0) {
            ProtoWriter.WriteFieldHeader(fieldNumber:3, wireType:WireType.Variant, writer:dest);
            ProtoWriter.WriteInt32(value:serverKey, writer:dest);
        }
        
        // UseMoney comes before UseStar here, the reverse of the illust request. The reader for
        // this type uses the same 4/5 assignment.
        int useMoney = instance.UseMoney;
        if(useMoney != 0) {
            ProtoWriter.WriteFieldHeader(fieldNumber:4, wireType:WireType.Variant, writer:dest);
            ProtoWriter.WriteInt32(value:useMoney, writer:dest);
        }
        
        int useStar = instance.UseStar;
        if(useStar != 0) {
            ProtoWriter.WriteFieldHeader(fieldNumber:5, wireType:WireType.Variant, writer:dest);
            ProtoWriter.WriteInt32(value:useStar, writer:dest);
        }
        
        // A null list writes nothing, and so does an empty one, so a reader cannot tell the two
        // apart. Both come back as whatever AcquireItemList the constructor provides.
        System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> acquireItemList = instance.AcquireItemList;
        if(acquireItemList != null) {
            foreach (SM_Share.ClientServerPacket.ShareFormat.CountableItemData item in acquireItemList) {
                // Each element gets its own field-6 header, so the list goes out as repeated,
                // unpacked entries. A list of three items produces three field-6 entries in list
                // order.
                ProtoWriter.WriteFieldHeader(fieldNumber:6, wireType:WireType.String, writer:dest);
                // StartSubItem and EndSubItem bracket the element so its bytes form one
                // length-delimited value. The returned token must be handed back to close the same
                // sub-item, and these pairs must nest.
                SubItemToken token = ProtoWriter.StartSubItem(instance:item, writer:dest);
                // Overload resolution on the element's static type picks the CountableItemData
                // writer in this partial class, which writes that element's own fields inside the
                // sub-item.
                Write(item, dest);
                ProtoWriter.EndSubItem(token:token, writer:dest);
            }
        }
        
        int currentMoney = instance.CurrentMoney;
        if(currentMoney != 0) {
            ProtoWriter.WriteFieldHeader(fieldNumber:7, wireType:WireType.Variant, writer:dest);
            ProtoWriter.WriteInt32(value:currentMoney, writer:dest);
        }
        
        int currentStar = instance.CurrentStar;
        if(currentStar != 0) {
            ProtoWriter.WriteFieldHeader(fieldNumber:8, wireType:WireType.Variant, writer:dest);
            ProtoWriter.WriteInt32(value:currentStar, writer:dest);
        }
    }
    /// <summary>
    /// Reads an AcquireInventoryItemForCurrencyRequest with numbering that matches the writer
    /// above: 1 UserKey, 2 UserUUID, 3 ServerKey, 4 UseMoney, 5 UseStar, 6 AcquireItemList
    /// elements, 7 CurrentMoney, 8 CurrentStar.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest Read(SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest instance, ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    long userKey = source.ReadInt64();
                    instance.UserKey = userKey;
                    continue;
                }
                case 2: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    string userUUID = source.ReadString();
                    if(userUUID != null) {
                            instance.UserUUID = userUUID;
                    }
                    continue;
                }
                case 3: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    int serverKey = source.ReadInt32();
                    instance.ServerKey = serverKey;
                    continue;
                }
                case 4: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    int useMoney = source.ReadInt32();
                    instance.UseMoney = useMoney;
                    continue;
                }
                case 5: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    int useStar = source.ReadInt32();
                    instance.UseStar = useStar;
                    continue;
                }
                case 6: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    // Items are appended to the list the object already holds. Reading into an
                    // existing instance therefore keeps its earlier items and adds the new ones
                    // after them.
                    System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> list = instance.AcquireItemList;
                    System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> original = list;
                    // A list is made here only when the property is null. The variable original
                    // keeps the old reference so the code can tell afterwards whether it must
                    // assign back.
                    if(list == null) {
                        list = new System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData>();
                    }
                    // FieldNumber is 6 at this point. It is saved so the loop below accepts only
                    // further headers with that same number.
                    int field = source.FieldNumber;
                    // Reads one element per pass: StartSubItem enters the length-delimited block,
                    // the element reader fills a new object from it, and EndSubItem returns to the
                    // enclosing message. TryReadFieldHeader consumes the next header only if it is
                    // field 6 again. So three consecutive elements are read in three passes during
                    // one visit to this case, and any other header is left for ReadFieldHeader in
                    // the outer loop.
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(reader:source);
                        // The typed null both selects the CountableItemData overload and asks it
                        // to create the element itself.
                        SM_Share.ClientServerPacket.ShareFormat.CountableItemData item = Read((SM_Share.ClientServerPacket.ShareFormat.CountableItemData)null, source);
                        ProtoReader.EndSubItem(token:token, reader:source);
                        list.Add(item);
                    } while(source.TryReadFieldHeader(field));
                    // Assigns back only when a list was created above, because an existing list
                    // was filled in place. If field 6 reappears later, after other fields, this
                    // case runs again and appends to the same list.
                    if(!ReferenceEquals(original, list)) {
                        instance.AcquireItemList = list;
                    }
                    continue;
                }
                case 7: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    int currentMoney = source.ReadInt32();
                    instance.CurrentMoney = currentMoney;
                    continue;
                }
                case 8: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    int currentStar = source.ReadInt32();
                    instance.CurrentStar = currentStar;
                    continue;
                }
            }
            if((object)instance == null) {
                    SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest target = new SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest();
                ProtoReader.NoteObject(value:target, reader:source);
                instance = target;
            }
            
            source.SkipField();
        }
        if((object)instance == null) {
                SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest result = new SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForCurrencyRequest();
            ProtoReader.NoteObject(value:result, reader:source);
            instance = result;
        }
        
        return instance;
    }
    /// <summary>
    /// Writes an AcquireInventoryItemForItemRequest: the shared fields 1 to 3, the spent item as
    /// UseItemId and UseItemCount on 4 and 5, the gained items as repeated field 6, and
    /// CurrentUseItemCount as field 7.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest instance, ProtoWriter dest) {
        if (instance.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest)) {
            ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest), instance.GetType());
        }
        
        long userKey = instance.UserKey;
        if(userKey != 0) {
            ProtoWriter.WriteFieldHeader(fieldNumber:1, wireType:WireType.Variant, writer:dest);
            ProtoWriter.WriteInt64(value:userKey, writer:dest);
        }
        
        string userUUID = instance.UserUUID;
        if(userUUID != null) {
            ProtoWriter.WriteFieldHeader(fieldNumber:2, wireType:WireType.String, writer:dest);
            ProtoWriter.WriteString(value:userUUID, writer:dest);
        }
        
        int serverKey = instance.ServerKey;
        if(serverKey != 0) {
            ProtoWriter.WriteFieldHeader(fieldNumber:3, wireType:WireType.Variant, writer:dest);
            ProtoWriter.WriteInt32(value:serverKey, writer:dest);
        }
        
        // An item id of 0 is not written, so on the wire it cannot be told apart from an absent
        // id.
        int useItemId = instance.UseItemId;
        if(useItemId != 0) {
            ProtoWriter.WriteFieldHeader(fieldNumber:4, wireType:WireType.Variant, writer:dest);
            ProtoWriter.WriteInt32(value:useItemId, writer:dest);
        }
        
        int useItemCount = instance.UseItemCount;
        if(useItemCount != 0) {
            ProtoWriter.WriteFieldHeader(fieldNumber:5, wireType:WireType.Variant, writer:dest);
            ProtoWriter.WriteInt32(value:useItemCount, writer:dest);
        }
        
        // Uses the same repeated encoding as the currency request, with one length-delimited
        // field-6 entry per element. A null list and an empty list both write nothing.
        System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> acquireItemList = instance.AcquireItemList;
        if(acquireItemList != null) {
            foreach (SM_Share.ClientServerPacket.ShareFormat.CountableItemData item in acquireItemList) {
                ProtoWriter.WriteFieldHeader(fieldNumber:6, wireType:WireType.String, writer:dest);
                SubItemToken token = ProtoWriter.StartSubItem(instance:item, writer:dest);
                Write(item, dest);
                ProtoWriter.EndSubItem(token:token, writer:dest);
            }
        }
        
        // Last field written. Writers keep ascending order even though the readers accept fields
        // in any order.
        int currentUseItemCount = instance.CurrentUseItemCount;
        if(currentUseItemCount != 0) {
            ProtoWriter.WriteFieldHeader(fieldNumber:7, wireType:WireType.Variant, writer:dest);
            ProtoWriter.WriteInt32(value:currentUseItemCount, writer:dest);
        }
    }
    /// <summary>
    /// Reads an AcquireInventoryItemForItemRequest with the writer's numbering: 1 UserKey, 2
    /// UserUUID, 3 ServerKey, 4 UseItemId, 5 UseItemCount, 6 AcquireItemList elements, 7
    /// CurrentUseItemCount.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest Read(SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest instance, ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    long userKey = source.ReadInt64();
                    instance.UserKey = userKey;
                    continue;
                }
                case 2: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    string userUUID = source.ReadString();
                    if(userUUID != null) {
                            instance.UserUUID = userUUID;
                    }
                    continue;
                }
                case 3: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    int serverKey = source.ReadInt32();
                    instance.ServerKey = serverKey;
                    continue;
                }
                case 4: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    int useItemId = source.ReadInt32();
                    instance.UseItemId = useItemId;
                    continue;
                }
                case 5: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    int useItemCount = source.ReadInt32();
                    instance.UseItemCount = useItemCount;
                    continue;
                }
                case 6: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    // Handles the list the same way as the currency request reader: a null
                    // property gets a new list, and entries already present stay ahead of the
                    // newly read ones.
                    System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> list = instance.AcquireItemList;
                    System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> original = list;
                    if(list == null) {
                        list = new System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData>();
                    }
                    // The saved number 6 limits the do-while below to consecutive element headers.
                    int field = source.FieldNumber;
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(reader:source);
                        // Each element is read inside its own sub-item, so a field number inside
                        // the element is never confused with a field of this request.
                        SM_Share.ClientServerPacket.ShareFormat.CountableItemData item = Read((SM_Share.ClientServerPacket.ShareFormat.CountableItemData)null, source);
                        ProtoReader.EndSubItem(token:token, reader:source);
                        list.Add(item);
                    } while(source.TryReadFieldHeader(field));
                    // Writes the list back only if it was created in this case. Later non-adjacent
                    // field-6 entries then find it on the property and append to it.
                    if(!ReferenceEquals(original, list)) {
                        instance.AcquireItemList = list;
                    }
                    continue;
                }
                case 7: {
                    if ((object)instance == null) {
                        SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest created = new SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest();
                        ProtoReader.NoteObject(value:created, reader:source);
                        instance = created;
                    }
                    // Field 7 is the highest number this type handles. Anything above it falls
                    // through to the skip path below.
                    int currentUseItemCount = source.ReadInt32();
                    instance.CurrentUseItemCount = currentUseItemCount;
                    continue;
                }
            }
            // Creates the object, if needed, before skipping an unrecognised field, so the
            // returned instance exists even when every field was unknown.
            if((object)instance == null) {
                    SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest target = new SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest();
                ProtoReader.NoteObject(value:target, reader:source);
                instance = target;
            }
            
            source.SkipField();
        }
        // An empty message yields a new default AcquireInventoryItemForItemRequest rather than
        // null.
        if((object)instance == null) {
                SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest result = new SM_Share.ClientServerPacket.ToServer.AcquireInventoryItemForItemRequest();
            ProtoReader.NoteObject(value:result, reader:source);
            instance = result;
        }
        
        // Returns the same object that was passed in whenever instance was non-null, so callers
        // that pass an existing object get it back updated.
        return instance;
    }

}
