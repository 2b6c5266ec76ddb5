// Stand-ins for Unity UI, events, AR Foundation and RuntimePreviewGenerator (draws nothing).
using UnityEngine;

namespace UnityEngine.UI
{
    /// <summary>
    /// Setting value here neither clamps it nor raises onValueChanged, unlike Unity's Slider.
    /// </summary>
    public class Slider : MonoBehaviour { public float value; }
    public class Image : MonoBehaviour { public Sprite sprite; }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine.Events
{
    public class UnityEvent { private System.Action calls; public void AddListener(System.Action call) => calls += call; public void Invoke() => calls?.Invoke(); }
}

namespace UnityEngine.XR.ARFoundation
{
    public class ARPlaneManager : MonoBehaviour { }
    public class ARPointCloudManager : MonoBehaviour { }
}

public static class RuntimePreviewGenerator
{
    public static Color BackgroundColor;
    public static Texture2D GenerateModelPreview(Transform model, int width, int height, bool shouldCloneModel) => new Texture2D(width, height);
}
