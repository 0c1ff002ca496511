/*
 * Reads and writes several client-to-server request messages in the protobuf wire format, using
 * protobuf-net's ProtoReader and ProtoWriter through a TypeModel subclass. Each Write method first
 * checks the object's exact type. It then emits each property as a numbered field, leaving out any
 * property that still holds its zero, null or default value. Each Read method pulls field headers
 * until the reader reports the end, chooses the property by field number, creates the target
 * object the first time it is needed and skips numbers it does not know. Because default values
 * are never written, a Read fills only the fields that arrived and leaves every other property as
 * the target already held it.
 */
using System;
using ProtoBuf.Meta;
using ProtoBuf;
using global::System.IO;

public sealed partial class SMClientPacketDataSerializerRequest : TypeModel {
        /// <summary>
        /// Fills a GetSeedBookRequest from the reader: field 1 is UserKey, 2 is UserUUID and 3 is
        /// ServerKey. When a is passed in, incoming values are merged into that object. When a is
        /// null, a new instance is made as soon as any field, known or not, is seen, or at the end
        /// if the message held no fields.
        /// </summary>
        private static SM_Share.ClientServerPacket.ToServer.GetSeedBookRequest Read(SM_Share.ClientServerPacket.ToServer.GetSeedBookRequest a, ProtoReader b)
        {
            // Holds the field number of the current header. The loop condition both reads and
            // tests it, so each header is consumed once before its branch handles the payload.
            int num;
            // ReadFieldHeader yields 0 once the message, or the enclosing length-limited
            // sub-message, has no more fields, and that ends the loop. If a field number repeats,
            // its branch simply runs again, so for scalar fields the last value on the wire wins.
            while ((num = b.ReadFieldHeader()) > 0)
            {
                // The nested ifs act as a switch on the field number. Field 1 falls to the
                // outermost else, 2 to the middle else and 3 to the inner else; anything else
                // reaches the innermost branch.
                if (num != 1)
                {
                    if (num != 2)
                    {
                        if (num != 3)
                        {
                            // This lazy-create block is repeated in every branch so that the
                            // object exists before any value is stored into it, whichever field
                            // arrives first.
                            if (a == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.GetSeedBookRequest request = new SM_Share.ClientServerPacket.ToServer.GetSeedBookRequest();
                                // NoteObject registers the fresh instance with the reader before
                                // any of its fields are assigned; every creation site in these
                                // readers makes the same call.
                                ProtoReader.NoteObject(request, b);
                                a = request;
                            }
                            // Unknown field numbers are consumed with SkipField, which uses the
                            // header's wire type to step over the payload. A sender that adds
                            // extra fields therefore does not stop the fields after them from
                            // being parsed.
                            b.SkipField();
                        }
                        else
                        {
                            if (a == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.GetSeedBookRequest request2 = new SM_Share.ClientServerPacket.ToServer.GetSeedBookRequest();
                                ProtoReader.NoteObject(request2, b);
                                a = request2;
                            }
                            // ServerKey arrives as a varint, and ReadInt32 turns it into a signed
                            // 32-bit value.
                            int num2 = b.ReadInt32();
                            a.ServerKey = num2;
                        }
                    }
                    else
                    {
                        if (a == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetSeedBookRequest request3 = new SM_Share.ClientServerPacket.ToServer.GetSeedBookRequest();
                            ProtoReader.NoteObject(request3, b);
                            a = request3;
                        }
                        string text = b.ReadString();
                        // A null from ReadString leaves the existing UserUUID untouched. An empty
                        // string is stored as an empty string, so a "" that was written comes back
                        // as "" rather than null.
                        if (text != null)
                        {
                            a.UserUUID = text;
                        }
                    }
                }
                else
                {
                    if (a == null)
                    {
                        SM_Share.ClientServerPacket.ToServer.GetSeedBookRequest request4 = new SM_Share.ClientServerPacket.ToServer.GetSeedBookRequest();
                        ProtoReader.NoteObject(request4, b);
                        a = request4;
                    }
                    // UserKey is the only 64-bit value in this message, so it is read with
                    // ReadInt64 instead of ReadInt32.
                    long num3 = b.ReadInt64();
                    a.UserKey = num3;
                }
            }
            // Ensures a non-null result for an empty message. If there were no headers at all, no
            // branch ran, so a zero-length payload still decodes to a new request with default
            // properties.
            if (a == null)
            {
                SM_Share.ClientServerPacket.ToServer.GetSeedBookRequest request5 = new SM_Share.ClientServerPacket.ToServer.GetSeedBookRequest();
                ProtoReader.NoteObject(request5, b);
                a = request5;
            }
            return a;
        }

