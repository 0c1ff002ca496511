/*
 * Drives an asset bundle download through the shared AssetBundle_Downloader and reports the
 * outcome to a caller-supplied bool callback. AssetDownloadStart stores that callback and the
 * config file name. If a prefab is assigned, it instantiates the progress panel, caches its text
 * and slider widgets, and waits for the panel to finish showing; otherwise it continues
 * immediately. It then sets the downloader's paths, progress receivers and state observer before
 * starting the update. Progress callbacks write into the cached widgets, and state callbacks
 * either report success or close the panel and show an alert whose confirmation reports failure.
 */
using UnityEngine;
using UnityEngine.UI;

public class AssetbundleDownloadControl : MonoBehaviour 
{
	public GameObject ProgressCanvas;			// (DLC) AssetBundle_Downloader 를 통한 다운로드 과정에서 보여질 UI.

	/// <summary>
	/// Created from ProgressCanvas and set only when that prefab is assigned, which is why every UI
	/// access first checks ProgressCanvas.
	/// </summary>
	private	UI_Comp_DownloadProgress	m_ProgressCanvas;
	/// <summary>
	/// Called with true on Updating_Complete, and with false only from the message box callback
	/// after an error state.
	/// </summary>
	private delegate_ResultHandler		m_ResultHandler;

	private	Text					Text_ProgressState;			// "Priority Damage" Text
	private	Text					Text_FilePersent;			// "21%" Text
	private Slider					Slider_DownloadStateFile;	// 파일 단위 Download bar.
	
	private	Text					Text_TotalPersent;			// "21%" Text
	private	Slider					Slider_DownloadStateTotal;	// 전체 Download bar.

	private	string					m_cfgFileName = "";


	// 파일 단위 진행율 정보.
	private void progress_CurrentAssetBundle( float value ) 
	{
		if( ProgressCanvas == null )
			return ;

		Slider_DownloadStateFile.value 	= value;
		// CeilToInt rounds up, so 0.201 shows as "21%" and any nonzero progress shows at least
		// "1%".
		Text_FilePersent.text 			= string.Format( "{0}%", Mathf.CeilToInt ( value * 100f ) );
	}

	// 전체 다운로드 진행율 정보.
	private void progress_AllCountAssetBundle( int totalcount, int count )
	{
		if( ProgressCanvas == null )
			return ;

		float progress = 0f;
		// Guards against division by zero; the Init_UpdateList reset passes (0, 0) and gets 0%.
		if( totalcount > 0 )
		{
			// Example: count 3 of totalcount 8 gives 0.375, which displays as "38%".
			progress = ( (float)count / (float)totalcount );
		}


		Slider_DownloadStateTotal.value 	= progress;
		Text_TotalPersent.text 			= string.Format( "{0}%", Mathf.CeilToInt ( progress * 100f ) );
	}
	
	// 파일의 이름 정보.
	private void progress_CurrentFileName( string filename )
	{
		if( ProgressCanvas == null )
			return ;

		// Only the text before the first dot is shown, so "ui_main.unity3d" displays as "ui_main",
		// while a name with no dot, such as "Check Update", is shown whole.
		string[] filenameWithExtension = filename.Split( '.' );

		Text_ProgressState.text = filenameWithExtension[ 0 ];
	}


