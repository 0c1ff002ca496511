/*
 * Serializes and deserializes four client-to-server request messages in the protocol buffers wire
 * format, using protobuf-net's ProtoWriter and ProtoReader inside a TypeModel that is split over
 * partial files. Each message type has a Write that emits only its non-default members, each under
 * a fixed field number, and a Read that rebuilds an instance by looping over field headers until
 * the reader reports none left. The field numbers and wire types in each Write must match the
 * cases in its paired Read, and must match what the other side of the connection uses. Otherwise
 * values land in the wrong property or fail to decode. Read takes either an existing instance to
 * fill or null, and creates an instance on first use so that its result is never null.
 */
using System;
using SM_Share.ClientServerPacket;
using SM_Share.ClientServerPacket.ToServer;

public sealed partial class SMClientPacketDataSerializerRequest : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Encodes an IncreaseMandrakeByCurrencyWithLimitSystemRequest as fields 1 to 12 in ascending
    /// order. obj must not be null, because the first step calls GetType on it. Each member is
    /// tested against its default before anything is emitted, so a zero number or a null UserUUID
    /// produces no bytes at all. A message whose members are all default therefore encodes as zero
    /// bytes.
    /// </summary>
    private static void Write(global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByCurrencyWithLimitSystemRequest obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact request type is accepted. A derived instance throws instead of being
        // written as the base type, which would drop whatever the subclass adds.
        if (obj.GetType() != typeof(global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByCurrencyWithLimitSystemRequest))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByCurrencyWithLimitSystemRequest), obj.GetType());
        // UserKey is the only 64-bit member in these messages and goes out as field 1 through
        // WriteInt64. The paired Read uses ReadInt64 for field 1, so both sides must change
        // together if the width changes.
        long field = obj.UserKey;
        // Skipping zero keeps the message short, but zero and an unset value look the same on the
        // wire. On reading, the reader simply leaves that property as it already was.
        if (field != default(long))
        {
            // The header is the varint of (field number << 3) | wire type. Worked example: field 1
            // with Variant (0) gives the header byte 0x08. A UserKey of 300 then follows as the
            // varint bytes 0xAC 0x02, for three bytes in all.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(field, writer);
        }

        string field2 = obj.UserUUID;
        // Only null is left out, because this is a reference test and not a length test. Field 2
        // uses the length-delimited String wire type, so its header is (2 << 3) | 2 = 0x12,
        // followed by a byte length and the UTF-8 bytes.
        if (field2 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(field2, writer);
        }

        // ServerKey and the int members after it are written as varints with WriteInt32. A
        // negative value is still written, because only zero is skipped. The protobuf format
        // sign-extends a negative int32 to a full ten-byte varint.
        int field3 = obj.ServerKey;
        if (field3 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(field3, writer);
        }

        // Read matches on these field numbers, not on the order of the blocks here. Reordering the
        // blocks changes only the byte order. Renumbering a field breaks decoding on any peer that
        // still uses the old numbers.
        int field4 = obj.MandrakeId;
        if (field4 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(field4, writer);
        }

        int field5 = obj.UseMoney;
        if (field5 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(field5, writer);
        }

        int field6 = obj.UseStar;
        if (field6 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(field6, writer);
        }

        int field7 = obj.MandrakeIncreaseCount;
        if (field7 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(field7, writer);
        }

        // Worked example: with CurrentMoney = 0 and CurrentStar = 5, nothing is written for field
        // 8. Field 9 then appears as header 0x48 ((9 << 3) | 0 = 72), followed by the byte 0x05.
        int field8 = obj.CurrentMoney;
        if (field8 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(field8, writer);
        }

        int field9 = obj.CurrentStar;
        if (field9 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(field9, writer);
        }

        int field10 = obj.CurrentMandrakeCount;
        if (field10 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(field10, writer);
        }

        int field11 = obj.CurrentLimitSystemCount;
        if (field11 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(field11, writer);
        }

        int field12 = obj.MaxLimitSystemCount;
        if (field12 != default(int))
        {
            // Field 12 has header (12 << 3) | 0 = 96 = 0x60, which is still one byte because it
            // stays below 128. Headers for field numbers 16 and above would need two bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(field12, writer);
        }
    }

    /// <summary>
    /// Fills obj, or a new instance if obj is null, from the reader's current message. Each field
    /// header yields its field number, and the switch routes it to the matching property using the
    /// same numbers as the Write above. When the same number occurs twice, the later value
    /// overwrites the earlier one.
    /// </summary>
    private static global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByCurrencyWithLimitSystemRequest Read(global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByCurrencyWithLimitSystemRequest obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader yields a positive field number for each field and 0 once the message's
        // data is exhausted, which ends the loop.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // Every case creates the instance lazily before its first assignment, so
                        // whichever field arrives first triggers construction. An instance passed
                        // in is updated in place and never replaced.
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByCurrencyWithLimitSystemRequest();
                            // NoteObject registers the new instance with the reader as soon as it
                            // is created, before any of its fields are set. The reader's object
                            // tracking therefore refers to the same object that is returned.
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        // Field 1 is read as a 64-bit value to match the WriteInt64 call in Write.
                        long field = reader.ReadInt64();
                        obj.UserKey = field;
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByCurrencyWithLimitSystemRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        // ReadString consumes the length prefix and that many UTF-8 bytes, which
                        // mirrors WriteString for field 2.
                        string field2 = reader.ReadString();
                        // A null result leaves any UserUUID already on a passed-in instance
                        // unchanged instead of clearing it.
                        if (field2 != null)
                            obj.UserUUID = field2;
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByCurrencyWithLimitSystemRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        int field3 = reader.ReadInt32();
                        obj.ServerKey = field3;
                        break;
                    }
                case 4:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByCurrencyWithLimitSystemRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        int field4 = reader.ReadInt32();
                        obj.MandrakeId = field4;
                        break;
                    }
                case 5:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByCurrencyWithLimitSystemRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        // Each int field is assigned without a check. An explicit 0 on the wire
                        // therefore overwrites an existing value, even though Write itself never
                        // sends zero.
                        int field5 = reader.ReadInt32();
                        obj.UseMoney = field5;
                        break;
                    }
                case 6:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByCurrencyWithLimitSystemRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        int field6 = reader.ReadInt32();
                        obj.UseStar = field6;
                        break;
                    }
                case 7:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByCurrencyWithLimitSystemRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        int field7 = reader.ReadInt32();
                        obj.MandrakeIncreaseCount = field7;
                        break;
                    }
                case 8:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByCurrencyWithLimitSystemRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        int field8 = reader.ReadInt32();
                        obj.CurrentMoney = field8;
                        break;
                    }
                case 9:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByCurrencyWithLimitSystemRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        int field9 = reader.ReadInt32();
                        obj.CurrentStar = field9;
                        break;
                    }
                case 10:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByCurrencyWithLimitSystemRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        int field10 = reader.ReadInt32();
                        obj.CurrentMandrakeCount = field10;
                        break;
                    }
                case 11:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByCurrencyWithLimitSystemRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        int field11 = reader.ReadInt32();
                        obj.CurrentLimitSystemCount = field11;
                        break;
                    }
                case 12:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByCurrencyWithLimitSystemRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        int field12 = reader.ReadInt32();
                        obj.MaxLimitSystemCount = field12;
                        break;
                    }
                // Unknown field numbers, such as ones a newer peer might add, are skipped rather
                // than rejected, so older code can still read newer messages. The object is still
                // created here, so input holding only unknown fields still yields an instance.
                default:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByCurrencyWithLimitSystemRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        // SkipField consumes the unknown field's value according to its wire type.
                        // The next ReadFieldHeader then starts at the following field.
                        reader.SkipField();
                        break;
                    }
            }
        }

        // This path runs when the input held no fields at all, for example the encoding of a
        // request whose members were all default. The caller then gets a new, noted instance
        // rather than null.
        if (obj == null)
        {
            obj = new global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByCurrencyWithLimitSystemRequest();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Encodes an IncreaseMandrakeByInventoryItemRequest as fields 1 to 9. Fields 1 to 4 and 7 use
    /// the same member names and numbers as in the currency request, while 5, 6, 8 and 9 hold the
    /// inventory members. A field number has meaning only within its own message type, so the same
    /// number names different members in different requests.
    /// </summary>
    private static void Write(global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByInventoryItemRequest obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByInventoryItemRequest))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByInventoryItemRequest), obj.GetType());
        long field = obj.UserKey;
        if (field != default(long))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(field, writer);
        }

        string field2 = obj.UserUUID;
        if (field2 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(field2, writer);
        }

        int field3 = obj.ServerKey;
        if (field3 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(field3, writer);
        }

        int field4 = obj.MandrakeId;
        if (field4 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(field4, writer);
        }

        // Worked example: UseInventoryItemId = 7 with UseInventoryItemCount = 0 produces only 0x28
        // 0x07 for field 5 ((5 << 3) | 0 = 40 = 0x28). Field 6 is absent, and the reader keeps
        // whatever count its instance already had.
        int field5 = obj.UseInventoryItemId;
        if (field5 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(field5, writer);
        }

        int field6 = obj.UseInventoryItemCount;
        if (field6 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(field6, writer);
        }

        int field7 = obj.MandrakeIncreaseCount;
        if (field7 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(field7, writer);
        }

        int field8 = obj.CurrentInventoryItemCount;
        if (field8 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(field8, writer);
        }

        // CurrentMandrakeCount is field 9 here but field 10 in the currency request. Code that
        // moves data between the two types must go through the properties, not reuse raw field
        // numbers.
        int field9 = obj.CurrentMandrakeCount;
        if (field9 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(field9, writer);
        }
    }

    /// <summary>
    /// Decodes the inventory-item request with the same lazy-creation loop, with cases for field
    /// numbers 1 to 9. Decoding goes by number only. If bytes written for the currency request
    /// reach this method, fields 5, 6 and 8 land in the inventory members, and fields 10 to 12 fall
    /// into the default branch and are skipped.
    /// </summary>
    private static global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByInventoryItemRequest Read(global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByInventoryItemRequest obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByInventoryItemRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        long field = reader.ReadInt64();
                        obj.UserKey = field;
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByInventoryItemRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        string field2 = reader.ReadString();
                        if (field2 != null)
                            obj.UserUUID = field2;
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByInventoryItemRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        int field3 = reader.ReadInt32();
                        obj.ServerKey = field3;
                        break;
                    }
                case 4:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByInventoryItemRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        int field4 = reader.ReadInt32();
                        obj.MandrakeId = field4;
                        break;
                    }
                case 5:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByInventoryItemRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        int field5 = reader.ReadInt32();
                        obj.UseInventoryItemId = field5;
                        break;
                    }
                case 6:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByInventoryItemRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        int field6 = reader.ReadInt32();
                        obj.UseInventoryItemCount = field6;
                        break;
                    }
                case 7:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByInventoryItemRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        int field7 = reader.ReadInt32();
                        obj.MandrakeIncreaseCount = field7;
                        break;
                    }
                case 8:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByInventoryItemRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        int field8 = reader.ReadInt32();
                        obj.CurrentInventoryItemCount = field8;
                        break;
                    }
                case 9:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByInventoryItemRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        int field9 = reader.ReadInt32();
                        obj.CurrentMandrakeCount = field9;
                        break;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByInventoryItemRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        reader.SkipField();
                        break;
                    }
            }
        }

        if (obj == null)
        {
            obj = new global::SM_Share.ClientServerPacket.ToServer.IncreaseMandrakeByInventoryItemRequest();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Encodes a GetExploreCompleteValueRequest as the shared fields 1 to 3 plus ExploreId as field
    /// 4. With every member default the output is zero bytes, which the paired Read turns back into
    /// a new instance.
    /// </summary>
    private static void Write(global::SM_Share.ClientServerPacket.ToServer.GetExploreCompleteValueRequest obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::SM_Share.ClientServerPacket.ToServer.GetExploreCompleteValueRequest))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SM_Share.ClientServerPacket.ToServer.GetExploreCompleteValueRequest), obj.GetType());
        long field = obj.UserKey;
        if (field != default(long))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(field, writer);
        }

        string field2 = obj.UserUUID;
        if (field2 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(field2, writer);
        }

        int field3 = obj.ServerKey;
        if (field3 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(field3, writer);
        }

        // Worked example: ExploreId = 150 is written as header 0x20 ((4 << 3) | 0), then the
        // varint 0x96 0x01, because 150 needs more than seven bits.
        int field4 = obj.ExploreId;
        if (field4 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(field4, writer);
        }
    }

    /// <summary>
    /// Rebuilds the explore request from fields 1 to 4. Any other number, such as 5, reaches the
    /// default branch and is skipped without affecting the four properties.
    /// </summary>
    private static global::SM_Share.ClientServerPacket.ToServer.GetExploreCompleteValueRequest Read(global::SM_Share.ClientServerPacket.ToServer.GetExploreCompleteValueRequest obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.GetExploreCompleteValueRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        long field = reader.ReadInt64();
                        obj.UserKey = field;
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.GetExploreCompleteValueRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        string field2 = reader.ReadString();
                        if (field2 != null)
                            obj.UserUUID = field2;
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.GetExploreCompleteValueRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        int field3 = reader.ReadInt32();
                        obj.ServerKey = field3;
                        break;
                    }
                case 4:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.GetExploreCompleteValueRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        // ReadInt32 matches the WriteInt32 used for field 4. A negative ExploreId
                        // survives the round trip, because the sign-extended ten-byte varint
                        // truncates back to the original 32-bit value.
                        int field4 = reader.ReadInt32();
                        obj.ExploreId = field4;
                        break;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.GetExploreCompleteValueRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        reader.SkipField();
                        break;
                    }
            }
        }

        if (obj == null)
        {
            obj = new global::SM_Share.ClientServerPacket.ToServer.GetExploreCompleteValueRequest();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Encodes a LevelUpRequest as the shared fields 1 to 3 plus CurrentLevel as field 4 and
    /// MaxExpOnCurrentLevel as field 5. As in the other Write methods, only non-zero numbers are
    /// sent, so a CurrentLevel of 0 cannot be told apart on the wire from an absent one.
    /// </summary>
    private static void Write(global::SM_Share.ClientServerPacket.ToServer.LevelUpRequest obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::SM_Share.ClientServerPacket.ToServer.LevelUpRequest))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SM_Share.ClientServerPacket.ToServer.LevelUpRequest), obj.GetType());
        long field = obj.UserKey;
        if (field != default(long))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(field, writer);
        }

        string field2 = obj.UserUUID;
        if (field2 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(field2, writer);
        }

        int field3 = obj.ServerKey;
        if (field3 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(field3, writer);
        }

        // Field 4 is CurrentLevel here, ExploreId in the explore request and MandrakeId in both
        // increase requests. Nothing these methods write names the message type, so the receiver
        // must know the type from elsewhere before choosing a Read.
        int field4 = obj.CurrentLevel;
        if (field4 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(field4, writer);
        }

        int field5 = obj.MaxExpOnCurrentLevel;
        if (field5 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(field5, writer);
        }
    }

    /// <summary>
    /// Decodes fields 1 to 5 into a LevelUpRequest. Fields may arrive in any order, because each
    /// header is matched on its own; a sender that writes field 5 before field 4 still fills both
    /// properties.
    /// </summary>
    private static global::SM_Share.ClientServerPacket.ToServer.LevelUpRequest Read(global::SM_Share.ClientServerPacket.ToServer.LevelUpRequest obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.LevelUpRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        long field = reader.ReadInt64();
                        obj.UserKey = field;
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.LevelUpRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        string field2 = reader.ReadString();
                        if (field2 != null)
                            obj.UserUUID = field2;
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.LevelUpRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        int field3 = reader.ReadInt32();
                        obj.ServerKey = field3;
                        break;
                    }
                case 4:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.LevelUpRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        int field4 = reader.ReadInt32();
                        obj.CurrentLevel = field4;
                        break;
                    }
                case 5:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.LevelUpRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        int field5 = reader.ReadInt32();
                        obj.MaxExpOnCurrentLevel = field5;
                        break;
                    }
                // As in the other readers, this branch keeps the method tolerant of extra fields
                // beyond 5 instead of failing on them.
                default:
                    {
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ToServer.LevelUpRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        reader.SkipField();
                        break;
                    }
            }
        }

        if (obj == null)
        {
            obj = new global::SM_Share.ClientServerPacket.ToServer.LevelUpRequest();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        // Returns the same reference that was passed in when obj was non-null, and otherwise the
        // instance created during reading.
        return obj;
    }
}
