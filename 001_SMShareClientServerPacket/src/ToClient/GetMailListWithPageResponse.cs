/*
 * Server reply holding one page of mailbox entries. Each nested MailInfo carries a mail key, title
 * and message, one attached item given by type, id and count, and whether that item was received.
 * It also carries two serialized TimeSpans, time since receipt and time left before expiry, and
 * each is exposed as whole seconds through an unsent int property.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class GetMailListWithPageResponse : IToClientPacketBase
    {
        public enum Results
        {
            Success = 0,
            NotExistAccountFromUUID = 502,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            UnkownFailed = 2
        }

        /// <summary>
        /// Nested contract for one mail; its tags are numbered independently of the outer
        /// response's tags.
        /// </summary>
        [ProtoContract]
        public class MailInfo
        {
            [ProtoMember(1)]
            public long MailKey;
            [ProtoMember(2)]
            public string MailTitle;
            [ProtoMember(3)]
            public string Message;
            [ProtoMember(4)]
            public GlobalConsts.ItemTypes ItemType;
            [ProtoMember(5)]
            public int ItemId;
            [ProtoMember(6)]
            public int ItemCount;
            [ProtoMember(7)]
            public TimeSpan IntervalFromRecvMailTime;
            /// <summary>
            /// Seconds view of IntervalFromRecvMailTime; setting 3600 stores one hour.
            /// </summary>
            public int IntervalFromRecvMailSecond
            {
                get { return RoundDown.DoubleToInt32(IntervalFromRecvMailTime.TotalSeconds); }
                set { IntervalFromRecvMailTime = TimeSpan.FromSeconds(value); }
            }
            [ProtoMember(8)]
            public bool IsItemRecv;
            [ProtoMember(9)]
            public TimeSpan ExpireLeftTime;
            /// <summary>
            /// Seconds view of ExpireLeftTime; without ProtoMember it is computed on the receiving
            /// side, not transmitted.
            /// </summary>
            public int ExpireLeftSecond
            {
                get { return RoundDown.DoubleToInt32(ExpireLeftTime.TotalSeconds); }
                set { ExpireLeftTime = TimeSpan.FromSeconds(value); }
            }
        }

        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        List<MailInfo> mailList;
        [ProtoMember(2)]
        public List<MailInfo> MailList
        {
            get { return mailList ?? (mailList = new List<MailInfo>()); }
            set { mailList = value; }
        }
    }
}
