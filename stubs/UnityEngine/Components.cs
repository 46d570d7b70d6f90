// Stand-in for the Unity engine's rendering, audio and animation components, its UI
// (UnityEngine.UI), input events (UnityEngine.EventSystems) and scene loading
// (UnityEngine.SceneManagement): plain state holders with the members the game calls, nothing drawn or played.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object { }
    public class Texture : Object { }
    public class Material : Object { public Color color { get; set; } = Color.white; }
    public class Mesh : Object { }
    public class AudioClip : Object { }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material material { get; set; } = new Material();
    }

    public class SkinnedMeshRenderer : Renderer { public Mesh sharedMesh { get; set; } }
    public class MeshRenderer : Renderer { }

    public class Rigidbody : Component
    {
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }
        public Vector3 velocity { get; set; }
    }

    public class Camera : Behaviour
    {
        static Camera _main;
        /// <summary>The scene's main camera; the stand-in makes one on first use.</summary>
        public static Camera main => _main != null ? _main : _main = new GameObject("Main Camera").AddComponent<Camera>();
        public float fieldOfView { get; set; } = 60f;
        /// <summary>
        /// Ignores the viewport point: the ray always starts at the camera and runs along its
        /// forward axis, whereas Unity casts it through the given point.
        /// </summary>
        public Ray ViewportPointToRay(Vector3 position) => new Ray(transform.position, transform.forward);
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Only flips the flag, so isPlaying stays true until Stop; in Unity it turns false once a
        /// non-looping clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip clip) { }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public enum AvatarIKGoal { LeftFoot, RightFoot, LeftHand, RightHand }

    /// <summary>
    /// Spine, Chest, Neck and Head are 1 to 4 here, where Unity numbers them 7 to 10; only the
    /// hands match.
    /// </summary>
    public enum HumanBodyBones { Hips, Spine, Chest, Neck, Head, LeftHand = 17, RightHand = 18 }

    public class RuntimeAnimatorController : Object { }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> _parameters = new Dictionary<string, object>();
        readonly Dictionary<HumanBodyBones, Transform> _bones = new Dictionary<HumanBodyBones, Transform>();
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public string CurrentState { get; private set; }
        /// <summary>A trigger plays the state of its name.</summary>
        public void SetTrigger(string name) { _parameters[name] = true; CurrentState = name; }
        public void ResetTrigger(string name) => _parameters[name] = false;
        public void SetBool(string name, bool value) => _parameters[name] = value;
        public bool GetBool(string name) => _parameters.TryGetValue(name, out var v) && v is bool b && b;
        public void SetFloat(string name, float value) => _parameters[name] = value;
        public void SetInteger(string name, int value) => _parameters[name] = value;
        public void SetLayerWeight(int layerIndex, float weight) { }
        public void SetIKPosition(AvatarIKGoal goal, Vector3 position) { }
        public void SetIKPositionWeight(AvatarIKGoal goal, float value) { }
        public void SetIKRotation(AvatarIKGoal goal, Quaternion rotation) { }
        public void SetIKRotationWeight(AvatarIKGoal goal, float value) { }
        /// <summary>
        /// Makes an empty child named after the bone on first request, where Unity returns the
        /// rig's bone, or null without a humanoid avatar.
        /// </summary>
        public Transform GetBoneTransform(HumanBodyBones bone)
        {
            if (!_bones.TryGetValue(bone, out var t))
            {
                t = new GameObject(bone.ToString()).transform;
                t.SetParent(transform, false);
                _bones[bone] = t;
            }
            return t;
        }
        public void Rebind() => _parameters.Clear();
        public void Play(string stateName) => CurrentState = stateName;
        public void Play(string stateName, int layer, float normalizedTime) => CurrentState = stateName;
    }

    public class CanvasRenderer : Component
    {
        /// <summary>
        /// Alpha and colour are kept apart here, so SetAlpha leaves GetColor's alpha unchanged; in
        /// Unity they are the same alpha channel.
        /// </summary>
        float _alpha = 1f;
        Color _color = Color.white;
        public void SetAlpha(float alpha) => _alpha = alpha;
        public float GetAlpha() => _alpha;
        public void SetColor(Color color) => _color = color;
        public Color GetColor() => _color;
    }

    public class CanvasGroup : Component
    {
        public float alpha { get; set; } = 1f;
        public bool blocksRaycasts { get; set; } = true;
        public bool interactable { get; set; } = true;
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        readonly List<Action> _listeners = new List<Action>();
        public void AddListener(Action call) => _listeners.Add(call);
        public void RemoveListener(Action call) => _listeners.Remove(call);
        public void RemoveAllListeners() => _listeners.Clear();
        public void Invoke() { foreach (var l in _listeners.ToArray()) l(); }
    }

    public class UnityEvent<T0>
    {
        readonly List<Action<T0>> _listeners = new List<Action<T0>>();
        public void AddListener(Action<T0> call) => _listeners.Add(call);
        public void Invoke(T0 arg) { foreach (var l in _listeners.ToArray()) l(arg); }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        CanvasRenderer _canvasRenderer;
        public Color color { get; set; } = Color.white;
        public CanvasRenderer canvasRenderer => _canvasRenderer != null ? _canvasRenderer : _canvasRenderer = gameObject.GetComponent<CanvasRenderer>() ?? gameObject.AddComponent<CanvasRenderer>();
        public RectTransform rectTransform => transform as RectTransform;
        /// <summary>
        /// Sets the alpha at once and ignores the duration, where Unity fades over that duration.
        /// </summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) => canvasRenderer.SetAlpha(alpha);
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1f;
    }

    public class RawImage : Graphic { public Texture texture { get; set; } }

    public class Text : Graphic { public string text { get; set; } = ""; }

    public class Selectable : Behaviour { public bool interactable { get; set; } = true; }

    public class Button : Selectable
    {
        public Events.UnityEvent onClick { get; } = new Events.UnityEvent();

        public bool IsInteractable() => interactable && enabled;
    }

    public class InputField : Selectable
    {
        public string text { get; set; } = "";
        public Events.UnityEvent<string> onEndEdit { get; } = new Events.UnityEvent<string>();
    }

    /// <summary>A slider from 0 to 1, as Unity's defaults are.</summary>
    public class Slider : Selectable
    {
        float _value;
        /// <summary>
        /// Setting the value here does not invoke onValueChanged, which Unity's setter does when
        /// the value changes.
        /// </summary>
        public float value { get => _value; set => _value = Mathf.Clamp01(value); }
        public Events.UnityEvent<float> onValueChanged { get; } = new Events.UnityEvent<float>();
    }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData { }

    public class PointerEventData : BaseEventData
    {
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public int pointerId { get; set; }
    }

    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
}

