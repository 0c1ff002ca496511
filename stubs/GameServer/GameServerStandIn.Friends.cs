// Stand-in for the game server's friends, presents and mail (part of GameServerStandIn): the
// relations between the accounts kept here as their requests leave them: friend requests (a repeat:
// 541), friends (both sides, up to FriendLimit each: a request or an accept past it is refused, 533
// for the account's own list, 534 for the other's), each friend's present (sent today, waiting to be
// taken; one not waiting: 519), each
// account's nomination of another account (by nickname; none such: 612, a second one: 613) and the
// mailbox the nomination's rewards arrive in (the nomination status names no reward, so its mails
// carry none; each expires a week after it is sent). Lists hold the other accounts that have a kept
// nickname, with their kept public data and leader; requests and found users come on one page. A request about
// an account or a mail not kept here is answered as it is (the tests give such state through Answering).
using System;
using System.Collections.Generic;
using SM_Share;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ToServer;

namespace GameServer
{
    public partial class GameServerStandIn
    {
        // The client's mail pages hold the content's mail_page_max (10) mails; a mail expires a week after it is sent.
        private const int MailPageCount = 10;
        // The most friends an account may have (the server's own limit).
        private const int FriendLimit = 30;
        private static readonly TimeSpan MailLifetime = TimeSpan.FromDays(7);

        // UserKey -> the accounts that asked it to be friends / its friends, in order; (sender, friend) ->
        // the day the sender last sent a present / the presents not yet taken; nominator -> nominated;
        // UserKey -> its mails, newest first (requests are answered one at a time).
        private readonly Dictionary<long, List<long>> friendRequests = new Dictionary<long, List<long>>();
        private readonly Dictionary<long, List<long>> friends = new Dictionary<long, List<long>>();
        private readonly Dictionary<Tuple<long, long>, DateTime> presentsSent = new Dictionary<Tuple<long, long>, DateTime>();
        private readonly HashSet<Tuple<long, long>> presentsWaiting = new HashSet<Tuple<long, long>>();
        private readonly Dictionary<long, long> nominations = new Dictionary<long, long>();
        private readonly Dictionary<long, List<GetMailListWithPageResponse.MailInfo>> mailboxes = new Dictionary<long, List<GetMailListWithPageResponse.MailInfo>>();
        // MailKey -> when it was sent
        private readonly Dictionary<long, DateTime> mailSent = new Dictionary<long, DateTime>();
        private long lastMailKey;

