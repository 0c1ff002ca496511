	public sealed partial class SMClientPacketDataSerializerRequest : global::ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Builds or fills a LoginRequest from the reader. Fields 1, 2 and 3 map to UserKey,
		/// UserUUID and ServerKey. When a non-null instance is passed in, fields present in the
		/// stream overwrite its properties and absent fields keep their current values.
		/// </summary>
		private static global::SM_Share.ClientServerPacket.ToServer.LoginRequest Read(global::SM_Share.ClientServerPacket.ToServer.LoginRequest instance, global::ProtoBuf.ProtoReader source)
		{
		int num;
		// ReadFieldHeader yields the next field number and returns zero or less once the current
		// message or sub-item ends, which stops the loop. A field number that appears twice is
		// simply assigned again, so the last occurrence wins.
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
				{
					// The instance is created lazily, on the first field read, so a
					// caller-supplied object is reused instead of replaced. Every case repeats
					// this guard because any field may arrive first.
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.LoginRequest();
						// NoteObject registers the new object with the reader right after
						// construction and before any field is set. Every creation branch in this
						// class keeps that order.
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					// Field 1 is read as a signed 64-bit varint. For example, the bytes 08 AC 02
					// carry header 8 (field 1, wire type 0) and the value 300.
					instance.UserKey = source.ReadInt64();
					break;
				}
				case 2:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.LoginRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					string str = source.ReadString();
					// A null string leaves the previous UserUUID in place rather than clearing it.
					if (str != null) instance.UserUUID = str;
					break;
				}
				case 3:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.LoginRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					instance.ServerKey = source.ReadInt32();
					break;
				}
				// Unknown field numbers are skipped according to their wire type, so a message
				// carrying extra fields can still be read here.
				default:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.LoginRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					source.SkipField();
					break;
				}
			}
		// This is reached when the stream held no fields at all and no instance was passed in. The
		// caller still receives a new default-valued object, never null.
		if ((object) instance == null)
		{
			instance = new global::SM_Share.ClientServerPacket.ToServer.LoginRequest();
			global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes a RegistAccountWithLinkBenderRequest as up to seven tagged fields in ascending order,
	/// 1 through 7. These are the same numbers its Read counterpart below switches on.
	/// </summary>
	private static void Write(global::SM_Share.ClientServerPacket.ToServer.RegistAccountWithLinkBenderRequest instance, global::ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted: a derived instance is rejected by
		// ThrowUnexpectedSubtype before anything is written. A null instance also fails here,
		// because GetType is called on it.
		if (instance.GetType() != typeof (global::SM_Share.ClientServerPacket.ToServer.RegistAccountWithLinkBenderRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::SM_Share.ClientServerPacket.ToServer.RegistAccountWithLinkBenderRequest), instance.GetType());
		long num = instance.UserKey;
		// Zero counts as the default and is omitted. On read, an absent field leaves the property
		// at its prior value, which for a freshly constructed object is whatever the constructor
		// gives it.
		if (num != 0L)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(num, dest);
		}
		string uuIdString = instance.UserUUID;
		// Null strings are omitted, while an empty string is still written as a zero-length field.
		// The header for field 2, length-delimited, is (2 << 3) | 2 = 18.
		if (uuIdString != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(uuIdString, dest);
		}
		// ServerKey is written as a plain int32 varint. Values from 0 to 127 take one byte, while
		// a negative key is sign-extended and takes ten.
		int serverKey = instance.ServerKey;
		if (serverKey != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(serverKey, dest);
		}
		global::GlobalConsts.AcccountLinkBenderType benderType = instance.BenderType;
		// The enum is omitted when it equals NONE. Otherwise it is sent as its underlying int32
		// value, under header (4 << 3) | 0 = 32.
		if (benderType != global::GlobalConsts.AcccountLinkBenderType.NONE)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int) benderType, dest);
		}
		string benderId = instance.BenderId;
		if (benderId != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(benderId, dest);
		}
		string benderToken = instance.BenderToken;
		if (benderToken != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(benderToken, dest);
		}
		global::SM_Share.ClientServerPacket.ShareFormat.AccountLinkBenderAppleInfo benderAppleInfo = instance.BenderAppleInfo;
		// The nested AccountLinkBenderAppleInfo is written as a length-delimited sub-message under
		// field 7, with header (7 << 3) | 2 = 58.
		if (benderAppleInfo != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
			// StartSubItem and EndSubItem must bracket the nested Write so the writer can record
			// the sub-message length. The token returned here has to be passed back to EndSubItem.
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) benderAppleInfo, dest);
			// This call resolves to this class's Write overload for AccountLinkBenderAppleInfo,
			// chosen by the static type of benderAppleInfo.
			SMClientPacketDataSerializerRequest.Write(benderAppleInfo, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
	}
	/// <summary>
	/// Reads the same seven field numbers that the matching Write emits. When an instance is
	/// supplied, it merges into that instance.
	/// </summary>
	private static global::SM_Share.ClientServerPacket.ToServer.RegistAccountWithLinkBenderRequest Read(global::SM_Share.ClientServerPacket.ToServer.RegistAccountWithLinkBenderRequest instance, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.RegistAccountWithLinkBenderRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					instance.UserKey = source.ReadInt64();
					break;
				}
				case 2:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.RegistAccountWithLinkBenderRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					string str = source.ReadString();
					if (str != null) instance.UserUUID = str;
					break;
				}
				case 3:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.RegistAccountWithLinkBenderRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					instance.ServerKey = source.ReadInt32();
					break;
				}
				case 4:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.RegistAccountWithLinkBenderRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					// The int32 is cast straight to the enum, so numbers outside its named members
					// are kept exactly as received.
					instance.BenderType = (global::GlobalConsts.AcccountLinkBenderType) source.ReadInt32();
					break;
				}
				case 5:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.RegistAccountWithLinkBenderRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					string str = source.ReadString();
					// BenderId, and BenderToken below, follow the same rule as UserUUID: a null
					// read keeps the existing value.
					if (str != null) instance.BenderId = str;
					break;
				}
				case 6:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.RegistAccountWithLinkBenderRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					string str = source.ReadString();
					if (str != null) instance.BenderToken = str;
					break;
				}
				case 7:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.RegistAccountWithLinkBenderRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					// The current BenderAppleInfo is handed to the nested Read. As a result, a
					// pre-filled object or a repeated field 7 is merged into rather than replaced.
					global::SM_Share.ClientServerPacket.ShareFormat.AccountLinkBenderAppleInfo benderAppleInfo = instance.BenderAppleInfo;
					// StartSubItem limits the reader to the nested message's length, so the nested
					// Read's loop ends at that boundary. EndSubItem then returns the reader to the
					// outer message.
					global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::SM_Share.ClientServerPacket.ShareFormat.AccountLinkBenderAppleInfo key = SMClientPacketDataSerializerRequest.Read(benderAppleInfo, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token4, source);
					global::SM_Share.ClientServerPacket.ShareFormat.AccountLinkBenderAppleInfo val6 = key;
					// Only a non-null result replaces the property, so an existing BenderAppleInfo
					// is never cleared by this step.
					if (val6 != null) instance.BenderAppleInfo = val6;
					break;
				}
				default:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.RegistAccountWithLinkBenderRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					source.SkipField();
					break;
				}
			}
		if ((object) instance == null)
		{
			instance = new global::SM_Share.ClientServerPacket.ToServer.RegistAccountWithLinkBenderRequest();
			global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes fields 1 to 4, using the same numbers and types as the first four fields of
	/// RegistAccountWithLinkBenderRequest. The Read below must stay aligned with these numbers.
	/// </summary>
	private static void Write(global::SM_Share.ClientServerPacket.ToServer.UnregistAccountWithLinkBenderRequest instance, global::ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof (global::SM_Share.ClientServerPacket.ToServer.UnregistAccountWithLinkBenderRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::SM_Share.ClientServerPacket.ToServer.UnregistAccountWithLinkBenderRequest), instance.GetType());
		long num = instance.UserKey;
		if (num != 0L)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(num, dest);
		}
		string uuIdString = instance.UserUUID;
		if (uuIdString != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(uuIdString, dest);
		}
		int serverKey = instance.ServerKey;
		if (serverKey != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(serverKey, dest);
		}
		global::GlobalConsts.AcccountLinkBenderType benderType = instance.BenderType;
		if (benderType != global::GlobalConsts.AcccountLinkBenderType.NONE)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int) benderType, dest);
		}
	}
	/// <summary>
	/// Reads fields 1 to 4 of UnregistAccountWithLinkBenderRequest. Any higher field number, such
	/// as fields 5 to 7 of a registration message, falls to the default case and is skipped.
	/// </summary>
	private static global::SM_Share.ClientServerPacket.ToServer.UnregistAccountWithLinkBenderRequest Read(global::SM_Share.ClientServerPacket.ToServer.UnregistAccountWithLinkBenderRequest instance, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.UnregistAccountWithLinkBenderRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					instance.UserKey = source.ReadInt64();
					break;
				}
				case 2:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.UnregistAccountWithLinkBenderRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					string str = source.ReadString();
					if (str != null) instance.UserUUID = str;
					break;
				}
				case 3:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.UnregistAccountWithLinkBenderRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					instance.ServerKey = source.ReadInt32();
					break;
				}
				case 4:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.UnregistAccountWithLinkBenderRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					// This is the same unchecked cast as in RegistAccountWithLinkBenderRequest.
					// Both messages must agree that field 4 holds the bender type.
					instance.BenderType = (global::GlobalConsts.AcccountLinkBenderType) source.ReadInt32();
					break;
				}
				default:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.UnregistAccountWithLinkBenderRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					source.SkipField();
					break;
				}
			}
		if ((object) instance == null)
		{
			instance = new global::SM_Share.ClientServerPacket.ToServer.UnregistAccountWithLinkBenderRequest();
			global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes the shared header fields 1 to 3, followed by CouponSerial as field 4, a
	/// length-delimited string with header (4 &lt;&lt; 3) | 2 = 34.
	/// </summary>
	private static void Write(global::SM_Share.ClientServerPacket.ToServer.AcquireCouponRewardRequest instance, global::ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof (global::SM_Share.ClientServerPacket.ToServer.AcquireCouponRewardRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::SM_Share.ClientServerPacket.ToServer.AcquireCouponRewardRequest), instance.GetType());
		long num = instance.UserKey;
		if (num != 0L)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(num, dest);
		}
		string uuIdString = instance.UserUUID;
		if (uuIdString != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(uuIdString, dest);
		}
		int serverKey = instance.ServerKey;
		if (serverKey != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(serverKey, dest);
		}
		string couponSerial = instance.CouponSerial;
		if (couponSerial != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(couponSerial, dest);
		}
	}
	/// <summary>
	/// Reads the AcquireCouponRewardRequest fields by number. CouponSerial is only assigned when
	/// ReadString returns non-null.
	/// </summary>
	private static global::SM_Share.ClientServerPacket.ToServer.AcquireCouponRewardRequest Read(global::SM_Share.ClientServerPacket.ToServer.AcquireCouponRewardRequest instance, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.AcquireCouponRewardRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					instance.UserKey = source.ReadInt64();
					break;
				}
				case 2:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.AcquireCouponRewardRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					string str = source.ReadString();
					if (str != null) instance.UserUUID = str;
					break;
				}
				case 3:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.AcquireCouponRewardRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					instance.ServerKey = source.ReadInt32();
					break;
				}
				case 4:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.AcquireCouponRewardRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					string str = source.ReadString();
					if (str != null) instance.CouponSerial = str;
					break;
				}
				default:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.AcquireCouponRewardRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					source.SkipField();
					break;
				}
			}
		if ((object) instance == null)
		{
			instance = new global::SM_Share.ClientServerPacket.ToServer.AcquireCouponRewardRequest();
			global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes up to eight int fields, each omitted when zero. For example, UseItemId 5 and
	/// UseItemCount 2 produce 20 05 28 02, where 0x20 is (4 &lt;&lt; 3) and 0x28 is (5 &lt;&lt; 3).
	/// </summary>
	private static void Write(global::SM_Share.ClientServerPacket.ToServer.AcquireCurrencyForItemRequest instance, global::ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof (global::SM_Share.ClientServerPacket.ToServer.AcquireCurrencyForItemRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::SM_Share.ClientServerPacket.ToServer.AcquireCurrencyForItemRequest), instance.GetType());
		long num = instance.UserKey;
		if (num != 0L)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(num, dest);
		}
		string uuIdString = instance.UserUUID;
		if (uuIdString != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(uuIdString, dest);
		}
		int serverKey = instance.ServerKey;
		if (serverKey != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(serverKey, dest);
		}
		// Because zero is never sent, the receiver cannot tell a zero value from an absent field.
		// Both read back as the property's existing value.
		int useItemId = instance.UseItemId;
		if (useItemId != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(useItemId, dest);
		}
		int useItemCount = instance.UseItemCount;
		if (useItemCount != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(useItemCount, dest);
		}
		int acquireMoney = instance.AcquireMoney;
		if (acquireMoney != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(acquireMoney, dest);
		}
		int acquireStar = instance.AcquireStar;
		if (acquireStar != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(acquireStar, dest);
		}
		// UseItemCurrentCount is field 8. Field order on the wire follows the order of these
		// calls, while Read accepts the fields in any order.
		int useItemCurrentCount = instance.UseItemCurrentCount;
		if (useItemCurrentCount != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(useItemCurrentCount, dest);
		}
	}
	/// <summary>
	/// Reads the eight fields by number. Order in the stream does not matter, since each case
	/// assigns one property independently.
	/// </summary>
	private static global::SM_Share.ClientServerPacket.ToServer.AcquireCurrencyForItemRequest Read(global::SM_Share.ClientServerPacket.ToServer.AcquireCurrencyForItemRequest instance, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.AcquireCurrencyForItemRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					instance.UserKey = source.ReadInt64();
					break;
				}
				case 2:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.AcquireCurrencyForItemRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					string str = source.ReadString();
					if (str != null) instance.UserUUID = str;
					break;
				}
				case 3:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.AcquireCurrencyForItemRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					instance.ServerKey = source.ReadInt32();
					break;
				}
				case 4:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.AcquireCurrencyForItemRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					// Fields 4 to 8 each overwrite their property on every occurrence, just like
					// the header fields 1 to 3.
					instance.UseItemId = source.ReadInt32();
					break;
				}
				case 5:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.AcquireCurrencyForItemRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					instance.UseItemCount = source.ReadInt32();
					break;
				}
				case 6:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.AcquireCurrencyForItemRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					instance.AcquireMoney = source.ReadInt32();
					break;
				}
				case 7:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.AcquireCurrencyForItemRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					instance.AcquireStar = source.ReadInt32();
					break;
				}
				case 8:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.AcquireCurrencyForItemRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					instance.UseItemCurrentCount = source.ReadInt32();
					break;
				}
				default:
				{
					if ((object) instance == null)
					{
						instance = new global::SM_Share.ClientServerPacket.ToServer.AcquireCurrencyForItemRequest();
						global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
					}
					source.SkipField();
					break;
				}
			}
		// With no fields and no supplied instance, the result is a new object whose eight values
		// are whatever its constructor sets.
		if ((object) instance == null)
		{
			instance = new global::SM_Share.ClientServerPacket.ToServer.AcquireCurrencyForItemRequest();
			global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
		}
		return instance;
	}
	/// <summary>
	/// Writes an AcquireExploreRewardRequest as up to ten varint fields, with the shared header in
	/// fields 1 to 3. Every field equal to zero or NONE is left out, so an all-default request
	/// writes no bytes.
	/// </summary>
	private static void Write(global::SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest instance, global::ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof (global::SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::SM_Share.ClientServerPacket.ToServer.AcquireExploreRewardRequest), instance.GetType());
		long num = instance.UserKey;
		if (num != 0L)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(num, dest);
		}
		string uuIdString = instance.UserUUID;
		if (uuIdString != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(uuIdString, dest);
		}
		int serverKey = instance.ServerKey;
		if (serverKey != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(serverKey, dest);
		}
		int exploreId = instance.ExploreId;
		if (exploreId != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(exploreId, dest);
		}
		int exploredCount = instance.ExploredCount;
		if (exploredCount != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(exploredCount, dest);
		}
		int avataSlotNumber = instance.AvataSlotNumber;
		if (avataSlotNumber != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(avataSlotNumber, dest);
		}
		int avataId = instance.AvataId;
		if (avataId != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(avataId, dest);
		}
		global::GlobalConsts.ItemTypes rewardItemType = instance.RewardItemType;
		// RewardItemType is sent as its int32 value unless it equals NONE, mirroring how
		// BenderType is handled in the account-link messages.
		if (rewardItemType != GlobalConsts.ItemTypes.NONE)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int) rewardItemType, dest);
		}
		int rewardItemId = instance.RewardItemId;
		if (rewardItemId != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(rewardItemId, dest);
		}
		int rewardItemCount = instance.RewardItemCount;
		if (rewardItemCount != 0)
		{
			// Field 10 has header (10 << 3) | 0 = 80, which still fits in one byte. Headers stay
			// single-byte up to field 15, since (15 << 3) | 7 = 127.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(rewardItemCount, dest);
		}
	}
}
