/*
 * Converts client-to-server request packets to and from the protobuf wire format using
 * protobuf-net's ProtoReader and ProtoWriter. Each request type gets a Write overload and a Read
 * overload. Write emits the fields in ascending field-number order and leaves out any field still
 * at its default. Read loops over the incoming field headers, assigns the fields it knows by
 * number and skips the rest. A type's Write and Read must use the same field numbers and wire
 * types, because the bytes carry only numbers and no names. All request types here share UserKey
 * as field 1, UserUUID as field 2 and ServerKey as field 3, and some add a fourth or fifth field.
 * The overloads are private static methods with no shared state, and the compiler picks one by the
 * static type of the first argument.
 */
using ProtoBuf.Meta;
using System;

public sealed partial class SMClientPacketDataSerializerRequest : TypeModel
{
    /// <summary>
    /// Builds a GetMailListWithPageRequest from the reader, or fills the one the caller passes in.
    /// When obj is supplied, fields missing from the stream keep the values obj already held, so
    /// the result is a merge rather than a fresh copy.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToServer.GetMailListWithPageRequest Read(SM_Share.ClientServerPacket.ToServer.GetMailListWithPageRequest obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns the next field number and returns zero or less at the end of
        // this message, which ends the loop. Each case ends with continue to go back for the next
        // header, so fields may arrive in any order.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                // Field 1 travels as a varint. Its tag byte is 0x08, which is field number 1
                // shifted left three bits, plus wire type 0.
                case 1:
                    {
                        // The instance is created lazily on the first field seen, so an obj
                        // supplied by the caller is never replaced. Every case repeats this guard
                        // because any field, known or unknown, may be the first one in the stream.
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetMailListWithPageRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetMailListWithPageRequest();
                            // The reader is told about each freshly constructed instance straight
                            // away, before any field value is stored in it. Every construction
                            // path in this file does the same, so any new path that creates the
                            // object should keep this call.
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        long x = source.ReadInt64();
                        // If field 1 appears more than once, each occurrence overwrites the
                        // previous one, so the last value in the stream wins.
                        obj.UserKey = x;
                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetMailListWithPageRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetMailListWithPageRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        // Field 2 is length-delimited, with tag byte 0x12 (2 shifted left three
                        // bits, plus wire type 2). The null check means a null result never clears
                        // a UserUUID already held by a merged obj.
                        string x = source.ReadString();
                        if (x != null)
                        {
                            obj.UserUUID = x;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetMailListWithPageRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetMailListWithPageRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        // ServerKey is field 3 with tag byte 0x18. It is decoded as a 32-bit
                        // varint, which matches WriteInt32 on the sending side.
                        int x = source.ReadInt32();
                        obj.ServerKey = x;
                        continue;
                    }

                case 4:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetMailListWithPageRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetMailListWithPageRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        // PageIndex is field 4 with tag byte 0x20. Writers drop a zero PageIndex,
                        // so in that case this branch never runs and PageIndex keeps whatever
                        // value the object already had.
                        int x = source.ReadInt32();
                        obj.PageIndex = x;
                        continue;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetMailListWithPageRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetMailListWithPageRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        // SkipField uses the wire type from the header it just read to step over a
                        // field number this type does not define, so extra fields from a sender do
                        // not break decoding. The object is still created first, so a message made
                        // only of unknown fields still produces an instance.
                        source.SkipField();
                        continue;
                    }
            }
        }
        // An empty message never enters the loop. This fallback makes Read return a default
        // instance instead of null, and an obj passed in by the caller comes back unchanged.
        if (obj == null)
        {
            SM_Share.ClientServerPacket.ToServer.GetMailListWithPageRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetMailListWithPageRequest();
            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
            obj = __newObject;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a GetMeteorListRequest as fields 1 to 3. A field equal to its type's default (0 for
    /// numbers, null for strings) writes no bytes, so an object with every field at its default
    /// produces an empty message.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToServer.GetMeteorListRequest obj, ProtoBuf.ProtoWriter dest)
    {
        // The exact-type check throws for any subclass. This writer only knows the three fields
        // declared here and has no way to encode fields that a derived type adds.
        if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.GetMeteorListRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.GetMeteorListRequest), obj.GetType());
        }
        // Example: a UserKey of 5 becomes tag byte 0x08 followed by varint 0x05, two bytes in all.
        // A UserKey of 0 writes nothing, and the matching Read then leaves the property untouched.
        long __valUserKey = obj.UserKey;
        if (__valUserKey != default(long))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(__valUserKey, dest);
        }
        string __valUserUUID = obj.UserUUID;
        // The empty first branch is the skip path, and only null takes it. Any other string is
        // written length-prefixed as UTF-8 under field 2.
        if (__valUserUUID == default(string))
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(__valUserUUID, dest);
        }
        int __valServerKey = obj.ServerKey;
        // A negative ServerKey still passes this check and is written. As a protobuf int32 varint
        // it takes ten bytes, because the value is sign-extended to 64 bits before encoding.
        if (__valServerKey != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__valServerKey, dest);
        }
    }
    /// <summary>
    /// Decodes the layout written above and knows only fields 1 to 3. Any field 4 or higher in the
    /// stream falls to the default case and is skipped without error.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToServer.GetMeteorListRequest Read(SM_Share.ClientServerPacket.ToServer.GetMeteorListRequest obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetMeteorListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetMeteorListRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        // ReadInt64 accepts the varint that WriteInt64 produces, so UserKey 5
                        // comes back from the two bytes 0x08 0x05 as 5.
                        long x = source.ReadInt64();
                        obj.UserKey = x;
                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetMeteorListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetMeteorListRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        string x = source.ReadString();
                        // As with every string field in this file, a null read keeps the previous
                        // UserUUID rather than clearing it.
                        if (x != null)
                        {
                            obj.UserUUID = x;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetMeteorListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetMeteorListRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        int x = source.ReadInt32();
                        obj.ServerKey = x;
                        continue;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetMeteorListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetMeteorListRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        // Unknown numbers are skipped by wire type, so the loop stays aligned on
                        // the next header even when the skipped field's length is unknown to this
                        // type.
                        source.SkipField();
                        continue;
                    }
            }
        }
        // This fallback covers an empty message, so the caller always gets a non-null
        // GetMeteorListRequest back.
        if (obj == null)
        {
            SM_Share.ClientServerPacket.ToServer.GetMeteorListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetMeteorListRequest();
            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
            obj = __newObject;
        }
        return obj;
    }

    /// <summary>
    /// Same three-field layout as the meteor-list writer. The numbers must stay 1, 2 and 3 to match
    /// the Read below, which assigns by number and not by name.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToServer.GetMiscStateRequest obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.GetMiscStateRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.GetMiscStateRequest), obj.GetType());
        }
        // A zero UserKey is omitted, and the reader cannot tell a zero value from a field that was
        // never sent.
        long __valUserKey = obj.UserKey;
        if (__valUserKey != default(long))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(__valUserKey, dest);
        }
        string __valUserUUID = obj.UserUUID;
        // Only a null UserUUID is left out; any other value is written under field 2.
        if (__valUserUUID == default(string))
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(__valUserUUID, dest);
        }
        int __valServerKey = obj.ServerKey;
        // ServerKey is written last because fields go out in ascending number order. The reader
        // does not depend on that order.
        if (__valServerKey != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__valServerKey, dest);
        }
    }
    /// <summary>
    /// Assigns fields in whatever order they arrive, so a stream holding ServerKey before UserKey
    /// still decodes to the same object.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToServer.GetMiscStateRequest Read(SM_Share.ClientServerPacket.ToServer.GetMiscStateRequest obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetMiscStateRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetMiscStateRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        // The value is read as a 64-bit varint, matching the wire type that the
                        // MiscState writer uses for field 1.
                        long x = source.ReadInt64();
                        obj.UserKey = x;
                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetMiscStateRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetMiscStateRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        string x = source.ReadString();
                        // A null string result leaves an existing UserUUID in place, which matters
                        // when Read merges into an obj the caller supplied.
                        if (x != null)
                        {
                            obj.UserUUID = x;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetMiscStateRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetMiscStateRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        int x = source.ReadInt32();
                        obj.ServerKey = x;
                        continue;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetMiscStateRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetMiscStateRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        // The instance is created before skipping, so that a message holding only
                        // unrecognised fields still yields an object.
                        source.SkipField();
                        continue;
                    }
            }
        }
        // An empty message produces a default GetMiscStateRequest rather than null.
        if (obj == null)
        {
            SM_Share.ClientServerPacket.ToServer.GetMiscStateRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetMiscStateRequest();
            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
            obj = __newObject;
        }
        return obj;
    }

    /// <summary>
    /// Adds SearchCount as field 4 to the three shared fields. A SearchCount of 0 is omitted, so on
    /// the receiving side it reads back as whatever default the object already had.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToServer.GetRecommandUserListRequest obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.GetRecommandUserListRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.GetRecommandUserListRequest), obj.GetType());
        }
        long __valUserKey = obj.UserKey;
        if (__valUserKey != default(long))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(__valUserKey, dest);
        }
        string __valUserUUID = obj.UserUUID;
        if (__valUserUUID == default(string))
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(__valUserUUID, dest);
        }
        int __valServerKey = obj.ServerKey;
        if (__valServerKey != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__valServerKey, dest);
        }
        // Field 4 means SearchCount in this type but PageIndex in the paging requests. Field
        // numbers only carry meaning within one type, so the matching Read must map 4 to
        // SearchCount.
        int __valSearchCount = obj.SearchCount;
        if (__valSearchCount != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            // Example: a SearchCount of 10 is written as tag byte 0x20 followed by varint 0x0A.
            ProtoBuf.ProtoWriter.WriteInt32(__valSearchCount, dest);
        }
    }
    /// <summary>
    /// Decodes fields 1 to 4 and skips anything else. Pass an existing obj to merge the stream into
    /// it, or null to get a new instance.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToServer.GetRecommandUserListRequest Read(SM_Share.ClientServerPacket.ToServer.GetRecommandUserListRequest obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetRecommandUserListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetRecommandUserListRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        long x = source.ReadInt64();
                        obj.UserKey = x;
                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetRecommandUserListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetRecommandUserListRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        string x = source.ReadString();
                        if (x != null)
                        {
                            obj.UserUUID = x;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetRecommandUserListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetRecommandUserListRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        int x = source.ReadInt32();
                        obj.ServerKey = x;
                        continue;
                    }

                // Field 4 goes to SearchCount here. A repeated field 4 overwrites the earlier
                // value, so the last count in the stream is kept.
                case 4:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetRecommandUserListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetRecommandUserListRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        int x = source.ReadInt32();
                        obj.SearchCount = x;
                        continue;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetRecommandUserListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetRecommandUserListRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        // Fields numbered 5 or higher end up here and are skipped, leaving the
                        // object as decoded so far.
                        source.SkipField();
                        continue;
                    }
            }
        }
        // The fallback for an empty message returns a default GetRecommandUserListRequest instead
        // of null.
        if (obj == null)
        {
            SM_Share.ClientServerPacket.ToServer.GetRecommandUserListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetRecommandUserListRequest();
            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
            obj = __newObject;
        }
        return obj;
    }

    /// <summary>
    /// Writes the three shared fields plus PageIndex as field 4. Because the wire carries only
    /// numbers, this byte layout decodes field for field under the mail-list Read at the top as
    /// well.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest), obj.GetType());
        }
        long __valUserKey = obj.UserKey;
        if (__valUserKey != default(long))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(__valUserKey, dest);
        }
        string __valUserUUID = obj.UserUUID;
        if (__valUserUUID == default(string))
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(__valUserUUID, dest);
        }
        int __valServerKey = obj.ServerKey;
        if (__valServerKey != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__valServerKey, dest);
        }
        // Example: a PageIndex of 2 becomes tag byte 0x20 followed by 0x02. A PageIndex of 0 is
        // dropped entirely, so page zero and a missing page look the same to the reader.
        int __valPageIndex = obj.PageIndex;
        if (__valPageIndex != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__valPageIndex, dest);
        }
    }
    /// <summary>
    /// Reads fields 1 to 4 into a GetFriendRequstedListRequest, creating it on the first field when
    /// obj is null.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest Read(SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        long x = source.ReadInt64();
                        obj.UserKey = x;
                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        string x = source.ReadString();
                        if (x != null)
                        {
                            obj.UserUUID = x;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        int x = source.ReadInt32();
                        obj.ServerKey = x;
                        continue;
                    }

                // PageIndex is decoded as a signed 32-bit varint, so a negative value written as
                // ten bytes by WriteInt32 reads back as the same negative number.
                case 4:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        int x = source.ReadInt32();
                        obj.PageIndex = x;
                        continue;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        // An unknown field is consumed by SkipField, so decoding carries on with
                        // the next header instead of failing.
                        source.SkipField();
                        continue;
                    }
            }
        }
        // When the stream is empty and no obj was passed, the caller still gets a new instance
        // rather than null.
        if (obj == null)
        {
            SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetFriendRequstedListRequest();
            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
            obj = __newObject;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a GetRewardSystemAcquiredListRequest using only the shared fields 1 to 3, with the
    /// same exact-type check and default-skipping as the other writers.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToServer.GetRewardSystemAcquiredListRequest obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.GetRewardSystemAcquiredListRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.GetRewardSystemAcquiredListRequest), obj.GetType());
        }
        long __valUserKey = obj.UserKey;
        if (__valUserKey != default(long))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(__valUserKey, dest);
        }
        string __valUserUUID = obj.UserUUID;
        // A null UserUUID writes no bytes, so the reader leaves the property at whatever value it
        // already held.
        if (__valUserUUID == default(string))
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(__valUserUUID, dest);
        }
        int __valServerKey = obj.ServerKey;
        if (__valServerKey != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__valServerKey, dest);
        }
    }
    /// <summary>
    /// Decodes fields 1 to 3 into a GetRewardSystemAcquiredListRequest. Every other field number is
    /// skipped, so a sender may include more fields without breaking this reader.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToServer.GetRewardSystemAcquiredListRequest Read(SM_Share.ClientServerPacket.ToServer.GetRewardSystemAcquiredListRequest obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetRewardSystemAcquiredListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetRewardSystemAcquiredListRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        long x = source.ReadInt64();
                        obj.UserKey = x;
                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetRewardSystemAcquiredListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetRewardSystemAcquiredListRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        string x = source.ReadString();
                        if (x != null)
                        {
                            obj.UserUUID = x;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetRewardSystemAcquiredListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetRewardSystemAcquiredListRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        int x = source.ReadInt32();
                        obj.ServerKey = x;
                        continue;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetRewardSystemAcquiredListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetRewardSystemAcquiredListRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        // Skipping uses the wire type from the header, so a length-delimited
                        // unknown field is stepped over by its length prefix.
                        source.SkipField();
                        continue;
                    }
            }
        }
        // An empty message gives a default instance, so callers do not need a null check on the
        // result.
        if (obj == null)
        {
            SM_Share.ClientServerPacket.ToServer.GetRewardSystemAcquiredListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetRewardSystemAcquiredListRequest();
            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
            obj = __newObject;
        }
        return obj;
    }

    /// <summary>
    /// Writes the three shared fields of a GetRunningExploreRequest. An instance whose fields are
    /// all 0 or null serialises to zero bytes.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToServer.GetRunningExploreRequest obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.GetRunningExploreRequest))
        {
            // Passing a derived object throws here, before anything is written to dest, so a
            // rejected object leaves no partial output.
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.GetRunningExploreRequest), obj.GetType());
        }
        long __valUserKey = obj.UserKey;
        if (__valUserKey != default(long))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(__valUserKey, dest);
        }
        string __valUserUUID = obj.UserUUID;
        if (__valUserUUID == default(string))
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(__valUserUUID, dest);
        }
        int __valServerKey = obj.ServerKey;
        // Only a ServerKey of exactly 0 is skipped, so negative values are encoded.
        if (__valServerKey != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__valServerKey, dest);
        }
    }
    /// <summary>
    /// Reads fields 1 to 3, merging into obj when it is supplied. A field that appears twice keeps
    /// its last value.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToServer.GetRunningExploreRequest Read(SM_Share.ClientServerPacket.ToServer.GetRunningExploreRequest obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetRunningExploreRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetRunningExploreRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        long x = source.ReadInt64();
                        obj.UserKey = x;
                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetRunningExploreRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetRunningExploreRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        string x = source.ReadString();
                        if (x != null)
                        {
                            obj.UserUUID = x;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetRunningExploreRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetRunningExploreRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        int x = source.ReadInt32();
                        obj.ServerKey = x;
                        continue;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetRunningExploreRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetRunningExploreRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        // Unrecognised numbers are skipped only after the instance exists, so the
                        // result is never null even for a message of unknown fields.
                        source.SkipField();
                        continue;
                    }
            }
        }
        // This covers the empty message, where the loop body never runs.
        if (obj == null)
        {
            SM_Share.ClientServerPacket.ToServer.GetRunningExploreRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetRunningExploreRequest();
            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
            obj = __newObject;
        }
        return obj;
    }

    /// <summary>
    /// The widest writer here: the three shared fields, then PageIndex as field 4 and
    /// FindUserNickName as field 5, written in that order. Each field is skipped when it holds its
    /// default.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest), obj.GetType());
        }
        long __valUserKey = obj.UserKey;
        if (__valUserKey != default(long))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(__valUserKey, dest);
        }
        string __valUserUUID = obj.UserUUID;
        if (__valUserUUID == default(string))
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(__valUserUUID, dest);
        }
        int __valServerKey = obj.ServerKey;
        if (__valServerKey != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__valServerKey, dest);
        }
        // A zero PageIndex is omitted, so the reader keeps whatever PageIndex the object had
        // before decoding.
        int __valPageIndex = obj.PageIndex;
        if (__valPageIndex != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__valPageIndex, dest);
        }
        string __valFindUserNickName = obj.FindUserNickName;
        // Field 5 is length-delimited with tag byte 0x2A, which is 5 shifted left three bits plus
        // wire type 2. Only a null nickname is left out.
        if (__valFindUserNickName == default(string))
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(__valFindUserNickName, dest);
        }
    }
    /// <summary>
    /// Decodes fields 1 to 5 into a GetSearchUserListRequest. Fields may come in any order and
    /// field numbers above 5 are skipped.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest Read(SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        long x = source.ReadInt64();
                        obj.UserKey = x;
                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        string x = source.ReadString();
                        if (x != null)
                        {
                            obj.UserUUID = x;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        int x = source.ReadInt32();
                        obj.ServerKey = x;
                        continue;
                    }

                case 4:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        int x = source.ReadInt32();
                        obj.PageIndex = x;
                        continue;
                    }

                // FindUserNickName follows the same rule as UserUUID: a null read keeps the
                // previous value. Merging a message without field 5 into an existing object
                // therefore keeps its old nickname.
                case 5:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        string x = source.ReadString();
                        if (x != null)
                        {
                            obj.FindUserNickName = x;
                        }
                        continue;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest();
                            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
                            obj = __newObject;
                        }
                        // Any field number outside 1 to 5 is consumed here so that the next header
                        // can be read.
                        source.SkipField();
                        continue;
                    }
            }
        }
        // With no fields and no obj, this returns a new GetSearchUserListRequest whose properties
        // hold their default values.
        if (obj == null)
        {
            SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest __newObject = new SM_Share.ClientServerPacket.ToServer.GetSearchUserListRequest();
            ProtoBuf.ProtoReader.NoteObject(__newObject, source);
            obj = __newObject;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a GetShopProductBuyRecordListRequest with only the shared fields 1 to 3, in
    /// ascending order. It begins with the same exact-type check as the other writers.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToServer.GetShopProductBuyRecordListRequest obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.GetShopProductBuyRecordListRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.GetShopProductBuyRecordListRequest), obj.GetType());
        }
        long __valUserKey = obj.UserKey;
        // Example: a UserKey of 300 is written as tag byte 0x08 followed by the two-byte varint
        // 0xAC 0x02, because each varint byte carries seven bits of the value.
        if (__valUserKey != default(long))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(__valUserKey, dest);
        }
        string __valUserUUID = obj.UserUUID;
        // A null UserUUID takes the empty branch and writes nothing. Every other value goes out as
        // field 2.
        if (__valUserUUID == default(string))
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(__valUserUUID, dest);
        }
        int __valServerKey = obj.ServerKey;
        // A ServerKey of 0 is dropped, so a receiver that reads field 3 sees no header for it and
        // keeps its own default.
        if (__valServerKey != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__valServerKey, dest);
        }
    }
}
