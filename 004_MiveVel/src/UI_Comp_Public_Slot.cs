/*
 * Holds icon, text and object references that other panels fill in directly. It also keeps a
 * completion callback that runs at most once per registration.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_Public_Slot : MonoBehaviour
{
	public delegate void delegate_ResultHandler();
	
	private delegate_ResultHandler m_ResultHandler;

    public Image MainIcon;
    public Image SubIcon;
    public Text MainText;
    public Text SubText;

    public GameObject MainObject;
    public GameObject SubObject;

    public Image[] ReserveIcon = new Image[0];
    public Text[] ReserveText = new Text[0];

	public GameObject[] ReserveObject = new GameObject[0];

	public GameObject ArtistNameIcon;
	public Image ArtistNameIcon_G;
	public Image ArtistNameIcon_C;
	public Image ArtistNameIcon_N;

	public void SetHandler( delegate_ResultHandler a_ResultHandler )
	{
		m_ResultHandler = a_ResultHandler;
	}

	public void OnComplete()
    {
		// The handler is cleared after it runs. A second OnComplete does nothing until SetHandler
		// registers a handler again.
		if( m_ResultHandler != null )
		{
			m_ResultHandler();
			m_ResultHandler = null;
		}
    }
}
