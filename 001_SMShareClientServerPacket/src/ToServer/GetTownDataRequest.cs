/*
 * Requests town data. TargetUserKey in tag 4 names whose town is wanted, so it is sent separately
 * from the requester's own UserKey in tag 1.
 */
using System;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoBuf.ProtoContract]
    public class GetTownDataRequest : IToServerPacketUser		// 街のデータを取得する
    {
		public const string NEW_PAGE_NAME = "GetTownData.aspx";
		[ProtoBuf.ProtoMember(1)]  public Int64 UserKey { get; set; }
		[ProtoBuf.ProtoMember(2)]  public string UserUUID { get; set; }
		[ProtoBuf.ProtoMember(3)]  public int ServerKey { get; set; }
		[ProtoBuf.ProtoMember(4)] public Int64 TargetUserKey;
		public string PageName { get { return NEW_PAGE_NAME; } }
    }
}
