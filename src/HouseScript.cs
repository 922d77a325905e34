using System;
using UnityEngine;

[Serializable]
public class HouseScript : MonoBehaviour
{
    // Set by generateLevel: "cash" or an ammo type with its tier, such as "shottyAmmo2".
    public string reward;
    public int cashValue;
    public bool looted;
    public bool survivor;
    public Texture2D altTexture;
}
