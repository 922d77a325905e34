/*
 * Destroys its GameObject after roughly four seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class TimedSelfDestruct : MonoBehaviour
{
    public float timer;

    public virtual void Update()
    {
        timer += Time.deltaTime;
        // Fires once timer exceeds 4, counting from its starting value.
        if (!(timer <= 4)) Destroy(gameObject);
    }
}
