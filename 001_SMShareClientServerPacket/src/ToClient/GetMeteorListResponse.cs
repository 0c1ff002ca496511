/*
 * Server reply for the meteor state: a meteor id, a serialized TimeSpan until reset with an
 * int-seconds view, and a list of integer seeds.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class GetMeteorListResponse : IToClientPacketBase
    {
        public enum Results
        {
            Success = 0,
            NotExistAccountFromUUID = 502,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            UnkownFailed = 2,
        }

        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        [ProtoMember(2)]
        public int MeteorId;

        [ProtoMember(3)]
        public TimeSpan ResetLeftTime;
        /// <summary>
        /// Unsent seconds view over ResetLeftTime; setting 120 stores two minutes.
        /// </summary>
        public int ResetLeftTimeSecond
        {
            get { return RoundDown.DoubleToInt32(ResetLeftTime.TotalSeconds); }
            set { ResetLeftTime = TimeSpan.FromSeconds(value); }
        }

        List<int> seedList;
        [ProtoMember(4)]
        public List<int> SeedList
        {
            // Created empty on first read, so a reply with no seeds still yields a usable list.
            get { return seedList ?? (seedList = new List<int>()); }
            set { seedList = value; }
        }

    }
}
