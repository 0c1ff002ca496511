// Stand-in for the Unity player and the game's scenes (not Unity API): the host's part only. The
// scenes are not in the sources, so this builds each scene's root objects as the scenes would hold
// them: the system object with its inspector settings pointed at this machine, the persistent UI
// objects, and per scene the Scene_* script and the scripts the code looks up there. Every other
// inspector reference is a blank placeholder (GameObject.placeholder), and prefab references are
// placeholder templates (GameObject.prefabAsset). It runs frames at a fixed step, fires the Logo
// animation's, the effects' and the login windows' animation events as the Animator would, answers
// the download panel as its PlayMaker state machine would, and takes input lines standing for a
// person's taps.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace UnityPlayer
{
    public class Player
    {
        /// <summary>Game seconds per frame.</summary>
        public float Step = 1f / 30f;
        /// <summary>Game seconds per real second: each frame sleeps Step / Speed (1 = real time).</summary>
        public float Speed = 1f;
        /// <summary>Length of the Logo animation: its events fire this long after "StartLogo" is set.</summary>
        public float LogoLength = 2f;

        // The GameObject fields the code passes to Instantiate (prefabs); all of UI_Game's are.
        static readonly HashSet<string> PrefabFields = new HashSet<string> {
            "GenSlot", "GenSlotTip", "GenTitleSlot", "GenContentGroup", "CategorySlot", "CategoryOption", "Slot",
            "ContentSlot", "Slot_RewardItem", "UI_CollectionBook_Story", "UI_CollectionBook_Illust",
            "UI_CollectionBook_Artist", "UI_CollecionBook_Furniture", "TotalRewardPanel", "ConcertPlaying",
            "ConcertWorldMap", "ArtistObject", "TownPanel", "StoryTextBoxSlot_Right", "StoryTextBoxSlot_Left",
            "StoryTextBoxSlot_Center", "StoryTextBoxSlot_Narration", "SourceObject", "ResetButton", "ProgressCanvas",
            "PanelNewGame", "PanelAvataGen", "FriendMainPanel", "FriendFindPanel", "FriendRequestPanel",
            "FriendDeletePanel", "ArtistSettingPanel",
        };

        // UI_Game's prefabs whose script is not named UI_Comp_<name>.
        static readonly Dictionary<string, string> PrefabScripts = new Dictionary<string, string> {
            { "UI_TownArtistDetail", "UI_Comp_TownArtistChange" }, { "UI_ConcertList", "UI_Concert_List" },
            { "UI_ConcertInfo", "UI_Concert_Info" }, { "UI_Focus", "fx_Focus" }, { "UI_HelpContent", "UI_Comp_HelpContents" },
        };

        static readonly Assembly Game = typeof(MainSystem).Assembly;

        string m_Url;
        Animator m_LogoAnimator;
        double m_LogoStart;
        bool m_LogoSE;
        double m_WaitUntil;
        readonly HashSet<UI_Comp_DownloadProgress> m_ShownPanels = new HashSet<UI_Comp_DownloadProgress>();
        readonly HashSet<Animator> m_Played = new HashSet<Animator>();

        /// <summary>Length of an effect's animation: its end event fires this long after it is shown.</summary>
        public float EffectLength = 1f;
        // The effects whose animation ends in an event (the Animator's): script -> event method.
        static readonly Dictionary<Type, string> EffectEnds = new Dictionary<Type, string> {
            { typeof(fx_Meteor), "OnCompleteState" }, { typeof(fx_ArtistSlot), "OnCompleteAnimation" },
            { typeof(UI_Concert_CheerupFx), "SelfDisable" }, { typeof(fx_Focus), "OnCompleteAnimation" },
        };
        // The town artists' talk events seen, and when a shown talk box's state ends.
        readonly Dictionary<Logic_Artist, int> m_TalkEvents = new Dictionary<Logic_Artist, int>();
        readonly Dictionary<Logic_Artist, double> m_TalkEnds = new Dictionary<Logic_Artist, double>();
        // The shown effects, with the time their animation ends (-1: its event fired).
        readonly Dictionary<MonoBehaviour, double> m_Effects = new Dictionary<MonoBehaviour, double>();

        /// <summary>Sets the settings and loads the first scene (Logo); runs its first frame.</summary>
        public void Start(string url, string persistentPath)
        {
            ResetStatics();
            // No device here: the clipboard plugin copies through its editor board (the engine's
            // copy buffer), as off a device, not through its Android board's Java class.
            Game.GetType("UniClipboard").GetField("_board", BindingFlags.Static | BindingFlags.NonPublic)
                .SetValue(null, Activator.CreateInstance(Game.GetType("EditorBoard"), true));
            m_Url = url.TrimEnd('/');
            Application.PersistentDataPathOverride = Path.GetFullPath(persistentPath);
            GameObject.OnPlaceholderComponent = Fill;
            SceneManager.OnLoadRequested = BuildScene;
            SceneManager.LoadScene("Logo");
            Frame();
        }

        /// <summary>One frame, then what the download panel's state machine and the Logo animation do.</summary>
        public void Frame()
        {
            EngineLoop.Tick(Step);
            if (Speed > 0f) Thread.Sleep((int)(Step * 1000f / Speed));

            // The download panel's PlayMaker state machine: "show" ends by calling back, "hide" hides it.
            foreach (UI_Comp_DownloadProgress panel in Object.FindObjectsOfType<UI_Comp_DownloadProgress>())
            {
                string state = panel.FSMPanel.Fsm.LastEvent;
                if (state == "hide") panel.gameObject.SetActive(false);
                else if (state == "show" && m_ShownPanels.Add(panel)) panel.SendMessage("OnCompleteShowProgressPanel");
            }

            // The effects' animations: a hidden effect starts again when shown.
            foreach (MonoBehaviour fx in new List<MonoBehaviour>(m_Effects.Keys))
                if (fx == null || !fx.gameObject.activeInHierarchy) m_Effects.Remove(fx);
            foreach (MonoBehaviour fx in Object.FindObjectsOfType<MonoBehaviour>())
            {
                string end;
                double at;
                if (!EffectEnds.TryGetValue(fx.GetType(), out end)) continue;
                if (!m_Effects.TryGetValue(fx, out at)) m_Effects[fx] = Time.time + EffectLength;
                else if (at >= 0 && Time.time >= at)
                {
                    m_Effects[fx] = -1;
                    fx.SendMessage(end);
                }
            }

            // A town artist's talk box: its "show" state ends by calling the artist back.
            foreach (Logic_Artist artist in Object.FindObjectsOfType<Logic_Artist>())
            {
                List<string> events = artist.TalkFSM.Fsm.Events;
                int seen;
                double end;
                m_TalkEvents.TryGetValue(artist, out seen);
                m_TalkEvents[artist] = events.Count;
                if (events.Count > seen && events[events.Count - 1] == "show") m_TalkEnds[artist] = Time.time + EffectLength;
                else if (m_TalkEnds.TryGetValue(artist, out end) && Time.time >= end)
                {
                    m_TalkEnds.Remove(artist);
                    artist.SendMessage("OnCompleteTalkBox");
                }
            }

            // A login window's day slot: its "GetItem" animation ends by calling the slot back.
            foreach (Animator animator in Object.FindObjectsOfType<Animator>())
            {
                object got;
                if (animator.RecordedParameters.TryGetValue("GetItem", out got) && (bool)got && m_Played.Add(animator))
                    animator.SendMessage("OnComplete");
            }

            if (m_LogoAnimator == null) return;
            object on;
            if (m_LogoStart < 0 && m_LogoAnimator.RecordedParameters.TryGetValue("StartLogo", out on) && (bool)on)
                m_LogoStart = Time.time;
            if (m_LogoStart < 0) return;
            if (!m_LogoSE && Time.time >= m_LogoStart + LogoLength / 4f)
            {
                m_LogoSE = true;
                m_LogoAnimator.SendMessage("PlayLogoSE");
            }
            if (Time.time >= m_LogoStart + LogoLength)
            {
                Animator animator = m_LogoAnimator;
                m_LogoAnimator = null;
                animator.SendMessage("OnCompleteFinish");
            }
        }

        public void RunFor(float seconds)
        {
            double end = Time.time + seconds;
            while (Time.time < end - Step / 2f) Frame();
        }

        /// <summary>Runs frames until the condition holds or the time is up; true if it holds.</summary>
        public bool RunUntil(Func<bool> condition, float seconds)
        {
            double end = Time.time + seconds;
            while (!condition())
            {
                if (Time.time >= end) return false;
                Frame();
            }
            return true;
        }

        /// <summary>True while a `wait` line is still running.</summary>
        public bool Waiting { get { return Time.time < m_WaitUntil; } }

        /// <summary>
        /// One input line: send OBJECT METHOD [ARG] | type OBJECT TEXT (an InputField's text, a
        /// Toggle's state: on/off, or a Slider's value) | list | wait SECONDS | quit.
        /// OBJECT (and a GameObject ARG) is a name or path (A/B/C) of an active object; NAME#N is
        /// the Nth (0-based) active object, in `list` order, of that name or path (`list` marks
        /// the repeats of a path #1, #2, ...).
        /// Returns false for quit. `wait` only sets the time; the caller keeps running frames (see Waiting).
        /// </summary>
        public bool Handle(string line)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return true;
            switch (words[0])
            {
                case "quit":
                    return false;
                case "wait":
                    float s;
                    if (words.Length > 1 && float.TryParse(words[1], System.Globalization.NumberStyles.Float,
                                                           System.Globalization.CultureInfo.InvariantCulture, out s))
                        m_WaitUntil = Time.time + s;
                    break;
                case "list":
                    List();
                    break;
                case "send":
                    if (words.Length < 3) break;
                    string[] methodAndArg = words[2].Split(new[] { ' ' }, 2);
                    Send(words[1], methodAndArg[0], methodAndArg.Length > 1 ? methodAndArg[1] : null);
                    break;
                case "type":
                    GameObject target = Find(words.Length > 1 ? words[1] : "");
                    string text = words.Length > 2 ? words[2] : "";
                    // (GetComponentsInChildren makes nothing on a placeholder)
                    InputField[] input = target == null ? new InputField[0] : target.GetComponentsInChildren<InputField>();
                    Toggle[] toggle = target == null ? new Toggle[0] : target.GetComponentsInChildren<Toggle>();
                    Slider[] slider = target == null ? new Slider[0] : target.GetComponentsInChildren<Slider>();
                    float sliderValue;
                    if (input.Length > 0) input[0].text = text;
                    else if (toggle.Length > 0) toggle[0].isOn = text == "on";
                    else if (slider.Length > 0 && float.TryParse(text, System.Globalization.NumberStyles.Float,
                                                                 System.Globalization.CultureInfo.InvariantCulture, out sliderValue)) slider[0].value = sliderValue;
                    else Console.WriteLine("player: no active InputField, Toggle or Slider " + (words.Length > 1 ? words[1] : ""));
                    break;
                default:
                    Console.WriteLine("player: unknown line: " + line);
                    break;
            }
            return true;
        }

        /// <summary>
        /// SendMessage to the active object, as a button wired in the scene calls it. ARG is a string
        /// for a method taking a string; for a method taking a GameObject (a button passing itself), the
        /// active object or child of that name; else an int, a bool (true/false) or a float (0.5) if it
        /// parses; else a string.
        /// </summary>
        void Send(string objectName, string method, string arg)
        {
            GameObject go = Find(objectName);
            if (go == null)
            {
                Console.WriteLine("player: no active object " + objectName);
                return;
            }
            if (arg == null)
            {
                go.SendMessage(method);
                return;
            }
            // A method taking a string (an InputField passing its text) gets ARG as it is, digits too.
            foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
            {
                if (mb.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                                           null, new[] { typeof(string) }, null) == null) continue;
                go.SendMessage(method, arg);
                return;
            }
            // A method taking a GameObject (a button passing itself, named "0" too) gets that object.
            foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
            {
                MethodInfo m = mb.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                                                      null, new[] { typeof(GameObject) }, null);
                if (m == null) continue;
                Transform child = go.transform.Find(arg);
                GameObject button = Find(arg) ?? (child != null ? child.gameObject : null);
                go.SendMessage(method, button);
                return;
            }
            int n;
            bool b;
            if (int.TryParse(arg, out n))
            {
                go.SendMessage(method, n);
                return;
            }
            if (bool.TryParse(arg, out b))
            {
                go.SendMessage(method, b);
                return;
            }
            float f;
            if (float.TryParse(arg, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out f))
            {
                go.SendMessage(method, f);   // (a slider passing its value)
                return;
            }
            go.SendMessage(method, arg);
        }

        /// <summary>The active object of that name or path; NAME#N: the Nth of that name or path in `list` order.</summary>
        static GameObject Find(string name)
        {
            int hash = name.LastIndexOf('#');
            int n;
            if (hash < 0 || !int.TryParse(name.Substring(hash + 1), out n)) return GameObject.Find(name);
            string match = name.Substring(0, hash);
            var found = new List<GameObject>();
            Walk((go, path) => { if (go.name == match || path == match) found.Add(go); });
            return n >= 0 && n < found.Count ? found[n] : null;
        }

        /// <summary>Prints the active objects (path, #N for a repeated path, scripts, Text value).</summary>
        void List()
        {
            Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
            var seen = new Dictionary<string, int>();
            Walk((go, path) =>
            {
                int n;
                seen.TryGetValue(path, out n);
                seen[path] = n + 1;
                var sb = new StringBuilder("  " + path + (n > 0 ? "#" + n : ""));
                foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
                {
                    Text text = mb as Text;
                    if (text != null) sb.Append(" \"").Append(text.text.Replace("\n", " | ")).Append('"');
                    else if (mb.GetType().Assembly != typeof(GameObject).Assembly) sb.Append(" [").Append(mb.GetType().Name).Append(']');
                }
                Console.WriteLine(sb.ToString());
            });
        }

        /// <summary>Visits the active objects with their paths, roots first, each followed by its children in order.</summary>
        static void Walk(Action<GameObject, string> visit)
        {
            foreach (GameObject go in Object.FindObjectsOfType<GameObject>())
                if (go.transform.parent == null) Walk(go, "", visit);
        }

        static void Walk(GameObject go, string path, Action<GameObject, string> visit)
        {
            if (!go.activeInHierarchy) return;
            path = path.Length == 0 ? go.name : path + "/" + go.name;
            visit(go, path);
            for (int i = 0; i < go.transform.childCount; i++) Walk(go.transform.GetChild(i).gameObject, path, visit);
        }

        // ---- Scenes ------------------------------------------------------------------------

        void BuildScene(string scene)
        {
            var roots = new List<GameObject>();
            switch (scene)
            {
                case "Logo":
                    GameObject system = Root(roots, "System", typeof(SystemConfig), typeof(Public_Control), typeof(AssetBundleLoader),
                        typeof(VersionChecker), typeof(CheckLocalFile), typeof(WebImageDownLoader), typeof(HttpDataLoader), typeof(TapjoyManager));
                    SetSettings(system.GetComponent<SystemConfig>());
                    new GameObject("PushNotificationManager").transform.SetParent(system.transform, false);
                    system.transform.Find("PushNotificationManager").gameObject.AddComponent<PushNotificationManager>();
                    UI_Public ui = Root(roots, "UI_Public", typeof(UI_Public)).GetComponent<UI_Public>();
                    // The text dialogs' fields report each change of their text to the dialog.
                    foreach (GameObject dialog in new[] { ui.UI_InputText, ui.UI_InputTextMulti })
                    {
                        UI_Comp_Input input = dialog.GetComponent<UI_Comp_Input>();
                        input.InputObj.onValueChanged = input.OnChange_Input;
                    }
                    // The buttons-only choice (an interior item's sell/place): six buttons (B), text-only rows (T) and lines (L).
                    Transform choices = ui.UI_SelectButtonOnly.GetComponent<UI_Comp_Select>().ButtonGroup.transform;
                    foreach (string kind in new[] { "B", "T", "L" })
                        for (int i = 0; i < 6; i++) new GameObject(kind + i) { placeholder = true }.transform.SetParent(choices, false);
                    GamePanels(Root(roots, "UI_Game", typeof(UI_Game)).GetComponent<UI_Game>());
                    Root(roots, "Fx_Manager", typeof(Fx_Manager));
                    m_LogoAnimator = Root(roots, "Scene_Logo", typeof(Scene_Logo), typeof(Animator)).GetComponent<Animator>();
                    m_LogoStart = -1;
                    m_LogoSE = false;
                    break;
                case "Reset":
                    Root(roots, "Scene_Reset", typeof(Scene_Reset));
                    break;
                case "Update":
                    Root(roots, "Scene_Update", typeof(Scene_Update), typeof(UI_Comp_Update), typeof(AssetbundleDownloadControl));
                    break;
                case "Title":
                    Scene_Title title = Root(roots, "Scene_Title", typeof(Scene_Title), typeof(UI_Comp_TitleGameStart)).GetComponent<Scene_Title>();
                    title.PanelFirstLogin.GetComponent<UI_Comp_TitleFirstLogin>();   // (a placeholder: made and filled)
                    title.PanelAleadyLogin.GetComponent<UI_Comp_TitleAleadyLogin>();
                    break;
                // UI_Main wakes first: the scenes' panels read its statics in Awake/OnEnable.
                case "Game":
                    UIMain(roots);
                    Scene_Game game = Root(roots, "Scene_Game", typeof(Scene_Game), typeof(TutorialManager)).GetComponent<Scene_Game>();
                    // The menu grid: a button per menu, in the enum's order, named after its menu.
                    UI_Comp_Menu menu = game.Panel_Menu.GetComponent<UI_Comp_Menu>();
                    menu.MenuName = (ClientConsts.Menu[])Enum.GetValues(typeof(ClientConsts.Menu));
                    menu.MenuImage = new Sprite[menu.MenuName.Length];
                    foreach (ClientConsts.Menu m in menu.MenuName)
                        new GameObject(m.ToString()) { placeholder = true }.transform.SetParent(menu.MenuGrid, false);
                    // The garden's avatar panel is made by the garden from its prefab (no object in the scene).
                    Object.DestroyImmediate(game.Panel_Garden.PanelAvataInfo.gameObject);
                    game.Panel_Garden.PanelAvataInfo = null;
                    // The harvest result (hidden until shown): its costume lists, a slot per dress type.
                    UI_Comp_HarvestResult_Costume costumes = game.Panel_Garden.HarvestResult.GetComponent<UI_Comp_HarvestResult_Costume>();
                    DressSlots(costumes.ListContent_CostumeZoom, costumes.ListContent_CostumeIcon);
                    costumes.gameObject.SetActive(false);
                    // The garden's layout: its first child is the garden panel, and its four pot rows
                    // hold five slots each (20 pots).
                    var gardenPanel = new GameObject("GardenPanel") { placeholder = true };
                    gardenPanel.transform.SetParent(game.Panel_Garden.transform, false);
                    gardenPanel.transform.SetSiblingIndex(0);
                    foreach (Transform row in game.Panel_Garden.Pots) row.GetChild(4);
                    break;
                case "Friend":
                    UIMain(roots);
                    Scene_Friend friends = Root(roots, "Scene_Friend", typeof(Scene_Friend), typeof(ajax_UserData)).GetComponent<Scene_Friend>();
                    // The friend panels' prefabs, each with its script (their requests' scripts come as asked).
                    friends.FriendMainPanel.GetComponent<UI_Comp_Friend>();
                    friends.FriendFindPanel.GetComponent<UI_Comp_FriendFind>();
                    friends.FriendRequestPanel.GetComponent<UI_Comp_FriendRequest>();
                    friends.FriendDeletePanel.GetComponent<UI_Comp_FriendDel>();
                    break;
                case "Concert":
                    UIMain(roots);
                    Scene_Concert concert = Root(roots, "Scene_Concert", typeof(Scene_Concert), typeof(TutorialManager)).GetComponent<Scene_Concert>();
                    // The world map, and the running concert: its state panel (whose total reward's
                    // slots show the artist's icon) and its stage.
                    concert.ConcertWorldMap.GetComponent<UI_Concert_WorldMap>();
                    UI_Concert_TotalReward total = concert.ConcertPlaying.GetComponent<UI_Concert_State>().TotalRewardPanel.GetComponent<UI_Concert_TotalReward>();
                    UI_Comp_Public_Slot rewardSlot = total.Slot.GetComponent<UI_Comp_Public_Slot>();
                    rewardSlot.ReserveIcon = new Image[1];
                    Fill(rewardSlot);
                    concert.ConcertPlaying.GetComponent<UI_Concert_Playing>();
                    break;
                case "Collection":
                    UIMain(roots);
                    Scene_Collection books = Root(roots, "Scene_Collection", typeof(Scene_Collection)).GetComponent<Scene_Collection>();
                    books.UI_CollectionBook_Artist.GetComponent<UI_Comp_CollectionArtist>();
                    books.UI_CollectionBook_Illust.GetComponent<UI_Comp_CollectionIllust>();
                    books.UI_CollectionBook_Story.GetComponent<UI_Comp_CollectionStory>();
                    books.UI_CollecionBook_Furniture.GetComponent<UI_Comp_CollectionFurniture>();
                    break;
                case "Town":
                    UIMain(roots);
                    Root(roots, "Main Camera", typeof(Camera)).tag = "MainCamera";
                    // The town panel: the town (two artist-move icons), its editor, preview mode and tutorial.
                    GameObject townPanel = Root(roots, "Scene_Town", typeof(Scene_Town)).GetComponent<Scene_Town>().TownPanel;
                    townPanel.GetComponent<UI_Comp_Town>().ArtistMoveIcon = new GameObject[2];
                    Fill(townPanel.GetComponent<UI_Comp_Town>());
                    townPanel.GetComponent<UI_Comp_TownEditor>();
                    townPanel.GetComponent<UI_Comp_TownPrevMode>();
                    townPanel.GetComponent<TutorialManager>();
                    break;
                case "TownArtistSetting":
                    UIMain(roots);
                    // The setting panel: one slot per town avatar slot (five).
                    GameObject settingPanel = Root(roots, "Scene_TownArtistSetting", typeof(Scene_TownArtistSetting))
                        .GetComponent<Scene_TownArtistSetting>().ArtistSettingPanel;
                    Children(settingPanel.GetComponent<UI_Comp_TownArtistSetting>().ContentPanel, 5, typeof(UI_Comp_TownArtistSetting_Slot));
                    settingPanel.GetComponent<ajax_Town>();
                    settingPanel.GetComponent<TutorialManager>();
                    break;
                default:
                    Debug.LogError("player: no scene " + scene);
                    break;
            }
            // As in a loaded scene, every reference is set before the first Awake.
            foreach (GameObject go in roots) go.SetActive(true);
        }

        /// <summary>UI_Main, its interior shop button counting the interior shop's free draws.</summary>
        static void UIMain(List<GameObject> roots)
        {
            UI_Main main = Root(roots, "UI_Main", typeof(UI_Main), typeof(Canvas)).GetComponent<UI_Main>();
            UI_Util_CooltimeCheck shop = main.UI_Top.GetComponent<UI_Comp_MainTop>().ButtonInteriorShop;
            shop.Type = GlobalConsts.IntervalRegenTypes.RANDOM_INTERIOR_ITEM;
            shop.CoolTimeType = ClientConsts.CoolTimeType.InteriorItem;
            // (and the town's bottom-bar shop button the same)
            UI_Util_CooltimeCheck townShop = main.UI_Bottom.GetComponent<UI_Comp_MainBottom>().InteriorShop.GetComponent<UI_Util_CooltimeCheck>();
            townShop.Type = shop.Type;
            townShop.CoolTimeType = shop.CoolTimeType;
        }

        /// <summary>Placeholder children 0..count-1 of a layout, each with the scripts.</summary>
        static void Children(Transform parent, int count, params Type[] scripts)
        {
            for (int i = 0; i < count; i++)
            {
                var child = new GameObject(i.ToString()) { placeholder = true };
                child.transform.SetParent(parent, false);
                foreach (Type t in scripts) child.GetComponent(t);
            }
        }

        /// <summary>Inside UI_Game's panels, as their prefabs hold them: what the code looks up there.</summary>
        /// <summary>A child per dress type (Makeup to OnePiece) in each list, named after it.</summary>
        static void DressSlots(params Transform[] lists)
        {
            foreach (Transform list in lists)
                for (var dress = GlobalConsts.AvataDressTypes.Makeup; dress <= GlobalConsts.AvataDressTypes.OnePiece; dress++)
                    new GameObject(dress.ToString()) { placeholder = true }.transform.SetParent(list, false);
        }

        static void GamePanels(UI_Game ui)
        {
            // Concert info: nine member slots, each with an icon for the master mark.
            Transform members = ui.UI_ConcertInfo.GetComponent<UI_Concert_Info>().MemberListGrid;
            for (int i = 0; i < 9; i++)
            {
                var member = new GameObject("Member" + i) { placeholder = true };
                member.transform.SetParent(members, false);
                UI_Comp_Public_Slot slot = member.GetComponent<UI_Comp_Public_Slot>();
                slot.ReserveIcon = new Image[1];
                Fill(slot);
            }
            // Town artist detail, flower info and artist info: a costume button (slot) per dress type.
            UI_Comp_ArtistInfo artistInfo = ui.UI_ArtistInfo.GetComponent<UI_Comp_ArtistInfo>();
            DressSlots(ui.UI_TownArtistDetail.GetComponent<UI_Comp_TownArtistChange>().ListContent_Costume,
                ui.UI_FlowerInfo.GetComponent<UI_Comp_FlowerInfo>().ListContent_Costume, artistInfo.InfoList_Costume, artistInfo.ListContent_CostumeSlot);
            // Flower info: its video-reward button's script; its pot is the tapped one (no object of its own).
            ui.UI_FlowerInfo.GetComponent<UI_Comp_Dorong>();
            UI_Comp_FlowerInfo flowerInfo = ui.UI_FlowerInfo.GetComponent<UI_Comp_FlowerInfo>();
            Object.DestroyImmediate(flowerInfo.m_FlowerSlot.gameObject);
            flowerInfo.m_FlowerSlot = null;
            // Artist selection: each artist slot's three check marks.
            UI_Comp_SelectArtist_Slot artistSlot = ui.UI_SelectArtist.GetComponent<UI_Comp_SelectArtist>().ContentSlot.GetComponent<UI_Comp_SelectArtist_Slot>();
            artistSlot.CheckImage = new GameObject[3];
            Fill(artistSlot);
            // Options: the push checkbox and the three volume sliders report to the panel.
            UI_Comp_Option option = ui.UI_Option.GetComponent<UI_Comp_Option>();
            option.CheckPush.Target = option.gameObject;
            option.CheckPush.Send_Messege = "OnClick_PushState";
            option.SliderBGM.onValueChanged = option.OnChange_VolumeBGM;
            option.SliderSE.onValueChanged = option.OnChange_VolumeSE;
            option.SliderVOICE.onValueChanged = option.OnChange_VolumeVOICE;
            // The count sliders report each change to their dialog: the interior item sale's and the
            // flower info's watering items.
            UI_Comp_InteriorItemSell sell = ui.UI_InteriorItemSell.GetComponent<UI_Comp_InteriorItemSell>();
            sell.SliderItemCount.onValueChanged = sell.OnChange_ItemCount;
            UI_Comp_FlowerReduce reduce = ui.UI_FlowerInfo.GetComponent<UI_Comp_FlowerReduce>();
            reduce.SliderItemCount.onValueChanged = reduce.OnChange_ItemCount;
            // The event list's two events; the login windows' day slots (7; the limited one's 10,
            // each with its normal and today marks).
            ui.UI_EventList.GetComponent<UI_Comp_EventList>().ListByType =
                new[] { UI_Comp_EventList.EventType.DailyLogin, UI_Comp_EventList.EventType.CreateAccount };
            Children(ui.UI_DailyLogin.GetComponent<UI_Comp_DailyLogin>().ItemList, 7, typeof(UI_Comp_Public_Slot));
            UI_Comp_DailyLoginLimit limit = ui.UI_DailyLimitLogin.GetComponent<UI_Comp_DailyLoginLimit>();
            Children(limit.MainPanel.transform, 10, typeof(UI_Comp_Public_Slot));
            limit.ItemList = limit.MainPanel.GetComponentsInChildren<UI_Comp_Public_Slot>(true);
            foreach (UI_Comp_Public_Slot day in limit.ItemList)
            {
                day.ReserveObject = new GameObject[2];
                Fill(day);
            }
            // A reward row's condition lines (two).
            Children(ui.UI_CollectionReward.GetComponent<UI_Comp_CollectionReward>().GenSlot
                .GetComponent<UI_Comp_CollectionReward_Slot>().NormalConditionList, 2);
            // A story row's condition lines (three, and five artists); the story stage's four
            // characters, and its reward request.
            UI_Comp_Story_Slot story = ui.UI_Story.GetComponent<UI_Comp_Story>().GenSlot.GetComponent<UI_Comp_Story_Slot>();
            Children(story.NormalConditionList, 3);
            Children(story.CharacterConditionList, 5);
            Children(ui.UI_StoryDetail.GetComponent<UI_Comp_Story_Detail>().CharacterList, 4, typeof(UI_Comp_Story_Detail_Chara));
            ui.UI_StoryDetail.GetComponent<ajax_CollectionReward>();
        }

        /// <summary>An inactive root object with the scripts, their inspector references filled.</summary>
        static GameObject Root(List<GameObject> roots, string name, params Type[] scripts)
        {
            var go = new GameObject(name);
            go.SetActive(false);
            foreach (Type t in scripts) Fill(go.AddComponent(t));
            roots.Add(go);
            return go;
        }

        /// <summary>The system object's inspector settings, pointed at the stand-in server.</summary>
        void SetSettings(SystemConfig c)
        {
            c.Test_Mode = ClientConsts.Mode.Test;
            c.GameServer_T = c.GameServer_R = m_Url + "/";
            c.ResServer_T = c.ResServer_R = m_Url;
            c.LanguageOnlyTest = "eng";
            c.PublicFolder = "Public";
            c.NoticeFolder = "Notice";
            c.ResourceFolder = "Resource";
            c.Client_Ver = 1;
            c.UpdateCheck_Path = "client_1";
            c.Content_Path = "content";
            c.URL_Appstore = c.URL_AppstoreReview = "https://store.invalid/app";
            c.URL_Googleplay = c.URL_GoogleplayReview = "https://store.invalid/play";
            c.MarketVersion = 1;
        }

        // ---- Inspector references -------------------------------------------------------

        /// <summary>
        /// Fills the unassigned inspector references of a script as a scene holds them: strings
        /// empty, lists empty, and engine objects blank placeholders (a component type gets a
        /// placeholder child object with that component; a prefab a placeholder template).
        /// </summary>
        static void Fill(Component c)
        {
            if (c.GetType().Assembly == typeof(GameObject).Assembly) return;
            for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if ((!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) || f.IsNotSerialized || f.IsInitOnly) continue;
                    Type ft = f.FieldType;
                    object v = f.GetValue(c);
                    bool prefab = t == typeof(UI_Game) || PrefabFields.Contains(f.Name);
                    if (ft == typeof(string))
                    {
                        if (v == null) f.SetValue(c, "");
                    }
                    else if (ft.IsArray && typeof(Object).IsAssignableFrom(ft.GetElementType()))
                    {
                        Array a = (Array)v ?? Array.CreateInstance(ft.GetElementType(), 0);
                        for (int i = 0; i < a.Length; i++)
                            if ((Object)a.GetValue(i) == null) a.SetValue(Make(c, ft.GetElementType(), f.Name + i, prefab), i);
                        f.SetValue(c, a);
                    }
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
                    {
                        if (v == null) f.SetValue(c, Activator.CreateInstance(ft));
                    }
                    else if (typeof(Object).IsAssignableFrom(ft) && (Object)v == null)
                    {
                        f.SetValue(c, Make(c, ft, f.Name, prefab));
                    }
                }
            }
        }

        static Object Make(Component owner, Type type, string name, bool prefab)
        {
            if (type.IsAbstract) return null;
            if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
            {
                Object asset = (Object)Activator.CreateInstance(type, true);
                asset.name = name;
                return asset;
            }
            // A script's reference to a game script of its own object or a parent resolves there
            // (this also ends reference cycles).
            bool gameScript = type.Assembly != typeof(GameObject).Assembly;
            for (Transform t = owner.transform; gameScript && !prefab && t != null; t = t.parent)
                foreach (Component c in t.gameObject.GetComponents<Component>())
                    if (type.IsInstanceOfType(c)) return c;
            // A list slot's (UI_..._Slot's) other references to game scripts are to the panel that
            // makes it, which sets the one it is: a slot prefab holds none.
            if (type.Assembly == Game && !prefab && owner.GetType().Name.EndsWith("_Slot")) return null;
            var go = new GameObject(name) { placeholder = true };
            if (prefab)
            {
                go.prefabAsset = true;
                string script;
                if (!PrefabScripts.TryGetValue(name, out script)) script = name.Replace("UI_", "UI_Comp_");
                Type st = owner is UI_Game ? Game.GetType(script) : null;
                if (st != null) go.GetComponent(st);
            }
            else go.transform.SetParent(owner.transform, false);
            if (type == typeof(GameObject)) return go;
            return go.GetComponent(type);
        }

        /// <summary>
        /// Every start is a new player process: no objects from an earlier run in this process
        /// (EngineLoop.Reset), and the scripts' statics (singletons, caches) back to their first values.
        /// </summary>
        static void ResetStatics()
        {
            EngineLoop.Reset();
            foreach (Type t in Game.GetTypes())
            {
                if (t.IsGenericTypeDefinition) continue;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsLiteral) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
                if (t.TypeInitializer != null) t.TypeInitializer.Invoke(null, null);
            }
        }
    }
}
