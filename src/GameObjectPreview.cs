/*
 * Whenever this component is enabled, renders a 512-pixel square snapshot of the assigned object
 * and shows it on this object's Image.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameObjectPreview : MonoBehaviour
{
    public GameObject prefabInstance;
    public Color bgColor;
    private Texture2D preview;

    private void OnEnable()
    {
        preview = new Texture2D(512, 512);
        // The background colour is set before rendering because the generator's background setting
        // is shared static state.
        RuntimePreviewGenerator.BackgroundColor = bgColor;
        preview = RuntimePreviewGenerator.GenerateModelPreview(prefabInstance.transform, 512, 512, true);
        Sprite sprite = Sprite.Create(preview, new Rect(0, 0, 512, 512), Vector2.zero);
        GetComponent<Image>().sprite = sprite;
    }
}
