/*
 * Converts client-to-server request objects to and from the protocol buffers wire format through
 * protobuf-net's ProtoWriter and ProtoReader, as one part of a partial TypeModel. Each message
 * type has a Write overload that emits its members as numbered fields, leaving out any member that
 * holds its default value. Each Read overload rebuilds an object from those fields. Nested
 * AccountLinkBenderAppleInfo values are framed as length-delimited sub-items and handed to that
 * type's own Write and Read overloads, so field numbers must match on both sides. The overloads
 * share no state beyond the writer or reader passed in.
 */
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ToServer;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

#pragma warning disable CS1591, CS0612, CS3021

public sealed partial class SMClientPacketDataSerializerRequest : TypeModel
{
	/// <summary>
	/// Writes the four members of a check-account-link request in field-number order. Numbers 1 to
	/// 4 are the contract with the Read overload below, so renumbering only one side would put
	/// values into the wrong members.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToServer.CheckAccountLinkWithBenderRequest a, ProtoBuf.ProtoWriter b)
	{
		// Only the exact declared type is accepted. A subclass instance throws here, because this
		// writer has no field numbers for anything a subclass adds.
		if(a.GetType()!= typeof(SM_Share.ClientServerPacket.ToServer.CheckAccountLinkWithBenderRequest))
		ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.CheckAccountLinkWithBenderRequest), a.GetType());
		{
			// Enum members are sent as Int32 varints. A value equal to the enum's default,
			// numerically 0, is not written at all, so the reader leaves that member at whatever
			// the new object's constructor gave it.
			var value = (GlobalConsts.AcccountLinkBenderType)a.BenderType;
			// For field 1 with the varint wire type, the header byte is (1 << 3) | 0 = 8, followed
			// by the enum's numeric value.
			if (value != default(GlobalConsts.AcccountLinkBenderType)) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b); ProtoBuf.ProtoWriter.WriteInt32((Int32)value, b); }
		}
		{
			// Strings go out as length-delimited fields. Null is omitted, but an empty string is
			// still written with a zero length, so it arrives as empty rather than being skipped.
			string value = a.BenderId;
			// Header for field 2 with the string wire type is (2 << 3) | 2 = 18, then the length
			// and the UTF-8 bytes.
			if (value != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(value, b); }
		}
		{
			string value = a.BenderToken;
			if (value != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(value, b); }
		}
		{
			var subItem = a.BenderAppleInfo;
			// Field 4 holds the nested info as a length-delimited block. StartSubItem opens the
			// block, the AccountLinkBenderAppleInfo overload writes its fields, and EndSubItem
			// closes it with its length. The token pairs the two calls, so they must stay wrapped
			// around exactly this one nested write.
			if (subItem != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b); SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(subItem, b); Write((SM_Share.ClientServerPacket.ShareFormat.AccountLinkBenderAppleInfo)subItem, b); ProtoBuf.ProtoWriter.EndSubItem(token, b); }
		}
	}

	/// <summary>
	/// Reads fields until ReadFieldHeader returns 0, which marks the end of the current message or
	/// sub-item. It returns the passed-in object filled in, or a new one. Fields may arrive in any
	/// order, and a repeated field number overwrites the earlier value.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToServer.CheckAccountLinkWithBenderRequest Read(SM_Share.ClientServerPacket.ToServer.CheckAccountLinkWithBenderRequest a, ProtoBuf.ProtoReader b)
	{
		int fieldNumber;
		while ((fieldNumber = b.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				// The object is created lazily on the first field of any number, and NoteObject
				// registers the new instance with the reader right after construction. The enum is
				// rebuilt by casting the raw Int32, so a number with no named member is stored
				// as-is rather than rejected.
				case 1: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.CheckAccountLinkWithBenderRequest(), b); } a.BenderType = (GlobalConsts.AcccountLinkBenderType)b.ReadInt32(); break;
				// A null from ReadString leaves the current BenderId untouched, so when an
				// existing object was passed in, its value survives.
				case 2: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.CheckAccountLinkWithBenderRequest(), b); } var x1 = b.ReadString(); if (x1 != null) { a.BenderId = x1; } break;
				case 3: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.CheckAccountLinkWithBenderRequest(), b); } var x2 = b.ReadString(); if (x2 != null) { a.BenderToken = x2; } break;
				// The current BenderAppleInfo is passed to the inner Read, so an existing object
				// is filled in place and a null one is created there. The result is stored only
				// when non-null. StartSubItem and EndSubItem limit the inner read to the
				// sub-item's length, so its field loop stops at the right place.
				case 4: { if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.CheckAccountLinkWithBenderRequest(), b); } var subItem = a.BenderAppleInfo; var token0 = ProtoBuf.ProtoReader.StartSubItem(b); var x3 = Read(subItem, b); ProtoBuf.ProtoReader.EndSubItem(token0, b); if (x3 != null) { a.BenderAppleInfo = x3; } break; }
				// Unknown field numbers are skipped according to their wire type rather than
				// rejected, so messages carrying extra fields can still be read. The object is
				// still created first.
				default: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.CheckAccountLinkWithBenderRequest(), b); } b.SkipField(); break;
			}
		}
		// An empty message, such as one where every member held its default and nothing was
		// written, reaches here without any field read. Creating the object now means this method
		// never returns null.
		if(a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.CheckAccountLinkWithBenderRequest(), b); }
		return a;
	}

	/// <summary>
	/// Uses the same layout and field numbers as the check-account-link request: type 1, id 2,
	/// token 3, Apple info 4. For equal values the two messages produce identical bytes, so the
	/// bytes alone do not tell them apart.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToServer.LoginAccountWithLinkBenderRequest a, ProtoBuf.ProtoWriter b)
	{
		if(a.GetType()!= typeof(SM_Share.ClientServerPacket.ToServer.LoginAccountWithLinkBenderRequest))
		ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.LoginAccountWithLinkBenderRequest), a.GetType());
		{
			var value = (GlobalConsts.AcccountLinkBenderType)a.BenderType;
			if (value != default(GlobalConsts.AcccountLinkBenderType)) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b); ProtoBuf.ProtoWriter.WriteInt32((Int32)value, b); }
		}
		{
			string value = a.BenderId;
			if (value != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(value, b); }
		}
		{
			string value = a.BenderToken;
			if (value != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(value, b); }
		}
		{
			var subItem = a.BenderAppleInfo;
			if (subItem != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b); SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(subItem, b); Write((SM_Share.ClientServerPacket.ShareFormat.AccountLinkBenderAppleInfo)subItem, b); ProtoBuf.ProtoWriter.EndSubItem(token, b); }
		}
	}

	/// <summary>
	/// Mirrors the check-account-link Read, with the same lazy creation, skipping of unknown fields
	/// and merging into an existing Apple info object.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToServer.LoginAccountWithLinkBenderRequest Read(SM_Share.ClientServerPacket.ToServer.LoginAccountWithLinkBenderRequest a, ProtoBuf.ProtoReader b)
	{
		int fieldNumber;
		while ((fieldNumber = b.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.LoginAccountWithLinkBenderRequest(), b); } a.BenderType = (GlobalConsts.AcccountLinkBenderType)b.ReadInt32(); break;
				case 2: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.LoginAccountWithLinkBenderRequest(), b); } var x1 = b.ReadString(); if (x1 != null) { a.BenderId = x1; } break;
				case 3: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.LoginAccountWithLinkBenderRequest(), b); } var x2 = b.ReadString(); if (x2 != null) { a.BenderToken = x2; } break;
				case 4: { if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.LoginAccountWithLinkBenderRequest(), b); } var subItem = a.BenderAppleInfo; var token0 = ProtoBuf.ProtoReader.StartSubItem(b); var x3 = Read(subItem, b); ProtoBuf.ProtoReader.EndSubItem(token0, b); if (x3 != null) { a.BenderAppleInfo = x3; } break; }
				default: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.LoginAccountWithLinkBenderRequest(), b); } b.SkipField(); break;
			}
		}
		if(a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.LoginAccountWithLinkBenderRequest(), b); }
		return a;
	}

	/// <summary>
	/// Writes ten fields. Profile data takes 1 to 4, and the link members take 5 to 8, which are
	/// the same members as in the link requests but shifted by four. The terms version and language
	/// code take 9 and 10.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToServer.CreateAccountRequest a, ProtoBuf.ProtoWriter b)
	{
		if(a.GetType()!= typeof(SM_Share.ClientServerPacket.ToServer.CreateAccountRequest))
		ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.CreateAccountRequest), a.GetType());
		{
			string value = a.Nick;
			if (value != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(value, b); }
		}
		{
			string value = a.Comment;
			if (value != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(value, b); }
		}
		{
			// An AvataId of 0 is not sent. For example, Nick "A" with AvataIllustId 7 and every
			// other member at its default produces only fields 1 and 4, and the reader then leaves
			// AvataId at its constructed value.
			var value = (Int32)a.AvataId;
			if (value != default(Int32)) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b); ProtoBuf.ProtoWriter.WriteInt32(value, b); }
		}
		{
			var value = (Int32)a.AvataIllustId;
			if (value != default(Int32)) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b); ProtoBuf.ProtoWriter.WriteInt32(value, b); }
		}
		{
			var value = (GlobalConsts.AcccountLinkBenderType)a.BenderType;
			if (value != default(GlobalConsts.AcccountLinkBenderType)) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b); ProtoBuf.ProtoWriter.WriteInt32((Int32)value, b); }
		}
		{
			string value = a.BenderId;
			if (value != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(value, b); }
		}
		{
			string value = a.BenderToken;
			if (value != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(value, b); }
		}
		{
			var subItem = a.BenderAppleInfo;
			// Header for field 8 is (8 << 3) | 2 = 66. The nested info is framed the same way as
			// field 4 in the link requests.
			if (subItem != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, b); SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(subItem, b); Write((SM_Share.ClientServerPacket.ShareFormat.AccountLinkBenderAppleInfo)subItem, b); ProtoBuf.ProtoWriter.EndSubItem(token, b); }
		}
		{
			// AgreeTermVersion and LanguageCode follow the same rule of omitting zero, so on the
			// reading side a value of 0 looks the same as one never set.
			var value = (Int32)a.AgreeTermVersion;
			if (value != default(Int32)) { ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, b); ProtoBuf.ProtoWriter.WriteInt32(value, b); }
		}
		{
			var value = (Int32)a.LanguageCode;
			if (value != default(Int32)) { ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, b); ProtoBuf.ProtoWriter.WriteInt32(value, b); }
		}
	}

	/// <summary>
	/// Cases 1 to 10 match the Write overload above. Each case creates the object first if this is
	/// the first field seen.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToServer.CreateAccountRequest Read(SM_Share.ClientServerPacket.ToServer.CreateAccountRequest a, ProtoBuf.ProtoReader b)
	{
		int fieldNumber;
		while ((fieldNumber = b.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.CreateAccountRequest(), b); } var x1 = b.ReadString(); if (x1 != null) { a.Nick = x1; } break;
				case 2: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.CreateAccountRequest(), b); } var x2 = b.ReadString(); if (x2 != null) { a.Comment = x2; } break;
				case 3: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.CreateAccountRequest(), b); } a.AvataId = b.ReadInt32(); break;
				case 4: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.CreateAccountRequest(), b); } a.AvataIllustId = b.ReadInt32(); break;
				case 5: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.CreateAccountRequest(), b); } a.BenderType = (GlobalConsts.AcccountLinkBenderType)b.ReadInt32(); break;
				case 6: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.CreateAccountRequest(), b); } var x3 = b.ReadString(); if (x3 != null) { a.BenderId = x3; } break;
				case 7: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.CreateAccountRequest(), b); } var x4 = b.ReadString(); if (x4 != null) { a.BenderToken = x4; } break;
				// Field 8 merges into the existing BenderAppleInfo in the same way that field 4
				// does in the link requests.
				case 8: { if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.CreateAccountRequest(), b); } var subItem = a.BenderAppleInfo; var token0 = ProtoBuf.ProtoReader.StartSubItem(b); var x5 = Read(subItem, b); ProtoBuf.ProtoReader.EndSubItem(token0, b); if (x5 != null) { a.BenderAppleInfo = x5; } break; }
				case 9: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.CreateAccountRequest(), b); } a.AgreeTermVersion = b.ReadInt32(); break;
				case 10: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.CreateAccountRequest(), b); } a.LanguageCode = b.ReadInt32(); break;
				default: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.CreateAccountRequest(), b); } b.SkipField(); break;
			}
		}
		if(a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.CreateAccountRequest(), b); }
		return a;
	}

	/// <summary>
	/// Single-field message. A RandomValue of 0 produces an empty body, which the Read overload
	/// turns back into a new object with RandomValue left at its constructed value.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToServer.GetServerTimeRequest a, ProtoBuf.ProtoWriter b)
	{
		if(a.GetType()!= typeof(SM_Share.ClientServerPacket.ToServer.GetServerTimeRequest))
		ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.GetServerTimeRequest), a.GetType());
		{
			var value = (Int32)a.RandomValue;
			if (value != default(Int32)) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b); ProtoBuf.ProtoWriter.WriteInt32(value, b); }
		}
	}

	/// <summary>
	/// Only field 1 is recognised. Any other field is skipped, and an empty body still yields a
	/// fresh object.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToServer.GetServerTimeRequest Read(SM_Share.ClientServerPacket.ToServer.GetServerTimeRequest a, ProtoBuf.ProtoReader b)
	{
		int fieldNumber;
		while ((fieldNumber = b.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.GetServerTimeRequest(), b); } a.RandomValue = b.ReadInt32(); break;
				default: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.GetServerTimeRequest(), b); } b.SkipField(); break;
			}
		}
		if(a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.GetServerTimeRequest(), b); }
		return a;
	}

	/// <summary>
	/// ShopVersion is the only field, so a version of 0 is sent as an empty message.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToServer.GetNormalProductListRequest a, ProtoBuf.ProtoWriter b)
	{
		if(a.GetType()!= typeof(SM_Share.ClientServerPacket.ToServer.GetNormalProductListRequest))
		ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.GetNormalProductListRequest), a.GetType());
		{
			var value = (Int32)a.ShopVersion;
			if (value != default(Int32)) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b); ProtoBuf.ProtoWriter.WriteInt32(value, b); }
		}
	}

	/// <summary>
	/// Reads ShopVersion from field 1 as a varint and skips anything else.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToServer.GetNormalProductListRequest Read(SM_Share.ClientServerPacket.ToServer.GetNormalProductListRequest a, ProtoBuf.ProtoReader b)
	{
		int fieldNumber;
		while ((fieldNumber = b.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.GetNormalProductListRequest(), b); } a.ShopVersion = b.ReadInt32(); break;
				default: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.GetNormalProductListRequest(), b); } b.SkipField(); break;
			}
		}
		if(a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.GetNormalProductListRequest(), b); }
		return a;
	}

	/// <summary>
	/// Market type goes out as an enum varint in field 1, and the two versions go out as fields 2
	/// and 3, each omitted when 0. ShopVersion is field 2 here but field 1 in the normal product
	/// request, so field numbers belong to each message and are not shared.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToServer.GetMarketProductListRequest a, ProtoBuf.ProtoWriter b)
	{
		if(a.GetType()!= typeof(SM_Share.ClientServerPacket.ToServer.GetMarketProductListRequest))
		ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.GetMarketProductListRequest), a.GetType());
		{
			var value = (GlobalConsts.MarketTypes)a.MarketType;
			if (value != default(GlobalConsts.MarketTypes)) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b); ProtoBuf.ProtoWriter.WriteInt32((Int32)value, b); }
		}
		{
			var value = (Int32)a.ShopVersion;
			if (value != default(Int32)) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b); ProtoBuf.ProtoWriter.WriteInt32(value, b); }
		}
		{
			var value = (Int32)a.MarketVersion;
			if (value != default(Int32)) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b); ProtoBuf.ProtoWriter.WriteInt32(value, b); }
		}
	}

	private static SM_Share.ClientServerPacket.ToServer.GetMarketProductListRequest Read(SM_Share.ClientServerPacket.ToServer.GetMarketProductListRequest a, ProtoBuf.ProtoReader b)
	{
		int fieldNumber;
		while ((fieldNumber = b.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				// MarketType is taken from a raw Int32 by a cast, so an unknown number arrives as
				// an enum value with no named member instead of raising an error.
				case 1: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.GetMarketProductListRequest(), b); } a.MarketType = (GlobalConsts.MarketTypes)b.ReadInt32(); break;
				case 2: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.GetMarketProductListRequest(), b); } a.ShopVersion = b.ReadInt32(); break;
				case 3: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.GetMarketProductListRequest(), b); } a.MarketVersion = b.ReadInt32(); break;
				default: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.GetMarketProductListRequest(), b); } b.SkipField(); break;
			}
		}
		if(a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.GetMarketProductListRequest(), b); }
		return a;
	}

	/// <summary>
	/// Nick travels alone in field 1. A null Nick yields an empty message, and the reader then
	/// leaves Nick at its constructed value.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToServer.CheckExistNickRequest a, ProtoBuf.ProtoWriter b)
	{
		if(a.GetType()!= typeof(SM_Share.ClientServerPacket.ToServer.CheckExistNickRequest))
		ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.CheckExistNickRequest), a.GetType());
		{
			string value = a.Nick;
			if (value != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(value, b); }
		}
	}

	/// <summary>
	/// A null string result keeps any Nick already present on a passed-in object.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToServer.CheckExistNickRequest Read(SM_Share.ClientServerPacket.ToServer.CheckExistNickRequest a, ProtoBuf.ProtoReader b)
	{
		int fieldNumber;
		while ((fieldNumber = b.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.CheckExistNickRequest(), b); } var x1 = b.ReadString(); if (x1 != null) { a.Nick = x1; } break;
				default: if (a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.CheckExistNickRequest(), b); } b.SkipField(); break;
			}
		}
		if(a == null) { ProtoBuf.ProtoReader.NoteObject(a = new SM_Share.ClientServerPacket.ToServer.CheckExistNickRequest(), b); }
		return a;
	}

	/// <summary>
	/// UserKey is written as a 64-bit varint, so keys beyond the Int32 range keep all their bits.
	/// UserUUID goes as a string in field 2, and ServerKey as an Int32 varint in field 3. Each is
	/// omitted at its default.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToServer.LoginRequest a, ProtoBuf.ProtoWriter b)
	{
		if(a.GetType()!= typeof(SM_Share.ClientServerPacket.ToServer.LoginRequest))
		ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.LoginRequest), a.GetType());
		{
			var value = (Int64)a.UserKey;
			// For example, a UserKey of 300 is written as header byte 8 followed by the varint
			// bytes 0xAC 0x02, the low seven bits first with the continuation bit set.
			if (value != default(Int64)) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b); ProtoBuf.ProtoWriter.WriteInt64(value, b); }
		}
		{
			string value = a.UserUUID;
			if (value != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b); ProtoBuf.ProtoWriter.WriteString(value, b); }
		}
		{
			var value = (Int32)a.ServerKey;
			if (value != default(Int32)) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b); ProtoBuf.ProtoWriter.WriteInt32(value, b); }
		}
	}

}
