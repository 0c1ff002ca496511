/*
 * Turns four client request types into protobuf fields and back, with one Write/Read pair each
 * inside the partial TypeModel class. Each Write rejects subclasses, then emits fields in
 * ascending tag order and skips values equal to their type's default, so the reader finds them
 * missing and leaves the property as the new instance has it. Each Read loops over field headers
 * until ReadFieldHeader returns 0, creates and registers the instance on the first field, skips
 * unknown tags, and creates an empty instance when the message had no fields, so it never returns
 * null. The interval regen request nests CountableItemData messages through the Write/Read
 * overloads for that type.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToServer;

public sealed partial class SMClientPacketDataSerializerRequest : TypeModel
{
    /// <summary>
    /// Key 16. Writes fields 1 to 7 in ascending order; zero, null and the zero item type are left
    /// out, as in AcquireLoginLimitRewardRequest.
    /// </summary>
    private static void Write(AcquireLoginRewardRequest obj, ProtoWriter writer)
    {
        // The check compares the exact runtime type, so a derived class throws through
        // ThrowUnexpectedSubtype instead of being written with only this type's fields.
        if (obj.GetType() != typeof(AcquireLoginRewardRequest))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(AcquireLoginRewardRequest), obj.GetType());
        }

        // Fields 1 to 3 (UserKey, UserUUID, ServerKey) open each request in this file with the
        // same tags and wire types.
        long userKey = obj.UserKey;
        // A zero key writes nothing at all. On reading, the property then keeps the new instance's
        // value, so 0 cannot be told apart from a missing key.
        if (userKey != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(userKey, writer);
        }

        string userUUID = obj.UserUUID;
        // Only null is skipped; an empty string is still written, as a length-0 field.
        if (userUUID != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(userUUID, writer);
        }

        int serverKey = obj.ServerKey;
        if (serverKey != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(serverKey, writer);
        }

        // RewardLoginDay is a short. WriteInt16 sends it as a varint, and Read takes it back with
        // ReadInt16.
        short rewardLoginDay = obj.RewardLoginDay;
        if (rewardLoginDay != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt16(rewardLoginDay, writer);
        }

        GlobalConsts.ItemTypes rewardItemType = obj.RewardItemType;
        // The enum's default value is left out like a zero number; any other value goes out as its
        // int value.
        if (rewardItemType != default(GlobalConsts.ItemTypes))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)rewardItemType, writer);
        }

        int rewardItemID = obj.RewardItemID;
        if (rewardItemID != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rewardItemID, writer);
        }

        int rewardItemCount = obj.RewardItemCount;
        if (rewardItemCount != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rewardItemCount, writer);
        }
    }

    /// <summary>
    /// Key 16. The item type is narrowed through a checked short cast, as in the other readers of
    /// ItemTypes.
    /// </summary>
    private static AcquireLoginRewardRequest Read(AcquireLoginRewardRequest obj, ProtoReader reader)
    {
        // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop. If
        // a tag comes more than once, the last value wins for scalar fields.
        for (int num = reader.ReadFieldHeader(); num > 0; num = reader.ReadFieldHeader())
        {
            // The instance is made only when the first field arrives, so a caller that passes an
            // existing obj has its fields overwritten in place. NoteObject registers a new
            // instance with the reader before any field is set.
            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new AcquireLoginRewardRequest(), reader);
            }

            switch (num)
            {
                case 1:
                    obj.UserKey = reader.ReadInt64();
                    continue;
                case 2:
                    // If ReadString gives null, UserUUID keeps its previous value instead of being
                    // cleared.
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        obj.UserUUID = text;
                    }

                    continue;
                case 3:
                    obj.ServerKey = reader.ReadInt32();
                    continue;
                case 4:
                    obj.RewardLoginDay = reader.ReadInt16();
                    continue;
                case 5:
                    // The checked cast throws OverflowException when the wire value lies outside
                    // the short range. For example, 40000 is rejected instead of wrapping to
                    // -25536.
                    obj.RewardItemType = (GlobalConsts.ItemTypes)checked((short)reader.ReadInt32());
                    continue;
                case 6:
                    obj.RewardItemID = reader.ReadInt32();
                    continue;
                case 7:
                    obj.RewardItemCount = reader.ReadInt32();
                    continue;
            }

            // Every case ends in continue, so only tags the switch does not handle reach this
            // line; skipping them lets unknown tags pass without stopping the decode.
            reader.SkipField();
        }

        // An empty message never enters the loop, so the instance is created here; the result is
        // therefore never null.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new AcquireLoginRewardRequest(), reader);
        }

        return obj;
    }

    /// <summary>
    /// Key 17. Fields 1 to 3 follow the shared layout; 4 to 11 are plain ints, each left out when
    /// zero.
    /// </summary>
    private static void Write(AcquireRandomTalkCollectionRequest obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(AcquireRandomTalkCollectionRequest))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(AcquireRandomTalkCollectionRequest), obj.GetType());
        }

        long userKey = obj.UserKey;
        if (userKey != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(userKey, writer);
        }

        string userUUID = obj.UserUUID;
        if (userUUID != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(userUUID, writer);
        }

        int serverKey = obj.ServerKey;
        if (serverKey != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(serverKey, writer);
        }

        // Fields 4 to 11 are all ints, and a 0 in any of them (for example a UseMoney of 0) is
        // simply absent on the wire.
        int talkCollectionId = obj.TalkCollectionId;
        if (talkCollectionId != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(talkCollectionId, writer);
        }

        int useMoney = obj.UseMoney;
        if (useMoney != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(useMoney, writer);
        }

        int useStar = obj.UseStar;
        if (useStar != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(useStar, writer);
        }

        int useItemId = obj.UseItemId;
        if (useItemId != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(useItemId, writer);
        }

        int useItemCount = obj.UseItemCount;
        if (useItemCount != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(useItemCount, writer);
        }

        int currentMoney = obj.CurrentMoney;
        if (currentMoney != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(currentMoney, writer);
        }

        int currentStar = obj.CurrentStar;
        if (currentStar != 0)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(currentStar, writer);
        }

        int currentItemCount = obj.CurrentItemCount;
        if (currentItemCount != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(currentItemCount, writer);
        }
    }

    /// <summary>
    /// Key 17.
    /// </summary>
    private static AcquireRandomTalkCollectionRequest Read(AcquireRandomTalkCollectionRequest obj, ProtoReader reader)
    {
        // Same loop shape as the key 16 reader: the instance is created when the first field
        // arrives, there is one case per tag, and SkipField handles the rest.
        for (int num = reader.ReadFieldHeader(); num > 0; num = reader.ReadFieldHeader())
        {
            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new AcquireRandomTalkCollectionRequest(), reader);
            }

            switch (num)
            {
                case 1:
                    obj.UserKey = reader.ReadInt64();
                    continue;
                case 2:
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        obj.UserUUID = text;
                    }

                    continue;
                case 3:
                    obj.ServerKey = reader.ReadInt32();
                    continue;
                // Tags 4 to 11 map one to one onto the int properties with no conversion.
                case 4:
                    obj.TalkCollectionId = reader.ReadInt32();
                    continue;
                case 5:
                    obj.UseMoney = reader.ReadInt32();
                    continue;
                case 6:
                    obj.UseStar = reader.ReadInt32();
                    continue;
                case 7:
                    obj.UseItemId = reader.ReadInt32();
                    continue;
                case 8:
                    obj.UseItemCount = reader.ReadInt32();
                    continue;
                case 9:
                    obj.CurrentMoney = reader.ReadInt32();
                    continue;
                case 10:
                    obj.CurrentStar = reader.ReadInt32();
                    continue;
                case 11:
                    obj.CurrentItemCount = reader.ReadInt32();
                    continue;
            }

            reader.SkipField();
        }

        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new AcquireRandomTalkCollectionRequest(), reader);
        }

        return obj;
    }

    /// <summary>
    /// Key 18. Field 5 is the item list, one length-delimited CountableItemData per element.
    /// </summary>
    private static void Write(AcquireRewardFromIntervalRegenRequest obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(AcquireRewardFromIntervalRegenRequest))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(AcquireRewardFromIntervalRegenRequest), obj.GetType());
        }

        long userKey = obj.UserKey;
        if (userKey != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(userKey, writer);
        }

        string userUUID = obj.UserUUID;
        if (userUUID != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(userUUID, writer);
        }

        int serverKey = obj.ServerKey;
        if (serverKey != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(serverKey, writer);
        }

        // IntervalRegenTypes goes out as an int. Its reader casts straight back without the
        // checked short narrowing that ItemTypes gets.
        GlobalConsts.IntervalRegenTypes intervalRegenType = obj.IntervalRegenType;
        if (intervalRegenType != default(GlobalConsts.IntervalRegenTypes))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)intervalRegenType, writer);
        }

        // A null list and an empty list both write nothing, so they read back the same way:
        // AcquireItemList keeps whatever the new instance has.
        System.Collections.Generic.List<CountableItemData> acquireItemList = obj.AcquireItemList;
        if (acquireItemList != null)
        {
            // Each element gets its own field-5 header, so the list is not packed. StartSubItem
            // and EndSubItem wrap the nested Write so that each element is length-prefixed.
            foreach (CountableItemData item in acquireItemList)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // Tags 6 and 7 come after the repeated field 5, which keeps the writer's ascending tag
        // order.
        int useIntervalRegenCount = obj.UseIntervalRegenCount;
        if (useIntervalRegenCount != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(useIntervalRegenCount, writer);
        }

        int currentUseIntervalRegenCount = obj.CurrentUseIntervalRegenCount;
        if (currentUseIntervalRegenCount != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(currentUseIntervalRegenCount, writer);
        }
    }

    /// <summary>
    /// Key 18. Items of field 5 are appended to the list already on the instance.
    /// </summary>
    private static AcquireRewardFromIntervalRegenRequest Read(AcquireRewardFromIntervalRegenRequest obj, ProtoReader reader)
    {
        for (int num = reader.ReadFieldHeader(); num > 0; num = reader.ReadFieldHeader())
        {
            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new AcquireRewardFromIntervalRegenRequest(), reader);
            }

            switch (num)
            {
                case 1:
                    obj.UserKey = reader.ReadInt64();
                    continue;
                case 2:
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        obj.UserUUID = text;
                    }

                    continue;
                case 3:
                    obj.ServerKey = reader.ReadInt32();
                    continue;
                case 4:
                    // The int is cast straight to the enum, so a number with no named value is
                    // kept as an undefined enum value rather than rejected.
                    obj.IntervalRegenType = (GlobalConsts.IntervalRegenTypes)reader.ReadInt32();
                    continue;
                case 5:
                    // The existing list is reused, so items are appended to what the instance
                    // already holds; a new list is made only when the property is null.
                    System.Collections.Generic.List<CountableItemData> list = obj.AcquireItemList;
                    System.Collections.Generic.List<CountableItemData> original = list;
                    if (list == null)
                    {
                        list = new System.Collections.Generic.List<CountableItemData>();
                    }

                    // TryReadFieldHeader consumes the next header only when it has the same tag. A
                    // run of consecutive field-5 items is therefore read in this one loop: three
                    // items in a row take three passes, and then control returns to the outer
                    // loop.
                    int field = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // The nested reader starts from null, so each element is read as its own
                        // item and never merged into an existing one.
                        CountableItemData item = Read((CountableItemData)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while (reader.TryReadFieldHeader(field));

                    // The property is set only when a new list was created here; an existing list
                    // was filled in place and needs no assignment.
                    if (!ReferenceEquals(original, list))
                    {
                        obj.AcquireItemList = list;
                    }

                    continue;
                case 6:
                    obj.UseIntervalRegenCount = reader.ReadInt32();
                    continue;
                case 7:
                    obj.CurrentUseIntervalRegenCount = reader.ReadInt32();
                    continue;
            }

            reader.SkipField();
        }

        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new AcquireRewardFromIntervalRegenRequest(), reader);
        }

        return obj;
    }

    /// <summary>
    /// Key 19. The two TimeSpans go through BclHelpers as nested messages (WireType.String);
    /// TimeSpan.Zero is left out like the zero numbers.
    /// </summary>
    private static void Write(AcquireUnityAdsRewardRequest obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(AcquireUnityAdsRewardRequest))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(AcquireUnityAdsRewardRequest), obj.GetType());
        }

        long userKey = obj.UserKey;
        if (userKey != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(userKey, writer);
        }

        string userUUID = obj.UserUUID;
        if (userUUID != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(userUUID, writer);
        }

        int serverKey = obj.ServerKey;
        if (serverKey != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(serverKey, writer);
        }

        // FlowerpotSlotId is a short, written with WriteInt16 and read back with ReadInt16.
        short flowerpotSlotId = obj.FlowerpotSlotId;
        if (flowerpotSlotId != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt16(flowerpotSlotId, writer);
        }

        // TimeSpan.Zero is omitted like a zero number. A non-zero span is written by BclHelpers as
        // a length-delimited nested value, hence WireType.String in the header.
        TimeSpan reduceTime = obj.ReduceTime;
        if (reduceTime != TimeSpan.Zero)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            BclHelpers.WriteTimeSpan(reduceTime, writer);
        }

        TimeSpan nextCoolDownInterval = obj.NextCoolDownInterval;
        if (nextCoolDownInterval != TimeSpan.Zero)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            BclHelpers.WriteTimeSpan(nextCoolDownInterval, writer);
        }

        int currentTotalPlayCount = obj.CurrentTotalPlayCount;
        if (currentTotalPlayCount != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(currentTotalPlayCount, writer);
        }
    }

    /// <summary>
    /// Key 19.
    /// </summary>
    private static AcquireUnityAdsRewardRequest Read(AcquireUnityAdsRewardRequest obj, ProtoReader reader)
    {
        for (int num = reader.ReadFieldHeader(); num > 0; num = reader.ReadFieldHeader())
        {
            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new AcquireUnityAdsRewardRequest(), reader);
            }

            switch (num)
            {
                case 1:
                    obj.UserKey = reader.ReadInt64();
                    continue;
                case 2:
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        obj.UserUUID = text;
                    }

                    continue;
                case 3:
                    obj.ServerKey = reader.ReadInt32();
                    continue;
                case 4:
                    obj.FlowerpotSlotId = reader.ReadInt16();
                    continue;
                case 5:
                    // BclHelpers.ReadTimeSpan reads the nested value back. If field 5 is missing,
                    // ReduceTime keeps the new instance's value.
                    obj.ReduceTime = BclHelpers.ReadTimeSpan(reader);
                    continue;
                case 6:
                    obj.NextCoolDownInterval = BclHelpers.ReadTimeSpan(reader);
                    continue;
                case 7:
                    obj.CurrentTotalPlayCount = reader.ReadInt32();
                    continue;
            }

            reader.SkipField();
        }

        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new AcquireUnityAdsRewardRequest(), reader);
        }

        return obj;
    }
}
