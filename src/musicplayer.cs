/*
 * Keeps its game object from being destroyed when a new scene loads.
 */
using System;
using UnityEngine;

[Serializable]
public class musicplayer : MonoBehaviour
{
    public virtual void Awake() => UnityEngine.Object.DontDestroyOnLoad(this);

    public virtual void Main()
    {
    }
}
