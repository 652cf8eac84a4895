/*
 * Each frame, copies the color set in the inspector onto the GUI text's material.
 */
using System;
using UnityEngine;

[Serializable]
public class guitextcolor : MonoBehaviour
{
    public UnityEngine.Color color;

    public virtual void Update() => guiText.material.color = color;

    public virtual void Main()
    {
    }
}
