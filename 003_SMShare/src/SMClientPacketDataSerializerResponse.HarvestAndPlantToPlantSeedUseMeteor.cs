public sealed partial class SMClientPacketDataSerializerResponse : global::ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Writes a HarvestAndPlantResponse as protobuf fields 1 to 11, in ascending order. Each scalar
  /// is written only when it differs from zero or false. Each nested message is written only when
  /// its reference is non-null, and its body is handed to the Write overload for its own type in
  /// this class.
  /// </summary>
  private static void Write(global::SM_Share.ClientServerPacket.ToClient.HarvestAndPlantResponse a, global::ProtoBuf.ProtoWriter b)
  {
    // Only the exact declared type passes. An instance of a derived type makes
    // ThrowUnexpectedSubtype throw, because this method emits only the fields listed below. A null
    // a throws NullReferenceException at GetType, so callers must pass an instance.
    if ((object) ((object) a).GetType() != (object) typeof (global::SM_Share.ClientServerPacket.ToClient.HarvestAndPlantResponse))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::SM_Share.ClientServerPacket.ToClient.HarvestAndPlantResponse), ((object) a).GetType());
    // ResultNumber, like every int property here, is written only when non-zero. When a field is
    // absent, the reader leaves that property untouched. So an explicit zero sent into an existing
    // instance on the reading side keeps that instance's prior value.
    int num1 = a.ResultNumber;
    if (num1 != 0)
    {
      // Example: ResultNumber 3 gives header byte (1 << 3) | 0 = 0x08, then varint 0x03. Under
      // standard protobuf int32 encoding, a negative value takes a ten-byte varint.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num1, b);
    }
    // One token variable serves both nested messages (fields 2 and 11). Each StartSubItem must be
    // closed by its EndSubItem before the next one starts, so that the writer can complete the
    // length prefix of that sub-message.
    global::ProtoBuf.SubItemToken token;
    global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData flowerpot = a.Flowerpot;
    if (flowerpot != null)
    {
      // WireType.String is the length-delimited wire type, used for embedded messages as well as
      // text. Field 2 yields header byte (2 << 3) | 2 = 0x12.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
      token = global::ProtoBuf.ProtoWriter.StartSubItem((object) flowerpot, b);
      // Overload resolution picks the FlowerpotData writer in this partial class. It writes the
      // nested fields between the start and end markers.
      global::SMClientPacketDataSerializerResponse.Write(flowerpot, b);
      global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
    }
    int num2 = a.HarvestMandrakeId;
    if (num2 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num2, b);
    }
    int num3 = a.HarvestTalkCollectionId;
    if (num3 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num3, b);
    }
    // Booleans follow the same default rule: only true is written, as varint 1 under field 5, with
    // header byte (5 << 3) | 0 = 0x28.
    bool flag = a.IsEnabledHarvestTalkCollection;
    if (flag)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteBoolean(flag, b);
    }
    int num4 = a.AcquireMoney;
    if (num4 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num4, b);
    }
    int num5 = a.AcquireExp;
    if (num5 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num5, b);
    }
    int num6 = a.AcquireInventoryItemId;
    if (num6 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num6, b);
    }
    int num7 = a.AcquireInventoryItemCount;
    if (num7 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num7, b);
    }
    int num8 = a.UseStar;
    if (num8 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num8, b);
    }
    // HarvestAchievementState goes to field 11 through the AchievementAmountStatus writer, which
    // PlantSeedUseMeteorResponse also uses for its field 4.
    global::SM_Share.ClientServerPacket.ShareFormat.AchievementAmountStatus achievementAmountStatus = a.HarvestAchievementState;
    // Field 11 is the last one written, so returning early on null has the same effect as the
    // guarded blocks above.
    if (achievementAmountStatus == null)
      return;
    // Header byte for field 11 with the length-delimited type is (11 << 3) | 2 = 0x5A.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, b);
    token = global::ProtoBuf.ProtoWriter.StartSubItem((object) achievementAmountStatus, b);
    global::SMClientPacketDataSerializerResponse.Write(achievementAmountStatus, b);
    global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
  }

  /// <summary>
  /// Reads fields into the instance passed as a, or into a new one when a is null, in whatever
  /// order the fields arrive. It returns the instance, so callers get a result whether or not they
  /// supplied one.
  /// </summary>
  private static global::SM_Share.ClientServerPacket.ToClient.HarvestAndPlantResponse Read(
    global::SM_Share.ClientServerPacket.ToClient.HarvestAndPlantResponse a,
    global::ProtoBuf.ProtoReader b)
  {
    int num1;
    // ReadFieldHeader yields the next field number. It returns zero at the end of the current
    // message or sub-item, and that ends the loop.
    while ((num1 = b.ReadFieldHeader()) > 0)
    {
      switch (num1)
      {
        case 1:
          // The instance is created on the first field seen and registered with the reader through
          // NoteObject. Every case repeats this check because any field number may arrive first.
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.HarvestAndPlantResponse()), b);
          // If a scalar field appears more than once, the last occurrence wins, since each read
          // overwrites the property.
          int num2 = b.ReadInt32();
          a.ResultNumber = num2;
          continue;
        case 2:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.HarvestAndPlantResponse()), b);
          // StartSubItem reads the length prefix and confines the nested read to that many bytes.
          // The nested loop therefore stops at the sub-message end, and EndSubItem returns the
          // reader to the outer message.
          global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(b);
          // Passing the current a.Flowerpot lets the nested reader fill in the existing object
          // rather than start from scratch. A second field 2 therefore merges into the first.
          global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData flowerpotData = global::SMClientPacketDataSerializerResponse.Read(a.Flowerpot, b);
          global::ProtoBuf.ProtoReader.EndSubItem(token1, b);
          global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData flowerpotData1 = flowerpotData;
          // A null result leaves the existing property as it was instead of clearing it.
          if (flowerpotData1 == null)
            continue;
          a.Flowerpot = flowerpotData1;
          continue;
        case 3:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.HarvestAndPlantResponse()), b);
          int num3 = b.ReadInt32();
          a.HarvestMandrakeId = num3;
          continue;
        case 4:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.HarvestAndPlantResponse()), b);
          int num4 = b.ReadInt32();
          a.HarvestTalkCollectionId = num4;
          continue;
        case 5:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.HarvestAndPlantResponse()), b);
          // Write never emits false, so an absent field 5 leaves IsEnabledHarvestTalkCollection as
          // the instance already had it.
          bool flag = b.ReadBoolean();
          a.IsEnabledHarvestTalkCollection = flag;
          continue;
        case 6:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.HarvestAndPlantResponse()), b);
          int num5 = b.ReadInt32();
          a.AcquireMoney = num5;
          continue;
        case 7:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.HarvestAndPlantResponse()), b);
          int num6 = b.ReadInt32();
          a.AcquireExp = num6;
          continue;
        case 8:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.HarvestAndPlantResponse()), b);
          int num7 = b.ReadInt32();
          a.AcquireInventoryItemId = num7;
          continue;
        case 9:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.HarvestAndPlantResponse()), b);
          int num8 = b.ReadInt32();
          a.AcquireInventoryItemCount = num8;
          continue;
        case 10:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.HarvestAndPlantResponse()), b);
          int num9 = b.ReadInt32();
          a.UseStar = num9;
          continue;
        case 11:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.HarvestAndPlantResponse()), b);
          global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(b);
          // Field 11 follows the same merge-into-existing pattern as field 2, reading into
          // a.HarvestAchievementState and assigning only a non-null result.
          global::SM_Share.ClientServerPacket.ShareFormat.AchievementAmountStatus amountStatus = global::SMClientPacketDataSerializerResponse.Read(a.HarvestAchievementState, b);
          global::ProtoBuf.ProtoReader.EndSubItem(token2, b);
          global::SM_Share.ClientServerPacket.ShareFormat.AchievementAmountStatus achievementAmountStatus = amountStatus;
          if (achievementAmountStatus == null)
            continue;
          a.HarvestAchievementState = achievementAmountStatus;
          continue;
        default:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.HarvestAndPlantResponse()), b);
          // Unknown field numbers are skipped according to their wire type, so a message carrying
          // extra fields still reads. The instance is still created first, so seeing any field at
          // all yields a non-null result.
          b.SkipField();
          continue;
      }
    }
    // An empty message with a null a still produces a fresh, registered instance. Every path that
    // finishes therefore returns non-null.
    if (a == null)
      global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.HarvestAndPlantResponse()), b);
    return a;
  }

  /// <summary>
  /// Writes six int properties under field numbers 1 to 6, with no nested messages. Each one is
  /// written only when non-zero, so a response with every value at zero encodes as zero bytes.
  /// </summary>
  private static void Write(
    global::SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByCurrencyWithLimitSystemResponse a,
    global::ProtoBuf.ProtoWriter b)
  {
    // Same exact-type guard as the other writers: a subtype throws, and a null argument fails at
    // GetType.
    if ((object) ((object) a).GetType() != (object) typeof (global::SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByCurrencyWithLimitSystemResponse))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByCurrencyWithLimitSystemResponse), ((object) a).GetType());
    int num1 = a.ResultNumber;
    if (num1 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num1, b);
    }
    int num2 = a.MandrakeId;
    if (num2 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num2, b);
    }
    int num3 = a.UseMoney;
    if (num3 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num3, b);
    }
    int num4 = a.UseStar;
    if (num4 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num4, b);
    }
    int num5 = a.MandrakeIncreaseCount;
    if (num5 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num5, b);
    }
    // LimitSystemCount is field 6, the last, so a zero value simply ends the method.
    int num6 = a.LimitSystemCount;
    if (num6 == 0)
      return;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(num6, b);
  }

  /// <summary>
  /// Reads fields 1 to 6 back into the matching properties by number. The loop has the same
  /// lazy-create, skip-unknown shape as the HarvestAndPlantResponse reader, but has no sub-item
  /// cases.
  /// </summary>
  private static global::SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByCurrencyWithLimitSystemResponse Read(
    global::SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByCurrencyWithLimitSystemResponse a,
    global::ProtoBuf.ProtoReader b)
  {
    int num1;
    // Fields may arrive in any order. The switch maps each number independently, and a repeated
    // number overwrites the earlier value.
    while ((num1 = b.ReadFieldHeader()) > 0)
    {
      switch (num1)
      {
        case 1:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByCurrencyWithLimitSystemResponse()), b);
          int num2 = b.ReadInt32();
          a.ResultNumber = num2;
          continue;
        case 2:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByCurrencyWithLimitSystemResponse()), b);
          int num3 = b.ReadInt32();
          a.MandrakeId = num3;
          continue;
        case 3:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByCurrencyWithLimitSystemResponse()), b);
          int num4 = b.ReadInt32();
          a.UseMoney = num4;
          continue;
        case 4:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByCurrencyWithLimitSystemResponse()), b);
          int num5 = b.ReadInt32();
          a.UseStar = num5;
          continue;
        case 5:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByCurrencyWithLimitSystemResponse()), b);
          int num6 = b.ReadInt32();
          a.MandrakeIncreaseCount = num6;
          continue;
        case 6:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByCurrencyWithLimitSystemResponse()), b);
          int num7 = b.ReadInt32();
          a.LimitSystemCount = num7;
          continue;
        default:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByCurrencyWithLimitSystemResponse()), b);
          b.SkipField();
          continue;
      }
    }
    if (a == null)
      global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByCurrencyWithLimitSystemResponse()), b);
    return a;
  }

  /// <summary>
  /// Writes five int fields numbered 1 to 5. The consumed item id and count are written
  /// independently, so a zero id with a non-zero count is encoded exactly as given.
  /// </summary>
  private static void Write(
    global::SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByInventoryItemResponse a,
    global::ProtoBuf.ProtoWriter b)
  {
    if ((object) ((object) a).GetType() != (object) typeof (global::SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByInventoryItemResponse))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByInventoryItemResponse), ((object) a).GetType());
    int num1 = a.ResultNumber;
    if (num1 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num1, b);
    }
    int num2 = a.MandrakeId;
    if (num2 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num2, b);
    }
    int num3 = a.UseInventoryItemId;
    if (num3 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num3, b);
    }
    int num4 = a.UseInventoryItemCount;
    if (num4 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num4, b);
    }
    // MandrakeIncreaseCount is the last field (5), so a zero value returns without writing
    // anything further.
    int num5 = a.MandrakeIncreaseCount;
    if (num5 == 0)
      return;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(num5, b);
  }

  /// <summary>
  /// These case numbers must stay in step with the writer above: 3 is UseInventoryItemId and 4 is
  /// UseInventoryItemCount. Swapping them on either side would exchange the two values without any
  /// error.
  /// </summary>
  private static global::SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByInventoryItemResponse Read(
    global::SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByInventoryItemResponse a,
    global::ProtoBuf.ProtoReader b)
  {
    int num1;
    // The loop runs until the message ends. A message that ends before any field still passes
    // through the final null check and returns a new instance.
    while ((num1 = b.ReadFieldHeader()) > 0)
    {
      switch (num1)
      {
        case 1:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByInventoryItemResponse()), b);
          int num2 = b.ReadInt32();
          a.ResultNumber = num2;
          continue;
        case 2:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByInventoryItemResponse()), b);
          int num3 = b.ReadInt32();
          a.MandrakeId = num3;
          continue;
        case 3:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByInventoryItemResponse()), b);
          int num4 = b.ReadInt32();
          a.UseInventoryItemId = num4;
          continue;
        case 4:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByInventoryItemResponse()), b);
          int num5 = b.ReadInt32();
          a.UseInventoryItemCount = num5;
          continue;
        case 5:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByInventoryItemResponse()), b);
          int num6 = b.ReadInt32();
          a.MandrakeIncreaseCount = num6;
          continue;
        default:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByInventoryItemResponse()), b);
          b.SkipField();
          continue;
      }
    }
    if (a == null)
      global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.IncreaseMandrakeByInventoryItemResponse()), b);
    return a;
  }

  /// <summary>
  /// Writes ResultNumber and ExploreId as ints under fields 1 and 2, and IsComplete as a bool under
  /// field 3. A false IsComplete is omitted, so the reader tells it apart from true only by its
  /// absence.
  /// </summary>
  private static void Write(
    global::SM_Share.ClientServerPacket.ToClient.GetExploreCompleteValueResponse a,
    global::ProtoBuf.ProtoWriter b)
  {
    if ((object) ((object) a).GetType() != (object) typeof (global::SM_Share.ClientServerPacket.ToClient.GetExploreCompleteValueResponse))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::SM_Share.ClientServerPacket.ToClient.GetExploreCompleteValueResponse), ((object) a).GetType());
    int num1 = a.ResultNumber;
    if (num1 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num1, b);
    }
    int num2 = a.ExploreId;
    if (num2 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num2, b);
    }
    // Field 3 is last, so false ends the method early.
    bool flag = a.IsComplete;
    if (!flag)
      return;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteBoolean(flag, b);
  }

  /// <summary>
  /// Reads the three fields by number into a new or supplied instance. Any field number other than
  /// 1, 2 or 3 is skipped.
  /// </summary>
  private static global::SM_Share.ClientServerPacket.ToClient.GetExploreCompleteValueResponse Read(
    global::SM_Share.ClientServerPacket.ToClient.GetExploreCompleteValueResponse a,
    global::ProtoBuf.ProtoReader b)
  {
    int num1;
    while ((num1 = b.ReadFieldHeader()) > 0)
    {
      switch (num1)
      {
        case 1:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.GetExploreCompleteValueResponse()), b);
          int num2 = b.ReadInt32();
          a.ResultNumber = num2;
          continue;
        case 2:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.GetExploreCompleteValueResponse()), b);
          int num3 = b.ReadInt32();
          a.ExploreId = num3;
          continue;
        case 3:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.GetExploreCompleteValueResponse()), b);
          // A true IsComplete arrives as header byte (3 << 3) | 0 = 0x18, followed by varint 1.
          bool flag = b.ReadBoolean();
          a.IsComplete = flag;
          continue;
        default:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.GetExploreCompleteValueResponse()), b);
          b.SkipField();
          continue;
      }
    }
    if (a == null)
      global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.GetExploreCompleteValueResponse()), b);
    return a;
  }

  /// <summary>
  /// Writes five int fields numbered 1 to 5. DecreaseExp (field 4) and MaxFriendCount (field 5) are
  /// left off the wire when zero, like every other field here.
  /// </summary>
  private static void Write(
    global::SM_Share.ClientServerPacket.ToClient.LevelUpResponse a,
    global::ProtoBuf.ProtoWriter b)
  {
    if ((object) ((object) a).GetType() != (object) typeof (global::SM_Share.ClientServerPacket.ToClient.LevelUpResponse))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::SM_Share.ClientServerPacket.ToClient.LevelUpResponse), ((object) a).GetType());
    int num1 = a.ResultNumber;
    if (num1 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num1, b);
    }
    int num2 = a.LevelResult;
    if (num2 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num2, b);
    }
    int num3 = a.ExpResult;
    if (num3 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num3, b);
    }
    int num4 = a.DecreaseExp;
    if (num4 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num4, b);
    }
    // MaxFriendCount is field 5, the last, so zero returns without writing.
    int num5 = a.MaxFriendCount;
    if (num5 == 0)
      return;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
    global::ProtoBuf.ProtoWriter.WriteInt32(num5, b);
  }

  /// <summary>
  /// Reads fields 1 to 5 in any order and skips unknown numbers. The numbers mirror the writer
  /// above, so LevelResult is 2 and ExpResult is 3.
  /// </summary>
  private static global::SM_Share.ClientServerPacket.ToClient.LevelUpResponse Read(
    global::SM_Share.ClientServerPacket.ToClient.LevelUpResponse a,
    global::ProtoBuf.ProtoReader b)
  {
    int num1;
    while ((num1 = b.ReadFieldHeader()) > 0)
    {
      switch (num1)
      {
        case 1:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.LevelUpResponse()), b);
          int num2 = b.ReadInt32();
          a.ResultNumber = num2;
          continue;
        case 2:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.LevelUpResponse()), b);
          int num3 = b.ReadInt32();
          a.LevelResult = num3;
          continue;
        case 3:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.LevelUpResponse()), b);
          int num4 = b.ReadInt32();
          a.ExpResult = num4;
          continue;
        case 4:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.LevelUpResponse()), b);
          int num5 = b.ReadInt32();
          a.DecreaseExp = num5;
          continue;
        case 5:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.LevelUpResponse()), b);
          int num6 = b.ReadInt32();
          a.MaxFriendCount = num6;
          continue;
        // Unknown fields are skipped here as well, after making sure the instance exists.
        default:
          if (a == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.LevelUpResponse()), b);
          b.SkipField();
          continue;
      }
    }
    if (a == null)
      global::ProtoBuf.ProtoReader.NoteObject((object) (a = new global::SM_Share.ClientServerPacket.ToClient.LevelUpResponse()), b);
    return a;
  }

  /// <summary>
  /// Writes int fields 1 and 3 and nested messages at fields 2 and 4. Absent values are simply
  /// missing, so a response with only UseMoney set encodes as header 0x18 followed by that value.
  /// </summary>
  private static void Write(
    global::SM_Share.ClientServerPacket.ToClient.PlantSeedUseMeteorResponse a,
    global::ProtoBuf.ProtoWriter b)
  {
    // Same exact-type check as the other writers: a derived instance throws, and a null argument
    // fails at GetType.
    if ((object) ((object) a).GetType() != (object) typeof (global::SM_Share.ClientServerPacket.ToClient.PlantSeedUseMeteorResponse))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::SM_Share.ClientServerPacket.ToClient.PlantSeedUseMeteorResponse), ((object) a).GetType());
    int num1 = a.ResultNumber;
    if (num1 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num1, b);
    }
    // One token serves both sub-messages. Each StartSubItem is closed before the next begins.
    global::ProtoBuf.SubItemToken token;
    global::SM_Share.ClientServerPacket.ShareFormat.FlowerpotData flowerpot = a.Flowerpot;
    // Flowerpot at field 2 goes through the same FlowerpotData writer as in
    // HarvestAndPlantResponse, so both responses encode a flowerpot identically.
    if (flowerpot != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
      token = global::ProtoBuf.ProtoWriter.StartSubItem((object) flowerpot, b);
      global::SMClientPacketDataSerializerResponse.Write(flowerpot, b);
      global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
    }
    int num2 = a.UseMoney;
    if (num2 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(num2, b);
    }
    // Field 4 is last, so a null PlantByMeteorAchievementState ends the method without emitting a
    // header.
    global::SM_Share.ClientServerPacket.ShareFormat.AchievementAmountStatus achievementAmountStatus = a.PlantByMeteorAchievementState;
    if (achievementAmountStatus == null)
      return;
    // Header byte for field 4 with the length-delimited type is (4 << 3) | 2 = 0x22, followed by
    // the length prefix and the nested fields.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
    token = global::ProtoBuf.ProtoWriter.StartSubItem((object) achievementAmountStatus, b);
    global::SMClientPacketDataSerializerResponse.Write(achievementAmountStatus, b);
    global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
  }
}
