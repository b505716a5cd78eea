/*
 * Fires a spike in one of four directions after a delay and sends it back to its start when it
 * hits a cube. The direction comes from the parent's rotation in Awake, Update counts down the
 * delay and then moves it, and its colour fades toward white each frame.
 */
using UnityEngine;

[System.Serializable]
public class ShootSpike : MonoBehaviour {
    public float timer;
    public float shootSpeed;
    public GameObject prnt;
    public float colorFadeSpeed;
    
    private Vector3 startPos;
    private GameObject parentObj;
    private float timeLeft;
    private GameObject test;
    private float vx;
    private float vy;
    
    public virtual void Awake () {
        startPos = transform.position;
        timeLeft = 0;
        // The parent's z rotation is rounded to whole degrees. Only 0, 90, 180 and 270 set a
        // velocity; any other angle leaves vx and vy at zero.
        float rot = Mathf.Round (prnt.gameObject.transform.localEulerAngles.z) % 360;
        if(rot == 270){
            vx = 0;
            vy = -shootSpeed;
        }
        else if(rot == 180)
        {
            // For a 180 degree parent the spike turns itself to 90 degrees.
            Vector3 angles = gameObject.transform.localEulerAngles;
            angles.z = 90;
            gameObject.transform.localEulerAngles = angles;
            vx = -shootSpeed;
            vy = 0;
        }
        else if(rot == 0){
            vx = shootSpeed;
            vy = 0;
        }
        else if(rot == 90){
            vx = 0;
            vy = shootSpeed;
        }
    }

    public virtual void Update () {
        // While the player is dead the spike returns to its start and is pushed to z -10000; the
        // delay count keeps its value.
        if (PlatformerController.playerDead == true) {
            transform.position = startPos;
            Vector3 deadPos = gameObject.transform.position;
            deadPos.z = -10000;
            gameObject.transform.position = deadPos;
        }else{
            Vector3 alivePos = gameObject.transform.position;
            alivePos.z = 0;
            gameObject.transform.position = alivePos;
        }
        // Each channel below 1 rises by colorFadeSpeed per second, so a tinted spike fades back to
        // white.
        if (gameObject.renderer.material.color.r < 1) {
            Color c = gameObject.renderer.material.color;
            c.r = gameObject.renderer.material.color.r + colorFadeSpeed*Time.deltaTime;
            gameObject.renderer.material.color = c;
        }
        if (gameObject.renderer.material.color.g < 1) {
            Color c = gameObject.renderer.material.color;
            c.g = gameObject.renderer.material.color.g + colorFadeSpeed*Time.deltaTime;
            gameObject.renderer.material.color = c;
        }
        if (gameObject.renderer.material.color.b < 1) {
            Color c = gameObject.renderer.material.color;
            c.b = gameObject.renderer.material.color.b + colorFadeSpeed*Time.deltaTime;
            gameObject.renderer.material.color = c;
        }
        // With timer 2 and 0.5 s frames, timeLeft goes 0, 0.5, 1, 1.5, 2, 2.5, so movement starts
        // on the sixth frame.
        if (timeLeft <= timer) {
            timeLeft += Time.deltaTime;
        }
        else {
            Vector3 pos = transform.position;
            pos.x = transform.position.x + vx*Time.deltaTime;
            transform.position = pos;
            pos = transform.position;
            pos.y = transform.position.y + vy*Time.deltaTime;
            transform.position = pos;
        }
    }
    
    public virtual void OnTriggerEnter (Collider other) {
        // Hitting a cube restarts both the delay and the position, so the spike fires again.
        if (other.tag == "Cube") {
            timeLeft = 0;
            transform.position = startPos;
        }
    }
}