        private void AnswerFriends(object request, IToClientPacketBase response)
        {
            var user = request as IToServerPacketUser;
            if (user == null)
            {
                return;
            }
            long me = user.UserKey;

            var ask = request as RequestFriendRequest;
            if (ask != null)
            {
                response.ResultNumber = FullFriends(me, ask.TargetUserKey);
                if (response.ResultNumber == 0 && Entry(this.friendRequests, ask.TargetUserKey).Contains(me))
                {
                    response.ResultNumber = (int)RequestFriendResponse.Results.ALREAY_INVITE_FRIEND;
                }
                else if (response.ResultNumber == 0)
                {
                    Entry(this.friendRequests, ask.TargetUserKey).Add(me);
                }
            }
            var requested = response as GetFriendRequstedListResponse;
            if (requested != null)
            {
                requested.UserList = Entry(this.friendRequests, me).FindAll(HasNick).ConvertAll(key => PublicData(key, new OpenUserPublicData()));
                requested.TotalCount = requested.CountPerPage = requested.UserList.Count;
                requested.CurrentPage = 1;
            }
            var confirm = request as ConfirmFriendRequest;
            if (confirm != null && confirm.ConfirmAgree)
            {
                response.ResultNumber = FullFriends(me, confirm.TargetUserKey);
            }
            if (confirm != null && response.ResultNumber == 0 && Entry(this.friendRequests, me).Remove(confirm.TargetUserKey) && confirm.ConfirmAgree)
            {
                Entry(this.friendRequests, confirm.TargetUserKey).Remove(me);
                Entry(this.friends, me).Add(confirm.TargetUserKey);
                Entry(this.friends, confirm.TargetUserKey).Add(me);
            }
            var remove = request as RemoveFriendRequest;
            if (remove != null)
            {
                Entry(this.friends, me).Remove(remove.TargetFriendUserKey);
                Entry(this.friends, remove.TargetFriendUserKey).Remove(me);
            }
            var friendList = response as GetFriendUserListResponse;
            if (friendList != null)
            {
                friendList.MaxFriendCount = FriendLimit;
                friendList.UserList = Entry(this.friends, me).FindAll(HasNick).ConvertAll(key =>
                {
                    var friend = PublicData(key, new FriendUserData());
                    DateTime sent;
                    friend.IsSendablePresent = !this.presentsSent.TryGetValue(Tuple.Create(me, key), out sent) || sent != DateTime.Today;
                    friend.IsRecvablePresent = this.presentsWaiting.Contains(Tuple.Create(key, me));
                    return friend;
                });
            }
            var send = request as SendPresentToFriendRequest;
            if (send != null)
            {
                this.presentsSent[Tuple.Create(me, send.TargetFriendUserKey)] = DateTime.Today;
                this.presentsWaiting.Add(Tuple.Create(me, send.TargetFriendUserKey));
            }
            var take = request as RecvPresentFromFriendRequest;
            if (take != null)
            {
                // one present: one of the item the client names; none waiting: refused
                if (this.presentsWaiting.Remove(Tuple.Create(take.TargetFriendUserKey, me)))
                {
                    ((RecvPresentFromFriendResponse)response).ReweardInventoryItemCount = 1;
                }
                else
                {
                    response.ResultNumber = (int)RecvPresentFromFriendResponse.Results.NEED_SYNC_FRIEND;
                }
            }
            var found = response as GetSearchUserListResponse;
            if (found != null)
            {
                string nick = ((GetSearchUserListRequest)request).FindUserNickName ?? "";
                found.UserList = Others(me, key => this.accounts[key].Nick.IndexOf(nick, StringComparison.OrdinalIgnoreCase) >= 0);
                found.TotalCount = found.CountPerPage = found.UserList.Count;
                found.CurrentPage = 1;
            }
            var recommended = response as GetRecommandUserListResponse;
            if (recommended != null)
            {
                List<OpenUserPublicData> others = Others(me, key => !Entry(this.friends, me).Contains(key));
                recommended.UserList = others.GetRange(0, Math.Min(others.Count, ((GetRecommandUserListRequest)request).SearchCount));
            }

            AnswerMail(request, response, me);
        }

        private void AnswerMail(object request, IToClientPacketBase response, long me)
        {
            var status = response as GetNominateStatusResponse;
            if (status != null)
            {
                status.IsNominatable = !this.nominations.ContainsKey(me);
                foreach (long nominated in this.nominations.Values)
                {
                    status.NominatedCount += nominated == me ? 1 : 0;
                }
            }
            var nominate = request as ConfirmNominateRequest;
            if (nominate != null && nominate.IsAgree)
            {
                List<OpenUserPublicData> named = Others(me, key => this.accounts[key].Nick == nominate.TargetNickName);
                if (this.nominations.ContainsKey(me))
                {
                    response.ResultNumber = (int)ConfirmNominateResponse.Results.NOMINATE_ALREADY_NOMINATED;
                }
                else if (named.Count == 0)
                {
                    response.ResultNumber = (int)ConfirmNominateResponse.Results.NOMINATE_TARGET_NOT_EXISTS;
                }
                else
                {
                    this.nominations[me] = named[0].UserKey;
                    Mail(me, named[0].NickName);
                    Mail(named[0].UserKey, this.accounts[me].Nick);
                }
            }

            List<GetMailListWithPageResponse.MailInfo> box = Entry(this.mailboxes, me);
            var mailStatus = response as GetMailStatusResponse;
            if (mailStatus != null)
            {
                mailStatus.TotalCount = box.Count;
                mailStatus.ItemNotRecvCount = box.FindAll(m => !m.IsItemRecv).Count;
                mailStatus.MailPagePerCount = MailPageCount;
            }
            var page = request as GetMailListWithPageRequest;
            if (page != null)
            {
                int first = Math.Min(box.Count, Math.Max(0, (page.PageIndex - 1) * MailPageCount));
                ((GetMailListWithPageResponse)response).MailList = box.GetRange(first, Math.Min(MailPageCount, box.Count - first));
                foreach (GetMailListWithPageResponse.MailInfo listed in box)
                {
                    listed.IntervalFromRecvMailTime = DateTime.Now - this.mailSent[listed.MailKey];
                    listed.ExpireLeftTime = MailLifetime > listed.IntervalFromRecvMailTime ? MailLifetime - listed.IntervalFromRecvMailTime : TimeSpan.Zero;
                }
            }
            var recv = request as RecvMailRequest;
            GetMailListWithPageResponse.MailInfo mail = recv == null ? null : box.Find(m => m.MailKey == recv.RecvMailKey);
            if (mail != null)
            {
                mail.IsItemRecv = true;
            }
        }

