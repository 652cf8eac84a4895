/*
 * A next-level button that swaps textures on hover. When clicked, it adds one to the stored contAd
 * count, which starts from 0 if unset, and loads the scene that follows the current one.
 */
using System;
using UnityEngine;

[Serializable]
public class nextlevel : MonoBehaviour
{
    public UnityEngine.Texture2D textura;

    public UnityEngine.Texture2D texturaover;

    public int cont;

    public virtual void OnMouseOver() => guiTexture.texture = texturaover;

    public virtual void OnMouseExit() => guiTexture.texture = textura;

    public virtual void OnMouseDown()
    {
        this.cont = UnityEngine.PlayerPrefs.GetInt("contAd", 0) + 1;
        UnityEngine.PlayerPrefs.SetInt("contAd", cont);
        // Levels must sit in consecutive build indices for this to reach the next level.
        UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel + 1);
    }

    public virtual void Main()
    {
    }
}
