namespace SM_Share.ClientServerPacket.ToClient
{
    using ProtoBuf;
    using SM_Share.ClientServerPacket.ShareFormat;

    /// <summary>
    /// 調査終了日時になったので処理を完了した旨のリクエスト 返り値となるレスポンスです
    /// </summary>
    [ProtoContract]
    public class CompleteExploreResponse : IToClientPacketBase
    {
        /// <summary>
        /// 処理の結果
        /// </summary>
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        /// <summary>
        /// 探索回数が無制限かどうか
        /// </summary>
        [ProtoMember(2)]
        public bool IsUnlimitedType;

        /// <summary>
        /// 探索項目を改める為のID
        /// </summary>
        [ProtoMember(3)]
        public int ExploreId;

        /// <summary>
        /// 探索した回数
        /// </summary>
        [ProtoMember(4)]
        public int ExploredCount;

		/// <summary>
		/// 調査完了が完了したことによって獲得した経験値数
		/// </summary>
		[ProtoMember(5)]
		public int AcquireExp;


        /// <summary>
        /// Stays null until the property is first read or assigned.
        /// </summary>
        private AchievementAmountStatus achievementStatus;
        /// <summary>
        /// キャラクターのレベルや経験値の情報
        /// </summary>
        [ProtoMember(6)]
        public AchievementAmountStatus AchievementStatus
        {
            // Never returns null. A message without field 6 reads as an empty
            // AchievementAmountStatus. Because the serializer reads this getter, an empty status
            // is sent rather than omitted when nothing was assigned.
            get { return this.achievementStatus ?? (this.achievementStatus = new AchievementAmountStatus()); }
            // Null may be assigned; the next read substitutes a fresh empty instance.
            set { this.achievementStatus = value; }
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
            /// 指定した探索項目は完了出来なかった
            /// </summary>
            CannotSuccessExplore = 550,

            /// <summary>
            /// 無効な探索IDです
            /// </summary>
            InvalidExplorationID = 546,

            /// <summary>
            /// 対象の探索項目はすでに完遂していた
            /// </summary>
            AlradyCompletedExplore = 551,

			/// <summary>
			/// 探索項目完了の統計取得に失敗しました
			/// </summary>
			ACHIEVEMENT_INCREASE_FAILED = 671
        }

    }
}
