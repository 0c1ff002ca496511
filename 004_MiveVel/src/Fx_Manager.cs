using UnityEngine;

/// <summary>
/// Scene-persistent effect layer, like UI_Public: Awake copies the inspector references into
/// statics so any script can start an effect. Scenes call ResetFx when they open, which puts every
/// effect back to its idle state. The statics stay null until an instance has woken, and every
/// static method tolerates that.
/// </summary>
public class Fx_Manager : MonoBehaviour
{
	public fx_Artist ArtistFx;
	public fx_LevelUp LevelUpFx;
	public fx_Meteor MeteorFx;
	public fx_MeteorChange MeteorChangeFx;
	public fx_MoveIcon MoveIconFx;
	/// <summary>Background particles, shown by default and hidden on the concert screens.</summary>
	public GameObject ParticleFx;

	public static fx_Artist Fx_Artist;
	public static fx_LevelUp FX_LevelUp;
	public static fx_Meteor FX_Meteor;
	public static fx_MeteorChange FX_MeteroChange;
	public static fx_MoveIcon FX_MoveIcon;
	private static GameObject m_ParticleFx;

	void Awake()
	{
		Fx_Artist = ArtistFx;
		FX_LevelUp = LevelUpFx;
		FX_Meteor = MeteorFx;
		FX_MeteroChange = MeteorChangeFx;
		FX_MoveIcon = MoveIconFx;
		m_ParticleFx = ParticleFx;

		DontDestroyOnLoad(gameObject);
	}

	/// <summary>
	/// Stops every effect: fx_Artist unloads its bundles and reports to its pending handler, the
	/// others are hidden, and the particles are shown again.
	/// </summary>
	public static void ResetFx()
	{
		if (Fx_Artist != null)
			Fx_Artist.ResetFx();

		if (FX_Meteor != null)
		{
			FX_Meteor.IsEnableFx = false;
			FX_Meteor.gameObject.SetActive(false);
		}

		if (FX_MeteroChange != null)
			FX_MeteroChange.Reset();

		if (FX_MoveIcon != null)
		{
			FX_MoveIcon.BlockPanel.SetActive(false);
			FX_MoveIcon.IconImage.gameObject.SetActive(false);
		}

		if (FX_LevelUp != null)
			FX_LevelUp.Effect.SetActive(false);

		ShowParticleFx(true);
	}

	/// <summary>True while any effect is on screen, so timed refreshes wait for it.</summary>
	public static bool isFxManagerEnable()
	{
		if (Fx_Artist != null && Fx_Artist.gameObject.activeSelf)
			return true;
		if (FX_Meteor != null && FX_Meteor.gameObject.activeSelf)
			return true;
		// fx_MeteorChange hides its meteor by scaling it to zero.
		if (FX_MeteroChange != null && FX_MeteroChange.ObjectMeteor.transform.localScale.x > 0f)
			return true;
		if (FX_MoveIcon != null && FX_MoveIcon.BlockPanel.activeSelf)
			return true;
		if (FX_LevelUp != null && FX_LevelUp.Effect.activeSelf)
			return true;
		return false;
	}

	/// <summary>
	/// Shows or hides the background particles. The world map passes true as a second argument;
	/// what it asked for is not known from the callers, and it changes nothing here.
	/// </summary>
	public static void ShowParticleFx(bool a_Show, bool a_Option = false)
	{
		if (m_ParticleFx != null)
			m_ParticleFx.SetActive(a_Show);
	}
}
