/*
 * Encodes and decodes a group of request messages in the protocol buffers wire format, using
 * protobuf-net's ProtoWriter and ProtoReader. Every message carries a user key, a user UUID string
 * and a server key as fields 1, 2 and 3, and three of them add one more number as field 4. Each
 * type has a Write that emits only non-default values and, except for GetFlowerpotValueRequest, a
 * Read that loops over field headers and fills an object by field number. A Write and its Read
 * must agree on field numbers and wire types for values to round-trip. The methods keep no state
 * of their own; stream position and object tracking live in the writer or reader passed in.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using SM_Share.ClientServerPacket.ToServer;
using System;

/// <summary>
/// Request 데이터 시리얼라이즈를 위한 C# 코드모음 (userKey:Int64, userUUID:string, serverKey:Int32)
/// </summary>
public sealed partial class SMClientPacketDataSerializerRequest : TypeModel
{
    /// <summary>
    /// Serializes a GetCharacterStatusRequest as up to three fields. A property equal to 0 or null
    /// is left out entirely, so an object with all default values writes no bytes. obj must not be
    /// null, because obj.GetType() runs first and would throw NullReferenceException before
    /// anything is written.
    /// </summary>
    private static void Write(GetCharacterStatusRequest obj, ProtoWriter writer)
    {
        // The exact-type test rejects a subclass instance through ThrowUnexpectedSubtype, because
        // this method writes only the three base properties and would silently drop anything a
        // subclass adds.
        if ((object)obj.GetType() != typeof(GetCharacterStatusRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(GetCharacterStatusRequest), obj.GetType());
        long userKey;
        // Field 1 is a varint with header (1 << 3) | 0 = 8, so a UserKey of 300 is written as the
        // three bytes 8, 0xAC, 0x02.
        if (0L != (userKey = obj.UserKey)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(userKey, writer); }
        string userUUID;
        // Field 2 is length-delimited with header (2 << 3) | 2 = 18, followed by the UTF-8 byte
        // length and then the bytes. Only null is skipped, so an empty string is still written,
        // with length 0.
        if (null != (userUUID = obj.UserUUID)) { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(userUUID, writer); }
        int serverKey;
        // Field 3 has header (3 << 3) | 0 = 24. Only 0 is skipped, so a negative ServerKey is
        // written, and protocol buffers sign-extend a negative int32 varint to ten bytes.
        if (0 != (serverKey = obj.ServerKey)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(serverKey, writer); }
    }
    /// <summary>
    /// Fills obj from the reader, creating a new GetCharacterStatusRequest when obj is null, and
    /// returns the filled object. When a non-null obj is passed in, only the fields present in the
    /// stream overwrite its properties, so reading merges into the existing values instead of
    /// resetting them.
    /// </summary>
    private static GetCharacterStatusRequest Read(GetCharacterStatusRequest obj, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message, which ends the loop. Fields
        // may arrive in any order, and if a field number appears twice the later value overwrites
        // the earlier one.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The nested tests dispatch on the field number: 1, 2 and 3 reach their own branches,
            // and every other number falls through to the innermost branch.
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        // The object is created and passed to NoteObject before any property is
                        // set, so the reader can track it. This step is repeated in every branch
                        // so the object exists whichever field arrives first.
                        if (null == obj) ProtoReader.NoteObject(obj = new GetCharacterStatusRequest(), reader);
                        // An unknown field number is skipped according to its wire type rather
                        // than rejected, and its value is discarded. For example, a
                        // GetEnableEventStateRequest stream read here loses its field 4.
                        reader.SkipField();
                    }
                    else
                    {
                        if (null == obj) ProtoReader.NoteObject(obj = new GetCharacterStatusRequest(), reader);
                        int serverKey = reader.ReadInt32();
                        obj.ServerKey = serverKey;
                    }
                }
                else
                {
                    if (null == obj) ProtoReader.NoteObject(obj = new GetCharacterStatusRequest(), reader);
                    string userUUID = reader.ReadString();
                    // A null string from the reader leaves UserUUID at its current value instead
                    // of clearing it.
                    if (null != userUUID) obj.UserUUID = userUUID;
                }
            }
            else
            {
                if (null == obj) ProtoReader.NoteObject(obj = new GetCharacterStatusRequest(), reader);
                long userKey = reader.ReadInt64();
                obj.UserKey = userKey;
            }
        }
        // If the stream is empty, the first header is already 0 and no branch runs, so this line
        // supplies a new object whose properties keep their constructor values. The method
        // therefore never returns null.
        if (null == obj) ProtoReader.NoteObject(obj = new GetCharacterStatusRequest(), reader);
        return obj;
    }
    /// <summary>
    /// Writes the three common fields, then CollectQuestID as field 4, under the same rule that 0
    /// and null are omitted.
    /// </summary>
    private static void Write(GetCollectQuestCompleteStateRequest obj, ProtoWriter writer)
    {

        // Only an instance of exactly GetCollectQuestCompleteStateRequest passes; a subclass
        // instance throws here before any field is written.
        if ((object)obj.GetType() != typeof(GetCollectQuestCompleteStateRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(GetCollectQuestCompleteStateRequest), obj.GetType());
                long userKey;
        if (0L != (userKey = obj.UserKey)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(userKey, writer); }
                string userUUID;
        if (null != (userUUID = obj.UserUUID)) { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(userUUID, writer); }
                int serverKey;
        if (0 != (serverKey = obj.ServerKey)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(serverKey, writer); }
                int collectQuestID;
        // Field 4 has header (4 << 3) | 0 = 32, so a CollectQuestID of 5 becomes the two bytes 32
        // and 5.
        if (0 != (collectQuestID = obj.CollectQuestID)) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt32(collectQuestID, writer); }
    }
    /// <summary>
    /// Works like the three-field readers, with a fourth branch for field 4. Because the number is
    /// tested against 1, 2 and 3 first, field 4 fails three tests before it is stored.
    /// </summary>
    private static GetCollectQuestCompleteStateRequest Read(GetCollectQuestCompleteStateRequest obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (field != 4)
                        {
                            // Only field numbers outside 1 to 4 reach this skip. A stream written
                            // for GetCollectQuestCompleteStateListRequest has no field 4, so
                            // reading it here leaves CollectQuestID at the object's existing
                            // value.
                            if (null == obj) ProtoReader.NoteObject(obj = new GetCollectQuestCompleteStateRequest(), reader);
                            reader.SkipField();
                        }
                        else
                        {
                            if (null == obj) ProtoReader.NoteObject(obj = new GetCollectQuestCompleteStateRequest(), reader);
                            int collectQuestID = reader.ReadInt32();
                            // The value read replaces CollectQuestID even when it is 0; the
                            // omit-if-zero rule applies only when writing.
                            obj.CollectQuestID = collectQuestID;
                        }
                    }
                    else
                    {
                        if (null == obj) ProtoReader.NoteObject(obj = new GetCollectQuestCompleteStateRequest(), reader);
                        int serverKey = reader.ReadInt32();
                        obj.ServerKey = serverKey;
                    }
                }
                else
                {
                    if (null == obj) ProtoReader.NoteObject(obj = new GetCollectQuestCompleteStateRequest(), reader);
                    string userUUID = reader.ReadString();
                    if (null != userUUID) obj.UserUUID = userUUID;
                }
            }
            else
            {
                if (null == obj) ProtoReader.NoteObject(obj = new GetCollectQuestCompleteStateRequest(), reader);
                long userKey = reader.ReadInt64();
                obj.UserKey = userKey;
            }
        }
        // The fallback object is created only when obj came in null and no field header was found.
        if (null == obj) ProtoReader.NoteObject(obj = new GetCollectQuestCompleteStateRequest(), reader);
        return obj;
    }
    /// <summary>
    /// Uses the same three fields and numbers as GetCharacterStatusRequest, so equal values produce
    /// identical bytes; only the type the caller picks tells the two messages apart.
    /// </summary>
    private static void Write(GetCollectQuestCompleteStateListRequest obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != typeof(GetCollectQuestCompleteStateListRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(GetCollectQuestCompleteStateListRequest), obj.GetType());
        long userKey;
        if (0L != (userKey = obj.UserKey)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(userKey, writer); }
        string userUUID;
        if (null != (userUUID = obj.UserUUID)) { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(userUUID, writer); }
        int serverKey;
        if (0 != (serverKey = obj.ServerKey)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(serverKey, writer); }
    }
    /// <summary>
    /// Decodes the three common fields into a GetCollectQuestCompleteStateListRequest and skips any
    /// other field number, including 4.
    /// </summary>
    private static GetCollectQuestCompleteStateListRequest Read(GetCollectQuestCompleteStateListRequest obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (null == obj) ProtoReader.NoteObject(obj = new GetCollectQuestCompleteStateListRequest(), reader);
                        reader.SkipField();
                    }
                    else
                    {
                        if (null == obj) ProtoReader.NoteObject(obj = new GetCollectQuestCompleteStateListRequest(), reader);
                        int serverKey = reader.ReadInt32();
                        obj.ServerKey = serverKey;
                    }
                }
                else
                {
                    if (null == obj) ProtoReader.NoteObject(obj = new GetCollectQuestCompleteStateListRequest(), reader);
                    string userUUID = reader.ReadString();
                    // As in the other readers, a null string leaves the existing UserUUID in
                    // place.
                    if (null != userUUID) obj.UserUUID = userUUID;
                }
            }
            else
            {
                if (null == obj) ProtoReader.NoteObject(obj = new GetCollectQuestCompleteStateListRequest(), reader);
                long userKey = reader.ReadInt64();
                obj.UserKey = userKey;
            }
        }
        // This line also covers an input that ends right after the message starts, returning an
        // object whose properties are all untouched.
        if (null == obj) ProtoReader.NoteObject(obj = new GetCollectQuestCompleteStateListRequest(), reader);
        return obj;
    }
    /// <summary>
    /// Writes GetCurrencyRequest with the same layout: UserKey as field 1, UserUUID as field 2 and
    /// ServerKey as field 3, each only when it is not 0 or null.
    /// </summary>
    private static void Write(GetCurrencyRequest obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != typeof(GetCurrencyRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(GetCurrencyRequest), obj.GetType());
        long userKey;
        if (0L != (userKey = obj.UserKey)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(userKey, writer); }
        string userUUID;
        if (null != (userUUID = obj.UserUUID)) { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(userUUID, writer); }
        int serverKey;
        if (0 != (serverKey = obj.ServerKey)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(serverKey, writer); }
    }
    /// <summary>
    /// Reads a GetCurrencyRequest. Fields that are missing from the stream keep whatever value the
    /// new or passed-in object already had.
    /// </summary>
    private static GetCurrencyRequest Read(GetCurrencyRequest obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (null == obj) ProtoReader.NoteObject(obj = new GetCurrencyRequest(), reader);
                        // A field this type does not know, such as field 4, is consumed so the
                        // loop can continue at the next header.
                        reader.SkipField();
                    }
                    else
                    {
                        if (null == obj) ProtoReader.NoteObject(obj = new GetCurrencyRequest(), reader);
                        int serverKey = reader.ReadInt32();
                        obj.ServerKey = serverKey;
                    }
                }
                else
                {
                    if (null == obj) ProtoReader.NoteObject(obj = new GetCurrencyRequest(), reader);
                    string userUUID = reader.ReadString();
                    if (null != userUUID) obj.UserUUID = userUUID;
                }
            }
            else
            {
                if (null == obj) ProtoReader.NoteObject(obj = new GetCurrencyRequest(), reader);
                long userKey = reader.ReadInt64();
                obj.UserKey = userKey;
            }
        }
        if (null == obj) ProtoReader.NoteObject(obj = new GetCurrencyRequest(), reader);
        return obj;
    }
    /// <summary>
    /// Writes GetEnableEventListRequest with the same three-field layout, so its bytes match those
    /// of the other list and status requests for equal values.
    /// </summary>
    private static void Write(GetEnableEventListRequest obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != typeof(GetEnableEventListRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(GetEnableEventListRequest), obj.GetType());
        long userKey;
        if (0L != (userKey = obj.UserKey)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(userKey, writer); }
        string userUUID;
        if (null != (userUUID = obj.UserUUID)) { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(userUUID, writer); }
        int serverKey;
        if (0 != (serverKey = obj.ServerKey)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(serverKey, writer); }
    }
    /// <summary>
    /// Reads a GetEnableEventListRequest. The ServerKey and UserKey branches store whatever number
    /// arrives, including 0 and negative values.
    /// </summary>
    private static GetEnableEventListRequest Read(GetEnableEventListRequest obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (null == obj) ProtoReader.NoteObject(obj = new GetEnableEventListRequest(), reader);
                        reader.SkipField();
                    }
                    else
                    {
                        if (null == obj) ProtoReader.NoteObject(obj = new GetEnableEventListRequest(), reader);
                        int serverKey = reader.ReadInt32();
                        obj.ServerKey = serverKey;
                    }
                }
                else
                {
                    if (null == obj) ProtoReader.NoteObject(obj = new GetEnableEventListRequest(), reader);
                    string userUUID = reader.ReadString();
                    if (null != userUUID) obj.UserUUID = userUUID;
                }
            }
            else
            {
                if (null == obj) ProtoReader.NoteObject(obj = new GetEnableEventListRequest(), reader);
                long userKey = reader.ReadInt64();
                obj.UserKey = userKey;
            }
        }
        if (null == obj) ProtoReader.NoteObject(obj = new GetEnableEventListRequest(), reader);
        return obj;
    }
    /// <summary>
    /// Writes the three common fields, then EventKey as field 4; an EventKey of 0 is omitted, just
    /// as the other integer fields are.
    /// </summary>
    private static void Write(GetEnableEventStateRequest obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != typeof(GetEnableEventStateRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(GetEnableEventStateRequest), obj.GetType());
        long userKey;
        if (0L != (userKey = obj.UserKey)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(userKey, writer); }
        string userUUID;
        if (null != (userUUID = obj.UserUUID)) { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(userUUID, writer); }
        int serverKey;
        if (0 != (serverKey = obj.ServerKey)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(serverKey, writer); }
        int eventKey;
        // Field 4 uses header byte 32, so an EventKey of 200 becomes 32, 0xC8, 0x01, because
        // varints carry seven bits per byte.
        if (0 != (eventKey = obj.EventKey)) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt32(eventKey, writer); }
    }
    /// <summary>
    /// Reads a GetEnableEventStateRequest. The field 4 branch mirrors the Write above, so EventKey
    /// round-trips along with the three common fields.
    /// </summary>
    private static GetEnableEventStateRequest Read(GetEnableEventStateRequest obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (field != 4)
                        {
                            if (null == obj) ProtoReader.NoteObject(obj = new GetEnableEventStateRequest(), reader);
                            // Numbers other than 1 to 4 are skipped; this lets a stream carrying
                            // extra fields still produce a usable object.
                            reader.SkipField();
                        }
                        else
                        {
                            if (null == obj) ProtoReader.NoteObject(obj = new GetEnableEventStateRequest(), reader);
                            int eventKey = reader.ReadInt32();
                            // EventKey is assigned directly, so if field 4 appears twice the later
                            // value wins.
                            obj.EventKey = eventKey;
                        }
                    }
                    else
                    {
                        if (null == obj) ProtoReader.NoteObject(obj = new GetEnableEventStateRequest(), reader);
                        int serverKey = reader.ReadInt32();
                        obj.ServerKey = serverKey;
                    }
                }
                else
                {
                    if (null == obj) ProtoReader.NoteObject(obj = new GetEnableEventStateRequest(), reader);
                    string userUUID = reader.ReadString();
                    if (null != userUUID) obj.UserUUID = userUUID;
                }
            }
            else
            {
                if (null == obj) ProtoReader.NoteObject(obj = new GetEnableEventStateRequest(), reader);
                long userKey = reader.ReadInt64();
                obj.UserKey = userKey;
            }
        }
        if (null == obj) ProtoReader.NoteObject(obj = new GetEnableEventStateRequest(), reader);
        return obj;
    }
    /// <summary>
    /// Writes GetExploreCompleteListRequest with the same three-field layout; an object whose
    /// UserKey is 0 and whose other properties are null or 0 writes nothing.
    /// </summary>
    private static void Write(GetExploreCompleteListRequest obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != typeof(GetExploreCompleteListRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(GetExploreCompleteListRequest), obj.GetType());
        long userKey;
        if (0L != (userKey = obj.UserKey)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(userKey, writer); }
        string userUUID;
        if (null != (userUUID = obj.UserUUID)) { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(userUUID, writer); }
        int serverKey;
        if (0 != (serverKey = obj.ServerKey)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(serverKey, writer); }
    }
    /// <summary>
    /// Reads a GetExploreCompleteListRequest by the same field-number dispatch and returns the
    /// object it filled.
    /// </summary>
    private static GetExploreCompleteListRequest Read(GetExploreCompleteListRequest obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (null == obj) ProtoReader.NoteObject(obj = new GetExploreCompleteListRequest(), reader);
                        reader.SkipField();
                    }
                    else
                    {
                        if (null == obj) ProtoReader.NoteObject(obj = new GetExploreCompleteListRequest(), reader);
                        int serverKey = reader.ReadInt32();
                        obj.ServerKey = serverKey;
                    }
                }
                else
                {
                    if (null == obj) ProtoReader.NoteObject(obj = new GetExploreCompleteListRequest(), reader);
                    string userUUID = reader.ReadString();
                    if (null != userUUID) obj.UserUUID = userUUID;
                }
            }
            else
            {
                if (null == obj) ProtoReader.NoteObject(obj = new GetExploreCompleteListRequest(), reader);
                long userKey = reader.ReadInt64();
                obj.UserKey = userKey;
            }
        }
        if (null == obj) ProtoReader.NoteObject(obj = new GetExploreCompleteListRequest(), reader);
        return obj;
    }
    /// <summary>
    /// Writes GetFlowerpotListRequest with the same three fields, under the same exact-type
    /// precondition and the same rule that 0 and null are omitted.
    /// </summary>
    private static void Write(GetFlowerpotListRequest obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != typeof(GetFlowerpotListRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(GetFlowerpotListRequest), obj.GetType());
        long userKey;
        if (0L != (userKey = obj.UserKey)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(userKey, writer); }
        string userUUID;
        if (null != (userUUID = obj.UserUUID)) { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(userUUID, writer); }
        int serverKey;
        if (0 != (serverKey = obj.ServerKey)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(serverKey, writer); }
    }
    /// <summary>
    /// Reads a GetFlowerpotListRequest. A stream written for GetFlowerpotValueRequest is accepted
    /// here, but its slot id in field 4 is skipped.
    /// </summary>
    private static GetFlowerpotListRequest Read(GetFlowerpotListRequest obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (null == obj) ProtoReader.NoteObject(obj = new GetFlowerpotListRequest(), reader);
                        reader.SkipField();
                    }
                    else
                    {
                        if (null == obj) ProtoReader.NoteObject(obj = new GetFlowerpotListRequest(), reader);
                        int serverKey = reader.ReadInt32();
                        obj.ServerKey = serverKey;
                    }
                }
                else
                {
                    if (null == obj) ProtoReader.NoteObject(obj = new GetFlowerpotListRequest(), reader);
                    string userUUID = reader.ReadString();
                    if (null != userUUID) obj.UserUUID = userUUID;
                }
            }
            else
            {
                if (null == obj) ProtoReader.NoteObject(obj = new GetFlowerpotListRequest(), reader);
                long userKey = reader.ReadInt64();
                obj.UserKey = userKey;
            }
        }
        if (null == obj) ProtoReader.NoteObject(obj = new GetFlowerpotListRequest(), reader);
        return obj;
    }
    /// <summary>
    /// Writes the three common fields, then FlowerpotSlotId as field 4, so equal values produce the
    /// same first three fields as GetFlowerpotListRequest plus one more.
    /// </summary>
    private static void Write(GetFlowerpotValueRequest obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != typeof(GetFlowerpotValueRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(GetFlowerpotValueRequest), obj.GetType());
        long userKey;
        if (0L != (userKey = obj.UserKey)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt64(userKey, writer); }
        string userUUID;
        if (null != (userUUID = obj.UserUUID)) { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(userUUID, writer); }
        int serverKey;
        if (0 != (serverKey = obj.ServerKey)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt32(serverKey, writer); }
        short flowerpotSlotId;
        // The short is widened to int for the comparison with 0. WriteInt16 writes a varint like
        // the other integer fields, so slot 7 becomes the bytes 32 and 7.
        if (0 != (flowerpotSlotId = obj.FlowerpotSlotId)) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteInt16(flowerpotSlotId, writer); }
    }
}
