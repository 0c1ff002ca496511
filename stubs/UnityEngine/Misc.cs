// Stand-in for Unity's asset and component classes that hold values only: Sprite, Texture/Texture2D,
// TextAsset, Material, Shader, AudioClip (blank, length 0), Animator (parameter calls recorded, nothing
// plays), ScriptableObject, Camera, Canvas, AndroidJavaClass (does nothing), TextAnchor and the inspector attributes.
// Nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public class Sprite : Object { }

    /// <summary>Base of data assets; only its name is kept.</summary>
    public class ScriptableObject : Object { }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public Texture2D() { }

        /// <summary>A blank texture sized from a PNG header, if the data has one.</summary>
        internal static Texture2D FromBytes(byte[] data)
        {
            var t = new Texture2D();
            if (data != null && data.Length >= 24 && data[0] == 0x89 && data[1] == (byte)'P' && data[2] == (byte)'N' && data[3] == (byte)'G')
            {
                t.width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
                t.height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
            }
            return t;
        }
    }

    public class TextAsset : Object
    {
        byte[] m_Bytes = new byte[0];

        public TextAsset() { }

        public TextAsset(string text) { this.text = text; }

        /// <summary>The bytes read as UTF-8.</summary>
        public string text
        {
            get { return Encoding.UTF8.GetString(m_Bytes); }
            internal set { m_Bytes = Encoding.UTF8.GetBytes(value ?? ""); }
        }

        public byte[] bytes
        {
            get { return m_Bytes; }
            internal set { m_Bytes = value ?? new byte[0]; }
        }
    }

    public class Shader : Object
    {
        /// <summary>A shader object with that name (every name is found).</summary>
        public static Shader Find(string name)
        {
            return new Shader { name = name };
        }
    }

    public class Material : Object
    {
        public Material() { }
        public Material(Shader shader) { this.shader = shader; }
        public Shader shader { get; set; }
    }

    public class AudioClip : Object
    {
        public float length { get { return 0f; } }
    }

    /// <summary>Records the parameters set on it; no animation plays (the host fires animation events itself).</summary>
    public class Animator : Behaviour
    {
        /// <summary>Stand-in record (not Unity API): the last value set for each parameter; triggers are true.</summary>
        [NoCopy] public readonly Dictionary<string, object> RecordedParameters = new Dictionary<string, object>();

        public void SetBool(string name, bool value) { RecordedParameters[name] = value; }
        public void SetInteger(string name, int value) { RecordedParameters[name] = value; }
    }

    public class Camera : Behaviour
    {
        /// <summary>The first enabled camera on an active object tagged "MainCamera", else null.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in EngineLoop.s_Objects)
                {
                    if (go.tag != "MainCamera" || !go.activeInHierarchy) continue;
                    Camera c = null;
                    foreach (Component comp in go.m_Components)
                        if (comp is Camera && IsAlive(comp)) { c = (Camera)comp; break; }
                    if (c != null && c.enabled) return c;
                }
                return null;
            }
        }

        /// <summary>Screen and world coordinates are the same here.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
    }

    public class Canvas : Behaviour
    {
        public Camera worldCamera { get; set; }
    }

    /// <summary>No Java runtime here: calls do nothing and return the default value.</summary>
    public class AndroidJavaClass : IDisposable
    {
        public AndroidJavaClass(string className) { }
        public void CallStatic(string methodName, params object[] args) { }
        public T CallStatic<T>(string methodName, params object[] args) { return default(T); }
        public void Dispose() { }
    }

    public enum TextAnchor
    {
        UpperLeft, UpperCenter, UpperRight,
        MiddleLeft, MiddleCenter, MiddleRight,
        LowerLeft, LowerCenter, LowerRight,
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;
        public HeaderAttribute(string header) { this.header = header; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }

    /// <summary>Instantiate copies a private field marked with this, as Unity serializes it.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
}
