/*
 * Loads scene index 2 as soon as this object starts.
 */
using System;
using UnityEngine;

[Serializable]
public class loading : MonoBehaviour
{
    public virtual void Start() => UnityEngine.Application.LoadLevel(2);

    public virtual void Main()
    {
    }
}
