/*
 * A text button, yellow at rest and green while hovered.
 */
using System;
using UnityEngine;

[Serializable]
public class startnewgame : MonoBehaviour
{
    public virtual void Start() => guiText.material.color = UnityEngine.Color.yellow;

    public virtual void OnMouseOver() => guiText.material.color = UnityEngine.Color.green;

    public virtual void OnMouseExit() => guiText.material.color = UnityEngine.Color.yellow;

    public virtual void OnMouseDown()
    {
        // Progress is set back to 0, and the current scene is reloaded so its start-up code runs
        // again with that value.
        UnityEngine.PlayerPrefs.SetInt("killredlevel", 0);
        UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel);
    }

    public virtual void Main()
    {
    }
}