        /// <summary>A mail (no reward) to the account, naming the other account of the nomination.</summary>
        private void Mail(long userKey, string otherNick)
        {
            Entry(this.mailboxes, userKey).Insert(0, new GetMailListWithPageResponse.MailInfo
            {
                MailKey = ++this.lastMailKey, Message = otherNick, ItemType = GlobalConsts.ItemTypes.NONE,
            });
            this.mailSent[this.lastMailKey] = DateTime.Now;
        }

        /// <summary>533 when the account's friends are at the limit, 534 when the other's are, else 0.</summary>
        private int FullFriends(long me, long other)
        {
            if (Entry(this.friends, me).Count >= FriendLimit)
            {
                return (int)RequestFriendResponse.Results.FRIEND_FULL;
            }
            return Entry(this.friends, other).Count >= FriendLimit ? (int)RequestFriendResponse.Results.FRIEND_TARGET_FULL : 0;
        }

        /// <summary>A deleted account's presents, sent and waiting, both ways, and its mails' times.</summary>
        private void DropPresentsAndMails(long me)
        {
            foreach (Tuple<long, long> pair in new List<Tuple<long, long>>(this.presentsSent.Keys))
            {
                if (pair.Item1 == me || pair.Item2 == me)
                {
                    this.presentsSent.Remove(pair);
                }
            }
            this.presentsWaiting.RemoveWhere(pair => pair.Item1 == me || pair.Item2 == me);
            Entry(this.mailboxes, me).ForEach(mail => this.mailSent.Remove(mail.MailKey));
        }

        /// <summary>The other accounts with a kept nickname that pass the test, as the client lists users.</summary>
        private List<OpenUserPublicData> Others(long me, Predicate<long> test)
        {
            var list = new List<OpenUserPublicData>();
            foreach (long key in this.accounts.Keys)
            {
                if (key != me && HasNick(key) && test(key))
                {
                    list.Add(PublicData(key, new OpenUserPublicData()));
                }
            }
            return list;
        }

        private bool HasNick(long userKey)
        {
            Account account;
            return this.accounts.TryGetValue(userKey, out account) && !string.IsNullOrEmpty(account.Nick);
        }

        private T PublicData<T>(long userKey, T data) where T : IOpenUserPublicData
        {
            data.UserKey = userKey;
            Account account = this.accounts[userKey];
            data.NickName = account.Nick;
            data.Comment = account.Comment;
            data.AvataId = account.AvataId;
            data.AvataIllustId = account.AvataIllustId;
            data.MandrakeCount = account.MandrakeCount;
            data.IllustCount = account.IllustCount;
            data.LastLoginIntervalSecond = (int)(DateTime.Now - account.LastLogin).TotalSeconds;
            data.Level = Entry(this.belongings, userKey).Level;
            TownAvataData leader = Leader(userKey);
            data.AvataLeaderId = leader.TownAvataId;
            data.AvataLeaderDress = leader.TownAvataDressField;
            data.AvataLeaderIsMaster = leader.IsMasterAvata;
            return data;
        }
    }
}
