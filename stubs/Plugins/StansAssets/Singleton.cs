// Stand-in for Stan's Assets' SA.Common.Pattern.Singleton<T>: a component reached through the static
// Instance, created on its own GameObject (kept across scene loads) the first time it is asked for.
using UnityEngine;

namespace SA.Common.Pattern
{
	public abstract class Singleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		static T s_Instance;

		public static T Instance {
			get {
				if (s_Instance == null) {
					GameObject go = new GameObject(typeof(T).Name);
					Object.DontDestroyOnLoad(go);
					s_Instance = go.AddComponent<T>();
				}
				return s_Instance;
			}
		}
	}
}
