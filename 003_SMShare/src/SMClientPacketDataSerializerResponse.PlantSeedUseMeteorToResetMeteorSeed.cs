public sealed partial class SMClientPacketDataSerializerResponse : global::ProtoBuf.Meta.TypeModel { private static SM_Share.ClientServerPacket.ToClient.PlantSeedUseMeteorResponse Read(SM_Share.ClientServerPacket.ToClient.PlantSeedUseMeteorResponse obj, global::ProtoBuf.ProtoReader reader) { int fieldNumber; while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber) { case 1: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.PlantSeedUseMeteorResponse(), reader);
}
// Field 1 is ResultNumber. Each case first makes sure obj exists. When the caller passes null, the
// first field read creates a new PlantSeedUseMeteorResponse and passes it to
// ProtoReader.NoteObject, so the reader knows the instance before any member is filled in. Later
// fields in the same message reuse that instance.
global::System.Int32 __sv_ResultNumber;
global::System.Int32? __tmp_ResultNumber;
 __tmp_ResultNumber = reader.ReadInt32();
// ReadInt32 returns a plain int, so the nullable temporary always holds a value and the ?? 0
// fallback is never taken. The read value, including 0 or a negative number, goes straight into
// the property.
__sv_ResultNumber = __tmp_ResultNumber ?? 0;
obj.ResultNumber = __sv_ResultNumber;
break; case 2: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.PlantSeedUseMeteorResponse(), reader);
}
// Field 2 is a nested FlowerpotData message. The current Flowerpot value is passed to the
// FlowerpotData overload of Read. If the object already holds one, the incoming fields are applied
// to it rather than to a new instance.
SM_Share.ClientServerPacket.ShareFormat.FlowerpotData __u_Flowerpot= obj.Flowerpot;
// StartSubItem opens the length-prefixed nested message and returns a token. The nested Read then
// sees its field stream end where the sub-message ends. EndSubItem with the same token must
// follow, so the reader moves back out to the outer message. Swapping or skipping these calls
// would leave the reader positioned inside the child.
var __t_Flowerpot = global::ProtoBuf.ProtoReader.StartSubItem(reader); ;
SM_Share.ClientServerPacket.ShareFormat.FlowerpotData __tmp_Flowerpot;
 __tmp_Flowerpot = Read(__u_Flowerpot, reader);
// EndSubItem comes after the nested Read has consumed the whole sub-message, and before the next
// field header of the outer message is read.
global::ProtoBuf.ProtoReader.EndSubItem(__t_Flowerpot, reader);
SM_Share.ClientServerPacket.ShareFormat.FlowerpotData __sv_Flowerpot;
 __sv_Flowerpot = __tmp_Flowerpot;
// The property is overwritten only when the nested read produced a non-null object. Otherwise the
// existing Flowerpot value stays as it was.
if (__sv_Flowerpot != null) obj.Flowerpot = __sv_Flowerpot;
break; case 3: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.PlantSeedUseMeteorResponse(), reader);
}
// Field 3 is UseMoney, a varint Int32 read the same way as field 1. A 0 that is present on the
// wire is still assigned.
global::System.Int32 __sv_UseMoney;
global::System.Int32? __tmp_UseMoney;
 __tmp_UseMoney = reader.ReadInt32();
__sv_UseMoney = __tmp_UseMoney ?? 0;
obj.UseMoney = __sv_UseMoney;
break; case 4: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.PlantSeedUseMeteorResponse(), reader);
}
// Field 4, PlantByMeteorAchievementState, uses the same merge pattern as field 2, through the
// AchievementAmountStatus overload of Read. It is also bracketed by StartSubItem and EndSubItem.
SM_Share.ClientServerPacket.ShareFormat.AchievementAmountStatus __u_PlantByMeteorAchievementState= obj.PlantByMeteorAchievementState;
var __t_PlantByMeteorAchievementState = global::ProtoBuf.ProtoReader.StartSubItem(reader); ;
SM_Share.ClientServerPacket.ShareFormat.AchievementAmountStatus __tmp_PlantByMeteorAchievementState;
 __tmp_PlantByMeteorAchievementState = Read(__u_PlantByMeteorAchievementState, reader);