namespace UnityEngine.SceneManagement
{
    public class AsyncOperation
    {
        internal string SceneName;
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
    }

    /// <summary>
    /// As in the engine, a scene load completes at the end of the frame: the objects of the scene
    /// that goes are destroyed, except those kept with DontDestroyOnLoad, and the host, told through
    /// SceneLoaded, builds the new scene's objects.
    /// </summary>
    public static class SceneManager
    {
        static AsyncOperation _loading;
        public static string ActiveScene { get; private set; } = "";
        public static event Action<string> SceneLoaded;
        public static void LoadScene(string sceneName) => LoadSceneAsync(sceneName);
        /// <summary>
        /// Keeps only the latest request, so a second call before the frame ends drops the first,
        /// where Unity queues them.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName) => _loading = new AsyncOperation { SceneName = sceneName };

        /// <summary>A load stopped with allowSceneActivation off never completes.</summary>
        internal static void CompleteLoad()
        {
            var loading = _loading;
            _loading = null;
            if (loading == null || !loading.allowSceneActivation) return;
            foreach (var gameObject in GameObject.All.Where(g => g.transform.parent == null && !g.kept).ToList())
                gameObject.DestroyTree();
            ActiveScene = loading.SceneName;
            loading.isDone = true;
            loading.progress = 1f;
            SceneLoaded?.Invoke(loading.SceneName);
        }
    }
}
