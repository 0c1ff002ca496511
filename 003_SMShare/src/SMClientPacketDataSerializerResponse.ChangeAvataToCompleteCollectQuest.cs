/*
 * Serializes and deserializes a family of server-to-client response messages in the protobuf wire
 * format, as hand-written overloads on a protobuf-net TypeModel. Each Write first rejects any
 * object whose runtime type is not exactly the declared one. It then emits only fields holding a
 * non-default value, each as a field header (wire type 0 for varints, 2 for strings and nested
 * messages) followed by the value. Each Read loops over incoming field headers, creating and
 * registering the target object on first need, assigning recognised field numbers and skipping the
 * rest. A Write and Read pair round-trips only while both use the same field number for each
 * property.
 */
using ProtoBuf;
using ProtoBuf.Meta;


using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share;




public sealed partial class SMClientPacketDataSerializerResponse : TypeModel
{

	/// <summary>
	/// Decodes ChangeAvataResponse, whose five properties are all int32 varints on fields 1 to 5.
	/// When obj is passed in, the stream is merged into it, so fields absent from the stream keep
	/// their prior or default values. For example, a stream holding only field 3 with value 12 sets
	/// AvataIllustId to 12 and leaves ResultNumber, AvataId, UseMoney and UseStar untouched.
	/// </summary>
	private static ChangeAvataResponse Read(SM_Share.ClientServerPacket.ToClient.ChangeAvataResponse obj, ProtoBuf.ProtoReader source)
	{
		int num;
		// ReadFieldHeader yields the next field number, and zero at the end of the current message
		// or sub-item, which ends the loop.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)  {
                case 1:
				{
					// The instance is created lazily in every branch, so a caller passing null
					// gets a new object and a caller passing an existing one has fields merged
					// into it. NoteObject registers the new instance with the reader before any of
					// its fields are filled.
					if (obj == null)
					{
						ChangeAvataResponse obj1 = new ChangeAvataResponse();
						ProtoReader.NoteObject(obj1, source);
						obj = obj1;
					}
                    int num2 = source.ReadInt32();
                    obj.ResultNumber = num2;
					break;
				}
                case 2:
				{
					if (obj == null)
					{
						ChangeAvataResponse obj2 = new ChangeAvataResponse();
						ProtoReader.NoteObject(obj2, source);
						obj = obj2;
					}
                    int num2 = source.ReadInt32();
                    obj.AvataId = num2;
					break;
				}
                case 3:
				{
					if (obj == null)
					{
						ChangeAvataResponse obj2 = new ChangeAvataResponse();
						ProtoReader.NoteObject(obj2, source);
						obj = obj2;
					}
                    int num2 = source.ReadInt32();
                    obj.AvataIllustId = num2;
					break;
				}
                case 4:
				{
					if (obj == null)
					{
						ChangeAvataResponse obj2 = new ChangeAvataResponse();
						ProtoReader.NoteObject(obj2, source);
						obj = obj2;
					}
                    int num2 = source.ReadInt32();
                    obj.UseMoney = num2;
					break;
				}
                case 5:
				{
					if (obj == null)
					{
						ChangeAvataResponse obj2 = new ChangeAvataResponse();
						ProtoReader.NoteObject(obj2, source);
						obj = obj2;
					}
                    int num2 = source.ReadInt32();
                    obj.UseStar = num2;
					break;
				}
				default:
				{
					if (obj == null)
					{
						ChangeAvataResponse obj3 = new ChangeAvataResponse();
						ProtoReader.NoteObject(obj3, source);
						obj = obj3;
					}
					// Field numbers this type does not know are consumed according to their wire
					// type, so a message carrying extra fields still parses and the loop stays
					// aligned with the next header.
					source.SkipField();
					break;
				}
            }
		}
		// An empty message produces no headers, so obj may still be null here. A default-valued
		// instance is created so this method never returns null.
		if (obj == null)
		{
			ChangeAvataResponse obj4 = new ChangeAvataResponse();
			ProtoReader.NoteObject(obj4, source);
			obj = obj4;
		}
		return obj;
	}


	/// <summary>
	/// Encodes ChangeBadgeResponse as up to three varint fields, omitting any that hold zero. For
	/// example, ResultNumber 0, a nonzero slot and BadgeId 5 produce only fields 2 and 3. The
	/// reader then sees no field 1, and ResultNumber stays 0.
	/// </summary>
	private static void Write(ChangeBadgeResponse obj, ProtoWriter source)
	{
		// A subclass instance is refused because only the base type's fields would be written, and
		// the subtype would be lost on reading.
		if (obj.GetType() != typeof(ChangeBadgeResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ChangeBadgeResponse), obj.GetType());
		}
		int num = obj.ResultNumber;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, source);
			ProtoWriter.WriteInt32(num, source);
		}
		// The enum goes on the wire as its integer value; its zero value is treated as the default
		// and not written.
		GlobalConsts.BadgeSlotNumber num1 = obj.BadgeSlotNumber;
		if (num1 != default(GlobalConsts.BadgeSlotNumber))
		{
			ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, source);
			ProtoWriter.WriteInt32((int)num1, source);
		}
		short num2 = obj.BadgeId;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, (ProtoBuf.WireType)0, source);
			// BadgeId is a short written with WriteInt16 on field 3; the matching Read uses
			// ReadInt16 on the same field.
			ProtoWriter.WriteInt16(num2, source);
		}
	}

	/// <summary>
	/// Decodes ChangeBadgeResponse from fields 1 to 3, merging into obj when one is supplied.
	/// </summary>
	private static ChangeBadgeResponse Read(ChangeBadgeResponse obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1:
				{
					if (obj == null)
					{
						ChangeBadgeResponse obj1 = new ChangeBadgeResponse();
						ProtoReader.NoteObject(obj1, source);
						obj = obj1;
					}
					int num1 = source.ReadInt32();
					obj.ResultNumber = num1;
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						ChangeBadgeResponse changeBadgeResponse = new ChangeBadgeResponse();
						ProtoReader.NoteObject(changeBadgeResponse, source);
						obj = changeBadgeResponse;
					}
					// The int32 is cast to the enum without a range check, so a number the enum
					// does not define is stored as is.
					GlobalConsts.BadgeSlotNumber badgeSlotNumber = (GlobalConsts.BadgeSlotNumber)source.ReadInt32();
					obj.BadgeSlotNumber = badgeSlotNumber;
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						ChangeBadgeResponse badgeId = new ChangeBadgeResponse();
						ProtoReader.NoteObject(badgeId, source);
						obj = badgeId;
					}
					short num2 = source.ReadInt16();
					obj.BadgeId = num2;
					break;
				}
				default:
				{
					if (obj == null)
					{
						ChangeBadgeResponse obj2 = new ChangeBadgeResponse();
						ProtoReader.NoteObject(obj2, source);
						obj = obj2;
					}
					source.SkipField();
					break;
				}
			}
		}
		if (obj == null)
		{
			ChangeBadgeResponse obj3 = new ChangeBadgeResponse();
			ProtoReader.NoteObject(obj3, source);
			obj = obj3;
		}
		return obj;
	}

	/// <summary>
	/// ChangeCommentResponse carries only ResultNumber, so a zero result encodes as an empty
	/// message, which Read turns back into an object with ResultNumber 0.
	/// </summary>
	private static void Write(ChangeCommentResponse obj, ProtoWriter source)
	{
		if (obj.GetType() != typeof(ChangeCommentResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ChangeCommentResponse), obj.GetType());
		}
		int num = obj.ResultNumber;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, source);
			ProtoWriter.WriteInt32(num, source);
		}
	}

	private static ChangeCommentResponse Read(ChangeCommentResponse obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num) {
                case 1:
				{
					if (obj == null)
					{
						ChangeCommentResponse obj1 = new ChangeCommentResponse();
						ProtoReader.NoteObject(obj1, source);
						obj = obj1;
					}
                    int num2 = source.ReadInt32();
                    obj.ResultNumber = num2;
					break;
				}
				default:
				{
					if (obj == null)
					{
						ChangeCommentResponse obj2 = new ChangeCommentResponse();
						ProtoReader.NoteObject(obj2, source);
						obj = obj2;
					}
					source.SkipField();
					break;
				}
            }
		}
		if (obj == null)
		{
			ChangeCommentResponse obj3 = new ChangeCommentResponse();
			ProtoReader.NoteObject(obj3, source);
			obj = obj3;
		}
		return obj;
	}




	/// <summary>
	/// Encodes ChangeNickResponse with ResultNumber and UseStar as varints on fields 1 and 2, and
	/// Nick as a length-delimited string on field 3.
	/// </summary>
	private static void Write(ChangeNickResponse obj, ProtoWriter source)
	{
		if (obj.GetType() != typeof(ChangeNickResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ChangeNickResponse), obj.GetType());
		}
		int num = obj.ResultNumber;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, source);
			ProtoWriter.WriteInt32(num, source);
		}
		int useStar = obj.UseStar;
		if (useStar != 0)
		{
			ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, source);
			ProtoWriter.WriteInt32(useStar, source);
		}

        string nick = obj.Nick;
        // Only null is skipped; an empty Nick is still written as a header with zero length.
        if (nick != null)
        {
            ProtoWriter.WriteFieldHeader(3, (ProtoBuf.WireType)2, source);
            ProtoWriter.WriteString(nick, source);
        }        
	}

	/// <summary>
	/// Decodes ChangeNickResponse; field 3 is read as a string and the two varint fields as int32.
	/// </summary>
	private static ChangeNickResponse Read(ChangeNickResponse obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1:
				{
					if (obj == null)
					{
						ChangeNickResponse obj1 = new ChangeNickResponse();
						ProtoReader.NoteObject(obj1, source);
						obj = obj1;
					}
                    int num2 = source.ReadInt32();
                    obj.ResultNumber = num2;
					break;
				}
                case 2:
				{
					if (obj == null)
					{
						ChangeNickResponse obj2 = new ChangeNickResponse();
						ProtoReader.NoteObject(obj2, source);
						obj = obj2;
					}
                    int num2 = source.ReadInt32();
                    obj.UseStar = num2;
					break;
				}
                case 3:
				{
					if (obj == null)
					{
						ChangeNickResponse obj3 = new ChangeNickResponse();
						ProtoReader.NoteObject(obj3, source);
						obj = obj3;
					}
					string str = source.ReadString();
					// The assignment is guarded so that a null result from ReadString cannot clear
					// a Nick already present on a merged object.
					if (str != null)
					{
						obj.Nick = str;
					}
					break;
				}
				default:
				{
					if (obj == null)
					{
						ChangeNickResponse obj4 = new ChangeNickResponse();
						ProtoReader.NoteObject(obj4, source);
						obj = obj4;
					}
					source.SkipField();
					break;
				}
			}
		}
		if (obj == null)
		{
			ChangeNickResponse obj5 = new ChangeNickResponse();
			ProtoReader.NoteObject(obj5, source);
			obj = obj5;
		}
		return obj;
	}



	/// <summary>
	/// Encodes ChangeServiceAgreeTermResponse as ResultNumber on field 1 and AgreeTermVersion on
	/// field 2, each omitted when zero.
	/// </summary>
	private static void Write(ChangeServiceAgreeTermResponse obj, ProtoWriter source)
	{
		if (obj.GetType() != typeof(ChangeServiceAgreeTermResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ChangeServiceAgreeTermResponse), obj.GetType());
		}
		int num = obj.ResultNumber;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, source);
			ProtoWriter.WriteInt32(num, source);
		}
		int agreeTermVersion = obj.AgreeTermVersion;
		if (agreeTermVersion != 0)
		{
			ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, source);
			ProtoWriter.WriteInt32(agreeTermVersion, source);
		}
	}

	private static ChangeServiceAgreeTermResponse Read(ChangeServiceAgreeTermResponse obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1:
				{
					if (obj == null)
					{
						ChangeServiceAgreeTermResponse obj1 = new ChangeServiceAgreeTermResponse();
						ProtoReader.NoteObject(obj1, source);
						obj = obj1;
					}
					int num1 = source.ReadInt32();
					obj.ResultNumber = num1;
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						ChangeServiceAgreeTermResponse obj2 = new ChangeServiceAgreeTermResponse();
						ProtoReader.NoteObject(obj2, source);
						obj = obj2;
					}
					int num2 = source.ReadInt32();
					obj.AgreeTermVersion = num2;
					break;
				}
				default:
				{
					if (obj == null)
					{
						ChangeServiceAgreeTermResponse obj3 = new ChangeServiceAgreeTermResponse();
						ProtoReader.NoteObject(obj3, source);
						obj = obj3;
					}
					source.SkipField();
					break;
				}
			}
		}
		if (obj == null)
		{
			ChangeServiceAgreeTermResponse obj4 = new ChangeServiceAgreeTermResponse();
			ProtoReader.NoteObject(obj4, source);
			obj = obj4;
		}
		return obj;
	}




	/// <summary>
	/// Encodes ChangeTownResponse as four varints: ResultNumber, TownForegoundId, TownBackgoundId
	/// and TownTileId on fields 1 to 4 in that order. Read below maps the same numbers back.
	/// </summary>
	private static void Write(ChangeTownResponse obj, ProtoWriter source)
	{
		if (obj.GetType() != typeof(ChangeTownResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ChangeTownResponse), obj.GetType());
		}
		int num = obj.ResultNumber;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, source);
			ProtoWriter.WriteInt32(num, source);
		}
		int townForegoundId = obj.TownForegoundId;
		if (townForegoundId != 0)
		{
			ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, source);
			ProtoWriter.WriteInt32(townForegoundId, source);
		}
		int townBackgoundId = obj.TownBackgoundId;
		if (townBackgoundId != 0)
		{
			ProtoWriter.WriteFieldHeader(3, (ProtoBuf.WireType)0, source);
			ProtoWriter.WriteInt32(townBackgoundId, source);
		}
		int townTileId = obj.TownTileId;
		if (townTileId != 0)
		{
			ProtoWriter.WriteFieldHeader(4, (ProtoBuf.WireType)0, source);
			ProtoWriter.WriteInt32(townTileId, source);
		}
	}

	/// <summary>
	/// Decodes ChangeTownResponse. A stream holding only field 4 with value 9 yields an object
	/// whose TownTileId is 9 and whose other three properties keep their prior or default values.
	/// </summary>
	private static ChangeTownResponse Read(ChangeTownResponse obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1:
				{
					if (obj == null)
					{
						ChangeTownResponse obj1 = new ChangeTownResponse();
						ProtoReader.NoteObject(obj1, source);
						obj = obj1;
					}
					int num1 = source.ReadInt32();
					obj.ResultNumber = num1;
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						ChangeTownResponse obj2 = new ChangeTownResponse();
						ProtoReader.NoteObject(obj2, source);
						obj = obj2;
					}
					int num2 = source.ReadInt32();
					obj.TownForegoundId = num2;
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						ChangeTownResponse obj3 = new ChangeTownResponse();
						ProtoReader.NoteObject(obj3, source);
						obj = obj3;
					}
					int num3 = source.ReadInt32();
					obj.TownBackgoundId = num3;
					break;
				}
				case 4:
				{
					if (obj == null)
					{
						ChangeTownResponse obj4 = new ChangeTownResponse();
						ProtoReader.NoteObject(obj4, source);
						obj = obj4;
					}
					int num4 = source.ReadInt32();
					obj.TownTileId = num4;
					break;
				}
				default:
				{
					if (obj == null)
					{
						ChangeTownResponse obj5 = new ChangeTownResponse();
						ProtoReader.NoteObject(obj5, source);
						obj = obj5;
					}
					source.SkipField();
					break;
				}
			}
		}
		if (obj == null)
		{
			ChangeTownResponse obj6 = new ChangeTownResponse();
			ProtoReader.NoteObject(obj6, source);
			obj = obj6;
		}
		return obj;
	}




	/// <summary>
	/// Encodes ChangeTownAvataResponse, whose field 2 is a nested TownAvataData message.
	/// </summary>
	private static void Write(ChangeTownAvataResponse obj, ProtoWriter source)
	{
		if (obj.GetType() != typeof(ChangeTownAvataResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ChangeTownAvataResponse), obj.GetType());
		}
		int num = obj.ResultNumber;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, source);
			ProtoWriter.WriteInt32(num, source);
		}
		TownAvataData changedTownUserAvata = obj.ChangedTownUserAvata;
		if (changedTownUserAvata != null)
		{
			// Wire type 2 marks a length-delimited payload. StartSubItem opens the nested message,
			// and EndSubItem closes it when called with the same token after the nested Write, so
			// the length prefix covers exactly the TownAvataData bytes. The inner call binds to
			// the TownAvataData overload of Write by overload resolution.
			ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)2, source);
			SubItemToken num1 = ProtoWriter.StartSubItem(changedTownUserAvata, source);
			Write(changedTownUserAvata, source);
			ProtoWriter.EndSubItem(num1, source);
		}
	}

	/// <summary>
	/// Decodes ChangeTownAvataResponse, recursing into the TownAvataData reader for field 2.
	/// </summary>
	private static ChangeTownAvataResponse Read(ChangeTownAvataResponse obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num) {
                case 1:
				{
					if (obj == null)
					{
						ChangeTownAvataResponse obj1 = new ChangeTownAvataResponse();
						ProtoReader.NoteObject(obj1, source);
						obj = obj1;
					}
                    int num2 = source.ReadInt32();
                    obj.ResultNumber = num2;
					break;
				}
                case 2:
				{
					if (obj == null)
					{
						ChangeTownAvataResponse obj2 = new ChangeTownAvataResponse();
						ProtoReader.NoteObject(obj2, source);
						obj = obj2;
					}
					// The existing ChangedTownUserAvata is handed to the nested Read, so a
					// repeated field 2 merges into it instead of replacing it. StartSubItem bounds
					// the reader to the nested length, so the inner loop stops at the end of that
					// payload.
					TownAvataData townAvataDatum = obj.ChangedTownUserAvata;
					SubItemToken subItemToken = ProtoReader.StartSubItem(source);
					TownAvataData townAvataDatum1 = Read(townAvataDatum, source);
					ProtoReader.EndSubItem(subItemToken, source);
					TownAvataData townAvataDatum2 = townAvataDatum1;
					// The nested result is stored only when non-null; otherwise any prior value
					// stays in place.
					if (townAvataDatum2 != null)
					{
						obj.ChangedTownUserAvata = townAvataDatum2;
					}
					break;
				}
				default:
				{
					if (obj == null)
					{
						ChangeTownAvataResponse obj3 = new ChangeTownAvataResponse();
						ProtoReader.NoteObject(obj3, source);
						obj = obj3;
					}
					source.SkipField();
					break;
				}
            }
		}
		if (obj == null)
		{
			ChangeTownAvataResponse obj4 = new ChangeTownAvataResponse();
			ProtoReader.NoteObject(obj4, source);
			obj = obj4;
		}
		return obj;
	}



	/// <summary>
	/// Encodes CheckUsedPaymentResponse as ResultNumber on field 1 and UsedPaymentState on field 2,
	/// each omitted when zero.
	/// </summary>
	private static void Write(CheckUsedPaymentResponse obj, ProtoWriter source)
	{
		if (obj.GetType() != typeof(CheckUsedPaymentResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(CheckUsedPaymentResponse), obj.GetType());
		}
		int num = obj.ResultNumber;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, source);
			ProtoWriter.WriteInt32(num, source);
		}
		int usedPaymentState = obj.UsedPaymentState;
		if (usedPaymentState != 0)
		{
			ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, source);
			ProtoWriter.WriteInt32(usedPaymentState, source);
		}
	}

	private static CheckUsedPaymentResponse Read(CheckUsedPaymentResponse obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num) {
                case 1:
				{
					if (obj == null)
					{
						CheckUsedPaymentResponse obj1 = new CheckUsedPaymentResponse();
						ProtoReader.NoteObject(obj1, source);
						obj = obj1;
					}
                    int num2 = source.ReadInt32();
                    obj.ResultNumber = num2;
					break;
				}
                case 2:
				{
					if (obj == null)
					{
						CheckUsedPaymentResponse obj5 = new CheckUsedPaymentResponse();
						ProtoReader.NoteObject(obj5, source);
						obj = obj5;
					}
                    int num4 = source.ReadInt32();
                    obj.UsedPaymentState = num4;
					break;
				}
				default:
				{
					if (obj == null)
					{
						CheckUsedPaymentResponse obj6 = new CheckUsedPaymentResponse();
						ProtoReader.NoteObject(obj6, source);
						obj = obj6;
					}
					source.SkipField();
					break;
				}
            }
		}
		if (obj == null)
		{
			CheckUsedPaymentResponse obj7 = new CheckUsedPaymentResponse();
			ProtoReader.NoteObject(obj7, source);
			obj = obj7;
		}
		return obj;
	}




	/// <summary>
	/// Encodes CompleteCollectQuestResponse as five varint fields. The reward type is compared
	/// against ItemTypes.NONE rather than zero, so NONE is the value left off the wire.
	/// </summary>
	private static void Write(CompleteCollectQuestResponse obj, ProtoWriter source)
	{
		if (obj.GetType() != typeof(CompleteCollectQuestResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(CompleteCollectQuestResponse), obj.GetType());
		}
		int num = obj.ResultNumber;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, source);
			ProtoWriter.WriteInt32(num, source);
		}
		int collectQuestID = obj.CollectQuestID;
		if (collectQuestID != 0)
		{
			ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, source);
			ProtoWriter.WriteInt32(collectQuestID, source);
		}
		GlobalConsts.ItemTypes rewardItemType = obj.RewardItemType;
		if (rewardItemType != GlobalConsts.ItemTypes.NONE)
		{
			ProtoWriter.WriteFieldHeader(3, (ProtoBuf.WireType)0, source);
			ProtoWriter.WriteInt32((int)rewardItemType, source);
		}
		int rewardItemID = obj.RewardItemID;
		if (rewardItemID != 0)
		{
			ProtoWriter.WriteFieldHeader(4, (ProtoBuf.WireType)0, source);
			ProtoWriter.WriteInt32(rewardItemID, source);
		}
		int rewardItemCount = obj.RewardItemCount;
		if (rewardItemCount != 0)
		{
			ProtoWriter.WriteFieldHeader(5, (ProtoBuf.WireType)0, source);
			ProtoWriter.WriteInt32(rewardItemCount, source);
		}
	}

	/// <summary>
	/// Decodes CompleteCollectQuestResponse from fields 1 to 5; field 3 is the only one that is
	/// range-checked.
	/// </summary>
	private static CompleteCollectQuestResponse Read(CompleteCollectQuestResponse obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1:
				{
					if (obj == null)
					{
						CompleteCollectQuestResponse obj1 = new CompleteCollectQuestResponse();
						ProtoReader.NoteObject(obj1, source);
						obj = obj1;
					}
					int num1 = source.ReadInt32();
					obj.ResultNumber = num1;
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						CompleteCollectQuestResponse obj2 = new CompleteCollectQuestResponse();
						ProtoReader.NoteObject(obj2, source);
						obj = obj2;
					}
					int num2 = source.ReadInt32();
					obj.CollectQuestID = num2;
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						CompleteCollectQuestResponse obj3 = new CompleteCollectQuestResponse();
						ProtoReader.NoteObject(obj3, source);
						obj = obj3;
					}
					// The varint is read as int32 and narrowed to short under checked arithmetic,
					// so a value outside -32768 to 32767, such as 40000, throws OverflowException
					// instead of wrapping. Values in range are then cast to the enum unchecked.
					GlobalConsts.ItemTypes itemType = (GlobalConsts.ItemTypes)checked((short)source.ReadInt32());
					obj.RewardItemType = itemType;
					break;
				}
				case 4:
				{
					if (obj == null)
					{
						CompleteCollectQuestResponse obj4 = new CompleteCollectQuestResponse();
						ProtoReader.NoteObject(obj4, source);
						obj = obj4;
					}
					int num3 = source.ReadInt32();
					obj.RewardItemID = num3;
					break;
				}
				case 5:
				{
					if (obj == null)
					{
						CompleteCollectQuestResponse obj5 = new CompleteCollectQuestResponse();
						ProtoReader.NoteObject(obj5, source);
						obj = obj5;
					}
					int num4 = source.ReadInt32();
					obj.RewardItemCount = num4;
					break;
				}
				default:
				{
					if (obj == null)
					{
						CompleteCollectQuestResponse obj6 = new CompleteCollectQuestResponse();
						ProtoReader.NoteObject(obj6, source);
						obj = obj6;
					}
					source.SkipField();
					break;
				}
			}
		}
		// As in the other readers, a message with no fields still yields a new
		// CompleteCollectQuestResponse rather than null.
		if (obj == null)
		{
			CompleteCollectQuestResponse obj7 = new CompleteCollectQuestResponse();
			ProtoReader.NoteObject(obj7, source);
			obj = obj7;
		}
		return obj;
	}


}