global::ProtoBuf.ProtoReader.EndSubItem(__t_PlantByMeteorAchievementState, reader);
SM_Share.ClientServerPacket.ShareFormat.AchievementAmountStatus __sv_PlantByMeteorAchievementState;
 __sv_PlantByMeteorAchievementState = __tmp_PlantByMeteorAchievementState;
// As with Flowerpot, a null result from the nested read leaves the existing achievement state in
// place.
if (__sv_PlantByMeteorAchievementState != null) obj.PlantByMeteorAchievementState = __sv_PlantByMeteorAchievementState;
// Any field number other than 1 to 4 is consumed with SkipField, which moves past its payload
// according to its wire type. Extra fields from a sender with a wider schema therefore do not stop
// the loop. The instance is still created first, so a message holding only unknown fields yields
// an empty object rather than null.
break; default: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.PlantSeedUseMeteorResponse(), reader);
}
reader.SkipField(); break; }
}
// The loop ends when ReadFieldHeader returns 0 at the end of the message. If no field arrived and
// the caller passed null, the instance is created here. For example, a zero-length payload returns
// a new PlantSeedUseMeteorResponse holding whatever values its constructor set. The result is
// therefore never null.
if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.PlantSeedUseMeteorResponse(), reader);
}
return obj;
}private static void Write(SM_Share.ClientServerPacket.ToClient.RecvHelpExploreRewardResponse obj, global::ProtoBuf.ProtoWriter writer){ if (((object)obj).GetType() != typeof(SM_Share.ClientServerPacket.ToClient.RecvHelpExploreRewardResponse)) ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.RecvHelpExploreRewardResponse), ((object)obj).GetType());
    {
        // Writes a RecvHelpExploreRewardResponse as fields 1 to 3. The GetType check before this
        // rejects any subclass through ThrowUnexpectedSubtype, because only the members of this
        // exact type are emitted here. Each Int32 member is written as a varint only when it is
        // non-zero.
        global::System.Int32 __value = obj.ResultNumber;
        // Skipping zero keeps the message short. On read the field is then absent, so the property
        // keeps the value the instance started with. A negative value is non-zero and is written;
        // protobuf encodes a negative Int32 as a full ten-byte varint.
        if (__value != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // The field header and the value must be written back to back, header first, or the
            // reader cannot tell which property the varint belongs to.
            global::ProtoBuf.ProtoWriter.WriteInt32(__value, writer);
        }
    }

    {
        // Field 2, RecvUserCount, follows the same zero-skipping rule.
        global::System.Int32 __value = obj.RecvUserCount;
        if (__value != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(__value, writer);
        }
    }

    {
        // Field 3, AcquireRewardMoney. Fields are emitted in ascending number order, matching the
        // case numbers in the Read below.
        global::System.Int32 __value = obj.AcquireRewardMoney;
        if (__value != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(__value, writer);
        }
    }

}

/// <summary>
/// Read counterpart for RecvHelpExploreRewardResponse, using the same lazily created instance, one
/// case per field number 1 to 3, and SkipField for everything else. Fields may arrive in any order.
/// If a number repeats, the later value overwrites the earlier one.
/// </summary>
private static SM_Share.ClientServerPacket.ToClient.RecvHelpExploreRewardResponse Read(SM_Share.ClientServerPacket.ToClient.RecvHelpExploreRewardResponse obj, global::ProtoBuf.ProtoReader reader){int fieldNumber; while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber) { case 1: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RecvHelpExploreRewardResponse(), reader);
}
global::System.Int32 __sv_ResultNumber;
global::System.Int32? __tmp_ResultNumber;
 __tmp_ResultNumber = reader.ReadInt32();
