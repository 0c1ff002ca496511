// Stand-in for the game server and its resource server. It listens on http://127.0.0.1:PORT/ only.
// A POST to one of the request pages (each ToServer request's NEW_PAGE_NAME, the pages that
// SMHttpGameRequesterCreator binds) is decoded with the packet library's own request serializer and
// answered with the matching ToClient XxxResponse through its own response serializer, from the state
// it keeps: the public fields/properties that share a name and type with the request's copied over, a
// fresh UserKey/UUID for a new account, and the standing state every account has (empty books), which
// the client cannot go on without; an account keeps its nickname, comment, avatar, totals, last login,
// claimed collect quests, links, limit and shop purchases, its garden and meteor (GameServerStandIn.Garden.cs),
// its town and concert (GameServerStandIn.Town.cs), its friends, presents, nomination and mails
// (GameServerStandIn.Friends.cs), and its money, stars, level, items, artists, illusts, costumes,
// interiors, seeds and completed concerts (GameServerStandIn.Items.cs); the shop's products come from
// ShopProducts.txt (GameServerStandIn.Shop.cs), its login rewards and achievements are
// GameServerStandIn.Rewards.cs. Where that state refuses (unknown keys, a taken nickname, an unknown
// link, too little to spend, and the refusals of the other parts) it answers the refusal's code.
// A test may set a page's ResultNumber.
// A GET serves the file under the content folder at the URL's path (404 if missing).
using System;
using System.Collections.Concurrent;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using OwlLibForUnity.Network.Packet;
using OwlLibForUnity.Network.Packet.DataSerializer;
using OwlLibForUnity.Network.Packet.Headers;
using SM_Share;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ToServer;

namespace GameServer
{
    public partial class GameServerStandIn
    {
        private const BindingFlags PublicInstance = BindingFlags.Public | BindingFlags.Instance;

        // page name -> { request type, response type }
        private readonly Dictionary<string, Type[]> pages = new Dictionary<string, Type[]>(StringComparer.OrdinalIgnoreCase);
        private readonly PakcetSerializerWithNoPacketSize<FixedSizeHttpBinaryHeader> requestSerializer;
        private readonly PakcetSerializerWithNoPacketSize<FixedSizeHttpBinaryHeader> responseSerializer;
        private HttpListener listener;
        private Thread thread;
        private string contentDir;
        private long lastUserKey;
        // What the server keeps of the accounts, by UserKey (see KeepAccount).
        private readonly Dictionary<long, Account> accounts = new Dictionary<long, Account>();
        // UserKey -> when its limit expires (see Limit)
        private readonly Dictionary<long, DateTime> limits = new Dictionary<long, DateTime>();

        /// <summary>Stand-in setting: the ResultNumber a page (e.g. "CheckExistNick.aspx") is answered with; 0 for the others.</summary>
        public readonly Dictionary<string, int> ResultNumbers = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The pages answered (e.g. "CreateAccount.aspx"), in order.</summary>
        public readonly ConcurrentQueue<string> Answered = new ConcurrentQueue<string>();

        /// <summary>
        /// Called with each decoded request and the reply about to be sent (on the listener's thread):
        /// a test gives the account a state of its own (e.g. its friends) through it.
        /// </summary>
        public Action<object, IToClientPacketBase> Answering;

        private class Account
        {
            public string UUID;
            public string Nick;
            public string Comment;
            public int AvataId;
            public int AvataIllustId;
            public readonly List<AccountLinkInfo> Links = new List<AccountLinkInfo>();
            // the recovery code's (the login ticket link's) expiry
            public DateTime TicketExpiry;
            // the review prompt's answers, and when it was last answered (else when the account was made)
            public bool ReviewAgree;
            public bool ReviewDoNotAsk;
            public DateTime ReviewTime = DateTime.Now;
            public readonly List<int> Quests = new List<int>();
            // the totals it last sent (UpdateUserPublicData) and its last login (else when it was made), which other accounts see
            public int MandrakeCount;
            public int IllustCount;
            public DateTime LastLogin = DateTime.Now;
            // the meteor's next reset, a day from when the account was made or last reset it
            public DateTime MeteorReset = DateTime.Now.AddDays(1);
            // the shop products it bought
            public readonly List<int> Bought = new List<int>();
        }

