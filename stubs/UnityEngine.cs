// Plain stand-in for Unity and TextMeshPro: only the members that src/ calls.
using System;
using System.Text.Json;

namespace UnityEngine
{
    public class SerializeField : Attribute { }
    public class TextAsset { }
    public record struct Vector3(float x, float y, float z) { public static Vector3 zero => new(); }
    public class Transform { public Vector3 localPosition; }
    public class GameObject { public string tag; public bool activeSelf = true; public Transform transform = new(); public void SetActive(bool value) => activeSelf = value; }
    public class Component { public GameObject gameObject = new(); public bool CompareTag(string tag) => gameObject.tag == tag; }
    public class MonoBehaviour : Component { }
    public class Collider2D : Component { }
    public class RectTransform : Component { }
    /// <summary>
    /// Unity gives the project's Assets folder here; this stub gives the program's base directory.
    /// </summary>
    public static class Application { public static string dataPath => AppContext.BaseDirectory.TrimEnd('/'); }
    public static class JsonUtility { public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true }); }
    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
    public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }
    public static class Time { public static float timeScale = 1; }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Unity starts loading the scene; this stub only records its name for checking.
    /// </summary>
    public static class SceneManager { public static string loadingScene; public static void LoadSceneAsync(string sceneName) => loadingScene = sceneName; }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.MonoBehaviour { public string text; public void SetText(string text) => this.text = text; }
}
