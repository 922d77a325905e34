using System;
using UnityEngine;

// A screen fader: "out" takes its renderer's alpha from 0 to 1 over one second, "in" from 1 to 0.
[Serializable]
public class Fadein : MonoBehaviour
{
    public string fadeType = "in";
    public float timer;

    public virtual void Update()
    {
        timer += Time.deltaTime;
        Color color = renderer.material.color;
        color.a = Mathf.Clamp(fadeType == "out" ? timer : 1 - timer, 0, 1);
        renderer.material.color = color;
        // A finished fade-in switches the fader off, so the next fade starts over from 0.
        if (fadeType == "in" && !(timer < 1))
        {
            timer = 0;
            gameObject.active = false;
        }
    }
}