        /// <summary>
        /// Emits a BuySeedBookRequest as protobuf fields 1 to 4 and 6 to 9, in ascending order,
        /// each only when its value is non-zero or non-null. Example: UserKey 5, SeedId 3 and every
        /// other property zero or null produce header byte 0x08 ((1&lt;&lt;3)|0), value 5, then
        /// header 0x20 ((4&lt;&lt;3)|0), value 3, four bytes in all.
        /// </summary>
        private static void Write(SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest a, ProtoWriter b)
        {
            // ThrowUnexpectedSubtype raises an exception for any derived type, because only the
            // fields of this exact type are written here.
            if (a.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest), a.GetType());
            }
            long num = a.UserKey;
            // Zero is the protobuf default for numeric fields, so it is not written. A reader that
            // starts from a new object gets 0 anyway, but a reader merging into an existing object
            // keeps that object's old value for any field left out this way.
            if (num != 0L)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                ProtoWriter.WriteInt64(num, b);
            }
            string userUUID = a.UserUUID;
            // Null strings are left out. An empty string is still written as field 2, with header
            // byte 0x12 ((2<<3)|2) and a zero length prefix.
            if (userUUID != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                ProtoWriter.WriteString(userUUID, b);
            }
            int serverKey = a.ServerKey;
            // A negative ServerKey is still written. Under the protobuf int32 varint rule it takes
            // ten bytes on the wire, while small positive values take one.
            if (serverKey != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
                ProtoWriter.WriteInt32(serverKey, b);
            }
            int seedId = a.SeedId;
            if (seedId != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
                ProtoWriter.WriteInt32(seedId, b);
            }
            // This message does not use field number 5: after SeedId at 4, the numbering continues
            // at 6. The Read below sends an incoming field 5 to its skip branch.
            int useMoney = a.UseMoney;
            if (useMoney != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
                ProtoWriter.WriteInt32(useMoney, b);
            }
            int useStar = a.UseStar;
            if (useStar != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
                ProtoWriter.WriteInt32(useStar, b);
            }
            int currentMoney = a.CurrentMoney;
            if (currentMoney != 0)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
                ProtoWriter.WriteInt32(currentMoney, b);
            }
            int currentStar = a.CurrentStar;
            if (currentStar != 0)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
                ProtoWriter.WriteInt32(currentStar, b);
            }
        }

        /// <summary>
        /// Fills a BuySeedBookRequest from the reader, mirroring the Write above: 1 UserKey, 2
        /// UserUUID, 3 ServerKey, 4 SeedId, 6 UseMoney, 7 UseStar, 8 CurrentMoney and 9
        /// CurrentStar. Like the other readers, it merges into a when a is given and otherwise
        /// creates a new instance when first needed.
        /// </summary>
        private static SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest Read(SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                // The field numbers are split into two ranges to keep the if chains short: up to
                // 6, and above 6. Each range has its own skip branch. Example: header 8 fails num
                // <= 6, passes num != 7, fails num != 8 and lands on CurrentMoney.
                if (num <= 6)
                {
                    if (num != 1)
                    {
                        if (num != 2)
                        {
                            if (num != 3)
                            {
                                if (num != 4)
                                {
                                    if (num != 6)
                                    {
                                        if (a == null)
                                        {
                                            SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest request10 = new SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest();
                                            ProtoReader.NoteObject(request10, b);
                                            a = request10;
                                        }
                                        // The loop condition already excludes numbers below 1, so
                                        // within the lower range only field 5 can reach this skip.
                                        b.SkipField();
                                    }
                                    else
                                    {
                                        if (a == null)
                                        {
                                            SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest request = new SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest();
                                            ProtoReader.NoteObject(request, b);
                                            a = request;
                                        }
                                        // Each int field is read as a varint into a signed 32-bit
                                        // value. The local num2 is reused across branches because
                                        // only one branch runs per header.
                                        int num2 = b.ReadInt32();
                                        a.UseMoney = num2;
                                    }
                                }
                                else
                                {
                                    if (a == null)
                                    {
                                        SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest request2 = new SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest();
                                        ProtoReader.NoteObject(request2, b);
                                        a = request2;
                                    }
                                    int num2 = b.ReadInt32();
                                    a.SeedId = num2;
                                }
                            }
                            else
                            {
                                if (a == null)
                                {
                                    SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest request3 = new SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest();
                                    ProtoReader.NoteObject(request3, b);
                                    a = request3;
                                }
                                int num2 = b.ReadInt32();
                                a.ServerKey = num2;
                            }
                        }
                        else
                        {
                            if (a == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest request4 = new SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest();
                                ProtoReader.NoteObject(request4, b);
                                a = request4;
                            }
                            string text = b.ReadString();
                            if (text != null)
                            {
                                a.UserUUID = text;
                            }
                        }
                    }
                    else
                    {
                        if (a == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest request5 = new SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest();
                            ProtoReader.NoteObject(request5, b);
                            a = request5;
                        }
                        long num3 = b.ReadInt64();
                        a.UserKey = num3;
                    }
                }
                else if (num != 7)
                {
                    if (num != 8)
                    {
                        if (num != 9)
                        {
                            if (a == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest request11 = new SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest();
                                ProtoReader.NoteObject(request11, b);
                                a = request11;
                            }
                            // Any field number above 9 reaches this branch and is skipped.
                            b.SkipField();
                        }
                        else
                        {
                            if (a == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest request6 = new SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest();
                                ProtoReader.NoteObject(request6, b);
                                a = request6;
                            }
                            int num2 = b.ReadInt32();
                            a.CurrentStar = num2;
                        }
                    }
                    else
                    {
                        if (a == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest request7 = new SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest();
                            ProtoReader.NoteObject(request7, b);
                            a = request7;
                        }
                        int num2 = b.ReadInt32();
                        a.CurrentMoney = num2;
                    }
                }
                else
                {
                    if (a == null)
                    {
                        SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest request8 = new SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest();
                        ProtoReader.NoteObject(request8, b);
                        a = request8;
                    }
                    int num2 = b.ReadInt32();
                    a.UseStar = num2;
                }
            }
            // As in the other readers, an empty payload still yields a new BuySeedBookRequest
            // rather than null.
            if (a == null)
            {
                SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest request9 = new SM_Share.ClientServerPacket.ToServer.BuySeedBookRequest();
                ProtoReader.NoteObject(request9, b);
                a = request9;
            }
            return a;
        }

        /// <summary>
        /// Emits a PlantSeedUseSeedBookRequest as fields 1 to 13, each only when it differs from
        /// its default. Short, enum and int properties all go out as varints. The TimeSpan goes out
        /// last, as a length-delimited sub-message.
        /// </summary>
        private static void Write(SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest a, ProtoWriter b)
        {
            if (a.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest), a.GetType());
            }
            long num = a.UserKey;
            if (num != 0L)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                ProtoWriter.WriteInt64(num, b);
            }
            string userUUID = a.UserUUID;
            if (userUUID != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                ProtoWriter.WriteString(userUUID, b);
            }
            int serverKey = a.ServerKey;
            if (serverKey != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
                ProtoWriter.WriteInt32(serverKey, b);
            }
            // FlowerpotSlotId is a short and is written with WriteInt16 under the same Variant
            // wire type as the int fields. The Read below takes it back with ReadInt16.
            short flowerpotSlotId = a.FlowerpotSlotId;
            if (flowerpotSlotId != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
                ProtoWriter.WriteInt16((short)flowerpotSlotId, b);
            }
            GlobalConsts.PlantTypes currentPlantType = a.CurrentPlantType;
            // default(GlobalConsts.PlantTypes) is the enum value with numeric value 0. A plant
            // type of 0 is therefore not sent, and it reads back as 0 on a new object.
            if (currentPlantType != default(GlobalConsts.PlantTypes))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
                // The enum is widened to int for the wire. The Read below narrows it with a
                // checked cast to short, so only values within the short range can be read back.
                ProtoWriter.WriteInt32((int)currentPlantType, b);
            }
            // The Current... fields (6 to 8) and the Plant... fields (9 to 11) are plain int32
            // varints, each omitted when it is 0.
            int currentSeedId = a.CurrentSeedId;
            if (currentSeedId != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
                ProtoWriter.WriteInt32(currentSeedId, b);
            }
            int currentMandrakeId = a.CurrentMandrakeId;
            if (currentMandrakeId != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
                ProtoWriter.WriteInt32(currentMandrakeId, b);
            }
            int currentTalkCollectionId = a.CurrentTalkCollectionId;
            if (currentTalkCollectionId != 0)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
                ProtoWriter.WriteInt32(currentTalkCollectionId, b);
            }
            int plantSeedId = a.PlantSeedId;
            if (plantSeedId != 0)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
                ProtoWriter.WriteInt32(plantSeedId, b);
            }
            int plantMandrakeId = a.PlantMandrakeId;
            if (plantMandrakeId != 0)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, b);
                ProtoWriter.WriteInt32(plantMandrakeId, b);
            }
            int plantTalkCollectionId = a.PlantTalkCollectionId;
            if (plantTalkCollectionId != 0)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
                ProtoWriter.WriteInt32(plantTalkCollectionId, b);
            }
            // PlantDisplayType is field 12, a short written the same way as FlowerpotSlotId.
            short plantDisplayType = a.PlantDisplayType;
            if (plantDisplayType != 0)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, b);
                ProtoWriter.WriteInt16((short)plantDisplayType, b);
            }
            TimeSpan plantIntervalTime = a.PlantIntervalTime;
            // TimeSpan.Zero is the default and is left out. Any other span, including a negative
            // one, is written.
            if (plantIntervalTime != TimeSpan.Zero)
            {
                // WireType.String marks a length-prefixed payload, which is what
                // BclHelpers.WriteTimeSpan emits. The header byte is (13<<3)|2 = 106.
                ProtoWriter.WriteFieldHeader(13, WireType.String, b);
                BclHelpers.WriteTimeSpan(plantIntervalTime, b);
            }
        }

        /// <summary>
        /// Fills a PlantSeedUseSeedBookRequest from the reader, using the same field numbers as the
        /// Write above. The headers are grouped into three ranges, 1 to 8, 9 to 11, and 12 and up,
        /// and the first range is split again at 5, so each header is resolved in a few
        /// comparisons. Every range ends in its own skip branch for numbers outside the known set.
        /// </summary>
        private static SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest Read(SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                if (num <= 8)
                {
                    if (num <= 5)
                    {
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
                                            if (a == null)
                                            {
                                                SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest request15 = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest();
                                                ProtoReader.NoteObject(request15, b);
                                                a = request15;
                                            }
                                            b.SkipField();
                                        }
                                        else
                                        {
                                            if (a == null)
                                            {
                                                SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest request = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest();
                                                ProtoReader.NoteObject(request, b);
                                                a = request;
                                            }
                                            // The plant type arrives as an int32 varint and is
                                            // narrowed to short in a checked context before the
                                            // enum cast. A value outside -32768..32767, such as
                                            // 40000, throws OverflowException and aborts the read
                                            // instead of wrapping.
                                            GlobalConsts.PlantTypes currentPlantType = (GlobalConsts.PlantTypes)checked((short)b.ReadInt32());
                                            a.CurrentPlantType = currentPlantType;
                                        }
                                    }
                                    else
                                    {
                                        if (a == null)
                                        {
                                            SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest request2 = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest();
                                            ProtoReader.NoteObject(request2, b);
                                            a = request2;
                                        }
                                        // ReadInt16 pairs with the WriteInt16 used for
                                        // FlowerpotSlotId in the Write above.
                                        short num2 = b.ReadInt16();
                                        a.FlowerpotSlotId = num2;
                                    }
                                }
                                else
                                {
                                    if (a == null)
                                    {
                                        SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest request3 = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest();
                                        ProtoReader.NoteObject(request3, b);
                                        a = request3;
                                    }
                                    int num3 = b.ReadInt32();
                                    a.ServerKey = num3;
                                }
                            }
                            else
                            {
                                if (a == null)
                                {
                                    SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest request4 = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest();
                                    ProtoReader.NoteObject(request4, b);
                                    a = request4;
                                }
                                string text = b.ReadString();
                                if (text != null)
                                {
                                    a.UserUUID = text;
                                }
                            }
                        }
                        else
                        {
                            if (a == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest request5 = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest();
                                ProtoReader.NoteObject(request5, b);
                                a = request5;
                            }
                            long num4 = b.ReadInt64();
                            a.UserKey = num4;
                        }
                    }
                    else if (num != 6)
                    {
                        if (num != 7)
                        {
                            if (num != 8)
                            {
                                if (a == null)
                                {
                                    SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest request16 = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest();
                                    ProtoReader.NoteObject(request16, b);
                                    a = request16;
                                }
                                b.SkipField();
                            }
                            else
                            {
                                if (a == null)
                                {
                                    SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest request6 = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest();
                                    ProtoReader.NoteObject(request6, b);
                                    a = request6;
                                }
                                int num3 = b.ReadInt32();
                                a.CurrentTalkCollectionId = num3;
                            }
                        }
                        else
                        {
                            if (a == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest request7 = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest();
                                ProtoReader.NoteObject(request7, b);
                                a = request7;
                            }
                            int num3 = b.ReadInt32();
                            a.CurrentMandrakeId = num3;
                        }
                    }
                    else
                    {
                        if (a == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest request8 = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest();
                            ProtoReader.NoteObject(request8, b);
                            a = request8;
                        }
                        int num3 = b.ReadInt32();
                        a.CurrentSeedId = num3;
                    }
                }
                else if (num <= 11)
                {
                    // Trace for header 9: num <= 8 fails, num <= 11 passes, and num == 9 selects
                    // PlantSeedId. Header 10 makes num != 10 false and lands on PlantMandrakeId;
                    // header 11 lands on PlantTalkCollectionId.
                    if (num == 9)
                    {
                        if (a == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest request9 = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest();
                            ProtoReader.NoteObject(request9, b);
                            a = request9;
                        }
                        int num3 = b.ReadInt32();
                        a.PlantSeedId = num3;
                    }
                    else if (num != 10)
                    {
                        if (num != 11)
                        {
                            if (a == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest request17 = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest();
                                ProtoReader.NoteObject(request17, b);
                                a = request17;
                            }
                            b.SkipField();
                        }
                        else
                        {
                            if (a == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest request10 = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest();
                                ProtoReader.NoteObject(request10, b);
                                a = request10;
                            }
                            int num3 = b.ReadInt32();
                            a.PlantTalkCollectionId = num3;
                        }
                    }
                    else
                    {
                        if (a == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest request11 = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest();
                            ProtoReader.NoteObject(request11, b);
                            a = request11;
                        }
                        int num3 = b.ReadInt32();
                        a.PlantMandrakeId = num3;
                    }
                }
                else if (num != 12)
                {
                    // Numbers above 11 arrive here. 12 is handled by the outer else and 13 by the
                    // TimeSpan branch; 14 and higher are skipped.
                    if (num != 13)
                    {
                        if (a == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest request18 = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest();
                            ProtoReader.NoteObject(request18, b);
                            a = request18;
                        }
                        b.SkipField();
                    }
                    else
                    {
                        if (a == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest request12 = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest();
                            ProtoReader.NoteObject(request12, b);
                            a = request12;
                        }
                        // BclHelpers.ReadTimeSpan reads the length-prefixed sub-message that
                        // WriteTimeSpan produced and restores the span that was written.
                        TimeSpan plantIntervalTime = BclHelpers.ReadTimeSpan(b);
                        a.PlantIntervalTime = plantIntervalTime;
                    }
                }
                else
                {
                    if (a == null)
                    {
                        SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest request13 = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest();
                        ProtoReader.NoteObject(request13, b);
                        a = request13;
                    }
                    // PlantDisplayType is read as a short, matching the WriteInt16 used for it.
                    short num5 = b.ReadInt16();
                    a.PlantDisplayType = num5;
                }
            }
            // Prevents a null return when the payload carried no fields.
            if (a == null)
            {
                SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest request14 = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseSeedBookRequest();
                ProtoReader.NoteObject(request14, b);
                a = request14;
            }
            return a;
        }

        /// <summary>
        /// Writes a GetLoginLimitRewardInfoListRequest, which has only the three fields shared by
        /// these requests: UserKey as 1, UserUUID as 2 and ServerKey as 3. When all three hold
        /// defaults, the writer emits nothing, and the Read below turns that empty payload back
        /// into a new request.
        /// </summary>
        private static void Write(SM_Share.ClientServerPacket.ToServer.GetLoginLimitRewardInfoListRequest a, ProtoWriter b)
        {
            // The guard runs before the first field is written, so a rejected subtype leaves
            // nothing partly written to b.
            if (a.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.GetLoginLimitRewardInfoListRequest))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.GetLoginLimitRewardInfoListRequest), a.GetType());
            }
            long num = a.UserKey;
            if (num != 0L)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                ProtoWriter.WriteInt64(num, b);
            }
            string userUUID = a.UserUUID;
            if (userUUID != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                ProtoWriter.WriteString(userUUID, b);
            }
            int serverKey = a.ServerKey;
            if (serverKey != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
                ProtoWriter.WriteInt32(serverKey, b);
            }
        }

        /// <summary>
        /// Uses the same field layout and merge behaviour as the GetSeedBookRequest reader at the
        /// top: 1 UserKey, 2 UserUUID, 3 ServerKey, and every other number skipped.
        /// </summary>
        private static SM_Share.ClientServerPacket.ToServer.GetLoginLimitRewardInfoListRequest Read(SM_Share.ClientServerPacket.ToServer.GetLoginLimitRewardInfoListRequest a, ProtoReader b)
        {
            int num;
            // A message that holds only unknown fields still yields a new object, created in the
            // skip branch on the first such field.
            while ((num = b.ReadFieldHeader()) > 0)
            {
                if (num != 1)
                {
                    if (num != 2)
                    {
                        if (num != 3)
                        {
                            if (a == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.GetLoginLimitRewardInfoListRequest request = new SM_Share.ClientServerPacket.ToServer.GetLoginLimitRewardInfoListRequest();
                                ProtoReader.NoteObject(request, b);
                                a = request;
                            }
                            // Covers every field number other than 1, 2 and 3.
                            b.SkipField();
                        }
                        else
                        {
                            if (a == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.GetLoginLimitRewardInfoListRequest request2 = new SM_Share.ClientServerPacket.ToServer.GetLoginLimitRewardInfoListRequest();
                                ProtoReader.NoteObject(request2, b);
                                a = request2;
                            }
                            int num2 = b.ReadInt32();
                            a.ServerKey = num2;
                        }
                    }
                    else
                    {
                        if (a == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetLoginLimitRewardInfoListRequest request3 = new SM_Share.ClientServerPacket.ToServer.GetLoginLimitRewardInfoListRequest();
                            ProtoReader.NoteObject(request3, b);
                            a = request3;
                        }
                        // UserUUID is read as length-prefixed UTF-8 text, the wire form that
                        // WriteString produces.
                        string text = b.ReadString();
                        if (text != null)
                        {
                            a.UserUUID = text;
                        }
                    }
                }
                else
                {
                    if (a == null)
                    {
                        SM_Share.ClientServerPacket.ToServer.GetLoginLimitRewardInfoListRequest request4 = new SM_Share.ClientServerPacket.ToServer.GetLoginLimitRewardInfoListRequest();
                        ProtoReader.NoteObject(request4, b);
                        a = request4;
                    }
                    long num3 = b.ReadInt64();
                    a.UserKey = num3;
                }
            }
            // An empty payload leaves a null at this point, so a new request is created here to
            // keep the result non-null.
            if (a == null)
            {
                SM_Share.ClientServerPacket.ToServer.GetLoginLimitRewardInfoListRequest request5 = new SM_Share.ClientServerPacket.ToServer.GetLoginLimitRewardInfoListRequest();
                ProtoReader.NoteObject(request5, b);
                a = request5;
            }
            return a;
        }

        /// <summary>
        /// Writes an AcquireLoginLimitRewardRequest: the shared fields 1 to 3, then 4
        /// RewardLoginDay, 5 RewardItemType, 6 RewardItemID and 7 RewardItemCount, each left out
        /// when it holds its default. Example: RewardLoginDay 7 and RewardItemCount 2, with every
        /// other property zero or null, give header 0x20 then 7, and header 0x38 then 2.
        /// </summary>
        private static void Write(SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest a, ProtoWriter b)
        {
            if (a.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest), a.GetType());
            }
            long num = a.UserKey;
            if (num != 0L)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                ProtoWriter.WriteInt64(num, b);
            }
            string userUUID = a.UserUUID;
            if (userUUID != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                ProtoWriter.WriteString(userUUID, b);
            }
            int serverKey = a.ServerKey;
            if (serverKey != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
                ProtoWriter.WriteInt32(serverKey, b);
            }
            // RewardLoginDay is a short written as a varint. It pairs with ReadInt16 in the Read
            // below.
            short rewardLoginDay = a.RewardLoginDay;
            if (rewardLoginDay != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
                ProtoWriter.WriteInt16((short)rewardLoginDay, b);
            }
            GlobalConsts.ItemTypes rewardItemType = a.RewardItemType;
            // An item type whose numeric value is 0 is the enum default and is not sent.
            if (rewardItemType != default(GlobalConsts.ItemTypes))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
                // The item type is widened to int here and narrowed back with a checked short cast
                // on read, so a value above 32767 would throw when read back.
                ProtoWriter.WriteInt32((int)rewardItemType, b);
            }
            int rewardItemID = a.RewardItemID;
            if (rewardItemID != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
                ProtoWriter.WriteInt32(rewardItemID, b);
            }
            int rewardItemCount = a.RewardItemCount;
            if (rewardItemCount != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
                ProtoWriter.WriteInt32(rewardItemCount, b);
            }
        }

        /// <summary>
        /// Fills an AcquireLoginLimitRewardRequest from the reader. Field numbers up to 5 are
        /// resolved in one if chain and 6 and 7 in another; numbers above 7 are skipped. As in
        /// every reader here, a is created when first needed and the result is never null.
        /// </summary>
        private static SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest Read(SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                if (num <= 5)
                {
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
                                        if (a == null)
                                        {
                                            SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest request9 = new SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest();
                                            ProtoReader.NoteObject(request9, b);
                                            a = request9;
                                        }
                                        b.SkipField();
                                    }
                                    else
                                    {
                                        if (a == null)
                                        {
                                            SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest request = new SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest();
                                            ProtoReader.NoteObject(request, b);
                                            a = request;
                                        }
                                        // Checked narrowing: an incoming item type of, say, 70000
                                        // does not fit in a short, so it throws OverflowException
                                        // rather than becoming a wrapped enum value.
                                        GlobalConsts.ItemTypes rewardItemType = (GlobalConsts.ItemTypes)checked((short)b.ReadInt32());
                                        a.RewardItemType = rewardItemType;
                                    }
                                }
                                else
                                {
                                    if (a == null)
                                    {
                                        SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest request2 = new SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest();
                                        ProtoReader.NoteObject(request2, b);
                                        a = request2;
                                    }
                                    // RewardLoginDay is read with ReadInt16 to match the short
                                    // property and its WriteInt16 counterpart.
                                    short num2 = b.ReadInt16();
                                    a.RewardLoginDay = num2;
                                }
                            }
                            else
                            {
                                if (a == null)
                                {
                                    SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest request3 = new SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest();
                                    ProtoReader.NoteObject(request3, b);
                                    a = request3;
                                }
                                int num3 = b.ReadInt32();
                                a.ServerKey = num3;
                            }
                        }
                        else
                        {
                            if (a == null)
                            {
                                SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest request4 = new SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest();
                                ProtoReader.NoteObject(request4, b);
                                a = request4;
                            }
                            string text = b.ReadString();
                            if (text != null)
                            {
                                a.UserUUID = text;
                            }
                        }
                    }
                    else
                    {
                        if (a == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest request5 = new SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest();
                            ProtoReader.NoteObject(request5, b);
                            a = request5;
                        }
                        long num4 = b.ReadInt64();
                        a.UserKey = num4;
                    }
                }
                else if (num != 6)
                {
                    if (num != 7)
                    {
                        if (a == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest request10 = new SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest();
                            ProtoReader.NoteObject(request10, b);
                            a = request10;
                        }
                        // Field numbers 8 and higher fall here and are skipped, so the loop can
                        // continue with later headers.
                        b.SkipField();
                    }
                    else
                    {
                        if (a == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest request6 = new SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest();
                            ProtoReader.NoteObject(request6, b);
                            a = request6;
                        }
                        int num3 = b.ReadInt32();
                        a.RewardItemCount = num3;
                    }
                }
                else
                {
                    if (a == null)
                    {
                        SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest request7 = new SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest();
                        ProtoReader.NoteObject(request7, b);
                        a = request7;
                    }
                    // Field 6 is handled in the outer else because the test above was num != 6.
                    int num3 = b.ReadInt32();
                    a.RewardItemID = num3;
                }
            }
            if (a == null)
            {
                SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest request8 = new SM_Share.ClientServerPacket.ToServer.AcquireLoginLimitRewardRequest();
                ProtoReader.NoteObject(request8, b);
                a = request8;
            }
            // The returned object is either the caller's a, now updated, or the instance created
            // during this read.
            return a;
        }
}
