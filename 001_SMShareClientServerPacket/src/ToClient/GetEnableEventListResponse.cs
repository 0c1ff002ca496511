/*
 * Response listing event states as EventStateInfo entries together with a server timestamp under
 * protobuf tag 3. Its Results enum has only the shared codes.
 */
namespace SM_Share.ClientServerPacket.ToClient
{
    using ProtoBuf;
    using SM_Share.ClientServerPacket.ShareFormat;
    using System;
    using System.Collections.Generic;

    [ProtoContract]
    public class GetEnableEventListResponse : IToClientPacketBase
    {
        /// <summary>
        /// 処理の結果
        /// </summary>
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        private List<EventStateInfo> eventStateList;
        /// <summary>
        /// Tag 2 carries the event list. ServerDateTimeUtc follows under tag 3 and, unlike the
        /// list, has no lazy default, so when unset it stays default(DateTime).
        /// </summary>
        [ProtoMember(2)]
        public List<EventStateInfo> EventStateList
        {
            // The getter creates and keeps an empty list when none is set, so an empty response
            // yields Count 0 rather than null.
            get { return this.eventStateList ?? (this.eventStateList = new List<EventStateInfo>()); }
            set { this.eventStateList = value; }
        }

        /// <summary>
        /// サーバー時刻の取得用
        /// </summary>
        [ProtoMember(3)]
        public DateTime ServerDateTimeUtc;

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