// The nullable fallback is unreachable because ReadInt32 always yields an int.
__sv_ResultNumber = __tmp_ResultNumber ?? 0;
obj.ResultNumber = __sv_ResultNumber;
break; case 2: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RecvHelpExploreRewardResponse(), reader);
}
global::System.Int32 __sv_RecvUserCount;
global::System.Int32? __tmp_RecvUserCount;
 __tmp_RecvUserCount = reader.ReadInt32();
__sv_RecvUserCount = __tmp_RecvUserCount ?? 0;
obj.RecvUserCount = __sv_RecvUserCount;
break; case 3: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RecvHelpExploreRewardResponse(), reader);
}
global::System.Int32 __sv_AcquireRewardMoney;
global::System.Int32? __tmp_AcquireRewardMoney;
 __tmp_AcquireRewardMoney = reader.ReadInt32();
__sv_AcquireRewardMoney = __tmp_AcquireRewardMoney ?? 0;
obj.AcquireRewardMoney = __sv_AcquireRewardMoney;
break; default: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RecvHelpExploreRewardResponse(), reader);
}
// Unknown field numbers are skipped after obj has been created.
reader.SkipField(); break; }
}
// Even an empty payload returns a non-null instance, with all three properties left as
// constructed.
if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RecvHelpExploreRewardResponse(), reader);
}
return obj;
}private static void Write(SM_Share.ClientServerPacket.ToClient.RecvMailResponse obj, global::ProtoBuf.ProtoWriter writer){ if (((object)obj).GetType() != typeof(SM_Share.ClientServerPacket.ToClient.RecvMailResponse)) ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.RecvMailResponse), ((object)obj).GetType());
    {
        // Writes a RecvMailResponse as five fields after the same exact-type check. Field 1,
        // ResultNumber, is written only when non-zero.
        global::System.Int32 __value = obj.ResultNumber;
        if (__value != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(__value, writer);
        }
    }

    {
        // RecvMailKey is an Int64. It is compared with 0L and written with WriteInt64 as a varint;
        // the Read below reads it back with ReadInt64.
        global::System.Int64 __value = obj.RecvMailKey;
        if (__value != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(__value, writer);
        }
    }

    {
        // RewardItemType is compared with the enum's default value rather than a named member, so
        // whichever member equals 0 is the one left off the wire. Other values are cast to Int32
        // for writing.
        GlobalConsts.ItemTypes __value = obj.RewardItemType;
        if (__value != default(GlobalConsts.ItemTypes))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32((System.Int32)__value, writer);
        }
    }

    {
        // Fields 4 and 5 are plain Int32 values under the usual zero-skipping rule.
        global::System.Int32 __value = obj.RewardItemId;
        if (__value != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(__value, writer);
        }
    }

    {
        global::System.Int32 __value = obj.RewardItemCount;
        if (__value != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(__value, writer);
        }
    }

}

/// <summary>
/// Read counterpart for RecvMailResponse, covering fields 1 to 5 with the same lazy creation and
/// skipping of unknown fields.
/// </summary>
private static SM_Share.ClientServerPacket.ToClient.RecvMailResponse Read(SM_Share.ClientServerPacket.ToClient.RecvMailResponse obj, global::ProtoBuf.ProtoReader reader){int fieldNumber; while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber) { case 1: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RecvMailResponse(), reader);
}
global::System.Int32 __sv_ResultNumber;
global::System.Int32? __tmp_ResultNumber;
 __tmp_ResultNumber = reader.ReadInt32();
__sv_ResultNumber = __tmp_ResultNumber ?? 0;
obj.ResultNumber = __sv_ResultNumber;
break; case 2: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RecvMailResponse(), reader);
}
global::System.Int64 __sv_RecvMailKey;
global::System.Int64? __tmp_RecvMailKey;
 // The key is read with ReadInt64, matching the writer's WriteInt64 for field 2.
 __tmp_RecvMailKey = reader.ReadInt64();
