public sealed partial class SMClientPacketDataSerializerRequest : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Reads one StartExploreRequest from the reader's current message or sub-item. If a non-null
    /// value is passed, fields are merged into it; otherwise a new instance is created. Fields are
    /// matched by number rather than by position, so they may arrive in any order. When a scalar
    /// field appears more than once, the last value read is the one kept.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToServer.StartExploreRequest Read(SM_Share.ClientServerPacket.ToServer.StartExploreRequest value, ProtoBuf.ProtoReader source) {
        int field;
        // ReadFieldHeader returns 0 once the current message or sub-item has no bytes left, which
        // ends the loop. A positive result is a field number whose payload must be consumed by
        // exactly one read or skip before the next header is read; otherwise that header would be
        // taken from the middle of the payload.
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    // The target is created only when the first field arrives. NoteObject
                    // registers the new instance with the reader before any field is stored on it.
                    // The same guard is repeated in every case because any field may come first.
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.StartExploreRequest _tmp = new SM_Share.ClientServerPacket.ToServer.StartExploreRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    {
                        // UserKey is read as a 64-bit varint; the other numeric fields in this
                        // message are read as 32-bit values.
                        long val = source.ReadInt64();
                        value.UserKey = val;
                        break;
                    }
                case 2:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.StartExploreRequest _tmp = new SM_Share.ClientServerPacket.ToServer.StartExploreRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }
                    {
                        string val = source.ReadString();
                        // A null result leaves any existing UserUUID in place instead of clearing
                        // it, while an empty string is stored as it is.
                        if ((object)val != null) value.UserUUID = val;
                    }
                    break;
                case 3:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.StartExploreRequest _tmp = new SM_Share.ClientServerPacket.ToServer.StartExploreRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    {
                        int val = source.ReadInt32();
                        value.ServerKey = val;
                        break;
                    }
                case 4:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.StartExploreRequest _tmp = new SM_Share.ClientServerPacket.ToServer.StartExploreRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    {
                        int val = source.ReadInt32();
                        value.ExploreId = val;
                        break;
                    }
                case 5:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.StartExploreRequest _tmp = new SM_Share.ClientServerPacket.ToServer.StartExploreRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    {
                        int val = source.ReadInt32();
                        // UseMoney, UseStar, UseInventoryItemId, UseInventoryItemCount, EventKey,
                        // RewardVersion and CurrentUseInventoryItemCount all follow this pattern:
                        // an int32 varint that overwrites whatever the target held before.
                        value.UseMoney = val;
                        break;
                    }
                case 6:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.StartExploreRequest _tmp = new SM_Share.ClientServerPacket.ToServer.StartExploreRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    {
                        int val = source.ReadInt32();
                        value.UseStar = val;
                        break;
                    }
                case 7:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.StartExploreRequest _tmp = new SM_Share.ClientServerPacket.ToServer.StartExploreRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    {
                        int val = source.ReadInt32();
                        value.UseInventoryItemId = val;
                        break;
                    }
                case 8:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.StartExploreRequest _tmp = new SM_Share.ClientServerPacket.ToServer.StartExploreRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    {
                        int val = source.ReadInt32();
                        value.UseInventoryItemCount = val;
                        break;
                    }
                case 9:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.StartExploreRequest _tmp = new SM_Share.ClientServerPacket.ToServer.StartExploreRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    {
                        int val = source.ReadInt32();
                        value.EventKey = val;
                        break;
                    }
                case 10: {
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.StartExploreRequest _tmp = new SM_Share.ClientServerPacket.ToServer.StartExploreRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }
                    // An existing HelpFriendList is reused when present, so decoding into an
                    // already filled request appends the new entries after the old ones instead of
                    // replacing them.
                    System.Collections.Generic.List<SM_Share.ClientServerPacket.ToServer.StartExploreRequest.ExploreHelpUser> tmpList = value.HelpFriendList;
                    System.Collections.Generic.List<SM_Share.ClientServerPacket.ToServer.StartExploreRequest.ExploreHelpUser> oldList = tmpList;
                    if ((object)tmpList == null) { tmpList = new System.Collections.Generic.List<SM_Share.ClientServerPacket.ToServer.StartExploreRequest.ExploreHelpUser>(); }
                    // The field number is kept so the loop below can recognise further entries of
                    // this same repeated field that follow directly.
                    int num = source.FieldNumber;
