/*
 * Serializes and deserializes several server-to-client response messages in the protobuf wire
 * format. It does this by hand inside a partial TypeModel, with one static Write and one static
 * Read overload per message type. Each Write checks that the object is exactly the expected type,
 * then writes fields in ascending field-number order, leaving out any field that holds zero, null
 * or TimeSpan.Zero. Each Read loops over field headers until the reader reports the end of the
 * current message, creates the target object on first need, sets the matching property for each
 * field number and skips unknown ones. Nested messages are written as length-delimited sub-items
 * and handled by the Read/Write overload that matches their static type, so these methods call one
 * another through the class.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class SMClientPacketDataSerializerResponse : TypeModel
{
	/// <summary>
	/// Fills obj from the reader and returns it, creating a new instance when obj is null, so a
	/// caller may pass an existing object to merge into. Fields may arrive in any order, because
	/// each one is dispatched by its number, and a field seen twice overwrites the earlier scalar
	/// value.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToClient.AcquireRewardFromIntervalRegenResponse Read(SM_Share.ClientServerPacket.ToClient.AcquireRewardFromIntervalRegenResponse obj, ProtoReader reader)
	{
		// ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
		// the loop; a message with no fields skips the loop entirely.
		while (reader.ReadFieldHeader() > 0)
		{
			switch (reader.FieldNumber)
			{
			case 1:
			{
				// Each case creates obj only if nothing has created it yet, so whichever field
				// comes first makes the instance and later fields reuse it; NoteObject registers
				// the new instance with the reader before any of its fields are set.
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.AcquireRewardFromIntervalRegenResponse acquireRewardFromIntervalRegenResponse = new SM_Share.ClientServerPacket.ToClient.AcquireRewardFromIntervalRegenResponse();
					ProtoReader.NoteObject(acquireRewardFromIntervalRegenResponse, reader);
					obj = acquireRewardFromIntervalRegenResponse;
				}
				int resultNumber = reader.ReadInt32();
				obj.ResultNumber = resultNumber;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.AcquireRewardFromIntervalRegenResponse acquireRewardFromIntervalRegenResponse2 = new SM_Share.ClientServerPacket.ToClient.AcquireRewardFromIntervalRegenResponse();
					ProtoReader.NoteObject(acquireRewardFromIntervalRegenResponse2, reader);
					obj = acquireRewardFromIntervalRegenResponse2;
				}
				// The wire carries a plain int32 and the cast does not check it against the enum's
				// declared members, so an unknown number, for example 99, is stored as is.
				GlobalConsts.IntervalRegenTypes intervalRegenType = (GlobalConsts.IntervalRegenTypes)reader.ReadInt32();
				obj.IntervalRegenType = intervalRegenType;
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.AcquireRewardFromIntervalRegenResponse acquireRewardFromIntervalRegenResponse3 = new SM_Share.ClientServerPacket.ToClient.AcquireRewardFromIntervalRegenResponse();
					ProtoReader.NoteObject(acquireRewardFromIntervalRegenResponse3, reader);
					obj = acquireRewardFromIntervalRegenResponse3;
				}
				// Keeps the current list reference in list so the step after the loop can tell
				// whether a new list had to be created or the existing one was appended to in
				// place.
				List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> acquireItemList = obj.AcquireItemList;
				List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> list = acquireItemList;
				if (acquireItemList == null)
				{
					acquireItemList = new List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData>();
				}
				// Repeated entries of field 3 usually sit next to each other on the wire, so the
				// field number is saved and the do-while keeps reading while the next header
				// carries the same number.
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> obj2 = acquireItemList;
					// Each list element is its own length-delimited sub-message; StartSubItem
					// limits the nested Read to that element's bytes, and EndSubItem moves the
					// reader past it.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Casting null picks the CountableItemData overload and makes it build a fresh
					// item for every entry, so elements never merge into one another.
					SM_Share.ClientServerPacket.ShareFormat.CountableItemData item = Read((SM_Share.ClientServerPacket.ShareFormat.CountableItemData)null, reader);
					ProtoReader.EndSubItem(token, reader);
					obj2.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				// Assigns the property only when a new list was created. Example: AcquireItemList
				// null and two entries on the wire gives a new two-item list assigned to obj. An
				// existing one-item list with two entries gives the same list, now holding three
				// items, with no reassignment. A later, non-adjacent run of field 3 comes through
				// this case again and appends to that list.
				List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> acquireItemList2 = ((list == acquireItemList) ? null : acquireItemList);
				if (acquireItemList2 != null)
				{
					obj.AcquireItemList = acquireItemList2;
				}
				break;
			}
			case 4:
			{
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.AcquireRewardFromIntervalRegenResponse acquireRewardFromIntervalRegenResponse4 = new SM_Share.ClientServerPacket.ToClient.AcquireRewardFromIntervalRegenResponse();
					ProtoReader.NoteObject(acquireRewardFromIntervalRegenResponse4, reader);
					obj = acquireRewardFromIntervalRegenResponse4;
				}
				int useIntervalRegenCount = reader.ReadInt32();
				obj.UseIntervalRegenCount = useIntervalRegenCount;
				break;
			}
			// Unknown field numbers still create obj, so a message holding only unknown fields
			// yields an object, and SkipField discards the payload whatever its wire type.
			default:
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.AcquireRewardFromIntervalRegenResponse acquireRewardFromIntervalRegenResponse5 = new SM_Share.ClientServerPacket.ToClient.AcquireRewardFromIntervalRegenResponse();
					ProtoReader.NoteObject(acquireRewardFromIntervalRegenResponse5, reader);
					obj = acquireRewardFromIntervalRegenResponse5;
				}
				reader.SkipField();
				break;
			}
		}
		// Reached with obj still null only when the caller passed null and the message had no
		// fields; returning a new instance means the result is never null.
		if (obj == null)
		{
			SM_Share.ClientServerPacket.ToClient.AcquireRewardFromIntervalRegenResponse acquireRewardFromIntervalRegenResponse6 = new SM_Share.ClientServerPacket.ToClient.AcquireRewardFromIntervalRegenResponse();
			ProtoReader.NoteObject(acquireRewardFromIntervalRegenResponse6, reader);
			obj = acquireRewardFromIntervalRegenResponse6;
		}
		return obj;
	}

	/// <summary>
	/// Writes an AcquireUnityAdsRewardResponse as seven optional fields, two of them nested and two
	/// of them durations; any value left at its default produces no bytes.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse obj, ProtoWriter writer)
	{
		// Only the exact type is accepted; a subclass instance throws here, because this writer
		// knows only the base type's fields and would silently drop the rest.
		if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse), obj.GetType());
		}
		int resultNumber = obj.ResultNumber;
		// Zero is not written, so on reading the property keeps whatever a new instance holds; the
		// same rule applies to every int field below.
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(resultNumber, writer);
		}
		SM_Share.ClientServerPacket.ShareFormat.FlowerpotData flowerpot = obj.Flowerpot;
		if (flowerpot != null)
		{
			// Nested messages use the length-delimited wire type; StartSubItem and EndSubItem
			// frame the bytes that the FlowerpotData Write overload produces so the reader can
			// find where they end.
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(flowerpot, writer);
			Write(flowerpot, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		int playCount = obj.PlayCount;
		if (playCount != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(playCount, writer);
		}
		int leftPlayCount = obj.LeftPlayCount;
		if (leftPlayCount != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(leftPlayCount, writer);
		}
		TimeSpan playCountResetLeftTime = obj.PlayCountResetLeftTime;
		// A zero duration is left out, just as zero ints are; any other duration, including a
		// negative one, is written.
		if (!(playCountResetLeftTime == TimeSpan.Zero))
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			// BclHelpers encodes the TimeSpan in protobuf-net's own layout, which is why field 5
			// uses the length-delimited wire type and not Variant; reading must go through
			// BclHelpers.ReadTimeSpan to match.
			BclHelpers.WriteTimeSpan(playCountResetLeftTime, writer);
		}
		TimeSpan cooldownExpireLeftTime = obj.CooldownExpireLeftTime;
		if (!(cooldownExpireLeftTime == TimeSpan.Zero))
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			BclHelpers.WriteTimeSpan(cooldownExpireLeftTime, writer);
		}
		int totalPlayCount = obj.TotalPlayCount;
		if (totalPlayCount != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(totalPlayCount, writer);
		}
	}

	/// <summary>
	/// Reads the seven fields that the Write above produces, using the same field numbers; the
	/// nested Flowerpot goes to the FlowerpotData Read overload inside a sub-item frame.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse Read(SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse obj, ProtoReader reader)
	{
		while (reader.ReadFieldHeader() > 0)
		{
			switch (reader.FieldNumber)
			{
			case 1:
			{
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse acquireUnityAdsRewardResponse = new SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse();
					ProtoReader.NoteObject(acquireUnityAdsRewardResponse, reader);
					obj = acquireUnityAdsRewardResponse;
				}
				int resultNumber = reader.ReadInt32();
				obj.ResultNumber = resultNumber;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse acquireUnityAdsRewardResponse2 = new SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse();
					ProtoReader.NoteObject(acquireUnityAdsRewardResponse2, reader);
					obj = acquireUnityAdsRewardResponse2;
				}
				// Passes the current Flowerpot into the nested Read, so a second occurrence of
				// field 2 merges into the instance built by the first instead of replacing it.
				SM_Share.ClientServerPacket.ShareFormat.FlowerpotData flowerpot = obj.Flowerpot;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				SM_Share.ClientServerPacket.ShareFormat.FlowerpotData flowerpotData = Read(flowerpot, reader);
				ProtoReader.EndSubItem(token, reader);
				flowerpot = flowerpotData;
				// The property is set only when the nested Read returns an object; when it already
				// held one, merging changed that object in place.
				if (flowerpot != null)
				{
					obj.Flowerpot = flowerpot;
				}
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse acquireUnityAdsRewardResponse3 = new SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse();
					ProtoReader.NoteObject(acquireUnityAdsRewardResponse3, reader);
					obj = acquireUnityAdsRewardResponse3;
				}
				int playCount = reader.ReadInt32();
				obj.PlayCount = playCount;
				break;
			}
			case 4:
			{
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse acquireUnityAdsRewardResponse4 = new SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse();
					ProtoReader.NoteObject(acquireUnityAdsRewardResponse4, reader);
					obj = acquireUnityAdsRewardResponse4;
				}
				int leftPlayCount = reader.ReadInt32();
				obj.LeftPlayCount = leftPlayCount;
				break;
			}
			case 5:
			{
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse acquireUnityAdsRewardResponse5 = new SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse();
					ProtoReader.NoteObject(acquireUnityAdsRewardResponse5, reader);
					obj = acquireUnityAdsRewardResponse5;
				}
				// Decodes the duration written by BclHelpers.WriteTimeSpan; field 6 uses the same
				// call.
				TimeSpan playCountResetLeftTime = BclHelpers.ReadTimeSpan(reader);
				obj.PlayCountResetLeftTime = playCountResetLeftTime;
				break;
			}
			case 6:
			{
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse acquireUnityAdsRewardResponse6 = new SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse();
					ProtoReader.NoteObject(acquireUnityAdsRewardResponse6, reader);
					obj = acquireUnityAdsRewardResponse6;
				}
				TimeSpan cooldownExpireLeftTime = BclHelpers.ReadTimeSpan(reader);
				obj.CooldownExpireLeftTime = cooldownExpireLeftTime;
				break;
			}
			case 7:
			{
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse acquireUnityAdsRewardResponse7 = new SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse();
					ProtoReader.NoteObject(acquireUnityAdsRewardResponse7, reader);
					obj = acquireUnityAdsRewardResponse7;
				}
				int totalPlayCount = reader.ReadInt32();
				obj.TotalPlayCount = totalPlayCount;
				break;
			}
			default:
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse acquireUnityAdsRewardResponse8 = new SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse();
					ProtoReader.NoteObject(acquireUnityAdsRewardResponse8, reader);
					obj = acquireUnityAdsRewardResponse8;
				}
				reader.SkipField();
				break;
			}
		}
		if (obj == null)
		{
			SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse acquireUnityAdsRewardResponse9 = new SM_Share.ClientServerPacket.ToClient.AcquireUnityAdsRewardResponse();
			ProtoReader.NoteObject(acquireUnityAdsRewardResponse9, reader);
			obj = acquireUnityAdsRewardResponse9;
		}
		return obj;
	}

	/// <summary>
	/// Writes a BuyBadgeResponse as four optional numeric fields, each left out when it is zero.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.BuyBadgeResponse obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.BuyBadgeResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.BuyBadgeResponse), obj.GetType());
		}
		int resultNumber = obj.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(resultNumber, writer);
		}
		short badgeId = obj.BadgeId;
		if (badgeId != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			// BadgeId is a short and goes through WriteInt16 as a varint; the Read below must use
			// ReadInt16 to get back the same type.
			ProtoWriter.WriteInt16(badgeId, writer);
		}
		int useStar = obj.UseStar;
		if (useStar != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(useStar, writer);
		}
		int useMoney = obj.UseMoney;
		if (useMoney != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(useMoney, writer);
		}
	}

	/// <summary>
	/// Reads the four BuyBadgeResponse fields under the numbers the Write above uses: 1 result, 2
	/// badge, 3 star cost, 4 money cost.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToClient.BuyBadgeResponse Read(SM_Share.ClientServerPacket.ToClient.BuyBadgeResponse obj, ProtoReader reader)
	{
		while (reader.ReadFieldHeader() > 0)
		{
			switch (reader.FieldNumber)
			{
			case 1:
			{
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.BuyBadgeResponse buyBadgeResponse = new SM_Share.ClientServerPacket.ToClient.BuyBadgeResponse();
					ProtoReader.NoteObject(buyBadgeResponse, reader);
					obj = buyBadgeResponse;
				}
				int resultNumber = reader.ReadInt32();
				obj.ResultNumber = resultNumber;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.BuyBadgeResponse buyBadgeResponse2 = new SM_Share.ClientServerPacket.ToClient.BuyBadgeResponse();
					ProtoReader.NoteObject(buyBadgeResponse2, reader);
					obj = buyBadgeResponse2;
				}
				// Reads field 2 as a 16-bit value to match the short property.
				short badgeId = reader.ReadInt16();
				obj.BadgeId = badgeId;
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.BuyBadgeResponse buyBadgeResponse3 = new SM_Share.ClientServerPacket.ToClient.BuyBadgeResponse();
					ProtoReader.NoteObject(buyBadgeResponse3, reader);
					obj = buyBadgeResponse3;
				}
				int useStar = reader.ReadInt32();
				obj.UseStar = useStar;
				break;
			}
			case 4:
			{
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.BuyBadgeResponse buyBadgeResponse4 = new SM_Share.ClientServerPacket.ToClient.BuyBadgeResponse();
					ProtoReader.NoteObject(buyBadgeResponse4, reader);
					obj = buyBadgeResponse4;
				}
				int useMoney = reader.ReadInt32();
				obj.UseMoney = useMoney;
				break;
			}
			default:
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.BuyBadgeResponse buyBadgeResponse5 = new SM_Share.ClientServerPacket.ToClient.BuyBadgeResponse();
					ProtoReader.NoteObject(buyBadgeResponse5, reader);
					obj = buyBadgeResponse5;
				}
				reader.SkipField();
				break;
			}
		}
		if (obj == null)
		{
			SM_Share.ClientServerPacket.ToClient.BuyBadgeResponse buyBadgeResponse6 = new SM_Share.ClientServerPacket.ToClient.BuyBadgeResponse();
			ProtoReader.NoteObject(buyBadgeResponse6, reader);
			obj = buyBadgeResponse6;
		}
		return obj;
	}

	/// <summary>
	/// Writes the result number and, when present, the bought market product as a nested message in
	/// field 2.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.BuyMarketProductResponse obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.BuyMarketProductResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.BuyMarketProductResponse), obj.GetType());
		}
		int resultNumber = obj.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(resultNumber, writer);
		}
		ShopMarketProductInfo buyMarketProduct = obj.BuyMarketProduct;
		if (buyMarketProduct != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(buyMarketProduct, writer);
			// The static type ShopMarketProductInfo picks the matching Write overload in this
			// class; the token from StartSubItem must be passed to EndSubItem so the length prefix
			// is filled in.
			Write(buyMarketProduct, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
	}

	/// <summary>
	/// Reads the result number and the nested market product; when obj is passed in with a product
	/// already set, a field 2 merges into that product.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToClient.BuyMarketProductResponse Read(SM_Share.ClientServerPacket.ToClient.BuyMarketProductResponse obj, ProtoReader reader)
	{
		while (reader.ReadFieldHeader() > 0)
		{
			switch (reader.FieldNumber)
			{
			case 1:
			{
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.BuyMarketProductResponse buyMarketProductResponse = new SM_Share.ClientServerPacket.ToClient.BuyMarketProductResponse();
					ProtoReader.NoteObject(buyMarketProductResponse, reader);
					obj = buyMarketProductResponse;
				}
				int resultNumber = reader.ReadInt32();
				obj.ResultNumber = resultNumber;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.BuyMarketProductResponse buyMarketProductResponse2 = new SM_Share.ClientServerPacket.ToClient.BuyMarketProductResponse();
					ProtoReader.NoteObject(buyMarketProductResponse2, reader);
					obj = buyMarketProductResponse2;
				}
				// Same merge pattern as Flowerpot above: the existing value goes into the nested
				// Read and is reassigned only when the result is not null.
				ShopMarketProductInfo buyMarketProduct = obj.BuyMarketProduct;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				ShopMarketProductInfo shopMarketProductInfo = Read(buyMarketProduct, reader);
				ProtoReader.EndSubItem(token, reader);
				buyMarketProduct = shopMarketProductInfo;
				if (buyMarketProduct != null)
				{
					obj.BuyMarketProduct = buyMarketProduct;
				}
				break;
			}
			default:
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.BuyMarketProductResponse buyMarketProductResponse3 = new SM_Share.ClientServerPacket.ToClient.BuyMarketProductResponse();
					ProtoReader.NoteObject(buyMarketProductResponse3, reader);
					obj = buyMarketProductResponse3;
				}
				reader.SkipField();
				break;
			}
		}
		if (obj == null)
		{
			SM_Share.ClientServerPacket.ToClient.BuyMarketProductResponse buyMarketProductResponse4 = new SM_Share.ClientServerPacket.ToClient.BuyMarketProductResponse();
			ProtoReader.NoteObject(buyMarketProductResponse4, reader);
			obj = buyMarketProductResponse4;
		}
		return obj;
	}

	/// <summary>
	/// Writes the result number and, when present, the bought normal product as a nested message in
	/// field 2, the same layout as the market product response.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.BuyNormalProductResponse obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.BuyNormalProductResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.BuyNormalProductResponse), obj.GetType());
		}
		int resultNumber = obj.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(resultNumber, writer);
		}
		ShopNormalProductInfo buyNormalProduct = obj.BuyNormalProduct;
		if (buyNormalProduct != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(buyNormalProduct, writer);
			Write(buyNormalProduct, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
	}

	/// <summary>
	/// Reads the normal-product response; like the other readers it returns a new instance for an
	/// empty message.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToClient.BuyNormalProductResponse Read(SM_Share.ClientServerPacket.ToClient.BuyNormalProductResponse obj, ProtoReader reader)
	{
		while (reader.ReadFieldHeader() > 0)
		{
			switch (reader.FieldNumber)
			{
			case 1:
			{
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.BuyNormalProductResponse buyNormalProductResponse = new SM_Share.ClientServerPacket.ToClient.BuyNormalProductResponse();
					ProtoReader.NoteObject(buyNormalProductResponse, reader);
					obj = buyNormalProductResponse;
				}
				int resultNumber = reader.ReadInt32();
				obj.ResultNumber = resultNumber;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.BuyNormalProductResponse buyNormalProductResponse2 = new SM_Share.ClientServerPacket.ToClient.BuyNormalProductResponse();
					ProtoReader.NoteObject(buyNormalProductResponse2, reader);
					obj = buyNormalProductResponse2;
				}
				// Passing the existing product lets a repeated field 2 merge into it; the
				// ShopNormalProductInfo overload does the nested parse.
				ShopNormalProductInfo buyNormalProduct = obj.BuyNormalProduct;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				ShopNormalProductInfo shopNormalProductInfo = Read(buyNormalProduct, reader);
				ProtoReader.EndSubItem(token, reader);
				buyNormalProduct = shopNormalProductInfo;
				if (buyNormalProduct != null)
				{
					obj.BuyNormalProduct = buyNormalProduct;
				}
				break;
			}
			default:
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.BuyNormalProductResponse buyNormalProductResponse3 = new SM_Share.ClientServerPacket.ToClient.BuyNormalProductResponse();
					ProtoReader.NoteObject(buyNormalProductResponse3, reader);
					obj = buyNormalProductResponse3;
				}
				reader.SkipField();
				break;
			}
		}
		if (obj == null)
		{
			SM_Share.ClientServerPacket.ToClient.BuyNormalProductResponse buyNormalProductResponse4 = new SM_Share.ClientServerPacket.ToClient.BuyNormalProductResponse();
			ProtoReader.NoteObject(buyNormalProductResponse4, reader);
			obj = buyNormalProductResponse4;
		}
		return obj;
	}

	/// <summary>
	/// Writes the result number and the explore id as fields 1 and 2; a zero explore id is not
	/// sent.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.CancelExploreResponse obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.CancelExploreResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.CancelExploreResponse), obj.GetType());
		}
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
	}

	/// <summary>
	/// Reads the two CancelExploreResponse fields; any other field number is skipped, so newer
	/// fields from the other side do not break parsing.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToClient.CancelExploreResponse Read(SM_Share.ClientServerPacket.ToClient.CancelExploreResponse obj, ProtoReader reader)
	{
		while (reader.ReadFieldHeader() > 0)
		{
			switch (reader.FieldNumber)
			{
			case 1:
			{
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.CancelExploreResponse cancelExploreResponse = new SM_Share.ClientServerPacket.ToClient.CancelExploreResponse();
					ProtoReader.NoteObject(cancelExploreResponse, reader);
					obj = cancelExploreResponse;
				}
				int resultNumber = reader.ReadInt32();
				obj.ResultNumber = resultNumber;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.CancelExploreResponse cancelExploreResponse2 = new SM_Share.ClientServerPacket.ToClient.CancelExploreResponse();
					ProtoReader.NoteObject(cancelExploreResponse2, reader);
					obj = cancelExploreResponse2;
				}
				int exploreId = reader.ReadInt32();
				obj.ExploreId = exploreId;
				break;
			}
			default:
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.CancelExploreResponse cancelExploreResponse3 = new SM_Share.ClientServerPacket.ToClient.CancelExploreResponse();
					ProtoReader.NoteObject(cancelExploreResponse3, reader);
					obj = cancelExploreResponse3;
				}
				reader.SkipField();
				break;
			}
		}
		if (obj == null)
		{
			SM_Share.ClientServerPacket.ToClient.CancelExploreResponse cancelExploreResponse4 = new SM_Share.ClientServerPacket.ToClient.CancelExploreResponse();
			ProtoReader.NoteObject(cancelExploreResponse4, reader);
			obj = cancelExploreResponse4;
		}
		return obj;
	}

	/// <summary>
	/// Writes the result number and, when present, the flowerpot state as a nested message in field
	/// 2, the same layout as the Unity Ads response uses for its field 2.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.CancelFlowerSeedResponse obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.CancelFlowerSeedResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.CancelFlowerSeedResponse), obj.GetType());
		}
		int resultNumber = obj.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(resultNumber, writer);
		}
		SM_Share.ClientServerPacket.ShareFormat.FlowerpotData flowerpot = obj.Flowerpot;
		if (flowerpot != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(flowerpot, writer);
			Write(flowerpot, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
	}

	/// <summary>
	/// Reads the cancel-seed response; the nested flowerpot is parsed inside its own sub-item frame
	/// so that its fields do not mix with the outer ones.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToClient.CancelFlowerSeedResponse Read(SM_Share.ClientServerPacket.ToClient.CancelFlowerSeedResponse obj, ProtoReader reader)
	{
		while (reader.ReadFieldHeader() > 0)
		{
			switch (reader.FieldNumber)
			{
			case 1:
			{
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.CancelFlowerSeedResponse cancelFlowerSeedResponse = new SM_Share.ClientServerPacket.ToClient.CancelFlowerSeedResponse();
					ProtoReader.NoteObject(cancelFlowerSeedResponse, reader);
					obj = cancelFlowerSeedResponse;
				}
				int resultNumber = reader.ReadInt32();
				obj.ResultNumber = resultNumber;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.CancelFlowerSeedResponse cancelFlowerSeedResponse2 = new SM_Share.ClientServerPacket.ToClient.CancelFlowerSeedResponse();
					ProtoReader.NoteObject(cancelFlowerSeedResponse2, reader);
					obj = cancelFlowerSeedResponse2;
				}
				// The existing Flowerpot is handed to the nested Read so that repeated occurrences
				// merge, and is set back only when the result is not null.
				SM_Share.ClientServerPacket.ShareFormat.FlowerpotData flowerpot = obj.Flowerpot;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				SM_Share.ClientServerPacket.ShareFormat.FlowerpotData flowerpotData = Read(flowerpot, reader);
				ProtoReader.EndSubItem(token, reader);
				flowerpot = flowerpotData;
				if (flowerpot != null)
				{
					obj.Flowerpot = flowerpot;
				}
				break;
			}
			default:
				if (obj == null)
				{
					SM_Share.ClientServerPacket.ToClient.CancelFlowerSeedResponse cancelFlowerSeedResponse3 = new SM_Share.ClientServerPacket.ToClient.CancelFlowerSeedResponse();
					ProtoReader.NoteObject(cancelFlowerSeedResponse3, reader);
					obj = cancelFlowerSeedResponse3;
				}
				reader.SkipField();
				break;
			}
		}
		if (obj == null)
		{
			SM_Share.ClientServerPacket.ToClient.CancelFlowerSeedResponse cancelFlowerSeedResponse4 = new SM_Share.ClientServerPacket.ToClient.CancelFlowerSeedResponse();
			ProtoReader.NoteObject(cancelFlowerSeedResponse4, reader);
			obj = cancelFlowerSeedResponse4;
		}
		return obj;
	}

	/// <summary>
	/// Writes a ChangeAvataResponse as five optional int fields, each left out when it is zero.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.ChangeAvataResponse obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.ChangeAvataResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.ChangeAvataResponse), obj.GetType());
		}
		int resultNumber = obj.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(resultNumber, writer);
		}
		int avataId = obj.AvataId;
		if (avataId != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(avataId, writer);
		}
		int avataIllustId = obj.AvataIllustId;
		if (avataIllustId != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(avataIllustId, writer);
		}
		// Field numbers belong to each message: here UseMoney is field 4 and UseStar field 5, the
		// reverse of BuyBadgeResponse, so any reader of this message must use these numbers.
		int useMoney = obj.UseMoney;
		if (useMoney != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(useMoney, writer);
		}
		int useStar = obj.UseStar;
		if (useStar != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(useStar, writer);
		}
	}
}
