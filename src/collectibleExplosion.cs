/*
 * Handles a collectible that the player picks up once per life. Picking it up counts it, hides it
 * and bursts 50 blobs. Update then keeps it hidden while PlatformerController.hasCollectible is
 * true or the player is dead, and shows it again only when both are false.
 */
using UnityEngine;

[System.Serializable]
public class collectibleExplosion : MonoBehaviour {
    public GameObject splatBlob;
    
    public virtual void Update () {
        if (PlatformerController.playerDead == true) {
            Vector3 hiddenPos = gameObject.transform.position;
            hiddenPos.z = -10000;
            // Hiding moves the object to z -10000 rather than disabling it.
            gameObject.transform.position = hiddenPos;
        }
        if (PlatformerController.hasCollectible == false && PlatformerController.playerDead == false) {
            Vector3 shownPos = gameObject.transform.position;
            shownPos.z = 0;
            gameObject.transform.position = shownPos;
        }
    }
    
    public virtual void OnTriggerEnter (Collider other) {
        if (other.gameObject.tag == "Player Controller") {
            MainMenuScript.levelCollectables += 1;
            Vector3 hiddenPos = gameObject.transform.position;
            hiddenPos.z = -10000;
            gameObject.transform.position = hiddenPos;

            // The blobs get z 0 explicitly, because this object was just moved to -10000.
            createExplosion (50);
            PlatformerController.hasCollectible = true;
        }
    }
    
    public virtual void createExplosion (int size) {
        for(int i=0; i<size; i++){
            GameObject g = (GameObject) GameObject.Instantiate(splatBlob, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            // Each blob is added to PlatformerController.blobs.
            PlatformerController.blobs.Add(g);
        }
    }
}
