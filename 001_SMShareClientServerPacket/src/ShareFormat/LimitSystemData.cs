/*
 * Holds Count and MaxCount for one limit type, with the time left until expiry kept as a TimeSpan.
 * LeftExpireSecond exposes that time in whole seconds and is not serialized.
 */
using OwlLibForUnity.Types;
using ProtoBuf;
using System;

/// <summary>
/// クエストコールダウン、料理コールダウンなどを扱うクラス
/// </summary>
namespace SM_Share.ClientServerPacket.ShareFormat
{
    [ProtoContract()]
    public class LimitSystemData
    {
        [ProtoMember(1)]
        public GlobalConsts.LimitSystemTypes LimitType;
        [ProtoMember(2)]
        public int Count;
        [ProtoMember(3)]
        public int MaxCount;
        [ProtoMember(4)]
        public TimeSpan LeftExpireTime;

        /// <summary>
        /// The getter reads TotalSeconds through RoundDown.DoubleToInt32.
        /// </summary>
        public int LeftExpireSecond
        {
            get
            {
                return RoundDown.DoubleToInt32(LeftExpireTime.TotalSeconds);
            }
            set
            {
                this.LeftExpireTime = TimeSpan.FromSeconds(value);
            }
        }
    }


}
