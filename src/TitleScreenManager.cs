using System;
using UnityEngine;

// The title menu: its two choices start a game (new or continued from the save) or the demo.
[Serializable]
public class TitleScreenManager : MonoBehaviour
{
    public Playercontrol player;
    public float timer;

    public virtual void playGame()
    {
        // Undoes what returnToMenu and the death screen did to the view.
        player.menuCamera.active = false;
        player.menuListener.enabled = false;
        player.cameraTransform.gameObject.active = true;
        player.myListener.enabled = true;
        player.gameObject.active = true;
        if (player.health <= 0) player.health = player.maxHealth;
        player.gameStart();
    }

    public virtual void playDemo()
    {
        player.demoMode = true;
        playGame();
    }
}
