/*
 * Highlights a menu item green while the menu cursor is on its row and white otherwise, and can
 * spawn a burst of green splat blobs above it. Update refreshes amtToMove and amtHeight each
 * frame, and createExplosion reads them to offset the blobs.
 */
using UnityEngine;

[System.Serializable]
public class PlayScript : MonoBehaviour {
    public AudioClip sound;
    public int paintBlobSpeed;
    public float paintBlobHeight;
    public GameObject splatBlob;
    
    private object amtToMove;
    private object amtHeight;
    private Color paintColor;
    private Color subColor;
    
    public virtual void Awake () {
        renderer.material.color = new Color(1, 1, 1);
    }

    public virtual void Update () {
        amtHeight = paintBlobHeight * Time.deltaTime;
        amtToMove = paintBlobSpeed * Time.deltaTime;
        // Matches only on exact float equality: with menuIconOffsetY 2 and this item at y 10, the
        // cursor must be at exactly y 8.
        if (MoveIconScript.playerIconPos.y == transform.position.y - MoveIconScript.menuIconOffsetY) {
            renderer.material.color = new Color(0.1f, 1, 0);
        }
        else {
            renderer.material.color = new Color(1, 1, 1);
        }
    }
    
    public virtual void createExplosion (int size) {
        for(int i=0; i<size; i++){
            // Every blob starts at the same point, menuIconOffsetX to the side and 30 units above
            // this item.
            GameObject g = (GameObject) GameObject.Instantiate(splatBlob, new Vector3(transform.position.x + MoveIconScript.menuIconOffsetX, transform.position.y + 30, transform.position.z), Quaternion.identity);
            g.transform.position = new Vector3((g.transform.position.x + (float)amtToMove), g.transform.position.y, g.transform.position.z);
            g.transform.position = new Vector3(g.transform.position.x, (g.transform.position.y + (float)amtHeight), g.transform.position.z);
            g.renderer.material.color = new Color(0.1f, 1, 0);
        }
    }
}
