using System;
using UnityEngine;

[Serializable]
public class SelfDestruct : MonoBehaviour
{
    public float timer;

    public SelfDestruct() {
    }

    public virtual void Update()
    {
        timer += Time.deltaTime;
        // Fires once timer exceeds 0.5 seconds; a negative starting timer delays removal.
        if (!(timer <= 0.5f)) UnityEngine.Object.Destroy((UnityEngine.Object)((Component)this).gameObject);
    }

    public virtual void Main() {
    }
}
