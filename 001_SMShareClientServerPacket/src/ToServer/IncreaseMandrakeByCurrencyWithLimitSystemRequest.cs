/*
 * Asks to increase a mandrake's count by spending money and stars, and also carries growth-limit
 * data. Tags 4 to 7 give the mandrake and the amounts to spend and add. Tags 8 to 12 send the
 * client's current money, star, mandrake and limit counts, plus the limit maximum.
 */
using System;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoBuf.ProtoContract]
    public class IncreaseMandrakeByCurrencyWithLimitSystemRequest : IToServerPacketUser	// マンドラゴラの増加。お金とスターを消費する + 成長制限システム用のデータを引数に持つ
    {
		public const string NEW_PAGE_NAME = "IncreaseMandrakeByCurrencyWithLimitSystem.aspx";
		[ProtoBuf.ProtoMember(1)]  public Int64 UserKey { get; set; }
		[ProtoBuf.ProtoMember(2)]  public string UserUUID { get; set; }
		[ProtoBuf.ProtoMember(3)]  public int ServerKey { get; set; }
		[ProtoBuf.ProtoMember(4)] public int MandrakeId;
		[ProtoBuf.ProtoMember(5)] public int UseMoney;
		[ProtoBuf.ProtoMember(6)] public int UseStar;
		[ProtoBuf.ProtoMember(7)] public int MandrakeIncreaseCount;
		[ProtoBuf.ProtoMember(8)] public int CurrentMoney;
		[ProtoBuf.ProtoMember(9)] public int CurrentStar;
		[ProtoBuf.ProtoMember(10)] public int CurrentMandrakeCount;
		[ProtoBuf.ProtoMember(11)] public int CurrentLimitSystemCount;
		[ProtoBuf.ProtoMember(12)] public int MaxLimitSystemCount;
        public string PageName { get { return NEW_PAGE_NAME; } }
    }
}