__sv_RecvMailKey = __tmp_RecvMailKey ?? 0L;
obj.RecvMailKey = __sv_RecvMailKey;
break; case 3: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RecvMailResponse(), reader);
}
GlobalConsts.ItemTypes __sv_RewardItemType;
GlobalConsts.ItemTypes? __tmp_RewardItemType;
 // The enum is read back through a checked conversion to short, so any wire value outside -32768
 // to 32767 throws OverflowException instead of wrapping. For example, 12 becomes (ItemTypes)12,
 // while 70000 makes the whole read fail.
 __tmp_RewardItemType = (GlobalConsts.ItemTypes)checked((short)(reader.ReadInt32()));
__sv_RewardItemType = __tmp_RewardItemType ?? default(GlobalConsts.ItemTypes);
obj.RewardItemType = __sv_RewardItemType;
break; case 4: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RecvMailResponse(), reader);
}
// A zero on the wire still overwrites the property here, even though the writer never sends one.
global::System.Int32 __sv_RewardItemId;
global::System.Int32? __tmp_RewardItemId;
 __tmp_RewardItemId = reader.ReadInt32();
__sv_RewardItemId = __tmp_RewardItemId ?? 0;
obj.RewardItemId = __sv_RewardItemId;
break; case 5: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RecvMailResponse(), reader);
}
global::System.Int32 __sv_RewardItemCount;
global::System.Int32? __tmp_RewardItemCount;
 __tmp_RewardItemCount = reader.ReadInt32();
__sv_RewardItemCount = __tmp_RewardItemCount ?? 0;
obj.RewardItemCount = __sv_RewardItemCount;
break; default: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RecvMailResponse(), reader);
}
reader.SkipField(); break; }
}
// An empty payload still yields a new RecvMailResponse.
if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RecvMailResponse(), reader);
}
return obj;
}private static void Write(SM_Share.ClientServerPacket.ToClient.RecvPresentFromFriendResponse obj, global::ProtoBuf.ProtoWriter writer){ if (((object)obj).GetType() != typeof(SM_Share.ClientServerPacket.ToClient.RecvPresentFromFriendResponse)) ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.RecvPresentFromFriendResponse), ((object)obj).GetType());
    {
        // Writes a RecvPresentFromFriendResponse with fields 1 to 4 after the exact-type check.
        // Each member is skipped when it is zero.
        global::System.Int32 __value = obj.ResultNumber;
        if (__value != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(__value, writer);
        }
    }

    {
        // TargetFriendUserKey is written as an Int64 varint.
        global::System.Int64 __value = obj.TargetFriendUserKey;
        if (__value != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(__value, writer);
        }
    }

    {
        global::System.Int32 __value = obj.RewardInventoryItemId;
        if (__value != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(__value, writer);
        }
    }

    {
        // Field 4 is ReweardInventoryItemCount, spelled as the property is. The Read below assigns
        // the same member, so renaming it means changing both places.
        global::System.Int32 __value = obj.ReweardInventoryItemCount;
        if (__value != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(__value, writer);
        }
    }

}

/// <summary>
/// Read counterpart for RecvPresentFromFriendResponse. Cases 1 to 4 mirror the writer's field
/// numbers and types: Int64 for field 2 and Int32 for the others.
/// </summary>
private static SM_Share.ClientServerPacket.ToClient.RecvPresentFromFriendResponse Read(SM_Share.ClientServerPacket.ToClient.RecvPresentFromFriendResponse obj, global::ProtoBuf.ProtoReader reader){int fieldNumber; while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber) { case 1: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RecvPresentFromFriendResponse(), reader);
}
global::System.Int32 __sv_ResultNumber;
global::System.Int32? __tmp_ResultNumber;
 __tmp_ResultNumber = reader.ReadInt32();
__sv_ResultNumber = __tmp_ResultNumber ?? 0;
obj.ResultNumber = __sv_ResultNumber;
break; case 2: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RecvPresentFromFriendResponse(), reader);
}
global::System.Int64 __sv_TargetFriendUserKey;
global::System.Int64? __tmp_TargetFriendUserKey;
 __tmp_TargetFriendUserKey = reader.ReadInt64();
