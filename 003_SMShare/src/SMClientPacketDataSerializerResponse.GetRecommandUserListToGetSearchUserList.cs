/*
 * Reads and writes several client-bound response messages in the protobuf wire format, with one
 * static Read or Write overload per message type. Each Read pulls field headers until the current
 * message ends, creates the result object the first time any field arrives, and appends repeated
 * sub-messages into the object's existing list. Each Write emits only non-default scalars and
 * walks each list, writing one length-delimited sub-message per element. Nested messages are
 * handled by passing the reader or writer to the matching overload of the same partial class
 * between StartSubItem and EndSubItem.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using ClientServerPacket = SM_Share.ClientServerPacket;

public sealed partial class SMClientPacketDataSerializerResponse : TypeModel
{
    /// <summary>
    /// Builds or fills a GetRecommandUserListResponse from the reader. If a caller passes an
    /// existing instance, fields found in the stream overwrite or extend it; if null is passed and
    /// the stream has no fields, a fresh default instance is still returned.
    /// </summary>
    private static ClientServerPacket.ToClient.GetRecommandUserListResponse Read(ClientServerPacket.ToClient.GetRecommandUserListResponse value, ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the input or at the boundary of the enclosing
        // sub-message, which is how the loop stops when it is called inside a nested item.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // The object is created lazily, inside whichever case sees the first field, so
                    // that a non-null value passed in is reused rather than replaced.
                    if (value == null)
                    {
                        value = new ClientServerPacket.ToClient.GetRecommandUserListResponse();
                        // Registers the new instance with the reader as soon as it exists, before
                        // any of its fields are filled.
                        ProtoReader.NoteObject(value, source);
                    }
                    // A later field-1 entry overwrites an earlier one, so the last value in the
                    // stream wins.
                    value.ResultNumber = source.ReadInt32();
                    continue;

                case 2:
                    if (value == null)
                    {
                        value = new ClientServerPacket.ToClient.GetRecommandUserListResponse();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        // The current list is kept in two variables: one becomes the target for
                        // appends, the other remembers the original reference so the code can tell
                        // afterwards whether a new list was made.
                        List<ClientServerPacket.ShareFormat.OpenUserPublicData> userList = value.UserList;
                        List<ClientServerPacket.ShareFormat.OpenUserPublicData> list2 = userList;
                        // New items are appended to an existing list rather than replacing it, so
                        // reading into a populated object merges with what it already holds.
                        if (userList == null)
                        {
                            userList = new List<ClientServerPacket.ShareFormat.OpenUserPublicData>();
                        }
                        // Remembers this field's number so the do/while below consumes only
                        // consecutive entries of the same repeated field.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            // StartSubItem limits the reader to this element's length-delimited
                            // bytes, so the nested Read stops at its end; EndSubItem then checks
                            // the boundary and restores the outer limit.
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            ClientServerPacket.ShareFormat.OpenUserPublicData item = Read((ClientServerPacket.ShareFormat.OpenUserPublicData)null, source);
                            ProtoReader.EndSubItem(token, source);
                            userList.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        // The property is assigned only when a new list was created. Example:
                        // UserList already holds 2 items and the stream has 3 entries, so the list
                        // grows to 5 in place and is not reassigned; if UserList was null, the new
                        // 3-item list is stored.
                        list2 = (list2 != userList) ? userList : null;
                        if (list2 != null)
                        {
                            value.UserList = list2;
                        }
                        continue;
                    }
            }
            // Reached only for field numbers with no case, after which SkipField discards the
            // unknown field's payload so reading can continue.
            if (value == null)
            {
                value = new ClientServerPacket.ToClient.GetRecommandUserListResponse();
                ProtoReader.NoteObject(value, source);
            }
            source.SkipField();
        }
        // An empty message, one with no field headers at all, still yields a default instance
        // instead of null.
        if (value == null)
        {
            value = new ClientServerPacket.ToClient.GetRecommandUserListResponse();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes a GetFriendRequstedListResponse using fields 1 to 4 for the integers and field 5 for
    /// the repeated user entries, the same numbering its Read below expects.
    /// </summary>
    private static void Write(ClientServerPacket.ToClient.GetFriendRequstedListResponse value, ProtoWriter dest)
    {
        // Only the exact declared type is accepted; an instance of a derived class raises an
        // exception here instead of being written with a base-type layout.
        if (value.GetType() != typeof(ClientServerPacket.ToClient.GetFriendRequstedListResponse))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerPacket.ToClient.GetFriendRequstedListResponse), value.GetType());
        }
        int resultNumber = value.ResultNumber;
        // Zero is never written, so a reader that sees no field 1 keeps the property at its
        // constructor default. Example: ResultNumber 3 produces header byte 0x08 (field 1 shifted
        // left three bits, varint wire type 0) followed by the single byte 0x03.
        if (resultNumber != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(resultNumber, dest);
        }
        int totalCount = value.TotalCount;
        if (totalCount != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(totalCount, dest);
        }
        int currentPage = value.CurrentPage;
        if (currentPage != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(currentPage, dest);
        }
        int countPerPage = value.CountPerPage;
        if (countPerPage != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(countPerPage, dest);
        }
        // A null list writes nothing, and so does an empty one; either way the reader leaves the
        // property as it was.
        List<ClientServerPacket.ShareFormat.OpenUserPublicData> userList = value.UserList;
        if (userList != null)
        {
            // Uses the List struct enumerator directly, avoiding the boxed enumerator that a
            // foreach over an interface would allocate.
            List<ClientServerPacket.ShareFormat.OpenUserPublicData>.Enumerator enumerator = userList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                ClientServerPacket.ShareFormat.OpenUserPublicData current = enumerator.Current;
                // Each element gets its own header; for field 5 with the length-delimited wire
                // type the header byte is 0x2A (5 shifted left three bits, plus 2).
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                // StartSubItem and EndSubItem bracket the nested Write so that the element's byte
                // length is written in front of its content, which the reader relies on to find
                // where the element ends.
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                Write(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
    }

    /// <summary>
    /// Reads a GetFriendRequstedListResponse; fields 1 to 4 overwrite integer properties, field 5
    /// appends user entries, and any other field number is skipped.
    /// </summary>
    private static ClientServerPacket.ToClient.GetFriendRequstedListResponse Read(ClientServerPacket.ToClient.GetFriendRequstedListResponse value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        value = new ClientServerPacket.ToClient.GetFriendRequstedListResponse();
                        ProtoReader.NoteObject(value, source);
                    }
                    value.ResultNumber = source.ReadInt32();
                    continue;

                case 2:
                    if (value == null)
                    {
                        value = new ClientServerPacket.ToClient.GetFriendRequstedListResponse();
                        ProtoReader.NoteObject(value, source);
                    }
                    // TotalCount, CurrentPage and CountPerPage are read as plain varints with no
                    // range check, so any int32 value including negatives is accepted as sent.
                    value.TotalCount = source.ReadInt32();
                    continue;

                case 3:
                    if (value == null)
                    {
                        value = new ClientServerPacket.ToClient.GetFriendRequstedListResponse();
                        ProtoReader.NoteObject(value, source);
                    }
                    value.CurrentPage = source.ReadInt32();
                    continue;

                case 4:
                    if (value == null)
                    {
                        value = new ClientServerPacket.ToClient.GetFriendRequstedListResponse();
                        ProtoReader.NoteObject(value, source);
                    }
                    value.CountPerPage = source.ReadInt32();
                    continue;

                case 5:
                    if (value == null)
                    {
                        value = new ClientServerPacket.ToClient.GetFriendRequstedListResponse();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        // Same merge rule as the other repeated fields: entries are appended to
                        // any list the object already holds.
                        List<ClientServerPacket.ShareFormat.OpenUserPublicData> userList = value.UserList;
                        List<ClientServerPacket.ShareFormat.OpenUserPublicData> list2 = userList;
                        if (userList == null)
                        {
                            userList = new List<ClientServerPacket.ShareFormat.OpenUserPublicData>();
                        }
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            ClientServerPacket.ShareFormat.OpenUserPublicData item = Read((ClientServerPacket.ShareFormat.OpenUserPublicData)null, source);
                            ProtoReader.EndSubItem(token, source);
                            userList.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        // Reassigns UserList only when it was null on entry and a new list had to
                        // be created.
                        list2 = (list2 != userList) ? userList : null;
                        if (list2 != null)
                        {
                            value.UserList = list2;
                        }
                        continue;
                    }
            }
            // Unknown field numbers create the object if needed and are discarded, so fields added
            // by a newer sender do not break this reader.
            if (value == null)
            {
                value = new ClientServerPacket.ToClient.GetFriendRequstedListResponse();
                ProtoReader.NoteObject(value, source);
            }
            source.SkipField();
        }
        // Guarantees a non-null result even when the message body had no fields.
        if (value == null)
        {
            value = new ClientServerPacket.ToClient.GetFriendRequstedListResponse();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes a GetRewardSystemAcquiredListResponse: ResultNumber as field 1 when non-zero, then
    /// each RecordInfo in RecordChunkTable as a length-delimited field 2 entry.
    /// </summary>
    private static void Write(ClientServerPacket.ToClient.GetRewardSystemAcquiredListResponse value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(ClientServerPacket.ToClient.GetRewardSystemAcquiredListResponse))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerPacket.ToClient.GetRewardSystemAcquiredListResponse), value.GetType());
        }
        int resultNumber = value.ResultNumber;
        if (resultNumber != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(resultNumber, dest);
        }
        // Elements are written in list order, and the reader appends them in stream order, so the
        // order of records survives a round trip.
        List<ClientServerPacket.ToClient.GetRewardSystemAcquiredListResponse.RecordInfo> recordChunkTable = value.RecordChunkTable;
        if (recordChunkTable != null)
        {
            List<ClientServerPacket.ToClient.GetRewardSystemAcquiredListResponse.RecordInfo>.Enumerator enumerator = recordChunkTable.GetEnumerator();
            while (enumerator.MoveNext())
            {
                ClientServerPacket.ToClient.GetRewardSystemAcquiredListResponse.RecordInfo current = enumerator.Current;
                // Every record repeats the field-2 header; the list is not sent as one combined
                // block.
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                // Resolves to the RecordInfo overload of Write, which encodes the record's own
                // fields inside the bracketed sub-item.
                Write(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
    }

    /// <summary>
    /// Reads a GetRewardSystemAcquiredListResponse, filling ResultNumber from field 1 and appending
    /// RecordInfo entries from field 2 to RecordChunkTable.
    /// </summary>
    private static ClientServerPacket.ToClient.GetRewardSystemAcquiredListResponse Read(ClientServerPacket.ToClient.GetRewardSystemAcquiredListResponse value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        value = new ClientServerPacket.ToClient.GetRewardSystemAcquiredListResponse();
                        ProtoReader.NoteObject(value, source);
                    }
                    value.ResultNumber = source.ReadInt32();
                    continue;

                case 2:
                    if (value == null)
                    {
                        value = new ClientServerPacket.ToClient.GetRewardSystemAcquiredListResponse();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        List<ClientServerPacket.ToClient.GetRewardSystemAcquiredListResponse.RecordInfo> recordChunkTable = value.RecordChunkTable;
                        List<ClientServerPacket.ToClient.GetRewardSystemAcquiredListResponse.RecordInfo> list2 = recordChunkTable;
                        if (recordChunkTable == null)
                        {
                            recordChunkTable = new List<ClientServerPacket.ToClient.GetRewardSystemAcquiredListResponse.RecordInfo>();
                        }
                        // Captures field 2 so that only an unbroken run of field-2 entries is
                        // consumed in one pass of the loop.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Passing null asks the RecordInfo overload to create a fresh record
                            // for every element instead of merging into an existing one.
                            ClientServerPacket.ToClient.GetRewardSystemAcquiredListResponse.RecordInfo item = Read((ClientServerPacket.ToClient.GetRewardSystemAcquiredListResponse.RecordInfo)null, source);
                            ProtoReader.EndSubItem(token, source);
                            recordChunkTable.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        // When RecordChunkTable was non-null on entry, the appended records are
                        // already in place and the property is left untouched.
                        list2 = (list2 != recordChunkTable) ? recordChunkTable : null;
                        if (list2 != null)
                        {
                            value.RecordChunkTable = list2;
                        }
                        continue;
                    }
            }
            if (value == null)
            {
                value = new ClientServerPacket.ToClient.GetRewardSystemAcquiredListResponse();
                ProtoReader.NoteObject(value, source);
            }
            // Skipping keeps the reader aligned on the next header regardless of the unknown
            // field's wire type.
            source.SkipField();
        }
        if (value == null)
        {
            value = new ClientServerPacket.ToClient.GetRewardSystemAcquiredListResponse();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes a GetRunningExploreResponse: integers and a boolean as varints, two durations as
    /// nested TimeSpan encodings, and two repeated sub-message lists as fields 8 and 9.
    /// </summary>
    private static void Write(ClientServerPacket.ToClient.GetRunningExploreResponse value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(ClientServerPacket.ToClient.GetRunningExploreResponse))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerPacket.ToClient.GetRunningExploreResponse), value.GetType());
        }
        int resultNumber = value.ResultNumber;
        if (resultNumber != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(resultNumber, dest);
        }
        bool isUnlimitedType = value.IsUnlimitedType;
        // The boolean is emitted only when true; false is the default the reader already has, so
        // it is left out.
        if (isUnlimitedType)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(isUnlimitedType, dest);
        }
        int exploreId = value.ExploreId;
        if (exploreId != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(exploreId, dest);
        }
        int rewardVersion = value.RewardVersion;
        if (rewardVersion != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(rewardVersion, dest);
        }
        TimeSpan leftCompleteInTime = value.LeftCompleteInTime;
        // A zero duration is omitted, so a missing field 5 reads back as TimeSpan.Zero on a
        // freshly created object.
        if (leftCompleteInTime != TimeSpan.Zero)
        {
            // BclHelpers encodes the TimeSpan as its own small sub-message, which is why the
            // header uses the length-delimited wire type rather than varint.
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            BclHelpers.WriteTimeSpan(leftCompleteInTime, dest);
        }
        int explredCount = value.ExplredCount;
        if (explredCount != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(explredCount, dest);
        }
        TimeSpan leftHelpNoneFriendInTime = value.LeftHelpNoneFriendInTime;
        if (leftHelpNoneFriendInTime != TimeSpan.Zero)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
            BclHelpers.WriteTimeSpan(leftHelpNoneFriendInTime, dest);
        }
        List<ClientServerPacket.ShareFormat.RunningExploreAvataSlotInfo> exploreAvataSlotList = value.ExploreAvataSlotList;
        // One token variable is shared by both list loops; each StartSubItem and EndSubItem pair
        // completes before the next begins, so reusing it does not mix up the nesting.
        SubItemToken token;
        if (exploreAvataSlotList != null)
        {
            List<ClientServerPacket.ShareFormat.RunningExploreAvataSlotInfo>.Enumerator enumerator = exploreAvataSlotList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                ClientServerPacket.ShareFormat.RunningExploreAvataSlotInfo current = enumerator.Current;
                ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                token = ProtoWriter.StartSubItem(current, dest);
                // Resolves to the RunningExploreAvataSlotInfo overload of Write for the slot's own
                // fields.
                Write(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // HelperFriendList follows all slot entries, so field 9 entries always come after every
        // field 8 entry in the output.
        List<ClientServerPacket.ShareFormat.ExploreHelpUserInfo> helperFriendList = value.HelperFriendList;
        if (helperFriendList != null)
        {
            List<ClientServerPacket.ShareFormat.ExploreHelpUserInfo>.Enumerator enumerator2 = helperFriendList.GetEnumerator();
            while (enumerator2.MoveNext())
            {
                ClientServerPacket.ShareFormat.ExploreHelpUserInfo current2 = enumerator2.Current;
                ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                token = ProtoWriter.StartSubItem(current2, dest);
                Write(current2, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
    }

    /// <summary>
    /// Reads a GetRunningExploreResponse, mapping fields 1 to 7 to scalar properties and appending
    /// fields 8 and 9 to their lists; fields may arrive in any order.
    /// </summary>
    private static ClientServerPacket.ToClient.GetRunningExploreResponse Read(ClientServerPacket.ToClient.GetRunningExploreResponse value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        value = new ClientServerPacket.ToClient.GetRunningExploreResponse();
                        ProtoReader.NoteObject(value, source);
                    }
                    value.ResultNumber = source.ReadInt32();
                    continue;

                case 2:
                    if (value == null)
                    {
                        value = new ClientServerPacket.ToClient.GetRunningExploreResponse();
                        ProtoReader.NoteObject(value, source);
                    }
                    // ReadBoolean takes the varint written by WriteBoolean; because the writer
                    // omits false, a false value normally arrives only as an absent field.
                    value.IsUnlimitedType = source.ReadBoolean();
                    continue;

                case 3:
                    if (value == null)
                    {
                        value = new ClientServerPacket.ToClient.GetRunningExploreResponse();
                        ProtoReader.NoteObject(value, source);
                    }
                    value.ExploreId = source.ReadInt32();
                    continue;

                case 4:
                    if (value == null)
                    {
                        value = new ClientServerPacket.ToClient.GetRunningExploreResponse();
                        ProtoReader.NoteObject(value, source);
                    }
                    value.RewardVersion = source.ReadInt32();
                    continue;

                case 5:
                    if (value == null)
                    {
                        value = new ClientServerPacket.ToClient.GetRunningExploreResponse();
                        ProtoReader.NoteObject(value, source);
                    }
                    // Decodes the nested TimeSpan sub-message written by BclHelpers.WriteTimeSpan
                    // on the writing side.
                    value.LeftCompleteInTime = BclHelpers.ReadTimeSpan(source);
                    continue;

                case 6:
                    if (value == null)
                    {
                        value = new ClientServerPacket.ToClient.GetRunningExploreResponse();
                        ProtoReader.NoteObject(value, source);
                    }
                    // The property name is used as declared; it holds whatever int32 arrives in
                    // field 6.
                    value.ExplredCount = source.ReadInt32();
                    continue;

                case 7:
                    if (value == null)
                    {
                        value = new ClientServerPacket.ToClient.GetRunningExploreResponse();
                        ProtoReader.NoteObject(value, source);
                    }
                    value.LeftHelpNoneFriendInTime = BclHelpers.ReadTimeSpan(source);
                    continue;

                case 8:
                    if (value == null)
                    {
                        value = new ClientServerPacket.ToClient.GetRunningExploreResponse();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        // Slot entries merge into any existing ExploreAvataSlotList in the same
                        // way as the other repeated fields.
                        List<ClientServerPacket.ShareFormat.RunningExploreAvataSlotInfo> exploreAvataSlotList = value.ExploreAvataSlotList;
                        List<ClientServerPacket.ShareFormat.RunningExploreAvataSlotInfo> list2 = exploreAvataSlotList;
                        if (exploreAvataSlotList == null)
                        {
                            exploreAvataSlotList = new List<ClientServerPacket.ShareFormat.RunningExploreAvataSlotInfo>();
                        }
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            ClientServerPacket.ShareFormat.RunningExploreAvataSlotInfo item = Read((ClientServerPacket.ShareFormat.RunningExploreAvataSlotInfo)null, source);
                            ProtoReader.EndSubItem(token, source);
                            exploreAvataSlotList.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        // Writes back the list only if a new one was allocated because the
                        // property was null.
                        list2 = (list2 != exploreAvataSlotList) ? exploreAvataSlotList : null;
                        if (list2 != null)
                        {
                            value.ExploreAvataSlotList = list2;
                        }
                        continue;
                    }

                case 9:
                    if (value == null)
                    {
                        value = new ClientServerPacket.ToClient.GetRunningExploreResponse();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        // The helper list uses its own local list3, separate from the slot list,
                        // so the two repeated fields never append into each other.
                        List<ClientServerPacket.ShareFormat.ExploreHelpUserInfo> helperFriendList = value.HelperFriendList;
                        List<ClientServerPacket.ShareFormat.ExploreHelpUserInfo> list3 = helperFriendList;
                        if (helperFriendList == null)
                        {
                            helperFriendList = new List<ClientServerPacket.ShareFormat.ExploreHelpUserInfo>();
                        }
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            ClientServerPacket.ShareFormat.ExploreHelpUserInfo item = Read((ClientServerPacket.ShareFormat.ExploreHelpUserInfo)null, source);
                            ProtoReader.EndSubItem(token, source);
                            helperFriendList.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        // Same rule as for the slot list: an existing HelperFriendList is extended
                        // in place, a null one is replaced by the new list.
                        list3 = (list3 != helperFriendList) ? helperFriendList : null;
                        if (list3 != null)
                        {
                            value.HelperFriendList = list3;
                        }
                        continue;
                    }
            }
            // Unrecognised field numbers fall through the switch to here and are skipped after the
            // object has been ensured.
            if (value == null)
            {
                value = new ClientServerPacket.ToClient.GetRunningExploreResponse();
                ProtoReader.NoteObject(value, source);
            }
            source.SkipField();
        }
        // An input with no recognised or unrecognised fields still returns a new default
        // GetRunningExploreResponse.
        if (value == null)
        {
            value = new ClientServerPacket.ToClient.GetRunningExploreResponse();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes a GetSearchUserListResponse with the same field layout as
    /// GetFriendRequstedListResponse: four integers as fields 1 to 4 and user entries as field 5.
    /// </summary>
    private static void Write(ClientServerPacket.ToClient.GetSearchUserListResponse value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(ClientServerPacket.ToClient.GetSearchUserListResponse))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerPacket.ToClient.GetSearchUserListResponse), value.GetType());
        }
        int resultNumber = value.ResultNumber;
        if (resultNumber != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(resultNumber, dest);
        }
        // Paging values of zero are omitted, so a page number of 0 and an absent page number read
        // back identically.
        int totalCount = value.TotalCount;
        if (totalCount != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(totalCount, dest);
        }
        int currentPage = value.CurrentPage;
        if (currentPage != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(currentPage, dest);
        }
        int countPerPage = value.CountPerPage;
        if (countPerPage != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(countPerPage, dest);
        }
        // Users are written in list order as separate field-5 sub-messages; a null or empty list
        // produces no field 5 at all.
        List<ClientServerPacket.ShareFormat.OpenUserPublicData> userList = value.UserList;
        if (userList != null)
        {
            List<ClientServerPacket.ShareFormat.OpenUserPublicData>.Enumerator enumerator = userList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                ClientServerPacket.ShareFormat.OpenUserPublicData current = enumerator.Current;
                // Repeats the 0x2A header before every user entry, matching the per-element loop
                // that TryReadFieldHeader drives on the reading side.
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                Write(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
    }
}
