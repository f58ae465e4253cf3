// Stand-in for Unity's rendering and animation components (not Unity): they hold what the scripts set; nothing is drawn.
using System.Linq;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = new Color(1, 1, 1);
        public Sprite sprite;
    }

    public class Sprite : Object
    {
    }

    public class LineRenderer : Renderer
    {
        Vector3 start, end;
        public float startWidth, endWidth;

        public void SetPosition(int index, Vector3 position)
        {
            if (index == 0)
                start = position;
            else
                end = position;
        }

        public Vector3 GetPosition(int index) => index == 0 ? start : end;
    }

    public class TextMesh : Component
    {
        public string text;
        public Color color = new Color(1, 1, 1);
    }

    public class Camera : Component
    {
        public float orthographicSize = 5;
        public int pixelWidth = 1280, pixelHeight = 720;

        // the first camera tagged "MainCamera"
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        // orthographic: screen pixels to world units around the camera's position
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unitsPerPixel = 2 * orthographicSize / pixelHeight;
            var at = transform.position;
            return new Vector3(at.x + (position.x - pixelWidth / 2f) * unitsPerPixel, at.y + (position.y - pixelHeight / 2f) * unitsPerPixel, at.z + position.z);
        }
    }

    public class Animator : Component
    {
        // the state last played; no animation runs
        public string state { get; private set; }

        public void Play(string stateName) => state = stateName;
    }

    public class Animation : Component
    {
    }
}
