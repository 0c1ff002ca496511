/*
 * A category button that hands its DataIndex to whatever callback was registered when it is
 * clicked, and shows or hides a check mark. The alert image starts hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_Public_Category : MonoBehaviour
{
	public delegate void delegate_OnClick(int result);
	
	private delegate_OnClick m_ResultHandler;
	
    public int DataIndex;
	
    public Text ButtonName;
    public Text GroupCount;
	public GameObject CheckImage;
    public GameObject AlertImage;

	void Awake()
    {
        if (AlertImage != null)
        {
            AlertImage.SetActive(false);
        }
	}

	public void SetOnClickEvent(delegate_OnClick a_ResultHandler)
	{
		m_ResultHandler = a_ResultHandler;
	}

	public void OnClick_Slot()
	{
		// If SetOnClickEvent was never called, or was given null, a click does nothing.
		if( m_ResultHandler != null )
		{
			m_ResultHandler(DataIndex);
		}
	}

	public void SetCheck(bool a_show)
	{
        CheckImage.SetActive( a_show );
	}
}
