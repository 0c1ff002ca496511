/*
 * One reward row of a login bonus set: the login day it belongs to, plus the item type, id and
 * count it grants.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ShareFormat
{
    /// <summary>
    /// 1セット（1か月分）のログボ設定（Sql情報<-> ClientSaveDatum管理クラス）
    /// </summary>
    [ProtoContract()]
    public class LoginRewardInfo
    {
        [ProtoMember(1)]
        public short LoginDay;

        [ProtoMember(2)]
        public GlobalConsts.ItemTypes ItemType;

        [ProtoMember(3)]
        public int ItemID;
        [ProtoMember(4)]
        public int ItemCount;
    }
}
