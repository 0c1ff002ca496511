/*
 * Response describing one timed regeneration system: its type, the current and maximum count, the
 * time per regeneration step, and the time left until the next step and until the maximum. Each
 * duration travels as a TimeSpan. A matching int property that is not serialized reads and writes
 * that duration in seconds. Its Results enum adds 661 when no regeneration data exists for the
 * requested ID.
 */
namespace SM_Share.ClientServerPacket.ToClient
{
    using OwlLibForUnity.Types;
    using ProtoBuf;
    using SM_Share.ClientServerPacket.ShareFormat;
    using System;

    /// <summary>
    /// ひび回復の蕾の状態のリクエストの返り値となるレスポンスです
    /// </summary>
    [ProtoContract]
    public class GetIntervalRegenStateResponse : IToClientPacketBase
    {
        /// <summary>
        /// 処理の結果
        /// </summary>
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        /// <summary>
        /// 参照した回復システムの種別
        /// </summary>
        [ProtoMember(2)]
        public GlobalConsts.IntervalRegenTypes IntervalRegenType;

        /// <summary>
        /// 回復1回に要する時間
        /// </summary>
        [ProtoMember(3)]
        public TimeSpan RegenUnitIntervalTime;
        /// <summary>
        /// This property is not a ProtoMember, so only RegenUnitIntervalTime is sent; it is a
        /// seconds view that both reads and replaces that field.
        /// </summary>
        public int RegenUnitIntervalSecond
        {
            // Converts the double TotalSeconds with RoundDown.DoubleToInt32; the two other second
            // properties below use the same conversion.
            get { return RoundDown.DoubleToInt32(this.RegenUnitIntervalTime.TotalSeconds); }
            // Writing 300 stores TimeSpan.FromSeconds(300), which is five minutes, so a
            // whole-second value written here reads back from a TotalSeconds of 300.0.
            set { this.RegenUnitIntervalTime = TimeSpan.FromSeconds(value); }
        }

        /// <summary>
        /// 参照した回復システムの回復値
        /// </summary>
        [ProtoMember(4)]
        public int CurrentCount;

        /// <summary>
        /// 回復システムが参照した回復値の最大値
        /// </summary>
        [ProtoMember(5)]
        public int MaxCount;

        /// <summary>
        /// 現在の回復値から1段階回復するまでの残り時間
        /// </summary>
        [ProtoMember(6)]
        public TimeSpan NextOneRegenLeftTime;
        /// <summary>
        /// NextOneRegenLeftTime and MaxRegenLeftTime get the same kind of unserialized seconds view
        /// as the unit interval above.
        /// </summary>
        public int NextOneRegenLeftSecond
        {
            get { return RoundDown.DoubleToInt32(this.NextOneRegenLeftTime.TotalSeconds); }
            // Setting overwrites NextOneRegenLeftTime itself, so there is one stored value and no
            // separate seconds state to keep in step.
            set { this.NextOneRegenLeftTime = TimeSpan.FromSeconds(value); }
        }
        /// <summary>
        /// 回復最大値になるまでの残り時間
        /// </summary>
        [ProtoMember(7)]
        public TimeSpan MaxRegenLeftTime;
        public int MaxRegenLeftSecond
        {
            get { return RoundDown.DoubleToInt32(this.MaxRegenLeftTime.TotalSeconds); }
            set { this.MaxRegenLeftTime = TimeSpan.FromSeconds(value); }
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


			/// <summary>
			/// 指定した回復システムIDに該当する回復情報が無い
			/// </summary>
			INTERVAL_REGEN_NOT_EXIST_FROM_REGEN_ID = 661,


        }

    }
}
