/*
 * Response carrying a list of LimitSystemData records, described as limit-system information,
 * under protobuf tag 2, with the result code under tag 1. Its Results enum has only the shared
 * codes.
 */
namespace SM_Share.ClientServerPacket.ToClient
{
    using ProtoBuf;
    using SM_Share.ClientServerPacket.ShareFormat;
    using System.Collections.Generic;

    [ProtoContract]
    public class GetLimitSystemDataListResponse : IToClientPacketBase
    {
        /// <summary>
        /// 処理の結果
        /// </summary>
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        /// <summary>
        /// Backing field for LimitSystemDataList; it is null until the property is first read or
        /// assigned.
        /// </summary>
        private List<LimitSystemData> limitSystemDataList;
        /// <summary>
        /// 制限システム情報リスト
        /// </summary>
        [ProtoMember(2)]
        public List<LimitSystemData> LimitSystemDataList
        {
            // The getter lazily creates and keeps an empty list, so callers always get a list.
            // Assigning null resets it, and the next read makes a fresh empty one.
            get { return this.limitSystemDataList ?? (this.limitSystemDataList = new List<LimitSystemData>()); }
            set { this.limitSystemDataList = value; }
        }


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


        }
    }
}
