/*
 * Ends a level when the player controller reaches this trigger, adds the level's stats to the game
 * totals, and loads either the win scene or the level-complete scene.
 */
using UnityEngine;

[System.Serializable]
public class TouchEnd : MonoBehaviour {
    public virtual void OnTriggerEnter (Collider other) {
        if (other.gameObject.tag == "Player Controller") {
            MainMenuScript.gameTime += MainMenuScript.levelTime;
            MainMenuScript.gameCollectables += MainMenuScript.levelCollectables;
            MainMenuScript.gameDeathCount += MainMenuScript.levelDeathCount;
            // Reaching the end while levelCount is 15 finishes the game instead of advancing.
            if (MainMenuScript.levelCount == 15) {
                Application.LoadLevel("winLevel");
            }else{
                // The counters advance only while prevLoadedLevel equals the current scene index,
                // so replaying an earlier scene leaves them unchanged.
                if (MainMenuScript.prevLoadedLevel == Application.loadedLevel) {
                    MainMenuScript.prevLoadedLevel += 1;
                    MainMenuScript.levelCount += 1;
                }
                MainMenuScript.inGamePreviousLoadedLevel = Application.loadedLevel;

                Application.LoadLevel("LevelsCompleted");
            }
        }
    }
}
