using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Static sound API. Clips are looked up by name, lower-cased, in SET_BGM_LIST and SET_SE_LIST,
/// which are filled from the downloaded bundles "sound_bgm.unity3d" and "sound_se.unity3d" (all
/// their AudioClips) the first time a list is needed after the bundles are on disk. Each Play
/// call records on its channel of the SoundManager singleton what plays, at the option screen's
/// volume for its kind (MainSystem.SoundVolume_SE, _VOICE, _BGM); nothing is heard.
/// Channels: PublicSE (PlaySE), SubSE (PlayHarvest), Voice, MainBGM and SubBGM. A sub BGM mutes
/// the main BGM until it stops.
/// </summary>
public static class SoundSystem
{
	/// <summary>Mixer tracks an effect can be sent to (PlaySE's third argument); BGM plays on the track the option screen's slider sets.</summary>
	public enum AudioMixerTracks
	{
		Default = 0,
		VoiceFX = 1,
		BGM = 15,
	}

	private const string BGM_BUNDLE = "sound_bgm.unity3d";
	private const string SE_BUNDLE = "sound_se.unity3d";

	private static Dictionary<string, AudioClip> s_BGMList = new Dictionary<string, AudioClip>();
	private static Dictionary<string, AudioClip> s_SEList = new Dictionary<string, AudioClip>();
	private static bool s_BGMLoaded;
	private static bool s_SELoaded;

	/// <summary>BGM clips by lower-case name.</summary>
	public static Dictionary<string, AudioClip> SET_BGM_LIST
	{
		get
		{
			if( !s_BGMLoaded )
				s_BGMLoaded = LoadSoundList( BGM_BUNDLE, s_BGMList );
			return s_BGMList;
		}
	}

	/// <summary>Effect clips by lower-case name.</summary>
	public static Dictionary<string, AudioClip> SET_SE_LIST
	{
		get
		{
			if( !s_SELoaded )
				s_SELoaded = LoadSoundList( SE_BUNDLE, s_SEList );
			return s_SEList;
		}
	}

	// Returns false while the bundle cannot be read yet (no loader, or not downloaded), so a
	// later call tries again. The loader calls back on a later frame: the list fills then.
	private static bool LoadSoundList( string a_FileName, Dictionary<string, AudioClip> a_List )
	{
		if( Public_Control.m_AssetBundle == null || !Public_Control.m_AssetBundle.IsDownloaded( a_FileName ) )
			return false;

		Public_Control.m_AssetBundle.GetSingleAssetBundle( a_FileName, delegate( AssetBundle ab )
		{
			if( ab == null )
				return;

			AudioClip[] clips = ab.LoadAllAssets<AudioClip>();
			a_List.Clear();
			for( int i = 0; i < clips.Length; i++ )
			{
				string key = clips[i].name.ToLower();
				if( !a_List.ContainsKey( key ) )
					a_List.Add( key, clips[i] );
			}
		} );
		return true;
	}

	private static AudioClip FindClip( Dictionary<string, AudioClip> a_List, string a_Name )
	{
		AudioClip clip;
		a_List.TryGetValue( a_Name.ToLower(), out clip );
		return clip;
	}

	private static void Play( ClientConsts.SoundChanel a_Channel, string a_Name, AudioClip a_Clip, bool a_Loop, int a_Track )
	{
		SoundManager.Channel channel = SoundManager.GetSingleton().GetChannel( a_Channel );
		channel.ClipName = a_Name;
		channel.Clip = a_Clip;
		channel.Loop = a_Loop;
		channel.Track = a_Track;
		channel.IsPlaying = true;
		channel.Volume = a_Channel == ClientConsts.SoundChanel.Voice ? MainSystem.Instance.SoundVolume_VOICE
			: a_Channel == ClientConsts.SoundChanel.MainBGM || a_Channel == ClientConsts.SoundChanel.SubBGM ? MainSystem.Instance.SoundVolume_BGM
			: MainSystem.Instance.SoundVolume_SE;
	}

	private static void SetMainMuted( bool a_Muted )
	{
		SoundManager.GetSingleton().GetChannel( ClientConsts.SoundChanel.MainBGM ).IsMuted = a_Muted;
	}

