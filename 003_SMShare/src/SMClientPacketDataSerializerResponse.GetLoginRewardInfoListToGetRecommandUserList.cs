public sealed partial class SMClientPacketDataSerializerResponse : ProtoBuf.Meta.TypeModel
{
	/// <summary>Auto-generated from SM_Share.ClientServerPacket.ToClient.GetLoginRewardInfoListResponse</summary>
	private static SM_Share.ClientServerPacket.ToClient.GetLoginRewardInfoListResponse Read(SM_Share.ClientServerPacket.ToClient.GetLoginRewardInfoListResponse obj, ProtoBuf.ProtoReader reader)
	{
		// ReadFieldHeader returns the next field number and consumes its header, or zero once the
		// current message has no more fields, which ends the loop.
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			// Unrecognised field numbers are skipped with SkipField, so messages carrying extra
			// fields still parse; the instance is still created here, so even a message of only
			// unknown fields yields a non-null result.
			default:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetLoginRewardInfoListResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				reader.SkipField();
				break;
			case 1:
				// Each case creates the target lazily on the first field seen and registers it
				// with the reader through NoteObject; if field 1 occurs twice, the later value
				// overwrites the earlier one.
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetLoginRewardInfoListResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				obj.ResultNumber = reader.ReadInt32();
				break;
			case 2:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetLoginRewardInfoListResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				// An existing list on obj is reused and appended to, and a new list is only
				// created when the property is null; oldLoginRewardList keeps the original
				// reference so the code can tell which happened.
				System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.LoginRewardInfo> LoginRewardList = obj.LoginRewardList;
				var oldLoginRewardList = LoginRewardList;
				LoginRewardList = LoginRewardList ?? new System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.LoginRewardInfo>();
				// A do-while is used because the outer loop has already consumed the first
				// element's header; TryReadFieldHeader consumes the next header only when it
				// carries the same field number, so consecutive field-2 entries are read in one
				// pass and any other header is left for the outer loop.
				do
				{
					var tok = ProtoBuf.ProtoReader.StartSubItem(reader);
					// The cast picks the Read overload for LoginRewardInfo, and passing null
					// rather than an existing instance gives each element its own new object;
					// StartSubItem and EndSubItem bound the read to that element's
					// length-delimited bytes.
					LoginRewardList.Add(Read((SM_Share.ClientServerPacket.ShareFormat.LoginRewardInfo)null, reader));
					ProtoBuf.ProtoReader.EndSubItem(tok, reader);
				}
				while (reader.TryReadFieldHeader(num));
				// The property is assigned only when a new list was created: if obj already held a
				// list it was filled in place, so writing it back is unnecessary. Entries for
				// field 2 split by other fields arrive in separate visits and all append to the
				// same list.
				oldLoginRewardList = ((object)oldLoginRewardList == (object)LoginRewardList) ? null : LoginRewardList;
				if (oldLoginRewardList != null) obj.LoginRewardList = oldLoginRewardList;
				break;
			}
		}
		// For an empty input the loop never runs, so this line is what still returns a
		// default-constructed response instead of null.
		obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetLoginRewardInfoListResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
		return obj;
	}

	/// <summary>Auto-generated from SM_Share.ClientServerPacket.ToClient.GetLoginRewardStatusResponse</summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.GetLoginRewardStatusResponse obj, ProtoBuf.ProtoWriter writer)
	{
		// Requires a non-null obj, since GetType is called on it first; a derived runtime type is
		// rejected by ThrowUnexpectedSubtype rather than written as the base type, so only exact
		// GetLoginRewardStatusResponse instances reach the field writes below.
		if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.GetLoginRewardStatusResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.GetLoginRewardStatusResponse), obj.GetType());
		{
			int num = obj.ResultNumber;
			// A zero ResultNumber is not written at all, so on the wire "absent" and "zero" look
			// the same; the matching Read leaves the property as the constructor set it when field
			// 1 never appears.
			if (num != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			}
		}
		{
			short num = obj.NextLoginRewardDay;
			// The short field is compared against a short zero and omitted when zero, the same
			// default-skipping rule as the int fields; it is still sent as a varint with
			// WriteInt16.
			if (num != (short)0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt16(num, writer);
			}
		}
		{
			System.TimeSpan num = obj.LeftNextLoginRewardTime;
			// TimeSpan values go out with wire type String because BclHelpers encodes them as a
			// length-delimited nested value; TimeSpan.Zero is skipped, so a zero remaining time is
			// never transmitted.
			if (num != System.TimeSpan.Zero)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.BclHelpers.WriteTimeSpan(num, writer);
			}
		}
		{
			// Fields 4 and 5 repeat the day-and-time pair of fields 2 and 3 for the limited
			// reward, with the same zero-skipping rules.
			short num = obj.NextLoginLimitRewardDay;
			if (num != (short)0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt16(num, writer);
			}
		}
		{
			System.TimeSpan num = obj.LeftNextLoginLimitRewardTime;
			if (num != System.TimeSpan.Zero)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
				ProtoBuf.BclHelpers.WriteTimeSpan(num, writer);
			}
		}
	}

	/// <summary>Auto-generated from SM_Share.ClientServerPacket.ToClient.GetLoginRewardStatusResponse</summary>
	private static SM_Share.ClientServerPacket.ToClient.GetLoginRewardStatusResponse Read(SM_Share.ClientServerPacket.ToClient.GetLoginRewardStatusResponse obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		// Same field loop as the LoginRewardInfoList reader: lazy creation per case, unknown
		// fields skipped, last occurrence of a scalar field wins.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetLoginRewardStatusResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				reader.SkipField();
				break;
			case 1:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetLoginRewardStatusResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				obj.ResultNumber = reader.ReadInt32();
				break;
			case 2:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetLoginRewardStatusResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				// Fields 2 and 4 are short properties read back with ReadInt16, matching the
				// WriteInt16 calls in the writer.
				obj.NextLoginRewardDay = reader.ReadInt16();
				break;
			case 3:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetLoginRewardStatusResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				// ReadTimeSpan consumes the nested length-delimited value produced by
				// WriteTimeSpan; if field 3 is absent the property keeps its constructor value.
				obj.LeftNextLoginRewardTime = ProtoBuf.BclHelpers.ReadTimeSpan(reader);
				break;
			case 4:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetLoginRewardStatusResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				obj.NextLoginLimitRewardDay = reader.ReadInt16();
				break;
			case 5:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetLoginRewardStatusResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				obj.LeftNextLoginLimitRewardTime = ProtoBuf.BclHelpers.ReadTimeSpan(reader);
				break;
			}
		}
		obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetLoginRewardStatusResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
		return obj;
	}

	/// <summary>Auto-generated from SM_Share.ClientServerPacket.ToClient.GetMailStatusResponse</summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.GetMailStatusResponse obj, ProtoBuf.ProtoWriter writer)
	{
		// Same exact-type guard as the other writers; all four fields here are ints written as
		// varints and omitted when zero.
		if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.GetMailStatusResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.GetMailStatusResponse), obj.GetType());
		{
			int num = obj.ResultNumber;
			if (num != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			}
		}
		{
			int num = obj.TotalCount;
			if (num != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			}
		}
		{
			int num = obj.ItemNotRecvCount;
			if (num != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			}
		}
		{
			int num = obj.MailPagePerCount;
			if (num != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			}
		}
	}

	/// <summary>Auto-generated from SM_Share.ClientServerPacket.ToClient.GetMailStatusResponse</summary>
	private static SM_Share.ClientServerPacket.ToClient.GetMailStatusResponse Read(SM_Share.ClientServerPacket.ToClient.GetMailStatusResponse obj, ProtoBuf.ProtoReader reader)
	{
		// Reads back the four int fields written above; a response whose counts were all zero
		// arrives with no fields and comes out of the final line as a fresh instance.
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMailStatusResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				reader.SkipField();
				break;
			case 1:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMailStatusResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				obj.ResultNumber = reader.ReadInt32();
				break;
			case 2:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMailStatusResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				obj.TotalCount = reader.ReadInt32();
				break;
			case 3:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMailStatusResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				obj.ItemNotRecvCount = reader.ReadInt32();
				break;
			case 4:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMailStatusResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				obj.MailPagePerCount = reader.ReadInt32();
				break;
			}
		}
		obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMailStatusResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
		return obj;
	}

	/// <summary>Auto-generated from SM_Share.ClientServerPacket.ToClient.GetMailListWithPageResponse</summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.GetMailListWithPageResponse obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.GetMailListWithPageResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.GetMailListWithPageResponse), obj.GetType());
		{
			int num = obj.ResultNumber;
			if (num != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			}
		}
		{
			// A null MailList writes nothing, and an empty list also writes nothing, so a reader
			// cannot tell the two apart; on the reading side MailList is then left as the
			// constructor set it.
			System.Collections.Generic.List<SM_Share.ClientServerPacket.ToClient.GetMailListWithPageResponse.MailInfo> objs = obj.MailList;
			if (objs != null)
			{
				var __enumerator = objs.GetEnumerator();

				while (__enumerator.MoveNext())
				{
					var lp = __enumerator.Current;
					{
						// Every element gets its own field-2 header with wire type String, so the
						// list goes out as repeated nested messages, one per entry, in list order.
						ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
						// StartSubItem and EndSubItem wrap the element's Write call so the writer
						// can emit the length prefix for that nested message; the cast picks the
						// MailInfo overload of Write.
						var tok = ProtoBuf.ProtoWriter.StartSubItem((object)lp, writer);
						Write(lp, writer);
						ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
					}
				}
			}
		}
	}

	/// <summary>Auto-generated from SM_Share.ClientServerPacket.ToClient.GetMailListWithPageResponse</summary>
	private static SM_Share.ClientServerPacket.ToClient.GetMailListWithPageResponse Read(SM_Share.ClientServerPacket.ToClient.GetMailListWithPageResponse obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMailListWithPageResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				reader.SkipField();
				break;
			case 1:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMailListWithPageResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				obj.ResultNumber = reader.ReadInt32();
				break;
			case 2:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMailListWithPageResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				// Same list handling as LoginRewardList: reuse an existing list or create one,
				// read consecutive field-2 entries in one do-while, and assign back only when a
				// new list was made.
				System.Collections.Generic.List<SM_Share.ClientServerPacket.ToClient.GetMailListWithPageResponse.MailInfo> MailList = obj.MailList;
				var oldMailList = MailList;
				MailList = MailList ?? new System.Collections.Generic.List<SM_Share.ClientServerPacket.ToClient.GetMailListWithPageResponse.MailInfo>();
				do
				{
					var tok = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Each MailInfo is read with a null target inside its own sub-item bounds, so
					// one element's fields cannot run into the next.
					MailList.Add(Read((SM_Share.ClientServerPacket.ToClient.GetMailListWithPageResponse.MailInfo)null, reader));
					ProtoBuf.ProtoReader.EndSubItem(tok, reader);
				}
				while (reader.TryReadFieldHeader(num));
				oldMailList = ((object)oldMailList == (object)MailList) ? null : MailList;
				if (oldMailList != null) obj.MailList = oldMailList;
				break;
			}
		}
		obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMailListWithPageResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
		return obj;
	}

	/// <summary>Auto-generated from SM_Share.ClientServerPacket.ToClient.GetMeteorListResponse</summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.GetMeteorListResponse obj, ProtoBuf.ProtoWriter writer)
	{
		// Writes fields 1 to 3 with the usual zero-skipping, then SeedList as repeated ints.
		if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.GetMeteorListResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.GetMeteorListResponse), obj.GetType());
		{
			int num = obj.ResultNumber;
			if (num != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			}
		}
		{
			int num = obj.MeteorId;
			if (num != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			}
		}
		{
			System.TimeSpan num = obj.ResetLeftTime;
			if (num != System.TimeSpan.Zero)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.BclHelpers.WriteTimeSpan(num, writer);
			}
		}
		{
			// SeedList is written unpacked: each int has its own field-4 varint header, and unlike
			// the scalar fields a zero seed is still written, because elements are not filtered.
			System.Collections.Generic.List<int> objs = obj.SeedList;
			if (objs != null)
			{
				var __enumerator = objs.GetEnumerator();

				while (__enumerator.MoveNext())
				{
					var lp = __enumerator.Current;
					{
						// For SeedList [3, 0] the output is two field-4 headers followed by the
						// varints 3 and 0.
						ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
						ProtoBuf.ProtoWriter.WriteInt32(lp, writer);
					}
				}
			}
		}
	}

	/// <summary>Auto-generated from SM_Share.ClientServerPacket.ToClient.GetMeteorListResponse</summary>
	private static SM_Share.ClientServerPacket.ToClient.GetMeteorListResponse Read(SM_Share.ClientServerPacket.ToClient.GetMeteorListResponse obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMeteorListResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				reader.SkipField();
				break;
			case 1:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMeteorListResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				obj.ResultNumber = reader.ReadInt32();
				break;
			case 2:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMeteorListResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				obj.MeteorId = reader.ReadInt32();
				break;
			case 3:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMeteorListResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				obj.ResetLeftTime = ProtoBuf.BclHelpers.ReadTimeSpan(reader);
				break;
			case 4:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMeteorListResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				System.Collections.Generic.List<int> SeedList = obj.SeedList;
				var oldSeedList = SeedList;
				SeedList = SeedList ?? new System.Collections.Generic.List<int>();
				// The reader accepts both encodings of field 4: wire type String means a packed
				// block of varints inside one length-delimited item, read until HasSubValue
				// reports no more data.
				if (reader.WireType == ProtoBuf.WireType.String)
				{
					var tok = ProtoBuf.ProtoReader.StartSubItem(reader);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) SeedList.Add(reader.ReadInt32());
					ProtoBuf.ProtoReader.EndSubItem(tok, reader);
				}
				else
				{
					// Otherwise the values are unpacked as the writer above emits them; for [3, 0]
					// the first varint 3 is read, TryReadFieldHeader(4) consumes the second
					// header, 0 is read, and the loop stops at the next header with a different
					// number.
					do
					{
						SeedList.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(num));
				}
				// As with the message lists, a pre-existing SeedList is filled in place, and only
				// a newly created list is assigned to the property.
				oldSeedList = ((object)oldSeedList == (object)SeedList) ? null : SeedList;
				if (oldSeedList != null) obj.SeedList = oldSeedList;
				break;
			}
		}
		obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMeteorListResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
		return obj;
	}

	/// <summary>Auto-generated from SM_Share.ClientServerPacket.ToClient.GetMiscStateResponse</summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.GetMiscStateResponse obj, ProtoBuf.ProtoWriter writer)
	{
		// Nine fields mixing ints, booleans and TimeSpans, each omitted when it holds its default
		// value.
		if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.GetMiscStateResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.GetMiscStateResponse), obj.GetType());
		{
			int num = obj.ResultNumber;
			if (num != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			}
		}
		{
			bool val = obj.IsReviewAgree;
			// Booleans are written only when true, so false is carried by absence; the reader then
			// leaves IsReviewAgree, IsReviewDoNotAsk and IsIgnorePush as the constructor set them.
			if (val)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
			}
		}
		{
			bool val = obj.IsReviewDoNotAsk;
			if (val)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
			}
		}
		{
			// Fields 4, 5 and 9 are TimeSpans handled like the others: skipped at TimeSpan.Zero,
			// otherwise sent as nested length-delimited values.
			System.TimeSpan num = obj.LastReviewTimeLaterTime;
			if (num != System.TimeSpan.Zero)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
				ProtoBuf.BclHelpers.WriteTimeSpan(num, writer);
			}
		}
		{
			System.TimeSpan num = obj.LastAdidUpdateTimeLaterTime;
			if (num != System.TimeSpan.Zero)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
				ProtoBuf.BclHelpers.WriteTimeSpan(num, writer);
			}
		}
		{
			// Fields 6 and 7 are plain ints, skipped at zero; a zero LanguageCode is therefore
			// never sent.
			int num = obj.LastAgreeTermVersion;
			if (num != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			}
		}
		{
			int num = obj.LanguageCode;
			if (num != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			}
		}
		{
			bool val = obj.IsIgnorePush;
			if (val)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
			}
		}
		{
			System.TimeSpan num = obj.LastPushInfoUpdateTimeLaterTime;
			if (num != System.TimeSpan.Zero)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
				ProtoBuf.BclHelpers.WriteTimeSpan(num, writer);
			}
		}
	}

	/// <summary>Auto-generated from SM_Share.ClientServerPacket.ToClient.GetMiscStateResponse</summary>
	private static SM_Share.ClientServerPacket.ToClient.GetMiscStateResponse Read(SM_Share.ClientServerPacket.ToClient.GetMiscStateResponse obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		// Same loop pattern as the other readers; the case numbers match the field numbers in the
		// writer, and that pairing must be kept if fields are added or renumbered.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMiscStateResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				reader.SkipField();
				break;
			case 1:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMiscStateResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				obj.ResultNumber = reader.ReadInt32();
				break;
			case 2:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMiscStateResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				// ReadBoolean decodes the varint written by WriteBoolean; since only true is ever
				// written, a present field 2, 3 or 8 normally sets the flag to true.
				obj.IsReviewAgree = reader.ReadBoolean();
				break;
			case 3:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMiscStateResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				obj.IsReviewDoNotAsk = reader.ReadBoolean();
				break;
			case 4:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMiscStateResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				// TimeSpan fields are read back through BclHelpers, mirroring the writer's use of
				// WriteTimeSpan for fields 4, 5 and 9.
				obj.LastReviewTimeLaterTime = ProtoBuf.BclHelpers.ReadTimeSpan(reader);
				break;
			case 5:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMiscStateResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				obj.LastAdidUpdateTimeLaterTime = ProtoBuf.BclHelpers.ReadTimeSpan(reader);
				break;
			case 6:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMiscStateResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				obj.LastAgreeTermVersion = reader.ReadInt32();
				break;
			case 7:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMiscStateResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				obj.LanguageCode = reader.ReadInt32();
				break;
			case 8:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMiscStateResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				obj.IsIgnorePush = reader.ReadBoolean();
				break;
			case 9:
				obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMiscStateResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
				obj.LastPushInfoUpdateTimeLaterTime = ProtoBuf.BclHelpers.ReadTimeSpan(reader);
				break;
			}
		}
		obj = obj ?? new SM_Share.ClientServerPacket.ToClient.GetMiscStateResponse(); ProtoBuf.ProtoReader.NoteObject(obj, reader);
		return obj;
	}

	/// <summary>Auto-generated from SM_Share.ClientServerPacket.ToClient.GetRecommandUserListResponse</summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.GetRecommandUserListResponse obj, ProtoBuf.ProtoWriter writer)
	{
		// Same exact-type guard; ResultNumber goes out first as field 1 unless zero, then
		// UserList.
		if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.GetRecommandUserListResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.GetRecommandUserListResponse), obj.GetType());
		{
			int num = obj.ResultNumber;
			if (num != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			}
		}
		{
			// A null UserList writes nothing; otherwise each OpenUserPublicData entry becomes its
			// own field-2 nested message, with no count written ahead of them.
			System.Collections.Generic.List<SM_Share.ClientServerPacket.ShareFormat.OpenUserPublicData> objs = obj.UserList;
			if (objs != null)
			{
				var __enumerator = objs.GetEnumerator();

				while (__enumerator.MoveNext())
				{
					var lp = __enumerator.Current;
					{
						ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
						// The field-2 header with wire type String precedes each element, and
						// StartSubItem/EndSubItem let the writer length-prefix the element's bytes
						// written by its own Write overload.
						var tok = ProtoBuf.ProtoWriter.StartSubItem((object)lp, writer);
						Write(lp, writer);
						ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
					}
				}
			}
		}
	}
}
