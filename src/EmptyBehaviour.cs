/*
 * A MonoBehaviour that does nothing; its Main method is empty.
 */
using System;
using UnityEngine;

[Serializable]
public class EmptyBehaviour : MonoBehaviour
{
    public virtual void Main()
    {
    }
}
