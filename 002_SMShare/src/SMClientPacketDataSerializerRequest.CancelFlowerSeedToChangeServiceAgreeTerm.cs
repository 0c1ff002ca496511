/*
 * Converts several client-to-server request messages to and from the protobuf wire format, with
 * one static Write and one static Read per request type inside a TypeModel subclass. Each Write
 * checks the exact runtime type, then emits the fields in ascending field-number order and skips
 * any that hold zero, the default enum value or null. Each Read loops over field headers until the
 * reader reports the end, creates the target object when it is first needed, assigns known fields
 * by number and skips the rest. Every request here shares field 1 as a 64-bit key, field 2 as a
 * string and field 3 as a 32-bit key. A Write and its Read must keep identical numbers and wire
 * types, or the two sides will misread each other's messages.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using SM_Share.ClientServerPacket.ToServer;

public sealed partial class SMClientPacketDataSerializerRequest : TypeModel
{
    /// <summary>
    /// Emits a CancelFlowerSeedRequest as fields 1 through 7 in ascending order. A property left at
    /// 0 or null produces no bytes, so an instance whose properties are all at their defaults
    /// writes nothing at all.
    /// </summary>
    private static void Write(CancelFlowerSeedRequest a, ProtoWriter b)
    {
        // Accepts only the exact type, so a derived instance throws here instead of being written
        // with just these fields. A null argument already fails at GetType, so callers must pass
        // an instance.
        if (((object)a).GetType() != typeof(CancelFlowerSeedRequest)) 
            TypeModel.ThrowUnexpectedSubtype(typeof(CancelFlowerSeedRequest), ((object)a).GetType());
        long _UserKey__ = (long)a.UserKey;
        // Zero is the protobuf default for numeric fields and is not sent. The reader then leaves
        // the property untouched, which for a freshly created object means its initial value.
        if (_UserKey__ != 0L)
        {
            // The key byte is the field number shifted left three bits plus the wire type, so
            // field 1 with the variant type (0) becomes 8. A UserKey of 300 then follows as the
            // varint bytes 0xAC 0x02.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt64(_UserKey__, b);
        }
        string _UserUUID__ = (string)a.UserUUID;
        // Only null is suppressed, so an empty string still writes field 2 with a zero length.
        if (_UserUUID__ != null)
        {
            // Field 2 with the length-delimited wire type (2) gives the key byte (2 << 3) | 2 =
            // 18, followed by the UTF-8 byte length and then the bytes.
            ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            ProtoWriter.WriteString(_UserUUID__, b);
        }
        int _ServerKey__ = (int)a.ServerKey;
        if (_ServerKey__ != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            // Under the variant encoding a negative ServerKey such as -1 is sign-extended to 64
            // bits and takes ten bytes, while small positive keys take one or two bytes.
            ProtoWriter.WriteInt32(_ServerKey__, b);
        }
        // FlowerpotSlotId is a short but travels as an ordinary varint under field 4. The Read
        // side pairs it with ReadInt16 for the same field number, so both sides must change
        // together.
        short _FlowerpotSlotId__ = (short)a.FlowerpotSlotId;
        if (_FlowerpotSlotId__ != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteInt16(_FlowerpotSlotId__, b);
        }
        int _CurrentSeedId__ = (int)a.CurrentSeedId;
        if (_CurrentSeedId__ != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            ProtoWriter.WriteInt32(_CurrentSeedId__, b);
        }
        int _CurrentMandrakeId__ = (int)a.CurrentMandrakeId;
        if (_CurrentMandrakeId__ != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
            ProtoWriter.WriteInt32(_CurrentMandrakeId__, b);
        }
        // Field 7 is the last one written, which matches the highest branch the
        // CancelFlowerSeedRequest reader recognises.
        int _CurrentTalkCollectionId__ = (int)a.CurrentTalkCollectionId;
        if (_CurrentTalkCollectionId__ != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
            ProtoWriter.WriteInt32(_CurrentTalkCollectionId__, b);
        }
    }

    /// <summary>
    /// Fills obj from the reader and returns it, or fills and returns a new instance when obj is
    /// null. Fields absent from the input are not touched, so passing an existing object merges the
    /// incoming values over its current ones. A field that appears twice ends with the later value,
    /// because each occurrence simply reassigns the property.
    /// </summary>
    private static CancelFlowerSeedRequest Read(CancelFlowerSeedRequest obj, ProtoReader input)
    {
        int num;
        // ReadFieldHeader yields the next field number and yields zero once the message ends,
        // which stops the loop. Fields are matched by number, so their order in the input does not
        // matter.
        while ((num = input.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                // The instance is created only when the first field arrives, so a caller-supplied
                // object is reused. Every branch repeats this check because any field number may
                // come first.
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new CancelFlowerSeedRequest();
                    // NoteObject registers the new instance with the reader right after
                    // construction, before any of its fields are assigned.
                    ProtoReader.NoteObject(obj, input);
                }
                // The cast is a no-op. The 64-bit read has to match the WriteInt64 that the Write
                // method uses for field 1.
                long _UserKey__ = (long)input.ReadInt64();
                ((CancelFlowerSeedRequest)obj).UserKey = _UserKey__;
            }
            else if (num == 2)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new CancelFlowerSeedRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                string _UserUUID__ = input.ReadString();
                // A null result is not assigned, so in that case the property keeps the value the
                // object already held.
                if(_UserUUID__ != null)
                    ((CancelFlowerSeedRequest)obj).UserUUID = _UserUUID__;
            }
            else if (num == 3)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new CancelFlowerSeedRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                int _ServerKey__ = (int)input.ReadInt32();
                ((CancelFlowerSeedRequest)obj).ServerKey = _ServerKey__;
            }
            else if (num == 4)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new CancelFlowerSeedRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                // Pairs with WriteInt16 for field 4. If the property's type changes, the Write and
                // Read calls must change together.
                short _FlowerpotSlotId__ = (short)input.ReadInt16();
                ((CancelFlowerSeedRequest)obj).FlowerpotSlotId = _FlowerpotSlotId__;
            }
            else if (num == 5)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new CancelFlowerSeedRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                int _CurrentSeedId__ = (int)input.ReadInt32();
                ((CancelFlowerSeedRequest)obj).CurrentSeedId = _CurrentSeedId__;
            }
            else if (num == 6)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new CancelFlowerSeedRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                int _CurrentMandrakeId__ = (int)input.ReadInt32();
                ((CancelFlowerSeedRequest)obj).CurrentMandrakeId = _CurrentMandrakeId__;
            }
            else if (num == 7)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new CancelFlowerSeedRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                int _CurrentTalkCollectionId__ = (int)input.ReadInt32();
                ((CancelFlowerSeedRequest)obj).CurrentTalkCollectionId = _CurrentTalkCollectionId__;
            }
            else
            {
                // An unrecognised field number, such as 8 here, still forces the instance into
                // existence. SkipField then consumes the value according to its wire type, so the
                // loop stays aligned on the next header.
                if(obj == null)
                {
                    obj = new CancelFlowerSeedRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                input.SkipField();
            }
        }
        // Empty input never enters the loop, so this step returns a freshly constructed object
        // rather than null.
        if(obj == null)
        {
            obj = new CancelFlowerSeedRequest();
            ProtoReader.NoteObject(obj, input);
        }
        return (CancelFlowerSeedRequest)obj;
    }
    /// <summary>
    /// Emits a ChangeAvataRequest as fields 1 through 11. The first three are shared with the other
    /// requests, and the remaining eight are all 32-bit integers written as varints.
    /// </summary>
    private static void Write(ChangeAvataRequest a, ProtoWriter b)
    {
        if (((object)a).GetType() != typeof(ChangeAvataRequest)) 
            TypeModel.ThrowUnexpectedSubtype(typeof(ChangeAvataRequest), ((object)a).GetType());
        long _UserKey__ = (long)a.UserKey;
        if (_UserKey__ != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt64(_UserKey__, b);
        }
        string _UserUUID__ = (string)a.UserUUID;
        if (_UserUUID__ != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            ProtoWriter.WriteString(_UserUUID__, b);
        }
        int _ServerKey__ = (int)a.ServerKey;
        if (_ServerKey__ != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(_ServerKey__, b);
        }
        int _AvataId__ = (int)a.AvataId;
        if (_AvataId__ != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteInt32(_AvataId__, b);
        }
        int _AvataIllustId__ = (int)a.AvataIllustId;
        if (_AvataIllustId__ != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            ProtoWriter.WriteInt32(_AvataIllustId__, b);
        }
        // A UseMoney of 0 looks on the wire exactly like an omitted field, so a receiver cannot
        // tell the two apart.
        int _UseMoney__ = (int)a.UseMoney;
        if (_UseMoney__ != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
            ProtoWriter.WriteInt32(_UseMoney__, b);
        }
        int _UseStar__ = (int)a.UseStar;
        if (_UseStar__ != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
            ProtoWriter.WriteInt32(_UseStar__, b);
        }
        int _CurrentMoney__ = (int)a.CurrentMoney;
        if (_CurrentMoney__ != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
            ProtoWriter.WriteInt32(_CurrentMoney__, b);
        }
        int _CurrentStar__ = (int)a.CurrentStar;
        if (_CurrentStar__ != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
            ProtoWriter.WriteInt32(_CurrentStar__, b);
        }
        int _CurrentAvataId__ = (int)a.CurrentAvataId;
        if (_CurrentAvataId__ != 0)
        {
            // Field numbers from 10 upward still fit in a one-byte key: (10 << 3) | 0 = 80, and
            // field 11 gives 88. Numbers from 16 on would need two key bytes.
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, b);
            ProtoWriter.WriteInt32(_CurrentAvataId__, b);
        }
        int _CurrentAvataIllustId__ = (int)a.CurrentAvataIllustId;
        if (_CurrentAvataIllustId__ != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
            ProtoWriter.WriteInt32(_CurrentAvataIllustId__, b);
        }
    }

    /// <summary>
    /// Uses the same lazy-creation and merge scheme as the other Read methods and dispatches on
    /// field numbers 1 to 11. Each branch number must equal the one the matching Write emits for
    /// that property.
    /// </summary>
    private static ChangeAvataRequest Read(ChangeAvataRequest obj, ProtoReader input)
    {
        int num;
        while ((num = input.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new ChangeAvataRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                long _UserKey__ = (long)input.ReadInt64();
                ((ChangeAvataRequest)obj).UserKey = _UserKey__;
            }
            else if (num == 2)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new ChangeAvataRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                string _UserUUID__ = input.ReadString();
                if(_UserUUID__ != null)
                    ((ChangeAvataRequest)obj).UserUUID = _UserUUID__;
            }
            else if (num == 3)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new ChangeAvataRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                int _ServerKey__ = (int)input.ReadInt32();
                ((ChangeAvataRequest)obj).ServerKey = _ServerKey__;
            }
            else if (num == 4)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new ChangeAvataRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                int _AvataId__ = (int)input.ReadInt32();
                ((ChangeAvataRequest)obj).AvataId = _AvataId__;
            }
            else if (num == 5)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new ChangeAvataRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                int _AvataIllustId__ = (int)input.ReadInt32();
                ((ChangeAvataRequest)obj).AvataIllustId = _AvataIllustId__;
            }
            else if (num == 6)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new ChangeAvataRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                int _UseMoney__ = (int)input.ReadInt32();
                ((ChangeAvataRequest)obj).UseMoney = _UseMoney__;
            }
            else if (num == 7)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new ChangeAvataRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                int _UseStar__ = (int)input.ReadInt32();
                ((ChangeAvataRequest)obj).UseStar = _UseStar__;
            }
            else if (num == 8)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new ChangeAvataRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                int _CurrentMoney__ = (int)input.ReadInt32();
                ((ChangeAvataRequest)obj).CurrentMoney = _CurrentMoney__;
            }
            else if (num == 9)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new ChangeAvataRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                int _CurrentStar__ = (int)input.ReadInt32();
                ((ChangeAvataRequest)obj).CurrentStar = _CurrentStar__;
            }
            else if (num == 10)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new ChangeAvataRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                int _CurrentAvataId__ = (int)input.ReadInt32();
                ((ChangeAvataRequest)obj).CurrentAvataId = _CurrentAvataId__;
            }
            else if (num == 11)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new ChangeAvataRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                int _CurrentAvataIllustId__ = (int)input.ReadInt32();
                ((ChangeAvataRequest)obj).CurrentAvataIllustId = _CurrentAvataIllustId__;
            }
            else
            {
                // Any field number above 11, and any number not listed above, lands here and is
                // skipped without changing the object.
                if(obj == null)
                {
                    obj = new ChangeAvataRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                input.SkipField();
            }
        }
        // A message that carried no fields, or only skipped ones, still yields a constructed
        // instance here.
        if(obj == null)
        {
            obj = new ChangeAvataRequest();
            ProtoReader.NoteObject(obj, input);
        }
        return (ChangeAvataRequest)obj;
    }
    /// <summary>
    /// Emits a ChangeBadgeRequest as fields 1 to 5. The badge slot is an enum written as its
    /// underlying integer, and the badge id is a short written as a varint.
    /// </summary>
    private static void Write(ChangeBadgeRequest a, ProtoWriter b)
    {
        if (((object)a).GetType() != typeof(ChangeBadgeRequest)) 
            TypeModel.ThrowUnexpectedSubtype(typeof(ChangeBadgeRequest), ((object)a).GetType());
        long _UserKey__ = (long)a.UserKey;
        if (_UserKey__ != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt64(_UserKey__, b);
        }
        string _UserUUID__ = (string)a.UserUUID;
        if (_UserUUID__ != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            ProtoWriter.WriteString(_UserUUID__, b);
        }
        int _ServerKey__ = (int)a.ServerKey;
        if (_ServerKey__ != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(_ServerKey__, b);
        }
        GlobalConsts.BadgeSlotNumber _BadgeSlotNumber__ = (GlobalConsts.BadgeSlotNumber)a.BadgeSlotNumber;
        // The comparison is against default(GlobalConsts.BadgeSlotNumber), which is the enum value
        // 0. A slot whose numeric value is 0 is therefore never sent, and the reader leaves the
        // property at whatever it already held.
        if (_BadgeSlotNumber__ != default(GlobalConsts.BadgeSlotNumber))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            // The enum is cast to int for the varint. The reader casts the integer back, so the
            // numeric value, not the member name, is what crosses the wire.
            ProtoWriter.WriteInt32((int)_BadgeSlotNumber__, b);
        }
        short _BadgeId__ = (short)a.BadgeId;
        if (_BadgeId__ != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            ProtoWriter.WriteInt16(_BadgeId__, b);
        }
    }

    /// <summary>
    /// Reads fields 1 to 5 into obj, creating it when needed and skipping unknown numbers, and
    /// returns the filled object.
    /// </summary>
    private static ChangeBadgeRequest Read(ChangeBadgeRequest obj, ProtoReader input)
    {
        int num;
        while ((num = input.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new ChangeBadgeRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                long _UserKey__ = (long)input.ReadInt64();
                ((ChangeBadgeRequest)obj).UserKey = _UserKey__;
            }
            else if (num == 2)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new ChangeBadgeRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                string _UserUUID__ = input.ReadString();
                if(_UserUUID__ != null)
                    ((ChangeBadgeRequest)obj).UserUUID = _UserUUID__;
            }
            else if (num == 3)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new ChangeBadgeRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                int _ServerKey__ = (int)input.ReadInt32();
                ((ChangeBadgeRequest)obj).ServerKey = _ServerKey__;
            }
            else if (num == 4)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new ChangeBadgeRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                // The ReadInt32 result is cast straight to the enum with no membership test. For
                // example, an incoming 7 yields (BadgeSlotNumber)7 whether or not such a member is
                // declared.
                GlobalConsts.BadgeSlotNumber _BadgeSlotNumber__ = (GlobalConsts.BadgeSlotNumber)input.ReadInt32();
                ((ChangeBadgeRequest)obj).BadgeSlotNumber = _BadgeSlotNumber__;
            }
            else if (num == 5)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new ChangeBadgeRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                // Mirrors the WriteInt16 used for field 5 in the Write method above.
                short _BadgeId__ = (short)input.ReadInt16();
                ((ChangeBadgeRequest)obj).BadgeId = _BadgeId__;
            }
            else
            {
                if(obj == null)
                {
                    obj = new ChangeBadgeRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                input.SkipField();
            }
        }
        if(obj == null)
        {
            obj = new ChangeBadgeRequest();
            ProtoReader.NoteObject(obj, input);
        }
        return (ChangeBadgeRequest)obj;
    }
    /// <summary>
    /// Emits a ChangeCommentRequest with two string fields, 2 and 4, each omitted only when it is
    /// null.
    /// </summary>
    private static void Write(ChangeCommentRequest a, ProtoWriter b)
    {
        if (((object)a).GetType() != typeof(ChangeCommentRequest)) 
            TypeModel.ThrowUnexpectedSubtype(typeof(ChangeCommentRequest), ((object)a).GetType());
        long _UserKey__ = (long)a.UserKey;
        if (_UserKey__ != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt64(_UserKey__, b);
        }
        string _UserUUID__ = (string)a.UserUUID;
        if (_UserUUID__ != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            ProtoWriter.WriteString(_UserUUID__, b);
        }
        int _ServerKey__ = (int)a.ServerKey;
        if (_ServerKey__ != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(_ServerKey__, b);
        }
        string _CommentMessage__ = (string)a.CommentMessage;
        if (_CommentMessage__ != null)
        {
            // The key byte for this length-delimited field is (4 << 3) | 2 = 34, followed by the
            // message's UTF-8 length and bytes.
            ProtoWriter.WriteFieldHeader(4, WireType.String, b);
            ProtoWriter.WriteString(_CommentMessage__, b);
        }
    }

    /// <summary>
    /// Reads fields 1 to 4 into obj. Both strings are assigned only when the reader returns
    /// non-null, and other fields are skipped.
    /// </summary>
    private static ChangeCommentRequest Read(ChangeCommentRequest obj, ProtoReader input)
    {
        int num;
        while ((num = input.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new ChangeCommentRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                long _UserKey__ = (long)input.ReadInt64();
                ((ChangeCommentRequest)obj).UserKey = _UserKey__;
            }
            else if (num == 2)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new ChangeCommentRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                string _UserUUID__ = input.ReadString();
                if(_UserUUID__ != null)
                    ((ChangeCommentRequest)obj).UserUUID = _UserUUID__;
            }
            else if (num == 3)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new ChangeCommentRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                int _ServerKey__ = (int)input.ReadInt32();
                ((ChangeCommentRequest)obj).ServerKey = _ServerKey__;
            }
            else if (num == 4)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new ChangeCommentRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                string _CommentMessage__ = input.ReadString();
                // As with UserUUID, a null comment leaves the existing CommentMessage in place
                // instead of clearing it.
                if(_CommentMessage__ != null)
                    ((ChangeCommentRequest)obj).CommentMessage = _CommentMessage__;
            }
            else
            {
                if(obj == null)
                {
                    obj = new ChangeCommentRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                input.SkipField();
            }
        }
        // Guarantees a non-null return even for empty input.
        if(obj == null)
        {
            obj = new ChangeCommentRequest();
            ProtoReader.NoteObject(obj, input);
        }
        return (ChangeCommentRequest)obj;
    }
    /// <summary>
    /// Emits a ChangeNickRequest as fields 1 to 5. The integer field 4 comes before the string
    /// field 5, keeping field numbers ascending.
    /// </summary>
    private static void Write(ChangeNickRequest a, ProtoWriter b)
    {
        if (((object)a).GetType() != typeof(ChangeNickRequest)) 
            TypeModel.ThrowUnexpectedSubtype(typeof(ChangeNickRequest), ((object)a).GetType());
        long _UserKey__ = (long)a.UserKey;
        if (_UserKey__ != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt64(_UserKey__, b);
        }
        string _UserUUID__ = (string)a.UserUUID;
        if (_UserUUID__ != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            ProtoWriter.WriteString(_UserUUID__, b);
        }
        int _ServerKey__ = (int)a.ServerKey;
        if (_ServerKey__ != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(_ServerKey__, b);
        }
        int _UseStar__ = (int)a.UseStar;
        if (_UseStar__ != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteInt32(_UseStar__, b);
        }
        // A null Nick is not written, while an empty one is written with zero length, so the two
        // reach the receiver differently.
        string _Nick__ = (string)a.Nick;
        if (_Nick__ != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, b);
            ProtoWriter.WriteString(_Nick__, b);
        }
    }

    /// <summary>
    /// Reads fields 1 to 5 into obj with the same lazy creation, merge behaviour and skipping as
    /// the other readers.
    /// </summary>
    private static ChangeNickRequest Read(ChangeNickRequest obj, ProtoReader input)
    {
        int num;
        while ((num = input.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new ChangeNickRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                long _UserKey__ = (long)input.ReadInt64();
                ((ChangeNickRequest)obj).UserKey = _UserKey__;
            }
            else if (num == 2)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new ChangeNickRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                string _UserUUID__ = input.ReadString();
                if(_UserUUID__ != null)
                    ((ChangeNickRequest)obj).UserUUID = _UserUUID__;
            }
            else if (num == 3)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new ChangeNickRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                int _ServerKey__ = (int)input.ReadInt32();
                ((ChangeNickRequest)obj).ServerKey = _ServerKey__;
            }
            else if (num == 4)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new ChangeNickRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                int _UseStar__ = (int)input.ReadInt32();
                ((ChangeNickRequest)obj).UseStar = _UseStar__;
            }
            else if (num == 5)
            {
                if(object.ReferenceEquals(obj, null))
                {
                    obj = new ChangeNickRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                // The string read for field 5 pairs with the WriteString the Write method uses for
                // Nick.
                string _Nick__ = input.ReadString();
                if(_Nick__ != null)
                    ((ChangeNickRequest)obj).Nick = _Nick__;
            }
            else
            {
                // Unknown numbers are consumed here, so extra fields in the input never reach the
                // request's properties.
                if(obj == null)
                {
                    obj = new ChangeNickRequest();
                    ProtoReader.NoteObject(obj, input);
                }
                input.SkipField();
            }
        }
        if(obj == null)
        {
            obj = new ChangeNickRequest();
            ProtoReader.NoteObject(obj, input);
        }
        return (ChangeNickRequest)obj;
    }
    /// <summary>
    /// Emits a ChangeServiceAgreeTermRequest as fields 1 to 4, where the last is a single 32-bit
    /// integer under field 4.
    /// </summary>
    private static void Write(ChangeServiceAgreeTermRequest a, ProtoWriter b)
    {
        if (((object)a).GetType() != typeof(ChangeServiceAgreeTermRequest)) 
            TypeModel.ThrowUnexpectedSubtype(typeof(ChangeServiceAgreeTermRequest), ((object)a).GetType());
        long _UserKey__ = (long)a.UserKey;
        if (_UserKey__ != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt64(_UserKey__, b);
        }
        string _UserUUID__ = (string)a.UserUUID;
        if (_UserUUID__ != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            ProtoWriter.WriteString(_UserUUID__, b);
        }
        int _ServerKey__ = (int)a.ServerKey;
        if (_ServerKey__ != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(_ServerKey__, b);
        }
        // An AgreeTermVersion of 0 is not sent, so a receiver sees the same result as when the
        // field is absent altogether.
        int _AgreeTermVersion__ = (int)a.AgreeTermVersion;
        if (_AgreeTermVersion__ != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            // Written as a varint, so a version below 128 costs one key byte plus one value byte,
            // for example 8 followed by 32 for field 4 when the value is 5.
            ProtoWriter.WriteInt32(_AgreeTermVersion__, b);
        }
    }
}
