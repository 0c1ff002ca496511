// Tests of the game's MainSystem rules the jobs rest on: the common server-result check, the cost
// check, the player's item lists, and the data tables read from a db bundle.
using System.Collections.Generic;
using System.IO;
using OwlDataAssetComponent;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Sharing the "Engine" collection keeps these tests from running in parallel with the other
	/// engine-driven test classes, because Fresh resets the engine loop and the MainSystem
	/// singleton that those classes also drive.
	/// </summary>
	[Collection("Engine")]
	public class MainSystemTests
	{
		static string NewDir()
		{
			// A random folder name gives each call its own directory, so PlayerPrefs and the db
			// file written by one test cannot be seen by another.
			string dir = Path.Combine(Path.GetTempPath(), "mainsystem_" + Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			return dir;
		}

		// A clean engine, an empty PlayerPrefs folder and the singleton's session data cleared.
		static MainSystem Fresh()
		{
			// MainSystem.Instance outlives a single test, so its player data, public strings and
			// string table are emptied here. Lang is set to "kor" because the Korean texts
			// asserted below depend on that language.
			EngineLoop.Reset();
			Application.PersistentDataPathOverride = NewDir();
			MainSystem ms = MainSystem.Instance;
			ms.ResetPlayerData();
			ms.PublicString.Clear();
			ms.StringDB = new Dictionary<int, string>();
			ms.Lang = "kor";
			return ms;
		}

		// The pop-up layer's message box as UI_Public.Awake would leave it: wired and hidden.
		static UI_Comp_MsgBox NewMsgBox()
		{
			UI_Public.m_Loading = new GameObject("Loading");
			GameObject go = new GameObject("MsgBox");
			UI_Comp_MsgBox box = go.AddComponent<UI_Comp_MsgBox>();
			box.Frame = new GameObject("Frame");
			box.BGCloseButton = new GameObject("BG");
			box.Close = new GameObject("Close");
			box.lbl_text = new GameObject("Text").AddComponent<Text>();
			// The box starts hidden, so the tests can read activeSelf as whether a message was
			// shown.
			go.SetActive(false);
			UI_Public.m_MsgBox = box;
			return box;
		}

		static void Frames(int count)
		{
			// Each tick moves engine time on by 0.1 s, so Frames(5) runs half a second.
			for (int i = 0; i < count; i++)
				EngineLoop.Tick(0.1f);
		}

		[Fact]
		public void PublicResultConnect_LetsCallerHandleFeatureCodes_ShowsCommonErrorsAndRestarts()
		{
			MainSystem ms = Fresh();
			UI_Comp_MsgBox box = NewMsgBox();

			// Result 0, and a feature's own code such as 305 for BuyItem, return true and show no
			// box, which leaves that code to the caller.
			Assert.True(ms.PublicResultConnect("GetUserData", 0));
			Assert.True(ms.PublicResultConnect("BuyItem", 305));
			Assert.False(box.gameObject.activeSelf);

			ms.StringDB[201] = "통신 오류";
			// A common error returns false and shows StringDB[201] with the code in parentheses:
			// "통신 오류" with 202 gives "통신 오류 (202)".
			Assert.False(ms.PublicResultConnect("GetUserData", 202));
			Assert.True(box.gameObject.activeSelf);
			Assert.Equal("통신 오류 (202)", box.lbl_text.text);

			// A PublicString entry keyed "e" plus the code replaces the text, and no code is
			// appended.
			ms.PublicString["e201"] = "다시 로그인해 주세요";
			Assert.False(ms.PublicResultConnect("GetUserData", 201));
			Assert.Equal("다시 로그인해 주세요", box.lbl_text.text);

			// Closing the box restarts from the Update scene.
			Frames(5);
			// The frames before and after the close give the box time to open and the Update scene
			// time to load.
			box.OnClick_Close();
			Frames(5);
			Assert.False(box.gameObject.activeSelf);
			Assert.Equal("Update", SceneManager.GetActiveScene().name);
		}

		[Fact]
		public void Check_Cost_PassesWithEnough_RefusesWithTooLittleAndSaysSoUnlessToldNot()
		{
			MainSystem ms = Fresh();
			UI_Comp_MsgBox box = NewMsgBox();
			ms.StringDB[171] = "{0}이(가) 부족합니다";
			ms.PlayerInfo[ClientConsts.PlayerInfo.Coin] = 100;
			ms.PlayerInfo[ClientConsts.PlayerInfo.Cash] = 5;

			// A cost equal to the holding passes (100 of 100 coins). One more (101) fails, and the
			// false argument keeps the box hidden.
			Assert.True(ms.Check_Cost(GlobalConsts.ItemTypes.CURRENCY, (int)GlobalConsts.CurrencyTypes.COIN, 100));
			Assert.False(ms.Check_Cost(GlobalConsts.ItemTypes.CURRENCY, (int)GlobalConsts.CurrencyTypes.COIN, 101, false));
			Assert.False(box.gameObject.activeSelf);

			// With the default argument, 6 cash against 5 shows StringDB[171] filled in with the
			// currency's name.
			Assert.False(ms.Check_Cost(GlobalConsts.ItemTypes.CURRENCY, (int)GlobalConsts.CurrencyTypes.CASH, 6));
			Assert.True(box.gameObject.activeSelf);
			Assert.EndsWith("부족합니다", box.lbl_text.text);
		}

		[Fact]
		public void Setup_DataList_FromUserData_GivesItemCountsAndOwnedFlags()
		{
			MainSystem ms = Fresh();
			UserGameDataResponse res = new UserGameDataResponse();
			// Group 1's three slots become inventory ids 1 to 3 with counts 5, 0 and 3. Id 4 lies
			// past them and reads 0.
			res.InventoryList.RowList.Add(new SlotGroupList.SlotGroupRow { RowKey = 11, SlotGroupIndex = 1, SlotList = { 5, 0, 3 } });
			// Bit 3 of group 1 stands for composite id 4, because ids count from 1 at bit 0.
			res.MandrakeCompositeList.Add(new BitGroupListRow { GroupRowIndex = 1, RowList = { 1L << 3 } });
			ms.Setup_DataList(ClientConsts.GameData.Items, res.GetInventory());
			ms.Setup_DataList(ClientConsts.GameData.ArtistMix, res.GetMandrakeComposite());

			Assert.Equal(5, ms.Get_ItemCount(GlobalConsts.ItemTypes.INVENTORY, 1));
			Assert.Equal(3, ms.Get_ItemCount(GlobalConsts.ItemTypes.INVENTORY, 3));
			Assert.Equal(0, ms.Get_ItemCount(GlobalConsts.ItemTypes.INVENTORY, 4));
			Assert.Equal(1, ms.Get_ItemCount(GlobalConsts.ItemTypes.MANDRAKE_COMPOSITE, 4));
			Assert.Equal(0, ms.Get_ItemCount(GlobalConsts.ItemTypes.MANDRAKE_COMPOSITE, 3));
			Assert.Equal(0, ms.Get_ItemCount(GlobalConsts.ItemTypes.ILLUST, 1));

			// A confirmed reward updates the same lists.
			ms.SetUpdateData(GlobalConsts.ItemTypes.INVENTORY, 3, 2);
			// SetUpdateData adds to the inventory count, 3 + 2 = 5, and sets the composite flag
			// that was clear.
			ms.SetUpdateData(GlobalConsts.ItemTypes.MANDRAKE_COMPOSITE, 3, 1);
			Assert.Equal(5, ms.Get_ItemCount(GlobalConsts.ItemTypes.INVENTORY, 3));
			Assert.Equal(1, ms.Get_ItemCount(GlobalConsts.ItemTypes.MANDRAKE_COMPOSITE, 3));
		}

		[Fact]
		public void InitDatabase_ReadsTablesOfTheDbBundle_InTheCurrentLanguage()
		{
			MainSystem ms = Fresh();
			string path = Path.Combine(Application.persistentDataPath, "db.unity3d");
			// Each table follows an "#asset TextAsset name" line as tab-separated rows under a
			// header. Columns such as text=eng and text=kor hold one value per language.
			File.WriteAllText(path,
				"#asset TextAsset setting\nid\tvalue\ncontent_ver\t7\n" +
				"#asset TextAsset string\nid\ttext=eng\ttext=kor\n171\tNot enough\t부족합니다\n" +
				"#asset TextAsset artist\nid\tname=eng\n1\tRose\n" +
				"#asset TextAsset currency\nid\tname=kor\ticon\n1\t코인\tcoin\n" +
				"#asset TextAsset level\nid\texp\n2\t100\n");
			OwlDataAssetManager.Instance.UpdateDB(AssetBundle.LoadFromFile(path), "db");

			// With Lang "kor", string 171 and the currency name come from the kor columns. The
			// artist table has only name=eng, yet it is expected to give "Rose". ExpDB is keyed by
			// level as an int.
			ms.InitDatabase();

			Assert.Equal("7", ms.SettingDB["content_ver"]);
			Assert.Equal("부족합니다", ms.StringDB[171]);
			Assert.Equal("Rose", ms.ArtistDB["1"]["name"]);
			Assert.Equal("코인", ms.Get_ItemName(GlobalConsts.ItemTypes.CURRENCY, 1));
			Assert.Equal(100, ms.ExpDB[2]);
		}
	}
}
