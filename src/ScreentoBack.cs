/*
 * Stretches a GUI texture over the full screen and can fill it with a capture of the current
 * frame. Awake sizes and places the texture, and TakeScreen starts a coroutine that does the
 * capture.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ScreentoBack : MonoBehaviour {
    private int count;
    private Texture2D texture;
    private Mesh mesh;
    private GameObject player;
    private int pixW;
    private int pixH;
    
    public GUITexture bgGui;
    
    public Camera bgCam;
    private GameObject test;
    
    public virtual void Awake () {
        pixW = (int)Camera.mainCamera.pixelWidth;
        pixH = (int)Camera.mainCamera.pixelHeight;
        Vector3 bgPos = bgGui.transform.position;
        bgPos.x = 0;
        bgGui.transform.position = bgPos;
        bgPos = bgGui.transform.position;
        bgPos.y = 0;
        bgGui.transform.position = bgPos;
        // Covers the whole screen as measured at Awake, e.g. 0,0 to 1024x768.
        bgGui.pixelInset = new Rect(0, 0, pixW, pixH);
        player = GameObject.FindGameObjectWithTag ("Player");
    }
    
    public virtual void TakeScreen () {
        StartCoroutine(ScreenshotEncode());
    }
    
    public virtual IEnumerator ScreenshotEncode () {
        // ReadPixels must run after rendering finishes, or it would read an incomplete frame.
        yield return new WaitForEndOfFrame ();
        float pixW = Camera.mainCamera.pixelWidth;
        float pixH = Camera.mainCamera.pixelHeight;
        // The previous capture is destroyed before being replaced, so repeated captures don't pile
        // up textures.
        if (texture != null)
            Destroy (texture);
        texture = new Texture2D ((int)pixW, (int)pixH, TextureFormat.ARGB32, false);
        texture.ReadPixels (new Rect(0, 0, pixW, pixH), 0, 0);
        bgGui.texture = texture;
        // Apply uploads the pixels read into the texture so the GUI shows them.
        texture.Apply ();
    }
}
