/*
 * Shows the drop odds for one interior shop slot. ShowProbInfo records the panel's Y and the slot
 * number, then takes icon sprites from an existing UI_Comp_CollectionFurniture or, failing that,
 * from an asset bundle; both paths end in InitListData. InitListData normalises the per-grade
 * weights, scales each item's weight within its grade by that grade's share, stores the result as
 * a percentage string and groups rows by grade. ShowList then builds one slot per row in grade
 * order A to D. A bundle loaded here is unloaded in OnDestroy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using OwlCodeExtensions;

public class UI_Comp_ProbInfo : MonoBehaviour
{
	public GameObject MainPanel;						// 가차 결과창
	public Transform ListContent;                       // ListContent
	public GameObject GenSlot;                          // 일반슬롯
	
    private int m_SlotNumber;                           // 확률 리스트 슬롯 번호
    /// <summary>
    /// This array fixes both lookup and display order, so the setting keys and the "grade" values
    /// in interior_prob must use these letters.
    /// </summary>
    private string[] GradeNames = { "A", "B", "C", "D" };
    /// <summary>
    /// Set only on the asset-bundle path, so sprites shared from the furniture controller are never
    /// unloaded by this object.
    /// </summary>
    private AssetBundle IconDecoAssetBundle;

    // 슬롯 종류 확률
    private Dictionary<string, float> ProbGrade = new Dictionary<string, float>();

    // 에셋번들
    private Dictionary<string, Sprite> InteriorIconDeco = new Dictionary<string, Sprite>();

    private Dictionary<string, List<Dictionary<string, string>>> m_ListData = new Dictionary<string, List<Dictionary<string, string>>>();

    private float OriginalPosY;

    //=====================================================================
    //
    // Unity Event Function
    //
    //=====================================================================

    void OnDestroy()
    {
        if (IconDecoAssetBundle != null)
        {
            // Unload(true) also destroys the assets loaded from the bundle, which makes the
            // sprites in InteriorIconDeco unusable afterwards.
            IconDecoAssetBundle.Unload(true);
            IconDecoAssetBundle = null;
        }
    }

    //=====================================================================
    //
    // Public Function
    //
    //=====================================================================

    public void ShowProbInfo(ClientConsts.ProbInfoType a_ProbType, int a_SlotNumber)
    {
        OriginalPosY = MainPanel.transform.localPosition.y;

        if (a_ProbType == ClientConsts.ProbInfoType.InteriorShop)
        {
            m_SlotNumber = a_SlotNumber;

            var _interiorControler = GameObject.FindObjectOfType<UI_Comp_CollectionFurniture>();

            if (_interiorControler == null)
                Public_Control.m_AssetBundle.GetSingleAssetBundle("icon_interior_item.unity3d", CompleteInteriorItemIconAssetBundle);
            else  // 인테리어 창에서 넘어온 경우라면 미리 보유해 놓은 Sprite값 가져옴
            {
                // This shares the controller's dictionary, so both objects read the same sprites.
                InteriorIconDeco = _interiorControler.InteriorIconDeco;
                InitListData();
            }
        }
    }

    // 테마 아이콘 에셋번들
    private void CompleteInteriorItemIconAssetBundle(AssetBundle tmp_AssetBundle)
    {
        IconDecoAssetBundle = tmp_AssetBundle;

        Sprite[] _tmpIconDeco = tmp_AssetBundle.LoadAllAssets<Sprite>();

        InteriorIconDeco.Clear();

        for (int i = 0; i < _tmpIconDeco.Length; i++)
        {
            // Keys are uppercased to match the lookup in ShowList; when two names differ only by
            // case, the first one is kept.
            string _name = _tmpIconDeco[i].name.ToUpper();

            if (!InteriorIconDeco.ContainsKey(_name))
                InteriorIconDeco.Add(_name, _tmpIconDeco[i]);
        }

        InitListData();
    }

    // 출력 전 테이블 정리
    private void InitListData()
	{
        Dictionary<string, float> _resultDB = new Dictionary<string, float>();
        float _probTotal = 0f;                          // 각 슬롯에 설정된 등급별 확률 총 개수

        for (int i = 0; i < GradeNames.Length; i++)
        {
            // For example, weights A 10, B 20, C 30 and D 40 give a total of 100, which the next
            // loop turns into shares of 0.1, 0.2, 0.3 and 0.4.
            float _prob = MainSystem.Instance.InteriorShopSettingDB[string.Format("slot{0}_prob_grade_{1}", m_SlotNumber, GradeNames[i])]["value"].ToSingle();   // 각 슬롯에 설정된 하나의 등급에 대한 확률
            ProbGrade.Add(GradeNames[i], _prob);        // 각 슬롯에 대한 등급별 확률 리스트
            _probTotal += _prob;

            // 등급별 결과값 및 리스트 초기화
            _resultDB.Add(GradeNames[i], 0f);
            m_ListData.Add(GradeNames[i], new List<Dictionary<string, string>>());
        }

        // 각 슬롯별 등급 확률 추출
        for (int i = 0; i < GradeNames.Length; i++)
            ProbGrade[GradeNames[i]] = ProbGrade[GradeNames[i]] / _probTotal;

        // The loops below read keys 0 to Count-1 of this result.
        Dictionary<int, Dictionary<string, string>> _db = OwlDataAssetComponent.OwlDataAssetManager.Instance.FindData("interior_prob", "slot", m_SlotNumber.ToString());

        // 등급별 확률 합치기
        for (int i = 0; i < _db.Count; i++)
            _resultDB[_db[i]["grade"]] += _db[i]["prob"].ToSingle();
        
        // 최종 확률 = 해당 확률 / 등급 확률 * (각 슬롯에 설정된 해당 등급별 확률)
        for (int i = 0; i < _db.Count; i++)
        {
            // For example, with a grade B share of 0.2 and B item weights of 3 and 1 (sum 4), the
            // weight-3 item gets 3 / 4 * 0.2 = 0.15, written as "15.000%".
            float _prob = _db[i]["prob"].ToSingle() / _resultDB[_db[i]["grade"]] * ProbGrade[_db[i]["grade"]];
            _db[i]["prob"] = string.Format("{0:0.000}%", _prob * 100);
            m_ListData[_db[i]["grade"]].Add(_db[i]);
        }
        
        ShowList();
    }

    //=====================================================================
    //
    // Private Function
    //
    //=====================================================================

    // 인테리어 리스트 표시
    private void ShowList()
	{
        for (int i = 0; i < ListContent.childCount; i++)
            Destroy(ListContent.GetChild(i).gameObject);

        for (int j = 0; j < GradeNames.Length; j++)
        {
            for (int i = 0; i < m_ListData[GradeNames[j]].Count; i++)
            {
                Transform _tmp_Slot = Instantiate(GenSlot).GetComponent<Transform>();
                _tmp_Slot.SetParent(ListContent);
                // Names restart at 0 for each grade, so slot names repeat across grades.
                _tmp_Slot.name = string.Format("{0}", i);
                _tmp_Slot.localScale = Vector3.one;

                UI_Comp_Public_Slot _tmp_script = _tmp_Slot.GetComponent<UI_Comp_Public_Slot>();

                // The sprite key is "I_" plus the item's uppercased image name, which must match
                // an uppercased sprite name in InteriorIconDeco.
                _tmp_script.MainIcon.sprite = InteriorIconDeco[string.Format("I_{0}", MainSystem.Instance.InteriorItemDB[m_ListData[GradeNames[j]][i]["item_id"]]["image"].ToUpper())];
                _tmp_script.MainIcon.SetNativeSize();
                _tmp_script.MainText.text = MainSystem.Instance.InteriorItemDB[m_ListData[GradeNames[j]][i]["item_id"]]["name"];
                _tmp_script.SubText.text = m_ListData[GradeNames[j]][i]["prob"];
            }
        }

        // The loading indicator is turned off only after every slot exists.
        UI_Public.Loading(false);

        SoundSystem.PlaySE("SE_WindowOpen");

        // 위로 커지는 애니메이션 효과
        LeanTween.moveLocalY(MainPanel, -15f, 0.3f).setEaseInOutQuad();
    }
    
    // 창 닫기
    public void OnClick_Close()
    {
        SoundSystem.PlaySE("SE_Touch");

        // 원래 시작 위치로 애니메이션 끝나면 Destroy
        LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEaseInOutQuad().setOnComplete(OnComplete_CloseWin);
    }

    private void OnComplete_CloseWin()
    {
        Destroy(gameObject);
    }
}
