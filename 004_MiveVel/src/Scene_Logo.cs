/*
 * Starts the logo scene: it initialises the sound and Facebook managers, restores the stored BGM,
 * SE and voice volumes with defaults of 0.6, 0.8 and 1.0, and starts the logo animation.
 * PlayLogoSE and OnCompleteFinish are public hooks, and the latter loads the update scene.
 */
using UnityEngine;
using UnityEngine.UI;
using OwlCodeExtensions;

public class Scene_Logo : MonoBehaviour 
{
	public GameObject Logo;
    public GameObject BG;

    public AudioClip LogoSound;
	
	void Awake ()
	{
        SoundManager.GetSingleton();
        FaceBook_Manager.Initialize();

        // 옵션에서 설정한 BGM, SE 볼륨
        MainSystem.Instance.SoundVolume_BGM = MainSystem.Instance.LoadLocal_String("OPTION_BGM","0.6").ToSingle();
        MainSystem.Instance.SoundVolume_SE = MainSystem.Instance.LoadLocal_String("OPTION_SE","0.8").ToSingle();
        MainSystem.Instance.SoundVolume_VOICE = MainSystem.Instance.LoadLocal_String("OPTION_VOICE","1.0").ToSingle();

        MainSystem.Instance.isIllustShow = false;
    }

    void Start()
    {
        GetComponent<Animator>().SetBool("StartLogo",true);

        Transitioner.Instance.ReloadLoadingTexture();
        Public_Control.m_PushManager.InitPush();
    }

    public void PlayLogoSE()
    {
        if(LogoSound != null)
        {
            SoundSystem.PlaySE(LogoSound, false);
        }
    }

    public void OnCompleteFinish()
    {
        MainSystem.Instance.LoadScene(ClientConsts.Scene.Update, true);
    }
}
