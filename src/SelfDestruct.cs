/*
 * Destroys its GameObject after roughly half a second.
 */
using System;
using UnityEngine;

[Serializable]
public class SelfDestruct : MonoBehaviour
{
    public float timer;

    public virtual void Update()
    {
        timer += Time.deltaTime;
        // Fires once timer exceeds 0.5, counting from its starting value.
        if (!(timer <= 0.5f)) Destroy(gameObject);
    }
}
