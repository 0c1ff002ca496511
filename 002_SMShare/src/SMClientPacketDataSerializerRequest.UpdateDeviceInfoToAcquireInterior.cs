/*
 * Reads and writes several client-to-server request messages in the protobuf wire format by hand,
 * as static Write and Read methods on a partial TypeModel class, one pair per message type. Each
 * Write method writes only fields that differ from their default value. Each Read method loops
 * over field headers and copies each known field into its target. It creates the target only when
 * it is needed, and it skips field numbers it does not know. The two sides agree only through the
 * field numbers and wire types they hard-code, so any field added to one method must be added to
 * the matching method with the same number and wire type.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using SM_Share;
using ToServer = SM_Share.ClientServerPacket.ToServer;

public sealed partial class SMClientPacketDataSerializerRequest : TypeModel
{
    /// <summary>
    /// Decodes an UpdateDeviceInfoRequest by merging into target, or into a new instance when
    /// target is null. Fields missing from the stream keep whatever value the object already has.
    /// For example, a stream holding only field 8 with value 120 leaves UserKey and the strings
    /// untouched and sets only BuildNumber to 120.
    /// </summary>
    static ToServer.UpdateDeviceInfoRequest Read(ToServer.UpdateDeviceInfoRequest target, ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 when the current message ends, which is the only way this loop
        // stops; each pass must consume exactly one field so the next header lines up.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // The object is created inside the loop so that a caller-supplied target is filled in
            // place, and a new one is built only when the first field arrives.
            if (target == null)
            {
                target = new ToServer.UpdateDeviceInfoRequest();
                // Registers the newly created instance with the reader; every place in this class
                // that creates an object during a read makes this call right after construction.
                ProtoReader.NoteObject(target, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    target.UserKey = source.ReadInt64();
                    break;
                case 2:
                    {
                        string tempValue = source.ReadString();
                        // A null result leaves the property's existing value unchanged; an empty
                        // string is not null, so it is still assigned.
                        if (tempValue != null)
                            target.UserUUID = tempValue;
                    }
                    break;
                case 3:
                    target.ServerKey = source.ReadInt32();
                    break;
                case 4:
                    // The int is cast straight to the enum with no range check, so a number the
                    // enum does not name is stored as it is.
                    target.DeviceType = (GlobalConsts.DeviceTypes)source.ReadInt32();
                    break;
                case 5:
                    {
                        string tempValue = source.ReadString();
                        if (tempValue != null)
                            target.PushToken = tempValue;
                    }
                    break;
                case 6:
                    target.IsIgnorePush = source.ReadBoolean();
                    break;
                case 7:
                    {
                        string tempValue = source.ReadString();
                        if (tempValue != null)
                            target.ContentsVersion = tempValue;
                    }
                    break;
                case 8:
                    target.BuildNumber = source.ReadInt32();
                    break;
                case 9:
                    target.LanguageCode = source.ReadInt32();
                    break;
                default:
                    // Unknown field numbers are consumed and dropped, so a stream carrying extra
                    // fields still decodes the known ones and the next header read stays aligned.
                    source.SkipField();
                    break;
            }
        }
        // An empty message never enters the loop, so this branch makes sure the caller still gets
        // a new instance rather than null.
        if (target == null)
        {
            target = new ToServer.UpdateDeviceInfoRequest();
            ProtoReader.NoteObject(target, source);
        }
        return target;
    }

    /// <summary>
    /// Encodes an UpdateReviewStateRequest as fields 1 to 5, which match the case labels in the
    /// Read overload below.
    /// </summary>
    static void Write(ToServer.UpdateReviewStateRequest target, ProtoWriter dest)
    {
        // An instance of a derived type is refused through ThrowUnexpectedSubtype, because this
        // method writes only the fields it names and would silently drop anything else.
        if (target.GetType() != typeof(ToServer.UpdateReviewStateRequest))
            TypeModel.ThrowUnexpectedSubtype(typeof(ToServer.UpdateReviewStateRequest), target.GetType());
        {
            Int64 tempValue = target.UserKey;
            // Zero is omitted from the stream. Reading into a new object then leaves the property
            // at 0, so a value of 0 survives a round trip. Merging into an object that already
            // holds a nonzero value keeps that value instead.
            if (tempValue != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt64(tempValue, dest);
            }
        }
        {
            String tempValue = target.UserUUID;
            // Only null is skipped; an empty string is written as field 2 with length zero.
            if (tempValue != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(tempValue, dest);
            }
        }
        {
            Int32 tempValue = target.ServerKey;
            if (tempValue != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tempValue, dest);
            }
        }
        {
            Boolean tempValue = target.IsReviewAgree;
            // False is not written and true is written as field 4, so the reader can only ever set
            // this flag to true, never clear it.
            if (tempValue)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(tempValue, dest);
            }
        }
        {
            Boolean tempValue = target.IsReviewDoNotAsk;
            if (tempValue)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(tempValue, dest);
            }
        }
    }

    /// <summary>
    /// Same read pattern as above, with fields 1 to 5 mirroring the Write overload; missing
    /// booleans keep their existing value.
    /// </summary>
    static ToServer.UpdateReviewStateRequest Read(ToServer.UpdateReviewStateRequest target, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (target == null)
            {
                target = new ToServer.UpdateReviewStateRequest();
                ProtoReader.NoteObject(target, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    target.UserKey = source.ReadInt64();
                    break;
                case 2:
                    {
                        string tempValue = source.ReadString();
                        if (tempValue != null)
                            target.UserUUID = tempValue;
                    }
                    break;
                case 3:
                    target.ServerKey = source.ReadInt32();
                    break;
                case 4:
                    target.IsReviewAgree = source.ReadBoolean();
                    break;
                case 5:
                    target.IsReviewDoNotAsk = source.ReadBoolean();
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        if (target == null)
        {
            target = new ToServer.UpdateReviewStateRequest();
            ProtoReader.NoteObject(target, source);
        }
        return target;
    }

    /// <summary>
    /// Encodes an UpdateUserPublicDataRequest as fields 1 to 5, where fields 4 and 5 carry two
    /// totals as int32 varints.
    /// </summary>
    static void Write(ToServer.UpdateUserPublicDataRequest target, ProtoWriter dest)
    {
        if (target.GetType() != typeof(ToServer.UpdateUserPublicDataRequest))
            TypeModel.ThrowUnexpectedSubtype(typeof(ToServer.UpdateUserPublicDataRequest), target.GetType());
        {
            Int64 tempValue = target.UserKey;
            if (tempValue != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt64(tempValue, dest);
            }
        }
        {
            String tempValue = target.UserUUID;
            if (tempValue != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(tempValue, dest);
            }
        }
        {
            Int32 tempValue = target.ServerKey;
            if (tempValue != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tempValue, dest);
            }
        }
        {
            // Negative values pass the nonzero test and are written; under protobuf varint rules a
            // negative int32 is sign-extended and takes ten bytes.
            Int32 tempValue = target.TotalMandrakeCount;
            if (tempValue != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tempValue, dest);
            }
        }
        {
            Int32 tempValue = target.TotalIllustCount;
            if (tempValue != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tempValue, dest);
            }
        }
    }

    /// <summary>
    /// Reads fields 1 to 5 back with the same numbering as the Write overload above, merging into
    /// target or into a new instance.
    /// </summary>
    static ToServer.UpdateUserPublicDataRequest Read(ToServer.UpdateUserPublicDataRequest target, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (target == null)
            {
                target = new ToServer.UpdateUserPublicDataRequest();
                ProtoReader.NoteObject(target, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    target.UserKey = source.ReadInt64();
                    break;
                case 2:
                    {
                        string tempValue = source.ReadString();
                        if (tempValue != null)
                            target.UserUUID = tempValue;
                    }
                    break;
                case 3:
                    target.ServerKey = source.ReadInt32();
                    break;
                case 4:
                    target.TotalMandrakeCount = source.ReadInt32();
                    break;
                case 5:
                    target.TotalIllustCount = source.ReadInt32();
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        if (target == null)
        {
            target = new ToServer.UpdateUserPublicDataRequest();
            ProtoReader.NoteObject(target, source);
        }
        return target;
    }

    /// <summary>
    /// Encodes a DecreaseExploreLeftTimeForIntervalRegenRequest as fields 1 to 8, mixing int32
    /// values, an enum and a TimeSpan.
    /// </summary>
    static void Write(ToServer.DecreaseExploreLeftTimeForIntervalRegenRequest target, ProtoWriter dest)
    {
        if (target.GetType() != typeof(ToServer.DecreaseExploreLeftTimeForIntervalRegenRequest))
            TypeModel.ThrowUnexpectedSubtype(typeof(ToServer.DecreaseExploreLeftTimeForIntervalRegenRequest), target.GetType());
        {
            Int64 tempValue = target.UserKey;
            if (tempValue != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt64(tempValue, dest);
            }
        }
        {
            String tempValue = target.UserUUID;
            if (tempValue != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(tempValue, dest);
            }
        }
        {
            Int32 tempValue = target.ServerKey;
            if (tempValue != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tempValue, dest);
            }
        }
        {
            Int32 tempValue = target.ExploreId;
            if (tempValue != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tempValue, dest);
            }
        }
        {
            GlobalConsts.IntervalRegenTypes tempValue = target.IntervalRegenType;
            // default of an enum is the member with underlying value 0, so that member is never
            // sent, and the reader leaves the property at its existing value.
            if (tempValue != default(GlobalConsts.IntervalRegenTypes))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                // The enum goes over the wire as its int32 value, and case 5 of the Read overload
                // casts it back.
                ProtoWriter.WriteInt32((int)tempValue, dest);
            }
        }
        {
            Int32 tempValue = target.UseIntervalRegenCount;
            if (tempValue != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tempValue, dest);
            }
        }
        {
            TimeSpan tempValue = target.DecreaseTimeUnitPerUseCount;
            // TimeSpan.Zero is omitted. Any other span is written with the String wire type
            // because BclHelpers.WriteTimeSpan emits it as a length-prefixed nested message, not
            // as a single varint.
            if (tempValue != TimeSpan.Zero)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                BclHelpers.WriteTimeSpan(tempValue, dest);
            }
        }
        {
            Int32 tempValue = target.CurrentUseIntervalRegenCount;
            if (tempValue != 0)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tempValue, dest);
            }
        }
    }

    /// <summary>
    /// Reads fields 1 to 8 back, using the same numbering and wire types as the Write overload
    /// above.
    /// </summary>
    static ToServer.DecreaseExploreLeftTimeForIntervalRegenRequest Read(ToServer.DecreaseExploreLeftTimeForIntervalRegenRequest target, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (target == null)
            {
                target = new ToServer.DecreaseExploreLeftTimeForIntervalRegenRequest();
                ProtoReader.NoteObject(target, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    target.UserKey = source.ReadInt64();
                    break;
                case 2:
                    {
                        string tempValue = source.ReadString();
                        if (tempValue != null)
                            target.UserUUID = tempValue;
                    }
                    break;
                case 3:
                    target.ServerKey = source.ReadInt32();
                    break;
                case 4:
                    target.ExploreId = source.ReadInt32();
                    break;
                case 5:
                    // The cast back from int32 accepts any number, as in the device-type case
                    // earlier.
                    target.IntervalRegenType = (GlobalConsts.IntervalRegenTypes)source.ReadInt32();
                    break;
                case 6:
                    target.UseIntervalRegenCount = source.ReadInt32();
                    break;
                case 7:
                    // BclHelpers.ReadTimeSpan reads the nested form that WriteTimeSpan produced,
                    // so field 7 must stay paired with those two helpers on both sides.
                    target.DecreaseTimeUnitPerUseCount = BclHelpers.ReadTimeSpan(source);
                    break;
                case 8:
                    target.CurrentUseIntervalRegenCount = source.ReadInt32();
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        if (target == null)
        {
            target = new ToServer.DecreaseExploreLeftTimeForIntervalRegenRequest();
            ProtoReader.NoteObject(target, source);
        }
        return target;
    }

    /// <summary>
    /// Encodes only the three fields shared by every request here. A request whose fields all hold
    /// default values produces an empty message, which the Read overload turns into a new instance.
    /// </summary>
    static void Write(ToServer.GetInteriorInventoryListRequest target, ProtoWriter dest)
    {
        if (target.GetType() != typeof(ToServer.GetInteriorInventoryListRequest))
            TypeModel.ThrowUnexpectedSubtype(typeof(ToServer.GetInteriorInventoryListRequest), target.GetType());
        {
            Int64 tempValue = target.UserKey;
            if (tempValue != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt64(tempValue, dest);
            }
        }
        {
            String tempValue = target.UserUUID;
            if (tempValue != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(tempValue, dest);
            }
        }
        {
            Int32 tempValue = target.ServerKey;
            if (tempValue != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tempValue, dest);
            }
        }
    }

    /// <summary>
    /// Reads the three shared fields back; any other field number in the stream is skipped.
    /// </summary>
    static ToServer.GetInteriorInventoryListRequest Read(ToServer.GetInteriorInventoryListRequest target, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (target == null)
            {
                target = new ToServer.GetInteriorInventoryListRequest();
                ProtoReader.NoteObject(target, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    target.UserKey = source.ReadInt64();
                    break;
                case 2:
                    {
                        string tempValue = source.ReadString();
                        if (tempValue != null)
                            target.UserUUID = tempValue;
                    }
                    break;
                case 3:
                    target.ServerKey = source.ReadInt32();
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        if (target == null)
        {
            target = new ToServer.GetInteriorInventoryListRequest();
            ProtoReader.NoteObject(target, source);
        }
        return target;
    }

    /// <summary>
    /// Encodes an AcquireInteriorRequest as fields 1 to 11. All of these numbers are below 16, so
    /// each field header fits in one byte.
    /// </summary>
    static void Write(ToServer.AcquireInteriorRequest target, ProtoWriter dest)
    {
        if (target.GetType() != typeof(ToServer.AcquireInteriorRequest))
            TypeModel.ThrowUnexpectedSubtype(typeof(ToServer.AcquireInteriorRequest), target.GetType());
        {
            Int64 tempValue = target.UserKey;
            if (tempValue != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt64(tempValue, dest);
            }
        }
        {
            String tempValue = target.UserUUID;
            if (tempValue != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(tempValue, dest);
            }
        }
        {
            Int32 tempValue = target.ServerKey;
            if (tempValue != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tempValue, dest);
            }
        }
        {
            Int32 tempValue = target.InteriorId;
            if (tempValue != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tempValue, dest);
            }
        }
        {
            // Each of the cost fields (money, star and item) is written only when nonzero, so a
            // zero cost in one currency adds nothing to the message.
            Int32 tempValue = target.UseMoney;
            if (tempValue != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tempValue, dest);
            }
        }
        {
            Int32 tempValue = target.UseStar;
            if (tempValue != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tempValue, dest);
            }
        }
        {
            Int32 tempValue = target.UseItemId;
            if (tempValue != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tempValue, dest);
            }
        }
        {
            Int32 tempValue = target.UseItemCount;
            if (tempValue != 0)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tempValue, dest);
            }
        }
        {
            // The current amounts in fields 9 to 11 follow the same rule as the cost fields: a
            // value of 0 is left out, and a reader sees it only as an absent field.
            Int32 tempValue = target.CurrentMoney;
            if (tempValue != 0)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tempValue, dest);
            }
        }
        {
            Int32 tempValue = target.CurrentStar;
            if (tempValue != 0)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tempValue, dest);
            }
        }
        {
            Int32 tempValue = target.CurrentUseItemCount;
            if (tempValue != 0)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tempValue, dest);
            }
        }
    }
}
