// Stand-in for Unity's engine (not Unity itself): materials, renderers, textures, text assets,
// camera, canvas. Nothing is drawn; the values are kept for the scripts to read.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; private set; }
    }

    /// <summary>color and mainTexture are the "_BaseColor" and "_MainTex" properties.</summary>
    public class Material : Object
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public Material(string name)
        {
            this.name = name;
            color = Color.white;
        }

        public Color color { get { return (Color)properties["_BaseColor"]; } set { SetColor("_BaseColor", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureScale { get; set; } = new Vector2(1, 1);

        public void SetColor(string property, Color value)
        {
            properties[property] = value;
        }

        public void SetTexture(string property, Texture value)
        {
            properties[property] = value;
        }

        Texture GetTexture(string property)
        {
            return properties.TryGetValue(property, out object value) ? (Texture)value : null;
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class MeshRenderer : Renderer
    {
        public Material material { get; set; }
    }

    public class Camera : Behaviour
    {
        /// <summary>The first camera of an active object.</summary>
        public static Camera main { get { return FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled); } }
    }

    public class Canvas : Behaviour
    {
        public float scaleFactor = 1;
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1;
    }
}