__sv_TargetFriendUserKey = __tmp_TargetFriendUserKey ?? 0L;
obj.TargetFriendUserKey = __sv_TargetFriendUserKey;
break; case 3: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RecvPresentFromFriendResponse(), reader);
}
global::System.Int32 __sv_RewardInventoryItemId;
global::System.Int32? __tmp_RewardInventoryItemId;
 __tmp_RewardInventoryItemId = reader.ReadInt32();
__sv_RewardInventoryItemId = __tmp_RewardInventoryItemId ?? 0;
obj.RewardInventoryItemId = __sv_RewardInventoryItemId;
break; case 4: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RecvPresentFromFriendResponse(), reader);
}
global::System.Int32 __sv_ReweardInventoryItemCount;
global::System.Int32? __tmp_ReweardInventoryItemCount;
 __tmp_ReweardInventoryItemCount = reader.ReadInt32();
__sv_ReweardInventoryItemCount = __tmp_ReweardInventoryItemCount ?? 0;
obj.ReweardInventoryItemCount = __sv_ReweardInventoryItemCount;
break; default: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RecvPresentFromFriendResponse(), reader);
}
reader.SkipField(); break; }
}
// An empty payload returns a new instance rather than null.
if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RecvPresentFromFriendResponse(), reader);
}
return obj;
}private static void Write(SM_Share.ClientServerPacket.ToClient.RemoveFriendResponse obj, global::ProtoBuf.ProtoWriter writer){ if (((object)obj).GetType() != typeof(SM_Share.ClientServerPacket.ToClient.RemoveFriendResponse)) ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.RemoveFriendResponse), ((object)obj).GetType());
    {
        // Writes a RemoveFriendResponse: ResultNumber, the Int64 TargetFriendUserKey, and a
        // TimeSpan.
        global::System.Int32 __value = obj.ResultNumber;
        if (__value != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(__value, writer);
        }
    }

    {
        global::System.Int64 __value = obj.TargetFriendUserKey;
        if (__value != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(__value, writer);
        }
    }

    {
        // LeftNextRemovableTime is omitted when it equals TimeSpan.Zero. Otherwise it is written
        // under WireType.String, which is length-delimited, because BclHelpers.WriteTimeSpan emits
        // the TimeSpan as a small nested message rather than a single varint. The header and the
        // helper must agree on this wire type.
        System.TimeSpan __value = obj.LeftNextRemovableTime;
        if (__value != System.TimeSpan.Zero)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.BclHelpers.WriteTimeSpan(__value, writer);
        }
    }

}

/// <summary>
/// Read counterpart for RemoveFriendResponse, with cases 1 to 3 matching the writer.
/// </summary>
private static SM_Share.ClientServerPacket.ToClient.RemoveFriendResponse Read(SM_Share.ClientServerPacket.ToClient.RemoveFriendResponse obj, global::ProtoBuf.ProtoReader reader){int fieldNumber; while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber) { case 1: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RemoveFriendResponse(), reader);
}
global::System.Int32 __sv_ResultNumber;
global::System.Int32? __tmp_ResultNumber;
 __tmp_ResultNumber = reader.ReadInt32();
__sv_ResultNumber = __tmp_ResultNumber ?? 0;
obj.ResultNumber = __sv_ResultNumber;
break; case 2: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RemoveFriendResponse(), reader);
}
global::System.Int64 __sv_TargetFriendUserKey;
global::System.Int64? __tmp_TargetFriendUserKey;
 __tmp_TargetFriendUserKey = reader.ReadInt64();
