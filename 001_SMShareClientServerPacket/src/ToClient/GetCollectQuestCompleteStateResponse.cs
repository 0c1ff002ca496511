/*
 * Response giving the claim state of a single collect quest: its ID and whether its reward has
 * been taken. Besides the shared result codes, Results adds 631 when the ID is not a quest with a
 * reward.
 */
namespace SM_Share.ClientServerPacket.ToClient
{
    using ProtoBuf;
    using SM_Share.ClientServerPacket.ShareFormat;

    [ProtoContract]
    public class GetCollectQuestCompleteStateResponse : IToClientPacketBase
    {
        /// <summary>
        /// 処理の結果
        /// </summary>
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        /// <summary>
        /// Tags 2 and 3 hold the queried quest ID and its completion flag. These plain fields read
        /// as 0 and false when they are absent from the packet.
        /// </summary>
        [ProtoMember(2)]
        public int CollectQuestID;

        [ProtoMember(3)]
        public bool IsComplete;

        /*-------------------------------------------------------*/
        public enum Results
        {
            /// <summary>
            /// 処理の正常終了を意味します
            /// </summary>
            Success = 0,

            /// <summary>
            /// 処理の結果を特定できない失敗を意味します
            /// </summary>
            UnkownFailed = 2,

            /// <summary>
            /// UUIDから記録上のアカウントが見つかりませんでした
            /// </summary>
            NotExistAccountFromUUID = 502,

            /// <summary>
            /// リクエストのパラメータが、無効な値を持っています。
            /// サーバー側が受け付けられない値でした
            /// </summary>
            INVALID_INPUT_PARAMMETER = 202,

            /// <summary>
            /// 指定したバージョンのロジックは既に非対応となっているため、処理できませんでした
            /// パッケージバージョンチェック処理などの実行をアプリ側が忘れている場合発生する事があります。
            /// </summary>
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,

            /// <summary>
            /// 報酬が受け取れるクエストとして認識できませんでした
            /// </summary>
            COLLECTQUEST_WRONG_ID = 631,

        }


    }
}
