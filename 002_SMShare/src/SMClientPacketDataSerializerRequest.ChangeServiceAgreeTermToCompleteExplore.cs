using System;
using System.CodeDom.Compiler;
using ProtoBuf;
using ProtoBuf.Meta;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToServer;

	public sealed partial class SMClientPacketDataSerializerRequest : TypeModel
	{
		[GeneratedCode("protobuf-net", "2.4.0.0")]
		private static ChangeServiceAgreeTermRequest Read(ChangeServiceAgreeTermRequest obj, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				if (fieldNumber != 1)
				{
					if (fieldNumber != 2)
					{
						if (fieldNumber != 3)
						{
							if (fieldNumber != 4)
							{
								if (obj == null)
								{
									ProtoReader.NoteObject(obj = new ChangeServiceAgreeTermRequest(), reader);
								}
								reader.SkipField();
							}
							else
							{
								int agreeTermVersion = reader.ReadInt32();
								if (obj == null)
								{
									ProtoReader.NoteObject(obj = new ChangeServiceAgreeTermRequest(), reader);
								}
								obj.AgreeTermVersion = agreeTermVersion;
							}
						}
						else
						{
							int serverKey = reader.ReadInt32();
							if (obj == null)
							{
								ProtoReader.NoteObject(obj = new ChangeServiceAgreeTermRequest(), reader);
							}
							obj.ServerKey = serverKey;
						}
					}
					else
					{
						string userUUID = reader.ReadString();
						if (obj == null)
						{
							ProtoReader.NoteObject(obj = new ChangeServiceAgreeTermRequest(), reader);
						}
						if (userUUID != null)
						{
							obj.UserUUID = userUUID;
						}
					}
				}
				else
				{
					long userKey = reader.ReadInt64();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new ChangeServiceAgreeTermRequest(), reader);
					}
					obj.UserKey = userKey;
				}
			}
			if (obj == null)
			{
				ProtoReader.NoteObject(obj = new ChangeServiceAgreeTermRequest(), reader);
			}
			return obj;
		}

		[GeneratedCode("protobuf-net", "2.4.0.0")]
		private static void Write(ChangeTownRequest obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof(ChangeTownRequest))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(ChangeTownRequest), obj.GetType());
			}
			long userKey = obj.UserKey;
			if (userKey != 0L)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt64(userKey, writer);
			}
			string userUUID = obj.UserUUID;
			if (userUUID != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(userUUID, writer);
			}
			int serverKey = obj.ServerKey;
			if (serverKey != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(serverKey, writer);
			}
			int townForegoundId = obj.TownForegoundId;
			if (townForegoundId != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(townForegoundId, writer);
			}
			int townBackgoundId = obj.TownBackgoundId;
			if (townBackgoundId != 0)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(townBackgoundId, writer);
			}
			int townTileId = obj.TownTileId;
			if (townTileId != 0)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(townTileId, writer);
			}
		}

		[GeneratedCode("protobuf-net", "2.4.0.0")]
		private static ChangeTownRequest Read(ChangeTownRequest obj, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
				{
					long userKey = reader.ReadInt64();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new ChangeTownRequest(), reader);
					}
					obj.UserKey = userKey;
					break;
				}
				case 2:
				{
					string userUUID = reader.ReadString();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new ChangeTownRequest(), reader);
					}
					if (userUUID != null)
					{
						obj.UserUUID = userUUID;
					}
					break;
				}
				case 3:
				{
					int serverKey = reader.ReadInt32();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new ChangeTownRequest(), reader);
					}
					obj.ServerKey = serverKey;
					break;
				}
				case 4:
				{
					int townForegoundId = reader.ReadInt32();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new ChangeTownRequest(), reader);
					}
					obj.TownForegoundId = townForegoundId;
					break;
				}
				case 5:
				{
					int townBackgoundId = reader.ReadInt32();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new ChangeTownRequest(), reader);
					}
					obj.TownBackgoundId = townBackgoundId;
					break;
				}
				case 6:
				{
					int townTileId = reader.ReadInt32();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new ChangeTownRequest(), reader);
					}
					obj.TownTileId = townTileId;
					break;
				}
				default:
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new ChangeTownRequest(), reader);
					}
					reader.SkipField();
					break;
				}
			}
			if (obj == null)
			{
				ProtoReader.NoteObject(obj = new ChangeTownRequest(), reader);
			}
			return obj;
		}

		[GeneratedCode("protobuf-net", "2.4.0.0")]
		private static void Write(ChangeTownAvataRequest obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof(ChangeTownAvataRequest))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(ChangeTownAvataRequest), obj.GetType());
			}
			long userKey = obj.UserKey;
			if (userKey != 0L)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt64(userKey, writer);
			}
			string userUUID = obj.UserUUID;
			if (userUUID != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(userUUID, writer);
			}
			int serverKey = obj.ServerKey;
			if (serverKey != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(serverKey, writer);
			}
			TownAvataData changeTownUserAvata = obj.ChangeTownUserAvata;
			if (changeTownUserAvata != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(changeTownUserAvata, writer);
				Write(changeTownUserAvata, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}

		[GeneratedCode("protobuf-net", "2.4.0.0")]
		private static ChangeTownAvataRequest Read(ChangeTownAvataRequest obj, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
				{
					long userKey = reader.ReadInt64();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new ChangeTownAvataRequest(), reader);
					}
					obj.UserKey = userKey;
					break;
				}
				case 2:
				{
					string userUUID = reader.ReadString();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new ChangeTownAvataRequest(), reader);
					}
					if (userUUID != null)
					{
						obj.UserUUID = userUUID;
					}
					break;
				}
				case 3:
				{
					int serverKey = reader.ReadInt32();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new ChangeTownAvataRequest(), reader);
					}
					obj.ServerKey = serverKey;
					break;
				}
				case 4:
				{
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new ChangeTownAvataRequest(), reader);
					}
					SubItemToken token = ProtoReader.StartSubItem(reader);
					TownAvataData townAvataData = Read(obj.ChangeTownUserAvata, reader);
					ProtoReader.EndSubItem(token, reader);
					if (townAvataData != null)
					{
						obj.ChangeTownUserAvata = townAvataData;
					}
					break;
				}
				default:
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new ChangeTownAvataRequest(), reader);
					}
					reader.SkipField();
					break;
				}
			}
			if (obj == null)
			{
				ProtoReader.NoteObject(obj = new ChangeTownAvataRequest(), reader);
			}
			return obj;
		}

		[GeneratedCode("protobuf-net", "2.4.0.0")]
		private static void Write(CheckUsedPaymentRequest obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof(CheckUsedPaymentRequest))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(CheckUsedPaymentRequest), obj.GetType());
			}
			long userKey = obj.UserKey;
			if (userKey != 0L)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt64(userKey, writer);
			}
			string userUUID = obj.UserUUID;
			if (userUUID != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(userUUID, writer);
			}
			int serverKey = obj.ServerKey;
			if (serverKey != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(serverKey, writer);
			}
			int tagetPayment = obj.TagetPayment;
			if (tagetPayment != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(tagetPayment, writer);
			}
		}

		[GeneratedCode("protobuf-net", "2.4.0.0")]
		private static CheckUsedPaymentRequest Read(CheckUsedPaymentRequest obj, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
				{
					long userKey = reader.ReadInt64();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new CheckUsedPaymentRequest(), reader);
					}
					obj.UserKey = userKey;
					break;
				}
				case 2:
				{
					string userUUID = reader.ReadString();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new CheckUsedPaymentRequest(), reader);
					}
					if (userUUID != null)
					{
						obj.UserUUID = userUUID;
					}
					break;
				}
				case 3:
				{
					int serverKey = reader.ReadInt32();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new CheckUsedPaymentRequest(), reader);
					}
					obj.ServerKey = serverKey;
					break;
				}
				case 4:
				{
					int tagetPayment = reader.ReadInt32();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new CheckUsedPaymentRequest(), reader);
					}
					obj.TagetPayment = tagetPayment;
					break;
				}
				default:
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new CheckUsedPaymentRequest(), reader);
					}
					reader.SkipField();
					break;
				}
			}
			if (obj == null)
			{
				ProtoReader.NoteObject(obj = new CheckUsedPaymentRequest(), reader);
			}
			return obj;
		}

		[GeneratedCode("protobuf-net", "2.4.0.0")]
		private static void Write(CompleteCollectQuestRequest obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof(CompleteCollectQuestRequest))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(CompleteCollectQuestRequest), obj.GetType());
			}
			long userKey = obj.UserKey;
			if (userKey != 0L)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt64(userKey, writer);
			}
			string userUUID = obj.UserUUID;
			if (userUUID != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(userUUID, writer);
			}
			int serverKey = obj.ServerKey;
			if (serverKey != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(serverKey, writer);
			}
			int collectQuestID = obj.CollectQuestID;
			if (collectQuestID != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(collectQuestID, writer);
			}
			GlobalConsts.ItemTypes rewardItemType = obj.RewardItemType;
			if (rewardItemType != (GlobalConsts.ItemTypes)0)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)rewardItemType, writer);
			}
			int rewardItemID = obj.RewardItemID;
			if (rewardItemID != 0)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(rewardItemID, writer);
			}
			int rewardItemCount = obj.RewardItemCount;
			if (rewardItemCount != 0)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteInt32(rewardItemCount, writer);
			}
		}

		[GeneratedCode("protobuf-net", "2.4.0.0")]
		private static CompleteCollectQuestRequest Read(CompleteCollectQuestRequest obj, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
				{
					long userKey = reader.ReadInt64();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new CompleteCollectQuestRequest(), reader);
					}
					obj.UserKey = userKey;
					break;
				}
				case 2:
				{
					string userUUID = reader.ReadString();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new CompleteCollectQuestRequest(), reader);
					}
					if (userUUID != null)
					{
						obj.UserUUID = userUUID;
					}
					break;
				}
				case 3:
				{
					int serverKey = reader.ReadInt32();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new CompleteCollectQuestRequest(), reader);
					}
					obj.ServerKey = serverKey;
					break;
				}
				case 4:
				{
					int collectQuestID = reader.ReadInt32();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new CompleteCollectQuestRequest(), reader);
					}
					obj.CollectQuestID = collectQuestID;
					break;
				}
				case 5:
				{
					GlobalConsts.ItemTypes rewardItemType = (GlobalConsts.ItemTypes)checked((short)reader.ReadInt32());
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new CompleteCollectQuestRequest(), reader);
					}
					obj.RewardItemType = rewardItemType;
					break;
				}
				case 6:
				{
					int rewardItemID = reader.ReadInt32();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new CompleteCollectQuestRequest(), reader);
					}
					obj.RewardItemID = rewardItemID;
					break;
				}
				case 7:
				{
					int rewardItemCount = reader.ReadInt32();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new CompleteCollectQuestRequest(), reader);
					}
					obj.RewardItemCount = rewardItemCount;
					break;
				}
				default:
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new CompleteCollectQuestRequest(), reader);
					}
					reader.SkipField();
					break;
				}
			}
			if (obj == null)
			{
				ProtoReader.NoteObject(obj = new CompleteCollectQuestRequest(), reader);
			}
			return obj;
		}

		[GeneratedCode("protobuf-net", "2.4.0.0")]
		private static void Write(CompleteExploreRequest obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof(CompleteExploreRequest))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(CompleteExploreRequest), obj.GetType());
			}
			long userKey = obj.UserKey;
			if (userKey != 0L)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt64(userKey, writer);
			}
			string userUUID = obj.UserUUID;
			if (userUUID != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(userUUID, writer);
			}
			int serverKey = obj.ServerKey;
			if (serverKey != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(serverKey, writer);
			}
			bool isUnlimitedType = obj.IsUnlimitedType;
			if (isUnlimitedType)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteBoolean(isUnlimitedType, writer);
			}
			int exploreId = obj.ExploreId;
			if (exploreId != 0)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(exploreId, writer);
			}
			int exploredCount = obj.ExploredCount;
			if (exploredCount != 0)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(exploredCount, writer);
			}
			int acquireExp = obj.AcquireExp;
			if (acquireExp != 0)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteInt32(acquireExp, writer);
			}
		}

		[GeneratedCode("protobuf-net", "2.4.0.0")]
		private static CompleteExploreRequest Read(CompleteExploreRequest obj, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
				{
					long userKey = reader.ReadInt64();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new CompleteExploreRequest(), reader);
					}
					obj.UserKey = userKey;
					break;
				}
				case 2:
				{
					string userUUID = reader.ReadString();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new CompleteExploreRequest(), reader);
					}
					if (userUUID != null)
					{
						obj.UserUUID = userUUID;
					}
					break;
				}
				case 3:
				{
					int serverKey = reader.ReadInt32();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new CompleteExploreRequest(), reader);
					}
					obj.ServerKey = serverKey;
					break;
				}
				case 4:
				{
					bool isUnlimitedType = reader.ReadBoolean();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new CompleteExploreRequest(), reader);
					}
					obj.IsUnlimitedType = isUnlimitedType;
					break;
				}
				case 5:
				{
					int exploreId = reader.ReadInt32();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new CompleteExploreRequest(), reader);
					}
					obj.ExploreId = exploreId;
					break;
				}
				case 6:
				{
					int exploredCount = reader.ReadInt32();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new CompleteExploreRequest(), reader);
					}
					obj.ExploredCount = exploredCount;
					break;
				}
				case 7:
				{
					int acquireExp = reader.ReadInt32();
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new CompleteExploreRequest(), reader);
					}
					obj.AcquireExp = acquireExp;
					break;
				}
				default:
					if (obj == null)
					{
						ProtoReader.NoteObject(obj = new CompleteExploreRequest(), reader);
					}
					reader.SkipField();
					break;
				}
			}
			if (obj == null)
			{
				ProtoReader.NoteObject(obj = new CompleteExploreRequest(), reader);
			}
			return obj;
		}
	}
