/*
 * Encodes and decodes six client-to-server request messages in protocol-buffer wire format, using
 * protobuf-net's low-level ProtoWriter and ProtoReader. Each request type has a Write overload
 * that emits its non-default members as numbered fields in ascending order. Each also has a Read
 * overload that walks field headers until the message ends, creating the object lazily and
 * assigning every known field. All six types share fields 1 to 3 (UserKey, UserUUID, ServerKey),
 * while higher numbers mean different things per type. A Write and its Read must agree on each
 * field's number, wire type and width, or values land in the wrong member or fail to decode.
 */
using System;
using System.Collections.Concurrent;
using System.Security;
using System.Security.Cryptography;
using SM_Share;
using System.Diagnostics.Contracts;
using SM_Share.ClientServerPacket;

    public sealed partial class SMClientPacketDataSerializerRequest : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes up to ten fields of a DecreaseExploreLeftTimeRequest. Any member equal to its
        /// zero value (0, null, NONE or TimeSpan.Zero) is skipped, so an all-default request
        /// produces an empty message body. Fields go out in ascending number order. The switch in
        /// Read accepts them in any order, so this ordering is a convention of the writer and not a
        /// requirement of the reader.
        /// </summary>
        private static void Write(SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest obj, ProtoBuf.ProtoWriter dest)
        {
            // A runtime type other than exactly DecreaseExploreLeftTimeRequest is handed to
            // ThrowUnexpectedSubtype. This writer knows only the members listed below, so any
            // extra state on a derived type would otherwise go unwritten without notice.
            if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest), obj.GetType());
            long num1;
            // UserKey is field 1 in every request here. A zero is left off the wire, and Read
            // cannot tell a zero from an absent field, so the target keeps whatever UserKey it
            // already held.
            num1 = obj.UserKey;
            if(num1 != 0L) 
            { 
                // Worked encoding: for UserKey 5 the header byte is (1 << 3) | 0 = 0x08, followed
                // by the varint 0x05, two bytes in all. A key of 300 needs a two-byte varint, 0xAC
                // 0x02.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); 
                ProtoBuf.ProtoWriter.WriteInt64(num1, dest); 
            }
            string str1;
            // Only null is skipped here. An empty UserUUID is still written as field 2 with length
            // 0, and the reader then assigns the empty string rather than leaving the old value.
            str1 = obj.UserUUID;
            if(str1 != null)
            { 
                // The String wire type means length-prefixed. For UserUUID "ab" the output is
                // header (2 << 3) | 2 = 0x12, a length byte 0x02, then the two UTF-8 bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest); 
                ProtoBuf.ProtoWriter.WriteString(str1, dest); 
            }
            int num2;
            // ServerKey is field 3 with the same int varint encoding in all six request types. The
            // leading identity fields therefore decode identically whichever of these readers
            // parses the bytes.
            num2 = obj.ServerKey;
            if(num2 != 0)
            { 
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest); 
                ProtoBuf.ProtoWriter.WriteInt32(num2, dest); 
            }
            int num3;
            // Fields from 4 upward belong to this request alone. ExploreId takes 4 here, while
            // ReduceFlowerTimeFromInventoryItemRequest uses 4 for a short slot id, so field
            // numbers must never be copied from one type to another.
            num3 = obj.ExploreId;
            if(num3 != 0)
            { 
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest); 
                ProtoBuf.ProtoWriter.WriteInt32(num3, dest); 
            }
            // The enum member is read once into a local, so the comparison and the write below see
            // the same value.
            GlobalConsts.ItemTypes type1 = obj.UseItemType;
            // ItemTypes.NONE plays the role of zero here. It is left off the wire, and the reader
            // then keeps the object's initial UseItemType.
            if (type1 != GlobalConsts.ItemTypes.NONE)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                // The enum is sent as its int value in a varint. Read narrows it back through a
                // checked short cast, so only values from -32768 to 32767 survive the round trip
                // without an overflow.
                ProtoBuf.ProtoWriter.WriteInt32((int)type1, dest);
            }
            int num4;
            // UseItemId is field 6 in this type but field 5 in
            // ReduceFlowerTimeFromInventoryItemRequest.
            num4 = obj.UseItemId;
            if (num4 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
            }
            int num5;
            // UseItemCount, CurrentUseItemCount and DecreaseCountUnit follow as fields 7, 8 and 9.
            // Each is omitted when zero, and a negative count is not zero, so it is still written.
            num5 = obj.UseItemCount;
            if (num5 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
            }
            int num6;
            num6 = obj.CurrentUseItemCount;
            if (num6 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num6, dest);
            }
            int num7;
            num7 = obj.DecreaseCountUnit;
            if (num7 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num7, dest);
            }
            TimeSpan ts1;
            // TimeSpan.Zero counts as the default and is omitted. A negative span differs from
            // Zero and is written like any other.
            ts1 = obj.DecreaseTimeUnitPerUseCountUnit;
            if (ts1 != TimeSpan.Zero)
            {
                // BclHelpers.WriteTimeSpan emits the span as a nested length-prefixed sub-message,
                // so the header uses the String wire type instead of Variant. Case 10 in Read
                // reverses this with ReadTimeSpan.
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
                ProtoBuf.BclHelpers.WriteTimeSpan(ts1, dest);
            }
        }
        /// <summary>
        /// Builds or fills a DecreaseExploreLeftTimeRequest from the reader's current message. If r
        /// is non-null, only the fields present on the wire overwrite its members, which merges the
        /// incoming data into the existing object. If r is null, a new object is made on the first
        /// field, or at the end for an empty message, so the result is never null. A repeated field
        /// is simply assigned again, so its last occurrence wins.
        /// </summary>
        private static SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest Read(SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest r, ProtoBuf.ProtoReader source)
        {
            int field;
            // ReadFieldHeader returns the next field number, or 0 once the message has no more
            // fields, which ends the loop. An empty message skips the loop entirely and goes to
            // the final null check.
            while ((field = source.ReadFieldHeader()) > 0)
            {
                long num1;
                switch (field)
                {
                    case 1:
                        {
                            // Every case repeats this lazy creation because any field, not only
                            // field 1, may be the first one on the wire. NoteObject registers the
                            // new instance with the reader as soon as it exists, before any member
                            // is set.
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest obj = new SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            // ReadInt64 decodes the varint produced by WriteInt64, and the value
                            // is assigned as read, with no range check.
                            num1 = source.ReadInt64();
                            r.UserKey = num1;
                            continue;
                        }
                    case 2:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest obj = new SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            string text1;
                            // When the string read back is null, the existing UserUUID stays
                            // untouched. An empty string is assigned, mirroring the writer, which
                            // sends empty strings but not null ones.
                            text1 = source.ReadString();
                            if (text1 != null)
                            {
                                r.UserUUID = text1;

                            }
                            continue;
                        }
                    case 3:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest obj = new SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            // Int members are read with ReadInt32, the counterpart of the writer's
                            // WriteInt32. The case only assigns, so an explicit 0 on the wire is
                            // stored like any other value.
                            int num2 = source.ReadInt32();
                            r.ServerKey = num2;

                            continue;
                        }
                    case 4:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest obj = new SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            // ExploreId arrives on field 4 only for this type. The same number in
                            // another request's bytes would mean something else, yet this case
                            // would store it here without complaint.
                            int num2 = source.ReadInt32();
                            r.ExploreId = num2;

                            continue;
                        }
                    case 5:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest obj = new SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            GlobalConsts.ItemTypes num2;
                            // The narrowing is checked: a wire value of 40000 throws an
                            // OverflowException instead of wrapping to -25536. A value such as 7
                            // passes through and is cast to ItemTypes without any test that it
                            // names a defined member.
                            num2 = (GlobalConsts.ItemTypes)checked((short)source.ReadInt32());
                            r.UseItemType = num2;
                            continue;
                        }
                    case 6:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest obj = new SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            // Fields 6 to 9 decode to UseItemId, UseItemCount, CurrentUseItemCount
                            // and DecreaseCountUnit, matching the writer's numbering one for one.
                            int num2 = source.ReadInt32();
                            r.UseItemId = num2;
                            continue;
                        }
                    case 7:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest obj = new SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            int num2 = source.ReadInt32();
                            r.UseItemCount = num2;
                            continue;
                        }
                    case 8:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest obj = new SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            int num2 = source.ReadInt32();
                            r.CurrentUseItemCount = num2;
                            continue;
                        }
                    case 9:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest obj = new SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            int num2 = source.ReadInt32();
                            r.DecreaseCountUnit = num2;
                            continue;
                        }
                    case 10:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest obj = new SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            TimeSpan ts1;
                            // ReadTimeSpan consumes the whole nested sub-message that
                            // WriteTimeSpan produced, so the next ReadFieldHeader starts cleanly
                            // at the following field.
                            ts1 = ProtoBuf.BclHelpers.ReadTimeSpan(source);
                            r.DecreaseTimeUnitPerUseCountUnit = ts1;
                            continue;
                        }
                    // Field numbers this reader does not know, such as ones sent by a newer peer,
                    // land here. An object is still created, so a message made only of unknown
                    // fields still yields a non-null result.
                    default:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest obj = new SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            // SkipField must consume the unknown field's payload. Without it, the
                            // next ReadFieldHeader would try to parse payload bytes as a header.
                            source.SkipField();
                            continue;
                        }
                }
            }
            // Reached with r still null only when no r was passed in and the message held no
            // fields at all. An empty object is then created and registered, so callers never
            // receive null.
            if (r == null)
            {
                SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest obj = new SM_Share.ClientServerPacket.ToServer.DecreaseExploreLeftTimeRequest();
                ProtoBuf.ProtoReader.NoteObject(obj, source);
                r = obj;
            }
            return r;
        }

        /// <summary>
        /// Writes only the three shared identity fields. With UserKey 0, UserUUID null and
        /// ServerKey 0, nothing is emitted and the body is empty.
        /// </summary>
        private static void Write(SM_Share.ClientServerPacket.ToServer.DeleteAccountRequest obj, ProtoBuf.ProtoWriter dest)
        {
            // The same exact-type guard used by the other writers, here against
            // DeleteAccountRequest.
            if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.DeleteAccountRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.DeleteAccountRequest), obj.GetType());
            long num1;
            num1 = obj.UserKey;
            if (num1 != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(num1, dest);
            }
            string str1;
            str1 = obj.UserUUID;
            // As in every writer here, a null UUID is skipped and an empty one is sent with length
            // 0.
            if (str1 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(str1, dest);
            }
            int num2;
            num2 = obj.ServerKey;
            if (num2 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
            }
        }
        /// <summary>
        /// Decodes a DeleteAccountRequest with the same lazy-creation loop as the other readers,
        /// handling fields 1 to 3 only. Given DecreaseExploreLeftTimeRequest bytes, it would fill
        /// the three identity fields and send fields 4 to 10 to SkipField.
        /// </summary>
        private static SM_Share.ClientServerPacket.ToServer.DeleteAccountRequest Read(SM_Share.ClientServerPacket.ToServer.DeleteAccountRequest r, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.DeleteAccountRequest obj = new SM_Share.ClientServerPacket.ToServer.DeleteAccountRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            // The long is assigned straight to UserKey, so a later duplicate field
                            // 1 replaces it.
                            long num1 = source.ReadInt64();
                            r.UserKey = num1;
                            continue;
                        }
                    case 2:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.DeleteAccountRequest obj = new SM_Share.ClientServerPacket.ToServer.DeleteAccountRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            string text1;
                            text1 = source.ReadString();
                            // A null string leaves UserUUID as it was in r, which matters when r
                            // was supplied by the caller for merging.
                            if (text1 != null)
                            {
                                r.UserUUID = text1;

                            }
                            continue;
                        }
                    case 3:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.DeleteAccountRequest obj = new SM_Share.ClientServerPacket.ToServer.DeleteAccountRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            int num2 = source.ReadInt32();
                            r.ServerKey = num2;

                            continue;
                        }
                    // Any field number above 3 ends up here, and its payload is discarded.
                    default:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.DeleteAccountRequest obj = new SM_Share.ClientServerPacket.ToServer.DeleteAccountRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            source.SkipField();
                            continue;
                        }
                }
            }
            // An empty message with no r supplied still returns a fresh, registered
            // DeleteAccountRequest.
            if (r == null)
            {
                SM_Share.ClientServerPacket.ToServer.DeleteAccountRequest obj = new SM_Share.ClientServerPacket.ToServer.DeleteAccountRequest();
                ProtoBuf.ProtoReader.NoteObject(obj, source);
                r = obj;
            }
            return r;
        }

        /// <summary>
        /// Writes up to nine fields of a ReduceFlowerTimeFromInventoryItemRequest, omitting zeros,
        /// null and TimeSpan.Zero. After field 3 the numbering differs from
        /// DecreaseExploreLeftTimeRequest, and the TimeSpan sits at field 7 between int fields
        /// instead of last.
        /// </summary>
        private static void Write(SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest), obj.GetType());
            long num1;
            num1 = obj.UserKey;
            if (num1 != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(num1, dest);
            }
            string str1;

            str1 = obj.UserUUID;
            if (str1 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(str1, dest);
            }
            int num2;

            num2 = obj.ServerKey;
            if (num2 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
            }
            short num3;
            
            // FlowerpotSlotId is a short and goes out through WriteInt16 under the Variant wire
            // type. Case 4 of Read pairs it with ReadInt16, keeping the 16-bit width on both ends.
            num3 = obj.FlowerpotSlotId;
            if (num3 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt16(num3, dest);
            }
            int num4;

            // UseItemId is field 5 here, one lower than in DecreaseExploreLeftTimeRequest.
            num4 = obj.UseItemId;
            if (num4 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
            }
            int num5;

            // UseItemCount takes field 6. A count of 0 is omitted, so the reader keeps the
            // object's existing count.
            num5 = obj.UseItemCount;
            if (num5 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
            }
            TimeSpan ts1;

            // ReduceTimePerItem is field 7, written as a nested sub-message by WriteTimeSpan under
            // the String wire type. A zero span is not sent.
            ts1 = obj.ReduceTimePerItem;
            if (ts1 != TimeSpan.Zero)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                ProtoBuf.BclHelpers.WriteTimeSpan(ts1, dest);
            }
            int num6;

            // Fields 8 and 9 carry CurrentUseItemCount and CurrentMandrakeId, each skipped when
            // zero.
            num6 = obj.CurrentUseItemCount;
            if (num6 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num6, dest);
            }
            int num7;

            num7 = obj.CurrentMandrakeId;
            if (num7 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num7, dest);
            }
        }
        /// <summary>
        /// Decodes a ReduceFlowerTimeFromInventoryItemRequest. It either merges into a supplied r
        /// or creates one on the first field, skips unknown numbers, and never returns null.
        /// </summary>
        private static SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest Read(SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest r, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                long num1;
                switch (field)
                {
                    case 1:
                        {
                            // Any field may arrive first, so each case creates and registers the
                            // object if it does not exist yet.
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest obj = new SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            num1 = source.ReadInt64();
                            r.UserKey = num1;
                            continue;
                        }
                    case 2:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest obj = new SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            string text1;
                            // A null read keeps the prior UserUUID, while an empty string replaces
                            // it.
                            text1 = source.ReadString();
                            if (text1 != null)
                            {
                                r.UserUUID = text1;

                            }
                            continue;
                        }
                    case 3:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest obj = new SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            int num2 = source.ReadInt32();
                            r.ServerKey = num2;

                            continue;
                        }
                    case 4:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest obj = new SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            // ReadInt16 returns a short directly, matching the WriteInt16 that
                            // produced field 4. Changing either side's width alone would break
                            // this pairing.
                            short num2 = source.ReadInt16();
                            r.FlowerpotSlotId = num2;

                            continue;
                        }
                    case 5:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest obj = new SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            // Fields 5 and 6 map to UseItemId and UseItemCount. Swapping these
                            // numbers relative to the writer would exchange the two values
                            // silently, since both are plain ints.
                            int num2 = source.ReadInt32();
                            r.UseItemId = num2;

                            continue;
                        }
                    case 6:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest obj = new SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            int num2 = source.ReadInt32();
                            r.UseItemCount = num2;

                            continue;
                        }
                    case 7:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest obj = new SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            TimeSpan ts1;
                            // The span consumes its entire nested sub-message before control
                            // returns to the loop.
                            ts1 = ProtoBuf.BclHelpers.ReadTimeSpan(source);
                            r.ReduceTimePerItem = ts1;
                            continue;
                        }
                    case 8:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest obj = new SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            int num2 = source.ReadInt32();
                            r.CurrentUseItemCount = num2;

                            continue;
                        }
                    case 9:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest obj = new SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            // CurrentMandrakeId is the last known field of this type. Numbers
                            // above 9 go to the default case.
                            int num2 = source.ReadInt32();
                            r.CurrentMandrakeId = num2;

                            continue;
                        }
                    default:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest obj = new SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            // Consuming the unknown payload keeps the reader aligned on the next
                            // header.
                            source.SkipField();
                            continue;
                        }
                }
            }
            // This covers the case where there were no fields and no supplied object.
            if (r == null)
            {
                SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest obj = new SM_Share.ClientServerPacket.ToServer.ReduceFlowerTimeFromInventoryItemRequest();
                ProtoBuf.ProtoReader.NoteObject(obj, source);
                r = obj;
            }
            return r;
        }

        /// <summary>
        /// Carries only the shared fields 1 to 3, with the same encoding as DeleteAccountRequest.
        /// Identical values therefore produce identical bytes for both types, and nothing in the
        /// bytes themselves says which request they hold.
        /// </summary>
        private static void Write(SM_Share.ClientServerPacket.ToServer.UserGameDataRequest obj, ProtoBuf.ProtoWriter dest)
        {
            // Exact-type check for UserGameDataRequest before any field is written.
            if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.UserGameDataRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.UserGameDataRequest), obj.GetType());
            long num1;
            num1 = obj.UserKey;
            if (num1 != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(num1, dest);
            }
            string str1;
            str1 = obj.UserUUID;
            if (str1 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(str1, dest);
            }
            int num2;
            num2 = obj.ServerKey;
            if (num2 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
            }
        }
        /// <summary>
        /// Reads fields 1 to 3 into a UserGameDataRequest and skips everything else. An empty
        /// message returns a new default instance.
        /// </summary>
        private static SM_Share.ClientServerPacket.ToServer.UserGameDataRequest Read(SM_Share.ClientServerPacket.ToServer.UserGameDataRequest r, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (r == null)
                            {
                                // Lazy creation on whichever field arrives first, followed by
                                // registration with the reader.
                                SM_Share.ClientServerPacket.ToServer.UserGameDataRequest obj = new SM_Share.ClientServerPacket.ToServer.UserGameDataRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            long num1 = source.ReadInt64();
                            r.UserKey = num1;
                            continue;
                        }
                    case 2:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.UserGameDataRequest obj = new SM_Share.ClientServerPacket.ToServer.UserGameDataRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            string text1;
                            text1 = source.ReadString();
                            // As elsewhere, the string is assigned only when it is non-null.
                            if (text1 != null)
                            {
                                r.UserUUID = text1;

                            }
                            continue;
                        }
                    case 3:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.UserGameDataRequest obj = new SM_Share.ClientServerPacket.ToServer.UserGameDataRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            int num2 = source.ReadInt32();
                            r.ServerKey = num2;

                            continue;
                        }
                    default:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.UserGameDataRequest obj = new SM_Share.ClientServerPacket.ToServer.UserGameDataRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            // An unknown field is consumed without being stored.
                            source.SkipField();
                            continue;
                        }
                }
            }
            // The non-null guarantee holds for an empty message as well.
            if (r == null)
            {
                SM_Share.ClientServerPacket.ToServer.UserGameDataRequest obj = new SM_Share.ClientServerPacket.ToServer.UserGameDataRequest();
                ProtoBuf.ProtoReader.NoteObject(obj, source);
                r = obj;
            }
            return r;
        }

        /// <summary>
        /// Another identity-only writer, identical in layout to the DeleteAccountRequest and
        /// UserGameDataRequest writers. Each default member is omitted, so an unset request writes
        /// nothing.
        /// </summary>
        private static void Write(SM_Share.ClientServerPacket.ToServer.GetAccountLinkListRequest obj, ProtoBuf.ProtoWriter dest)
        {
            // Exact-type check for GetAccountLinkListRequest.
            if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.GetAccountLinkListRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.GetAccountLinkListRequest), obj.GetType());
            long num1;
            num1 = obj.UserKey;
            if (num1 != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(num1, dest);
            }
            string str1;
            str1 = obj.UserUUID;
            if (str1 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(str1, dest);
            }
            int num2;
            num2 = obj.ServerKey;
            if (num2 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
            }
        }
        /// <summary>
        /// Decodes a GetAccountLinkListRequest from fields 1 to 3, with last-wins assignment for
        /// repeated fields and SkipField for the rest.
        /// </summary>
        private static SM_Share.ClientServerPacket.ToServer.GetAccountLinkListRequest Read(SM_Share.ClientServerPacket.ToServer.GetAccountLinkListRequest r, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.GetAccountLinkListRequest obj = new SM_Share.ClientServerPacket.ToServer.GetAccountLinkListRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            // UserKey is copied unchanged from the varint.
                            long num1 = source.ReadInt64();
                            r.UserKey = num1;
                            continue;
                        }
                    case 2:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.GetAccountLinkListRequest obj = new SM_Share.ClientServerPacket.ToServer.GetAccountLinkListRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            string text1;
                            text1 = source.ReadString();
                            if (text1 != null)
                            {
                                r.UserUUID = text1;

                            }
                            continue;
                        }
                    case 3:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.GetAccountLinkListRequest obj = new SM_Share.ClientServerPacket.ToServer.GetAccountLinkListRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            // ServerKey is assigned as read, so 0 on the wire and an absent field
                            // can leave different results when r was supplied with a nonzero key.
                            int num2 = source.ReadInt32();
                            r.ServerKey = num2;

                            continue;
                        }
                    default:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.GetAccountLinkListRequest obj = new SM_Share.ClientServerPacket.ToServer.GetAccountLinkListRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            // SkipField keeps the stream aligned past any field this type does not
                            // define.
                            source.SkipField();
                            continue;
                        }
                }
            }
            // This yields an empty but non-null object when nothing was read.
            if (r == null)
            {
                SM_Share.ClientServerPacket.ToServer.GetAccountLinkListRequest obj = new SM_Share.ClientServerPacket.ToServer.GetAccountLinkListRequest();
                ProtoBuf.ProtoReader.NoteObject(obj, source);
                r = obj;
            }
            return r;
        }

        /// <summary>
        /// Writes the identity fields of a GetBadgeInventoryListRequest, the last of the
        /// identity-only requests here, with zero and null members left off the wire.
        /// </summary>
        private static void Write(SM_Share.ClientServerPacket.ToServer.GetBadgeInventoryListRequest obj, ProtoBuf.ProtoWriter dest)
        {
            // Exact-type check for GetBadgeInventoryListRequest.
            if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.GetBadgeInventoryListRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.GetBadgeInventoryListRequest), obj.GetType());
            long num1;
            num1 = obj.UserKey;
            if (num1 != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(num1, dest);
            }
            string str1;
            str1 = obj.UserUUID;
            if (str1 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(str1, dest);
            }
            int num2;
            num2 = obj.ServerKey;
            if (num2 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
            }
        }
        /// <summary>
        /// Decodes a GetBadgeInventoryListRequest with the shared pattern: lazy creation, per-field
        /// assignment for 1 to 3, skipping of unknown numbers, and a final guard against a null
        /// result.
        /// </summary>
        private static SM_Share.ClientServerPacket.ToServer.GetBadgeInventoryListRequest Read(SM_Share.ClientServerPacket.ToServer.GetBadgeInventoryListRequest r, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.GetBadgeInventoryListRequest obj = new SM_Share.ClientServerPacket.ToServer.GetBadgeInventoryListRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            long num1 = source.ReadInt64();
                            r.UserKey = num1;
                            continue;
                        }
                    case 2:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.GetBadgeInventoryListRequest obj = new SM_Share.ClientServerPacket.ToServer.GetBadgeInventoryListRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            string text1;
                            text1 = source.ReadString();
                            // A null string leaves UserUUID unchanged.
                            if (text1 != null)
                            {
                                r.UserUUID = text1;

                            }
                            continue;
                        }
                    case 3:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.GetBadgeInventoryListRequest obj = new SM_Share.ClientServerPacket.ToServer.GetBadgeInventoryListRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            int num2 = source.ReadInt32();
                            r.ServerKey = num2;

                            continue;
                        }
                    default:
                        {
                            if (r == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.GetBadgeInventoryListRequest obj = new SM_Share.ClientServerPacket.ToServer.GetBadgeInventoryListRequest();
                                ProtoBuf.ProtoReader.NoteObject(obj, source);
                                r = obj;
                            }
                            // Unknown fields are skipped, not stored.
                            source.SkipField();
                            continue;
                        }
                }
            }
            if (r == null)
            {
                SM_Share.ClientServerPacket.ToServer.GetBadgeInventoryListRequest obj = new SM_Share.ClientServerPacket.ToServer.GetBadgeInventoryListRequest();
                ProtoBuf.ProtoReader.NoteObject(obj, source);
                r = obj;
            }
            // r is non-null here, either the caller's object updated in place or the instance
            // created and registered during this call.
            return r;
        }
    }