__sv_TargetFriendUserKey = __tmp_TargetFriendUserKey ?? 0L;
obj.TargetFriendUserKey = __sv_TargetFriendUserKey;
break; case 3: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RemoveFriendResponse(), reader);
}
System.TimeSpan __sv_LeftNextRemovableTime;
System.TimeSpan? __tmp_LeftNextRemovableTime;
 // ReadTimeSpan decodes the nested TimeSpan written by WriteTimeSpan. A zero on the writer side
 // never arrives, so in that case the property keeps its initial value.
 __tmp_LeftNextRemovableTime = ProtoBuf.BclHelpers.ReadTimeSpan(reader);
// ReadTimeSpan returns a non-nullable TimeSpan, so the Zero fallback is never used.
__sv_LeftNextRemovableTime = __tmp_LeftNextRemovableTime ?? System.TimeSpan.Zero;
obj.LeftNextRemovableTime = __sv_LeftNextRemovableTime;
break; default: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RemoveFriendResponse(), reader);
}
reader.SkipField(); break; }
}
if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RemoveFriendResponse(), reader);
}
return obj;
}private static void Write(SM_Share.ClientServerPacket.ToClient.RequestFriendResponse obj, global::ProtoBuf.ProtoWriter writer){ if (((object)obj).GetType() != typeof(SM_Share.ClientServerPacket.ToClient.RequestFriendResponse)) ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.RequestFriendResponse), ((object)obj).GetType());
    {
        // Writes a RequestFriendResponse as two fields, ResultNumber and the Int64 TargetUserKey,
        // each skipped when zero.
        global::System.Int32 __value = obj.ResultNumber;
        if (__value != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(__value, writer);
        }
    }

    {
        global::System.Int64 __value = obj.TargetUserKey;
        if (__value != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(__value, writer);
        }
    }

}

/// <summary>
/// Read counterpart for RequestFriendResponse. The key is read with ReadInt64 to match the writer's
/// WriteInt64.
/// </summary>
private static SM_Share.ClientServerPacket.ToClient.RequestFriendResponse Read(SM_Share.ClientServerPacket.ToClient.RequestFriendResponse obj, global::ProtoBuf.ProtoReader reader){int fieldNumber; while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber) { case 1: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RequestFriendResponse(), reader);
}
global::System.Int32 __sv_ResultNumber;
global::System.Int32? __tmp_ResultNumber;
 __tmp_ResultNumber = reader.ReadInt32();
__sv_ResultNumber = __tmp_ResultNumber ?? 0;
obj.ResultNumber = __sv_ResultNumber;
break; case 2: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RequestFriendResponse(), reader);
}
global::System.Int64 __sv_TargetUserKey;
global::System.Int64? __tmp_TargetUserKey;
 __tmp_TargetUserKey = reader.ReadInt64();
__sv_TargetUserKey = __tmp_TargetUserKey ?? 0L;
obj.TargetUserKey = __sv_TargetUserKey;
break; default: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RequestFriendResponse(), reader);
}
reader.SkipField(); break; }
}
// A payload with no fields still produces a new RequestFriendResponse.
if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.RequestFriendResponse(), reader);
}
return obj;
}private static void Write(SM_Share.ClientServerPacket.ToClient.AcquireRewardOnRewardSystemResponse obj, global::ProtoBuf.ProtoWriter writer){ if (((object)obj).GetType() != typeof(SM_Share.ClientServerPacket.ToClient.AcquireRewardOnRewardSystemResponse)) ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.AcquireRewardOnRewardSystemResponse), ((object)obj).GetType());
    {
        // Writes an AcquireRewardOnRewardSystemResponse: ResultNumber, RewardRecordType and
        // RewardRecordId. RewardRecordType is a plain Int32 here, not an enum, so neither side
        // narrows it.
        global::System.Int32 __value = obj.ResultNumber;
        if (__value != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(__value, writer);
        }
    }

    {
        global::System.Int32 __value = obj.RewardRecordType;
        if (__value != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(__value, writer);
        }
    }

    {
        global::System.Int32 __value = obj.RewardRecordId;
        if (__value != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(__value, writer);
        }
    }

}

