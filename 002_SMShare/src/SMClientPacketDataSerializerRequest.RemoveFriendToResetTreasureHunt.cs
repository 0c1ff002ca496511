/*
 * Serializes and deserializes several client-to-server request types to and from the protobuf wire
 * format by hand, with one static Read or Write method per type. Every type shown puts UserKey in
 * field 1, UserUUID in field 2 and ServerKey in field 3, and each adds its own fields from 4
 * upward. The Write methods leave out values equal to their default (0, null, TimeSpan.Zero), and
 * the Read methods leave a property untouched when its field is absent, so such defaults survive a
 * round trip. Each Read creates its instance lazily, registers it with the reader through
 * NoteObject, and skips field numbers it does not know.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using SM_Share.ClientServerPacket.ToServer;

public sealed partial class SMClientPacketDataSerializerRequest : TypeModel
{
    /// <summary>
    /// Decodes a RemoveFriendRequest into the given instance, or into a new one if null is passed.
    /// Field 4 lands in TargetFriendUserKey here, while the same number maps to TargetUserKey in
    /// RequestFriendRequest below, so renumbering one type does not affect the other.
    /// </summary>
    static RemoveFriendRequest Read(RemoveFriendRequest instance, ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader yields 0 at the end of the message or sub-item, which ends the loop;
        // each case reads exactly its own payload and continues with the next header.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    // Creation waits for the first field so that a caller-supplied instance is
                    // filled in place; NoteObject registers the new object with the reader before
                    // any value is stored in it.
                    if (instance == null) { instance = new RemoveFriendRequest(); ProtoReader.NoteObject(instance, reader); }
                    long num1 = reader.ReadInt64();
                    instance.UserKey = num1;
                    continue;
                case 2:
                    if (instance == null) { instance = new RemoveFriendRequest(); ProtoReader.NoteObject(instance, reader); }
                    string someText = reader.ReadString();
                    // Only a non-null string replaces UserUUID; otherwise the property keeps
                    // whatever the instance already held.
                    if (someText != null)
                    {
                        instance.UserUUID = someText;
                    }
                    continue;
                case 3:
                    if (instance == null) { instance = new RemoveFriendRequest(); ProtoReader.NoteObject(instance, reader); }
                    instance.ServerKey = reader.ReadInt32();
                    continue;
                case 4:
                    if (instance == null) { instance = new RemoveFriendRequest(); ProtoReader.NoteObject(instance, reader); }
                    long num2 = reader.ReadInt64();
                    instance.TargetFriendUserKey = num2;
                    continue;
                default:
                    // Unknown field numbers are consumed and discarded, so a message carrying
                    // extra fields still decodes and only the known fields are kept.
                    if (instance == null) { instance = new RemoveFriendRequest(); ProtoReader.NoteObject(instance, reader); }
                    reader.SkipField();
                    continue;
            }
        }
        // For an empty message no case ran, so this line makes sure the result is a fresh default
        // instance rather than null.
        if (instance == null) { instance = new RemoveFriendRequest(); ProtoReader.NoteObject(instance, reader); }

        return instance;
    }
    /// <summary>
    /// Encodes a RequestFriendRequest as fields 1 to 4, which the Read for the same type below
    /// decodes. The exact-type check rejects subclasses, whose extra members would otherwise be
    /// dropped silently because only these four properties are written.
    /// </summary>
    static void Write(RequestFriendRequest instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(RequestFriendRequest))
            TypeModel.ThrowUnexpectedSubtype(typeof(RequestFriendRequest), instance.GetType());

        long num1 = instance.UserKey;
        // A zero key writes nothing. With UserKey 0, no field-1 bytes appear, and the reader
        // leaves the property at its default 0, so the value survives the round trip.
        if (num1 != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(num1, writer);
        }

        string someText = instance.UserUUID;
        // Only null is skipped; an empty string is still written as field 2 with length zero.
        if (someText != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(someText, writer);
        }

        int num2 = instance.ServerKey;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
        }

        // TargetUserKey goes to field 4, the number the matching Read assigns back to
        // TargetUserKey.
        long num3 = instance.TargetUserKey;
        if (num3 != 0L)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt64(num3, writer);
        }
    }
    /// <summary>
    /// Mirror of the Write above: fields 1 to 4 restore UserKey, UserUUID, ServerKey and
    /// TargetUserKey, and absent fields leave the instance's current values in place.
    /// </summary>
    static RequestFriendRequest Read(RequestFriendRequest instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (instance == null) { instance = new RequestFriendRequest(); ProtoReader.NoteObject(instance, reader); }
                    long num1 = reader.ReadInt64();
                    instance.UserKey = num1;
                    continue;
                case 2:
                    if (instance == null) { instance = new RequestFriendRequest(); ProtoReader.NoteObject(instance, reader); }
                    string someText = reader.ReadString();
                    if (someText != null)
                    {
                        instance.UserUUID = someText;
                    }
                    continue;
                case 3:
                    if (instance == null) { instance = new RequestFriendRequest(); ProtoReader.NoteObject(instance, reader); }
                    instance.ServerKey = reader.ReadInt32();
                    continue;
                case 4:
                    if (instance == null) { instance = new RequestFriendRequest(); ProtoReader.NoteObject(instance, reader); }
                    long num2 = reader.ReadInt64();
                    instance.TargetUserKey = num2;
                    continue;
                default:
                    if (instance == null) { instance = new RequestFriendRequest(); ProtoReader.NoteObject(instance, reader); }
                    reader.SkipField();
                    continue;
            }
        }
        if (instance == null) { instance = new RequestFriendRequest(); ProtoReader.NoteObject(instance, reader); }

        return instance;
    }
    /// <summary>
    /// Encodes an AcquireRewardOnRewardSystemRequest. The shared fields 1 to 3 come first, then
    /// RewardRecordType as field 4 and RewardRecordId as field 5, each left out when 0.
    /// </summary>
    static void Write(AcquireRewardOnRewardSystemRequest instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(AcquireRewardOnRewardSystemRequest))
            TypeModel.ThrowUnexpectedSubtype(typeof(AcquireRewardOnRewardSystemRequest), instance.GetType());

        long num1 = instance.UserKey;
        if (num1 != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(num1, writer);
        }

        string someText = instance.UserUUID;
        if (someText != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(someText, writer);
        }

        int num2 = instance.ServerKey;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
        }

        int num3 = instance.RewardRecordType;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num3, writer);
        }

        int num4 = instance.RewardRecordId;
        if (num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num4, writer);
        }
    }
    /// <summary>
    /// Decodes fields 4 and 5 into RewardRecordType and RewardRecordId, the same numbers the Write
    /// above uses, and handles the shared fields 1 to 3 as in the other Read methods.
    /// </summary>
    static AcquireRewardOnRewardSystemRequest Read(AcquireRewardOnRewardSystemRequest instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (instance == null) { instance = new AcquireRewardOnRewardSystemRequest(); ProtoReader.NoteObject(instance, reader); }
                    long num1 = reader.ReadInt64();
                    instance.UserKey = num1;
                    continue;
                case 2:
                    if (instance == null) { instance = new AcquireRewardOnRewardSystemRequest(); ProtoReader.NoteObject(instance, reader); }
                    string someText = reader.ReadString();
                    if (someText != null)
                    {
                        instance.UserUUID = someText;
                    }
                    continue;
                case 3:
                    if (instance == null) { instance = new AcquireRewardOnRewardSystemRequest(); ProtoReader.NoteObject(instance, reader); }
                    instance.ServerKey = reader.ReadInt32();
                    continue;
                case 4:
                    if (instance == null) { instance = new AcquireRewardOnRewardSystemRequest(); ProtoReader.NoteObject(instance, reader); }
                    int num2 = reader.ReadInt32();
                    instance.RewardRecordType = num2;
                    continue;
                case 5:
                    if (instance == null) { instance = new AcquireRewardOnRewardSystemRequest(); ProtoReader.NoteObject(instance, reader); }
                    int num3 = reader.ReadInt32();
                    instance.RewardRecordId = num3;
                    continue;
                default:
                    if (instance == null) { instance = new AcquireRewardOnRewardSystemRequest(); ProtoReader.NoteObject(instance, reader); }
                    reader.SkipField();
                    continue;
            }
        }
        if (instance == null) { instance = new AcquireRewardOnRewardSystemRequest(); ProtoReader.NoteObject(instance, reader); }

        return instance;
    }
    /// <summary>
    /// Encodes a ResetMeteorSeedRequest as fields 1 to 8, including a TimeSpan and a repeated int
    /// list; the Read below accepts this layout.
    /// </summary>
    static void Write(ResetMeteorSeedRequest instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(ResetMeteorSeedRequest))
            TypeModel.ThrowUnexpectedSubtype(typeof(ResetMeteorSeedRequest), instance.GetType());

        long num1 = instance.UserKey;
        if (num1 != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(num1, writer);
        }

        string someText = instance.UserUUID;
        if (someText != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(someText, writer);
        }

        int num2 = instance.ServerKey;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
        }

        int num3 = instance.MeteorId;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num3, writer);
        }

        TimeSpan timeSpan = instance.ResetLeftTime;
        // A zero TimeSpan is omitted. Any other value is written by BclHelpers as a
        // length-delimited block, which is why the header uses WireType.String rather than
        // Variant.
        if (!(timeSpan == TimeSpan.Zero))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            BclHelpers.WriteTimeSpan(timeSpan, writer);
        }

        // Seeds are written unpacked: each element gets its own field-6 header. A list [5, 7, 9]
        // yields three field-6 entries in that order. A null or empty list writes nothing, so
        // after a round trip both read back as whatever SeedList holds by default.
        List<int> list = instance.SeedList;
        if (list != null)
        {
            List<int> nums = list;
            // The using block disposes the list enumerator after the last element has been
            // written.
            using (List<int>.Enumerator enumerator = nums.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    int num4 = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(num4, writer);
                }
            }
        }

        int num5 = instance.UseStar;
        if (num5 != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num5, writer);
        }

        int num6 = instance.CurrentStar;
        if (num6 != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num6, writer);
        }
    }
    /// <summary>
    /// Decodes a ResetMeteorSeedRequest, matching the field numbers of the Write above, including
    /// the repeated field 6 that may arrive in either packed or unpacked form.
    /// </summary>
    static ResetMeteorSeedRequest Read(ResetMeteorSeedRequest instance, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (instance == null) { instance = new ResetMeteorSeedRequest(); ProtoReader.NoteObject(instance, reader); }
                    long num1 = reader.ReadInt64();
                    instance.UserKey = num1;
                    continue;
                case 2:
                    if (instance == null) { instance = new ResetMeteorSeedRequest(); ProtoReader.NoteObject(instance, reader); }
                    string someText = reader.ReadString();
                    if (someText != null)
                    {
                        instance.UserUUID = someText;
                    }
                    continue;
                case 3:
                    if (instance == null) { instance = new ResetMeteorSeedRequest(); ProtoReader.NoteObject(instance, reader); }
                    instance.ServerKey = reader.ReadInt32();
                    continue;
                case 4:
                    if (instance == null) { instance = new ResetMeteorSeedRequest(); ProtoReader.NoteObject(instance, reader); }
                    int num2 = reader.ReadInt32();
                    instance.MeteorId = num2;
                    continue;
                case 5:
                    if (instance == null) { instance = new ResetMeteorSeedRequest(); ProtoReader.NoteObject(instance, reader); }
                    // BclHelpers reads the length-delimited TimeSpan block written by
                    // WriteTimeSpan and replaces ResetLeftTime.
                    TimeSpan timeSpan = BclHelpers.ReadTimeSpan(reader);
                    instance.ResetLeftTime = timeSpan;
                    continue;
                case 6:
                    if (instance == null) { instance = new ResetMeteorSeedRequest(); ProtoReader.NoteObject(instance, reader); }
                    // nums2 keeps the list the instance already had, so that after reading the
                    // code can tell whether a new list was created and must be assigned.
                    List<int> nums1 = instance.SeedList;
                    List<int> nums2 = nums1;
                    if (nums1 == null) nums1 = new List<int>();
                    // Two encodings are accepted. A Variant header means unpacked: one value is
                    // read, then TryReadFieldHeader consumes each directly following header with
                    // the same number, so a run of field-6 entries is gathered in one pass. A
                    // String header means packed: the values sit back to back inside one
                    // length-delimited block.
                    if (reader.WireType != WireType.String)
                    {
                        int num3 = reader.FieldNumber;
                        do
                        {
                            // Non-adjacent field-6 entries re-enter this case later and append to
                            // the same list, so the order of elements on the wire is kept.
                            nums1.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(num3));
                    }
                    else
                    {
                        // StartSubItem bounds reading to the packed block; HasSubValue is false
                        // once its bytes are used up, and EndSubItem returns the reader to the
                        // enclosing message.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            nums1.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, reader);
                    }
                    // An existing list was appended to in place and needs no assignment; only a
                    // newly created list is stored. With SeedList null and wire values 5 and 7, a
                    // new [5, 7] is assigned; with SeedList already [1] and value 5, the same list
                    // becomes [1, 5].
                    nums2 = nums2 == nums1 ? null : nums1;
                    if (nums2 != null)
                    {
                        instance.SeedList = nums2;
                    }
                    continue;
                case 7:
                    if (instance == null) { instance = new ResetMeteorSeedRequest(); ProtoReader.NoteObject(instance, reader); }
                    // UseStar and CurrentStar (fields 7 and 8) are read as plain 32-bit varints,
                    // as the Write emits them.
                    instance.UseStar = reader.ReadInt32();
                    continue;
                case 8:
                    if (instance == null) { instance = new ResetMeteorSeedRequest(); ProtoReader.NoteObject(instance, reader); }
                    instance.CurrentStar = reader.ReadInt32();
                    continue;
                default:
                    if (instance == null) { instance = new ResetMeteorSeedRequest(); ProtoReader.NoteObject(instance, reader); }
                    // Any field number outside 1 to 8 is skipped here, the same fallback as in the
                    // other Read methods.
                    reader.SkipField();
                    continue;
            }
        }
        if (instance == null) { instance = new ResetMeteorSeedRequest(); ProtoReader.NoteObject(instance, reader); }

        return instance;
    }
    /// <summary>
    /// Encodes a ResetTreasureHuntRequest with six slots, each a type and an id. Slot n puts its
    /// type in field 2n+2 and its id in field 2n+3: slot 1 uses 4 and 5, slot 6 uses 14 and 15.
    /// Renumbering a slot must keep these pairs distinct.
    /// </summary>
    static void Write(ResetTreasureHuntRequest instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(ResetTreasureHuntRequest))
            TypeModel.ThrowUnexpectedSubtype(typeof(ResetTreasureHuntRequest), instance.GetType());

        long num1 = instance.UserKey;
        if (num1 != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(num1, writer);
        }

        string someText = instance.UserUUID;
        if (someText != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(someText, writer);
        }

        int num2 = instance.ServerKey;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
        }

        GlobalConsts.MandrakeTypes num3 = instance.Slot_1_MandrakeType;
        // The enum is compared with 0, so the enum member whose value is 0 is never written;
        // otherwise it is sent as its int value in a varint.
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)num3, writer);
        }

        // Slot 1's id is written independently of its type, so a slot can carry an id with a zero
        // type or the other way round.
        int num4 = instance.Slot_1_MandrakeId;
        if (num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num4, writer);
        }

        GlobalConsts.MandrakeTypes num5 = instance.Slot_2_MandrakeType;
        if (num5 != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)num5, writer);
        }

        int num6 = instance.Slot_2_MandrakeId;
        if (num6 != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num6, writer);
        }

        GlobalConsts.MandrakeTypes num7 = instance.Slot_3_MandrakeType;
        if (num7 != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)num7, writer);
        }

        int num8 = instance.Slot_3_MandrakeId;
        if (num8 != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num8, writer);
        }

        GlobalConsts.MandrakeTypes num9 = instance.Slot_4_MandrakeType;
        if (num9 != 0)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)num9, writer);
        }

        int num10 = instance.Slot_4_MandrakeId;
        if (num10 != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num10, writer);
        }

        GlobalConsts.MandrakeTypes num11 = instance.Slot_5_MandrakeType;
        if (num11 != 0)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)num11, writer);
        }

        int num12 = instance.Slot_5_MandrakeId;
        if (num12 != 0)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num12, writer);
        }

        GlobalConsts.MandrakeTypes num13 = instance.Slot_6_MandrakeType;
        if (num13 != 0)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)num13, writer);
        }

        int num14 = instance.Slot_6_MandrakeId;
        // The early return only skips the last field when the id is 0, the same outcome as the if
        // blocks used for the earlier fields.
        if (num14 == 0) return;
        ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num14, writer);
    }
}
