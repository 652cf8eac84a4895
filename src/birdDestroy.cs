/*
 * Destroys its game object once no camera renders it any longer.
 */
using System;
using UnityEngine;

[Serializable]
public class birdDestroy : MonoBehaviour
{
    public virtual void OnBecameInvisible() => UnityEngine.Object.Destroy(this.gameObject);

    public virtual void Main()
    {
    }
}
