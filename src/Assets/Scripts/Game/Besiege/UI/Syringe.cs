/*
 * Drives a syringe-style scrollbar graphic. Start measures the gap between the top and bottom
 * markers once. After that, every scrollbar change resizes the fluid bar and moves the plunger
 * centre, so the fluid shrinks as the value rises. OnEnable tints the fluid blue or red depending
 * on the saved skin.
 */
using UnityEngine;
using UnityEngine.UI;

public class Syringe : MonoBehaviour 
{
    public Scrollbar bar;
    public RectTransform center;
    public RectTransform fluid;
    public RectTransform top;
    public RectTransform bottom;
    public bool showTopAtStart = false;
    private float fluidLength = 0f;
    private float bottompPos = 0f;
    private float length = 0f;


    public void Start()
    {
        bottompPos = this.bottom.localPosition.y;
        // Measured once, so later moves of top or bottom are not picked up.
        this.fluidLength = this.top.localPosition.y - this.bottom.localPosition.y;
        this.bar.onValueChanged.AddListener(delegate(float a)
        {
            this.ValueChanged();
        });

        if (this.showTopAtStart)
        {
            this.bar.value = 1f;
        }

        this.ValueChanged();
    }

    private void OnEnable()
    {
        if(Game.mGame.mGameSave.IsSkinEnabled(Skin.Blue))
            this.fluid.GetComponent<Image>().color = Color.blue;
        else
            this.fluid.GetComponent<Image>().color = Color.red;
    }


    public void ValueChanged()
    {
        // With fluidLength 100 and value 0.25, the fluid height is 75 and the centre sits 25 above
        // the bottom.
        this.fluid.sizeDelta = new Vector2(this.fluid.sizeDelta.x, this.fluidLength*(1f - bar.value));
        this.fluid.localPosition = new Vector3(this.fluid.localPosition.x, this.bottompPos + this.fluidLength * 0.518f + this.fluidLength * bar.value * 0.5f, this.fluid.localPosition.z);
        this.center.localPosition = new Vector3(this.center.localPosition.x, this.bottompPos + this.fluidLength * bar.value, this.center.localPosition.z);
    }

}
