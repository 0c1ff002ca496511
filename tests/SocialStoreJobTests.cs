// The bag, store, friends and mail jobs, each through the game's own classes: the player
// (stubs/UnityPlayer) logs in with saved keys against the GameServer stand-in and reaches the garden;
// the taps are the input lines a person's taps stand for. What this account's server lists (friends,
// requests, found users, mails) the test gives through the stand-in's Answering hook; the store sells the stand-in's products.
using System;
using System.Collections.Generic;
using System.Linq;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ToServer;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    [Collection("Engine")]
    public class SocialStoreJobTests : GameTestBase
    {
        // The account's lists on its server (users: requests to it and found users alike), and the requests it got.
        readonly List<FriendUserData> friends = new List<FriendUserData>();
        /// <summary>
        /// Users answer both the requests-to-me list and the search or recommend lists, so one list
        /// feeds all three replies.
        /// </summary>
        readonly List<OpenUserPublicData> users = new List<OpenUserPublicData>();
        readonly List<GetMailListWithPageResponse.MailInfo> mails = new List<GetMailListWithPageResponse.MailInfo>();
        readonly List<object> requests = new List<object>();
        // the page size of the lists that come in pages (the first page is sent)
        const int PageSize = 5;

        public SocialStoreJobTests()
        {
            server.Answering = Answer;
        }

        /// <summary>
        /// Each reply is cast to the types it might be; a failed cast gives null and that branch is
        /// skipped. So a reply only gets the lists that match its type.
        /// </summary>
        void Answer(object request, IToClientPacketBase reply)
        {
            lock (requests)
            {
                requests.Add(request);
                (reply as GetFriendUserListResponse)?.UserList.AddRange(friends);
                var requested = reply as GetFriendRequstedListResponse;
                // Only the first PageSize users are put in the reply, but the total is the full
                // count; for example 6 users give a total of 6 with 5 listed, which is two pages.
                if (requested != null) { requested.TotalCount = users.Count; requested.CountPerPage = PageSize; requested.UserList.AddRange(users.Take(PageSize)); }
                var found = reply as GetSearchUserListResponse;
                if (found != null) { found.TotalCount = users.Count; found.CountPerPage = PageSize; found.UserList.AddRange(users.Take(PageSize)); }
                (reply as GetRecommandUserListResponse)?.UserList.AddRange(users);
                var status = reply as GetMailStatusResponse;
                // The total is fixed at 12 while the unreceived count is the number of mails, so
                // the mail test sees 12 mails split into pages but only its 2 unreceived.
                if (status != null) { status.TotalCount = 12; status.ItemNotRecvCount = mails.Count; }
                (reply as GetMailListWithPageResponse)?.MailList.AddRange(mails);
            }
        }

        /// <summary>
        /// Copies the requests of type T under the lock, so the caller can count or search them
        /// while the server keeps adding.
        /// </summary>
        List<T> Sent<T>() { lock (requests) return requests.OfType<T>().ToList(); }
        static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;
        /// <summary>
        /// Formats the game's own string table entry with the arguments, so the message asserts
        /// compare against exactly what the game shows.
        /// </summary>
        static string S(int id, params object[] args) => string.Format(MainSystem.Instance.StringDB[id], args);
        static int Owned(int item) => MainSystem.Instance.Get_ItemCount(GlobalConsts.ItemTypes.INVENTORY, item);
        void Own(int item, int count) => Give(GlobalConsts.ItemTypes.INVENTORY, item, count);
        /// <summary>
        /// The setter writes the client's player info directly; the server's own count is left as
        /// it was.
        /// </summary>
        static int Cash { get => MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Cash]; set => MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Cash] = value; }
        static OpenUserPublicData User(long key, string nick) => new OpenUserPublicData { UserKey = key, NickName = nick, Comment = "", Level = 5 };
        /// <summary>
        /// Both present flags start true, so a friend can be sent a present and one can be taken
        /// from them.
        /// </summary>
        static FriendUserData Friend(long key, string nick, int level = 5) =>
            new FriendUserData { UserKey = key, NickName = nick, Comment = "", Level = level, IsSendablePresent = true, IsRecvablePresent = true };
        void Code(string page, int result) { lock (server.ResultNumbers) server.ResultNumbers[page + ".aspx"] = result; }

        /// <summary>Runs until the server got `times` requests of type T and the loading screen is off.</summary>
        void Served<T>(int times = 1)
        {
            // Counts all requests of type T seen so far, not just new ones, so callers pass the
            // total they expect. A count of 0 only waits for the loading screen to go off.
            Assert.True(player.RunUntil(() => Sent<T>().Count >= times && !UI_Public.isLoading, 10f), "not served: " + typeof(T).Name);
            // Half a second more lets the screen redraw from the reply.
            player.RunFor(0.5f);
        }

        /// <summary>From the garden (once) or the bottom bar, a friend panel, its list of type T loaded.</summary>
        void Open<T>(string button)
        {
            // Only the GardenFriend button logs in first; every other button is tapped from the
            // friend scene already open.
            if (button == "GardenFriend") ToGame();
            // Taking the count before the tap makes the wait need one more request of T than
            // before, even when earlier screens have already sent some.
            int before = Sent<T>().Count;
            player.Handle("send UI_Bottom OnClick_Button " + button);
            Served<T>(before + 1);
        }

        const string Friend0 = "FriendMainPanel(Clone)/ListContent/0", Found0 = "FriendFindPanel(Clone)/ListContent/0",
            Requested0 = "FriendRequestPanel(Clone)/ListContent/0", Deleted0 = "FriendDeletePanel(Clone)/ListContent/0";

        [Fact]
        public void FriendList()
        {
            friends.Add(Friend(21, "Amy"));
            users.AddRange(new[] { User(31, "Bo"), User(32, "Cy") });
            Open<GetFriendUserListRequest>("GardenFriend");

            // Opening the friend panel also fetched the requests-to-me list once.
            Assert.Equal(1, Sent<GetFriendRequstedListRequest>().Count);
            // The request alert comes on because the users list, here Bo and Cy, answers the
            // requests-to-me list.
            Assert.True(Active("FriendReqestAlert"));
            Assert.Equal("1/31", Text("TextFriendCount"));
            Assert.Equal("Amy", Text(Friend0 + "/AvataName"));
        }

        [Fact]
        public void FindUserAndRecommendedUsers()
        {
            users.Add(User(31, "Amy"));
            Open<GetFriendUserListRequest>("GardenFriend");
            Open<GetRecommandUserListRequest>("FriendFind");
            // The recommend list is asked for five users.
            Assert.Equal(5, Sent<GetRecommandUserListRequest>().Single().SearchCount);
            Assert.Equal("Amy", Text(Found0 + "/AvataName"));

            // Five more users make six in all, one more than PageSize, so the search reply has two
            // pages.
            users.AddRange(Enumerable.Range(32, PageSize).Select(key => User(key, "Amy" + key)));   // two pages
            Tap("FriendFindPanel(Clone)", "send FriendFindPanel(Clone) OnChange_Input Amy", "send FriendFindPanel(Clone) OnClick_FindFriend");
            Served<GetSearchUserListRequest>();
            Assert.Equal("Amy", Sent<GetSearchUserListRequest>().Single().FindUserNickName);
            Assert.Equal("Amy", Text(Found0 + "/AvataName"));
            // On the first of two pages only the right-hand page group is shown.
            Assert.False(Active("FriendFindPanel(Clone)/PangeGroup_Left"));
            Assert.True(Active("FriendFindPanel(Clone)/PangeGroup_Right"));
        }

        [Fact]
        public void RequestAcceptRefuseAndRemoveFriend()
        {
            users.Add(User(31, "Amy"));
            friends.Add(Friend(21, "Bo"));
            Open<GetFriendUserListRequest>("GardenFriend");
            Open<GetRecommandUserListRequest>("FriendFind");
            Press(Found0, "OnClick_SendRequest");
            Assert.Equal(S(214), Message());
            // The request names user 31, the first recommended user.
            Assert.Equal(31, Sent<RequestFriendRequest>().Single().TargetUserKey);

            Open<GetFriendUserListRequest>("Back");
            // Six users answer the requests list, so it keeps a second page.
            users.AddRange(Enumerable.Range(32, PageSize).Select(key => User(key, "Bo" + key)));   // two pages of requests
            Open<GetFriendRequstedListRequest>("FriendRequest");
            Press(Requested0, "OnClick_RequestAccept");
            Assert.Equal(S(219), Message());
            // After the accept the list is fetched again; the users list is not changed, so the
            // second page is still there.
            Assert.True(Active("FriendRequestPanel(Clone)/PangeGroup_Right"));   // the list fetched again
            Press(Requested0, "OnClick_RequestCancel");
            Assert.Equal(S(218), Message());
            // The accept and then the refusal, sent in that order.
            Assert.Equal(new[] { true, false }, Sent<ConfirmFriendRequest>().Select(r => r.ConfirmAgree));

            Open<GetFriendUserListRequest>("Back");
            Open<GetFriendUserListRequest>("FriendDel");
            Press(Deleted0, "OnClick_SubMenu FriendDel");
            Press("UI_Confirm", "OnClick_Confirm");
            Assert.Equal(S(213), Message());
            // Removes friend 21, the only friend listed.
            Assert.Equal(21, Sent<RemoveFriendRequest>().Single().TargetFriendUserKey);
        }

        /// <summary>An account of that nickname on the server, made the test's account's friend, that sent it a present.</summary>
        long Befriend(string nick)
        {
            CreateAccountResponse friend = Request<CreateAccountRequest, CreateAccountResponse>(new CreateAccountRequest { Nick = nick });
            Request<RequestFriendRequest, RequestFriendResponse>(new RequestFriendRequest { UserKey = friend.UserKey, UserUUID = friend.UUID, TargetUserKey = UserKey });
            // The test's account accepts the friend's request. This has to come before the
            // present, which the friend only sends to someone already a friend.
            Request<ConfirmFriendRequest, ConfirmFriendResponse>(AsTester(new ConfirmFriendRequest { TargetUserKey = friend.UserKey, ConfirmAgree = true }));
            Request<SendPresentToFriendRequest, SendPresentToFriendResponse>(new SendPresentToFriendRequest { UserKey = friend.UserKey, UserUUID = friend.UUID, TargetFriendUserKey = UserKey });
            return friend.UserKey;
        }

        [Fact]
        public void SendAndTakePresents()
        {
            // Amy is made first and Bo second, so Amy is expected as the first friend in the list.
            long amy = Befriend("Amy"), bo = Befriend("Bo");
            Open<GetFriendUserListRequest>("GardenFriend");
            Press(Friend0, "OnClick_SubMenu Send");
            Assert.Equal(S(222, "Amy"), Message());
            Press(Friend0, "OnClick_SubMenu Take");
            Assert.Equal(S(226, "Amy"), Message());
            // Taking Amy's present gave one friend present item.
            Assert.Equal(1, Owned(GlobalConsts.FRIEND_PRESENT_ITEM_ID));

            Tap(Friend0, "send UI_Bottom OnClick_Button FriendPresentSendAll");   // Amy's was sent today
            Assert.StartsWith(S(222, "Bo"), Message());
            // Only sends from the test's account count here: Amy's single send from the slot, then
            // Bo's from the send-all.
            Assert.Equal(new[] { amy, bo }, Sent<SendPresentToFriendRequest>().Where(r => r.UserKey == UserKey).Select(r => r.TargetFriendUserKey));
            // Bo's present, still shown, was taken on another data folder: refused, nothing got
            Request<RecvPresentFromFriendRequest, RecvPresentFromFriendResponse>(AsTester(new RecvPresentFromFriendRequest { TargetFriendUserKey = bo }));
            player.Handle("send UI_Bottom OnClick_Button FriendPresentReciveAll");
            // Waits for the third take: Amy's from the slot, the direct one, then the receive-all.
            Served<RecvPresentFromFriendRequest>(3);
            // The refusal shows no message box, and the item count stays at 1.
            Assert.Null(MsgBox());
            Assert.Equal(1, Owned(GlobalConsts.FRIEND_PRESENT_ITEM_ID));
        }

        [Fact]
        public void VisitFriendTownAndComeBack()
        {
            friends.Add(Friend(21, "Amy"));
            Open<GetFriendUserListRequest>("GardenFriend");
            Press(Friend0, "OnClick_VisitFriend");
            // Waits for two town data requests; the last one names the friend being visited.
            Served<GetTownDataRequest>(2);
            Assert.Equal("Town", SceneManager.GetActiveScene().name);
            Assert.Equal(21, Sent<GetTownDataRequest>().Last().TargetUserKey);
            Assert.Equal("Amy", Text("UI_Main/UI_Top_Friend/lbl_Name"));

            Open<GetFriendUserListRequest>("Back");
            Assert.Equal("Friend", SceneManager.GetActiveScene().name);
            // Coming back clears the visit state.
            Assert.False(MainSystem.Instance.IsVisitFriend);
        }

        /// <summary>What the friend screens refuse: locally (nothing sent), and on the result codes the code checks.</summary>
        [Fact]
        public void FriendRefusals()
        {
            users.Add(User(31, "Amy"));
            Open<GetFriendUserListRequest>("GardenFriend");
            // With no friends, both bottom-bar buttons are refused on the client with their
            // messages.
            foreach (var refusal in new[] { Tuple.Create("FriendPresentSendAll", 225), Tuple.Create("FriendPresentReciveAll", 229) })
            {
                player.Handle("send UI_Bottom OnClick_Button " + refusal.Item1);   // no friends
                Assert.Equal(S(refusal.Item2), Message());
            }
            Open<GetRecommandUserListRequest>("FriendFind");
            // A search with an empty input is refused on the client.
            Press("FriendFindPanel(Clone)", "OnClick_FindFriend");
            Assert.Equal(S(209), Message());
            Tap("FriendFindPanel(Clone)", "send FriendFindPanel(Clone) OnChange_Input a badword", "send FriendFindPanel(Clone) OnClick_FindFriend");
            Assert.Equal(S(163), Message());
            // Neither the empty search nor the filtered one sent a request.
            Assert.Empty(Sent<GetSearchUserListRequest>());
            // Each pair is a RequestFriend result code and the string shown for it; the code is
            // set before each press.
            foreach (int[] code in new[] { new[] { (int)RequestFriendResponse.Results.FRIEND_FULL, 215 }, new[] { (int)RequestFriendResponse.Results.FRIEND_TARGET_FULL, 216 },
                     new[] { (int)RequestFriendResponse.Results.ALREAY_INVITE_FRIEND, 217 }, new[] { (int)RequestFriendResponse.Results.INVITED_FRIEND, 201 } })
            {
                Code("RequestFriend", code[0]);
                Press(Found0, "OnClick_SendRequest");
                Assert.Equal(S(code[1]), Message());
            }
            // Only the list from opening the find panel was fetched; none of the four refusals
            // fetched it again.
            Assert.Single(Sent<GetRecommandUserListRequest>());   // a refused request is not followed by a new list

            // Friend Bo is level 0, so the visit below is refused.
            friends.Add(Friend(21, "Bo", 0));   // below town_friend_visit_limit_lv
            Open<GetFriendUserListRequest>("Back");
            Open<GetFriendRequstedListRequest>("FriendRequest");
            // The same pairing for ConfirmFriend: each result code and the message the accept
            // shows.
            foreach (int[] code in new[] { new[] { (int)ConfirmFriendResponse.Results.FRIEND_FULL, 220 }, new[] { (int)ConfirmFriendResponse.Results.FRIEND_TARGET_FULL, 221 } })
            {
                Code("ConfirmFriend", code[0]);
                Press(Requested0, "OnClick_RequestAccept");
                Assert.Equal(S(code[1]), Message());
            }
            Open<GetFriendUserListRequest>("Back");
            // Holding 10 presents blocks the take on the client, with the item name and the count
            // in the message.
            Own(GlobalConsts.FRIEND_PRESENT_ITEM_ID, 10);   // friend_present_limit presents held
            Press(Friend0, "OnClick_SubMenu Take");
            Assert.Equal(S(230, "friend present", 10), Message());
            Press(Friend0, "OnClick_VisitFriend");
            Assert.Equal(S(153, 1), Message());
            Assert.Equal("Friend", SceneManager.GetActiveScene().name);
            // The take was refused before anything was sent, so no take request went out.
            Assert.Empty(Sent<RecvPresentFromFriendRequest>());

            Open<GetFriendUserListRequest>("FriendDel");
            Code("RemoveFriend", (int)RemoveFriendResponse.Results.NOT_ENOUGH_FRIEND_REMOVE_TIME);
            Press(Deleted0, "OnClick_SubMenu FriendDel");
            Press("UI_Confirm", "OnClick_Confirm");
            Assert.Equal(S(211), Message());
            // Four list requests: the garden open, the two Back taps and the FriendDel open; the
            // refused removal added none.
            Assert.Equal(4, Sent<GetFriendUserListRequest>().Count);   // nor is a refused removal
        }

        [Fact]
        public void BagCombineAndInteriorItemSell()
        {
            ToGame();
            // One of item 1 is in the bag; combining it makes one of item 2.
            Own(1, 1);
            player.Handle("send UI_Top OnClick_Button TopBag");
            Press("UI_InvenItem(Clone)/ListContent/0", "OnClick_Slot");
            Press("UI_ItemCombine(Clone)", "OnClick_ItemCombine");   // the combine row of item 1: item 2
            Press("UI_GetItem(Clone)", "OnClick_Close");
            Assert.Equal(new[] { 0, 1 }, new[] { Owned(1), Owned(2) });
            // No item 1 is left, but the combine is still sent and refused by the server, and the
            // counts do not change.
            Press("UI_ItemCombine(Clone)", "OnClick_ItemCombine");   // none left: the server refuses
            Assert.Equal(S(201), Message());
            Assert.Equal(new[] { 0, 1 }, new[] { Owned(1), Owned(2) });

            Own(22, 3);   // an interior item that sells for 2 points (item 3) each, as the town's interior list opens it: two sold
            // Opens the sell window the way the town's interior list would, for interior item 22.
            UI_Game.OpenInteriorItemSell(MainSystem.Instance.InteriorItemDB["22"], null, null, null);
            // The slider is set to 2 before the sell tap.
            Tap("UI_InteriorItemSell(Clone)", "type UI_InteriorItemSell(Clone)/SliderItemCount 2", "send UI_InteriorItemSell(Clone) OnClick_ItemSell");
            Served<AcquireInventoryItemForItemRequest>(2);
            // 3 minus 2 sold leaves 1 of item 22, and 2 sold at 2 points each give 4 of item 3.
            Assert.Equal(new[] { 1, 4 }, new[] { Owned(22), Owned(3) });
        }

        const string Product0 = "UI_Store(Clone)/NormalPanel/ListContent/0", Point0 = "UI_Store(Clone)/PointPanel/ListContent/0";

        [Fact]
        public void StoreListStarAndPointPurchase()
        {
            ToGame();
            Give(GlobalConsts.ItemTypes.CURRENCY, (int)GlobalConsts.CurrencyTypes.CASH, 30);
            player.Handle("send UI_Top OnClick_OpenStore Cash");
            Served<GetMarketProductListRequest>();
            Assert.Equal("store item 1", Text(Product0 + "/StoreItemName"));
            Press(Product0, "OnClick_Slot");
            Press("UI_Confirm", "OnClick_Confirm");
            Assert.Equal(S(234), Message());
            // The purchase took the stars from 30 to 20 and gave 100 coins.
            Assert.Equal(new[] { 20, 100 }, new[] { Cash, MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Coin] });
            // The request carries the 30 stars held at the time of purchase.
            Assert.Equal(30, Sent<BuyNormalProductRequest>().Single().CurrenctValueWithCostType);

            // Five points are exactly the price of the point shop's first row.
            Own(3, 5);   // the point shop's row: item 2 for 5 points
            Press("UI_Store(Clone)", "OnClick_Category 3");
            Press(Point0, "OnClick_Slot");
            Press("UI_Confirm", "OnClick_Confirm");
            Assert.True(player.RunUntil(() => Active("UI_GetItem(Clone)"), 10f), "nothing got");
            // All 5 points were spent, and one of item 2 was got.
            Assert.Equal(new[] { 0, 1 }, new[] { Owned(3), Owned(2) });
        }

        /// <summary>What the store refuses: cancel on the confirm, too few stars or points, an unpaid market purchase.</summary>
        [Fact]
        public void StoreRefusals()
        {
            ToGame();
            Give(GlobalConsts.ItemTypes.CURRENCY, (int)GlobalConsts.CurrencyTypes.CASH, 30);
            player.Handle("send UI_Top OnClick_OpenStore Cash");
            Served<GetMarketProductListRequest>();
            Press(Product0, "OnClick_Slot");
            Press("UI_Confirm", "OnClick_Close");
            // A count of 0 is always reached, so this only waits out the loading screen and half a
            // second; nothing may have been bought.
            Served<object>(0);
            // The client is left with only 5 stars, and the product is then refused with the
            // not-enough message.
            Cash = 5;
            Press(Product0, "OnClick_Slot");
            Assert.Equal(S(171), Message());
            Press("UI_Store(Clone)", "OnClick_Category 3");
            // Before any points are owned, the point row is refused with the same message.
            Press(Point0, "OnClick_Slot");
            Assert.Equal(S(171), Message());
            Own(3, 5);
            Press(Point0, "OnClick_Slot");
            Press("UI_Confirm", "OnClick_Close");
            Served<object>(0);

            Press("UI_Store(Clone)", "OnClick_Category 0");   // the market product: billing answers unpaid
            Press(Product0, "OnClick_Slot");
            // The unpaid billing result must not be followed by a purchase request.
            Served<object>(0);
            // The stars are still the 5 set above and no coins were got.
            Assert.Equal(new[] { 5, 0 }, new[] { Cash, MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Coin] });
            // No buy request of any kind, and no item exchange, reached the server in this test.
            Assert.Empty(Sent<BuyNormalProductRequest>().Concat<object>(Sent<BuyMarketProductRequest>()).Concat(Sent<AcquireInventoryItemForItemRequest>()));
        }

        [Fact]
        public void MailCountPagesAndReceive()
        {
            // A mail carrying 3 of inventory item 2, and a text-only mail with no item.
            mails.Add(new GetMailListWithPageResponse.MailInfo { MailKey = 1, Message = "gift", ItemType = GlobalConsts.ItemTypes.INVENTORY, ItemId = 2, ItemCount = 3 });
            mails.Add(new GetMailListWithPageResponse.MailInfo { MailKey = 2, Message = "hello", ItemType = GlobalConsts.ItemTypes.NONE });
            ToGame();
            Served<GetMailStatusRequest>();
            Assert.Equal(2, MainSystem.Instance.MailNoReadCount);
            Assert.True(Active("Alert_Mail"));

            player.Handle("send UI_Top OnClick_Button TopMail");
            Served<GetMailListWithPageRequest>();
            Assert.Equal(S(1160, 2), Text("UI_Mail(Clone)/TextNoRead"));
            // 12 mails at 10 a page make 2 pages, and the first page is shown.
            Assert.Equal(S(1159, 1, 2), Text("UI_Mail(Clone)/TextPage"));   // 12 mails, mail_page_max 10
            Press("UI_Mail(Clone)", "OnClick_PageNext");
            Served<GetMailListWithPageRequest>(2);
            // The next page asked for index 2.
            Assert.Equal(2, Sent<GetMailListWithPageRequest>().Last().PageIndex);

            Press("UI_Mail(Clone)/ListContent/0", "OnClick_Slot");
            // Receiving the mail is followed by a third list request, so the page is refreshed.
            Served<GetMailListWithPageRequest>(3);
            Assert.True(Active("UI_GetItem(Clone)"));
            Assert.Equal(3, Owned(2));
            Press("UI_Mail(Clone)/ListContent/1", "OnClick_Slot");
            // The text-only mail has no item, so the game shows a message instead of a reward.
            Assert.Equal(S(164), Message());
            // Both mails were sent to the server in the order they were tapped.
            Assert.Equal(new long[] { 1, 2 }, Sent<RecvMailRequest>().Select(r => r.RecvMailKey));
        }
    }
}
