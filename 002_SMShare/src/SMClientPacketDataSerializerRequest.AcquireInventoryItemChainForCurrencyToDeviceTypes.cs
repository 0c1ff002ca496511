/*
 * Serializes a set of request and data types to and from protobuf with protobuf-net's ProtoWriter
 * and ProtoReader. Each message type has a Write and a Read. Write emits only non-default fields
 * under fixed field numbers. Read loops over field headers, creates the target on the first field
 * it meets, and skips field numbers it does not know. Enum types are written as a single int32
 * under field 1 and read back with a cast. The AcquireInventoryItemChainForCurrencyRequest pair
 * nests the CountableItemData pair for its item list, so the field numbers used by each Write must
 * match its Read.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToServer;

public sealed partial class SMClientPacketDataSerializerRequest : TypeModel
{
    /// <summary>
    /// Writes fields 1 to 7 in order. Zero numbers and null strings or lists are left out entirely,
    /// so on Read those properties keep whatever the freshly created object holds.
    /// </summary>
    private static void Write(AcquireInventoryItemChainForCurrencyRequest value, ProtoWriter writer)
    {
        // Only the exact type passes. A derived instance reaches ThrowUnexpectedSubtype, because
        // this method writes only the members of this one type.
        if (value.GetType() != typeof(AcquireInventoryItemChainForCurrencyRequest))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(AcquireInventoryItemChainForCurrencyRequest), value.GetType());
        }
        long userKey = value.UserKey;
        // Zero is the wire default and is omitted, so a UserKey of 0 and a missing field 1 decode
        // the same way.
        if (userKey != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(userKey, writer);
        }
        string userUuid = value.UserUUID;
        // Only null is skipped here. An empty string is still written as field 2 with length zero.
        if (userUuid != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(userUuid, writer);
        }
        int serverKey = value.ServerKey;
        if (serverKey != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(serverKey, writer);
        }
        int useStar = value.UseStar;
        if (useStar != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(useStar, writer);
        }
        List<CountableItemData> acquireItemList = value.AcquireItemList;
        if (acquireItemList != null)
        {
            // Every element becomes its own length-delimited field 5 entry, not a packed block. An
            // empty list writes nothing, so Read never assigns AcquireItemList for it.
            foreach (CountableItemData item in acquireItemList)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                // The token from StartSubItem must be handed back to EndSubItem after the nested
                // fields are written. This lets the writer fix the length prefix around exactly
                // what the CountableItemData Write emits.
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                // Overload resolution picks Write(CountableItemData, ProtoWriter) from further
                // down, which writes item fields 1 to 3 inside this sub-item.
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        int currentMoney = value.CurrentMoney;
        if (currentMoney != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(currentMoney, writer);
        }
        int currentStar = value.CurrentStar;
        if (currentStar != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(currentStar, writer);
        }
    }

    /// <summary>
    /// Reads field headers until ReadFieldHeader returns 0, which marks the end of this message or
    /// sub-item. If the caller passes an existing instance, the fields present overwrite its
    /// properties and list entries are appended, so data is merged rather than replaced.
    /// </summary>
    private static AcquireInventoryItemChainForCurrencyRequest Read(AcquireInventoryItemChainForCurrencyRequest value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The object is only created once a field arrives. With a supplied instance nothing is
            // allocated. NoteObject registers the newly built object with the reader.
            if (value == null)
            {
                value = new AcquireInventoryItemChainForCurrencyRequest();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.UserKey = reader.ReadInt64();
                    break;
                case 2:
                    {
                        string userUuid = reader.ReadString();
                        // A null result leaves the current UserUUID untouched, so an instance
                        // being merged into keeps its earlier value.
                        if (userUuid != null)
                        {
                            value.UserUUID = userUuid;
                        }
                        break;
                    }
                case 3:
                    value.ServerKey = reader.ReadInt32();
                    break;
                case 4:
                    value.UseStar = reader.ReadInt32();
                    break;
                case 5:
                    {
                        // An existing list is reused, so field 5 entries that arrive in separate
                        // runs build one list. Example: fields 5, 5, 6, 5 carrying items A, B and
                        // C. The first pass through this case reads A and B. Field 6 goes through
                        // its own case. The second pass appends C, giving [A, B, C].
                        List<CountableItemData> existing = value.AcquireItemList;
                        List<CountableItemData> list = existing ?? new List<CountableItemData>();
                        // The current field number is saved so TryReadFieldHeader only takes the
                        // next header when it is another field 5. Any other header is left for the
                        // outer while loop to read.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Passing null makes the CountableItemData Read build a new object for
                            // each element instead of merging into the previous one.
                            CountableItemData item = Read((CountableItemData)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        // The property is assigned only when this case created the list. An
                        // existing list was already changed in place.
                        if (list != existing)
                        {
                            value.AcquireItemList = list;
                        }
                        break;
                    }
                case 6:
                    value.CurrentMoney = reader.ReadInt32();
                    break;
                case 7:
                    value.CurrentStar = reader.ReadInt32();
                    break;
                // Unknown field numbers are skipped, so a message carrying extra fields still
                // decodes its known ones.
                default:
                    reader.SkipField();
                    break;
            }
        }
        // A message with no fields at all still returns a non-null instance holding only
        // constructor defaults.
        if (value == null)
        {
            value = new AcquireInventoryItemChainForCurrencyRequest();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Uses the same write rules as the request above, with only fields 1 to 3. A UserKey, UUID and
    /// ServerKey that are all default produce an empty message.
    /// </summary>
    private static void Write(GetItemCollectionListRequest value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(GetItemCollectionListRequest))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GetItemCollectionListRequest), value.GetType());
        }
        long userKey = value.UserKey;
        if (userKey != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(userKey, writer);
        }
        string userUuid = value.UserUUID;
        if (userUuid != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(userUuid, writer);
        }
        int serverKey = value.ServerKey;
        if (serverKey != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(serverKey, writer);
        }
    }

    /// <summary>
    /// Fields 1 to 3 are read as in the request above. Any higher field number goes through
    /// SkipField.
    /// </summary>
    private static GetItemCollectionListRequest Read(GetItemCollectionListRequest value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new GetItemCollectionListRequest();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.UserKey = reader.ReadInt64();
                    break;
                case 2:
                    {
                        string userUuid = reader.ReadString();
                        if (userUuid != null)
                        {
                            value.UserUUID = userUuid;
                        }
                        break;
                    }
                case 3:
                    value.ServerKey = reader.ReadInt32();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (value == null)
        {
            value = new GetItemCollectionListRequest();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes the three strings as fields 1 to 3 and Timestamp as an unsigned varint in field 4. A
    /// zero timestamp is omitted, just like the other zero values.
    /// </summary>
    private static void Write(AccountLinkBenderAppleInfo value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(AccountLinkBenderAppleInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(AccountLinkBenderAppleInfo), value.GetType());
        }
        string publicKeyUrl = value.PublicKeyUrl;
        if (publicKeyUrl != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(publicKeyUrl, writer);
        }
        string signature = value.SignatureOnBase64;
        if (signature != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(signature, writer);
        }
        string salt = value.SaltOnBase64;
        if (salt != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(salt, writer);
        }
        ulong timestamp = value.Timestamp;
        if (timestamp != 0UL)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            // WriteUInt64 keeps the full unsigned range, so a timestamp above long.MaxValue is
            // written without a sign change.
            ProtoWriter.WriteUInt64(timestamp, writer);
        }
    }

    /// <summary>
    /// Reads the three strings with the same null guard as UserUUID, and the timestamp back through
    /// ReadUInt64 to match the writer.
    /// </summary>
    private static AccountLinkBenderAppleInfo Read(AccountLinkBenderAppleInfo value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new AccountLinkBenderAppleInfo();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    {
                        string publicKeyUrl = reader.ReadString();
                        if (publicKeyUrl != null)
                        {
                            value.PublicKeyUrl = publicKeyUrl;
                        }
                        break;
                    }
                case 2:
                    {
                        string signature = reader.ReadString();
                        if (signature != null)
                        {
                            value.SignatureOnBase64 = signature;
                        }
                        break;
                    }
                case 3:
                    {
                        string salt = reader.ReadString();
                        if (salt != null)
                        {
                            value.SaltOnBase64 = salt;
                        }
                        break;
                    }
                case 4:
                    value.Timestamp = reader.ReadUInt64();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (value == null)
        {
            value = new AccountLinkBenderAppleInfo();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Unlike the message writers, this enum writer always writes field 1, even when the value is
    /// zero.
    /// </summary>
    private static void Write(GlobalConsts.AcccountLinkBenderType value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)value, writer);
    }

    /// <summary>
    /// The incoming value parameter is ignored. Whatever int32 is on the wire is cast straight to
    /// the enum, so numbers outside its named members pass through unchecked.
    /// </summary>
    private static GlobalConsts.AcccountLinkBenderType Read(GlobalConsts.AcccountLinkBenderType value, ProtoReader reader)
    {
        return (GlobalConsts.AcccountLinkBenderType)reader.ReadInt32();
    }

    /// <summary>
    /// Follows the same layout as the other enum writers: a field 1 header, then the value as an
    /// int32.
    /// </summary>
    private static void Write(GlobalConsts.MarketTypes value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)value, writer);
    }

    private static GlobalConsts.MarketTypes Read(GlobalConsts.MarketTypes value, ProtoReader reader)
    {
        return (GlobalConsts.MarketTypes)reader.ReadInt32();
    }

    private static void Write(GlobalConsts.ItemTypes value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)value, writer);
    }

    /// <summary>
    /// The checked cast to short throws OverflowException for any int32 outside -32768 to 32767
    /// instead of wrapping. For example, 40000 throws, while 12 converts to (short)12 and then to
    /// the enum.
    /// </summary>
    private static GlobalConsts.ItemTypes Read(GlobalConsts.ItemTypes value, ProtoReader reader)
    {
        return (GlobalConsts.ItemTypes)checked((short)reader.ReadInt32());
    }

    /// <summary>
    /// Each list element in the request is written through here, inside the sub-item opened by the
    /// caller. Fields follow the same omit-when-default rule.
    /// </summary>
    private static void Write(CountableItemData value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(CountableItemData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CountableItemData), value.GetType());
        }
        GlobalConsts.ItemTypes itemType = value.ItemType;
        // default(GlobalConsts.ItemTypes) is the zero value of the enum, so an item type numbered
        // 0 is never sent and reads back as the default.
        if (itemType != default(GlobalConsts.ItemTypes))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)itemType, writer);
        }
        int itemId = value.ItemId;
        if (itemId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(itemId, writer);
        }
        int itemCount = value.ItemCount;
        if (itemCount != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(itemCount, writer);
        }
    }

    private static CountableItemData Read(CountableItemData value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new CountableItemData();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    // Uses the same checked short narrowing as the standalone ItemTypes reader, so
                    // an out-of-range number aborts decoding of the whole enclosing message.
                    value.ItemType = (GlobalConsts.ItemTypes)checked((short)reader.ReadInt32());
                    break;
                case 2:
                    value.ItemId = reader.ReadInt32();
                    break;
                case 3:
                    value.ItemCount = reader.ReadInt32();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (value == null)
        {
            value = new CountableItemData();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    private static void Write(GlobalConsts.IntervalRegenTypes value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)value, writer);
    }

    /// <summary>
    /// Casts the int32 without checking it against the enum's members, like the other plain enum
    /// readers.
    /// </summary>
    private static GlobalConsts.IntervalRegenTypes Read(GlobalConsts.IntervalRegenTypes value, ProtoReader reader)
    {
        return (GlobalConsts.IntervalRegenTypes)reader.ReadInt32();
    }

    private static void Write(GlobalConsts.CurrencyTypes value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)value, writer);
    }

    private static GlobalConsts.CurrencyTypes Read(GlobalConsts.CurrencyTypes value, ProtoReader reader)
    {
        return (GlobalConsts.CurrencyTypes)reader.ReadInt32();
    }

    private static void Write(GlobalConsts.BadgeSlotNumber value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)value, writer);
    }

    private static GlobalConsts.BadgeSlotNumber Read(GlobalConsts.BadgeSlotNumber value, ProtoReader reader)
    {
        return (GlobalConsts.BadgeSlotNumber)reader.ReadInt32();
    }

    /// <summary>
    /// TownAvataSlot is a short written through WriteInt16. The two flags are written only when
    /// true, so false and absent decode alike.
    /// </summary>
    private static void Write(TownAvataData value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(TownAvataData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(TownAvataData), value.GetType());
        }
        short townAvataSlot = value.TownAvataSlot;
        if (townAvataSlot != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt16(townAvataSlot, writer);
        }
        int townAvataId = value.TownAvataId;
        if (townAvataId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(townAvataId, writer);
        }
        int townAvataDressField = value.TownAvataDressField;
        if (townAvataDressField != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(townAvataDressField, writer);
        }
        bool isMasterAvata = value.IsMasterAvata;
        // A false flag produces no bytes. On Read, IsMasterAvata is set only when field 4 is
        // present.
        if (isMasterAvata)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isMasterAvata, writer);
        }
        bool isUnlock = value.IsUnlock;
        if (isUnlock)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isUnlock, writer);
        }
    }

    private static TownAvataData Read(TownAvataData value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new TownAvataData();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    // ReadInt16 matches the WriteInt16 used for field 1 in the writer above.
                    value.TownAvataSlot = reader.ReadInt16();
                    break;
                case 2:
                    value.TownAvataId = reader.ReadInt32();
                    break;
                case 3:
                    value.TownAvataDressField = reader.ReadInt32();
                    break;
                case 4:
                    value.IsMasterAvata = reader.ReadBoolean();
                    break;
                case 5:
                    // ReadBoolean is reached only when field 5 was written, which the writer does
                    // only for true.
                    value.IsUnlock = reader.ReadBoolean();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (value == null)
        {
            value = new TownAvataData();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes field 1 unconditionally with the value as an int32, like every other enum writer
    /// here.
    /// </summary>
    private static void Write(GlobalConsts.MandrakeTypes value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)value, writer);
    }

    private static GlobalConsts.MandrakeTypes Read(GlobalConsts.MandrakeTypes value, ProtoReader reader)
    {
        return (GlobalConsts.MandrakeTypes)reader.ReadInt32();
    }

    private static void Write(GlobalConsts.PlantTypes value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)value, writer);
    }

    private static GlobalConsts.PlantTypes Read(GlobalConsts.PlantTypes value, ProtoReader reader)
    {
        // Narrows through a checked short cast like the ItemTypes reader, so values outside the
        // short range throw.
        return (GlobalConsts.PlantTypes)checked((short)reader.ReadInt32());
    }

    /// <summary>
    /// Writes the nested helper entry as field 1 (UserKey, int64) and field 2 (AvataId, int32),
    /// each skipped when zero.
    /// </summary>
    private static void Write(StartExploreRequest.ExploreHelpUser value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(StartExploreRequest.ExploreHelpUser))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(StartExploreRequest.ExploreHelpUser), value.GetType());
        }
        long userKey = value.UserKey;
        if (userKey != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(userKey, writer);
        }
        int avataId = value.AvataId;
        if (avataId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(avataId, writer);
        }
    }

    /// <summary>
    /// The reader shares the lazy creation and unknown-field skipping of the other message readers.
    /// An empty sub-item still yields an instance.
    /// </summary>
    private static StartExploreRequest.ExploreHelpUser Read(StartExploreRequest.ExploreHelpUser value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new StartExploreRequest.ExploreHelpUser();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.UserKey = reader.ReadInt64();
                    break;
                case 2:
                    value.AvataId = reader.ReadInt32();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (value == null)
        {
            value = new StartExploreRequest.ExploreHelpUser();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes field 1 with the int32 value on every call, including zero, following the same layout
    /// as the other enum writers.
    /// </summary>
    private static void Write(GlobalConsts.DeviceTypes value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)value, writer);
    }
}
