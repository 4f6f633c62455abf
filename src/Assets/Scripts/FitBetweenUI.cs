/*
 * Runs in Start, including in edit mode. It sets this rect's top and bottom offsets from the upper
 * offsets of the top and bottom rects. Differences in anchor height are converted to pixels using
 * the canvas height.
 */
using UnityEngine;

[ExecuteInEditMode]
public class FitBetweenUI : MonoBehaviour
{
    public RectTransform canvasRect;

    public float maxHeight;

    public RectTransform top;
    public RectTransform bottom;
    // Use this for initialization
    void Start()
    {
        RectTransform rect = gameObject.GetComponent<RectTransform>();
        rect.offsetMax = new Vector2(rect.offsetMax.x, top.offsetMax.y + (-rect.anchorMax.y + top.anchorMax.y) * canvasRect.sizeDelta.y);
        rect.offsetMin = new Vector2(rect.offsetMin.x, bottom.offsetMax.y - (rect.anchorMax.y - bottom.anchorMax.y) * canvasRect.sizeDelta.y);
        // Finally caps the vertical sizeDelta at maxHeight.
        rect.sizeDelta = new Vector2(rect.sizeDelta.x, Mathf.Min(rect.sizeDelta.y, maxHeight));
    }
}
