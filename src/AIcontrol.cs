using System;
using UnityEngine;

// The survivor found in a house.
[Serializable]
public class AIcontrol : MonoBehaviour
{
    public Playercontrol player;

    // Brings the survivor into play where the player stands.
    public virtual void generateAI()
    {
        enabled = true;
        transform.position = player.transform.position;
    }
}
