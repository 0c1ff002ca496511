/*
 * Converts several client request messages to and from the protobuf wire format, using
 * protobuf-net's low-level ProtoReader and ProtoWriter as static overloads on a partial TypeModel
 * subclass. Each Write overload first rejects subtypes. It then emits fields in ascending
 * field-number order and leaves out any field whose value is the type default, so a zero, null,
 * false or zero-length TimeSpan costs no bytes. Each Read overload loops over field headers until
 * the reader signals the end of the message, creating the target object the first time it is
 * needed, assigning recognised fields and skipping the rest. A field absent from the wire leaves
 * the property at whatever the object already held. StartExploreRequest nests ExploreHelpUser
 * sub-messages, which are written by that type's own Write overload inside a
 * StartSubItem/EndSubItem pair.
 */
using static GlobalConsts;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using SM_Share.ClientServerPacket.ToServer;
using System;
using System.Collections.Generic;

public sealed partial class SMClientPacketDataSerializerRequest : TypeModel
{
	/// <summary>
	/// Builds or fills a ResetTreasureHuntRequest from the reader's current message. If the caller
	/// passes an existing instance, each field present on the wire overwrites its property and
	/// absent fields keep their old values. If it passes null, a new instance is made when the
	/// first header arrives, or after the loop for an empty message, so the result is never null.
	/// Field numbers map as 1 UserKey, 2 UserUUID and 3 ServerKey, then two per slot: slot n has
	/// its type at field 2n+2 and its id at 2n+3, so slot 4 uses fields 10 and 11.
	/// </summary>
	private static ResetTreasureHuntRequest Read(ResetTreasureHuntRequest value, ProtoReader reader)
	{
		for (;;)
		{
			// ReadFieldHeader returns the next field number and records its wire type for the
			// following Read call. It returns zero when the message has no more fields, and the
			// else branch at the bottom turns that into the loop exit.
			int num = reader.ReadFieldHeader();
			int num2 = num;
			long num3;
			if (num2 > 0)
			{
				// The nested tests act as a switch on field number. Fields may arrive in any
				// order, and if a field number repeats, the later value overwrites the earlier
				// one.
				if (num2 != 1)
				{
					if (num2 != 2)
					{
						if (num2 != 3)
						{
							if (num2 != 4)
							{
								if (num2 != 5)
								{
									if (num2 != 6)
									{
										if (num2 != 7)
										{
											if (num2 != 8)
											{
												if (num2 != 9)
												{
													if (num2 != 10)
													{
														if (num2 != 11)
														{
															if (num2 != 12)
															{
																if (num2 != 13)
																{
																	if (num2 != 14)
																	{
																		if (num2 != 15)
																		{
																			// Unknown field number: the object is still created,
																			// as in every other branch, and then SkipField
																			// consumes the value according to the wire type just
																			// read. This keeps the loop aligned on the next
																			// header when a sender includes fields this reader
																			// does not know.
																			if (value == null)
																			{
																				ResetTreasureHuntRequest resetTreasureHuntRequest = new ResetTreasureHuntRequest();
																				// NoteObject registers the new instance with the
																				// reader right after creation and before any
																				// property is set. Every creation site in these
																				// readers repeats this same three-step pattern.
																				ProtoReader.NoteObject(resetTreasureHuntRequest, reader);
																				value = resetTreasureHuntRequest;
																			}
																			reader.SkipField();
																		}
																		else
																		{
																			// Field 15, the sixth slot's id, read as a 32-bit
																			// integer.
																			int num4 = reader.ReadInt32();
																			if (value == null)
																			{
																				ResetTreasureHuntRequest resetTreasureHuntRequest = new ResetTreasureHuntRequest();
																				ProtoReader.NoteObject(resetTreasureHuntRequest, reader);
																				value = resetTreasureHuntRequest;
																			}
																			value.Slot_6_MandrakeId = num4;
																		}
																	}
																	else
																	{
																		// Field 14. The integer is cast to MandrakeTypes
																		// without a range check, so a number that matches no
																		// named member is kept as is rather than rejected.
																		MandrakeTypes slot_6_MandrakeType = (MandrakeTypes)reader.ReadInt32();
																		if (value == null)
																		{
																			ResetTreasureHuntRequest resetTreasureHuntRequest = new ResetTreasureHuntRequest();
																			ProtoReader.NoteObject(resetTreasureHuntRequest, reader);
																			value = resetTreasureHuntRequest;
																		}
																		value.Slot_6_MandrakeType = slot_6_MandrakeType;
																	}
																}
																else
																{
																	int num5 = reader.ReadInt32();
																	if (value == null)
																	{
																		ResetTreasureHuntRequest resetTreasureHuntRequest = new ResetTreasureHuntRequest();
																		ProtoReader.NoteObject(resetTreasureHuntRequest, reader);
																		value = resetTreasureHuntRequest;
																	}
																	value.Slot_5_MandrakeId = num5;
																}
															}
															else
															{
																MandrakeTypes slot_5_MandrakeType = (MandrakeTypes)reader.ReadInt32();
																if (value == null)
																{
																	ResetTreasureHuntRequest resetTreasureHuntRequest = new ResetTreasureHuntRequest();
																	ProtoReader.NoteObject(resetTreasureHuntRequest, reader);
																	value = resetTreasureHuntRequest;
																}
																value.Slot_5_MandrakeType = slot_5_MandrakeType;
															}
														}
														else
														{
															int num6 = reader.ReadInt32();
															if (value == null)
															{
																ResetTreasureHuntRequest resetTreasureHuntRequest = new ResetTreasureHuntRequest();
																ProtoReader.NoteObject(resetTreasureHuntRequest, reader);
																value = resetTreasureHuntRequest;
															}
															value.Slot_4_MandrakeId = num6;
														}
													}
													else
													{
														MandrakeTypes slot_4_MandrakeType = (MandrakeTypes)reader.ReadInt32();
														if (value == null)
														{
															ResetTreasureHuntRequest resetTreasureHuntRequest = new ResetTreasureHuntRequest();
															ProtoReader.NoteObject(resetTreasureHuntRequest, reader);
															value = resetTreasureHuntRequest;
														}
														value.Slot_4_MandrakeType = slot_4_MandrakeType;
													}
												}
												else
												{
													int num7 = reader.ReadInt32();
													if (value == null)
													{
														ResetTreasureHuntRequest resetTreasureHuntRequest = new ResetTreasureHuntRequest();
														ProtoReader.NoteObject(resetTreasureHuntRequest, reader);
														value = resetTreasureHuntRequest;
													}
													value.Slot_3_MandrakeId = num7;
												}
											}
											else
											{
												// Field 8, the third slot's type, following the 2n+2
												// rule: 2 × 3 + 2 = 8.
												MandrakeTypes slot_3_MandrakeType = (MandrakeTypes)reader.ReadInt32();
												if (value == null)
												{
													ResetTreasureHuntRequest resetTreasureHuntRequest = new ResetTreasureHuntRequest();
													ProtoReader.NoteObject(resetTreasureHuntRequest, reader);
													value = resetTreasureHuntRequest;
												}
												value.Slot_3_MandrakeType = slot_3_MandrakeType;
											}
										}
										else
										{
											int num8 = reader.ReadInt32();
											if (value == null)
											{
												ResetTreasureHuntRequest resetTreasureHuntRequest = new ResetTreasureHuntRequest();
												ProtoReader.NoteObject(resetTreasureHuntRequest, reader);
												value = resetTreasureHuntRequest;
											}
											value.Slot_2_MandrakeId = num8;
										}
									}
									else
									{
										MandrakeTypes slot_2_MandrakeType = (MandrakeTypes)reader.ReadInt32();
										if (value == null)
										{
											ResetTreasureHuntRequest resetTreasureHuntRequest = new ResetTreasureHuntRequest();
											ProtoReader.NoteObject(resetTreasureHuntRequest, reader);
											value = resetTreasureHuntRequest;
										}
										value.Slot_2_MandrakeType = slot_2_MandrakeType;
									}
								}
								else
								{
									int num9 = reader.ReadInt32();
									if (value == null)
									{
										ResetTreasureHuntRequest resetTreasureHuntRequest = new ResetTreasureHuntRequest();
										ProtoReader.NoteObject(resetTreasureHuntRequest, reader);
										value = resetTreasureHuntRequest;
									}
									value.Slot_1_MandrakeId = num9;
								}
							}
							else
							{
								MandrakeTypes slot_1_MandrakeType = (MandrakeTypes)reader.ReadInt32();
								if (value == null)
								{
									ResetTreasureHuntRequest resetTreasureHuntRequest = new ResetTreasureHuntRequest();
									ProtoReader.NoteObject(resetTreasureHuntRequest, reader);
									value = resetTreasureHuntRequest;
								}
								value.Slot_1_MandrakeType = slot_1_MandrakeType;
							}
						}
						else
						{
							int serverKey = reader.ReadInt32();
							if (value == null)
							{
								ResetTreasureHuntRequest resetTreasureHuntRequest = new ResetTreasureHuntRequest();
								ProtoReader.NoteObject(resetTreasureHuntRequest, reader);
								value = resetTreasureHuntRequest;
							}
							value.ServerKey = serverKey;
						}
					}
					else
					{
						string userUUID = reader.ReadString();
						if (value == null)
						{
							ResetTreasureHuntRequest resetTreasureHuntRequest = new ResetTreasureHuntRequest();
							ProtoReader.NoteObject(resetTreasureHuntRequest, reader);
							value = resetTreasureHuntRequest;
						}
						// A null result from ReadString leaves any UserUUID already on a passed-in
						// instance untouched.
						if (userUUID != null)
						{
							value.UserUUID = userUUID;
						}
					}
				}
				else
				{
					// Field 1, read as a 64-bit integer into UserKey. The variable is declared at
					// loop scope but used only here.
					num3 = reader.ReadInt64();
					if (value == null)
					{
						ResetTreasureHuntRequest resetTreasureHuntRequest = new ResetTreasureHuntRequest();
						ProtoReader.NoteObject(resetTreasureHuntRequest, reader);
						value = resetTreasureHuntRequest;
					}
					value.UserKey = num3;
				}
			}
			else
			{
				// A field number of zero or below marks the end of this message.
				break;
			}
		}
		// Covers an empty message read with a null value, so callers always get an instance back.
		if (value == null)
		{
			ResetTreasureHuntRequest resetTreasureHuntRequest = new ResetTreasureHuntRequest();
			ProtoReader.NoteObject(resetTreasureHuntRequest, reader);
			value = resetTreasureHuntRequest;
		}
		return value;
	}

