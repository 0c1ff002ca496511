// Stand-in for the Spine Unity runtime's Spine.Unity.SkeletonGraphic, SkeletonAnimation,
// SkeletonDataAsset and AtlasAsset: components and assets that hold the values the game sets
// (data asset, skin, animation name, loop, colour ...). Initialize builds a Skeleton holding the skin;
// nothing is rendered or animated.
using UnityEngine;

namespace Spine.Unity
{
	/// <summary>Asset-bundle placeholder for a skeleton's data; its atlases are empty.</summary>
	public class SkeletonDataAsset : ScriptableObject
	{
		public AtlasAsset[] atlasAssets = new AtlasAsset[0];
	}

	public class AtlasAsset : ScriptableObject
	{
		public Material[] materials = new Material[0];
	}

	static class SkeletonBuilder
	{
		public static Skeleton Build(string skinName)
		{
			return new Skeleton(new Skin(string.IsNullOrEmpty(skinName) ? "default" : skinName));
		}
	}

	/// <summary>Skeleton drawn as UI.</summary>
	public class SkeletonGraphic : MonoBehaviour
	{
		public SkeletonDataAsset skeletonDataAsset;
		public string initialSkinName;
		public string startingAnimation;
		public bool startingLoop;
		public bool freeze;
		public float timeScale = 1f;
		public Color color = Color.white;

		Skeleton m_Skeleton;

		public SkeletonDataAsset SkeletonDataAsset { get { return skeletonDataAsset; } }

		/// <summary>Built on first use, as the component does when it wakes.</summary>
		public Skeleton Skeleton {
			get {
				Initialize(false);
				return m_Skeleton;
			}
		}

		/// <summary>Builds the skeleton (skin initialSkinName) for the data asset; with overwrite it is
		/// rebuilt, which resets every slot.</summary>
		public void Initialize(bool overwrite)
		{
			if (m_Skeleton != null && !overwrite)
				return;
			m_Skeleton = SkeletonBuilder.Build(initialSkinName);
		}
	}

	/// <summary>Skeleton drawn in the scene.</summary>
	public class SkeletonAnimation : MonoBehaviour
	{
		public SkeletonDataAsset skeletonDataAsset;
		public string initialSkinName;
		public bool loop;
		public float timeScale = 1f;

		Skeleton m_Skeleton;

		public string AnimationName { get; set; }

		public Skeleton Skeleton {
			get {
				Initialize(false);
				return m_Skeleton;
			}
		}

		public void Initialize(bool overwrite)
		{
			if (m_Skeleton != null && !overwrite)
				return;
			m_Skeleton = SkeletonBuilder.Build(initialSkinName);
		}
	}
}
