/*
 * Converts client request objects to and from the protocol buffer wire format through
 * protobuf-net's ProtoReader and ProtoWriter, as private static Read and Write overloads on a
 * partial TypeModel class. Each Write first rejects any runtime subtype, then emits fields 1 to 3,
 * which every request here shares (UserKey as int64, UserUUID as string, ServerKey as int32), plus
 * a fourth request-specific field where one exists, leaving out zero or null values. Each Read
 * walks field headers until none remain, creates its target lazily on the first header when null
 * is passed in, assigns known fields and skips unknown ones, and returns a fresh object even for
 * empty input.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

using SM_Share.ClientServerPacket.ToServer;
    public sealed partial class SMClientPacketDataSerializerRequest : TypeModel
    {
        /// <summary>
        /// Fills obj, or a new instance when obj is null, from the reader. Field 4 is read as a
        /// 16-bit integer, unlike the 32-bit fourth fields of the other requests here.
        /// </summary>
        private static GetFlowerpotValueRequest Read(GetFlowerpotValueRequest obj, ProtoReader reader)
        {
            // ReadFieldHeader returns the next field number, or zero or less when the message or
            // input ends, which stops the loop. Fields may arrive in any order, and a repeated
            // number simply overwrites the earlier value, so the last one wins.
            for (int num = reader.ReadFieldHeader(); num > 0; num = reader.ReadFieldHeader())
            {
                switch (num)
                {
                    case 1:
                        // The instance is created only on the first field seen. NoteObject
                        // registers it with the reader before any value is assigned, and each case
                        // repeats this guard because any field can come first.
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new GetFlowerpotValueRequest(), reader);
                        }

                        // Field 1 is a varint. For example, the bytes 08 05 (tag 8 = field 1, wire
                        // type 0) set UserKey to 5.
                        obj.UserKey = reader.ReadInt64();
                        continue;
                    case 2:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new GetFlowerpotValueRequest(), reader);
                        }

                        // Field 2 is length-delimited. A null result leaves UserUUID as the
                        // instance already holds it, instead of overwriting it.
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            obj.UserUUID = text;
                        }

                        continue;
                    case 3:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new GetFlowerpotValueRequest(), reader);
                        }

                        obj.ServerKey = reader.ReadInt32();
                        continue;
                    case 4:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new GetFlowerpotValueRequest(), reader);
                        }

                        // The value goes into a short-typed FlowerpotSlotId; the other fields
                        // follow the same create-then-assign pattern as fields 1 to 3.
                        obj.FlowerpotSlotId = reader.ReadInt16();
                        continue;
                }

                // Any field number other than 1 to 4 falls out of the switch to here. The object
                // is still created, so a message holding only unknown fields yields an instance
                // rather than null.
                if (obj == null)
                {
                    ProtoReader.NoteObject(obj = new GetFlowerpotValueRequest(), reader);
                }

                // SkipField consumes the unknown field's payload according to its wire type, so
                // the next ReadFieldHeader starts at a real header.
                reader.SkipField();
            }

            // Reached when the input had no fields at all. Creating the object here guarantees the
            // method never returns null.
            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new GetFlowerpotValueRequest(), reader);
            }

            return obj;
        }

        /// <summary>
        /// Writes only fields 1 to 3. The matching Read below accepts exactly these numbers and
        /// skips anything else.
        /// </summary>
        private static void Write(GetFriendUserListRequest obj, ProtoWriter writer)
        {
            // Only the exact declared type is serialized. A derived instance would carry members
            // this method does not know, so ThrowUnexpectedSubtype throws instead of writing a
            // partial message.
            if (obj.GetType() != typeof(GetFriendUserListRequest))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GetFriendUserListRequest), obj.GetType());
            }

            // A zero UserKey is omitted entirely. On reading, the property keeps the value the new
            // instance starts with, so zero and "not sent" cannot be told apart on the wire.
            long userKey = obj.UserKey;
            if (userKey != 0L)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt64(userKey, writer);
            }

            // A null UserUUID is omitted, but an empty string is written as field 2 with length
            // zero, so the two survive a round trip differently.
            string userUUID = obj.UserUUID;
            if (userUUID != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(userUUID, writer);
            }

            // ServerKey is written as a plain varint. Under the protocol buffer encoding a
            // negative int32 is sign-extended and takes ten bytes, while small positive keys take
            // one or two.
            int serverKey = obj.ServerKey;
            if (serverKey != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(serverKey, writer);
            }
        }

        /// <summary>
        /// Same contract as the switch-based readers above, expressed as nested ifs: numbers 1, 2
        /// and 3 are assigned, and every other number is skipped.
        /// </summary>
        private static GetFriendUserListRequest Read(GetFriendUserListRequest obj, ProtoReader reader)
        {
            for (int num = reader.ReadFieldHeader(); num > 0; num = reader.ReadFieldHeader())
            {
                // The branches are tested from the outside in: a header of 3 passes the first two
                // checks and lands in the innermost else, while a header of 7 fails all three and
                // is skipped.
                if (num != 1)
                {
                    if (num != 2)
                    {
                        if (num != 3)
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new GetFriendUserListRequest(), reader);
                            }

                            // Skipping keeps the reader aligned even when a sender includes fields
                            // this request type does not define.
                            reader.SkipField();
                        }
                        else
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new GetFriendUserListRequest(), reader);
                            }

                            obj.ServerKey = reader.ReadInt32();
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new GetFriendUserListRequest(), reader);
                        }

                        string text = reader.ReadString();
                        if (text != null)
                        {
                            obj.UserUUID = text;
                        }
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new GetFriendUserListRequest(), reader);
                    }

                    obj.UserKey = reader.ReadInt64();
                }
            }

            // Empty input still produces a new instance, matching the other readers.
            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new GetFriendUserListRequest(), reader);
            }

            return obj;
        }

        /// <summary>
        /// Writes the three shared fields plus IntervalRegenType as field 4, encoded as an int32
        /// varint.
        /// </summary>
        private static void Write(GetIntervalRegenStateRequest obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(GetIntervalRegenStateRequest))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GetIntervalRegenStateRequest), obj.GetType());
            }

            long userKey = obj.UserKey;
            if (userKey != 0L)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt64(userKey, writer);
            }

            string userUUID = obj.UserUUID;
            if (userUUID != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(userUUID, writer);
            }

            int serverKey = obj.ServerKey;
            if (serverKey != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(serverKey, writer);
            }

            // The enum is compared with the zero value of its underlying type, so the member that
            // equals zero is never written and reads back as the new instance's default.
            GlobalConsts.IntervalRegenTypes intervalRegenType = obj.IntervalRegenType;
            if (intervalRegenType != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                // The cast writes the enum's numeric value. If a member's number changes, messages
                // already sent decode to a different member.
                ProtoWriter.WriteInt32((int)intervalRegenType, writer);
            }
        }

        /// <summary>
        /// Decodes fields 1 to 4 of an interval regen request; field 4 becomes the enum through a
        /// direct cast.
        /// </summary>
        private static GetIntervalRegenStateRequest Read(GetIntervalRegenStateRequest obj, ProtoReader reader)
        {
            for (int num = reader.ReadFieldHeader(); num > 0; num = reader.ReadFieldHeader())
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new GetIntervalRegenStateRequest(), reader);
                        }

                        obj.UserKey = reader.ReadInt64();
                        continue;
                    case 2:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new GetIntervalRegenStateRequest(), reader);
                        }

                        string text = reader.ReadString();
                        if (text != null)
                        {
                            obj.UserUUID = text;
                        }

                        continue;
                    case 3:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new GetIntervalRegenStateRequest(), reader);
                        }

                        obj.ServerKey = reader.ReadInt32();
                        continue;
                    case 4:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new GetIntervalRegenStateRequest(), reader);
                        }

                        // The cast does not validate the number, so any int32 is accepted,
                        // including one with no named member of IntervalRegenTypes.
                        obj.IntervalRegenType = (GlobalConsts.IntervalRegenTypes)reader.ReadInt32();
                        continue;
                }

                // Unknown numbers, for example a field 5, end up here and are skipped after the
                // instance is ensured.
                if (obj == null)
                {
                    ProtoReader.NoteObject(obj = new GetIntervalRegenStateRequest(), reader);
                }

                reader.SkipField();
            }

            // Guarantees a non-null result when no header was read.
            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new GetIntervalRegenStateRequest(), reader);
            }

            return obj;
        }

        /// <summary>
        /// Field 4 here carries ItemId as an int32 varint. A zero ItemId is not written, so it
        /// reads back as the instance default.
        /// </summary>
        private static void Write(GetInventoryValueRequest obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(GetInventoryValueRequest))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GetInventoryValueRequest), obj.GetType());
            }

            long userKey = obj.UserKey;
            if (userKey != 0L)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt64(userKey, writer);
            }

            string userUUID = obj.UserUUID;
            if (userUUID != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(userUUID, writer);
            }

            int serverKey = obj.ServerKey;
            if (serverKey != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(serverKey, writer);
            }

            // With UserKey 5, UUID null, ServerKey 0 and ItemId 3, the output is 08 05 20 03: only
            // fields 1 and 4 appear, and the tag for field 4 is (4 shl 3) | 0 = 32, which is 0x20.
            int itemId = obj.ItemId;
            if (itemId != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(itemId, writer);
            }
        }

        /// <summary>
        /// Mirrors the Write above, reading fields 1 to 4 in whatever order they arrive.
        /// </summary>
        private static GetInventoryValueRequest Read(GetInventoryValueRequest obj, ProtoReader reader)
        {
            for (int num = reader.ReadFieldHeader(); num > 0; num = reader.ReadFieldHeader())
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new GetInventoryValueRequest(), reader);
                            }
                            
                            // Reading into a local first and then assigning behaves the same as
                            // assigning directly, as the other readers do.
                            long userKey = reader.ReadInt64();
                            obj.UserKey = userKey;
                            continue;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new GetInventoryValueRequest(), reader);
                            }
                            
                            // A null string from the reader leaves UserUUID unchanged.
                            string text = reader.ReadString();
                            if (text != null)
                            {
                                obj.UserUUID = text;
                            }
                            
                            continue;
                        }
                    case 3:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new GetInventoryValueRequest(), reader);
                            }
                            
                            int serverKey = reader.ReadInt32();
                            obj.ServerKey = serverKey;
                            continue;
                        }
                    case 4:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new GetInventoryValueRequest(), reader);
                            }
                            
                            // ItemId is read as int32 to match the varint written for field 4.
                            int itemId = reader.ReadInt32();
                            obj.ItemId = itemId;
                            continue;
                        }
                }

                if (obj == null)
                {
                    ProtoReader.NoteObject(obj = new GetInventoryValueRequest(), reader);
                }

                // Consumes the payload of any unrecognized field so the loop stays aligned on
                // headers.
                reader.SkipField();
            }

            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new GetInventoryValueRequest(), reader);
            }

            return obj;
        }

        /// <summary>
        /// Writes only the three shared fields. An object with all three at zero or null produces
        /// an empty message, which the Read below turns into a fresh instance.
        /// </summary>
        private static void Write(GetLimitSystemDataListRequest obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(GetLimitSystemDataListRequest))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GetLimitSystemDataListRequest), obj.GetType());
            }

            long userKey = obj.UserKey;
            if (userKey != 0L)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt64(userKey, writer);
            }

            string userUUID = obj.UserUUID;
            if (userUUID != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(userUUID, writer);
            }

            int serverKey = obj.ServerKey;
            if (serverKey != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(serverKey, writer);
            }
        }

        /// <summary>
        /// Accepts fields 1 to 3 and skips the rest. A duplicated field keeps the last value seen.
        /// </summary>
        private static GetLimitSystemDataListRequest Read(GetLimitSystemDataListRequest obj, ProtoReader reader)
        {
            for (int num = reader.ReadFieldHeader(); num > 0; num = reader.ReadFieldHeader())
            {
                // The nested ifs test 1, then 2, then 3, and anything else reaches the skip
                // branch.
                if (num != 1)
                {
                    if (num != 2)
                    {
                        if (num != 3)
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new GetLimitSystemDataListRequest(), reader);
                            }

                            // Skipping unrecognized fields lets this reader accept messages that
                            // carry extra numbers.
                            reader.SkipField();
                        }
                        else
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new GetLimitSystemDataListRequest(), reader);
                            }

                            obj.ServerKey = reader.ReadInt32();
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new GetLimitSystemDataListRequest(), reader);
                        }

                        string text = reader.ReadString();
                        if (text != null)
                        {
                            obj.UserUUID = text;
                        }
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new GetLimitSystemDataListRequest(), reader);
                    }

                    obj.UserKey = reader.ReadInt64();
                }
            }

            // The instance exists even when the message was empty.
            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new GetLimitSystemDataListRequest(), reader);
            }

            return obj;
        }

        /// <summary>
        /// Serializes the shared three-field request shape. Zero keys and a null UUID are left out
        /// of the output.
        /// </summary>
        private static void Write(GetLoginRewardInfoListRequest obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(GetLoginRewardInfoListRequest))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GetLoginRewardInfoListRequest), obj.GetType());
            }

            long userKey = obj.UserKey;
            if (userKey != 0L)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt64(userKey, writer);
            }

            string userUUID = obj.UserUUID;
            if (userUUID != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(userUUID, writer);
            }

            int serverKey = obj.ServerKey;
            if (serverKey != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(serverKey, writer);
            }
        }

        /// <summary>
        /// Decodes the three shared fields and skips anything else, with lazy creation as in the
        /// readers above.
        /// </summary>
        private static GetLoginRewardInfoListRequest Read(GetLoginRewardInfoListRequest obj, ProtoReader reader)
        {
            for (int num = reader.ReadFieldHeader(); num > 0; num = reader.ReadFieldHeader())
            {
                // A header of 2 passes the first check, fails the second and reads the
                // length-delimited UUID in the else branch.
                if (num != 1)
                {
                    if (num != 2)
                    {
                        if (num != 3)
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new GetLoginRewardInfoListRequest(), reader);
                            }

                            reader.SkipField();
                        }
                        else
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new GetLoginRewardInfoListRequest(), reader);
                            }

                            obj.ServerKey = reader.ReadInt32();
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new GetLoginRewardInfoListRequest(), reader);
                        }

                        string text = reader.ReadString();
                        if (text != null)
                        {
                            obj.UserUUID = text;
                        }
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new GetLoginRewardInfoListRequest(), reader);
                    }

                    obj.UserKey = reader.ReadInt64();
                }
            }

            // Returns a new instance when no field was present, so callers never receive null.
            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new GetLoginRewardInfoListRequest(), reader);
            }

            return obj;
        }

        /// <summary>
        /// Writes the same three fields in ascending number order. The readers do not depend on
        /// that order, since they dispatch on each header.
        /// </summary>
        private static void Write(GetLoginRewardStatusRequest obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(GetLoginRewardStatusRequest))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GetLoginRewardStatusRequest), obj.GetType());
            }

            long userKey = obj.UserKey;
            if (userKey != 0L)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt64(userKey, writer);
            }

            string userUUID = obj.UserUUID;
            if (userUUID != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(userUUID, writer);
            }

            int serverKey = obj.ServerKey;
            if (serverKey != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(serverKey, writer);
            }
        }

        /// <summary>
        /// Reads fields 1 to 3. Each assignment overwrites any earlier value for the same number.
        /// </summary>
        private static GetLoginRewardStatusRequest Read(GetLoginRewardStatusRequest obj, ProtoReader reader)
        {
            for (int num = reader.ReadFieldHeader(); num > 0; num = reader.ReadFieldHeader())
            {
                // Header 1 goes to the outermost else, which reads UserKey as int64. Headers other
                // than 1 to 3 are skipped.
                if (num != 1)
                {
                    if (num != 2)
                    {
                        if (num != 3)
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new GetLoginRewardStatusRequest(), reader);
                            }

                            reader.SkipField();
                        }
                        else
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new GetLoginRewardStatusRequest(), reader);
                            }

                            obj.ServerKey = reader.ReadInt32();
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new GetLoginRewardStatusRequest(), reader);
                        }

                        string text = reader.ReadString();
                        if (text != null)
                        {
                            obj.UserUUID = text;
                        }
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new GetLoginRewardStatusRequest(), reader);
                    }

                    obj.UserKey = reader.ReadInt64();
                }
            }

            // Ensures a non-null return for input with no fields.
            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new GetLoginRewardStatusRequest(), reader);
            }

            return obj;
        }

        /// <summary>
        /// Emits fields 1 to 3 only when they hold non-default values.
        /// </summary>
        private static void Write(GetMailStatusRequest obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(GetMailStatusRequest))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GetMailStatusRequest), obj.GetType());
            }

            long userKey = obj.UserKey;
            if (userKey != 0L)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt64(userKey, writer);
            }

            string userUUID = obj.UserUUID;
            if (userUUID != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(userUUID, writer);
            }

            int serverKey = obj.ServerKey;
            if (serverKey != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(serverKey, writer);
            }
        }

        /// <summary>
        /// Mirror of the Write above: assigns fields 1 to 3 and skips the rest.
        /// </summary>
        private static GetMailStatusRequest Read(GetMailStatusRequest obj, ProtoReader reader)
        {
            for (int num = reader.ReadFieldHeader(); num > 0; num = reader.ReadFieldHeader())
            {
                // Dispatch by nested comparison: 1 sets UserKey, 2 sets UserUUID, 3 sets
                // ServerKey, and any other number is skipped.
                if (num != 1)
                {
                    if (num != 2)
                    {
                        if (num != 3)
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new GetMailStatusRequest(), reader);
                            }

                            reader.SkipField();
                        }
                        else
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new GetMailStatusRequest(), reader);
                            }

                            obj.ServerKey = reader.ReadInt32();
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new GetMailStatusRequest(), reader);
                        }

                        string text = reader.ReadString();
                        if (text != null)
                        {
                            obj.UserUUID = text;
                        }
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new GetMailStatusRequest(), reader);
                    }

                    obj.UserKey = reader.ReadInt64();
                }
            }

            // Creates the object when the loop saw no headers, so the result is never null.
            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new GetMailStatusRequest(), reader);
            }

            return obj;
        }

        /// <summary>
        /// Adds PageIndex as field 4, written as an int32 varint after the three shared fields.
        /// </summary>
        private static void Write(GetMailListWithPageRequest obj, ProtoWriter writer)
        {
            // Rejects derived types, so only an exact GetMailListWithPageRequest is written.
            if (obj.GetType() != typeof(GetMailListWithPageRequest))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GetMailListWithPageRequest), obj.GetType());
            }

            long userKey = obj.UserKey;
            if (userKey != 0L)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt64(userKey, writer);
            }

            string userUUID = obj.UserUUID;
            if (userUUID != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(userUUID, writer);
            }

            int serverKey = obj.ServerKey;
            if (serverKey != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(serverKey, writer);
            }

            // A PageIndex of zero is left out. A reader that gets no field 4 keeps whatever page
            // value the new instance starts with, while page 1 is written as 20 01.
            int pageIndex = obj.PageIndex;
            if (pageIndex != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(pageIndex, writer);
            }
        }
    }