/// <summary>
/// Read counterpart for AcquireRewardOnRewardSystemResponse, with cases 1 to 3 and unknown fields
/// skipped.
/// </summary>
private static SM_Share.ClientServerPacket.ToClient.AcquireRewardOnRewardSystemResponse Read(SM_Share.ClientServerPacket.ToClient.AcquireRewardOnRewardSystemResponse obj, global::ProtoBuf.ProtoReader reader){int fieldNumber; while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber) { case 1: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.AcquireRewardOnRewardSystemResponse(), reader);
}
global::System.Int32 __sv_ResultNumber;
global::System.Int32? __tmp_ResultNumber;
 __tmp_ResultNumber = reader.ReadInt32();
__sv_ResultNumber = __tmp_ResultNumber ?? 0;
obj.ResultNumber = __sv_ResultNumber;
break; case 2: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.AcquireRewardOnRewardSystemResponse(), reader);
}
global::System.Int32 __sv_RewardRecordType;
global::System.Int32? __tmp_RewardRecordType;
 __tmp_RewardRecordType = reader.ReadInt32();
__sv_RewardRecordType = __tmp_RewardRecordType ?? 0;
obj.RewardRecordType = __sv_RewardRecordType;
break; case 3: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.AcquireRewardOnRewardSystemResponse(), reader);
}
global::System.Int32 __sv_RewardRecordId;
global::System.Int32? __tmp_RewardRecordId;
 __tmp_RewardRecordId = reader.ReadInt32();
__sv_RewardRecordId = __tmp_RewardRecordId ?? 0;
obj.RewardRecordId = __sv_RewardRecordId;
break; default: if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.AcquireRewardOnRewardSystemResponse(), reader);
}
reader.SkipField(); break; }
}
if (obj == null){global::ProtoBuf.ProtoReader.NoteObject(obj = new SM_Share.ClientServerPacket.ToClient.AcquireRewardOnRewardSystemResponse(), reader);
}
return obj;
}private static void Write(SM_Share.ClientServerPacket.ToClient.ResetMeteorSeedResponse obj, global::ProtoBuf.ProtoWriter writer){ if (((object)obj).GetType() != typeof(SM_Share.ClientServerPacket.ToClient.ResetMeteorSeedResponse)) ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.ResetMeteorSeedResponse), ((object)obj).GetType());
    {
        // Writes a ResetMeteorSeedResponse in this order: three scalar fields, then the SeedList
        // entries as field 4, then UseStar as field 5.
        global::System.Int32 __value = obj.ResultNumber;
        if (__value != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(__value, writer);
        }
    }

    {
        // MeteorId is field 2, written only when non-zero.
        global::System.Int32 __value = obj.MeteorId;
        if (__value != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(__value, writer);
        }
    }

    {
        // ResetLeftTime uses the same length-delimited TimeSpan encoding as RemoveFriendResponse
        // and is omitted when it is Zero.
        System.TimeSpan __value = obj.ResetLeftTime;
        if (__value != System.TimeSpan.Zero)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.BclHelpers.WriteTimeSpan(__value, writer);
        }
    }

    // SeedList is a repeated field written unpacked: each element gets its own field-4 header
    // followed by its varint. A null list writes nothing. Unlike the scalar members, a zero
    // element is still written, so the element count is kept. For example, [3, 0, 7] produces
    // three field-4 entries carrying 3, 0 and 7 in that order.
    if ((obj.SeedList != null))
        using (System.Collections.Generic.List<System.Int32>.Enumerator enumerator = obj.SeedList.GetEnumerator())
            while (enumerator.MoveNext())
                {
                        // The enumerator is disposed by the using block once every element has
                        // been written.
                        global::System.Int32 __value = enumerator.Current;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(__value, writer);
                }
    {
        // UseStar comes after the list as field 5 and is skipped when zero.
        global::System.Int32 __value = obj.UseStar;
        if (__value != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(__value, writer);
        }
    }

}
 }
