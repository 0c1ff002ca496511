/*
 * Converts a set of client-bound response packets to and from the protobuf wire format by hand,
 * one static Write and one static Read overload per packet type, inside a partial TypeModel. Each
 * Write checks that the object is exactly the declared type, then emits fields in ascending
 * field-number order and omits numeric and TimeSpan fields that equal zero and strings or lists
 * that are null. Each Read loops over field headers until the current message ends, creating the
 * target object when the first header arrives and skipping unknown fields. List fields recurse
 * into the element type's own Write or Read overload inside a length-prefixed sub-item.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class SMClientPacketDataSerializerResponse : TypeModel {

    /// <summary>
    /// Serialises the packet's single field; obj must be non-null, because obj.GetType() on null
    /// throws before any bytes are written.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToClient.CheckAccountLinkWithBenderResponse obj, ProtoWriter writer) {
        // Only the exact type is accepted, because a derived instance would carry members this
        // writer does not emit; ThrowUnexpectedSubtype reports both the expected and the actual
        // type.
        if(obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.CheckAccountLinkWithBenderResponse))
            TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.CheckAccountLinkWithBenderResponse), obj.GetType());
        {
            var tmp = obj.ResultNumber;
            // A zero result is not written at all, so a default response can produce an empty
            // body. For ResultNumber 300 the bytes are 0x08 (field 1, varint) followed by 0xAC
            // 0x02.
            if(tmp != (int)0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }
    }
    /// <summary>
    /// Fills obj when one is passed in; otherwise it creates a new instance. Either way it returns
    /// the populated object, so callers must use the return value rather than the argument.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToClient.CheckAccountLinkWithBenderResponse Read(SM_Share.ClientServerPacket.ToClient.CheckAccountLinkWithBenderResponse obj, ProtoReader reader) {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop and leaves the reader positioned for the caller.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    {
                        // The object is created only when a header is seen, and NoteObject
                        // registers it with the reader so that reference tracking in the reader
                        // sees this instance.
                        if(obj == null)
                            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.CheckAccountLinkWithBenderResponse(), reader);
                        // If field 1 appears more than once, each read overwrites the last, so the
                        // final occurrence wins.
                        obj.ResultNumber = (int)reader.ReadInt32();
                        break;
                    }
                default:
                    {
                        if(obj == null)
                            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.CheckAccountLinkWithBenderResponse(), reader);
                        // Unknown field numbers are consumed and discarded, so a newer sender that
                        // adds fields still decodes here without error.
                        reader.SkipField();
                        break;
                    }
            }
        }
        // An empty message never enters the loop, so this still yields a fresh instance rather
        // than null.
        if(obj == null)
            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.CheckAccountLinkWithBenderResponse(), reader);
        return obj;
    }

    /// <summary>
    /// Writes fields 1 to 4 in order, leaving out the numeric ones that are zero and UUID when it
    /// is null.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToClient.LoginAccountWithLinkBenderResponse obj, ProtoWriter writer) {
        if(obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.LoginAccountWithLinkBenderResponse))
            TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.LoginAccountWithLinkBenderResponse), obj.GetType());
        {
            var tmp = obj.ResultNumber;
            if(tmp != (int)0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }
        {
            var tmp = obj.UserKey;
            if(tmp != (long)0) {
                // For UserKey 5 the output is 0x10 0x05: the header combines field 2 with wire
                // type 0, giving (2 << 3) | 0 = 16.
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt64(tmp, writer);
            }
        }
        {
            var tmp = obj.UUID;
            if(tmp != null) {
                // The header value is (3 << 3) | 2 = 0x1A, and WriteString follows it with a
                // byte-length prefix and the UTF-8 bytes.
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(tmp, writer);
            }
        }
        {
            var tmp = obj.ServiceSerial;
            if(tmp != (ulong)0) {
                // Unsigned 64-bit values go out as plain varints, so values at or above 2^63 take
                // ten bytes instead of failing.
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt64(tmp, writer);
            }
        }
    }
    /// <summary>
    /// Mirrors the Write above field for field. A field that is absent from the stream leaves the
    /// matching property as the constructor set it.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToClient.LoginAccountWithLinkBenderResponse Read(SM_Share.ClientServerPacket.ToClient.LoginAccountWithLinkBenderResponse obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    {
                        if(obj == null)
                            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.LoginAccountWithLinkBenderResponse(), reader);
                        obj.ResultNumber = (int)reader.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if(obj == null)
                            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.LoginAccountWithLinkBenderResponse(), reader);
                        obj.UserKey = (long)reader.ReadInt64();
                        break;
                    }
                case 3:
                    {
                        if(obj == null)
                            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.LoginAccountWithLinkBenderResponse(), reader);
                        {
                            // The null check means a null from ReadString leaves any UUID already
                            // on a supplied obj unchanged instead of clearing it.
                            var tmp = reader.ReadString();
                            if(tmp != null)
                                obj.UUID = (string)tmp;
                        }
                        break;
                    }
                case 4:
                    {
                        if(obj == null)
                            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.LoginAccountWithLinkBenderResponse(), reader);
                        // A sender that wrote field 4 as a signed negative value still decodes,
                        // because the same varint bits are read back as a large unsigned number.
                        obj.ServiceSerial = (ulong)reader.ReadUInt64();
                        break;
                    }
                default:
                    {
                        if(obj == null)
                            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.LoginAccountWithLinkBenderResponse(), reader);
                        reader.SkipField();
                        break;
                    }
            }
        }
        if(obj == null)
            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.LoginAccountWithLinkBenderResponse(), reader);
        return obj;
    }

    /// <summary>
    /// Uses the same field numbers and types as the LoginAccountWithLinkBenderResponse writer, so
    /// for equal values both produce identical bytes and either Read can parse the other's output.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToClient.CreateAccountResponse obj, ProtoWriter writer) {
        if(obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.CreateAccountResponse))
            TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.CreateAccountResponse), obj.GetType());
        {
            var tmp = obj.ResultNumber;
            if(tmp != (int)0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }
        {
            var tmp = obj.UserKey;
            if(tmp != (long)0) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt64(tmp, writer);
            }
        }
        {
            var tmp = obj.UUID;
            if(tmp != null) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(tmp, writer);
            }
        }
        {
            var tmp = obj.ServiceSerial;
            if(tmp != (ulong)0) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt64(tmp, writer);
            }
        }
    }
    /// <summary>
    /// Same decoding rules as the other readers: the object is created lazily, duplicate fields are
    /// last-wins, and unknown fields are skipped.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToClient.CreateAccountResponse Read(SM_Share.ClientServerPacket.ToClient.CreateAccountResponse obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    {
                        if(obj == null)
                            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.CreateAccountResponse(), reader);
                        obj.ResultNumber = (int)reader.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if(obj == null)
                            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.CreateAccountResponse(), reader);
                        obj.UserKey = (long)reader.ReadInt64();
                        break;
                    }
                case 3:
                    {
                        if(obj == null)
                            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.CreateAccountResponse(), reader);
                        {
                            var tmp = reader.ReadString();
                            if(tmp != null)
                                obj.UUID = (string)tmp;
                        }
                        break;
                    }
                case 4:
                    {
                        if(obj == null)
                            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.CreateAccountResponse(), reader);
                        obj.ServiceSerial = (ulong)reader.ReadUInt64();
                        break;
                    }
                default:
                    {
                        if(obj == null)
                            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.CreateAccountResponse(), reader);
                        reader.SkipField();
                        break;
                    }
            }
        }
        if(obj == null)
            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.CreateAccountResponse(), reader);
        return obj;
    }

    /// <summary>
    /// Writes the result code, the timezone offset in minutes and the server time. Unlike the other
    /// fields in this file, the time is written even when it holds its default value.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToClient.GetServerTimeResponse obj, ProtoWriter writer) {
        if(obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.GetServerTimeResponse))
            TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.GetServerTimeResponse), obj.GetType());
        {
            var tmp = obj.ResultNumber;
            if(tmp != (int)0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }
        {
            var tmp = obj.TimezoneAdjustInMins;
            // A negative offset such as -60 is sign-extended to 64 bits in a varint, so it takes
            // ten bytes on the wire, while zero is left out completely.
            if(tmp != (int)0) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }
        {
            var tmp = obj.ServerDatetime;
            // There is no default check here, so every message carries field 3, and a reader
            // always overwrites ServerDatetime even for DateTime.MinValue.
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            // BclHelpers writes the DateTime as a nested sub-message, which is why the header uses
            // the length-delimited String wire type rather than Variant.
            BclHelpers.WriteDateTime(tmp, writer);
        }
    }
    private static SM_Share.ClientServerPacket.ToClient.GetServerTimeResponse Read(SM_Share.ClientServerPacket.ToClient.GetServerTimeResponse obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    {
                        if(obj == null)
                            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetServerTimeResponse(), reader);
                        obj.ResultNumber = (int)reader.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if(obj == null)
                            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetServerTimeResponse(), reader);
                        obj.TimezoneAdjustInMins = (int)reader.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if(obj == null)
                            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetServerTimeResponse(), reader);
                        // BclHelpers reads back the nested time structure that WriteDateTime
                        // produced, so both sides must use the same helper for the value to
                        // survive a round trip.
                        obj.ServerDatetime = (DateTime)BclHelpers.ReadDateTime(reader);
                        break;
                    }
                default:
                    {
                        if(obj == null)
                            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetServerTimeResponse(), reader);
                        reader.SkipField();
                        break;
                    }
            }
        }
        if(obj == null)
            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetServerTimeResponse(), reader);
        return obj;
    }

    /// <summary>
    /// Each list element becomes its own field-2 entry that contains a nested ShopNormalProductInfo
    /// message; the repeated field is not packed.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToClient.GetNormalProductListResponse obj, ProtoWriter writer) {
        if(obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.GetNormalProductListResponse))
            TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.GetNormalProductListResponse), obj.GetType());
        {
            var tmp = obj.ResultNumber;
            if(tmp != (int)0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }
        {
            var tmp = obj.NormalProductList;
            if(tmp != null) {
                // A null list and an empty list both produce no field-2 bytes, so after a round
                // trip the reader cannot tell them apart.
                foreach(var i in tmp)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    // StartSubItem reserves the length prefix and EndSubItem fills it in, so the
                    // two calls must always pair up around the element's Write.
                    var token = ProtoWriter.StartSubItem(i, writer);
                    // Overload resolution picks the ShopNormalProductInfo writer, which emits the
                    // element's own fields inside the sub-item.
                    Write(i, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
    /// <summary>
    /// Decodes the result code and the product list. List entries are appended in stream order to
    /// any list that obj already holds.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToClient.GetNormalProductListResponse Read(SM_Share.ClientServerPacket.ToClient.GetNormalProductListResponse obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    {
                        if(obj == null)
                            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetNormalProductListResponse(), reader);
                        obj.ResultNumber = (int)reader.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if(obj == null)
                            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetNormalProductListResponse(), reader);
                        {
                            // The original reference is kept in value, so that after reading it is
                            // clear whether a new list had to be created.
                            var tmp = obj.NormalProductList;
                            var value = tmp;
                            if(tmp == null)
                                tmp = new List<ShopNormalProductInfo>();
                            {
                                // The field number that opened this run is saved so the loop can
                                // keep consuming further entries with the same number.
                                var num2 = reader.FieldNumber;
                                // A do-while is used because the first element's header has
                                // already been read by the outer loop; TryReadFieldHeader
                                // continues only while the next header is also field 2, and
                                // otherwise leaves that header for the outer loop.
                                do {
                                    var token = ProtoReader.StartSubItem(reader);
                                    // Passing null makes the element reader create a new
                                    // ShopNormalProductInfo for each entry, and EndSubItem checks
                                    // that it stopped exactly at the sub-item's length.
                                    var value2 = Read((ShopNormalProductInfo)null, reader);
                                    ProtoReader.EndSubItem(token, reader);
                                    tmp.Add(value2);
                                } while (reader.TryReadFieldHeader(num2));
                            }
                            // The reference comparison assigns the property only when a new list
                            // was created; an existing list was extended in place. If field-2 runs
                            // come in separated by other fields, later runs append to the same
                            // list.
                            if(value != ((List<ShopNormalProductInfo>)tmp))
                                obj.NormalProductList = (List<ShopNormalProductInfo>)tmp;
                        }
                        break;
                    }
                default:
                    {
                        if(obj == null)
                            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetNormalProductListResponse(), reader);
                        reader.SkipField();
                        break;
                    }
            }
        }
        if(obj == null)
            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetNormalProductListResponse(), reader);
        return obj;
    }

    /// <summary>
    /// Same layout as the normal-product writer, with ShopMarketProductInfo elements under field 2.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToClient.GetMarketProductListResponse obj, ProtoWriter writer) {
        if(obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.GetMarketProductListResponse))
            TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.GetMarketProductListResponse), obj.GetType());
        {
            var tmp = obj.ResultNumber;
            if(tmp != (int)0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }
        {
            var tmp = obj.MarketProductList;
            if(tmp != null) {
                foreach(var i in tmp)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    var token = ProtoWriter.StartSubItem(i, writer);
                    Write(i, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
    /// <summary>
    /// Same list-reading steps as the normal-product reader, applied to MarketProductList.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToClient.GetMarketProductListResponse Read(SM_Share.ClientServerPacket.ToClient.GetMarketProductListResponse obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    {
                        if(obj == null)
                            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetMarketProductListResponse(), reader);
                        obj.ResultNumber = (int)reader.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if(obj == null)
                            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetMarketProductListResponse(), reader);
                        {
                            var tmp = obj.MarketProductList;
                            var value = tmp;
                            if(tmp == null)
                                tmp = new List<ShopMarketProductInfo>();
                            {
                                var num2 = reader.FieldNumber;
                                do {
                                    var token = ProtoReader.StartSubItem(reader);
                                    // Each entry is decoded into a new ShopMarketProductInfo
                                    // through that type's own Read overload.
                                    var value2 = Read((ShopMarketProductInfo)null, reader);
                                    ProtoReader.EndSubItem(token, reader);
                                    tmp.Add(value2);
                                } while (reader.TryReadFieldHeader(num2));
                            }
                            // As in the normal-product reader, the property is set only when a new
                            // list had to be created.
                            if(value != ((List<ShopMarketProductInfo>)tmp))
                                obj.MarketProductList = (List<ShopMarketProductInfo>)tmp;
                        }
                        break;
                    }
                default:
                    {
                        if(obj == null)
                            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetMarketProductListResponse(), reader);
                        reader.SkipField();
                        break;
                    }
            }
        }
        if(obj == null)
            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.GetMarketProductListResponse(), reader);
        return obj;
    }

    /// <summary>
    /// Writes the result code and the nickname. A null Nick leaves out field 2 entirely.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToClient.CheckExistNickResponse obj, ProtoWriter writer) {
        if(obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.CheckExistNickResponse))
            TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.CheckExistNickResponse), obj.GetType());
        {
            var tmp = obj.ResultNumber;
            if(tmp != (int)0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }
        {
            var tmp = obj.Nick;
            if(tmp != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(tmp, writer);
            }
        }
    }
    /// <summary>
    /// Decodes fields 1 and 2; if the nickname is absent, Nick keeps whatever value the object
    /// already had.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToClient.CheckExistNickResponse Read(SM_Share.ClientServerPacket.ToClient.CheckExistNickResponse obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    {
                        if(obj == null)
                            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.CheckExistNickResponse(), reader);
                        obj.ResultNumber = (int)reader.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if(obj == null)
                            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.CheckExistNickResponse(), reader);
                        {
                            var tmp = reader.ReadString();
                            // A null from ReadString is not assigned, so an existing Nick on a
                            // supplied obj survives.
                            if(tmp != null)
                                obj.Nick = (string)tmp;
                        }
                        break;
                    }
                default:
                    {
                        if(obj == null)
                            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.CheckExistNickResponse(), reader);
                        reader.SkipField();
                        break;
                    }
            }
        }
        if(obj == null)
            ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.CheckExistNickResponse(), reader);
        return obj;
    }

    /// <summary>
    /// Writes up to fifteen fields in ascending order and skips each one that holds its zero or
    /// null default. The first fifteen field numbers are the ones whose headers fit in a single
    /// byte.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToClient.LoginResponse obj, ProtoWriter writer) {
        if(obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.LoginResponse))
            TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.LoginResponse), obj.GetType());
        {
            var tmp = obj.ResultNumber;
            if(tmp != (int)0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }
        {
            var tmp = obj.Nick;
            if(tmp != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(tmp, writer);
            }
        }
        {
            // Comment travels as field 3, after Nick; a null Comment is omitted, just like a null
            // Nick.
            var tmp = obj.Comment;
            if(tmp != null) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(tmp, writer);
            }
        }
        {
            // Fields 4 through 12 are all int32 varints with the same rule that a zero value is
            // not written.
            var tmp = obj.AvataId;
            if(tmp != (int)0) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }
        {
            var tmp = obj.AvataIllustId;
            if(tmp != (int)0) {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }
        {
            var tmp = obj.TotalMandrakeCount;
            if(tmp != (int)0) {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }
        {
            var tmp = obj.TotalIllustCount;
            if(tmp != (int)0) {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }
        {
            // The three badge slots are separate fields 8, 9 and 10; each one that is zero is left
            // out on its own.
            var tmp = obj.BadgeSlot_1;
            if(tmp != (int)0) {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }
        {
            var tmp = obj.BadgeSlot_2;
            if(tmp != (int)0) {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }
        {
            var tmp = obj.BadgeSlot_3;
            if(tmp != (int)0) {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }
        {
            var tmp = obj.AvataLeaderId;
            if(tmp != (int)0) {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }
        {
            var tmp = obj.AvataLeaderDress;
            if(tmp != (int)0) {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }
        {
            var tmp = obj.PrevLoginTime;
            // TimeSpan.Zero counts as the default and is skipped; any other duration, including a
            // negative one, is written as a nested value by BclHelpers.
            if(tmp != TimeSpan.Zero) {
                ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                BclHelpers.WriteTimeSpan(tmp, writer);
            }
        }
        {
            var tmp = obj.LoginTime;
            // LoginTime follows the same rule as PrevLoginTime, so a message may carry one of
            // them, both or neither.
            if(tmp != TimeSpan.Zero) {
                ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
                BclHelpers.WriteTimeSpan(tmp, writer);
            }
        }
        {
            var tmp = obj.ServerKey;
            // Field 15 is the highest number here whose varint header still fits in one byte: (15
            // << 3) | 0 = 120, which is below 128.
            if(tmp != (int)0) {
                ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
                ProtoWriter.WriteInt32(tmp, writer);
            }
        }
    }
}
