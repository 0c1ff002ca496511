/*
 * Converts five client-to-server request packets to and from the protobuf wire format using
 * protobuf-net's ProtoWriter and ProtoReader, as static Write/Read overloads on this partial
 * TypeModel. Each Write emits only members that differ from their default, each under a fixed
 * field number, and the matching Read walks field headers until the message ends and assigns each
 * value to the member with that number. Read creates its result lazily and skips field numbers it
 * does not recognise. The methods share no state of their own; the writer or reader passed in
 * carries the stream position, so a field number changed in one of a type's Write/Read pair must
 * be changed in the other.
 */
using ProtoBuf.Meta;
using System;
using ProtoBuf;
public sealed partial class SMClientPacketDataSerializerRequest : TypeModel
{
    #region Read/Write methods
    /// <summary>
    /// Writes fields 1 to 15 in ascending order, each guarded by a default check, so an instance
    /// with every member at zero, null or TimeSpan.Zero produces no bytes at all.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest obj, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted: an instance of a derived class would be rejected here
        // instead of having its extra members silently dropped, because this method knows only the
        // base type's fields.
        if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest)) ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest), obj.GetType());

        // Zero is never put on the wire, so when Read meets no field 1 the member keeps whatever
        // value the newly constructed instance already holds; sender and receiver therefore have
        // to treat a missing field and zero as the same thing.
        if (obj.UserKey != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt64(obj.UserKey, dest);
        }

        // Only null is skipped; an empty string still gets a header plus a zero length, so Read
        // assigns "" rather than leaving the member at its constructed value.
        if (obj.UserUUID != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(obj.UserUUID, dest);
        }

        if (obj.ServerKey != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.ServerKey, dest);
        }

        // The short is sent as a plain varint, not zigzag, so a negative slot id takes ten bytes
        // on the wire while small positive ids take one.
        if (obj.FlowerpotSlotId != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt16(obj.FlowerpotSlotId, dest);
        }

        // The enum is widened to Int32 for writing; Read (field 5) narrows it back through a
        // checked short cast, so only values from -32768 to 32767 survive the round trip.
        if (obj.CurrentPlantType != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt32((Int32)obj.CurrentPlantType, dest);
        }

        if (obj.CurrentSeedId != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.CurrentSeedId, dest);
        }

        if (obj.CurrentMandrakeId != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.CurrentMandrakeId, dest);
        }

        if (obj.CurrentTalkCollectionId != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.CurrentTalkCollectionId, dest);
        }

        if (obj.PlantSeedId != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.PlantSeedId, dest);
        }

        if (obj.PlantMandrakeId != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.PlantMandrakeId, dest);
        }

        if (obj.PlantTalkCollectionId != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.PlantTalkCollectionId, dest);
        }

        if (obj.PlantDisplayType != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt16(obj.PlantDisplayType, dest);
        }

        // A TimeSpan is written length-delimited by BclHelpers, which is why this header uses
        // WireType.String; TimeSpan.Zero is left out just as zero is for the numeric fields.
        if (obj.PlantIntervalTime != TimeSpan.Zero) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
            ProtoBuf.BclHelpers.WriteTimeSpan(obj.PlantIntervalTime, dest);
        }

        // UseMoney and CurrentMoney are sent as two separate fields; no relation between them is
        // checked here.
        if (obj.UseMoney != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.UseMoney, dest);
        }

        if (obj.CurrentMoney != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.CurrentMoney, dest);
        }

    }
    /// <summary>
    /// When obj is non-null the incoming fields are merged onto that instance and members absent
    /// from the stream keep their current values; when obj is null a new instance is created at the
    /// first field, or after the loop if there were none, so the method never returns null.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest Read(SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest obj, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns zero once the current message or the stream is exhausted, which
        // ends the loop; fields may arrive in any order and a repeated number simply overwrites
        // the earlier value.
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    // Every case starts by creating the instance if needed, so whichever field
                    // arrives first, known or unknown, the object exists before any assignment.
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest();
                        // The new instance is registered with the reader before its fields are
                        // filled in, so the reader's object tracking sees it at the moment of
                        // creation.
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest)obj).UserKey = (long)source.ReadInt64();
                    break;
                }
                case 2: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    // The string is assigned only when ReadString gives back a non-null value, so
                    // a null result never replaces the member's existing value.
                    string value = source.ReadString();
                    if (value != null) ((SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest)obj).UserUUID = value;
                    break;
                }
                case 3: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest)obj).ServerKey = (int)source.ReadInt32();
                    break;
                }
                case 4: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest)obj).FlowerpotSlotId = (short)source.ReadInt16();
                    break;
                }
                case 5: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest)obj).CurrentPlantType = (GlobalConsts.PlantTypes)checked((short)source.ReadInt32());
                    break;
                }
                case 6: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest)obj).CurrentSeedId = (int)source.ReadInt32();
                    break;
                }
                case 7: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest)obj).CurrentMandrakeId = (int)source.ReadInt32();
                    break;
                }
                case 8: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest)obj).CurrentTalkCollectionId = (int)source.ReadInt32();
                    break;
                }
                case 9: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest)obj).PlantSeedId = (int)source.ReadInt32();
                    break;
                }
                case 10: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest)obj).PlantMandrakeId = (int)source.ReadInt32();
                    break;
                }
                case 11: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest)obj).PlantTalkCollectionId = (int)source.ReadInt32();
                    break;
                }
                case 12: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest)obj).PlantDisplayType = (short)source.ReadInt16();
                    break;
                }
                case 13: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    // BclHelpers consumes the whole length-delimited TimeSpan that Write produced
                    // for field 13 and returns it as a single value.
                    TimeSpan value = ProtoBuf.BclHelpers.ReadTimeSpan(source);
                    ((SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest)obj).PlantIntervalTime = value;
                    break;
                }
                case 14: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest)obj).UseMoney = (int)source.ReadInt32();
                    break;
                }
                case 15: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest)obj).CurrentMoney = (int)source.ReadInt32();
                    break;
                }
                // Unknown field numbers are consumed by SkipField rather than rejected, so a
                // sender that adds fields beyond 15 can still be read by this code; the unknown
                // data is dropped, not kept.
                default: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        // Reached with obj still null only when the message had no fields at all, as happens when
        // every member was at its default on the writing side.
        if (obj == null) {
            var newLocal = new SM_Share.ClientServerPacket.ToServer.PlantSeedUseMeteorRequest();
            ProtoBuf.ProtoReader.NoteObject(newLocal, source);
            obj = newLocal;
        }
        return obj;
    }
    /// <summary>
    /// Same layout as the other requests for fields 1 to 3 (user key, UUID, server key), followed
    /// by one 64-bit friend key as field 4.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToServer.RecvHelpExploreRewardRequest obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.RecvHelpExploreRewardRequest)) ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.RecvHelpExploreRewardRequest), obj.GetType());

        if (obj.UserKey != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt64(obj.UserKey, dest);
        }

        if (obj.UserUUID != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(obj.UserUUID, dest);
        }

        if (obj.ServerKey != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.ServerKey, dest);
        }

        // Written as a 64-bit varint; Read reads field 4 back with ReadInt64, so the two widths
        // agree.
        if (obj.TargetFriendUserKey != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt64(obj.TargetFriendUserKey, dest);
        }

    }
    /// <summary>
    /// Follows the same merge-or-create rules as the Read above, with four known field numbers.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToServer.RecvHelpExploreRewardRequest Read(SM_Share.ClientServerPacket.ToServer.RecvHelpExploreRewardRequest obj, ProtoBuf.ProtoReader source)
    {
        int num;
        // The loop stops at the first header that reads as zero; everything before it is applied
        // in stream order.
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.RecvHelpExploreRewardRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.RecvHelpExploreRewardRequest)obj).UserKey = (long)source.ReadInt64();
                    break;
                }
                case 2: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.RecvHelpExploreRewardRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    string value = source.ReadString();
                    if (value != null) ((SM_Share.ClientServerPacket.ToServer.RecvHelpExploreRewardRequest)obj).UserUUID = value;
                    break;
                }
                case 3: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.RecvHelpExploreRewardRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.RecvHelpExploreRewardRequest)obj).ServerKey = (int)source.ReadInt32();
                    break;
                }
                case 4: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.RecvHelpExploreRewardRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.RecvHelpExploreRewardRequest)obj).TargetFriendUserKey = (long)source.ReadInt64();
                    break;
                }
                // Anything other than fields 1 to 4 is skipped, including fields that belong to
                // other request types.
                default: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.RecvHelpExploreRewardRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        // Guarantees a non-null, registered instance for an empty message.
        if (obj == null) {
            var newLocal = new SM_Share.ClientServerPacket.ToServer.RecvHelpExploreRewardRequest();
            ProtoBuf.ProtoReader.NoteObject(newLocal, source);
            obj = newLocal;
        }
        return obj;
    }
    /// <summary>
    /// Adds a 64-bit mail key as field 4 and reward data in fields 5 to 8 after the common user and
    /// server fields.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToServer.RecvMailRequest obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.RecvMailRequest)) ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.RecvMailRequest), obj.GetType());

        if (obj.UserKey != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt64(obj.UserKey, dest);
        }

        if (obj.UserUUID != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(obj.UserUUID, dest);
        }

        if (obj.ServerKey != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.ServerKey, dest);
        }

        if (obj.RecvMailKey != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt64(obj.RecvMailKey, dest);
        }

        // Same widening as the plant type above: an enum written as Int32 must fit in a short or
        // Read will throw when it narrows it.
        if (obj.RewardItemType != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt32((Int32)obj.RewardItemType, dest);
        }

        if (obj.RewardItemId != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.RewardItemId, dest);
        }

        // A zero count is omitted like every other zero, so the reader cannot tell an explicit
        // zero from a missing count.
        if (obj.RewardItemCount != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.RewardItemCount, dest);
        }

        if (obj.DefaultAcquireMoney != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.DefaultAcquireMoney, dest);
        }

    }
    /// <summary>
    /// Mirrors the RecvMailRequest Write field by field; field 5 is the only member whose read can
    /// fail on range.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToServer.RecvMailRequest Read(SM_Share.ClientServerPacket.ToServer.RecvMailRequest obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.RecvMailRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.RecvMailRequest)obj).UserKey = (long)source.ReadInt64();
                    break;
                }
                case 2: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.RecvMailRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    string value = source.ReadString();
                    if (value != null) ((SM_Share.ClientServerPacket.ToServer.RecvMailRequest)obj).UserUUID = value;
                    break;
                }
                case 3: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.RecvMailRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.RecvMailRequest)obj).ServerKey = (int)source.ReadInt32();
                    break;
                }
                case 4: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.RecvMailRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.RecvMailRequest)obj).RecvMailKey = (long)source.ReadInt64();
                    break;
                }
                case 5: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.RecvMailRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.RecvMailRequest)obj).RewardItemType = (GlobalConsts.ItemTypes)checked((short)source.ReadInt32());
                    break;
                }
                case 6: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.RecvMailRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.RecvMailRequest)obj).RewardItemId = (int)source.ReadInt32();
                    break;
                }
                case 7: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.RecvMailRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.RecvMailRequest)obj).RewardItemCount = (int)source.ReadInt32();
                    break;
                }
                case 8: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.RecvMailRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.RecvMailRequest)obj).DefaultAcquireMoney = (int)source.ReadInt32();
                    break;
                }
                // Unknown numbers are skipped after the instance is created, so a message with
                // only unknown fields still yields an instance.
                default: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.RecvMailRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        // Only reached when the stream held no fields for this message.
        if (obj == null) {
            var newLocal = new SM_Share.ClientServerPacket.ToServer.RecvMailRequest();
            ProtoBuf.ProtoReader.NoteObject(newLocal, source);
            obj = newLocal;
        }
        return obj;
    }
    /// <summary>
    /// Adds a 64-bit friend key (field 4) and a 32-bit inventory item id (field 5) after the common
    /// fields.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToServer.RecvPresentFromFriendRequest obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.RecvPresentFromFriendRequest)) ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.RecvPresentFromFriendRequest), obj.GetType());

        if (obj.UserKey != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt64(obj.UserKey, dest);
        }

        if (obj.UserUUID != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(obj.UserUUID, dest);
        }

        if (obj.ServerKey != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.ServerKey, dest);
        }

        if (obj.TargetFriendUserKey != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt64(obj.TargetFriendUserKey, dest);
        }

        // Omitted when zero, so on read the item id stays at its constructed value if the sender
        // left it unset.
        if (obj.RewardInventoryItemId != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.RewardInventoryItemId, dest);
        }

    }
    /// <summary>
    /// Same read loop as the other request types, recognising field numbers 1 to 5.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToServer.RecvPresentFromFriendRequest Read(SM_Share.ClientServerPacket.ToServer.RecvPresentFromFriendRequest obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.RecvPresentFromFriendRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.RecvPresentFromFriendRequest)obj).UserKey = (long)source.ReadInt64();
                    break;
                }
                case 2: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.RecvPresentFromFriendRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    string value = source.ReadString();
                    if (value != null) ((SM_Share.ClientServerPacket.ToServer.RecvPresentFromFriendRequest)obj).UserUUID = value;
                    break;
                }
                case 3: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.RecvPresentFromFriendRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.RecvPresentFromFriendRequest)obj).ServerKey = (int)source.ReadInt32();
                    break;
                }
                case 4: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.RecvPresentFromFriendRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.RecvPresentFromFriendRequest)obj).TargetFriendUserKey = (long)source.ReadInt64();
                    break;
                }
                // Field 5 is read as Int32, matching WriteInt32 in the Write above.
                case 5: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.RecvPresentFromFriendRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    ((SM_Share.ClientServerPacket.ToServer.RecvPresentFromFriendRequest)obj).RewardInventoryItemId = (int)source.ReadInt32();
                    break;
                }
                // Anything above 5 or otherwise unrecognised is consumed and discarded here.
                default: {
                    if (obj == null) {
                        var newLocal = new SM_Share.ClientServerPacket.ToServer.RecvPresentFromFriendRequest();
                        ProtoBuf.ProtoReader.NoteObject(newLocal, source);
                        obj = newLocal;
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        // Ensures a non-null result even for a zero-length message.
        if (obj == null) {
            var newLocal = new SM_Share.ClientServerPacket.ToServer.RecvPresentFromFriendRequest();
            ProtoBuf.ProtoReader.NoteObject(newLocal, source);
            obj = newLocal;
        }
        return obj;
    }
    /// <summary>
    /// Writes the same four fields with the same numbers and wire types as the
    /// RecvHelpExploreRewardRequest writer, so the two messages are identical on the wire and only
    /// the caller's chosen type tells them apart.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToServer.RemoveFriendRequest obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.RemoveFriendRequest)) ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.RemoveFriendRequest), obj.GetType());

        if (obj.UserKey != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt64(obj.UserKey, dest);
        }

        if (obj.UserUUID != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(obj.UserUUID, dest);
        }

        if (obj.ServerKey != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt32(obj.ServerKey, dest);
        }

        // A zero friend key is not written, just like every other zero-valued member.
        if (obj.TargetFriendUserKey != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant ,dest);
            ProtoBuf.ProtoWriter.WriteInt64(obj.TargetFriendUserKey, dest);
        }

    }
    #endregion
}