	/// <summary>
	/// Writes SellInventoryItemRequest fields 1 to 7 in order. Every field is guarded by a default
	/// check, so a request with only UserKey set to 42 produces one header for field 1 followed by
	/// the varint 42 and nothing else.
	/// </summary>
	private static void Write(SellInventoryItemRequest value, ProtoWriter writer)
	{
		// Only the exact type is accepted. An instance of any derived class makes
		// ThrowUnexpectedSubtype raise an error rather than being written as the base type.
		if (((object)value).GetType() != typeof(SellInventoryItemRequest))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SellInventoryItemRequest), ((object)value).GetType());
		}
		long userKey = value.UserKey;
		// Zero is the default and is left off the wire. Because the matching Read does not touch
		// UserKey when field 1 is absent, zero and unset cannot be told apart after a round trip.
		if (userKey != 0L)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt64(userKey, writer);
		}
		string userUUID = value.UserUUID;
		// Only null is skipped. An empty string is still written as field 2 with length zero.
		if (userUUID != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(userUUID, writer);
		}
		int serverKey = value.ServerKey;
		if (serverKey != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(serverKey, writer);
		}
		int sellInventoryItemId = value.SellInventoryItemId;
		if (sellInventoryItemId != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(sellInventoryItemId, writer);
		}
		int sellInventoryItemCount = value.SellInventoryItemCount;
		if (sellInventoryItemCount != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(sellInventoryItemCount, writer);
		}
		int acquireMoney = value.AcquireMoney;
		if (acquireMoney != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(acquireMoney, writer);
		}
		int currentSellInventoryItemCount = value.CurrentSellInventoryItemCount;
		if (currentSellInventoryItemCount != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(currentSellInventoryItemCount, writer);
		}
	}

	/// <summary>
	/// Same loop shape as the ResetTreasureHuntRequest reader, here for SellInventoryItemRequest
	/// fields 1 to 7, matching the numbers and wire types its Write overload emits.
	/// </summary>
	private static SellInventoryItemRequest Read(SellInventoryItemRequest value, ProtoReader reader)
	{
		for (;;)
		{
			int num = reader.ReadFieldHeader();
			int num2 = num;
			long num3;
			if (num2 > 0)
			{
				if (num2 != 1)
				{
					if (num2 != 2)
					{
						if (num2 != 3)
						{
							if (num2 != 4)
							{
								if (num2 != 5)
								{
									if (num2 != 6)
									{
										if (num2 != 7)
										{
											if (value == null)
											{
												SellInventoryItemRequest sellInventoryItemRequest = new SellInventoryItemRequest();
												ProtoReader.NoteObject(sellInventoryItemRequest, reader);
												value = sellInventoryItemRequest;
											}
											// Any field number above 7 is consumed and ignored.
											reader.SkipField();
										}
										else
										{
											int num4 = reader.ReadInt32();
											if (value == null)
											{
												SellInventoryItemRequest sellInventoryItemRequest = new SellInventoryItemRequest();
												ProtoReader.NoteObject(sellInventoryItemRequest, reader);
												value = sellInventoryItemRequest;
											}
											value.CurrentSellInventoryItemCount = num4;
										}
									}
									else
									{
										int num5 = reader.ReadInt32();
										if (value == null)
										{
											SellInventoryItemRequest sellInventoryItemRequest = new SellInventoryItemRequest();
											ProtoReader.NoteObject(sellInventoryItemRequest, reader);
											value = sellInventoryItemRequest;
										}
										value.AcquireMoney = num5;
									}
								}
								else
								{
									int num6 = reader.ReadInt32();
									if (value == null)
									{
										SellInventoryItemRequest sellInventoryItemRequest = new SellInventoryItemRequest();
										ProtoReader.NoteObject(sellInventoryItemRequest, reader);
										value = sellInventoryItemRequest;
									}
									value.SellInventoryItemCount = num6;
								}
							}
							else
							{
								int num7 = reader.ReadInt32();
								if (value == null)
								{
									SellInventoryItemRequest sellInventoryItemRequest = new SellInventoryItemRequest();
									ProtoReader.NoteObject(sellInventoryItemRequest, reader);
									value = sellInventoryItemRequest;
								}
								value.SellInventoryItemId = num7;
							}
						}
						else
						{
							int serverKey = reader.ReadInt32();
							if (value == null)
							{
								SellInventoryItemRequest sellInventoryItemRequest = new SellInventoryItemRequest();
								ProtoReader.NoteObject(sellInventoryItemRequest, reader);
								value = sellInventoryItemRequest;
							}
							value.ServerKey = serverKey;
						}
					}
					else
					{
						string userUUID = reader.ReadString();
						if (value == null)
						{
							SellInventoryItemRequest sellInventoryItemRequest = new SellInventoryItemRequest();
							ProtoReader.NoteObject(sellInventoryItemRequest, reader);
							value = sellInventoryItemRequest;
						}
						// Null from ReadString leaves UserUUID as it was.
						if (userUUID != null)
						{
							value.UserUUID = userUUID;
						}
					}
				}
				else
				{
					num3 = reader.ReadInt64();
					if (value == null)
					{
						SellInventoryItemRequest sellInventoryItemRequest = new SellInventoryItemRequest();
						ProtoReader.NoteObject(sellInventoryItemRequest, reader);
						value = sellInventoryItemRequest;
					}
					value.UserKey = num3;
				}
			}
			else
			{
				break;
			}
		}
		if (value == null)
		{
			SellInventoryItemRequest sellInventoryItemRequest = new SellInventoryItemRequest();
			ProtoReader.NoteObject(sellInventoryItemRequest, reader);
			value = sellInventoryItemRequest;
		}
		return value;
	}

	/// <summary>
	/// Writes SendPresentToFriendRequest: the shared fields 1 to 3, then TargetFriendUserKey as
	/// field 4 and SenderNick as field 5.
	/// </summary>
	private static void Write(SendPresentToFriendRequest value, ProtoWriter writer)
	{
		if (((object)value).GetType() != typeof(SendPresentToFriendRequest))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SendPresentToFriendRequest), ((object)value).GetType());
		}
		long userKey = value.UserKey;
		if (userKey != 0L)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt64(userKey, writer);
		}
		string userUUID = value.UserUUID;
		if (userUUID != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(userUUID, writer);
		}
		int serverKey = value.ServerKey;
		if (serverKey != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(serverKey, writer);
		}
		// This is a 64-bit key, so it uses WriteInt64. The reader uses ReadInt64 for field 4,
		// which brings values above the 32-bit range back intact.
		long targetFriendUserKey = value.TargetFriendUserKey;
		if (targetFriendUserKey != 0L)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt64(targetFriendUserKey, writer);
		}
		string senderNick = value.SenderNick;
		if (senderNick != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			ProtoWriter.WriteString(senderNick, writer);
		}
	}

	/// <summary>
	/// Reads SendPresentToFriendRequest fields 1 to 5 as its Write overload emits them. Field 4
	/// here is a long, while in the all-friends request field 4 is the nickname string, so the two
	/// layouts differ from field 4 on.
	/// </summary>
	private static SendPresentToFriendRequest Read(SendPresentToFriendRequest value, ProtoReader reader)
	{
		for (;;)
		{
			int num = reader.ReadFieldHeader();
			int num2 = num;
			long num4;
			if (num2 > 0)
			{
				if (num2 != 1)
				{
					if (num2 != 2)
					{
						if (num2 != 3)
						{
							if (num2 != 4)
							{
								if (num2 != 5)
								{
									if (value == null)
									{
										SendPresentToFriendRequest sendPresentToFriendRequest = new SendPresentToFriendRequest();
										ProtoReader.NoteObject(sendPresentToFriendRequest, reader);
										value = sendPresentToFriendRequest;
									}
									reader.SkipField();
								}
								else
								{
									// Field 5, SenderNick. A null result does not overwrite the
									// current value.
									string text = reader.ReadString();
									if (value == null)
									{
										SendPresentToFriendRequest sendPresentToFriendRequest = new SendPresentToFriendRequest();
										ProtoReader.NoteObject(sendPresentToFriendRequest, reader);
										value = sendPresentToFriendRequest;
									}
									if (text != null)
									{
										value.SenderNick = text;
									}
								}
							}
							else
							{
								long num3 = reader.ReadInt64();
								if (value == null)
								{
									SendPresentToFriendRequest sendPresentToFriendRequest = new SendPresentToFriendRequest();
									ProtoReader.NoteObject(sendPresentToFriendRequest, reader);
									value = sendPresentToFriendRequest;
								}
								value.TargetFriendUserKey = num3;
							}
						}
						else
						{
							int serverKey = reader.ReadInt32();
							if (value == null)
							{
								SendPresentToFriendRequest sendPresentToFriendRequest = new SendPresentToFriendRequest();
								ProtoReader.NoteObject(sendPresentToFriendRequest, reader);
								value = sendPresentToFriendRequest;
							}
							value.ServerKey = serverKey;
						}
					}
					else
					{
						string text = reader.ReadString();
						if (value == null)
						{
							SendPresentToFriendRequest sendPresentToFriendRequest = new SendPresentToFriendRequest();
							ProtoReader.NoteObject(sendPresentToFriendRequest, reader);
							value = sendPresentToFriendRequest;
						}
						if (text != null)
						{
							value.UserUUID = text;
						}
					}
				}
				else
				{
					num4 = reader.ReadInt64();
					if (value == null)
					{
						SendPresentToFriendRequest sendPresentToFriendRequest = new SendPresentToFriendRequest();
						ProtoReader.NoteObject(sendPresentToFriendRequest, reader);
						value = sendPresentToFriendRequest;
					}
					value.UserKey = num4;
				}
			}
			else
			{
				break;
			}
		}
		if (value == null)
		{
			SendPresentToFriendRequest sendPresentToFriendRequest = new SendPresentToFriendRequest();
			ProtoReader.NoteObject(sendPresentToFriendRequest, reader);
			value = sendPresentToFriendRequest;
		}
		return value;
	}

	/// <summary>
	/// Writes SendPresentToAllFriendRequest, which has no target key, so SenderNick takes field 4
	/// with string wire type.
	/// </summary>
	private static void Write(SendPresentToAllFriendRequest value, ProtoWriter writer)
	{
		if (((object)value).GetType() != typeof(SendPresentToAllFriendRequest))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SendPresentToAllFriendRequest), ((object)value).GetType());
		}
		long userKey = value.UserKey;
		if (userKey != 0L)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt64(userKey, writer);
		}
		string userUUID = value.UserUUID;
		if (userUUID != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(userUUID, writer);
		}
		int serverKey = value.ServerKey;
		if (serverKey != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(serverKey, writer);
		}
		string senderNick = value.SenderNick;
		if (senderNick != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(senderNick, writer);
		}
	}

	/// <summary>
	/// Reads SendPresentToAllFriendRequest. Field 4 is read as a string here, and any field number
	/// above 4 is skipped.
	/// </summary>
	private static SendPresentToAllFriendRequest Read(SendPresentToAllFriendRequest value, ProtoReader reader)
	{
		for (;;)
		{
			int num = reader.ReadFieldHeader();
			int num2 = num;
			long num4;
			if (num2 > 0)
			{
				if (num2 != 1)
				{
					if (num2 != 2)
					{
						if (num2 != 3)
						{
							if (num2 != 4)
							{
								if (value == null)
								{
									SendPresentToAllFriendRequest sendPresentToAllFriendRequest = new SendPresentToAllFriendRequest();
									ProtoReader.NoteObject(sendPresentToAllFriendRequest, reader);
									value = sendPresentToAllFriendRequest;
								}
								reader.SkipField();
							}
							else
							{
								string text = reader.ReadString();
								if (value == null)
								{
									SendPresentToAllFriendRequest sendPresentToAllFriendRequest = new SendPresentToAllFriendRequest();
									ProtoReader.NoteObject(sendPresentToAllFriendRequest, reader);
									value = sendPresentToAllFriendRequest;
								}
								if (text != null)
								{
									value.SenderNick = text;
								}
							}
						}
						else
						{
							int serverKey = reader.ReadInt32();
							if (value == null)
							{
								SendPresentToAllFriendRequest sendPresentToAllFriendRequest = new SendPresentToAllFriendRequest();
								ProtoReader.NoteObject(sendPresentToAllFriendRequest, reader);
								value = sendPresentToAllFriendRequest;
							}
							value.ServerKey = serverKey;
						}
					}
					else
					{
						string text = reader.ReadString();
						if (value == null)
						{
							SendPresentToAllFriendRequest sendPresentToAllFriendRequest = new SendPresentToAllFriendRequest();
							ProtoReader.NoteObject(sendPresentToAllFriendRequest, reader);
							value = sendPresentToAllFriendRequest;
						}
						if (text != null)
						{
							value.UserUUID = text;
						}
					}
				}
				else
				{
					num4 = reader.ReadInt64();
					if (value == null)
					{
						SendPresentToAllFriendRequest sendPresentToAllFriendRequest = new SendPresentToAllFriendRequest();
						ProtoReader.NoteObject(sendPresentToAllFriendRequest, reader);
						value = sendPresentToAllFriendRequest;
					}
					value.UserKey = num4;
				}
			}
			else
			{
				break;
			}
		}
		if (value == null)
		{
			SendPresentToAllFriendRequest sendPresentToAllFriendRequest = new SendPresentToAllFriendRequest();
			ProtoReader.NoteObject(sendPresentToAllFriendRequest, reader);
			value = sendPresentToAllFriendRequest;
		}
		return value;
	}

	/// <summary>
	/// Writes StartExploreRequest fields 1 to 16 in ascending order. Scalars follow the
	/// skip-default rule, the two lists emit one header per element, the ExploreHelpUser values
	/// become length-delimited sub-messages, and ExploreIntervalTime uses the library's TimeSpan
	/// encoding.
	/// </summary>
	private static void Write(StartExploreRequest value, ProtoWriter writer)
	{
		if (((object)value).GetType() != typeof(StartExploreRequest))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(StartExploreRequest), ((object)value).GetType());
		}
		long userKey = value.UserKey;
		if (userKey != 0L)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt64(userKey, writer);
		}
		string userUUID = value.UserUUID;
		if (userUUID != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(userUUID, writer);
		}
		int serverKey = value.ServerKey;
		if (serverKey != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(serverKey, writer);
		}
		int exploreId = value.ExploreId;
		if (exploreId != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(exploreId, writer);
		}
		// UseMoney, UseStar, the item id and the counts are plain int32 varints. A negative int32
		// is sign-extended, so it takes ten bytes on the wire instead of one to five.
		int useMoney = value.UseMoney;
		if (useMoney != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(useMoney, writer);
		}
		int useStar = value.UseStar;
		if (useStar != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(useStar, writer);
		}
		int useInventoryItemId = value.UseInventoryItemId;
		if (useInventoryItemId != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(useInventoryItemId, writer);
		}
		int useInventoryItemCount = value.UseInventoryItemCount;
		if (useInventoryItemCount != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(useInventoryItemCount, writer);
		}
		int eventKey = value.EventKey;
		if (eventKey != 0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(eventKey, writer);
		}
		// Each element gets its own field 10 header. A null list and an empty list both write
		// nothing.
		List<StartExploreRequest.ExploreHelpUser> helpFriendList = value.HelpFriendList;
		if (helpFriendList != null)
		{
			foreach (StartExploreRequest.ExploreHelpUser value2 in helpFriendList)
			{
				ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
				// StartSubItem and EndSubItem bracket the nested Write so the writer can prefix
				// the sub-message with its length. The token from each StartSubItem must go back
				// to the matching EndSubItem.
				SubItemToken token = ProtoWriter.StartSubItem(value2, writer);
				// Resolves to the ExploreHelpUser overload of Write in this class.
				SMClientPacketDataSerializerRequest.Write(value2, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<int> exploreAvataIdList = value.ExploreAvataIdList;
		if (exploreAvataIdList != null)
		{
			// Integers are written unpacked: a list of 3, 7 and 9 becomes three separate field 11
			// headers, each followed by one varint, rather than a single length-prefixed block.
			foreach (int value3 in exploreAvataIdList)
			{
				ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
				ProtoWriter.WriteInt32(value3, writer);
			}
		}
		int rewardVersion = value.RewardVersion;
		if (rewardVersion != 0)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteInt32(rewardVersion, writer);
		}
		// TimeSpan.Zero counts as the default and is omitted. Any other value goes out as field 13
		// with string wire type, because BclHelpers.WriteTimeSpan encodes it as a nested message.
		TimeSpan exploreIntervalTime = value.ExploreIntervalTime;
		if (!(exploreIntervalTime == TimeSpan.Zero))
		{
			ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
			BclHelpers.WriteTimeSpan(exploreIntervalTime, writer);
		}
		bool isUnlimitedType = value.IsUnlimitedType;
		// A bool is written only when true, since false is the default and produces no bytes.
		if (isUnlimitedType)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isUnlimitedType, writer);
		}
		// Unlike HelpFriendList, this single optional helper appears at most once, as field 15,
		// framed the same way as each list element.
		StartExploreRequest.ExploreHelpUser helpNonFriend = value.HelpNonFriend;
		if (helpNonFriend != null)
		{
			ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
			SubItemToken token2 = ProtoWriter.StartSubItem(helpNonFriend, writer);
			SMClientPacketDataSerializerRequest.Write(helpNonFriend, writer);
			ProtoWriter.EndSubItem(token2, writer);
		}
		// Field 16 is past the one-byte tag range: its tag is (16 << 3) | 0 = 128, which needs two
		// varint bytes, while fields 1 to 15 fit in one.
		int currentUseInventoryItemCount = value.CurrentUseInventoryItemCount;
		if (currentUseInventoryItemCount != 0)
		{
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
			ProtoWriter.WriteInt32(currentUseInventoryItemCount, writer);
		}
	}
}