        public GameServerStandIn()
        {
            this.requestSerializer = new PakcetSerializerWithNoPacketSize<FixedSizeHttpBinaryHeader>(new FixedSizeHttpBinaryHeaderSerializer(),
                new ProtoBufSerializerWithTypeModel(new SMClientPacketDataSerializerRequest()), SMPacketEncripterStore.CreateToServerEncripterStore());
            this.responseSerializer = new PakcetSerializerWithNoPacketSize<FixedSizeHttpBinaryHeader>(new FixedSizeHttpBinaryHeaderSerializer(),
                new ProtoBufSerializerWithTypeModel(new SMClientPacketDataSerializerResponse()), SMPacketEncripterStore.CreateToClientEncripterStore());

            Assembly packets = typeof(IToServerPacketBase).Assembly;
            foreach (Type type in packets.GetTypes())
            {
                FieldInfo page = type.GetField("NEW_PAGE_NAME", BindingFlags.Public | BindingFlags.Static);
                if (page == null || !typeof(IToServerPacketBase).IsAssignableFrom(type) || !type.Name.EndsWith("Request"))
                {
                    continue;
                }
                string responseName = type.Name.Substring(0, type.Name.Length - "Request".Length) + "Response";
                Type response = packets.GetType("SM_Share.ClientServerPacket.ToClient." + responseName);
                if (response != null)
                {
                    this.pages[(string)page.GetValue(null)] = new[] { type, response };
                }
            }
        }

        public void Start(int port, string contentDir)
        {
            this.contentDir = Path.GetFullPath(contentDir);
            this.listener = new HttpListener();
            this.listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            this.listener.Start();
            this.thread = new Thread(Listen) { IsBackground = true, Name = "GameServerStandIn" };
            this.thread.Start();
        }

        public void Stop()
        {
            if (this.listener == null)
            {
                return;
            }
            this.listener.Close();
            this.thread.Join(2000);
            this.listener = null;
        }

