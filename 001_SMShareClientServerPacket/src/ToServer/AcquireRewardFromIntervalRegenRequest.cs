/*
 * Describes a protobuf-net message that claims a list of countable items from an interval regen
 * source, which is picked by an enum. It also sends a count to use and the current count. Tags 1
 * to 3 are the shared user identity, and tags 4 to 7 are the request data.
 */
using System.Collections.Generic;

using ProtoBuf;

using SM_Share.ClientServerPacket.ShareFormat;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class AcquireRewardFromIntervalRegenRequest : IToServerPacketUser
    {
        [ProtoMember(1)]
        public long UserKey
        {
            get;
            set;
        }

        [ProtoMember(2)]
        public string UserUUID
        {
            get;
            set;
        }

        [ProtoMember(3)]
        public int ServerKey
        {
            get;
            set;
        }

        /// <summary>
        /// Written on the wire as the enum's integer value, so the enum's numbering is part of this
        /// message format.
        /// </summary>
        [ProtoMember(4)]
        public GlobalConsts.IntervalRegenTypes IntervalRegenType;

        [ProtoMember(5)]
        public List<CountableItemData> AcquireItemList
        {
            // The getter never yields null, because a null backing list is replaced on first
            // access with a new empty list, which is then cached.
            get { return acquireItemList ?? (acquireItemList = new List<CountableItemData>()); }
            set { acquireItemList = value; }
        }

        [ProtoMember(6)]
        public int UseIntervalRegenCount;

        [ProtoMember(7)]
        public int CurrentUseIntervalRegenCount;

        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
        public const string NEW_PAGE_NAME = "AcquireRewardFromIntervalRegen.aspx";

        List<CountableItemData> acquireItemList;
    }
}
