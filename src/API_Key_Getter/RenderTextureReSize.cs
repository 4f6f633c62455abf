/*
 * Creates a render texture as wide as the screen with a 4:3 height (1080 wide gives 1440 tall),
 * and routes both the camera output and the Image material through it.
 */
using UnityEngine;
using UnityEngine.UI;
public class RenderTextureReSize : MonoBehaviour
{
        public Camera cam;
        public static RenderTexture gameTexture;

        void Awake()
        {
                gameTexture = new RenderTexture(Screen.width, Screen.width * 4 / 3, 24);
                gameObject.GetComponent<Image>().material.SetTexture("_MainTex", gameTexture);
                cam.targetTexture = gameTexture;
        }
}