	// 파일 다운로드 과정에서의 상태 정보.
	private void UpdateState_Observer( AssetBundle_Downloader.UPDATE_STATE CurrentState, string message = "" ) 
	{
		switch( CurrentState )
		{
		case AssetBundle_Downloader.UPDATE_STATE.Init_UpdateList:
			progress_CurrentAssetBundle( 0f );
			progress_AllCountAssetBundle( 0, 0 );
			progress_CurrentFileName( "Check Update" );
			break;
			
		// Progress during this state arrives through the progress receivers, so nothing is done
		// here.
		case AssetBundle_Downloader.UPDATE_STATE.Updating:
			break;
		
		case AssetBundle_Downloader.UPDATE_STATE.Updating_Complete:
			// 다운로드 완료.
			AssetBundleDownloadComplete();
			break;
		
		case AssetBundle_Downloader.UPDATE_STATE.Server_Connect_Fail:
			// Each failure case closes the panel first and then waits for the user; the failure
			// result is sent only when the message box calls AssetBundleDownloadFailed.
			if( ProgressCanvas != null )	m_ProgressCanvas.ClosePanel();

			SoundSystem.PlaySE( "SE_alert", false, 0 );
			UI_Public.m_MsgBox.ShowMsgBox( message, AssetBundleDownloadFailed, false );
			break;
		
		case AssetBundle_Downloader.UPDATE_STATE.Network_unstable:
			if( ProgressCanvas != null )	m_ProgressCanvas.ClosePanel();

			SoundSystem.PlaySE( "SE_alert", false, 0 );
			// Unlike the other failures, this one ignores the passed message and shows the "e1001"
			// public string.
			UI_Public.m_MsgBox.ShowMsgBox( MainSystem.Instance.PublicString[ "e1001" ], AssetBundleDownloadFailed, false );
			break;
		
		case AssetBundle_Downloader.UPDATE_STATE.File_Exception:
			if( ProgressCanvas != null )	m_ProgressCanvas.ClosePanel();

			SoundSystem.PlaySE( "SE_alert", false, 0 );
			UI_Public.m_MsgBox.ShowMsgBox( message, AssetBundleDownloadFailed, false );
			break;
		
		case AssetBundle_Downloader.UPDATE_STATE.XmlException:
			if( ProgressCanvas != null )	m_ProgressCanvas.ClosePanel();

			SoundSystem.PlaySE( "SE_alert", false, 0 );
			UI_Public.m_MsgBox.ShowMsgBox( message, AssetBundleDownloadFailed, false );
			break;
		}
	}

	private void AssetBundleDownloadFailed()
	{
		// m_ResultHandler is set by AssetDownloadStart, which must run before any state callback
		// arrives.
		m_ResultHandler( false );
	}
	

	private void AssetBundleDownloadComplete()
	{
		if( ProgressCanvas != null )
		{
			Text_ProgressState.text		 		= "Download Complete!";
			Slider_DownloadStateFile.value 		= 1f;
			Slider_DownloadStateTotal.value 	= 1f;

			m_ProgressCanvas.ClosePanel();
		}

		m_ResultHandler( true );
	}

	public void AssetDownloadStart( string a_cfgFileName, delegate_ResultHandler a_ResultHandler )
	{
		m_ResultHandler         = a_ResultHandler;
		m_cfgFileName = a_cfgFileName;

		if( ProgressCanvas != null )
		{
			m_ProgressCanvas = Instantiate ( ProgressCanvas ).GetComponent < UI_Comp_DownloadProgress >();
			
			Text_ProgressState 			= m_ProgressCanvas.Text_ProgressState;
			Text_FilePersent 			= m_ProgressCanvas.Text_FilePersent;
			Slider_DownloadStateFile 	= m_ProgressCanvas.Slider_DownloadStateFile;
			Text_TotalPersent 			= m_ProgressCanvas.Text_TotalPersent;
			Slider_DownloadStateTotal	= m_ProgressCanvas.Slider_DownloadStateTotal;
			
			// The download starts only from the show-complete callback, so the cached widgets
			// exist before any progress writes reach them.
			m_ProgressCanvas.ShowPanel( OnCompleteShowProgressPanel );
		}
		else 
		{
			OnCompleteShowProgressPanel();
		}
	}

	private void OnCompleteShowProgressPanel()
	{
		// The asset bundle base URL and folder are joined with "/" to form the root that the
		// downloader combines with m_cfgFileName.
		string assetPath = string.Format( "{0}/{1}", MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Assetbundle], MainSystem.Instance.AssetbundleFolder );
	
		AssetBundle_Downloader.instance.Set_Paths( assetPath,  m_cfgFileName );
	
		AssetBundle_Downloader.instance.Set_ProgressReceiver( progress_CurrentAssetBundle, progress_AllCountAssetBundle, progress_CurrentFileName );
		AssetBundle_Downloader.instance.Set_StateObserver( UpdateState_Observer );
		AssetBundle_Downloader.instance.Start_Update();
	}



	public delegate void delegate_ResultHandler( bool result );
}
