/*
 * Serializes and deserializes several response messages with protobuf-net's ProtoReader and
 * ProtoWriter, inside a partial TypeModel. Each Write first requires the exact declared type. It
 * then emits the integer properties whose value is nonzero, in field-number order, as varints, and
 * emits list entries as length-delimited sub-items. Each Read pulls field headers until the
 * message ends, maps each field number to a property, and skips numbers it does not know. It
 * creates the object the first time it needs one and registers it with NoteObject. If a caller
 * passes an existing object, Read merges into it instead of replacing it, so the pair of methods
 * must agree on field numbers and wire types.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using ProtoBuf;
using ProtoBuf.Meta;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;

public sealed partial class SMClientPacketDataSerializerResponse : TypeModel
{
    /// <summary>
    /// Reads field numbers 1 to 15 of a LoginResponse. Fields 2 and 3 are strings, fields 13 and 14
    /// are TimeSpans, and every other known field is an int32 varint. The method returns obj,
    /// filled in or newly created, and never returns null.
    /// </summary>
    private static LoginResponse Read(LoginResponse obj, ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns the field number of the next header, such as 4 for AvataId, and
        // returns 0 at the end of the current message or sub-item, which ends the loop.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // The object is created on the first field that arrives, and NoteObject
                    // registers it with the reader before any property is set. Because any field
                    // can come first, every case repeats this check, and only the first one that
                    // runs allocates.
                    if (obj == null)
                    {
                        var pesp = new LoginResponse();
                        ProtoReader.NoteObject(pesp, reader);
                        obj = pesp;
                    }
                    // When field 1 appears twice, each read overwrites ResultNumber, so the last
                    // value in the stream wins.
                    var pesp1 = reader.ReadInt32();
                    obj.ResultNumber = pesp1;
                    continue;
                case 2:
                    if (obj == null)
                    {
                        var pesp2 = new LoginResponse();
                        ProtoReader.NoteObject(pesp2, reader);
                        obj = pesp2;
                    }
                    string str = reader.ReadString();
                    // A null string leaves Nick as it was, so a value already held by a
                    // caller-supplied obj survives.
                    if (str != null)
                    {
                        obj.Nick = str;
                        continue;
                    }
                    continue;
                case 3:
                    if (obj == null)
                    {
                        var pesp3 = new LoginResponse();
                        ProtoReader.NoteObject(pesp3, reader);
                        obj = pesp3;
                    }
                    // Comment follows the same rule as Nick: a null read does not clear an
                    // existing value.
                    string str1 = reader.ReadString();
                    if (str1 != null)
                    {
                        obj.Comment = str1;
                        continue;
                    }
                    continue;
                case 4:
                    if (obj == null)
                    {
                        var pesp4 = new LoginResponse();
                        ProtoReader.NoteObject(pesp4, reader);
                        obj = pesp4;
                    }
                    var pesp5 = reader.ReadInt32();
                    obj.AvataId = pesp5;
                    continue;
                case 5:
                    if (obj == null)
                    {
                        var pesp6 = new LoginResponse();
                        ProtoReader.NoteObject(pesp6, reader);
                        obj = pesp6;
                    }
                    var pesp7 = reader.ReadInt32();
                    obj.AvataIllustId = pesp7;
                    continue;
                case 6:
                    if (obj == null)
                    {
                        var pesp8 = new LoginResponse();
                        ProtoReader.NoteObject(pesp8, reader);
                        obj = pesp8;
                    }
                    var pesp9 = reader.ReadInt32();
                    obj.TotalMandrakeCount = pesp9;
                    continue;
                case 7:
                    if (obj == null)
                    {
                        var pesp10 = new LoginResponse();
                        ProtoReader.NoteObject(pesp10, reader);
                        obj = pesp10;
                    }
                    var pesp11 = reader.ReadInt32();
                    obj.TotalIllustCount = pesp11;
                    continue;
                case 8:
                    if (obj == null)
                    {
                        var pesp12 = new LoginResponse();
                        ProtoReader.NoteObject(pesp12, reader);
                        obj = pesp12;
                    }
                    var pesp13 = reader.ReadInt32();
                    obj.BadgeSlot_1 = pesp13;
                    continue;
                case 9:
                    if (obj == null)
                    {
                        var pesp14 = new LoginResponse();
                        ProtoReader.NoteObject(pesp14, reader);
                        obj = pesp14;
                    }
                    var pesp15 = reader.ReadInt32();
                    obj.BadgeSlot_2 = pesp15;
                    continue;
                case 10:
                    if (obj == null)
                    {
                        var pesp16 = new LoginResponse();
                        ProtoReader.NoteObject(pesp16, reader);
                        obj = pesp16;
                    }
                    var pesp17 = reader.ReadInt32();
                    obj.BadgeSlot_3 = pesp17;
                    continue;
                case 11:
                    if (obj == null)
                    {
                        var pesp18 = new LoginResponse();
                        ProtoReader.NoteObject(pesp18, reader);
                        obj = pesp18;
                    }
                    var pesp19 = reader.ReadInt32();
                    obj.AvataLeaderId = pesp19;
                    continue;
                case 12:
                    if (obj == null)
                    {
                        var pesp20 = new LoginResponse();
                        ProtoReader.NoteObject(pesp20, reader);
                        obj = pesp20;
                    }
                    var pesp21 = reader.ReadInt32();
                    obj.AvataLeaderDress = pesp21;
                    continue;
                case 13:
                    if (obj == null)
                    {
                        var pesp22 = new LoginResponse();
                        ProtoReader.NoteObject(pesp22, reader);
                        obj = pesp22;
                    }
                    // The TimeSpan is decoded with protobuf-net's BclHelpers format rather than as
                    // a plain varint, so the writer must encode PrevLoginTime the same way or this
                    // read fails or misreads.
                    TimeSpan nullable = BclHelpers.ReadTimeSpan(reader);
                    obj.PrevLoginTime = nullable;
                    continue;
                case 14:
                    if (obj == null)
                    {
                        var pesp23 = new LoginResponse();
                        ProtoReader.NoteObject(pesp23, reader);
                        obj = pesp23;
                    }
                    TimeSpan nullable1 = BclHelpers.ReadTimeSpan(reader);
                    obj.LoginTime = nullable1;
                    continue;
                case 15:
                    if (obj == null)
                    {
                        var pesp24 = new LoginResponse();
                        ProtoReader.NoteObject(pesp24, reader);
                        obj = pesp24;
                    }
                    var pesp25 = reader.ReadInt32();
                    obj.ServerKey = pesp25;
                    continue;
                // An unrecognized field number, for example 16, is skipped whole according to its
                // wire type. This lets a message carrying extra fields still be read, and it still
                // forces the object to exist.
                default:
                    if (obj == null)
                    {
                        var pesp26 = new LoginResponse();
                        ProtoReader.NoteObject(pesp26, reader);
                        obj = pesp26;
                    }
                    reader.SkipField();
                    continue;
            }
        }
        // If the stream holds no fields at all, ReadFieldHeader returns 0 at once. This block then
        // supplies a default-valued LoginResponse, so callers never receive null.
        if (obj == null)
        {
            var resu1 = new LoginResponse();
            ProtoReader.NoteObject(resu1, reader);
            obj = resu1;
        }
        return obj;
    }
    /// <summary>
    /// Writes the single field of RegistAccountWithLinkBenderResponse. Only the exact type is
    /// accepted; an instance of a derived type makes ThrowUnexpectedSubtype throw, because this
    /// routine would drop any fields the subtype adds.
    /// </summary>
    private static void Write(RegistAccountWithLinkBenderResponse obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(RegistAccountWithLinkBenderResponse))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(RegistAccountWithLinkBenderResponse), obj.GetType());
        }
        var resultNumber = obj.ResultNumber;
        // A ResultNumber of 0 writes nothing, giving an empty message. Read then leaves the
        // property at its default, so 0 survives the round trip on a new object. The return inside
        // the block is harmless because no field follows.
        if (resultNumber != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(resultNumber, writer);
            return;
        }
    }
    /// <summary>
    /// Reads the single field 1 into ResultNumber and skips any other field number. It follows the
    /// same lazy creation and empty-stream rules as the LoginResponse reader.
    /// </summary>
    private static RegistAccountWithLinkBenderResponse Read(RegistAccountWithLinkBenderResponse obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        var resu = new RegistAccountWithLinkBenderResponse();
                        ProtoReader.NoteObject(resu, reader);
                        obj = resu;
                    }
                    var resu1 = reader.ReadInt32();
                    obj.ResultNumber = resu1;
                    continue;
                default:
                    if (obj == null)
                    {
                        var resu2 = new RegistAccountWithLinkBenderResponse();
                        ProtoReader.NoteObject(resu2, reader);
                        obj = resu2;
                    }
                    reader.SkipField();
                    continue;
            }
        }
        if (obj == null)
        {
            var packetDataSerializeResponse = new RegistAccountWithLinkBenderResponse();
            ProtoReader.NoteObject(packetDataSerializeResponse, reader);
            obj = packetDataSerializeResponse;
        }
        return obj;
    }
    /// <summary>
    /// Follows the same single-field layout and exact-type check as the
    /// RegistAccountWithLinkBenderResponse writer.
    /// </summary>
    private static void Write(UnregistAccountWithLinkBenderResponse obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(UnregistAccountWithLinkBenderResponse))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(UnregistAccountWithLinkBenderResponse), obj.GetType());
        }
        var resultNumber = obj.ResultNumber;
        if (resultNumber != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(resultNumber, writer);
            return;
        }
    }
    /// <summary>
    /// Mirrors the writer above: field 1 becomes ResultNumber, other numbers are skipped, and an
    /// empty stream yields a new default object.
    /// </summary>
    private static UnregistAccountWithLinkBenderResponse Read(UnregistAccountWithLinkBenderResponse obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        var resu = new UnregistAccountWithLinkBenderResponse();
                        ProtoReader.NoteObject(resu, reader);
                        obj = resu;
                    }
                    var resu1 = reader.ReadInt32();
                    obj.ResultNumber = resu1;
                    continue;
                default:
                    if (obj == null)
                    {
                        var resu2 = new UnregistAccountWithLinkBenderResponse();
                        ProtoReader.NoteObject(resu2, reader);
                        obj = resu2;
                    }
                    reader.SkipField();
                    continue;
            }
        }
        if (obj == null)
        {
            var packetDataSerializeResponse = new UnregistAccountWithLinkBenderResponse();
            ProtoReader.NoteObject(packetDataSerializeResponse, reader);
            obj = packetDataSerializeResponse;
        }
        return obj;
    }
    /// <summary>
    /// Writes ResultNumber as field 1, then each RewardItemList entry as its own field 2 record,
    /// keeping the list order.
    /// </summary>
    private static void Write(AcquireCouponRewardResponse obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof (AcquireCouponRewardResponse))
            TypeModel.ThrowUnexpectedSubtype(typeof (AcquireCouponRewardResponse), obj.GetType());
        var resultNumber = obj.ResultNumber;
        if (resultNumber != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(resultNumber, writer);
        }
        var rewardItemList = obj.RewardItemList;
        // A null list returns here and an empty list runs no iterations, so both produce no field
        // 2 records and the reader cannot tell them apart.
        if (rewardItemList == null)
            return;
        var list = rewardItemList;
        using (List<CountableItemData>.Enumerator enumerator = list.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                var current = enumerator.Current;
                // Field 2 uses WireType.String, which means length-delimited. StartSubItem opens
                // the nested record, the CountableItemData overload of Write fills in its body,
                // and EndSubItem closes it with the correct length. These three calls must stay
                // paired and in this order.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                var subItemToken = ProtoWriter.StartSubItem(current, writer);
                Write(current, writer);
                ProtoWriter.EndSubItem(subItemToken, writer);
            }
        }
    }

    /// <summary>
    /// Reads field 1 into ResultNumber and field 2 as a repeated list of nested CountableItemData
    /// records, appending them to any list obj already has.
    /// </summary>
    private static AcquireCouponRewardResponse Read(
        AcquireCouponRewardResponse obj,
        ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        var resu = new AcquireCouponRewardResponse();
                        ProtoReader.NoteObject(resu, reader);
                        obj = resu;
                    }
                    int num1 = reader.ReadInt32();
                    obj.ResultNumber = num1;
                    // This break leaves only the switch, so the while loop goes on to the next
                    // header, just like the continue statements in the other readers.
                    break;
                case 2:
                    if (obj == null)
                    {
                        var resu1 = new AcquireCouponRewardResponse();
                        ProtoReader.NoteObject(resu1, reader);
                        obj = resu1;
                    }
                    // If obj already holds a list, new items are appended to it, which gives merge
                    // behaviour. Otherwise a new list collects them.
                    var rewardItemList = obj.RewardItemList;
                    var rewardItemList1 = rewardItemList ?? new List<CountableItemData>();
                    // Holding the current field number, 2 here, lets TryReadFieldHeader consume
                    // the next header only when it belongs to the same repeated field.
                    num = reader.FieldNumber;
                    // The do-while runs at least once because the first item's header was already
                    // consumed by ReadFieldHeader. For headers 2, 2, 1, this loop reads two items,
                    // then TryReadFieldHeader sees 1, leaves it unconsumed and returns false, and
                    // the outer loop handles field 1.
                    do
                    {
                        var countableItemData1 = rewardItemList1;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Passing null makes the CountableItemData reader create a fresh item for
                        // each record. The surrounding sub-item calls stop it at that record's
                        // length, so it cannot read into the next field.
                        CountableItemData countableItemData = Read((CountableItemData)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        countableItemData1.Add(countableItemData);
                    }
                    while (reader.TryReadFieldHeader(num));
                    // If the list in use is the one already on obj, it is set to null here so that
                    // the property is not assigned again. A list made just above is assigned. For
                    // headers 2, 1, 2 on an object with no list, the first run assigns a new list,
                    // and the later run appends to that same list without reassigning.
                    rewardItemList1 = (object) rewardItemList == (object) rewardItemList1 ? null : rewardItemList1;
                    if (rewardItemList1 != null)
                        obj.RewardItemList = rewardItemList1;
                    break;
                default:
                    if (obj == null)
                    {
                        var resu2 = new AcquireCouponRewardResponse();
                        ProtoReader.NoteObject(resu2, reader);
                        obj = resu2;
                    }
                    reader.SkipField();
                    break;
            }
        }
        if (obj == null)
        {
            var packetDataSerializeResponse = new AcquireCouponRewardResponse();
            ProtoReader.NoteObject(packetDataSerializeResponse, reader);
            obj = packetDataSerializeResponse;
        }
        return obj;
    }

    /// <summary>
    /// Writes fields 1 to 5: ResultNumber, UseItemId, UseItemCount, AcquireMoney and AcquireStar.
    /// Each is a varint, and any with the value 0 is left out.
    /// </summary>
    private static void Write(AcquireCurrencyForItemResponse obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof (AcquireCurrencyForItemResponse))
            TypeModel.ThrowUnexpectedSubtype(typeof (AcquireCurrencyForItemResponse), obj.GetType());
        int resultNumber = obj.ResultNumber;
        if (resultNumber != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(resultNumber, writer);
        }
        int useItemId = obj.UseItemId;
        // Leaving out zero values means a reader merging into an existing object keeps its old
        // value for that property rather than resetting it to 0.
        if (useItemId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(useItemId, writer);
        }
        int useItemCount = obj.UseItemCount;
        if (useItemCount != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(useItemCount, writer);
        }
        int acquireMoney = obj.AcquireMoney;
        if (acquireMoney != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(acquireMoney, writer);
        }
        int acquireStar = obj.AcquireStar;
        if (acquireStar != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(acquireStar, writer);
        }
    }
    /// <summary>
    /// Reads fields 1 to 5 back into the matching AcquireCurrencyForItemResponse properties as
    /// int32 varints. Unknown numbers are skipped, and obj is created on demand.
    /// </summary>
    private static AcquireCurrencyForItemResponse Read(
      AcquireCurrencyForItemResponse obj,
      ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        var resu = new AcquireCurrencyForItemResponse();
                        ProtoReader.NoteObject(resu, reader);
                        obj = resu;
                    }
                    int resu1 = reader.ReadInt32();
                    obj.ResultNumber = resu1;
                    continue;
                case 2:
                    if (obj == null)
                    {
                        var resu3 = new AcquireCurrencyForItemResponse();
                        ProtoReader.NoteObject(resu3, reader);
                        obj = resu3;
                    }
                    int resu4 = reader.ReadInt32();
                    obj.UseItemId = resu4;
                    continue;
                case 3:
                    if (obj == null)
                    {
                        var resu5 = new AcquireCurrencyForItemResponse();
                        ProtoReader.NoteObject(resu5, reader);
                        obj = resu5;
                    }
                    int resu6 = reader.ReadInt32();
                    obj.UseItemCount = resu6;
                    continue;
                case 4:
                    if (obj == null)
                    {
                        var resu7 = new AcquireCurrencyForItemResponse();
                        ProtoReader.NoteObject(resu7, reader);
                        obj = resu7;
                    }
                    int resu8 = reader.ReadInt32();
                    obj.AcquireMoney = resu8;
                    continue;
                case 5:
                    if (obj == null)
                    {
                        var resu9 = new AcquireCurrencyForItemResponse();
                        ProtoReader.NoteObject(resu9, reader);
                        obj = resu9;
                    }
                    int resu10 = reader.ReadInt32();
                    obj.AcquireStar = resu10;
                    continue;
                default:
                    if (obj == null)
                    {
                        var resu11 = new AcquireCurrencyForItemResponse();
                        ProtoReader.NoteObject(resu11, reader);
                        obj = resu11;
                    }
                    reader.SkipField();
                    continue;
            }
        }
        // Reached both when the message ends without any field and when the stream is empty, so
        // the method always returns a usable object.
        if (obj == null)
        {
            var packetDataSerializeResponse = new AcquireCurrencyForItemResponse();
            ProtoReader.NoteObject(packetDataSerializeResponse, reader);
            obj = packetDataSerializeResponse;
        }
        return obj;
    }

    /// <summary>
    /// Writes fields 1 to 8: ResultNumber, ExploreId, ExploredCount, AvataSlotNumber, AvataId,
    /// RewardItemType, RewardItemId and RewardItemCount. Each is skipped when zero.
    /// </summary>
    private static void Write(AcquireExploreRewardResponse obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof (AcquireExploreRewardResponse))
            TypeModel.ThrowUnexpectedSubtype(typeof (AcquireExploreRewardResponse), obj.GetType());
        int resultNumber = obj.ResultNumber;
        if (resultNumber != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(resultNumber, writer);
        }
        int exploreId = obj.ExploreId;
        if (exploreId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(exploreId, writer);
        }
        int exploredCount = obj.ExploredCount;
        if (exploredCount != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(exploredCount, writer);
        }
        int avataSlotNumber = obj.AvataSlotNumber;
        if (avataSlotNumber != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(avataSlotNumber, writer);
        }
        int avataId = obj.AvataId;
        if (avataId != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(avataId, writer);
        }
        // The GlobalConsts.ItemTypes value is converted to int and written as field 6. The enum
        // member whose numeric value is 0 is therefore never sent, and the reader sees it only as
        // the default.
        var rewardItemType = (int) obj.RewardItemType;
        if (rewardItemType != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rewardItemType, writer);
        }
        int rewardItemId = obj.RewardItemId;
        if (rewardItemId != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rewardItemId, writer);
        }
        int rewardItemCount = obj.RewardItemCount;
        // This return applies the same omit-when-zero rule; it is written as a return only because
        // field 8 is the last field.
        if (rewardItemCount == 0)
            return;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(rewardItemCount, writer);
    }

    /// <summary>
    /// Reads fields 1 to 8, matching the writer above. Field 6 takes an extra narrowing step back
    /// to the enum type.
    /// </summary>
    private static AcquireExploreRewardResponse Read(
      AcquireExploreRewardResponse obj,
      ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        var resu = new AcquireExploreRewardResponse();
                        ProtoReader.NoteObject(resu, reader);
                        obj = resu;
                    }
                    int resu1 = reader.ReadInt32();
                    obj.ResultNumber = resu1;
                    continue;
                case 2:
                    if (obj == null)
                    {
                        var resu2 = new AcquireExploreRewardResponse();
                        ProtoReader.NoteObject(resu2, reader);
                        obj = resu2;
                    }
                    int resu3 = reader.ReadInt32();
                    obj.ExploreId = resu3;
                    continue;
                case 3:
                    if (obj == null)
                    {
                        var resu4 = new AcquireExploreRewardResponse();
                        ProtoReader.NoteObject(resu4, reader);
                        obj = resu4;
                    }
                    int resu5 = reader.ReadInt32();
                    obj.ExploredCount = resu5;
                    continue;
                case 4:
                    if (obj == null)
                    {
                        var resu6 = new AcquireExploreRewardResponse();
                        ProtoReader.NoteObject(resu6, reader);
                        obj = resu6;
                    }
                    int resu7 = reader.ReadInt32();
                    obj.AvataSlotNumber = resu7;
                    continue;
                case 5:
                    if (obj == null)
                    {
                        var resu8 = new AcquireExploreRewardResponse();
                        ProtoReader.NoteObject(resu8, reader);
                        obj = resu8;
                    }
                    int resu9 = reader.ReadInt32();
                    obj.AvataId = resu9;
                    continue;
                case 6:
                    if (obj == null)
                    {
                        var resu10 = new AcquireExploreRewardResponse();
                        ProtoReader.NoteObject(resu10, reader);
                        obj = resu10;
                    }
                    // The checked conversion throws OverflowException for any value outside the
                    // short range -32768 to 32767, such as 40000, instead of wrapping it to
                    // -25536. A value in range, such as 3, becomes ItemTypes value 3 even if no
                    // member has that number.
                    short resu11 = checked((short)reader.ReadInt32());
                    obj.RewardItemType = (GlobalConsts.ItemTypes) resu11;
                    continue;
                case 7:
                    if (obj == null)
                    {
                        var resu12 = new AcquireExploreRewardResponse();
                        ProtoReader.NoteObject(resu12, reader);
                        obj = resu12;
                    }
                    int resu13 = reader.ReadInt32();
                    obj.RewardItemId = resu13;
                    continue;
                case 8:
                    if (obj == null)
                    {
                        var resu14 = new AcquireExploreRewardResponse();
                        ProtoReader.NoteObject(resu14, reader);
                        obj = resu14;
                    }
                    int resu15 = reader.ReadInt32();
                    obj.RewardItemCount = resu15;
                    continue;
                // Unknown field numbers are skipped here, as in the other readers, so only fields
                // 1 to 8 affect the result.
                default:
                    if (obj == null)
                    {
                        var resu16 = new AcquireExploreRewardResponse();
                        ProtoReader.NoteObject(resu16, reader);
                        obj = resu16;
                    }
                    reader.SkipField();
                    continue;
            }
        }
        if (obj == null)
        {
            var packetDataSerializeResponse = new AcquireExploreRewardResponse();
            ProtoReader.NoteObject(packetDataSerializeResponse, reader);
            obj = packetDataSerializeResponse;
        }
        return obj;
    }

    /// <summary>
    /// Writes fields 1 to 5: ResultNumber, IllustId, IllustAcquireCount, UseStar and UseMoney. Each
    /// is a varint, with the same exact-type check and omit-when-zero rule as the other writers.
    /// </summary>
    private static void Write(AcquireIllustByCurrencyResponse obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof (AcquireIllustByCurrencyResponse))
            TypeModel.ThrowUnexpectedSubtype(typeof (AcquireIllustByCurrencyResponse), obj.GetType());
        int resultNumber = obj.ResultNumber;
        if (resultNumber != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(resultNumber, writer);
        }
        int illustId = obj.IllustId;
        if (illustId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(illustId, writer);
        }
        int illustAcquireCount = obj.IllustAcquireCount;
        if (illustAcquireCount != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(illustAcquireCount, writer);
        }
        int useStar = obj.UseStar;
        if (useStar != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(useStar, writer);
        }
        int useMoney = obj.UseMoney;
        // A UseMoney of 0 ends the method without writing field 5. For a response whose five
        // values are all 0, the whole message is empty.
        if (useMoney == 0)
            return;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(useMoney, writer);
    }
}
