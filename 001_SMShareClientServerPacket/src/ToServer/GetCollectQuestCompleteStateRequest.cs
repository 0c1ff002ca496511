/*
 * Asks whether one collect quest is complete, identified by member 4 after the three identity
 * fields.
 */
using System;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoBuf.ProtoContract]
    public class GetCollectQuestCompleteStateRequest : IToServerPacketUser		// 特定の収集クエストが完了済みかどうかを取得する
    {
		public const string NEW_PAGE_NAME = "GetCollectQuestCompleteState.aspx";
		[ProtoBuf.ProtoMember(1)]  public Int64 UserKey { get; set; }
		[ProtoBuf.ProtoMember(2)]  public string UserUUID { get; set; }
		[ProtoBuf.ProtoMember(3)]  public int ServerKey { get; set; }
		/// <summary>
		/// A public field rather than a property, but still serialized under tag 4; it stays 0 if
		/// never set.
		/// </summary>
		[ProtoBuf.ProtoMember(4)] public int CollectQuestID;
		public string PageName { get { return NEW_PAGE_NAME; } }
    }
}