	// ---------------- SE ----------------
	public static void PlaySE( string a_Name, bool a_Loop = false, int a_Track = 0 )
	{
		Play( ClientConsts.SoundChanel.PublicSE, a_Name, FindClip( SET_SE_LIST, a_Name ), a_Loop, a_Track );
	}

	public static void PlaySE( AudioClip a_Clip, bool a_Loop = false )
	{
		Play( ClientConsts.SoundChanel.PublicSE, a_Clip.name, a_Clip, a_Loop, (int)AudioMixerTracks.Default );
	}

	/// <summary>The harvest jingle of one pot, on its own effect channel.</summary>
	public static void PlayHarvest( AudioClip a_Clip )
	{
		Play( ClientConsts.SoundChanel.SubSE, a_Clip.name, a_Clip, false, (int)AudioMixerTracks.Default );
	}

	// ---------------- Voice ----------------
	public static void PlayVoice( AudioClip a_Clip )
	{
		Play( ClientConsts.SoundChanel.Voice, a_Clip.name, a_Clip, false, (int)AudioMixerTracks.Default );
	}

	public static void StopVoice()
	{
		StopSound( ClientConsts.SoundChanel.Voice );
	}

	// ---------------- Main BGM ----------------
	public static void PlayBGM_Main( string a_Name, bool a_Loop )
	{
		Play( ClientConsts.SoundChanel.MainBGM, a_Name, FindClip( SET_BGM_LIST, a_Name ), a_Loop, (int)AudioMixerTracks.BGM );
	}

	/// <summary>Plays once unless a_Loop; the title screen repeats its clip itself.</summary>
	public static void PlayBGM_Main( AudioClip a_Clip, bool a_Loop = false )
	{
		Play( ClientConsts.SoundChanel.MainBGM, a_Clip.name, a_Clip, a_Loop, (int)AudioMixerTracks.BGM );
	}

	/// <summary>Stops at once; a_FadeTime is the fade length, which only matters when heard.</summary>
	public static void StopBGM_Main( float a_FadeTime )
	{
		StopSound( ClientConsts.SoundChanel.MainBGM );
	}

	/// <summary>Mutes the main BGM ahead of a sub BGM (a story about to start its own music).</summary>
	public static void PlayBGM_MuteMain( float a_FadeTime )
	{
		SetMainMuted( true );
	}

	// ---------------- Sub BGM ----------------
	public static void PlayBGM_Sub( string a_Name, bool a_Loop = true )
	{
		SetMainMuted( true );
		Play( ClientConsts.SoundChanel.SubBGM, a_Name, FindClip( SET_BGM_LIST, a_Name ), a_Loop, (int)AudioMixerTracks.BGM );
	}

	public static void PlayBGM_Sub( AudioClip a_Clip, bool a_Loop = true )
	{
		SetMainMuted( true );
		Play( ClientConsts.SoundChanel.SubBGM, a_Clip.name, a_Clip, a_Loop, (int)AudioMixerTracks.BGM );
	}

	/// <summary>Switches the sub BGM to another clip (the concert after it is sped up).</summary>
	public static void ChangeBGM_Sub( string a_Name, bool a_Loop )
	{
		PlayBGM_Sub( a_Name, a_Loop );
	}

	/// <summary>Stops the sub BGM and lets the main BGM be heard again.</summary>
	public static void StopBGM_Sub( float a_FadeTime = 0f )
	{
		StopSound( ClientConsts.SoundChanel.SubBGM );
		SetMainMuted( false );
	}

	// ---------------- Common ----------------
	public static void StopSound( ClientConsts.SoundChanel a_Channel )
	{
		SoundManager.Channel channel = SoundManager.GetSingleton().GetChannel( a_Channel );
		channel.IsPlaying = false;
		channel.Clip = null;
		channel.ClipName = null;
	}

	/// <summary>
	/// Sets the volume (0 to 1) of mixer track a_Track. The option screen sets track 15 (BGM) from the
	/// BGM slider. a_FadeTime is the time to reach it, which only matters when heard.
	/// </summary>
	public static void SetVolume( int a_Track, float a_Volume, float a_FadeTime )
	{
		SoundManager.GetSingleton().TrackVolumes[ a_Track ] = a_Volume;
	}
}
