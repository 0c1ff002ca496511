/*
 * Describes a protobuf-net message that asks for a list of countable items in return for money and
 * stars, and also carries the current money and star values. Tags 1 to 3 hold the user identity
 * fields, as in the other requests here, and tags 4 to 8 hold the request data. PageName ties the
 * message to a fixed page name.
 */
using System.Collections.Generic;

using ProtoBuf;

using SM_Share.ClientServerPacket.ShareFormat;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class AcquireInventoryItemForCurrencyRequest : IToServerPacketUser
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

        [ProtoMember(4)]
        public int UseMoney;

        [ProtoMember(5)]
        public int UseStar;

        [ProtoMember(6)]
        public List<CountableItemData> AcquireItemList
        {
            // Never returns null. If the backing list is unset or has been set to null, the first
            // read stores a new empty list and returns it.
            get { return acquireItemList ?? (acquireItemList = new List<CountableItemData>()); }
            set { acquireItemList = value; }
        }

        [ProtoMember(7)]
        public int CurrentMoney;

        [ProtoMember(8)]
        public int CurrentStar;

        /// <summary>
        /// PageName is not a ProtoMember, so it is never serialized; it only exposes the constant
        /// below.
        /// </summary>
        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
        public const string NEW_PAGE_NAME = "AcquireInventoryItemForCurrency.aspx";

        List<CountableItemData> acquireItemList;
    }
}
