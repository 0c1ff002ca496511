/*
 * Server reply with a user's town: one TownData record and a list of TownAvataData. The two Get
 * methods convert these packet types to ShareUserGameDataFormat types, each element through its
 * own ToShareUserDataFormat.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using OwlLibForUnity.Types;
using SM_Share.ClientServerPacket.ShareFormat;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class GetTownDataResponse : IToClientPacketBase
    {
        public enum Results
        {
            Success = 0,
            NotExistAccountFromUUID = 502,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            CANNOT_FOUND_USER = 308,
            UnkownFailed = 2
        }
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        TownData townUserData;
        [ProtoMember(2)]
        public TownData TownUserData
        {
            // A reply without town data yields an empty TownData instead of null, so
            // GetTownUserData can always call into it.
            get { return townUserData ?? (townUserData = new TownData()); }
            set { townUserData = value; }
        }


        List<TownAvataData> townAvataList;
        [ProtoMember(3)]
        public List<TownAvataData> TownAvataList
        {
            get { return townAvataList ?? (townAvataList = new List<TownAvataData>()); }
            set { townAvataList = value; }
        }

        public ShareUserGameDataFormat.TownUserData GetTownUserData()
        {
            return TownUserData.ToShareUserDataFormat();
        }
        public List<ShareUserGameDataFormat.TownUserAvataData> GetTownAvataDataList()
        {
            // Capacity is preset to the source count. A fresh list is built on each call, in the
            // same order as TownAvataList, so adding to or removing from it leaves the packet's
            // list unchanged.
            List<ShareUserGameDataFormat.TownUserAvataData> list = new List<ShareUserGameDataFormat.TownUserAvataData>(TownAvataList.Count);
            for (int i = 0, iend = TownAvataList.Count; i < iend; ++i)
                list.Add(TownAvataList[i].ToShareUserDataFormat());

            return list;
        }
    }
}
