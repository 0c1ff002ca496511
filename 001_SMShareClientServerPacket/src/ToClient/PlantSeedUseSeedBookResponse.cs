/*
 * Reply to planting from the seed book that returns the resulting flowerpot and the seed id. It
 * also converts the flowerpot into the shared user data format against the current time.
 */
using ProtoBuf;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;
using System;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class PlantSeedUseSeedBookResponse : IToClientPacketBase 
    {
        public enum Results
        {
            Success = 0,
            UnkownFailed = 2,
            NotExistAccountFromUUID = 502,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,

            INVALID_SEED_UNCONSUMABLE_ID = 576,
            NEED_SNYC_FLOWERS = 512,
            NEED_SYNC_SEED_UNCONSUMABLE = 575,
        }
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        FlowerpotData flowerpot;
        [ProtoMember(2)]
        public FlowerpotData Flowerpot { get => (flowerpot == null) ? flowerpot = new FlowerpotData() : flowerpot; set => flowerpot = value; }
        [ProtoMember(3)]
        public int SeedId; // 심어진 씨앗의 ID

        public ShareUserGameDataFormat.UserFlowerpotData ToShareUserDataFormat()
        {
            // DateTime.Now is local time, read once here, so the converted data depends on when
            // and on which machine this runs. Flowerpot.ToShareUserDataFormat receives that single
            // instant.
            DateTime timeNow = DateTime.Now;
            return Flowerpot.ToShareUserDataFormat(timeNow);
        }
    }
}
