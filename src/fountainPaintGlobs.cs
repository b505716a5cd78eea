/*
 * Simulates a paint glob thrown from a fountain. Awake gives it a random velocity, size and
 * colour. Update moves it under gravity and shrinks it until it is destroyed. While it touches a
 * cube, it shifts the cube's colour toward its own complement, shrinks faster and pulls toward the
 * cube.
 */
using UnityEngine;

[System.Serializable]
public class fountainPaintGlobs : MonoBehaviour {
    public float size;
    public float shrinkSpeed;
    public float splashWidth;
    public float splashMaxHeight;
    public float splashMinHeight;
    public float colorShiftSpeed = .10f;
    public float gravity;
    public float shrinkOnHit = 1;
    
    private float vx;
    private float vy;
    private float acc;
    private float life;
    private float lifeCnt;
    private GameObject player;
    private Color paintColor;
    private Color subColor;
    private Transform sticker;
    private bool stuck = false;
    
    public virtual void Awake () {
        // vx lies between -splashWidth and splashWidth, and vy lies between 0 and splashMaxHeight,
        // so globs always start level or rising.
        vx = Random.Range(-splashWidth, splashWidth);
        vy = Random.Range(0, splashMaxHeight);
        Vector3 pos = gameObject.transform.position;
        pos.y = gameObject.transform.position.y - 0.5f;
        gameObject.transform.position = pos;
        
        Vector3 scale = gameObject.transform.localScale;
        scale.x = size;
        gameObject.transform.localScale = scale;
        scale = gameObject.transform.localScale;
        scale.y = size;
        gameObject.transform.localScale = scale;
        scale = gameObject.transform.localScale;
        scale.z = size;
        gameObject.transform.localScale = scale;
        
        paintColor = new Color(Random.Range(0, 1f), Random.Range(0, 1f), Random.Range(0, 1f));
        gameObject.renderer.material.color = paintColor;
        
        // subColor is the complement of the glob's colour: paint (0.2, 0.7, 0.5) gives (0.8, 0.3,
        // 0.5), the target the cube is shifted toward.
        subColor = new Color(1f - paintColor.r, 1f - paintColor.g, 1f - paintColor.b);
    }

    public virtual void Update () {
        Vector3 pos = gameObject.transform.position;
        pos.x = gameObject.transform.position.x + vx * Time.deltaTime;
        gameObject.transform.position = pos;
        pos = gameObject.transform.position;
        pos.y = gameObject.transform.position.y + vy * Time.deltaTime;
        gameObject.transform.position = pos;
        // Gravity lowers vy each frame, so a rising glob slows, peaks and falls.
        vy -= gravity * Time.deltaTime;
    
        shrink();
    
        // Scale drops by shrinkSpeed per second; at size 1 and shrinkSpeed 0.5 the glob is
        // destroyed after about two seconds.
        if (gameObject.transform.localScale.x <= 0) {
            Destroy(gameObject);
        }
    }
    
    public virtual void OnTriggerStay (Collider other) {
        if (other.gameObject.tag == "Cube") {
            Color c = other.gameObject.renderer.material.color;
            // Each channel moves by colorShiftSpeed per second toward subColor: a cube red of 1
            // against a target of 0.8 falls by 0.1 per second at the default speed.
            if (other.gameObject.renderer.material.color.r > subColor.r) {
                c = other.gameObject.renderer.material.color;
                c.r = other.gameObject.renderer.material.color.r - colorShiftSpeed * Time.deltaTime;
                other.gameObject.renderer.material.color = c;
            } else if(other.gameObject.renderer.material.color.r < subColor.r) {
                c = other.gameObject.renderer.material.color;
                c.r = other.gameObject.renderer.material.color.r + colorShiftSpeed * Time.deltaTime;
                other.gameObject.renderer.material.color = c;
            }
            if (other.gameObject.renderer.material.color.g > subColor.g) {
                c = other.gameObject.renderer.material.color;
                c.g = other.gameObject.renderer.material.color.g - colorShiftSpeed * Time.deltaTime;
                other.gameObject.renderer.material.color = c;
            } else if(other.gameObject.renderer.material.color.g < subColor.g) {
                c = other.gameObject.renderer.material.color;
                c.g = other.gameObject.renderer.material.color.g + colorShiftSpeed * Time.deltaTime;
                other.gameObject.renderer.material.color = c;
            }
            if (other.gameObject.renderer.material.color.b > subColor.b) {
                c = other.gameObject.renderer.material.color;
                c.b = other.gameObject.renderer.material.color.b - colorShiftSpeed * Time.deltaTime;
                other.gameObject.renderer.material.color = c;
            } else if(other.gameObject.renderer.material.color.b < subColor.b) {
                c = other.gameObject.renderer.material.color;
                c.b = other.gameObject.renderer.material.color.b + colorShiftSpeed * Time.deltaTime;
                other.gameObject.renderer.material.color = c;
            }
            // Touching a cube adds a shrink step on each stay call, on top of the one in Update.
            shrink();
            sticker = other.transform;
            stuck = true;
            if (stuck == true) {
                // shrinkSpeed is overwritten with shrinkOnHit, so it stays at the faster rate
                // after the glob leaves the cube.
                shrinkSpeed = shrinkOnHit;
                // The ±0.5 speeds point toward the cube's centre: a cube to the left gives -0.5.
                // Gravity in Update still lowers vy until the next stay call resets it.
                if (sticker.position.x < gameObject.transform.position.x) {
                   vx = -0.5f;
                }else{
                    vx = 0.5f;
                }
                if (sticker.position.y > gameObject.transform.position.y) {
                    vy = 0.5f;
                }else{
                   vy = -0.5f;
                }
            }
        }
    }
    
    /// <summary>
    /// Scale falls equally on all three axes, so the glob stays uniform; Update checks only x.
    /// </summary>
    private void shrink () {
        Vector3 scale = gameObject.transform.localScale;
        scale.x = gameObject.transform.localScale.x - shrinkSpeed * Time.deltaTime;
        gameObject.transform.localScale = scale;
        scale = gameObject.transform.localScale;
        scale.y = gameObject.transform.localScale.y - shrinkSpeed * Time.deltaTime;
        gameObject.transform.localScale = scale;
        scale = gameObject.transform.localScale;
        scale.z = gameObject.transform.localScale.z - shrinkSpeed * Time.deltaTime;
        gameObject.transform.localScale = scale;
    }
}
