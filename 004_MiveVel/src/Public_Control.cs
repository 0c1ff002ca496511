/*
 * Scene hub that exposes sibling components through static fields and owns process-wide logging
 * and the client support worker. Awake refills the component references from this GameObject,
 * taking the push manager from its children. Only on the first Awake does it register the Unity
 * console log writer and create the worker, along with a coroutine that updates it every frame.
 * Start keeps the object across scene loads and creates the HTTP requester against the server URL,
 * so HttpGameRequster is ready only after Start.
 */
using UnityEngine;
using System.Collections;
using OwlLibForUnity.Log;
using OwlLibForUnity.Network.Packet;
using OwlLibForUnity.Network.Packet.DataSerializer;

using ProtoBuf.Meta;
using SM_Share.ClientSupport;
using SM_Share.ClientSupport.Network;

public class Public_Control : MonoBehaviour 
{
    public static VersionChecker m_VersionChecker = null;
    public static CheckLocalFile m_LocalFileChecker = null;
   

    public static WebImageDownLoader m_WebDownloader = null;
    public static HttpDataLoader m_HttpDataLoader = null;
    public static PushNotificationManager m_PushManager = null;
    public static TapjoyManager m_TapjoyManager = null;

    public static AssetBundleLoader m_AssetBundle = null;

    /// <summary>
    /// Static, so a single worker outlives scene changes; the null check in Awake keeps a later
    /// instance from creating a second worker and coroutine.
    /// </summary>
    private static ClientSupportWorker clientSupportWork = null;
    private static UnityDebugLoggerWrapper debugLogWriter = null;
    public static ClientSupportWorker CSWorker
    {
        get { return Public_Control.clientSupportWork; }
    }
    public static SMHttpGameRequester HttpGameRequster
    {
        get
        {
            // Reading this before Awake has created the worker dereferences null.
            return Public_Control.clientSupportWork.HttpGameRequster;
        }
    }

    void Awake()
    {
        m_AssetBundle = GetComponent<AssetBundleLoader>();
        m_VersionChecker = GetComponent <VersionChecker>();
        m_LocalFileChecker = GetComponent <CheckLocalFile>();
       
        m_WebDownloader = GetComponent<WebImageDownLoader>();
        m_HttpDataLoader = GetComponent<HttpDataLoader>();
        m_PushManager = GetComponentInChildren<PushNotificationManager>();
        m_TapjoyManager = GetComponent<TapjoyManager>();

        if (debugLogWriter == null)
        {
            debugLogWriter = new UnityDebugLoggerWrapper();
            debugLogWriter.LoggingLevel = OwlLibForUnity.Log.LogTypes.IMPORTANT;

            OwlLibForUnity.Log.Logger.Instance.AddWriter(debugLogWriter);
            
            OwlLibForUnity.Log.Logger.Instance.Write(
                OwlLibForUnity.Log.LogTypes.IMPORTANT, 0, "Binded OwlLobForUnity Logger");
        }
        if(clientSupportWork == null)
        {
            clientSupportWork = new ClientSupportWorker();
            OwlLibForUnity.Log.Logger.Instance.Write(
                OwlLibForUnity.Log.LogTypes.IMPORTANT, 0, "Created Client Support Worker");
            // The coroutine belongs to this MonoBehaviour and stops if its GameObject is
            // deactivated or destroyed.
            StartCoroutine(this.UpdateClientSupportWorker(clientSupportWork));
            OwlLibForUnity.Log.Logger.Instance.Write(
                OwlLibForUnity.Log.LogTypes.IMPORTANT, 0, "Client Support Worker Corutine Start");
        }
    }


    void Start()
    {
        DontDestroyOnLoad(gameObject);
        Public_Control.CSWorker.CreateHttpRequester(MainSystem.Instance.URL_Server);
    }

    protected IEnumerator UpdateClientSupportWorker(ClientSupportWorker worker)
    {
        OwlLibForUnity.Log.Logger.Instance.Write(
            OwlLibForUnity.Log.LogTypes.IMPORTANT, 0, "Client Support Worker Corutine Begin");
        // The timer is reset once before the loop; yield return null then resumes the loop on the
        // next frame, giving one Update per frame.
        worker.ResetTimer();
        while(true)
        {
            worker.Update();
            yield return null;
        }
    }
}
