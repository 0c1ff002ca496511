using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The sound singleton: a DontDestroyOnLoad object holding what each sound channel plays and the
/// volume of each mixer track. SoundSystem's static calls act on it. Nothing is heard: a channel
/// only records its clip.
/// </summary>
public class SoundManager : MonoBehaviour
{
	/// <summary>What one channel plays. Clip is null when the name was not found in the lists.</summary>
	public class Channel
	{
		public string ClipName;
		public AudioClip Clip;
		public bool Loop;
		public int Track;
		public bool IsPlaying;
		/// <summary>The option screen's volume (0 to 1) for the channel's kind when it started.</summary>
		public float Volume;
		/// <summary>Set on the main BGM while a sub BGM plays over it.</summary>
		public bool IsMuted;
	}

	private static SoundManager s_Instance;

	public Dictionary<ClientConsts.SoundChanel, Channel> Channels = new Dictionary<ClientConsts.SoundChanel, Channel>();
	/// <summary>Volume (0 to 1) by mixer track number; a track never set plays at 1.</summary>
	public Dictionary<int, float> TrackVolumes = new Dictionary<int, float>();

	public static SoundManager GetSingleton()
	{
		if( s_Instance == null )
		{
			GameObject go = new GameObject( "SoundManager" );
			DontDestroyOnLoad( go );
			s_Instance = go.AddComponent<SoundManager>();
		}
		return s_Instance;
	}

	public Channel GetChannel( ClientConsts.SoundChanel a_Channel )
	{
		Channel channel;
		if( !Channels.TryGetValue( a_Channel, out channel ) )
		{
			channel = new Channel();
			Channels.Add( a_Channel, channel );
		}
		return channel;
	}
}
