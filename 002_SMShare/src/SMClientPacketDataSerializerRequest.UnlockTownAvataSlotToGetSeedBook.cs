/*
 * Protocol-buffer serializers for several client-to-server request types, written as static
 * overloads inside a partial TypeModel subclass. Each Write checks the exact runtime type, then
 * emits fields in ascending tag order, leaving out any field that holds its default (0, enum 0 or
 * null). Each Read loops over field headers until the reader reports the end of the message. It
 * creates the target object the first time it needs one and registers it with NoteObject, assigns
 * each known tag, and skips unknown tags. Nested TownObjectSlot messages are written and read
 * through the TownObjectSlot overloads, wrapped in StartSubItem/EndSubItem so the reader stays
 * bounded to the embedded message. Every Write and its matching Read must agree on tag numbers and
 * wire types, or fields will land in the wrong properties or be skipped.
 */
using System;
using ProtoBuf.Meta;
using System.Collections.Generic;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ToServer;
using SM_Share.ClientServerPacket.ShareFormat;
public sealed partial class SMClientPacketDataSerializerRequest:TypeModel
{
/// <summary>
/// Fills an UnlockTownAvataSlotRequest from tags 1–8, either into the instance passed in (merge) or
/// into a new one when self is null. For example, a stream holding only tag 4 with varint 3 returns
/// an object whose TownAvataSlot is 3 and whose other fields keep their constructor values.
/// </summary>
private static UnlockTownAvataSlotRequest Read(UnlockTownAvataSlotRequest self,ProtoBuf.ProtoReader reader)
  { int tag;
  // ReadFieldHeader returns 0 at the end of the current message or sub-item, which is the only way
  // this loop ends normally.
  while ((tag = reader.ReadFieldHeader()) > 0)
    { long int64Value; string stringValue; int int32Value; short int16Value;
      switch (tag)
      { case 1:
          if(self == null)
          { self = new UnlockTownAvataSlotRequest();
                          // NoteObject runs right after construction and before any field is
                          // assigned, so the reader knows about the instance from the start.
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          // Tag 1 is a varint-encoded 64-bit value, matching WriteInt64 on the write side.
          int64Value = reader.ReadInt64();
          self.UserKey = int64Value;
          break;
        case 2:
          if(self == null)
          { self = new UnlockTownAvataSlotRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          stringValue = reader.ReadString();
          // A null result leaves any existing UserUUID in place rather than clearing it.
          if (stringValue != null)
            { self.UserUUID = stringValue;}
          break;
        case 3:
          if(self == null)
          { self = new UnlockTownAvataSlotRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          int32Value = reader.ReadInt32();
          self.ServerKey = int32Value;
          break;
        case 4:
          if(self == null)
          { self = new UnlockTownAvataSlotRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          // TownAvataSlot is a 16-bit field read from a varint.
          int16Value = reader.ReadInt16();
          self.TownAvataSlot = int16Value;
          break;
        case 5:
          if(self == null)
          { self = new UnlockTownAvataSlotRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          // Tags 5 to 8 are all plain 32-bit varints. The case that matches the tag decides which
          // property receives the shared int32Value.
          int32Value = reader.ReadInt32();
          self.UseMoney = int32Value;
          break;
        case 6:
          if(self == null)
          { self = new UnlockTownAvataSlotRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          int32Value = reader.ReadInt32();
          self.UseStar = int32Value;
          break;
        case 7:
          if(self == null)
          { self = new UnlockTownAvataSlotRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          int32Value = reader.ReadInt32();
          self.CurrentMoney = int32Value;
          break;
        case 8:
          if(self == null)
          { self = new UnlockTownAvataSlotRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          int32Value = reader.ReadInt32();
          self.CurrentStar = int32Value;
          break;
        // Unknown tags still trigger object creation and are then skipped, so a payload with extra
        // fields parses and keeps the known ones.
        default:
          if(self == null)
          { self = new UnlockTownAvataSlotRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          reader.SkipField();
          break;
      }
    } if(self == null)
          { self = new UnlockTownAvataSlotRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
    return self;
  }

/// <summary>
/// Writes a GetIllustRewardRecordListRequest as tags 1–3. A subclass instance throws through
/// ThrowUnexpectedSubtype, because only this exact type's fields would be written. For example,
/// with UserKey 0, UserUUID "a" and ServerKey 5, only tag 2 and tag 3 are written.
/// </summary>
private static void Write(GetIllustRewardRecordListRequest request,ProtoBuf.ProtoWriter writer)
 {if (request.GetType() != typeof(GetIllustRewardRecordListRequest))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GetIllustRewardRecordListRequest), request.GetType());
           { long proto = request.UserKey;
       // The zero check means a UserKey of 0 is never sent; on reading, the property then keeps
       // whatever value the new instance starts with.
       if (proto != 0L)  {{ ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt64(proto, writer); }} }
           { string proto = request.UserUUID;
       // Only null is left out; an empty but non-null string is still written as a zero-length
       // tag-2 field.
       if (proto == null) {}
       else {{ ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(proto, writer); }} }
           { int proto = request.ServerKey;
       if (proto != 0) {{ ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(proto, writer); }} }
  }

/// <summary>
/// Mirrors the Write above: tags 1–3 map to UserKey, UserUUID and ServerKey, and any other tag is
/// skipped.
/// </summary>
private static GetIllustRewardRecordListRequest Read(GetIllustRewardRecordListRequest self,ProtoBuf.ProtoReader reader)
  { int tag;
  // The same header loop as the other Read methods; a field repeated in the stream is read again,
  // and the later value overwrites the earlier one.
  while ((tag = reader.ReadFieldHeader()) > 0)
    { long int64Value; string stringValue; int int32Value;
      switch (tag)
      { case 1:
          if(self == null)
          { self = new GetIllustRewardRecordListRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          int64Value = reader.ReadInt64();
          self.UserKey = int64Value;
          break;
        case 2:
          if(self == null)
          { self = new GetIllustRewardRecordListRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          stringValue = reader.ReadString();
          if (stringValue != null)
            { self.UserUUID = stringValue;}
          break;
        case 3:
          if(self == null)
          { self = new GetIllustRewardRecordListRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          int32Value = reader.ReadInt32();
          self.ServerKey = int32Value;
          break;
        default:
          if(self == null)
          { self = new GetIllustRewardRecordListRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          reader.SkipField();
          break;
      }
    } if(self == null)
          { self = new GetIllustRewardRecordListRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
    return self;
  }

/// <summary>
/// Writes an AcquireIllustRewardRequest as tags 1–7, with the same exact-type check and
/// default-omission rule as the other Write methods.
/// </summary>
private static void Write(AcquireIllustRewardRequest request,ProtoBuf.ProtoWriter writer)
 {if (request.GetType() != typeof(AcquireIllustRewardRequest))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AcquireIllustRewardRequest), request.GetType());
           { long proto = request.UserKey;
       if (proto != 0L)  {{ ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt64(proto, writer); }} }
           { string proto = request.UserUUID;
       if (proto == null) {}
       else {{ ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(proto, writer); }} }
           { int proto = request.ServerKey;
       if (proto != 0) {{ ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(proto, writer); }} }
           { int proto = request.IllustId;
       // IllustId, RewardItemId and RewardItemCount are each left out when 0, so a reward count of
       // 0 cannot be told apart from a count that was never set.
       if (proto != 0) {{ ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(proto, writer); }} }
           { GlobalConsts.ItemTypes proto = request.RewardItemType;
       // The enum is cast to Int32 and sent as a varint; its zero value is left out like any other
       // default.
       if (proto != (GlobalConsts.ItemTypes)0) {{ ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32((System.Int32)proto, writer); }} }
           { int proto = request.RewardItemId;
       if (proto != 0) {{ ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(proto, writer); }} }
           { int proto = request.RewardItemCount;
       if (proto != 0)  {{ ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(proto, writer); }} }
  }

/// <summary>
/// Reads tags 1–7 into an AcquireIllustRewardRequest. Tag 5 is the only field that goes through a
/// narrowing conversion before assignment.
/// </summary>
private static AcquireIllustRewardRequest Read(AcquireIllustRewardRequest self,ProtoBuf.ProtoReader reader)
  { int tag;
  while ((tag = reader.ReadFieldHeader()) > 0)
    { long int64Value; string stringValue; int int32Value;
      switch (tag)
      { case 1:
          if(self == null)
          { self = new AcquireIllustRewardRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          int64Value = reader.ReadInt64();
          self.UserKey = int64Value;
          break;
        case 2:
          if(self == null)
          { self = new AcquireIllustRewardRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          stringValue = reader.ReadString();
          if (stringValue != null)
            { self.UserUUID = stringValue;}
          break;
        case 3:
          if(self == null)
          { self = new AcquireIllustRewardRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          int32Value = reader.ReadInt32();
          self.ServerKey = int32Value;
          break;
        case 4:
          if(self == null)
          { self = new AcquireIllustRewardRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          int32Value = reader.ReadInt32();
          self.IllustId = int32Value;
          break;
        case 5:
          if(self == null)
          { self = new AcquireIllustRewardRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          // The varint is narrowed with a checked short conversion and then cast to the enum. A
          // value of 7 becomes (ItemTypes)7 whether or not a member has that value, while 40000 is
          // outside short range and throws OverflowException instead of wrapping.
          self.RewardItemType = (GlobalConsts.ItemTypes)checked((short)reader.ReadInt32());
          break;
        case 6:
          if(self == null)
          { self = new AcquireIllustRewardRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          int32Value = reader.ReadInt32();
          self.RewardItemId = int32Value;
          break;
        case 7:
          if(self == null)
          { self = new AcquireIllustRewardRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          int32Value = reader.ReadInt32();
          // RewardItemCount is stored exactly as received; no range check is done here.
          self.RewardItemCount = int32Value;
          break;
        default:
          if(self == null)
          { self = new AcquireIllustRewardRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          reader.SkipField();
          break;
      }
    } if(self == null)
          { self = new AcquireIllustRewardRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
    return self;
  }

/// <summary>
/// Writes a GetTownObjectListRequest as tags 1–4, where tag 4 carries TargetUserKey as a 64-bit
/// varint.
/// </summary>
private static void Write(GetTownObjectListRequest request,ProtoBuf.ProtoWriter writer)
 {if (request.GetType() != typeof(GetTownObjectListRequest))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GetTownObjectListRequest), request.GetType());
           { long proto = request.UserKey;
       if (proto != 0L)  {{ ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt64(proto, writer); }} }
           { string proto = request.UserUUID;
       if (proto == null) {}
       else {{ ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(proto, writer); }} }
           { int proto = request.ServerKey;
       if (proto != 0) {{ ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(proto, writer); }} }
           { long proto = request.TargetUserKey;
       // A TargetUserKey of 0 is left out, so the reader sees no tag 4 in that case.
       if (proto != 0L)  {{ ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt64(proto, writer); }} }
  }

/// <summary>
/// Reads tags 1–4 into a GetTownObjectListRequest; tag 4 uses ReadInt64 to match the 64-bit write.
/// </summary>
private static GetTownObjectListRequest Read(GetTownObjectListRequest self,ProtoBuf.ProtoReader reader)
  { int tag;
  while ((tag = reader.ReadFieldHeader()) > 0)
    { long int64Value; string stringValue; int int32Value;
      switch (tag)
      { case 1:
          if(self == null)
          { self = new GetTownObjectListRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          int64Value = reader.ReadInt64();
          self.UserKey = int64Value;
          break;
        case 2:
          if(self == null)
          { self = new GetTownObjectListRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          stringValue = reader.ReadString();
          if (stringValue != null)
            { self.UserUUID = stringValue;}
          break;
        case 3:
          if(self == null)
          { self = new GetTownObjectListRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          int32Value = reader.ReadInt32();
          self.ServerKey = int32Value;
          break;
        case 4:
          if(self == null)
          { self = new GetTownObjectListRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          int64Value = reader.ReadInt64();
          self.TargetUserKey = int64Value;
          break;
        default:
          if(self == null)
          { self = new GetTownObjectListRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          reader.SkipField();
          break;
      }
    } if(self == null)
          { self = new GetTownObjectListRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
    return self;
  }

/// <summary>
/// Writes an EquipTownObjectRequest as tags 1–4 plus tag 5. Tag 5 holds CurrentTownObjectSlot as a
/// length-delimited sub-message, written only when the slot is non-null and bracketed by
/// StartSubItem/EndSubItem.
/// </summary>
private static void Write(EquipTownObjectRequest request,ProtoBuf.ProtoWriter writer)
 {if (request.GetType() != typeof(EquipTownObjectRequest))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(EquipTownObjectRequest), request.GetType());
           { long proto = request.UserKey;
       if (proto != 0L)  {{ ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt64(proto, writer); }} }
           { string proto = request.UserUUID;
       if (proto == null) {}
       else {{ ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(proto, writer); }} }
           { int proto = request.ServerKey;
       if (proto != 0) {{ ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(proto, writer); }} }
           { int proto = request.InventoryItemId;
       // InventoryItemId 0 is left out, like the other int fields.
       if (proto != 0) {{ ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(proto, writer); }} }
  { TownObjectSlot proto = request.CurrentTownObjectSlot; if (proto == null) { } else { ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(proto, writer); Write(proto, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); } }
  }

/// <summary>
/// Reads an EquipTownObjectRequest, including the nested CurrentTownObjectSlot under tag 5.
/// </summary>
private static EquipTownObjectRequest Read(EquipTownObjectRequest self,ProtoBuf.ProtoReader reader)
  { int tag;
  while ((tag = reader.ReadFieldHeader()) > 0)
    { long int64Value; string stringValue; int int32Value;
      switch (tag)
      { case 1:
          if(self == null)
          { self = new EquipTownObjectRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          int64Value = reader.ReadInt64();
          self.UserKey = int64Value;
          break;
        case 2:
          if(self == null)
          { self = new EquipTownObjectRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          stringValue = reader.ReadString();
          if (stringValue != null)
            { self.UserUUID = stringValue;}
          break;
        case 3:
          if(self == null)
          { self = new EquipTownObjectRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          int32Value = reader.ReadInt32();
          self.ServerKey = int32Value;
          break;
        case 4:
          if(self == null)
          { self = new EquipTownObjectRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          int32Value = reader.ReadInt32();
          self.InventoryItemId = int32Value;
          break;
        // StartSubItem limits reading to the embedded slot's length, and EndSubItem restores the
        // outer position, so the slot's own tags cannot be mixed up with this message's tags. Read
        // gets the existing CurrentTownObjectSlot, so a repeated tag 5 merges into the same slot
        // instead of replacing it; the result is assigned only when it is non-null.
        case 5:
          if(self == null)
          { self = new EquipTownObjectRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
    { var token = ProtoBuf.ProtoReader.StartSubItem(reader); TownObjectSlot value = Read(self.CurrentTownObjectSlot, reader); ProtoBuf.ProtoReader.EndSubItem(token, reader); if (value != null) { self.CurrentTownObjectSlot = value; } }
          break;
        default:
          if(self == null)
          { self = new EquipTownObjectRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          // Skipping keeps the reader aligned on the next header even for wire types this method
          // does not handle.
          reader.SkipField();
          break;
      }
    } if(self == null)
          { self = new EquipTownObjectRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
    return self;
  }

/// <summary>
/// Writes a MoveTownObjectRequest. Each MoveObjectList element is written as its own tag-4
/// length-delimited entry, not as a packed block. A null list and an empty list both produce no tag
/// 4, so the reader cannot tell them apart.
/// </summary>
private static void Write(MoveTownObjectRequest request,ProtoBuf.ProtoWriter writer)
 {if (request.GetType() != typeof(MoveTownObjectRequest))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MoveTownObjectRequest), request.GetType());
           { long proto = request.UserKey;
       if (proto != 0L)  {{ ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt64(proto, writer); }} }
           { string proto = request.UserUUID;
       if (proto == null) {}
       else {{ ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(proto, writer); }} }
           { int proto = request.ServerKey;
       if (proto != 0) {{ ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(proto, writer); }} }
  { System.Collections.Generic.List<TownObjectSlot> list = request.MoveObjectList; if (list != null) { for (int i = 0; i < list.Count; i++) { var item = list[i]; ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer); Write(item, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); } } }
  }

/// <summary>
/// Reads a MoveTownObjectRequest, collecting every tag-4 entry into MoveObjectList.
/// </summary>
private static MoveTownObjectRequest Read(MoveTownObjectRequest self,ProtoBuf.ProtoReader reader)
  { int tag;
  while ((tag = reader.ReadFieldHeader()) > 0)
    { long int64Value; string stringValue; int int32Value;
      switch (tag)
      { case 1:
          if(self == null)
          { self = new MoveTownObjectRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          int64Value = reader.ReadInt64();
          self.UserKey = int64Value;
          break;
        case 2:
          if(self == null)
          { self = new MoveTownObjectRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          stringValue = reader.ReadString();
          if (stringValue != null)
            { self.UserUUID = stringValue;}
          break;
        case 3:
          if(self == null)
          { self = new MoveTownObjectRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          int32Value = reader.ReadInt32();
          self.ServerKey = int32Value;
          break;
        // Reuses the existing list, or creates one, then reads tag-4 entries for as long as
        // TryReadFieldHeader finds the same tag next. Three consecutive entries are added in one
        // pass, and each element is read into a fresh TownObjectSlot. The property is assigned
        // only when a new list was created, found by comparing references. If tag-4 entries are
        // separated by other tags, the outer loop comes back here and appends to the list already
        // stored.
        case 4:
          if(self == null)
          { self = new MoveTownObjectRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
    { var oldVal = self.MoveObjectList; var list = oldVal ?? new System.Collections.Generic.List<TownObjectSlot>(); var tag1 = reader.FieldNumber; do { var token = ProtoBuf.ProtoReader.StartSubItem(reader); var value = Read((TownObjectSlot)null, reader); ProtoBuf.ProtoReader.EndSubItem(token, reader); list.Add(value); } while (reader.TryReadFieldHeader(tag1)); var newVal =  (object)oldVal == (object)list ? null : list; if (newVal != null) { self.MoveObjectList = newVal; } }
          break;
        default:
          if(self == null)
          { self = new MoveTownObjectRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
          // Unknown tags are skipped, so extra fields do not stop the list from being read.
          reader.SkipField();
          break;
      }
    } if(self == null)
          { self = new MoveTownObjectRequest();
                          ProtoBuf.ProtoReader.NoteObject(self, reader); }
    return self;
  }

/// <summary>
/// Writes a GetSeedBookRequest as tags 1–3, which use the same numbers and wire types as the
/// UserKey, UserUUID and ServerKey fields of the other requests here.
/// </summary>
private static void Write(GetSeedBookRequest request,ProtoBuf.ProtoWriter writer)
 {if (request.GetType() != typeof(GetSeedBookRequest))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GetSeedBookRequest), request.GetType());
           { long proto = request.UserKey;
       if (proto != 0L)  {{ ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt64(proto, writer); }} }
           { string proto = request.UserUUID;
       if (proto == null) {}
       else {{ ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(proto, writer); }} }
           { int proto = request.ServerKey;
       // ServerKey 0 is left out, so a message whose three fields are all defaults is written with
       // no fields at all.
       if (proto != 0) {{ ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(proto, writer); }} }
  }
}
