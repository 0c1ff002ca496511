/*
 * Requests the state of the timed money regeneration system. Tag 4 carries an IntervalRegenTypes
 * enum value that selects which regeneration type to query.
 */
using System;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoBuf.ProtoContract]
    public class GetIntervalRegenStateRequest : IToServerPacketUser	// 一定時間ごとのお金の回復システムの状態を取得
	{
		public const string NEW_PAGE_NAME = "GetIntervalRegenState.aspx";
		[ProtoBuf.ProtoMember(1)]  public Int64 UserKey { get; set; }
		[ProtoBuf.ProtoMember(2)]  public string UserUUID { get; set; }
		[ProtoBuf.ProtoMember(3)]  public int ServerKey { get; set; }
		[ProtoBuf.ProtoMember(4)] public GlobalConsts.IntervalRegenTypes IntervalRegenType;
		public string PageName { get { return NEW_PAGE_NAME; } }
    }
}
