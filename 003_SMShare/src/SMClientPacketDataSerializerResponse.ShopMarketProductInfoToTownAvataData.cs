/*
 * Serializes and deserializes several packet types through a protobuf-net TypeModel, reading and
 * writing members by explicit field numbers and wire types. Each object Write first checks that it
 * received exactly the declared type. It then emits a field header followed by the value for every
 * member that differs from its type default or null, so zero, false, null and zero-length TimeSpan
 * members never reach the stream. Each object Read loops over incoming field headers, creates the
 * target instance on first use, assigns members by field number and skips numbers it does not
 * know, so every Read must use the same numbers and wire types as its matching Write. The enum
 * overloads wrap a single enum value as field 1.
 */
using System;
using ProtoBuf.Meta;
using SM_Share.ClientServerPacket;

using ProtoBuf;
    public sealed partial class SMClientPacketDataSerializerResponse : TypeModel
    {
        /// <summary>
        /// Writes a ShopMarketProductInfo as fields 1 to 25 in ascending order, and obj must be
        /// non-null because its GetType is called first. The three reward slots each use a type, id
        /// and count triple, at numbers 10-12, 13-15 and 16-18.
        /// </summary>
        private static void Write(ShopMarketProductInfo obj, ProtoBuf.ProtoWriter writer)
        {
            // Rejects subclasses, because this writer knows only the members of
            // ShopMarketProductInfo itself and a derived instance would lose its extra data;
            // ThrowUnexpectedSubtype throws instead.
            if (obj.GetType() != typeof(ShopMarketProductInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(ShopMarketProductInfo), obj.GetType());
            int val = obj.ShopProductId;
            // A zero id is left out entirely. The reader then keeps whatever value its instance
            // already holds, so zero and absent cannot be told apart on the wire.
            if (val != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
            bool val2 = obj.IsUnlimitedBuy;
            // False is the default, so IsUnlimitedBuy, IsEnable and IsMarketEnable appear on the
            // wire only when true.
            if (val2 != default(bool))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(val2, writer);
            }
            bool val3 = obj.IsEnable;
            if (val3 != default(bool))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(val3, writer);
            }
            bool val4 = obj.IsMarketEnable;
            if (val4 != default(bool))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(val4, writer);
            }
            string val5 = obj.MarketCostCountryLabel;
            // Only null is skipped, so an empty string is still written as field 5 with zero
            // length.
            if (val5 != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(val5, writer);
            }
            double val6 = obj.MarketCostAmount;
            // The comparison is numeric, so both 0.0 and -0.0 are omitted, while NaN compares
            // unequal to 0.0 and is written. Fixed64 means the double always takes eight bytes
            // after its header.
            if (val6 != default(double))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Fixed64, writer);
                ProtoWriter.WriteDouble(val6, writer);
            }
            string val7 = obj.MarketIapId;
            if (val7 != null)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                ProtoWriter.WriteString(val7, writer);
            }
            global::GlobalConsts.CurrencyTypes val8 = obj.ShopCostType;
            // The enum is sent as its integer value, and the reader casts the int back without
            // checking that it names a defined member.
            if (val8 != default(global::GlobalConsts.CurrencyTypes))
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteInt32((int)val8, writer);
            }
            int val9 = obj.ShopCostAmount;
            if (val9 != default(int))
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val9, writer);
            }
            short val10 = obj.RewardItemType_1;
            // RewardItemType_n are shorts written as varints, and the reader reads them back with
            // ReadInt16 at the same numbers.
            if (val10 != default(short))
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteInt16(val10, writer);
            }
            int val11 = obj.RewardItemId_1;
            if (val11 != default(int))
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val11, writer);
            }
            int val12 = obj.RewardItemCount_1;
            if (val12 != default(int))
            {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val12, writer);
            }
            short val13 = obj.RewardItemType_2;
            if (val13 != default(short))
            {
                ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
                ProtoWriter.WriteInt16(val13, writer);
            }
            int val14 = obj.RewardItemId_2;
            if (val14 != default(int))
            {
                ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val14, writer);
            }
            int val15 = obj.RewardItemCount_2;
            if (val15 != default(int))
            {
                ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val15, writer);
            }
            short val16 = obj.RewardItemType_3;
            if (val16 != default(short))
            {
                ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
                ProtoWriter.WriteInt16(val16, writer);
            }
            int val17 = obj.RewardItemId_3;
            if (val17 != default(int))
            {
                ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val17, writer);
            }
            int val18 = obj.RewardItemCount_3;
            if (val18 != default(int))
            {
                ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val18, writer);
            }
            string val19 = obj.DisplayTitle;
            // The display strings at 19 to 21 follow the same null-only rule as the market strings
            // at 5 and 7.
            if (val19 != null)
            {
                ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
                ProtoWriter.WriteString(val19, writer);
            }
            string val20 = obj.DisplayDescription;
            if (val20 != null)
            {
                ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
                ProtoWriter.WriteString(val20, writer);
            }
            string val21 = obj.DisplayIcon;
            if (val21 != null)
            {
                ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
                ProtoWriter.WriteString(val21, writer);
            }
            int val22 = obj.DisplayDc;
            if (val22 != default(int))
            {
                ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val22, writer);
            }
            int val23 = obj.DisplayCategory;
            if (val23 != default(int))
            {
                ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val23, writer);
            }
            System.TimeSpan val24 = obj.StartEnableLeftTime;
            // TimeSpan.Zero is skipped. Any other span, including a negative one, is written by
            // BclHelpers as a length-delimited nested message, which is why the header uses
            // WireType.String rather than a numeric wire type.
            if (val24 != default(System.TimeSpan))
            {
                ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
                ProtoBuf.BclHelpers.WriteTimeSpan(val24, writer);
            }
            System.TimeSpan val25 = obj.ExpireEnableLeftTime;
            if (val25 != default(System.TimeSpan))
            {
                ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
                ProtoBuf.BclHelpers.WriteTimeSpan(val25, writer);
            }
        }
        /// <summary>
        /// Fills obj, or a new ShopMarketProductInfo when obj is null, from the reader and returns
        /// it. Passing an existing instance merges into it: only fields present in the stream are
        /// overwritten and the others keep their prior values. If the same field number appears
        /// twice, the later value wins because each case simply assigns.
        /// </summary>
        private static ShopMarketProductInfo Read(ShopMarketProductInfo obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the current message, which ends the loop;
            // any positive number is dispatched to the cases below.
            while ((num = reader.ReadFieldHeader()) > 0) switch (num)
                {
                    // Unknown field numbers, such as a field 26, are skipped with SkipField so the
                    // rest of the message still decodes. The instance is created here too, so the
                    // result is non-null even when every field is unknown.
                    default:
                        // Every case repeats this creation step so that the object exists before
                        // its first assignment. NoteObject registers the new instance with the
                        // reader immediately after construction, before any field is assigned.
                        if (obj == null)
                        {
                            obj = new ShopMarketProductInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        reader.SkipField();
                        break;
                    case 1:
                        if (obj == null)
                        {
                            obj = new ShopMarketProductInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // Each case reads with the method that matches the wire type chosen in
                        // Write for that number; if the two sides disagree, the value would be
                        // misread or the read would fail.
                        obj.ShopProductId = reader.ReadInt32();
                        break;
                    case 2:
                        if (obj == null)
                        {
                            obj = new ShopMarketProductInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.IsUnlimitedBuy = reader.ReadBoolean();
                        break;
                    case 3:
                        if (obj == null)
                        {
                            obj = new ShopMarketProductInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.IsEnable = reader.ReadBoolean();
                        break;
                    case 4:
                        if (obj == null)
                        {
                            obj = new ShopMarketProductInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.IsMarketEnable = reader.ReadBoolean();
                        break;
                    case 5:
                        if (obj == null)
                        {
                            obj = new ShopMarketProductInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        string countryLabel = reader.ReadString();
                        // The string is assigned only when ReadString returns non-null, so a null
                        // result leaves the existing value in place.
                        if (countryLabel != null) obj.MarketCostCountryLabel = countryLabel;
                        break;
                    case 6:
                        if (obj == null)
                        {
                            obj = new ShopMarketProductInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // ReadDouble consumes the eight bytes written under the Fixed64 header for
                        // field 6.
                        obj.MarketCostAmount = reader.ReadDouble();
                        break;
                    case 7:
                        if (obj == null)
                        {
                            obj = new ShopMarketProductInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        string iapId = reader.ReadString();
                        if (iapId != null) obj.MarketIapId = iapId;
                        break;
                    case 8:
                        if (obj == null)
                        {
                            obj = new ShopMarketProductInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // There is no range check here, so an integer that matches no
                        // CurrencyTypes member still becomes that enum value.
                        obj.ShopCostType = (global::GlobalConsts.CurrencyTypes)reader.ReadInt32();
                        break;
                    case 9:
                        if (obj == null)
                        {
                            obj = new ShopMarketProductInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.ShopCostAmount = reader.ReadInt32();
                        break;
                    case 10:
                        if (obj == null)
                        {
                            obj = new ShopMarketProductInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.RewardItemType_1 = reader.ReadInt16();
                        break;
                    case 11:
                        if (obj == null)
                        {
                            obj = new ShopMarketProductInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.RewardItemId_1 = reader.ReadInt32();
                        break;
                    case 12:
                        if (obj == null)
                        {
                            obj = new ShopMarketProductInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.RewardItemCount_1 = reader.ReadInt32();
                        break;
                    case 13:
                        if (obj == null)
                        {
                            obj = new ShopMarketProductInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.RewardItemType_2 = reader.ReadInt16();
                        break;
                    case 14:
                        if (obj == null)
                        {
                            obj = new ShopMarketProductInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.RewardItemId_2 = reader.ReadInt32();
                        break;
                    case 15:
                        if (obj == null)
                        {
                            obj = new ShopMarketProductInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.RewardItemCount_2 = reader.ReadInt32();
                        break;
                    case 16:
                        if (obj == null)
                        {
                            obj = new ShopMarketProductInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.RewardItemType_3 = reader.ReadInt16();
                        break;
                    case 17:
                        if (obj == null)
                        {
                            obj = new ShopMarketProductInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.RewardItemId_3 = reader.ReadInt32();
                        break;
                    case 18:
                        if (obj == null)
                        {
                            obj = new ShopMarketProductInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.RewardItemCount_3 = reader.ReadInt32();
                        break;
                    case 19:
                        if (obj == null)
                        {
                            obj = new ShopMarketProductInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        string title = reader.ReadString();
                        if (title != null) obj.DisplayTitle = title;
                        break;
                    case 20:
                        if (obj == null)
                        {
                            obj = new ShopMarketProductInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        string description = reader.ReadString();
                        if (description != null) obj.DisplayDescription = description;
                        break;
                    case 21:
                        if (obj == null)
                        {
                            obj = new ShopMarketProductInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        string icon = reader.ReadString();
                        if (icon != null) obj.DisplayIcon = icon;
                        break;
                    case 22:
                        if (obj == null)
                        {
                            obj = new ShopMarketProductInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.DisplayDc = reader.ReadInt32();
                        break;
                    case 23:
                        if (obj == null)
                        {
                            obj = new ShopMarketProductInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.DisplayCategory = reader.ReadInt32();
                        break;
                    case 24:
                        if (obj == null)
                        {
                            obj = new ShopMarketProductInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // ReadTimeSpan consumes the nested message produced by WriteTimeSpan. A
                        // span absent from the stream stays at the instance's current value.
                        obj.StartEnableLeftTime = ProtoBuf.BclHelpers.ReadTimeSpan(reader);
                        break;
                    case 25:
                        if (obj == null)
                        {
                            obj = new ShopMarketProductInfo();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.ExpireEnableLeftTime = ProtoBuf.BclHelpers.ReadTimeSpan(reader);
                        break;
                }
            // Reached when the message had no fields at all, for example a zero-length payload.
            // The loop body never ran, so this creates and registers a default instance and
            // guarantees a non-null return.
            if (obj == null)
            {
                obj = new ShopMarketProductInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes CountableItemData as three fields, with the item type at 1, the id at 2 and the
        /// count at 3, each omitted when zero.
        /// </summary>
        private static void Write(global::SM_Share.ClientServerPacket.ShareFormat.CountableItemData obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::SM_Share.ClientServerPacket.ShareFormat.CountableItemData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SM_Share.ClientServerPacket.ShareFormat.CountableItemData), obj.GetType());
            // ItemTypes goes out through an int cast, but its readers accept only values in short
            // range.
            global::GlobalConsts.ItemTypes val = obj.ItemType;
            if (val != default(global::GlobalConsts.ItemTypes))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32((int)val, writer);
            }
            int val2 = obj.ItemId;
            if (val2 != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val2, writer);
            }
            int val3 = obj.ItemCount;
            if (val3 != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val3, writer);
            }
        }
        /// <summary>
        /// Uses the same create-on-first-field, merge and skip-unknown pattern as the
        /// ShopMarketProductInfo reader, over field numbers 1 to 3.
        /// </summary>
        private static global::SM_Share.ClientServerPacket.ShareFormat.CountableItemData Read(global::SM_Share.ClientServerPacket.ShareFormat.CountableItemData obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) switch (num)
                {
                    default:
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ShareFormat.CountableItemData();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        reader.SkipField();
                        break;
                    case 1:
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ShareFormat.CountableItemData();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // The checked short cast throws OverflowException for any value outside
                        // -32768 to 32767; an incoming 40000, for example, fails here instead of
                        // wrapping to -25536. Values in range are cast to ItemTypes without a
                        // defined-member check.
                        obj.ItemType = (global::GlobalConsts.ItemTypes)checked((short)reader.ReadInt32());
                        break;
                    case 2:
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ShareFormat.CountableItemData();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.ItemId = reader.ReadInt32();
                        break;
                    case 3:
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ShareFormat.CountableItemData();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.ItemCount = reader.ReadInt32();
                        break;
                }
            if (obj == null)
            {
                obj = new global::SM_Share.ClientServerPacket.ShareFormat.CountableItemData();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes a lone ItemTypes value wrapped as field 1, using a varint of its integer value.
        /// </summary>
        private static void Write(global::GlobalConsts.ItemTypes value, ProtoBuf.ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)value, writer);
        }
        /// <summary>
        /// The value parameter is ignored and the result comes only from the stream. It applies the
        /// same checked short conversion as the CountableItemData reader, so out-of-range integers
        /// throw OverflowException. It reads no field header itself, so it assumes the reader is
        /// already positioned on a value.
        /// </summary>
        private static global::GlobalConsts.ItemTypes Read(global::GlobalConsts.ItemTypes value, ProtoBuf.ProtoReader reader)
        {
            return (global::GlobalConsts.ItemTypes)checked((short)reader.ReadInt32());
        }
        /// <summary>
        /// Wraps an IntervalRegenTypes value as field 1, in the same way as the ItemTypes overload.
        /// </summary>
        private static void Write(global::GlobalConsts.IntervalRegenTypes value, ProtoBuf.ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)value, writer);
        }
        /// <summary>
        /// Unlike the ItemTypes reader, this cast is unchecked, so any 32-bit integer is accepted
        /// and becomes an IntervalRegenTypes value, whether defined or not. The value argument is
        /// ignored.
        /// </summary>
        private static global::GlobalConsts.IntervalRegenTypes Read(global::GlobalConsts.IntervalRegenTypes value, ProtoBuf.ProtoReader reader)
        {
            return (global::GlobalConsts.IntervalRegenTypes)reader.ReadInt32();
        }
        /// <summary>
        /// Writes FlowerpotData as fields 1 to 9: the slot, the plant type, the seed, mandrake and
        /// talk collection ids, the display type, two TimeSpans and the unlock flag.
        /// </summary>
        private static void Write(global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData), obj.GetType());
            short val = obj.SlotId;
            if (val != default(short))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt16(val, writer);
            }
            global::GlobalConsts.PlantTypes val2 = obj.PlantType;
            // PlantTypes is written via an int, but the reader narrows it with a checked short
            // cast, so only values within short range round-trip.
            if (val2 != default(global::GlobalConsts.PlantTypes))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32((int)val2, writer);
            }
            int val3 = obj.SeedId;
            if (val3 != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val3, writer);
            }
            int val4 = obj.MandrakeId;
            if (val4 != default(int))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val4, writer);
            }
            int val5 = obj.TalkCollectionId;
            if (val5 != default(int))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val5, writer);
            }
            short val6 = obj.DisplayType;
            if (val6 != default(short))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt16(val6, writer);
            }
            System.TimeSpan val7 = obj.LeftTime;
            // LeftTime and HarvestIntervalTime use the BclHelpers nested TimeSpan form at fields 7
            // and 8, and a zero span is omitted.
            if (val7 != default(System.TimeSpan))
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                ProtoBuf.BclHelpers.WriteTimeSpan(val7, writer);
            }
            System.TimeSpan val8 = obj.HarvestIntervalTime;
            if (val8 != default(System.TimeSpan))
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                ProtoBuf.BclHelpers.WriteTimeSpan(val8, writer);
            }
            bool val9 = obj.IsUnlock;
            // IsUnlock is written only when true, so false leaves field 9 absent.
            if (val9 != default(bool))
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(val9, writer);
            }
        }
        /// <summary>
        /// Reads FlowerpotData field by field into obj or into an instance created on the first
        /// field, merging into an existing object when one is passed.
        /// </summary>
        private static global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData Read(global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) switch (num)
                {
                    default:
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        reader.SkipField();
                        break;
                    case 1:
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.SlotId = reader.ReadInt16();
                        break;
                    case 2:
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // Throws OverflowException when the incoming integer lies outside short
                        // range, for example 70000. Values in range become PlantTypes without a
                        // defined-member check.
                        obj.PlantType = (global::GlobalConsts.PlantTypes)checked((short)reader.ReadInt32());
                        break;
                    case 3:
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.SeedId = reader.ReadInt32();
                        break;
                    case 4:
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.MandrakeId = reader.ReadInt32();
                        break;
                    case 5:
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.TalkCollectionId = reader.ReadInt32();
                        break;
                    case 6:
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // DisplayType, like SlotId, is read back as a short to match the
                        // WriteInt16 used for fields 1 and 6.
                        obj.DisplayType = reader.ReadInt16();
                        break;
                    case 7:
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.LeftTime = ProtoBuf.BclHelpers.ReadTimeSpan(reader);
                        break;
                    case 8:
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.HarvestIntervalTime = ProtoBuf.BclHelpers.ReadTimeSpan(reader);
                        break;
                    case 9:
                        if (obj == null)
                        {
                            obj = new global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        obj.IsUnlock = reader.ReadBoolean();
                        break;
                }
            // An empty message still yields a fresh FlowerpotData with all members at their
            // initial values, rather than null.
            if (obj == null)
            {
                obj = new global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Wraps a BadgeSlotNumber as a field 1 varint.
        /// </summary>
        private static void Write(global::GlobalConsts.BadgeSlotNumber value, ProtoBuf.ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int)value, writer);
        }
        /// <summary>
        /// This is an unchecked cast, like the IntervalRegenTypes reader, and the value argument is
        /// ignored.
        /// </summary>
        private static global::GlobalConsts.BadgeSlotNumber Read(global::GlobalConsts.BadgeSlotNumber value, ProtoBuf.ProtoReader reader)
        {
            return (global::GlobalConsts.BadgeSlotNumber)reader.ReadInt32();
        }
        /// <summary>
        /// Writes TownAvataData as five fields: the slot at 1 as a short varint, the avatar id at
        /// 2, the dress field at 3, and the master and unlock flags at 4 and 5.
        /// </summary>
        private static void Write(global::SM_Share.ClientServerPacket.ShareFormat.TownAvataData obj, ProtoBuf.ProtoWriter writer)
        {
            // Applies the same exact-type guard as the other object writers, so a subclass
            // instance throws instead of being written partially.
            if (obj.GetType() != typeof(global::SM_Share.ClientServerPacket.ShareFormat.TownAvataData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::SM_Share.ClientServerPacket.ShareFormat.TownAvataData), obj.GetType());
            short val = obj.TownAvataSlot;
            if (val != default(short))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt16(val, writer);
            }
            int val2 = obj.TownAvataId;
            if (val2 != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val2, writer);
            }
            int val3 = obj.TownAvataDressField;
            if (val3 != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val3, writer);
            }
            bool val4 = obj.IsMasterAvata;
            // Both flags are written only when true, so false values reach the receiver only as
            // absent fields.
            if (val4 != default(bool))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(val4, writer);
            }
            bool val5 = obj.IsUnlock;
            if (val5 != default(bool))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(val5, writer);
            }
        }
    }
