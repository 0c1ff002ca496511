/*
 * Holds the protobuf-net read and write routines for several response packets of the shared
 * client-server protocol: meteor-seed reset, treasure-hunt reset, inventory sale, presents to one
 * or all friends, exploration start and flower unlock. Each Write overload checks that the object
 * is exactly the expected type, then emits its non-default members in ascending field-number
 * order. Each Read overload loops over incoming field headers and creates the target object on the
 * first field if none was passed in. It registers that object with the reader through NoteObject
 * and skips any field number it does not know. Nested members go out as length-prefixed sub-items,
 * using the Write/Read overloads for their types; lists go out as repeated entries. The only state
 * involved is the ProtoWriter or ProtoReader passed into each call.
 */
using ProtoBuf.Meta;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using ProtoBuf;

    public sealed partial class SMClientPacketDataSerializerResponse : TypeModel
    {
        /// <summary>
        /// Decodes a ResetMeteorSeedResponse from the reader's current message. obj may be null, or
        /// an existing instance to merge into; fields found in the stream overwrite that instance's
        /// members. The method returns the populated object, which is a new instance whenever obj
        /// was null. Fields: 1 ResultNumber, 2 MeteorId, 3 ResetLeftTime, 4 SeedList, 5 UseStar.
        /// </summary>
        private static SM_Share.ClientServerPacket.ToClient.ResetMeteorSeedResponse Read(SM_Share.ClientServerPacket.ToClient.ResetMeteorSeedResponse obj, ProtoReader reader)
        {
            int num;
            // ReadFieldHeader yields 0 once the current message or sub-item is exhausted, which
            // ends the loop. If a field number appears twice, the second value simply replaces the
            // first.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // Each case creates the object lazily, so a target exists whichever field
                        // happens to arrive first. NoteObject registers it with the reader right
                        // after construction, before any member is assigned.
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.ResetMeteorSeedResponse response = new SM_Share.ClientServerPacket.ToClient.ResetMeteorSeedResponse();
                            ProtoReader.NoteObject(response, reader);
                            obj = response;
                        }
                        obj.ResultNumber = reader.ReadInt32();
                        break;

                    case 2:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.ResetMeteorSeedResponse response2 = new SM_Share.ClientServerPacket.ToClient.ResetMeteorSeedResponse();
                            ProtoReader.NoteObject(response2, reader);
                            obj = response2;
                        }
                        obj.MeteorId = reader.ReadInt32();
                        break;

                    case 3:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.ResetMeteorSeedResponse response3 = new SM_Share.ClientServerPacket.ToClient.ResetMeteorSeedResponse();
                            ProtoReader.NoteObject(response3, reader);
                            obj = response3;
                        }
                        // The TimeSpan uses protobuf-net's BCL encoding, which
                        // BclHelpers.ReadTimeSpan reads back from a length-delimited sub-message.
                        obj.ResetLeftTime = BclHelpers.ReadTimeSpan(reader);
                        break;

                    case 4:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.ResetMeteorSeedResponse response4 = new SM_Share.ClientServerPacket.ToClient.ResetMeteorSeedResponse();
                            ProtoReader.NoteObject(response4, reader);
                            obj = response4;
                        }
                        // The original list reference is kept in list2 so the code can tell later
                        // whether a new list had to be created.
                        List<int> seedList = obj.SeedList;
                        List<int> list2 = seedList;
                        if (seedList == null)
                        {
                            seedList = new List<int>();
                        }
                        // The wire type reveals how the repeated ints were sent. If it is not
                        // length-delimited, each element carries its own header.
                        // TryReadFieldHeader consumes the next header only when it has the same
                        // field number. For example, three consecutive field-4 entries 7, 8, 9 are
                        // all added during this single pass through the case.
                        if (reader.WireType != WireType.String)
                        {
                            int field = reader.FieldNumber;
                            do
                            {
                                seedList.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(field));
                        }
                        else
                        {
                            // Packed form: one length-delimited block of varints. StartSubItem
                            // limits reading to that block, and HasSubValue stays true until the
                            // block is used up.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                seedList.Add(reader.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, reader);
                        }
                        // If the object already had a list, the elements were appended to it in
                        // place and nothing is reassigned. Only a freshly created list is stored
                        // back on the object. Merging into a pre-filled SeedList therefore extends
                        // it rather than replacing it.
                        list2 = list2 == seedList ? null : seedList;
                        if (list2 != null)
                        {
                            obj.SeedList = list2;
                        }
                        break;
                    }
                    case 5:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.ResetMeteorSeedResponse response5 = new SM_Share.ClientServerPacket.ToClient.ResetMeteorSeedResponse();
                            ProtoReader.NoteObject(response5, reader);
                            obj = response5;
                        }
                        obj.UseStar = reader.ReadInt32();
                        break;

                    // Unknown field numbers are skipped, not rejected, so a message carrying extra
                    // fields still decodes. The object is still created first, so a message made
                    // up only of unknown fields returns an instance, not null.
                    default:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.ResetMeteorSeedResponse response6 = new SM_Share.ClientServerPacket.ToClient.ResetMeteorSeedResponse();
                            ProtoReader.NoteObject(response6, reader);
                            obj = response6;
                        }
                        reader.SkipField();
                        break;
                }
            }
            // An empty message never enters the loop. Creating the object here means the caller
            // always receives a non-null response, with every member left at its default.
            if (obj == null)
            {
                SM_Share.ClientServerPacket.ToClient.ResetMeteorSeedResponse response7 = new SM_Share.ClientServerPacket.ToClient.ResetMeteorSeedResponse();
                ProtoReader.NoteObject(response7, reader);
                obj = response7;
            }
            return obj;
        }

        /// <summary>
        /// Encodes a ResetTreasureHuntResponse, whose only member on the wire is ResultNumber as
        /// field 1. The exact-type check makes a derived instance fail through
        /// ThrowUnexpectedSubtype instead of being written as the base type.
        /// </summary>
        private static void Write(SM_Share.ClientServerPacket.ToClient.ResetTreasureHuntResponse obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.ResetTreasureHuntResponse))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.ResetTreasureHuntResponse), obj.GetType());
            }
            int resultNumber = obj.ResultNumber;
            // A value of 0 is left out of the stream entirely. The reader then leaves the member
            // at its default, so 0 round-trips as absent. A non-zero value such as 3 is written as
            // header (1, Variant) followed by the varint 3.
            if (resultNumber != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(resultNumber, writer);
            }
        }

        /// <summary>
        /// Decodes a ResetTreasureHuntResponse. Only field 1 is recognised; anything else is
        /// skipped. An empty stream still yields a new instance whose ResultNumber is 0.
        /// </summary>
        private static SM_Share.ClientServerPacket.ToClient.ResetTreasureHuntResponse Read(SM_Share.ClientServerPacket.ToClient.ResetTreasureHuntResponse obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.ResetTreasureHuntResponse response = new SM_Share.ClientServerPacket.ToClient.ResetTreasureHuntResponse();
                            ProtoReader.NoteObject(response, reader);
                            obj = response;
                        }
                        obj.ResultNumber = reader.ReadInt32();
                        break;

                    default:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.ResetTreasureHuntResponse response2 = new SM_Share.ClientServerPacket.ToClient.ResetTreasureHuntResponse();
                            ProtoReader.NoteObject(response2, reader);
                            obj = response2;
                        }
                        reader.SkipField();
                        break;
                }
            }
            // This fallback covers an empty message when no object was passed in.
            if (obj == null)
            {
                SM_Share.ClientServerPacket.ToClient.ResetTreasureHuntResponse response3 = new SM_Share.ClientServerPacket.ToClient.ResetTreasureHuntResponse();
                ProtoReader.NoteObject(response3, reader);
                obj = response3;
            }
            return obj;
        }

        /// <summary>
        /// Encodes a SellInventoryItemResponse as int varints: 1 ResultNumber, 2
        /// SellInventoryItemId, 3 SellInventoryItemCount, 4 AcquireMoney. Each is written only when
        /// non-zero. A sale result with id 12, count 0 and money 50 therefore emits fields 1 (if
        /// non-zero), 2 and 4, but not 3.
        /// </summary>
        private static void Write(SM_Share.ClientServerPacket.ToClient.SellInventoryItemResponse obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.SellInventoryItemResponse))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.SellInventoryItemResponse), obj.GetType());
            }
            int resultNumber = obj.ResultNumber;
            if (resultNumber != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(resultNumber, writer);
            }
            int sellInventoryItemId = obj.SellInventoryItemId;
            if (sellInventoryItemId != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(sellInventoryItemId, writer);
            }
            int sellInventoryItemCount = obj.SellInventoryItemCount;
            if (sellInventoryItemCount != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(sellInventoryItemCount, writer);
            }
            int acquireMoney = obj.AcquireMoney;
            if (acquireMoney != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(acquireMoney, writer);
            }
        }

        /// <summary>
        /// Reverse of the matching Write: each recognised field number is read into the member of
        /// the same number. Omitted fields keep whatever value the object had, or the type's
        /// default for a new instance.
        /// </summary>
        private static SM_Share.ClientServerPacket.ToClient.SellInventoryItemResponse Read(SM_Share.ClientServerPacket.ToClient.SellInventoryItemResponse obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.SellInventoryItemResponse response = new SM_Share.ClientServerPacket.ToClient.SellInventoryItemResponse();
                            ProtoReader.NoteObject(response, reader);
                            obj = response;
                        }
                        obj.ResultNumber = reader.ReadInt32();
                        break;

                    case 2:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.SellInventoryItemResponse response2 = new SM_Share.ClientServerPacket.ToClient.SellInventoryItemResponse();
                            ProtoReader.NoteObject(response2, reader);
                            obj = response2;
                        }
                        obj.SellInventoryItemId = reader.ReadInt32();
                        break;

                    case 3:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.SellInventoryItemResponse response3 = new SM_Share.ClientServerPacket.ToClient.SellInventoryItemResponse();
                            ProtoReader.NoteObject(response3, reader);
                            obj = response3;
                        }
                        obj.SellInventoryItemCount = reader.ReadInt32();
                        break;

                    case 4:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.SellInventoryItemResponse response4 = new SM_Share.ClientServerPacket.ToClient.SellInventoryItemResponse();
                            ProtoReader.NoteObject(response4, reader);
                            obj = response4;
                        }
                        obj.AcquireMoney = reader.ReadInt32();
                        break;

                    default:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.SellInventoryItemResponse response5 = new SM_Share.ClientServerPacket.ToClient.SellInventoryItemResponse();
                            ProtoReader.NoteObject(response5, reader);
                            obj = response5;
                        }
                        reader.SkipField();
                        break;
                }
            }
            // If no fields arrived at all, a default instance is created so the caller always
            // receives a non-null result.
            if (obj == null)
            {
                SM_Share.ClientServerPacket.ToClient.SellInventoryItemResponse response6 = new SM_Share.ClientServerPacket.ToClient.SellInventoryItemResponse();
                ProtoReader.NoteObject(response6, reader);
                obj = response6;
            }
            return obj;
        }

        /// <summary>
        /// Encodes a SendPresentToFriendResponse: ResultNumber as field 1, TargetFriendUserKey as a
        /// 64-bit varint in field 2, and AchievementStatus as a nested message in field 3.
        /// </summary>
        private static void Write(SM_Share.ClientServerPacket.ToClient.SendPresentToFriendResponse obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.SendPresentToFriendResponse))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.SendPresentToFriendResponse), obj.GetType());
            }
            int resultNumber = obj.ResultNumber;
            if (resultNumber != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(resultNumber, writer);
            }
            long targetFriendUserKey = obj.TargetFriendUserKey;
            // The user key is a long, so it uses WriteInt64; like the int fields, a key of 0 is
            // not written.
            if (targetFriendUserKey != 0L)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt64(targetFriendUserKey, writer);
            }
            SM_Share.ClientServerPacket.ShareFormat.AchievementAmountStatus achievementStatus = obj.AchievementStatus;
            // A null AchievementStatus writes nothing for field 3. Otherwise StartSubItem and
            // EndSubItem, paired through the token, frame the nested fields with a length prefix.
            // The Write call in between resolves to the AchievementAmountStatus overload by
            // parameter type.
            if (achievementStatus != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(achievementStatus, writer);
                Write(achievementStatus, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        /// <summary>
        /// Decodes a SendPresentToFriendResponse. Field 3 is read as a length-delimited nested
        /// message.
        /// </summary>
        private static SM_Share.ClientServerPacket.ToClient.SendPresentToFriendResponse Read(SM_Share.ClientServerPacket.ToClient.SendPresentToFriendResponse obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.SendPresentToFriendResponse response = new SM_Share.ClientServerPacket.ToClient.SendPresentToFriendResponse();
                            ProtoReader.NoteObject(response, reader);
                            obj = response;
                        }
                        obj.ResultNumber = reader.ReadInt32();
                        break;

                    case 2:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.SendPresentToFriendResponse response2 = new SM_Share.ClientServerPacket.ToClient.SendPresentToFriendResponse();
                            ProtoReader.NoteObject(response2, reader);
                            obj = response2;
                        }
                        obj.TargetFriendUserKey = reader.ReadInt64();
                        break;

                    case 3:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.SendPresentToFriendResponse response3 = new SM_Share.ClientServerPacket.ToClient.SendPresentToFriendResponse();
                            ProtoReader.NoteObject(response3, reader);
                            obj = response3;
                        }
                        // The object's current AchievementStatus is handed to the nested Read, so
                        // an existing instance is merged into rather than replaced. When it is
                        // null, the nested Read returns a new instance.
                        SM_Share.ClientServerPacket.ShareFormat.AchievementAmountStatus achievementStatus = obj.AchievementStatus;
                        // StartSubItem confines the reader to the nested message's bytes.
                        // EndSubItem, called with the same token, returns the reader to the outer
                        // message, so the outer loop continues after the nested block.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        SM_Share.ClientServerPacket.ShareFormat.AchievementAmountStatus status2 = Read(achievementStatus, reader);
                        ProtoReader.EndSubItem(token, reader);
                        SM_Share.ClientServerPacket.ShareFormat.AchievementAmountStatus status3 = status2;
                        // The result is stored only when non-null, which leaves any existing value
                        // untouched in that case.
                        if (status3 != null)
                        {
                            obj.AchievementStatus = status3;
                        }
                        break;
                    }
                    default:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.SendPresentToFriendResponse response4 = new SM_Share.ClientServerPacket.ToClient.SendPresentToFriendResponse();
                            ProtoReader.NoteObject(response4, reader);
                            obj = response4;
                        }
                        reader.SkipField();
                        break;
                }
            }
            // An empty message still yields a default instance.
            if (obj == null)
            {
                SM_Share.ClientServerPacket.ToClient.SendPresentToFriendResponse response5 = new SM_Share.ClientServerPacket.ToClient.SendPresentToFriendResponse();
                ProtoReader.NoteObject(response5, reader);
                obj = response5;
            }
            return obj;
        }

        /// <summary>
        /// Encodes a SendPresentToAllFriendResponse: ResultNumber as field 1,
        /// SendPresentFriendCount as field 2, and SendPresentFriendList as repeated field 3.
        /// </summary>
        private static void Write(SM_Share.ClientServerPacket.ToClient.SendPresentToAllFriendResponse obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.SendPresentToAllFriendResponse))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.SendPresentToAllFriendResponse), obj.GetType());
            }
            int resultNumber = obj.ResultNumber;
            if (resultNumber != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(resultNumber, writer);
            }
            int sendPresentFriendCount = obj.SendPresentFriendCount;
            if (sendPresentFriendCount != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(sendPresentFriendCount, writer);
            }
            // The list is written unpacked: each element gets its own (3, Variant) header followed
            // by its int64 value. For example, {5, 9} produces two field-3 entries. A null list
            // and an empty list both write nothing, so the reader cannot tell them apart and
            // leaves its list as it was.
            List<long> sendPresentFriendList = obj.SendPresentFriendList;
            if (sendPresentFriendList != null)
            {
                List<long> list = sendPresentFriendList;
                using (List<long>.Enumerator enumerator = list.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        long current = enumerator.Current;
                        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                        ProtoWriter.WriteInt64(current, writer);
                    }
                }
            }
        }

        /// <summary>
        /// Decodes a SendPresentToAllFriendResponse. The count in field 2 is read as a separate
        /// value and is not checked against the list length.
        /// </summary>
        private static SM_Share.ClientServerPacket.ToClient.SendPresentToAllFriendResponse Read(SM_Share.ClientServerPacket.ToClient.SendPresentToAllFriendResponse obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.SendPresentToAllFriendResponse response = new SM_Share.ClientServerPacket.ToClient.SendPresentToAllFriendResponse();
                            ProtoReader.NoteObject(response, reader);
                            obj = response;
                        }
                        obj.ResultNumber = reader.ReadInt32();
                        break;

                    case 2:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.SendPresentToAllFriendResponse response2 = new SM_Share.ClientServerPacket.ToClient.SendPresentToAllFriendResponse();
                            ProtoReader.NoteObject(response2, reader);
                            obj = response2;
                        }
                        obj.SendPresentFriendCount = reader.ReadInt32();
                        break;

                    case 3:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.SendPresentToAllFriendResponse response3 = new SM_Share.ClientServerPacket.ToClient.SendPresentToAllFriendResponse();
                            ProtoReader.NoteObject(response3, reader);
                            obj = response3;
                        }
                        // As with SeedList, the existing list reference is remembered so the
                        // method can tell whether it must assign a new one.
                        List<long> sendPresentFriendList = obj.SendPresentFriendList;
                        List<long> list2 = sendPresentFriendList;
                        if (sendPresentFriendList == null)
                        {
                            sendPresentFriendList = new List<long>();
                        }
                        // Both packed and unpacked encodings of field 3 are accepted. The unpacked
                        // branch keeps reading elements while the following headers are also field
                        // 3.
                        if (reader.WireType != WireType.String)
                        {
                            int field = reader.FieldNumber;
                            do
                            {
                                sendPresentFriendList.Add(reader.ReadInt64());
                            }
                            while (reader.TryReadFieldHeader(field));
                        }
                        else
                        {
                            // Packed branch: every varint inside the length-delimited block is
                            // read as an int64 element.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                sendPresentFriendList.Add(reader.ReadInt64());
                            }
                            ProtoReader.EndSubItem(token, reader);
                        }
                        // Elements are appended to an existing list in place. Only a list created
                        // here is assigned back, so decoding into a pre-filled object adds to its
                        // friend list.
                        list2 = list2 == sendPresentFriendList ? null : sendPresentFriendList;
                        if (list2 != null)
                        {
                            obj.SendPresentFriendList = list2;
                        }
                        break;
                    }
                    default:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.SendPresentToAllFriendResponse response4 = new SM_Share.ClientServerPacket.ToClient.SendPresentToAllFriendResponse();
                            ProtoReader.NoteObject(response4, reader);
                            obj = response4;
                        }
                        reader.SkipField();
                        break;
                }
            }
            // A message with no fields still returns a new default instance instead of null.
            if (obj == null)
            {
                SM_Share.ClientServerPacket.ToClient.SendPresentToAllFriendResponse response5 = new SM_Share.ClientServerPacket.ToClient.SendPresentToAllFriendResponse();
                ProtoReader.NoteObject(response5, reader);
                obj = response5;
            }
            return obj;
        }

        /// <summary>
        /// Encodes a StartExploreResponse. Fields 1 to 7 are ints written as varints when non-zero:
        /// ResultNumber, ExploreId, UseMoney, UseStar, UseInventoryItemId, UseInventoryItemCount,
        /// EventKey. Fields 8 and 9 are the event's start and end TimeSpans.
        /// </summary>
        private static void Write(SM_Share.ClientServerPacket.ToClient.StartExploreResponse obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.StartExploreResponse))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.StartExploreResponse), obj.GetType());
            }
            int resultNumber = obj.ResultNumber;
            if (resultNumber != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(resultNumber, writer);
            }
            int exploreId = obj.ExploreId;
            if (exploreId != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(exploreId, writer);
            }
            int useMoney = obj.UseMoney;
            if (useMoney != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(useMoney, writer);
            }
            int useStar = obj.UseStar;
            if (useStar != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(useStar, writer);
            }
            int useInventoryItemId = obj.UseInventoryItemId;
            if (useInventoryItemId != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(useInventoryItemId, writer);
            }
            int useInventoryItemCount = obj.UseInventoryItemCount;
            if (useInventoryItemCount != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(useInventoryItemCount, writer);
            }
            int eventKey = obj.EventKey;
            if (eventKey != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(eventKey, writer);
            }
            TimeSpan eventLeftEnableStartTime = obj.EventLeftEnableStartTime;
            // TimeSpan.Zero is treated as the default and omitted. Any other value is written
            // under a String (length-delimited) header, because BclHelpers.WriteTimeSpan encodes
            // it as a nested message.
            if (eventLeftEnableStartTime != TimeSpan.Zero)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                BclHelpers.WriteTimeSpan(eventLeftEnableStartTime, writer);
            }
            TimeSpan eventLeftEnableEndTime = obj.EventLeftEnableEndTime;
            // Same rule for the end time: a zero span is not written, and the reader then leaves
            // EventLeftEnableEndTime at its current value.
            if (eventLeftEnableEndTime != TimeSpan.Zero)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                BclHelpers.WriteTimeSpan(eventLeftEnableEndTime, writer);
            }
        }

        /// <summary>
        /// Decodes a StartExploreResponse using the same field numbers as the matching Write.
        /// Fields 8 and 9 go through BclHelpers.ReadTimeSpan to match their length-delimited
        /// encoding.
        /// </summary>
        private static SM_Share.ClientServerPacket.ToClient.StartExploreResponse Read(SM_Share.ClientServerPacket.ToClient.StartExploreResponse obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.StartExploreResponse response = new SM_Share.ClientServerPacket.ToClient.StartExploreResponse();
                            ProtoReader.NoteObject(response, reader);
                            obj = response;
                        }
                        obj.ResultNumber = reader.ReadInt32();
                        break;

                    case 2:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.StartExploreResponse response2 = new SM_Share.ClientServerPacket.ToClient.StartExploreResponse();
                            ProtoReader.NoteObject(response2, reader);
                            obj = response2;
                        }
                        obj.ExploreId = reader.ReadInt32();
                        break;

                    case 3:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.StartExploreResponse response3 = new SM_Share.ClientServerPacket.ToClient.StartExploreResponse();
                            ProtoReader.NoteObject(response3, reader);
                            obj = response3;
                        }
                        obj.UseMoney = reader.ReadInt32();
                        break;

                    case 4:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.StartExploreResponse response4 = new SM_Share.ClientServerPacket.ToClient.StartExploreResponse();
                            ProtoReader.NoteObject(response4, reader);
                            obj = response4;
                        }
                        obj.UseStar = reader.ReadInt32();
                        break;

                    case 5:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.StartExploreResponse response5 = new SM_Share.ClientServerPacket.ToClient.StartExploreResponse();
                            ProtoReader.NoteObject(response5, reader);
                            obj = response5;
                        }
                        obj.UseInventoryItemId = reader.ReadInt32();
                        break;

                    case 6:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.StartExploreResponse response6 = new SM_Share.ClientServerPacket.ToClient.StartExploreResponse();
                            ProtoReader.NoteObject(response6, reader);
                            obj = response6;
                        }
                        obj.UseInventoryItemCount = reader.ReadInt32();
                        break;

                    case 7:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.StartExploreResponse response7 = new SM_Share.ClientServerPacket.ToClient.StartExploreResponse();
                            ProtoReader.NoteObject(response7, reader);
                            obj = response7;
                        }
                        obj.EventKey = reader.ReadInt32();
                        break;

                    case 8:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.StartExploreResponse response8 = new SM_Share.ClientServerPacket.ToClient.StartExploreResponse();
                            ProtoReader.NoteObject(response8, reader);
                            obj = response8;
                        }
                        // Reads back the nested TimeSpan written by BclHelpers.WriteTimeSpan in
                        // field 8.
                        obj.EventLeftEnableStartTime = BclHelpers.ReadTimeSpan(reader);
                        break;

                    case 9:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.StartExploreResponse response9 = new SM_Share.ClientServerPacket.ToClient.StartExploreResponse();
                            ProtoReader.NoteObject(response9, reader);
                            obj = response9;
                        }
                        obj.EventLeftEnableEndTime = BclHelpers.ReadTimeSpan(reader);
                        break;

                    // Unrecognised fields are skipped after the object is ensured, so the loop
                    // keeps its place in the stream.
                    default:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.StartExploreResponse response10 = new SM_Share.ClientServerPacket.ToClient.StartExploreResponse();
                            ProtoReader.NoteObject(response10, reader);
                            obj = response10;
                        }
                        reader.SkipField();
                        break;
                }
            }
            // An empty message yields a default StartExploreResponse, with both TimeSpans equal to
            // zero.
            if (obj == null)
            {
                SM_Share.ClientServerPacket.ToClient.StartExploreResponse response11 = new SM_Share.ClientServerPacket.ToClient.StartExploreResponse();
                ProtoReader.NoteObject(response11, reader);
                obj = response11;
            }
            return obj;
        }

        /// <summary>
        /// Encodes an UnlockFlowerResponse: ResultNumber, UseMoney and UseStar as int varints in
        /// fields 1 to 3, each only when non-zero, then Flowerpot as a nested message in field 4.
        /// </summary>
        private static void Write(SM_Share.ClientServerPacket.ToClient.UnlockFlowerResponse obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.UnlockFlowerResponse))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.UnlockFlowerResponse), obj.GetType());
            }
            int resultNumber = obj.ResultNumber;
            if (resultNumber != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(resultNumber, writer);
            }
            int useMoney = obj.UseMoney;
            if (useMoney != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(useMoney, writer);
            }
            int useStar = obj.UseStar;
            if (useStar != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(useStar, writer);
            }
            SM_Share.ClientServerPacket.ShareFormat.FlowerpotData flowerpot = obj.Flowerpot;
            // A null Flowerpot is omitted. Otherwise the FlowerpotData overload writes the pot's
            // fields between StartSubItem and EndSubItem, which add the length prefix for field 4.
            if (flowerpot != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(flowerpot, writer);
                Write(flowerpot, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        /// <summary>
        /// Decodes an UnlockFlowerResponse. Field 4 is read as a nested FlowerpotData message.
        /// </summary>
        private static SM_Share.ClientServerPacket.ToClient.UnlockFlowerResponse Read(SM_Share.ClientServerPacket.ToClient.UnlockFlowerResponse obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.UnlockFlowerResponse response = new SM_Share.ClientServerPacket.ToClient.UnlockFlowerResponse();
                            ProtoReader.NoteObject(response, reader);
                            obj = response;
                        }
                        obj.ResultNumber = reader.ReadInt32();
                        break;

                    case 2:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.UnlockFlowerResponse response2 = new SM_Share.ClientServerPacket.ToClient.UnlockFlowerResponse();
                            ProtoReader.NoteObject(response2, reader);
                            obj = response2;
                        }
                        obj.UseMoney = reader.ReadInt32();
                        break;

                    case 3:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.UnlockFlowerResponse response3 = new SM_Share.ClientServerPacket.ToClient.UnlockFlowerResponse();
                            ProtoReader.NoteObject(response3, reader);
                            obj = response3;
                        }
                        obj.UseStar = reader.ReadInt32();
                        break;

                    case 4:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.UnlockFlowerResponse response4 = new SM_Share.ClientServerPacket.ToClient.UnlockFlowerResponse();
                            ProtoReader.NoteObject(response4, reader);
                            obj = response4;
                        }
                        // The existing Flowerpot is passed in so the nested Read can merge into
                        // it. When it is null, the nested Read supplies a new instance.
                        SM_Share.ClientServerPacket.ShareFormat.FlowerpotData flowerpot = obj.Flowerpot;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        SM_Share.ClientServerPacket.ShareFormat.FlowerpotData data2 = Read(flowerpot, reader);
                        ProtoReader.EndSubItem(token, reader);
                        SM_Share.ClientServerPacket.ShareFormat.FlowerpotData data3 = data2;
                        // Only a non-null result is assigned, so an existing Flowerpot reference
                        // is kept.
                        if (data3 != null)
                        {
                            obj.Flowerpot = data3;
                        }
                        break;
                    }
                    default:
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToClient.UnlockFlowerResponse response5 = new SM_Share.ClientServerPacket.ToClient.UnlockFlowerResponse();
                            ProtoReader.NoteObject(response5, reader);
                            obj = response5;
                        }
                        reader.SkipField();
                        break;
                }
            }
            // Creates the response when the message held no fields, so the result is never null.
            if (obj == null)
            {
                SM_Share.ClientServerPacket.ToClient.UnlockFlowerResponse response6 = new SM_Share.ClientServerPacket.ToClient.UnlockFlowerResponse();
                ProtoReader.NoteObject(response6, reader);
                obj = response6;
            }
            return obj;
        }
    }
