/*
 * Reply to login that returns the account's profile data. This covers the nickname, comment,
 * avatar and illustration ids, mandrake and illustration totals, three badge slots, the leader
 * avatar and its dress value, the previous and current login times, and a server key.
 * ACCOUNT_STATE_BLOCK (305) is the only login-specific result code.
 */
using ProtoBuf;
using System;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class LoginResponse : IToClientPacketBase
    {        
        public enum Results
        {
            Success = 0,
            UnkownFailed = 2,
            NotExistAccountFromUUID = 502,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,

            ACCOUNT_STATE_BLOCK = 305,
        }

        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        [ProtoMember(2)]
        public string Nick;
        [ProtoMember(3)]
        public string Comment;
        [ProtoMember(4)]
        public int AvataId;
        [ProtoMember(5)]
        public int AvataIllustId;
        [ProtoMember(6)]
        public int TotalMandrakeCount;
        [ProtoMember(7)]
        public int TotalIllustCount;
        [ProtoMember(8)]
        public int BadgeSlot_1;
        [ProtoMember(9)]
        public int BadgeSlot_2;
        [ProtoMember(10)]
        public int BadgeSlot_3;
        [ProtoMember(11)]
        public int AvataLeaderId;
        [ProtoMember(12)]
        public int AvataLeaderDress;
        /// <summary>
        /// This property and CreateAvataLeaderDressEnableStore both construct a new
        /// AvataDressEnableStore from the int AvataLeaderDress on every call. Neither is a
        /// ProtoMember. Because the int is passed by value, changing the returned store leaves
        /// AvataLeaderDress as it was.
        /// </summary>
        public ShareUserGameDataFormat.AvataDressEnableStore AvataLeaderDressEnableStore => new ShareUserGameDataFormat.AvataDressEnableStore(AvataLeaderDress);
        public ShareUserGameDataFormat.AvataDressEnableStore CreateAvataLeaderDressEnableStore() => new ShareUserGameDataFormat.AvataDressEnableStore(AvataLeaderDress);
        [ProtoMember(13)]
        public TimeSpan PrevLoginTime;
        [ProtoMember(14)]
        public TimeSpan LoginTime;
        [ProtoMember(15)]
        public int ServerKey;
    }
}
