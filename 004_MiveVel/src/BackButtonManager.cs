/*
 * Handles the Escape key each frame once the first tutorial flag is set. It closes the open public
 * panel if there is one, otherwise the open game panel, and otherwise, outside the Logo and Update
 * scenes, shows a three-choice select dialog.
 */
using UnityEngine;

public class BackButtonManager : MonoBehaviour {

	private float time = 0f;
	private bool isESC = false;
	private int ESCResult = 0;
	/// <summary>
	/// Input.GetKey is true on every frame the key is held, so after a press is handled, further
	/// input is ignored for 0.5 s.
	/// </summary>
	private float esc_cooltime = 0.5f;
	// Update is called once per frame
	void Update () {
        if (isESC)
        {
            time += Time.deltaTime;
            if(time >= esc_cooltime)
            {
                isESC = false;
            }
        }

        if (Input.GetKey(KeyCode.Escape))
        {
            if( isESC || !MainSystem.Instance.TutorialComplete[0])
            {
                return;
            }
            Debug.Log("Input ESC Button!");
            GameObject enableUI = UI_Public.isPublicUIEnable();

            // 패널이 활성화 되어있고 로딩패널이 아닐때
            if (enableUI != null)
            {
                enableUI.SendMessage("OnClick_Close");
                isESC = true;
                time = 0f;
                return;
            }


            GameObject enableGameUI = UI_Game.isGameUIEnable();

            // 패널이 활성화 되어있으면
            if (enableGameUI != null)
            {
                Debug.Log(enableGameUI.name);
                enableGameUI.SendMessage("OnClick_Close");
                isESC = true;
                time = 0f;
                return;
            }

            if (MainSystem.Instance.GetSceneName() == "Logo" || MainSystem.Instance.GetSceneName() == "Update")
                return;

            SoundSystem.PlaySE("SE_windowopen");
            UI_Public.m_Select.ShowSelect(MainSystem.Instance.PublicString["t1003"], new string[] {
                MainSystem.Instance.PublicString["b1103"],
                MainSystem.Instance.PublicString["b1101"],
                MainSystem.Instance.PublicString["b1102"]
            }, ResultESCButtonAndroid, false);
            isESC = true;
            time = 0f;
        }

	}

	void ResultESCButtonAndroid(int Result)
	{
        // Result 0 only clears the cooldown. Any other value is stored, and the cutin is opened
        // with this object and the method name QuitGame.
        ESCResult = Result;
        if (Result == 0)
        {
            isESC = false;
            return;
        }
		UI_Game.OpenCutinWithAvata(ClientConsts.TalkType.Finish, gameObject, "QuitGame");
	}

	void QuitGame()
	{
        isESC = false;
		// Acts on the stored choice: 1 quits the application and 2 loads the Update scene. Any
		// other value only clears the cooldown flag.
		if( ESCResult == 1 )
		{
            Application.Quit();
		}
		else if( ESCResult == 2)
		{
            MainSystem.Instance.LoadScene( ClientConsts.Scene.Update, true );
		}
	}
}
