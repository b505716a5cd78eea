/*
 * Highlights a menu item green while the menu cursor is on its row and white otherwise, and can
 * spawn green splat blobs above it. Update stores this frame's speed and height steps, which
 * createExplosion then adds to each blob's position.
 */
using UnityEngine;

[System.Serializable]
public class QuitGame : MonoBehaviour {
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
        // With paintBlobSpeed 100 and a 0.02 s frame this stores 2; it is kept as a boxed float
        // for the cast in createExplosion.
        amtToMove = paintBlobSpeed * Time.deltaTime;
        if (MoveIconScript.playerIconPos.y == transform.position.y - MoveIconScript.menuIconOffsetY) {
            renderer.material.color = new Color(0.1f, 1, 0);
        }
        else {
            renderer.material.color = new Color(1, 1, 1);
        }
    }
    
    public virtual void createExplosion (int size) {
        for(int i=0; i<size; i++){
            // The size blobs all spawn at the same point, 30 units above this item.
            GameObject g = (GameObject) GameObject.Instantiate(splatBlob, new Vector3(transform.position.x + MoveIconScript.menuIconOffsetX, transform.position.y + 30, transform.position.z), Quaternion.identity);
            g.transform.position = new Vector3((g.transform.position.x + (float)amtToMove), g.transform.position.y, g.transform.position.z);
            g.transform.position = new Vector3(g.transform.position.x, (g.transform.position.y + (float)amtHeight), g.transform.position.z);
            g.renderer.material.color = new Color(0.1f, 1, 0);
        }
    }
}
