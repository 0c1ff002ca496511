/*
 * Converts four client-to-server request packets to and from the protobuf wire format, with one
 * static Write and one static Read per packet type inside a TypeModel subclass. Each Write checks
 * the exact runtime type, then emits fields in ascending field-number order and skips any field
 * holding its default (zero number, zero-valued enum, null string), so a default value and an
 * absent field look the same on the wire. Each Read loops over field headers until the reader
 * reports zero, assigns the property matching each field number and skips unknown numbers. If no
 * object is passed in, Read creates one on the first field or at the end. A Write and its Read
 * must use the same field numbers and wire types for the two sides to agree.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using SM_Share.ClientServerPacket;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ToServer;

public sealed partial class SMClientPacketDataSerializerRequest : TypeModel
{
/// <summary>
/// Writes the badge-purchase request as up to eight fields numbered 1 to 8. The parameter a must
/// not be null, because GetType is called on it before anything else.
/// </summary>
private static void Write(SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest a, ProtoBuf.ProtoWriter b)
{
	// Only the exact declared type is accepted. A derived instance goes to ThrowUnexpectedSubtype
	// rather than being written as its base type, because its extra members would otherwise be
	// lost without notice.
	if (a.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest), a.GetType());
	long num = a.UserKey;
	// A UserKey of 0 emits no bytes at all, so the matching Read never assigns UserKey for that
	// message and the property keeps whatever value the target object already had.
	if (num != 0L)
	{
		// The header packs the field number and wire type as (field << 3) | wireType. For field 1
		// with Variant (0), that is 8, a single byte.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		// Int64 is written as a plain varint, so a negative key takes the full ten bytes in
		// standard protobuf encoding, while small positive keys take one or two.
		ProtoWriter.WriteInt64(num, b);
	}
	string text = a.UserUUID;
	// Only null is treated as absent here; any non-null string, whatever its length, gets a header
	// and a length prefix.
	if (text != null)
	{
		// WireType.String means length-delimited, giving header (2 << 3) | 2 = 18, followed by the
		// byte length and the UTF-8 bytes.
		ProtoWriter.WriteFieldHeader(2, WireType.String, b);
		ProtoWriter.WriteString(text, b);
	}
	int num2 = a.ServerKey;
	if (num2 != 0)
	{
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
		ProtoWriter.WriteInt32(num2, b);
	}
	short num3 = a.BadgeId;
	// BadgeId is a short, but protobuf has no 16-bit type on the wire, so it still travels as a
	// varint. Read pulls it back with ReadInt16.
	if (num3 != 0)
	{
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
		ProtoWriter.WriteInt16(num3, b);
	}
	int num4 = a.UseStar;
	if (num4 != 0)
	{
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
		ProtoWriter.WriteInt32(num4, b);
	}
	int num5 = a.UseMoney;
	if (num5 != 0)
	{
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
		ProtoWriter.WriteInt32(num5, b);
	}
	int num6 = a.CurrentMoney;
	if (num6 != 0)
	{
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
		ProtoWriter.WriteInt32(num6, b);
	}
	// CurrentStar (field 8) is the last field of this message, so Read for this type has cases up
	// to 8 and sends anything higher to SkipField.
	int num7 = a.CurrentStar;
	if (num7 != 0)
	{
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
		ProtoWriter.WriteInt32(num7, b);
	}
}

/// <summary>
/// Reads a badge-purchase request. When a is an existing instance, the stream's fields are merged
/// into it and fields absent from the stream keep their prior values. When a is null, a new
/// instance is created.
/// </summary>
private static SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest Read(SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest a, ProtoBuf.ProtoReader b)
{
	int num;
	// ReadFieldHeader returns the next field number, or 0 once the message or stream ends, which
	// is the only exit from this loop.
	while ((num = b.ReadFieldHeader()) > 0)
	{
		switch (num)
		{
		case 1:
			// The target object is created lazily inside whichever case runs first. NoteObject
			// records the new instance with the reader before any property is set.
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest request = new SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest();
				ProtoBuf.ProtoReader.NoteObject(request, b);
				a = request;
			}
			// Each case assigns unconditionally, so if field 1 appears twice in the stream, the
			// later value wins.
			long num2 = b.ReadInt64();
			a.UserKey = num2;
			break;
		case 2:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest request2 = new SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest();
				ProtoBuf.ProtoReader.NoteObject(request2, b);
				a = request2;
			}
			string text = b.ReadString();
			// A null result leaves the current UserUUID untouched instead of clearing it.
			if (text != null) a.UserUUID = text;
			break;
		case 3:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest request3 = new SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest();
				ProtoBuf.ProtoReader.NoteObject(request3, b);
				a = request3;
			}
			int num3 = b.ReadInt32();
			a.ServerKey = num3;
			break;
		case 4:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest request4 = new SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest();
				ProtoBuf.ProtoReader.NoteObject(request4, b);
				a = request4;
			}
			short num4 = b.ReadInt16();
			a.BadgeId = num4;
			break;
		case 5:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest request5 = new SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest();
				ProtoBuf.ProtoReader.NoteObject(request5, b);
				a = request5;
			}
			int num5 = b.ReadInt32();
			a.UseStar = num5;
			break;
		case 6:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest request6 = new SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest();
				ProtoBuf.ProtoReader.NoteObject(request6, b);
				a = request6;
			}
			int num6 = b.ReadInt32();
			a.UseMoney = num6;
			break;
		case 7:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest request7 = new SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest();
				ProtoBuf.ProtoReader.NoteObject(request7, b);
				a = request7;
			}
			int num7 = b.ReadInt32();
			a.CurrentMoney = num7;
			break;
		case 8:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest request8 = new SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest();
				ProtoBuf.ProtoReader.NoteObject(request8, b);
				a = request8;
			}
			int num8 = b.ReadInt32();
			a.CurrentStar = num8;
			break;
		// Field numbers this method does not know are consumed with SkipField, so the reader stays
		// aligned on the next header and extra fields from a newer sender do no harm.
		default:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest request9 = new SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest();
				ProtoBuf.ProtoReader.NoteObject(request9, b);
				a = request9;
			}
			b.SkipField();
			break;
		}
	}
	// For an empty message the loop body never runs. This final step makes sure a null a still
	// becomes a fresh instance, so Read never returns null.
	if (a == null)
	{
		SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest request10 = new SM_Share.ClientServerPacket.ToServer.BuyBadgeRequest();
		ProtoBuf.ProtoReader.NoteObject(request10, b);
		a = request10;
	}
	return a;
}

/// <summary>
/// Writes the market-purchase request as up to seven fields. Fields 1 to 3 (UserKey, UserUUID,
/// ServerKey) use the same numbers and wire types as the other requests in this class.
/// </summary>
private static void Write(SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest a, ProtoBuf.ProtoWriter b)
{
	if (a.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest), a.GetType());
	long num = a.UserKey;
	if (num != 0L)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt64(num, b);
	}
	string text = a.UserUUID;
	if (text != null)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.String, b);
		ProtoWriter.WriteString(text, b);
	}
	int num2 = a.ServerKey;
	if (num2 != 0)
	{
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
		ProtoWriter.WriteInt32(num2, b);
	}
	GlobalConsts.MarketTypes marketType = a.MarketType;
	// The enum is compared against 0, so whichever MarketTypes member has value 0 is never sent.
	// On Read it is indistinguishable from an unset MarketType.
	if (marketType != 0)
	{
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
		// The enum goes out as its underlying number through an int cast. A member with value 3
		// writes header 32 (4 << 3 | 0) and then the varint 3.
		ProtoWriter.WriteInt32((int)marketType, b);
	}
	// OrderId and ReceiptToken are separate length-delimited fields, 5 and 6. Each is sent only
	// when non-null, independently of the other.
	string text2 = a.OrderId;
	if (text2 != null)
	{
		ProtoWriter.WriteFieldHeader(5, WireType.String, b);
		ProtoWriter.WriteString(text2, b);
	}
	string text3 = a.ReceiptToken;
	if (text3 != null)
	{
		ProtoWriter.WriteFieldHeader(6, WireType.String, b);
		ProtoWriter.WriteString(text3, b);
	}
	int num3 = a.ShopProductId;
	if (num3 != 0)
	{
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
		ProtoWriter.WriteInt32(num3, b);
	}
}

/// <summary>
/// Reads a market-purchase request using the same lazy-create, merge and skip-unknown pattern as
/// the badge Read. The case numbers must match the Write above.
/// </summary>
private static SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest Read(SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest a, ProtoBuf.ProtoReader b)
{
	int num;
	while ((num = b.ReadFieldHeader()) > 0)
	{
		switch (num)
		{
		case 1:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest request = new SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest();
				ProtoBuf.ProtoReader.NoteObject(request, b);
				a = request;
			}
			long num2 = b.ReadInt64();
			a.UserKey = num2;
			break;
		case 2:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest request2 = new SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest();
				ProtoBuf.ProtoReader.NoteObject(request2, b);
				a = request2;
			}
			string text = b.ReadString();
			if (text != null) a.UserUUID = text;
			break;
		case 3:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest request3 = new SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest();
				ProtoBuf.ProtoReader.NoteObject(request3, b);
				a = request3;
			}
			int num3 = b.ReadInt32();
			a.ServerKey = num3;
			break;
		case 4:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest request4 = new SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest();
				ProtoBuf.ProtoReader.NoteObject(request4, b);
				a = request4;
			}
			// The int is cast to MarketTypes without a range check, so a number that names no
			// declared member is still stored as that numeric enum value.
			GlobalConsts.MarketTypes marketType = (GlobalConsts.MarketTypes)b.ReadInt32();
			a.MarketType = marketType;
			break;
		case 5:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest request5 = new SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest();
				ProtoBuf.ProtoReader.NoteObject(request5, b);
				a = request5;
			}
			string text2 = b.ReadString();
			// As with UserUUID, a null string from the reader does not overwrite an existing
			// OrderId.
			if (text2 != null) a.OrderId = text2;
			break;
		case 6:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest request6 = new SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest();
				ProtoBuf.ProtoReader.NoteObject(request6, b);
				a = request6;
			}
			string text3 = b.ReadString();
			if (text3 != null) a.ReceiptToken = text3;
			break;
		case 7:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest request7 = new SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest();
				ProtoBuf.ProtoReader.NoteObject(request7, b);
				a = request7;
			}
			int num4 = b.ReadInt32();
			a.ShopProductId = num4;
			break;
		default:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest request8 = new SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest();
				ProtoBuf.ProtoReader.NoteObject(request8, b);
				a = request8;
			}
			b.SkipField();
			break;
		}
	}
	if (a == null)
	{
		SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest request9 = new SM_Share.ClientServerPacket.ToServer.BuyMarketProductRequest();
		ProtoBuf.ProtoReader.NoteObject(request9, b);
		a = request9;
	}
	return a;
}

/// <summary>
/// Writes the normal shop-purchase request as up to sixteen fields. After the cost fields (5 to 7),
/// the reward fields form three (type, id, count) groups, where slot k uses numbers 5 + 3k, 6 + 3k
/// and 7 + 3k. For example, slot 2 uses 11, 12 and 13.
/// </summary>
private static void Write(SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest a, ProtoBuf.ProtoWriter b)
{
	if (a.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest), a.GetType());
	long num = a.UserKey;
	if (num != 0L)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt64(num, b);
	}
	string text = a.UserUUID;
	if (text != null)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.String, b);
		ProtoWriter.WriteString(text, b);
	}
	int num2 = a.ServerKey;
	if (num2 != 0)
	{
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
		ProtoWriter.WriteInt32(num2, b);
	}
	int shopProductId = a.ShopProductId;
	if (shopProductId != 0)
	{
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
		ProtoWriter.WriteInt32(shopProductId, b);
	}
	GlobalConsts.CurrencyTypes costType = a.CostType;
	// A CostType equal to 0 is omitted, so the currency whose enum value is 0 is never sent
	// explicitly.
	if (costType != 0)
	{
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
		ProtoWriter.WriteInt32((int)costType, b);
	}
	int costAmount = a.CostAmount;
	if (costAmount != 0)
	{
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
		ProtoWriter.WriteInt32(costAmount, b);
	}
	// CurrenctValueWithCostType keeps its name as declared. It travels as field 7 and is omitted
	// when zero, like the other counts.
	int currenctValueWithCostType = a.CurrenctValueWithCostType;
	if (currenctValueWithCostType != 0)
	{
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
		ProtoWriter.WriteInt32(currenctValueWithCostType, b);
	}
	GlobalConsts.ItemTypes rewardItemType_ = a.RewardItemType_1;
	// Each reward item type is cast to int before writing. A zero-valued ItemTypes member is
	// skipped, so an empty reward slot costs no bytes.
	if (rewardItemType_ != 0)
	{
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
		ProtoWriter.WriteInt32((int)rewardItemType_, b);
	}
	int rewardItemId_ = a.RewardItemId_1;
	if (rewardItemId_ != 0)
	{
		ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
		ProtoWriter.WriteInt32(rewardItemId_, b);
	}
	// A reward count of 0 is not sent. A slot with a type and id but a count of 0 therefore
	// reaches the reader without field 10.
	int rewardItemCount_ = a.RewardItemCount_1;
	if (rewardItemCount_ != 0)
	{
		ProtoWriter.WriteFieldHeader(10, WireType.Variant, b);
		ProtoWriter.WriteInt32(rewardItemCount_, b);
	}
	GlobalConsts.ItemTypes rewardItemType_2 = a.RewardItemType_2;
	if (rewardItemType_2 != 0)
	{
		ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
		ProtoWriter.WriteInt32((int)rewardItemType_2, b);
	}
	int rewardItemId_2 = a.RewardItemId_2;
	if (rewardItemId_2 != 0)
	{
		ProtoWriter.WriteFieldHeader(12, WireType.Variant, b);
		ProtoWriter.WriteInt32(rewardItemId_2, b);
	}
	int rewardItemCount_2 = a.RewardItemCount_2;
	if (rewardItemCount_2 != 0)
	{
		ProtoWriter.WriteFieldHeader(13, WireType.Variant, b);
		ProtoWriter.WriteInt32(rewardItemCount_2, b);
	}
	GlobalConsts.ItemTypes rewardItemType_3 = a.RewardItemType_3;
	if (rewardItemType_3 != 0)
	{
		ProtoWriter.WriteFieldHeader(14, WireType.Variant, b);
		ProtoWriter.WriteInt32((int)rewardItemType_3, b);
	}
	int rewardItemId_3 = a.RewardItemId_3;
	if (rewardItemId_3 != 0)
	{
		ProtoWriter.WriteFieldHeader(15, WireType.Variant, b);
		ProtoWriter.WriteInt32(rewardItemId_3, b);
	}
	int rewardItemCount_3 = a.RewardItemCount_3;
	if (rewardItemCount_3 != 0)
	{
		ProtoWriter.WriteFieldHeader(16, WireType.Variant, b);
		ProtoWriter.WriteInt32(rewardItemCount_3, b);
	}
}

/// <summary>
/// Reads a normal shop-purchase request. Cases 1 to 16 mirror the Write field numbers one to one,
/// and any other number is skipped.
/// </summary>
private static SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest Read(SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest a, ProtoBuf.ProtoReader b)
{
	int num;
	while ((num = b.ReadFieldHeader()) > 0)
	{
		switch (num)
		{
		case 1:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest request = new SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest();
				ProtoBuf.ProtoReader.NoteObject(request, b);
				a = request;
			}
			long num2 = b.ReadInt64();
			a.UserKey = num2;
			break;
		case 2:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest request2 = new SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest();
				ProtoBuf.ProtoReader.NoteObject(request2, b);
				a = request2;
			}
			string text = b.ReadString();
			if (text != null) a.UserUUID = text;
			break;
		case 3:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest request3 = new SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest();
				ProtoBuf.ProtoReader.NoteObject(request3, b);
				a = request3;
			}
			int num3 = b.ReadInt32();
			a.ServerKey = num3;
			break;
		case 4:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest request4 = new SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest();
				ProtoBuf.ProtoReader.NoteObject(request4, b);
				a = request4;
			}
			int num4 = b.ReadInt32();
			a.ShopProductId = num4;
			break;
		case 5:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest request5 = new SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest();
				ProtoBuf.ProtoReader.NoteObject(request5, b);
				a = request5;
			}
			// CostType is cast straight from the int read, so undeclared numbers are kept as raw
			// enum values.
			GlobalConsts.CurrencyTypes num5 = (GlobalConsts.CurrencyTypes)b.ReadInt32();
			a.CostType = num5;
			break;
		case 6:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest request6 = new SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest();
				ProtoBuf.ProtoReader.NoteObject(request6, b);
				a = request6;
			}
			int num6 = b.ReadInt32();
			a.CostAmount = num6;
			break;
		case 7:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest request7 = new SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest();
				ProtoBuf.ProtoReader.NoteObject(request7, b);
				a = request7;
			}
			int num7 = b.ReadInt32();
			a.CurrenctValueWithCostType = num7;
			break;
		case 8:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest request8 = new SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest();
				ProtoBuf.ProtoReader.NoteObject(request8, b);
				a = request8;
			}
			// The int is narrowed to short in a checked context before the enum cast, so a wire
			// value outside -32768 to 32767 throws OverflowException. For example, 40000 throws,
			// while 300 is accepted.
			GlobalConsts.ItemTypes itemTypes = (GlobalConsts.ItemTypes)checked((short)b.ReadInt32());
			a.RewardItemType_1 = itemTypes;
			break;
		case 9:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest request9 = new SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest();
				ProtoBuf.ProtoReader.NoteObject(request9, b);
				a = request9;
			}
			int num8 = b.ReadInt32();
			a.RewardItemId_1 = num8;
			break;
		case 10:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest request10 = new SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest();
				ProtoBuf.ProtoReader.NoteObject(request10, b);
				a = request10;
			}
			int num9 = b.ReadInt32();
			a.RewardItemCount_1 = num9;
			break;
		case 11:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest request11 = new SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest();
				ProtoBuf.ProtoReader.NoteObject(request11, b);
				a = request11;
			}
			// The same checked narrowing applies to the second reward slot's type.
			GlobalConsts.ItemTypes itemTypes2 = (GlobalConsts.ItemTypes)checked((short)b.ReadInt32());
			a.RewardItemType_2 = itemTypes2;
			break;
		case 12:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest request12 = new SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest();
				ProtoBuf.ProtoReader.NoteObject(request12, b);
				a = request12;
			}
			int num10 = b.ReadInt32();
			a.RewardItemId_2 = num10;
			break;
		case 13:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest request13 = new SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest();
				ProtoBuf.ProtoReader.NoteObject(request13, b);
				a = request13;
			}
			int num11 = b.ReadInt32();
			a.RewardItemCount_2 = num11;
			break;
		case 14:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest request14 = new SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest();
				ProtoBuf.ProtoReader.NoteObject(request14, b);
				a = request14;
			}
			// The same checked narrowing applies to the third reward slot's type.
			GlobalConsts.ItemTypes itemTypes3 = (GlobalConsts.ItemTypes)checked((short)b.ReadInt32());
			a.RewardItemType_3 = itemTypes3;
			break;
		case 15:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest request15 = new SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest();
				ProtoBuf.ProtoReader.NoteObject(request15, b);
				a = request15;
			}
			int num12 = b.ReadInt32();
			a.RewardItemId_3 = num12;
			break;
		case 16:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest request16 = new SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest();
				ProtoBuf.ProtoReader.NoteObject(request16, b);
				a = request16;
			}
			// RewardItemCount_3 is field 16, the highest number this message defines. Its header
			// needs two varint bytes, because (16 << 3) = 128 exceeds the one-byte range.
			int num13 = b.ReadInt32();
			a.RewardItemCount_3 = num13;
			break;
		default:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest request17 = new SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest();
				ProtoBuf.ProtoReader.NoteObject(request17, b);
				a = request17;
			}
			b.SkipField();
			break;
		}
	}
	if (a == null)
	{
		SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest request18 = new SM_Share.ClientServerPacket.ToServer.BuyNormalProductRequest();
		ProtoBuf.ProtoReader.NoteObject(request18, b);
		a = request18;
	}
	return a;
}

/// <summary>
/// Writes the explore-cancel request as up to five fields: the shared fields 1 to 3, then ExploreId
/// as 4 and ExploredCount as 5.
/// </summary>
private static void Write(SM_Share.ClientServerPacket.ToServer.CancelExploreRequest a, ProtoBuf.ProtoWriter b)
{
	if (a.GetType() != typeof(SM_Share.ClientServerPacket.ToServer.CancelExploreRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToServer.CancelExploreRequest), a.GetType());
	long num = a.UserKey;
	if (num != 0L)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt64(num, b);
	}
	string text = a.UserUUID;
	if (text != null)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.String, b);
		ProtoWriter.WriteString(text, b);
	}
	int num2 = a.ServerKey;
	if (num2 != 0)
	{
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
		ProtoWriter.WriteInt32(num2, b);
	}
	int exploreId = a.ExploreId;
	if (exploreId != 0)
	{
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
		ProtoWriter.WriteInt32(exploreId, b);
	}
	// An ExploredCount of 0 is omitted. The reader then keeps the target's existing ExploredCount
	// instead of receiving an explicit 0.
	int exploredCount = a.ExploredCount;
	if (exploredCount != 0)
	{
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
		ProtoWriter.WriteInt32(exploredCount, b);
	}
}

/// <summary>
/// Reads an explore-cancel request using the same lazy-create and merge pattern as the other Read
/// methods here. Fields numbered above 5 fall to SkipField.
/// </summary>
private static SM_Share.ClientServerPacket.ToServer.CancelExploreRequest Read(SM_Share.ClientServerPacket.ToServer.CancelExploreRequest a, ProtoBuf.ProtoReader b)
{
	int num;
	while ((num = b.ReadFieldHeader()) > 0)
	{
		switch (num)
		{
		case 1:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.CancelExploreRequest request = new SM_Share.ClientServerPacket.ToServer.CancelExploreRequest();
				ProtoBuf.ProtoReader.NoteObject(request, b);
				a = request;
			}
			long num2 = b.ReadInt64();
			a.UserKey = num2;
			break;
		case 2:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.CancelExploreRequest request2 = new SM_Share.ClientServerPacket.ToServer.CancelExploreRequest();
				ProtoBuf.ProtoReader.NoteObject(request2, b);
				a = request2;
			}
			string text = b.ReadString();
			if (text != null) a.UserUUID = text;
			break;
		case 3:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.CancelExploreRequest request3 = new SM_Share.ClientServerPacket.ToServer.CancelExploreRequest();
				ProtoBuf.ProtoReader.NoteObject(request3, b);
				a = request3;
			}
			int num3 = b.ReadInt32();
			a.ServerKey = num3;
			break;
		case 4:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.CancelExploreRequest request4 = new SM_Share.ClientServerPacket.ToServer.CancelExploreRequest();
				ProtoBuf.ProtoReader.NoteObject(request4, b);
				a = request4;
			}
			int num4 = b.ReadInt32();
			a.ExploreId = num4;
			break;
		case 5:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.CancelExploreRequest request5 = new SM_Share.ClientServerPacket.ToServer.CancelExploreRequest();
				ProtoBuf.ProtoReader.NoteObject(request5, b);
				a = request5;
			}
			// ExploredCount is read as a 32-bit varint, so it must fit in int on the sending side
			// as well.
			int num5 = b.ReadInt32();
			a.ExploredCount = num5;
			break;
		default:
			if (a == null)
			{
				SM_Share.ClientServerPacket.ToServer.CancelExploreRequest request6 = new SM_Share.ClientServerPacket.ToServer.CancelExploreRequest();
				ProtoBuf.ProtoReader.NoteObject(request6, b);
				a = request6;
			}
			b.SkipField();
			break;
		}
	}
	// A message containing no fields still yields a new, non-null instance whose properties were
	// never assigned by this method.
	if (a == null)
	{
		SM_Share.ClientServerPacket.ToServer.CancelExploreRequest request7 = new SM_Share.ClientServerPacket.ToServer.CancelExploreRequest();
		ProtoBuf.ProtoReader.NoteObject(request7, b);
		a = request7;
	}
	return a;
}

}
