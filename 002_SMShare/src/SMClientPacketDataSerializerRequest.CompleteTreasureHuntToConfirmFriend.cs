/*
 * Encodes and decodes three client-to-server request messages as protocol buffer fields, using
 * protobuf-net's ProtoWriter and ProtoReader inside a partial TypeModel class. Each message type
 * has a Write and Read pair that share one fixed mapping from property to field number and wire
 * type. The two sides must change together, or values land in the wrong property. Write checks the
 * exact runtime type and then emits, in ascending field order, only the properties that differ
 * from their default. Read accepts headers in any order, creates its target lazily when none is
 * passed, merges values into it and skips unknown fields.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class SMClientPacketDataSerializerRequest : TypeModel
{
    /// <summary>
    /// Serializes a CompleteTreasureHuntRequest as fields 1 to 14, each preceded by a header that
    /// packs the field number and wire type as (field &lt;&lt; 3) | wireType. A zero, null or false
    /// property writes nothing, so an all-default object produces an empty message. A null obj
    /// throws a NullReferenceException at the first GetType call, before any bytes are written.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest obj, ProtoWriter dest)
    {
        // Only the exact type is accepted; an instance of a derived class is rejected through
        // ThrowUnexpectedSubtype, because this writer emits only the fields listed below.
        if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest), obj.GetType());

       // Variant encoding here uses no zigzag, so a negative UserKey costs ten bytes on the wire.
       // Field 1 with wire type 0 gives the one-byte header (1 << 3) | 0 = 0x08.
       long val = obj.UserKey;
       if (val != default(long))
       {
           ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
           ProtoWriter.WriteInt64(val, dest);
       }

       // Only null is skipped, not empty. Any other string is written with the String wire type,
       // header (2 << 3) | 2 = 0x12, followed by its UTF-8 byte length and bytes.
       string userUUID = obj.UserUUID;
       if (userUUID != null)
       {
           ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
           ProtoWriter.WriteString(userUUID, dest);
       }

       // ServerKey follows the same zero-skipping rule as UserKey but as a 32-bit value. For
       // example, 5 becomes header 0x18 and then byte 0x05.
       int serverKey = obj.ServerKey;
       if (serverKey != default(int))
       {
           ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
           ProtoWriter.WriteInt32(serverKey, dest);
       }

       // The short still goes out as a Variant. For example, slot 3 becomes header 0x20 then byte
       // 0x03, the same bytes an int 3 would produce. Slot 0 is not written at all.
       short treasureHuntSlotIdx = obj.TreasureHuntSlotIdx;
       if (treasureHuntSlotIdx != default(short))
       {
           ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
           ProtoWriter.WriteInt16(treasureHuntSlotIdx, dest);
       }

       // Fields 5 to 12 all follow this pattern. A reward or cost of 0 looks the same on the wire
       // as a field that was never set, and the reader cannot tell them apart.
       int num = obj.UseStar;
       if (num != default(int))
       {
           ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
           ProtoWriter.WriteInt32(num, dest);
       }

       int num2 = obj.RewardMoney;
       if (num2 != default(int))
       {
           ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
           ProtoWriter.WriteInt32(num2, dest);
       }

       int num3 = obj.RewardStar;
       if (num3 != default(int))
       {
           ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
           ProtoWriter.WriteInt32(num3, dest);
       }

       int rewardMandrakeCompositeId = obj.RewardMandrakeCompositeId;
       if (rewardMandrakeCompositeId != default(int))
       {
           ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
           ProtoWriter.WriteInt32(rewardMandrakeCompositeId, dest);
       }

       int rewardInventoryItemId = obj.RewardInventoryItemId;
       if (rewardInventoryItemId != default(int))
       {
           ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
           ProtoWriter.WriteInt32(rewardInventoryItemId, dest);
       }

       int rewardInventoryItemCount = obj.RewardInventoryItemCount;
       if (rewardInventoryItemCount != default(int))
       {
           ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
           ProtoWriter.WriteInt32(rewardInventoryItemCount, dest);
       }

       // The second item pair uses fields 11 and 12, separate from the first pair's 9 and 10. Read
       // maps the same numbers back, so renumbering only one side would move these values into the
       // other pair.
       int rewardInventoryItemId_2 = obj.RewardInventoryItemId_2;
       if (rewardInventoryItemId_2 != default(int))
       {
           ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
           ProtoWriter.WriteInt32(rewardInventoryItemId_2, dest);
       }

       int rewardInventoryItemCount_2 = obj.RewardInventoryItemCount_2;
       if (rewardInventoryItemCount_2 != default(int))
       {
           ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
           ProtoWriter.WriteInt32(rewardInventoryItemCount_2, dest);
       }

       // The enum is compared with its zero value and written as its Int32 value. A member whose
       // underlying value is 0 is therefore never sent. The header is 13 << 3 = 104 = 0x68, still
       // a single byte.
       GlobalConsts.MandrakeTypes treasureHuntMandrakeType = obj.TreasureHuntMandrakeType;
       if (treasureHuntMandrakeType != default(GlobalConsts.MandrakeTypes))
       {
           ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
           ProtoWriter.WriteInt32((Int32) treasureHuntMandrakeType, dest);
       }

       // Field 14 has header 14 << 3 = 112 = 0x70. Field numbers up to 15 fit a one-byte header;
       // 16 and above need two bytes.
       int treasureHuntMandrakeId = obj.TreasureHuntMandrakeId;
       if (treasureHuntMandrakeId != default(int))
       {
           ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
           ProtoWriter.WriteInt32(treasureHuntMandrakeId, dest);
       }
    }
    
    /// <summary>
    /// Deserializes a CompleteTreasureHuntRequest. Values merge into obj when the caller supplies
    /// one; otherwise a new instance is built. A property whose field never appears keeps whatever
    /// value obj already held. For a fresh instance, that is the value left by its parameterless
    /// constructor.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest Read(SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest obj, ProtoReader source)
    {
        Int32 fieldNumber;
        // ReadFieldHeader returns the next field number and returns zero once the message ends,
        // which stops the loop. Each header is handled on its own, so field order on the wire does
        // not matter.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                
                    case 1:
                {
                    
                       // The instance is created when the first field arrives rather than before
                       // the loop. NoteObject registers it with the reader right after
                       // construction, before any property is assigned.
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           // If field 1 appears more than once, each occurrence overwrites the
                           // previous one, so the last value in the stream wins.
                           obj.UserKey = source.ReadInt64();                 
                    
                   
                    break;
                }
                case 2:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                        // A null from ReadString leaves UserUUID untouched, so a supplied obj
                        // keeps its existing value in that case.
                        string str = source.ReadString();
                        if (str != null) obj.UserUUID = str; 
                    
                   
                    break;
                }
                case 3:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           // ReadInt32 must match the writer's WriteInt32 for field 3. A value
                           // written as 5 decodes back to 5, and a negative value written as ten
                           // bytes decodes back to the same negative number.
                           obj.ServerKey = source.ReadInt32();                 
                    
                   
                    break;
                }
                case 4:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           // ReadInt16 reads the varint into a short, matching the writer's
                           // WriteInt16 for field 4.
                           obj.TreasureHuntSlotIdx = source.ReadInt16();                 
                    
                   
                    break;
                }
                case 5:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           // UseStar and the reward values in cases 5 to 12 are assigned as
                           // received. Nothing here checks their range or how they relate to one
                           // another.
                           obj.UseStar = source.ReadInt32();                 
                    
                   
                    break;
                }
                case 6:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           obj.RewardMoney = source.ReadInt32();                 
                    
                   
                    break;
                }
                case 7:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           obj.RewardStar = source.ReadInt32();                 
                    
                   
                    break;
                }
                case 8:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           obj.RewardMandrakeCompositeId = source.ReadInt32();                 
                    
                   
                    break;
                }
                case 9:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           obj.RewardInventoryItemId = source.ReadInt32();                 
                    
                   
                    break;
                }
                case 10:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           obj.RewardInventoryItemCount = source.ReadInt32();                 
                    
                   
                    break;
                }
                case 11:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           obj.RewardInventoryItemId_2 = source.ReadInt32();                 
                    
                   
                    break;
                }
                case 12:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           obj.RewardInventoryItemCount_2 = source.ReadInt32();                 
                    
                   
                    break;
                }
                case 13:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           // The int is cast directly to GlobalConsts.MandrakeTypes. C# does not
                           // check that the number names a defined member, so an unrecognised
                           // value is stored as it is.
                           obj.TreasureHuntMandrakeType = (GlobalConsts.MandrakeTypes)source.ReadInt32();                 
                    
                   
                    break;
                }
                case 14:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           obj.TreasureHuntMandrakeId = source.ReadInt32();                 
                    
                   
                    break;
                }
                
                // The loop excludes zero and below, so this branch receives field numbers above
                // 14. SkipField consumes the unknown value so the next header is read from the
                // right position. The object is still created, so a message holding only unknown
                // fields yields an instance.
                default:
                {
                    if (obj == null)
                    {
                        SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    source.SkipField();
                    break;
                }
            }

        // Reached only when the stream held no fields at all. An empty message returns a default
        // instance rather than null, which matches Write emitting nothing for an all-default
        // object.
        if (obj == null)
        {
            SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompleteTreasureHuntRequest();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }

        // When the caller passed an object, this is the same reference, mutated in place.
        // Otherwise it is the instance created above.
        return obj;
    }
    /// <summary>
    /// Serializes a CompositeMandrakeRequest as 18 fields. The identity fields 1 to 3 and the
    /// zero-skipping rule match the other writers. The remaining fields are all 32-bit Variants, in
    /// ascending order from 4 to 18.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest obj, ProtoWriter dest)
    {
        // Applies the same exact-type guard as the other writers. A null obj throws at GetType
        // before the guard can report anything.
        if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest), obj.GetType());

       long val = obj.UserKey;
       if (val != default(long))
       {
           ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
           ProtoWriter.WriteInt64(val, dest);
       }

       string userUUID = obj.UserUUID;
       if (userUUID != null)
       {
           ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
           ProtoWriter.WriteString(userUUID, dest);
       }

       int serverKey = obj.ServerKey;
       if (serverKey != default(int))
       {
           ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
           ProtoWriter.WriteInt32(serverKey, dest);
       }

       // Each used item is two adjacent fields: id 4 with count 5, id 6 with count 7, and id 8
       // with count 9. A pair whose values are both 0 leaves no trace in the output.
       int useItemId_1 = obj.UseItemId_1;
       if (useItemId_1 != default(int))
       {
           ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
           ProtoWriter.WriteInt32(useItemId_1, dest);
       }

       int useItemCount_1 = obj.UseItemCount_1;
       if (useItemCount_1 != default(int))
       {
           ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
           ProtoWriter.WriteInt32(useItemCount_1, dest);
       }

       int useItemId_2 = obj.UseItemId_2;
       if (useItemId_2 != default(int))
       {
           ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
           ProtoWriter.WriteInt32(useItemId_2, dest);
       }

       int useItemCount_2 = obj.UseItemCount_2;
       if (useItemCount_2 != default(int))
       {
           ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
           ProtoWriter.WriteInt32(useItemCount_2, dest);
       }

       int useItemId_3 = obj.UseItemId_3;
       if (useItemId_3 != default(int))
       {
           ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
           ProtoWriter.WriteInt32(useItemId_3, dest);
       }

       int useItemCount_3 = obj.UseItemCount_3;
       if (useItemCount_3 != default(int))
       {
           ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
           ProtoWriter.WriteInt32(useItemCount_3, dest);
       }

       // AcquireCompositeMandrakeId at field 10 is written independently of the used items. An id
       // of 0 is omitted, like any other zero.
       int acquireCompositeMandrakeId = obj.AcquireCompositeMandrakeId;
       if (acquireCompositeMandrakeId != default(int))
       {
           ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
           ProtoWriter.WriteInt32(acquireCompositeMandrakeId, dest);
       }

       // UseMoney and UseStar at fields 11 and 12 are separate from CurrentMoney and CurrentStar
       // at 17 and 18. Both sets are written as given, and nothing here checks one against the
       // other.
       int useMoney = obj.UseMoney;
       if (useMoney != default(int))
       {
           ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
           ProtoWriter.WriteInt32(useMoney, dest);
       }

       int useStar = obj.UseStar;
       if (useStar != default(int))
       {
           ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
           ProtoWriter.WriteInt32(useStar, dest);
       }

       int acquireExp = obj.AcquireExp;
       if (acquireExp != default(int))
       {
           ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
           ProtoWriter.WriteInt32(acquireExp, dest);
       }

       // The current counts sit at fields 14, 15 and 16, apart from the UseItemCount fields that
       // share their suffix.
       int useItemCurrentCount_1 = obj.UseItemCurrentCount_1;
       if (useItemCurrentCount_1 != default(int))
       {
           ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
           ProtoWriter.WriteInt32(useItemCurrentCount_1, dest);
       }

       int useItemCurrentCount_2 = obj.UseItemCurrentCount_2;
       if (useItemCurrentCount_2 != default(int))
       {
           ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
           ProtoWriter.WriteInt32(useItemCurrentCount_2, dest);
       }

       // Field 16 is the first field in this message that needs a two-byte header: (16 << 3) | 0 =
       // 128, sent as varint bytes 0x80 0x01.
       int useItemCurrentCount_3 = obj.UseItemCurrentCount_3;
       if (useItemCurrentCount_3 != default(int))
       {
           ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
           ProtoWriter.WriteInt32(useItemCurrentCount_3, dest);
       }

       // CurrentMoney at field 17 has header value 136, encoded as 0x88 0x01. Field 18 gives 144,
       // encoded as 0x90 0x01.
       int currentMoney = obj.CurrentMoney;
       if (currentMoney != default(int))
       {
           ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest);
           ProtoWriter.WriteInt32(currentMoney, dest);
       }

       int currentStar = obj.CurrentStar;
       if (currentStar != default(int))
       {
           ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest);
           ProtoWriter.WriteInt32(currentStar, dest);
       }
    }
    
    /// <summary>
    /// Decodes the 18 fields back onto a CompositeMandrakeRequest, with the same lazy creation and
    /// merge behaviour as the treasure-hunt reader. The number in each case must mirror the number
    /// used by the matching Write above.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest Read(SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest obj, ProtoReader source)
    {
        Int32 fieldNumber;
        // A two-byte header such as 0x80 0x01 is decoded back to field 16 before the switch sees
        // it.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                
                    case 1:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           obj.UserKey = source.ReadInt64();                 
                    
                   
                    break;
                }
                case 2:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                        // Only a non-null string overwrites UserUUID, as in the other readers.
                        string str = source.ReadString();
                        if (str != null) obj.UserUUID = str; 
                    
                   
                    break;
                }
                case 3:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           obj.ServerKey = source.ReadInt32();                 
                    
                   
                    break;
                }
                case 4:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           // Item ids and counts arrive as independent fields. For example, a
                           // stream with field 4 but no field 5 sets UseItemId_1 and leaves
                           // UseItemCount_1 at its prior value.
                           obj.UseItemId_1 = source.ReadInt32();                 
                    
                   
                    break;
                }
                case 5:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           obj.UseItemCount_1 = source.ReadInt32();                 
                    
                   
                    break;
                }
                case 6:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           obj.UseItemId_2 = source.ReadInt32();                 
                    
                   
                    break;
                }
                case 7:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           obj.UseItemCount_2 = source.ReadInt32();                 
                    
                   
                    break;
                }
                case 8:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           obj.UseItemId_3 = source.ReadInt32();                 
                    
                   
                    break;
                }
                case 9:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           obj.UseItemCount_3 = source.ReadInt32();                 
                    
                   
                    break;
                }
                case 10:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           // The acquired id, the money and star costs, and the experience value
                           // are assigned as received, with no validation in this reader.
                           obj.AcquireCompositeMandrakeId = source.ReadInt32();                 
                    
                   
                    break;
                }
                case 11:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           obj.UseMoney = source.ReadInt32();                 
                    
                   
                    break;
                }
                case 12:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           obj.UseStar = source.ReadInt32();                 
                    
                   
                    break;
                }
                case 13:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           obj.AcquireExp = source.ReadInt32();                 
                    
                   
                    break;
                }
                case 14:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           // The current counts are read into their own properties and are not
                           // compared here with the matching UseItemCount values.
                           obj.UseItemCurrentCount_1 = source.ReadInt32();                 
                    
                   
                    break;
                }
                case 15:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           obj.UseItemCurrentCount_2 = source.ReadInt32();                 
                    
                   
                    break;
                }
                case 16:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           obj.UseItemCurrentCount_3 = source.ReadInt32();                 
                    
                   
                    break;
                }
                case 17:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           obj.CurrentMoney = source.ReadInt32();                 
                    
                   
                    break;
                }
                case 18:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           obj.CurrentStar = source.ReadInt32();                 
                    
                   
                    break;
                }
                
                // Field numbers above 18 are skipped, so a message carrying extra fields still
                // decodes into the known properties.
                default:
                {
                    if (obj == null)
                    {
                        SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    source.SkipField();
                    break;
                }
            }

        // Empty input yields a default CompositeMandrakeRequest, not null.
        if (obj == null)
        {
            SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest newObj = new SM_Share.ClientServerPacket.ToServer.CompositeMandrakeRequest();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }

        // Returns the caller's object if one was supplied, otherwise the new instance.
        return obj;
    }
    /// <summary>
    /// Serializes a ConfirmFriendRequest: the shared identity fields 1 to 3, a 64-bit target key at
    /// field 4 and a boolean at field 5.
    /// </summary>
    private static void Write(SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest), obj.GetType());

       long val = obj.UserKey;
       if (val != default(long))
       {
           ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
           ProtoWriter.WriteInt64(val, dest);
       }

       string userUUID = obj.UserUUID;
       if (userUUID != null)
       {
           ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
           ProtoWriter.WriteString(userUUID, dest);
       }

       int serverKey = obj.ServerKey;
       if (serverKey != default(int))
       {
           ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
           ProtoWriter.WriteInt32(serverKey, dest);
       }

       // TargetUserKey is a long, like UserKey, so it is written with WriteInt64. A value of 0 is
       // not sent.
       long targetUserKey = obj.TargetUserKey;
       if (targetUserKey != default(long))
       {
           ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
           ProtoWriter.WriteInt64(targetUserKey, dest);
       }

       // Only true is written; false is the default, so a false flag produces no field 5. When
       // true, the output is header 0x28 followed by byte 0x01.
       bool confirmAgree = obj.ConfirmAgree;
       if (confirmAgree)
       {
           ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
           ProtoWriter.WriteBoolean(confirmAgree, dest);
       }
    }
    
    /// <summary>
    /// Decodes a ConfirmFriendRequest. Fields 1 to 5 map back to the same properties the writer
    /// used, with lazy creation and merging as in the other readers.
    /// </summary>
    private static SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest Read(SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest obj, ProtoReader source)
    {
        Int32 fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                
                    case 1:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest newObj = new SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           obj.UserKey = source.ReadInt64();                 
                    
                   
                    break;
                }
                case 2:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest newObj = new SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                        string str = source.ReadString();
                        if (str != null) obj.UserUUID = str; 
                    
                   
                    break;
                }
                case 3:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest newObj = new SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           obj.ServerKey = source.ReadInt32();                 
                    
                   
                    break;
                }
                case 4:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest newObj = new SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           // ReadInt64 mirrors the writer's WriteInt64 for field 4, keeping the
                           // full 64-bit key.
                           obj.TargetUserKey = source.ReadInt64();                 
                    
                   
                    break;
                }
                case 5:
                {
                    
                       if (obj == null)
                       {
                        SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest newObj = new SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                       }
                           // Because false is never written, ConfirmAgree changes only when field
                           // 5 is present. For example, if a supplied obj already holds true,
                           // decoding a message written with ConfirmAgree false leaves true in
                           // place.
                           obj.ConfirmAgree = source.ReadBoolean();                 
                    
                   
                    break;
                }
                
                // Any field number above 5 is skipped, after the object has been created.
                default:
                {
                    if (obj == null)
                    {
                        SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest newObj = new SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest();
                        ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    source.SkipField();
                    break;
                }
            }

        // Covers a stream with no fields. Write produces exactly that when every property is at
        // its default, including ConfirmAgree set to false.
        if (obj == null)
        {
            SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest newObj = new SM_Share.ClientServerPacket.ToServer.ConfirmFriendRequest();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }

        // Returns the caller's object when supplied; otherwise returns the freshly created
        // instance.
        return obj;
    }
}