        private void Listen()
        {
            HttpListener current = this.listener;
            while (current.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = current.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
                string result;
                try
                {
                    result = context.Request.HttpMethod == "POST" ? AnswerPage(context, path) : ServeFile(context, path);
                }
                catch (Exception e)
                {
                    context.Response.StatusCode = 400;
                    result = "400 " + e.GetType().Name + ": " + e.Message;
                }
                Console.WriteLine("GameServer: {0} {1} -> {2}", context.Request.HttpMethod, path, result);
                try
                {
                    context.Response.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        private string AnswerPage(HttpListenerContext context, string path)
        {
            Type[] types;
            string page = path.Substring(path.LastIndexOf('/') + 1);
            if (!this.pages.TryGetValue(page, out types))
            {
                context.Response.StatusCode = 404;
                return "404 no such page";
            }

            byte[] body;
            using (var buffer = new MemoryStream())
            {
                context.Request.InputStream.CopyTo(buffer);
                body = buffer.ToArray();
            }
            IPacketHeader header;
            object request = this.requestSerializer.Deserialize(body, types[0], out header);
            // A link sent with a token and no id is the token's: the services can't be asked whom a
            // token names, and the sign-in stand-ins' token is their user's id.
            FieldInfo benderId = types[0].GetField("BenderId");
            if (benderId != null && benderId.GetValue(request) == null)
            {
                benderId.SetValue(request, types[0].GetField("BenderToken").GetValue(request));
            }

            var response = (IToClientPacketBase)Activator.CreateInstance(types[1]);
            int resultNumber;
            lock (this.ResultNumbers)
            {
                this.ResultNumbers.TryGetValue(page, out resultNumber);
            }
            response.ResultNumber = resultNumber;
            CopySharedMembers(request, response);

            var created = response as CreateAccountResponse;
            if (created != null)
            {
                created.UserKey = Interlocked.Increment(ref this.lastUserKey);
                created.UUID = Guid.NewGuid().ToString();
                created.ServiceSerial = (ulong)created.UserKey;
            }

            if (resultNumber == 0)
            {
                resultNumber = response.ResultNumber = Refusal(request);
            }
            if (resultNumber == 0)
            {
                KeepAccount(request, response);
                AnswerGarden(request, response);
                AnswerTown(request, response);
                AnswerFriends(request, response);
                AnswerShop(request, response);
                AnswerRewards(request, response);
                AnswerItems(request, response);   // (it reads what the others answer; then a deleted account's state goes)
                if (request is DeleteAccountRequest)
                {
                    DropPresentsAndMails(((IToServerPacketUser)request).UserKey);
                    foreach (IDictionary kept in new IDictionary[] { this.accounts, this.belongings, this.gardens, this.townAvatas, this.stickers, this.towns,
                             this.concerts, this.freeDraws, this.limits, this.friendRequests, this.friends, this.nominations, this.mailboxes, this.loginClaims, this.achievements, this.ads })
                    {
                        kept.Remove(((IToServerPacketUser)request).UserKey);
                    }
                }
            }
            AddStandingState(response);
            if (this.Answering != null)
            {
                this.Answering(request, response);
            }
            this.Answered.Enqueue(page);

            byte[] packet = this.responseSerializer.Serialize(header, response);
            context.Response.ContentType = "application/octet-stream";
            context.Response.ContentLength64 = packet.Length;
            context.Response.OutputStream.Write(packet, 0, packet.Length);
            return types[1].Name + " ResultNumber " + response.ResultNumber;
        }

        /// <summary>
        /// What the server refuses before it answers: the keys of an account it does not keep (502), a
        /// nickname another account holds (545), a link check or login that no kept link matches (301),
        /// registering a link another account holds (302) or unregistering one the account does not
        /// hold (303), and spending more than the account holds (SpendRefusal).
        /// </summary>
        private int Refusal(object request)
        {
            var user = request as IToServerPacketUser;
            Account account;
            if (user != null && (!this.accounts.TryGetValue(user.UserKey, out account) || account.UUID != user.UserUUID))
            {
                return (int)TalraDor.ErrorNumbers.NotExistAccountFromUUID;
            }
            var check = request as CheckExistNickRequest;
            var create = request as CreateAccountRequest;
            string nick = check != null ? check.Nick : create != null ? create.Nick : null;
            if (nick != null && this.accounts.Values.Any(a => a.Nick == nick))
            {
                return (int)CheckExistNickResponse.Results.DUPLICATED_NICK_NAME;
            }
            var linkCheck = request as CheckAccountLinkWithBenderRequest;
            var linkLogin = request as LoginAccountWithLinkBenderRequest;
            if ((linkCheck != null && LinkedAccount(linkCheck.BenderType, linkCheck.BenderId) == 0)
                || (linkLogin != null && LinkedAccount(linkLogin.BenderType, linkLogin.BenderId) == 0))
            {
                return (int)LoginAccountWithLinkBenderResponse.Results.NOT_EXIST_ACCOUNT_LINK;
            }
            if (user == null)
            {
                return 0;
            }
            var regist = request as RegistAccountWithLinkBenderRequest;
            long holder = regist == null ? 0 : LinkedAccount(regist.BenderType, regist.BenderId);
            if (holder != 0 && holder != user.UserKey)
            {
                return (int)RegistAccountWithLinkBenderResponse.Results.ALREADY_EXIST_ACCOUNT_LINK;
            }
            var unregist = request as UnregistAccountWithLinkBenderRequest;
            if (unregist != null && !this.accounts[user.UserKey].Links.Exists(l => l.LinkBenderType == unregist.BenderType))
            {
                return (int)UnregistAccountWithLinkBenderResponse.Results.NOT_REGISTED_ACCOUNT_LINK_BENDER;
            }
            return SpendRefusal(request, user.UserKey);
        }

        /// <summary>The account holding that link (a recovery code only until it expires); 0 for none.</summary>
        private long LinkedAccount(GlobalConsts.AcccountLinkBenderType type, string id)
        {
            foreach (KeyValuePair<long, Account> pair in this.accounts)
            {
                if (pair.Value.Links.Exists(l => l.LinkBenderType == type && l.LinkBenderId == id && (!l.IsExpirable || pair.Value.TicketExpiry > DateTime.Now)))
                {
                    return pair.Key;
                }
            }
            return 0;
        }

        /// <summary>
        /// An account made here keeps its nickname, comment, avatar and the totals it sent (answered at
        /// login; its last login is kept), its review
        /// prompt's answers and time (answered in its state), the collect quests it claimed (listed)
        /// and its links, the one it was made with and those registered (listed; the recovery code is a
        /// link of the login-ticket type, made here, expiring in a day) until it is deleted, which drops
        /// all it keeps, or unregistered; a link login with one of its links logs into it.
        /// </summary>
        private void KeepAccount(object request, IToClientPacketBase response)
        {
            var created = response as CreateAccountResponse;
            if (created != null)
            {
                var create = (CreateAccountRequest)request;
                this.accounts[created.UserKey] = new Account
                {
                    UUID = created.UUID, Nick = create.Nick, Comment = create.Comment, AvataId = create.AvataId, AvataIllustId = create.AvataIllustId,
                };
                if (create.BenderType != GlobalConsts.AcccountLinkBenderType.NONE)
                {
                    this.accounts[created.UserKey].Links.Add(new AccountLinkInfo { LinkBenderType = create.BenderType, LinkBenderId = create.BenderId });
                }
            }
            var linkLogin = request as LoginAccountWithLinkBenderRequest;
            if (linkLogin != null)
            {
                var login = (LoginAccountWithLinkBenderResponse)response;
                login.UserKey = LinkedAccount(linkLogin.BenderType, linkLogin.BenderId);
                login.UUID = this.accounts[login.UserKey].UUID;
                login.ServiceSerial = (ulong)login.UserKey;
            }

            var user = request as IToServerPacketUser;
            if (user == null)
            {
                return;
            }
            Account account = this.accounts[user.UserKey];
            var loggedIn = response as LoginResponse;
            if (loggedIn != null)
            {
                loggedIn.Nick = account.Nick;
                loggedIn.Comment = account.Comment;
                loggedIn.AvataId = account.AvataId;
                loggedIn.AvataIllustId = account.AvataIllustId;
                loggedIn.TotalMandrakeCount = account.MandrakeCount;
                loggedIn.TotalIllustCount = account.IllustCount;
                TownAvataData leader = Leader(user.UserKey);
                loggedIn.AvataLeaderId = leader.TownAvataId;
                loggedIn.AvataLeaderDress = leader.TownAvataDressField;
                account.LastLogin = DateTime.Now;
            }
            var totals = request as UpdateUserPublicDataRequest;
            if (totals != null)
            {
                account.MandrakeCount = totals.TotalMandrakeCount;
                account.IllustCount = totals.TotalIllustCount;
            }
            var nick = request as ChangeNickRequest;
            if (nick != null)
            {
                account.Nick = nick.Nick;
            }
            var comment = request as ChangeCommentRequest;
            if (comment != null)
            {
                account.Comment = comment.CommentMessage;
            }
            var avata = request as ChangeAvataRequest;
            if (avata != null)
            {
                account.AvataId = avata.AvataId;
                account.AvataIllustId = avata.AvataIllustId;
            }
            var review = request as UpdateReviewStateRequest;
            if (review != null)
            {
                account.ReviewAgree = review.IsReviewAgree;
                account.ReviewDoNotAsk = review.IsReviewDoNotAsk;
                account.ReviewTime = DateTime.Now;
            }
            var misc = response as GetMiscStateResponse;
            if (misc != null)
            {
                misc.IsReviewAgree = account.ReviewAgree;
                misc.IsReviewDoNotAsk = account.ReviewDoNotAsk;
                misc.LastReviewTimeLaterTime = DateTime.Now - account.ReviewTime;
            }
            var regist = request as RegistAccountWithLinkBenderRequest;
            if (regist != null)
            {
                bool ticket = regist.BenderType == GlobalConsts.AcccountLinkBenderType.SYDEREX_LOGIN_TICKET;
                account.Links.RemoveAll(l => l.LinkBenderType == regist.BenderType);
                account.Links.Add(new AccountLinkInfo
                {
                    LinkBenderType = regist.BenderType, IsExpirable = ticket,
                    LinkBenderId = ticket ? Guid.NewGuid().ToString("N").Substring(0, 12).ToUpperInvariant() : regist.BenderId,
                });
                if (ticket)
                {
                    account.TicketExpiry = DateTime.Now.AddDays(1);
                }
            }
            var unregist = request as UnregistAccountWithLinkBenderRequest;
            if (unregist != null)
            {
                account.Links.RemoveAll(l => l.LinkBenderType == unregist.BenderType);
            }
            var list = response as GetAccountLinkListResponse;
            if (list != null)
            {
                TimeSpan left = account.TicketExpiry - DateTime.Now;
                account.Links.ForEach(l => l.ExpireLeftTime = l.IsExpirable && left > TimeSpan.Zero ? left : TimeSpan.Zero);
                list.LinkInfoList = new List<AccountLinkInfo>(account.Links);
            }
            var limits = response as GetLimitSystemDataListResponse;
            if (limits != null)
            {
                limits.LimitSystemDataList.Add(Limit(user.UserKey, false));
            }
            var reset = response as UpdateLimitSystemDataResponse;
            if (reset != null)
            {
                reset.LimitSystemData = Limit(user.UserKey, true);
            }
            var quest = request as CompleteCollectQuestRequest;
            if (quest != null && !account.Quests.Contains(quest.CollectQuestID))
            {
                account.Quests.Add(quest.CollectQuestID);
            }
            var quests = response as GetCollectQuestCompleteStateListResponse;
            if (quests != null)
            {
                quests.CollectQuestCompleteList.Add(Bits(account.Quests));
            }
        }

        /// <summary>The account's one limit, a day from when it was first asked for or last reset, with its time left.</summary>
        private LimitSystemData Limit(long userKey, bool reset)
        {
            DateTime now = DateTime.Now;
            DateTime expiry;
            if (reset || !this.limits.TryGetValue(userKey, out expiry))
            {
                this.limits[userKey] = expiry = now.AddDays(1);
            }
            return new LimitSystemData
            {
                LimitType = GlobalConsts.LimitSystemTypes.MANDRAKE_INCREASE_WITH_CURRENCY, MaxCount = 1, LeftExpireTime = expiry > now ? expiry - now : TimeSpan.Zero,
            };
        }

        /// <summary>The dictionary's entry for that key, made (empty) on first use.</summary>
        private static TValue Entry<TKey, TValue>(Dictionary<TKey, TValue> entries, TKey key) where TValue : new()
        {
            TValue entry;
            if (!entries.TryGetValue(key, out entry))
            {
                entries[key] = entry = new TValue();
            }
            return entry;
        }

        /// <summary>A flag list of these ids, as the login's books carry them: ids 1-1200, 60 a chunk, bit id-1 of the chunk.</summary>
        private static BitGroupListRow Bits(List<int> ids)
        {
            var chunks = new List<long>(new long[20]);
            ids.FindAll(id => id >= 1 && id <= 1200).ForEach(id => chunks[(id - 1) / 60] |= 1L << ((id - 1) % 60));
            return new BitGroupListRow { GroupRowIndex = 1, RowList = chunks };
        }

        /// <summary>
        /// The state every account has, which the client's login reads without checking for it: its
        /// books (flag lists sized for ids 1-1200, count lists for ids 1-100, all empty), level 1
        /// (its garden: AnswerGarden); and the server's time.
        /// </summary>
        private static void AddStandingState(IToClientPacketBase response)
        {
            foreach (PropertyInfo p in response.GetType().GetProperties(PublicInstance))
            {
                if (p.PropertyType != typeof(List<BitGroupListRow>) && p.PropertyType != typeof(SlotGroupList))
                {
                    continue;
                }
                var flags = p.GetValue(response, null) as List<BitGroupListRow>;
                if (flags != null && flags.Count == 0)
                {
                    flags.Add(new BitGroupListRow { GroupRowIndex = 1, RowList = new List<long>(new long[20]) });
                }
                var counts = p.GetValue(response, null) as SlotGroupList;
                if (counts != null && counts.RowList.Count == 0)
                {
                    for (ushort group = 1; group <= 10; group++)
                    {
                        counts.RowList.Add(new SlotGroupList.SlotGroupRow { RowKey = group, SlotGroupIndex = group, SlotList = new List<int>(new int[10]) });
                    }
                }
            }
            var status = response as GetCharacterStatusResponse;
            if (status != null && status.Level == 0)
            {
                status.Level = 1;
            }
            var time = response as GetServerTimeResponse;
            if (time != null)
            {
                time.ServerDatetime = DateTime.Now;
            }
        }

        private string ServeFile(HttpListenerContext context, string path)
        {
            string file = Path.GetFullPath(Path.Combine(this.contentDir, path.TrimStart('/')));
            if (!file.StartsWith(this.contentDir) || !File.Exists(file))
            {
                context.Response.StatusCode = 404;
                return "404";
            }
            byte[] data = File.ReadAllBytes(file);
            context.Response.ContentType = "application/octet-stream";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            return "200 " + data.Length + " bytes";
        }

        private static void CopySharedMembers(object request, object response)
        {
            foreach (MemberInfo source in request.GetType().GetMembers(PublicInstance))
            {
                Type sourceType = DataType(source);
                if (sourceType == null)
                {
                    continue;
                }
                foreach (MemberInfo target in response.GetType().GetMember(source.Name, PublicInstance))
                {
                    if (DataType(target) != sourceType)
                    {
                        continue;
                    }
                    SetMember(target, response, source is FieldInfo ? ((FieldInfo)source).GetValue(request) : ((PropertyInfo)source).GetValue(request, null));
                }
            }
        }

        private static void SetMember(MemberInfo member, object target, object value)
        {
            if (member is FieldInfo)
            {
                ((FieldInfo)member).SetValue(target, value);
            }
            else
            {
                ((PropertyInfo)member).SetValue(target, value, null);
            }
        }

        /// <summary>The type of a readable and writable field or property; null for anything else.</summary>
        private static Type DataType(MemberInfo member)
        {
            var field = member as FieldInfo;
            if (field != null)
            {
                return field.IsLiteral || field.IsInitOnly ? null : field.FieldType;
            }
            var property = member as PropertyInfo;
            if (property != null && property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
            {
                return property.PropertyType;
            }
            return null;
        }
    }
}
