/*
 * Declares the protobuf-net response to a server time query. It carries a result code, the
 * server's DateTime and a timezone adjustment held as an int count of minutes.
 */
using System;


namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoBuf.ProtoContract]
    public class GetServerTimeResponse : IToClientPacketBase
    {
        /// <summary>
        /// ResultNumber stays a plain int. These members only name the known values.
        /// </summary>
        public enum Results
        {
            Success = 0,

            UnkownFailed = 2,

            NotExistAccountFromUUID = 502,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
        }


        // < Properties >
        [ProtoBuf.ProtoMember(1)]
        public int ResultNumber { get; set; }


        [ProtoBuf.ProtoMember(2)]
        public int TimezoneAdjustInMins;

        [ProtoBuf.ProtoMember(3)]
        public DateTime ServerDatetime;
    }
}
