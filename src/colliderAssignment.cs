using System;
using UnityEngine;

// A touch button: Playercontrol.Awake gives GO a BoxCollider of this size and centre.
[Serializable]
public class colliderAssignment
{
    public GameObject GO;
    public Vector3 scale;
    public Vector3 centerPoint;
}