// Each entry is a length-delimited sub-item: StartSubItem limits the reader to that entry, Read
// with a null target builds a fresh ExploreHelpUser from it, and EndSubItem returns to the outer
// message. TryReadFieldHeader consumes the next header only when it is field 10 again, leaving any
// other field for the outer loop. Entries of field 10 separated by other fields come through case
// 10 again and are appended to the same list.
do {                         System.Collections.Generic.List<SM_Share.ClientServerPacket.ToServer.StartExploreRequest.ExploreHelpUser> local = tmpList; ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source); SM_Share.ClientServerPacket.ToServer.StartExploreRequest.ExploreHelpUser _tmp = Read((SM_Share.ClientServerPacket.ToServer.StartExploreRequest.ExploreHelpUser)null, source); ProtoBuf.ProtoReader.EndSubItem(token, source); local.Add(_tmp); } while (source.TryReadFieldHeader(num));

                    // oldList ends up non-null only when a new list had to be created here. If
                    // HelpFriendList was already set, tmpList is that same object and nothing is
                    // reassigned. If it was null, for example on a fresh request receiving two
                    // entries, oldList becomes the new two-element list.
                    oldList = (object)oldList == (object)tmpList ? null : tmpList;

                    // Only a newly created list is assigned, so the property is not set again when
                    // entries were just added to the list it already holds.
                    if ((object)oldList != null) value.HelpFriendList = oldList;
                    break;
                }
                case 11: {
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.StartExploreRequest _tmp = new SM_Share.ClientServerPacket.ToServer.StartExploreRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }
                    // ExploreAvataIdList follows the same reuse-and-append rule as HelpFriendList,
                    // here for a list of ints.
                    System.Collections.Generic.List<int> tmpList = value.ExploreAvataIdList;
                    System.Collections.Generic.List<int> oldList = tmpList;
                    if ((object)tmpList == null) { tmpList = new System.Collections.Generic.List<int>(); }
                    // Repeated ints can arrive either one per field header, each as a varint, or
                    // packed into a single length-delimited block. The wire type of the header
                    // just read tells which form this occurrence uses, so both forms are accepted.
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int num = source.FieldNumber;
// In the unpacked form every value has its own header, and TryReadFieldHeader keeps consuming
// headers for field 11 until a different field or the end appears. For example, three field-11
// headers carrying 4, 7 and 9 append those three values in that order.
do { tmpList.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(num));

                    } else {
                        ProtoBuf.SubItemToken sub_token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // In the packed form, HasSubValue reports whether bytes remain inside the
                        // block, so varints are read until the block's length is used up. An empty
                        // block adds no values but still leaves the list created.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) { tmpList.Add(source.ReadInt32()); }

                        // EndSubItem moves the reader out of the packed block so it resumes at the
                        // next header of the outer message.
                        ProtoBuf.ProtoReader.EndSubItem(sub_token, source);
                    }

                    oldList = (object)oldList == (object)tmpList ? null : tmpList;

                    // As with HelpFriendList, a list is written back only when it was created
                    // here.
                    if ((object)oldList != null) value.ExploreAvataIdList = oldList;
                    break;
                }
                case 12:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.StartExploreRequest _tmp = new SM_Share.ClientServerPacket.ToServer.StartExploreRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    {
                        int val = source.ReadInt32();
                        value.RewardVersion = val;
                        break;
                    }
                case 13:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.StartExploreRequest _tmp = new SM_Share.ClientServerPacket.ToServer.StartExploreRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    {
                        // The TimeSpan is decoded by the library's BCL helper rather than as a
                        // plain integer, so the sender must have encoded it with the matching
                        // helper for the value to come back unchanged.
                        System.TimeSpan val = ProtoBuf.BclHelpers.ReadTimeSpan(source);
                        value.ExploreIntervalTime = val;
                        break;
                    }
                case 14:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.StartExploreRequest _tmp = new SM_Share.ClientServerPacket.ToServer.StartExploreRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    {
                        bool val = source.ReadBoolean();
                        value.IsUnlimitedType = val;
                        break;
                    }
                case 15: {
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.StartExploreRequest _tmp = new SM_Share.ClientServerPacket.ToServer.StartExploreRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    // HelpNonFriend is a single nested message, not a list. Its current value is
                    // passed to Read, so a second occurrence of field 15 merges into the existing
                    // object instead of starting a new one.
                    SM_Share.ClientServerPacket.ToServer.StartExploreRequest.ExploreHelpUser newVal; {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        newVal = Read(value.HelpNonFriend, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    // The result is assigned only when it is non-null, so an existing
                    // HelpNonFriend is never cleared here.
                    if ((object)newVal != null) value.HelpNonFriend = newVal;
                    break;
                }
                case 16:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.StartExploreRequest _tmp = new SM_Share.ClientServerPacket.ToServer.StartExploreRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    {
                        int val = source.ReadInt32();
                        value.CurrentUseInventoryItemCount = val;
                        break;
                    }
                default:
                    // An unknown field still makes sure a request exists, so a message made only
                    // of unrecognised fields decodes to an empty request with those fields
                    // dropped.
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.StartExploreRequest _tmp = new SM_Share.ClientServerPacket.ToServer.StartExploreRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    // SkipField discards the payload of any field number without a case here, so
                    // messages carrying numbers beyond 16 still decode.
                    source.SkipField();
                    break;
            }
        }

        // A message with no fields never enters the loop; this final guard then returns a
        // default-valued request, so Read never returns null.
        if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.StartExploreRequest _tmp = new SM_Share.ClientServerPacket.ToServer.StartExploreRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }return value;
    }
    /// <summary>
    /// Writes an UnlockFlowerRequest as fields 1 to 8 in ascending order, using the same numbers
    /// the UnlockFlowerRequest Read overload below expects. value must not be null, because GetType
    /// is called on it first.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest value, ProtoBuf.ProtoWriter dest) {
        // Only the exact UnlockFlowerRequest type is accepted, so an instance of a derived class
        // is rejected through ThrowUnexpectedSubtype rather than being written as its base type.
        if ((object)((object)value).GetType() != typeof(SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest), ((object)value).GetType());
        {
            long val = value.UserKey;
            // A field holding its default value is not written at all: a UserKey of 0 produces no
            // bytes. On reading, the absent field leaves the property as the target already has
            // it, which is 0 for a freshly created request.
            if(val != default(long)) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt64(val, dest); }
        }

        {
            string val = value.UserUUID;
            // Strings are skipped only when null; an empty string is still written as a
            // zero-length field and reads back as an empty string.
            if ((object)val != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);ProtoBuf.ProtoWriter.WriteString(val, dest); }
        }

        {
            int val = value.ServerKey;
            if(val != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt32(val, dest); }
        }

        {
            short val = value.FlowerpotSlotId;
            // FlowerpotSlotId is a short written as a varint, and the Read overload uses ReadInt16
            // so it comes back as the same short.
            if(val != default(short)) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt16(val, dest); }
        }

        {
            int val = value.UseMoney;
            if(val != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt32(val, dest); }
        }

        {
            int val = value.UseStar;
            if(val != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt32(val, dest); }
        }

        {
            // CurrentMoney and CurrentStar follow the same skip-when-zero rule as the other int
            // fields.
            int val = value.CurrentMoney;
            if(val != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt32(val, dest); }
        }

        {
            int val = value.CurrentStar;
            if(val != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt32(val, dest); }
        }


    }
    /// <summary>
    /// Reads an UnlockFlowerRequest using the same lazy-creation, merge and skip rules as the
    /// StartExploreRequest overload above. It has only scalar and string fields, so no nested reads
    /// take place.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest Read(SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest value, ProtoBuf.ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest _tmp = new SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    {
                        long val = source.ReadInt64();
                        value.UserKey = val;
                        break;
                    }
                case 2:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest _tmp = new SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }
                    {
                        string val = source.ReadString();
                        if ((object)val != null) value.UserUUID = val;
                    }
                    break;
                case 3:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest _tmp = new SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    {
                        int val = source.ReadInt32();
                        value.ServerKey = val;
                        break;
                    }
                case 4:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest _tmp = new SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    {
                        // Field 4 is read as a short to match both the property type and the Write
                        // overload's WriteInt16.
                        short val = source.ReadInt16();
                        value.FlowerpotSlotId = val;
                        break;
                    }
                case 5:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest _tmp = new SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    {
                        int val = source.ReadInt32();
                        value.UseMoney = val;
                        break;
                    }
                case 6:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest _tmp = new SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    {
                        int val = source.ReadInt32();
                        value.UseStar = val;
                        break;
                    }
                case 7:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest _tmp = new SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    {
                        int val = source.ReadInt32();
                        value.CurrentMoney = val;
                        break;
                    }
                case 8:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest _tmp = new SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    {
                        int val = source.ReadInt32();
                        value.CurrentStar = val;
                        break;
                    }
                default:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest _tmp = new SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    // Field numbers outside 1 to 8 are skipped rather than rejected.
                    source.SkipField();
                    break;
            }
        }

        // When the message held no fields, this returns a default-valued request rather than null.
        if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest _tmp = new SM_Share.ClientServerPacket.ToServer.UnlockFlowerRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }return value;
    }
    /// <summary>
    /// Writes an UpdateAdidRequest as fields 1 to 5, with the same exact-type check and
    /// default-skipping as the other Write overloads. DeviceType goes out as its underlying int and
    /// Adid as a string.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToServer.UpdateAdidRequest value, ProtoBuf.ProtoWriter dest) {
        if ((object)((object)value).GetType() != typeof(SM_Share.ClientServerPacket.ToServer.UpdateAdidRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.UpdateAdidRequest), ((object)value).GetType());
        {
            long val = value.UserKey;
            if(val != default(long)) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt64(val, dest); }
        }

        {
            string val = value.UserUUID;
            if ((object)val != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);ProtoBuf.ProtoWriter.WriteString(val, dest); }
        }

        {
            int val = value.ServerKey;
            if(val != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt32(val, dest); }
        }

        {
            GlobalConsts.DeviceTypes val = value.DeviceType;
            // The enum is cast to int and written as a varint. Its default, the value 0, is
            // omitted like any zero int.
            if(val != default(GlobalConsts.DeviceTypes)) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); }
        }

        {
            string val = value.Adid;
            // A null Adid writes nothing, while an empty Adid is still sent.
            if ((object)val != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);ProtoBuf.ProtoWriter.WriteString(val, dest); }
        }

    }
    /// <summary>
    /// Reads an UpdateAdidRequest from the current message or sub-item, merging into value when one
    /// is given. It uses the same field numbers as the Write overload above.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToServer.UpdateAdidRequest Read(SM_Share.ClientServerPacket.ToServer.UpdateAdidRequest value, ProtoBuf.ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.UpdateAdidRequest _tmp = new SM_Share.ClientServerPacket.ToServer.UpdateAdidRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    {
                        long val = source.ReadInt64();
                        value.UserKey = val;
                        break;
                    }
                case 2:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.UpdateAdidRequest _tmp = new SM_Share.ClientServerPacket.ToServer.UpdateAdidRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }
                    {
                        string val = source.ReadString();
                        if ((object)val != null) value.UserUUID = val;
                    }
                    break;
                case 3:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.UpdateAdidRequest _tmp = new SM_Share.ClientServerPacket.ToServer.UpdateAdidRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    {
                        int val = source.ReadInt32();
                        value.ServerKey = val;
                        break;
                    }
                case 4:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.UpdateAdidRequest _tmp = new SM_Share.ClientServerPacket.ToServer.UpdateAdidRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    {
                        // The int is cast straight to the enum. C# performs no range check on such
                        // a cast, so a number with no named DeviceTypes member is stored as it is.
                        GlobalConsts.DeviceTypes val = (GlobalConsts.DeviceTypes) source.ReadInt32();
                        value.DeviceType = val;
                        break;
                    }
                case 5:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.UpdateAdidRequest _tmp = new SM_Share.ClientServerPacket.ToServer.UpdateAdidRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }
                    {
                        string val = source.ReadString();
                        // As with UserUUID, a null result keeps the previous Adid.
                        if ((object)val != null) value.Adid = val;
                    }
                    break;
                default:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.UpdateAdidRequest _tmp = new SM_Share.ClientServerPacket.ToServer.UpdateAdidRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    source.SkipField();
                    break;
            }
        }

        if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.UpdateAdidRequest _tmp = new SM_Share.ClientServerPacket.ToServer.UpdateAdidRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }return value;
    }
    /// <summary>
    /// Writes an UpdateLimitSystemDataRequest as fields 1 to 5; the Read overload below maps the
    /// same numbers back.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToServer.UpdateLimitSystemDataRequest value, ProtoBuf.ProtoWriter dest) {
        if ((object)((object)value).GetType() != typeof(SM_Share.ClientServerPacket.ToServer.UpdateLimitSystemDataRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.UpdateLimitSystemDataRequest), ((object)value).GetType());
        {
            long val = value.UserKey;
            if(val != default(long)) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt64(val, dest); }
        }

        {
            string val = value.UserUUID;
            if ((object)val != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);ProtoBuf.ProtoWriter.WriteString(val, dest); }
        }

        {
            int val = value.ServerKey;
            if(val != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt32(val, dest); }
        }

        {
            GlobalConsts.LimitSystemTypes val = value.LimitSystemType;
            // LimitSystemType is sent as its int value, and its zero value is not written. A
            // reader therefore sees zero only through the target's default.
            if(val != default(GlobalConsts.LimitSystemTypes)) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); }
        }

        {
            int val = value.MaxCount;
            // A MaxCount of 0 is omitted. A negative MaxCount is written as an int32 varint, which
            // protobuf encoding sign-extends to ten bytes.
            if(val != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt32(val, dest); }
        }


    }
    /// <summary>
    /// Reads an UpdateLimitSystemDataRequest with the same field loop, lazy creation and merge
    /// rules as the other Read overloads in this class.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToServer.UpdateLimitSystemDataRequest Read(SM_Share.ClientServerPacket.ToServer.UpdateLimitSystemDataRequest value, ProtoBuf.ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.UpdateLimitSystemDataRequest _tmp = new SM_Share.ClientServerPacket.ToServer.UpdateLimitSystemDataRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    {
                        long val = source.ReadInt64();
                        value.UserKey = val;
                        break;
                    }
                case 2:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.UpdateLimitSystemDataRequest _tmp = new SM_Share.ClientServerPacket.ToServer.UpdateLimitSystemDataRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }
                    {
                        string val = source.ReadString();
                        if ((object)val != null) value.UserUUID = val;
                    }
                    break;
                case 3:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.UpdateLimitSystemDataRequest _tmp = new SM_Share.ClientServerPacket.ToServer.UpdateLimitSystemDataRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    {
                        int val = source.ReadInt32();
                        value.ServerKey = val;
                        break;
                    }
                case 4:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.UpdateLimitSystemDataRequest _tmp = new SM_Share.ClientServerPacket.ToServer.UpdateLimitSystemDataRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    {
                        // As with DeviceTypes, any int is accepted as a LimitSystemTypes value
                        // without checking that it names a member.
                        GlobalConsts.LimitSystemTypes val = (GlobalConsts.LimitSystemTypes) source.ReadInt32();
                        value.LimitSystemType = val;
                        break;
                    }
                case 5:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.UpdateLimitSystemDataRequest _tmp = new SM_Share.ClientServerPacket.ToServer.UpdateLimitSystemDataRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    {
                        int val = source.ReadInt32();
                        value.MaxCount = val;
                        break;
                    }
                default:
                    if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.UpdateLimitSystemDataRequest _tmp = new SM_Share.ClientServerPacket.ToServer.UpdateLimitSystemDataRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }

                    // Unknown field numbers are skipped so the rest of the message still decodes.
                    source.SkipField();
                    break;
            }
        }

        // An empty message yields a default-valued request here instead of null.
        if ((object)value == null) { SM_Share.ClientServerPacket.ToServer.UpdateLimitSystemDataRequest _tmp = new SM_Share.ClientServerPacket.ToServer.UpdateLimitSystemDataRequest(); ProtoBuf.ProtoReader.NoteObject(_tmp, source); value = _tmp; }return value;
    }
    /// <summary>
    /// Writes an UpdateDeviceInfoRequest as fields 1 to 9 in ascending order, with the same
    /// exact-type check and default-skipping as the other Write overloads. Fields 1 to 4 share
    /// their numbers and types with UpdateAdidRequest, while field 5 here carries PushToken.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToServer.UpdateDeviceInfoRequest value, ProtoBuf.ProtoWriter dest) {
        if ((object)((object)value).GetType() != typeof(SM_Share.ClientServerPacket.ToServer.UpdateDeviceInfoRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.UpdateDeviceInfoRequest), ((object)value).GetType());
        {
            long val = value.UserKey;
            if(val != default(long)) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt64(val, dest); }
        }

        {
            string val = value.UserUUID;
            if ((object)val != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);ProtoBuf.ProtoWriter.WriteString(val, dest); }
        }

        {
            int val = value.ServerKey;
            if(val != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt32(val, dest); }
        }

        {
            GlobalConsts.DeviceTypes val = value.DeviceType;
            // DeviceType uses the same int encoding as in UpdateAdidRequest, so both messages
            // carry the same numbers for it.
            if(val != default(GlobalConsts.DeviceTypes)) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt32((int)val, dest); }
        }

        {
            string val = value.PushToken;
            if ((object)val != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);ProtoBuf.ProtoWriter.WriteString(val, dest); }
        }

        {
            bool val = value.IsIgnorePush;
            // IsIgnorePush is written only when true; false produces no field at all.
            if(val != default(bool)) { ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteBoolean(val, dest); }
        }

        {
            string val = value.ContentsVersion;
            // ContentsVersion is sent as a string and, like the other strings, is skipped only
            // when null.
            if ((object)val != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);ProtoBuf.ProtoWriter.WriteString(val, dest); }
        }

        {
            int val = value.BuildNumber;
            if(val != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt32(val, dest); }
        }

        {
            int val = value.LanguageCode;
            // LanguageCode is a plain int, and 0 is not written.
            if(val != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);ProtoBuf.ProtoWriter.WriteInt32(val, dest); }
        }


    }
}
