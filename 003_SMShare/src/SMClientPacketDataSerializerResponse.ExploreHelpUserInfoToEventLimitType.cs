/*
 * Reads and writes several shared packet message types and enums in protobuf wire format through
 * protobuf-net's ProtoReader and ProtoWriter, as members of a TypeModel subclass. Each message
 * Read loops over field headers, assigns every known field number to its property, skips unknown
 * numbers, and creates the instance lazily when the caller passes null. Each message Write first
 * rejects subclasses, then emits fields in ascending number order, mostly leaving out zero or
 * default values, so the paired Read leaves those properties at whatever a new instance starts
 * with. The enum helpers write an int32 under field 1 but read a bare int32, so their Read expects
 * the caller to have consumed the header already. Field numbers and wire types in every Write must
 * stay in step with the case labels and read calls of its paired Read.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class SMClientPacketDataSerializerResponse : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Builds or fills an ExploreHelpUserInfo from the reader's current message: an existing
    /// instance is updated in place, a null one is created on first use, and the same object is
    /// returned when the reader reports no more fields.
    /// </summary>
    private static SM_Share.ClientServerPacket.ShareFormat.ExploreHelpUserInfo Read(SM_Share.ClientServerPacket.ShareFormat.ExploreHelpUserInfo instance, ProtoBuf.ProtoReader source)
    {
        // Loops once per field header; the loop exits only through the return below, so a stream
        // that ends mid-field surfaces as whatever error the reader raises, not as a partial
        // return.
        while (true)
        {
            int field = source.ReadFieldHeader();
            // A field number of zero or less means the reader has reached the end of this message,
            // so decoding stops here.
            if (field <= 0)
            {
                // Creating the instance here as well means an empty message, one with no fields at
                // all, still yields a non-null object rather than null.
                if (instance == null)
                {
                    instance = new SM_Share.ClientServerPacket.ShareFormat.ExploreHelpUserInfo();
                    // Registers the freshly created object with the reader, so the reader can
                    // associate it with the message currently being decoded; this is done once,
                    // right after construction.
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                return instance;
            }
            else
            {
                switch (field)
                {
                    case 1:
                        // Every case repeats the lazy creation, because any field number can be
                        // the first one seen, and fields may arrive in any order.
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.ExploreHelpUserInfo();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Field 1 is a varint int64; a later duplicate of field 1 in the same
                        // stream overwrites the earlier value, so the last occurrence wins.
                        instance.UserKey = source.ReadInt64();
                        break;
                    case 2:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.ExploreHelpUserInfo();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // ReadString result is checked before assignment, so a null read leaves
                        // Nick at its existing value instead of clearing it.
                        string strTmpNick = source.ReadString();
                        if (strTmpNick != null)
                        {
                            instance.Nick = strTmpNick;
                        }
                        break;
                    case 3:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.ExploreHelpUserInfo();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Fields 3 through 7 are all varint int32 values; each is assigned
                        // directly, with no range check on the decoded number.
                        instance.Level = source.ReadInt32();
                        break;
                    case 4:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.ExploreHelpUserInfo();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.AvataId = source.ReadInt32();
                        break;
                    case 5:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.ExploreHelpUserInfo();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.AvataIllustId = source.ReadInt32();
                        break;
                    case 6:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.ExploreHelpUserInfo();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.AvataLeaderId = source.ReadInt32();
                        break;
                    case 7:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.ExploreHelpUserInfo();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.AvataLeaderDress = source.ReadInt32();
                        break;
                    case 8:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.ExploreHelpUserInfo();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Field 8 is read as a varint boolean; a nonzero varint decodes to true.
                        instance.IsMyFriend = source.ReadBoolean();
                        break;
                    default:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.ExploreHelpUserInfo();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Unknown field numbers are consumed and discarded, so a sender that adds
                        // fields beyond 8 still decodes here; the instance is still created so the
                        // result is never null.
                        source.SkipField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Writes a TownData as up to three varint int32 fields, numbered 1 to 3, matching the cases of
    /// the TownData Read below.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ShareFormat.TownData instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact TownData type is accepted; an instance of a subclass makes
        // ThrowUnexpectedSubtype throw before any bytes are written.
        if (instance.GetType() != typeof(SM_Share.ClientServerPacket.ShareFormat.TownData))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ShareFormat.TownData), instance.GetType());
        int num = instance.TownForegroundId;
        // Zero is left out of the stream; for example TownForegroundId 0 writes nothing, and on
        // read the property keeps the value a new TownData starts with, while 5 writes header 1
        // followed by the varint 5.
        if (num != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        else
        {
        }
        int num2 = instance.TownBackgroundId;
        if (num2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        }
        else
        {
        }
        int num3 = instance.TownTileId;
        if (num3 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
        }
        else
        {
        }
    }

    /// <summary>
    /// Decodes a TownData with the same lazy-creation and unknown-field skipping as the other Read
    /// methods; fields 1 to 3 map to the three ids written above.
    /// </summary>
    private static SM_Share.ClientServerPacket.ShareFormat.TownData Read(SM_Share.ClientServerPacket.ShareFormat.TownData instance, ProtoBuf.ProtoReader source)
    {
        while (true)
        {
            int field = source.ReadFieldHeader();
            if (field <= 0)
            {
                if (instance == null)
                {
                    instance = new SM_Share.ClientServerPacket.ShareFormat.TownData();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                return instance;
            }
            else
            {
                switch (field)
                {
                    case 1:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.TownData();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.TownForegroundId = source.ReadInt32();
                        break;
                    case 2:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.TownData();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.TownBackgroundId = source.ReadInt32();
                        break;
                    case 3:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.TownData();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.TownTileId = source.ReadInt32();
                        break;
                    default:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.TownData();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.SkipField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Writes a TreasureHuntSlot as up to five fields: varint slot index, enum type and id, a
    /// TimeSpan sub-message and a boolean.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ShareFormat.TreasureHuntSlot instance, ProtoBuf.ProtoWriter dest)
    {
        // A subclass instance is rejected by the exact-type comparison before any output is
        // produced.
        if (instance.GetType() != typeof(SM_Share.ClientServerPacket.ShareFormat.TreasureHuntSlot))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ShareFormat.TreasureHuntSlot), instance.GetType());
        short num = instance.SlotIndex;
        if (num != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            // SlotIndex is a short but is encoded as a varint; a negative value such as -1 is
            // written through WriteInt16 and is restored by ReadInt16 in the Read below.
            ProtoBuf.ProtoWriter.WriteInt16(num, dest);
        }
        else
        {
        }
        GlobalConsts.MandrakeTypes num2 = instance.MandrakeType;
        // The enum is compared with its default, the value 0, so a zero MandrakeType is omitted
        // and any other value is written as its int32 underlying number.
        if (num2 != default(GlobalConsts.MandrakeTypes))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32((int)num2, dest);
        }
        else
        {
        }
        int num3 = instance.MandrakeId;
        if (num3 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
        }
        else
        {
        }
        TimeSpan time = instance.LeftExpireTime;
        // TimeSpan.Zero is skipped, so a slot with no time left writes no field 4, and on read
        // LeftExpireTime keeps the value a new instance starts with.
        if (time != TimeSpan.Zero)
        {
            // The TimeSpan goes out as a length-delimited sub-message built by BclHelpers, hence
            // WireType.String instead of Variant.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.BclHelpers.WriteTimeSpan(time, dest);
        }
        else
        {
        }
        bool flag = instance.IsComplete;
        // Only true is written; false produces no field 5, so the reader's new instance keeps its
        // starting IsComplete value.
        if (flag)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(flag, dest);
        }
    }

    /// <summary>
    /// Decodes a TreasureHuntSlot; each case reads with the counterpart of the writer call used for
    /// the same field number above.
    /// </summary>
    private static SM_Share.ClientServerPacket.ShareFormat.TreasureHuntSlot Read(SM_Share.ClientServerPacket.ShareFormat.TreasureHuntSlot instance, ProtoBuf.ProtoReader source)
    {
        while (true)
        {
            int field = source.ReadFieldHeader();
            if (field <= 0)
            {
                if (instance == null)
                {
                    instance = new SM_Share.ClientServerPacket.ShareFormat.TreasureHuntSlot();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                return instance;
            }
            else
            {
                switch (field)
                {
                    case 1:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.TreasureHuntSlot();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // ReadInt16 is the counterpart of WriteInt16 for field 1, so both sides
                        // must keep the short width of SlotIndex.
                        instance.SlotIndex = source.ReadInt16();
                        break;

                    case 2:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.TreasureHuntSlot();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // The int32 is cast straight to the enum, so any number, including one
                        // with no named member, is stored as it arrives.
                        instance.MandrakeType = (GlobalConsts.MandrakeTypes)source.ReadInt32();
                        break;
                    case 3:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.TreasureHuntSlot();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.MandrakeId = source.ReadInt32(); ;
                        break;
                    case 4:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.TreasureHuntSlot();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // BclHelpers.ReadTimeSpan consumes the whole sub-message that
                        // WriteTimeSpan produced for field 4.
                        instance.LeftExpireTime = ProtoBuf.BclHelpers.ReadTimeSpan(source);
                        break;
                    case 5:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.TreasureHuntSlot();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Field 5 appears in the stream only when the writer saw true, so in
                        // practice this case sets IsComplete to true.
                        instance.IsComplete = source.ReadBoolean();
                        break;
                    default:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.TreasureHuntSlot();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.SkipField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Writes an AchievementStatus as seven fields; counts and save points are varints, the expiry
    /// time is a DateTime sub-message, and the remaining time is a TimeSpan sub-message.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ShareFormat.AchievementStatus instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(SM_Share.ClientServerPacket.ShareFormat.AchievementStatus))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ShareFormat.AchievementStatus), instance.GetType());
        int num = instance.AchievementTypeNumber;
        // Zero counts and a zero type number are omitted; for example DailyCount 0 writes nothing,
        // while 3 writes header 2 and varint 3.
        if (num != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        else
        {
        }
        long num2 = instance.DailyCount;
        if (num2 != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(num2, dest);
        }
        else
        {
        }
        long num3 = instance.TotalCount;
        if (num3 != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(num3, dest);
        }
        else
        {
        }
        // Unlike every other field here, the expiry DateTime has no default check, so field 4 is
        // written on every call, even for default(DateTime).
        DateTime dateTime = instance.DailyExpireTimeUtc;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
        ProtoBuf.BclHelpers.WriteDateTime(dateTime, dest);
        TimeSpan time = instance.LeftDailyExpireTime;
        // A zero remaining time is left out, unlike the expiry timestamp just above, which is
        // written unconditionally.
        if (time != TimeSpan.Zero)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.BclHelpers.WriteTimeSpan(time, dest);
        }
        else
        {
        }
        long num4 = instance.DailyCountRewardSavePoint;
        // The two save-point fields follow the same rule as the counts: written as int64 varints
        // only when nonzero.
        if (num4 != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(num4, dest);
        }
        else
        {
        }
        long num5 = instance.TotalCountRewardSavePoint;
        if (num5 != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(num5, dest);
        }
        else
        {
        }
    }

    /// <summary>
    /// Decodes an AchievementStatus; fields may arrive in any order and each case overwrites only
    /// its own property.
    /// </summary>
    private static SM_Share.ClientServerPacket.ShareFormat.AchievementStatus Read(SM_Share.ClientServerPacket.ShareFormat.AchievementStatus instance, ProtoBuf.ProtoReader source)
    {
        while (true)
        {
            int field = source.ReadFieldHeader();
            if (field <= 0)
            {
                if (instance == null)
                {
                    instance = new SM_Share.ClientServerPacket.ShareFormat.AchievementStatus();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                return instance;
            }
            else
            {
                switch (field)
                {
                    case 1:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.AchievementStatus();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.AchievementTypeNumber = source.ReadInt32();
                        break;
                    case 2:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.AchievementStatus();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.DailyCount = source.ReadInt64();
                        break;
                    case 3:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.AchievementStatus();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.TotalCount = source.ReadInt64();
                        break;
                    case 4:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.AchievementStatus();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Field 4 is normally present because the writer emits it unconditionally,
                        // so this case runs for every message that Write produced.
                        instance.DailyExpireTimeUtc = ProtoBuf.BclHelpers.ReadDateTime(source);
                        break;
                    case 5:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.AchievementStatus();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // The TimeSpan sub-message is read whole here; a missing field 5 leaves
                        // the property at the new instance's starting value.
                        instance.LeftDailyExpireTime = ProtoBuf.BclHelpers.ReadTimeSpan(source);
                        break;
                    case 6:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.AchievementStatus();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Both save points are read as int64 to match the WriteInt64 calls for
                        // fields 6 and 7.
                        instance.DailyCountRewardSavePoint = source.ReadInt64();
                        break;
                    case 7:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.AchievementStatus();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.TotalCountRewardSavePoint = source.ReadInt64();
                        break;
                    default:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.AchievementStatus();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.SkipField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Writes the enum's underlying number as an int32 varint under field 1, so any value,
    /// including 0, produces output.
    /// </summary>
    private static void Write(GlobalConsts.AcheivementTypes instance, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32((int)instance, dest);
    }

    /// <summary>
    /// Reads only the int32 value, with no header read, so the caller must already have consumed
    /// the field header; the incoming instance argument is ignored.
    /// </summary>
    private static GlobalConsts.AcheivementTypes Read(GlobalConsts.AcheivementTypes instance, ProtoBuf.ProtoReader source)
    {
        return (GlobalConsts.AcheivementTypes)source.ReadInt32();
    }

    /// <summary>
    /// Writes a TownObjectSlot: slot type, short slot id and object id as varints, then the two
    /// coordinates as fixed 64-bit doubles; slot and writer are only other names for instance and
    /// dest.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot instance, ProtoBuf.ProtoWriter dest)
    {
        SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot slot = instance;
        ProtoWriter writer = dest;
        // Only the exact TownObjectSlot type passes; a subclass makes ThrowUnexpectedSubtype throw
        // before field 1 is written.
        if (slot.GetType() != typeof(SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot), slot.GetType());
        GlobalConsts.TownObjectSlotTypes num = slot.TownObjectSlotType;
        // The omission test compares with the NONE member rather than with zero, so NONE writes no
        // field 1 and any other member is written as its int32 value.
        if (num != GlobalConsts.TownObjectSlotTypes.NONE)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32((int)num, writer);
        }
        else
        {
        }
        short num2 = slot.SlotId;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            // SlotId is encoded through WriteInt16 and must be read back with ReadInt16, as case 2
            // of the Read below does.
            ProtoWriter.WriteInt16(num2, writer);
        }
        else
        {
        }
        int num3 = slot.ObjectId;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(num3, writer);
        }
        else
        {
        }
        double num4 = slot.PositionX;
        // A double equal to 0 is skipped; -0.0 also compares equal to 0 and is skipped, while NaN
        // compares unequal and is written.
        if (num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed64, writer);
            // Each coordinate takes a Fixed64 field, eight bytes regardless of value, which must
            // match ReadDouble in the reader.
            ProtoWriter.WriteDouble(num4, writer);
        }
        else
        {
        }
        double num5 = slot.PositionY;
        if (num5 != 0)
        {
            ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(num5, writer);
        }
        else
        {
        }
    }

    /// <summary>
    /// Decodes a TownObjectSlot; reader refers to the same object as source, so reads through
    /// either name advance the same stream.
    /// </summary>
    private static SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot Read(SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot instance, ProtoBuf.ProtoReader source)
    {
        while (true)
        {
            int field = source.ReadFieldHeader();
            ProtoBuf.ProtoReader reader = source;
            if (field <= 0)
            {
                if (instance == null)
                {
                    instance = new SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                return instance;
            }
            else
            {
                switch (field)
                {
                    case 1:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // The int32 is cast to the slot type enum without checking that it names a
                        // defined member.
                        instance.TownObjectSlotType = (GlobalConsts.TownObjectSlotTypes)reader.ReadInt32();
                        break;
                    case 2:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.SlotId = reader.ReadInt16();
                        break;
                    case 3:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.ObjectId = reader.ReadInt32();
                        break;
                    case 4:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Coordinates are read as 64-bit doubles for fields 4 and 5, matching the
                        // Fixed64 writes above.
                        instance.PositionX = reader.ReadDouble();
                        break;
                    case 5:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.PositionY = reader.ReadDouble();
                        break;
                    default:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.TownObjectSlot();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.SkipField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Writes a currency type as an int32 varint under field 1, including the value 0.
    /// </summary>
    private static void Write(GlobalConsts.CurrencyTypes instance, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32((int)instance, dest);
    }

    /// <summary>
    /// Returns the int32 cast to the enum without reading a header; the instance argument is
    /// ignored.
    /// </summary>
    private static GlobalConsts.CurrencyTypes Read(GlobalConsts.CurrencyTypes instance, ProtoBuf.ProtoReader source)
    {
        return (GlobalConsts.CurrencyTypes)source.ReadInt32();
    }

    /// <summary>
    /// Writes the plant type's underlying number as an int32 varint under field 1.
    /// </summary>
    private static void Write(GlobalConsts.PlantTypes instance, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32((int)instance, dest);
    }

    private static GlobalConsts.PlantTypes Read(GlobalConsts.PlantTypes instance, ProtoBuf.ProtoReader source)
    {
        // The checked narrowing to short throws OverflowException for values outside -32768 to
        // 32767; for example 40000 throws, while 12 becomes the enum value 12.
        return (GlobalConsts.PlantTypes)checked((short)source.ReadInt32());
    }

    /// <summary>
    /// Writes a SlotGroupRow: int64 row key under field 1, unsigned 16-bit group index under field
    /// 2, then each slot list entry under field 3.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ShareFormat.SlotGroupList.SlotGroupRow instance, ProtoBuf.ProtoWriter dest)
    {
        SM_Share.ClientServerPacket.ShareFormat.SlotGroupList.SlotGroupRow row = instance;
        ProtoBuf.ProtoWriter writer = dest;
        if (row.GetType() != typeof(SM_Share.ClientServerPacket.ShareFormat.SlotGroupList.SlotGroupRow))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ShareFormat.SlotGroupList.SlotGroupRow), row.GetType());
        long num = row.RowKey;
        // A zero row key is omitted, so on read RowKey keeps the value a new row starts with.
        if (num != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt64(num, writer);
        }
        else
        {
        }
        ushort num2 = row.SlotGroupIndex;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            // The index uses WriteUInt16, so it is limited to 0 through 65535 and must be read
            // back with ReadUInt16.
            ProtoWriter.WriteUInt16(num2, writer);
        }
        else
        {
        }
        List<int> slotList = row.SlotList;
        // A null list writes nothing and so does an empty one, so the reader cannot tell the two
        // apart and leaves SlotList as a new row has it.
        if (slotList != null)
        {
            List<int> list = slotList;
            using (List<int>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    int slot = enumerator.Current;
                    // Entries are written unpacked: every element gets its own field 3 header; for
                    // example [5, 7] becomes header 3, 5, header 3, 7.
                    ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                    ProtoWriter.WriteInt32(slot, writer);
                }
            }
        }
    }

    /// <summary>
    /// Decodes a SlotGroupRow; field 3 accepts both unpacked and packed encodings of the slot list.
    /// </summary>
    private static SM_Share.ClientServerPacket.ShareFormat.SlotGroupList.SlotGroupRow Read(SM_Share.ClientServerPacket.ShareFormat.SlotGroupList.SlotGroupRow instance, ProtoBuf.ProtoReader source)
    {
        while (true)
        {
            int field = source.ReadFieldHeader();
            if (field <= 0)
            {
                if (instance == null)
                {
                    instance = new SM_Share.ClientServerPacket.ShareFormat.SlotGroupList.SlotGroupRow();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                return instance;
            }
            else
            {
                switch (field)
                {
                    case 1:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.SlotGroupList.SlotGroupRow();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.RowKey = source.ReadInt64();
                        break;
                    case 2:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.SlotGroupList.SlotGroupRow();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.SlotGroupIndex = source.ReadUInt16();
                        break;
                    case 3:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.SlotGroupList.SlotGroupRow();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // An existing list is appended to rather than replaced; for example if
                        // SlotList already holds [1] and the stream carries 5 and 7, it ends up as
                        // [1, 5, 7].
                        List<int> list = instance.SlotList;
                        List<int> original = list;
                        if (list == null)
                        {
                            list = new List<int>();
                        }
                        // A varint wire type means unpacked entries; a length-delimited one means
                        // a packed block, which the else branch handles.
                        if (source.WireType != ProtoBuf.WireType.String)
                        {
                            int num = source.FieldNumber;
                            // After each value, TryReadFieldHeader consumes the next header only
                            // if it repeats the same field number, so a run of consecutive field 3
                            // entries is read in one pass and any other header is left for the
                            // outer loop.
                            do
                            {
                                list.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(num));
                        }
                        else
                        {
                            // Packed form: the sub-item is opened, varints are read until its
                            // length is used up, and EndSubItem closes it; EndSubItem must be
                            // called with the token from StartSubItem.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            {
                                list.Add(source.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        // The property is assigned only when a new list was created; when the
                        // existing list was appended to in place, no assignment is needed.
                        original = ((object)original) == ((object)list) ? null : list;
                        if (original != null)
                        {
                            instance.SlotList = original;
                        }
                        break;
                    default:
                        if (instance == null)
                        {
                            instance = new SM_Share.ClientServerPacket.ShareFormat.SlotGroupList.SlotGroupRow();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.SkipField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Writes the link type's underlying number as an int32 varint under field 1.
    /// </summary>
    private static void Write(GlobalConsts.AcccountLinkBenderType instance, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32((int)instance, dest);
    }

    /// <summary>
    /// Reads the bare int32 and casts it; the caller must have read the header, and the instance
    /// argument is unused.
    /// </summary>
    private static GlobalConsts.AcccountLinkBenderType Read(GlobalConsts.AcccountLinkBenderType instance, ProtoBuf.ProtoReader source)
    {
        return (GlobalConsts.AcccountLinkBenderType)source.ReadInt32();
    }

    /// <summary>
    /// Writes an event type as an int32 varint under field 1.
    /// </summary>
    private static void Write(GlobalConsts.EventTypes instance, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32((int)instance, dest);
    }

    /// <summary>
    /// The checked cast to short throws OverflowException for any value outside the short range
    /// before it is converted to the enum.
    /// </summary>
    private static GlobalConsts.EventTypes Read(GlobalConsts.EventTypes instance, ProtoBuf.ProtoReader source)
    {
        return (GlobalConsts.EventTypes)checked((short)source.ReadInt32());
    }

    /// <summary>
    /// Writes the limit type's underlying number as an int32 varint under field 1.
    /// </summary>
    private static void Write(GlobalConsts.EventLimitType instance, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32((int)instance, dest);
    }

    /// <summary>
    /// Reads the bare int32 without a header; like the event type reader, values outside the short
    /// range throw OverflowException from the checked cast.
    /// </summary>
    private static GlobalConsts.EventLimitType Read(GlobalConsts.EventLimitType instance, ProtoBuf.ProtoReader source)
    {
        return (GlobalConsts.EventLimitType)checked((short)source.ReadInt32());
    }
}
