/*
 * Spawns the player prefab at this object's position when the scene starts.
 */
using UnityEngine;


[System.Serializable]
public class Spawner : MonoBehaviour
{
    public GameObject PlayerController;
    
    public virtual void Awake () {
        GameObject.Instantiate(PlayerController, gameObject.transform.position, Quaternion.identity);
    }
}
