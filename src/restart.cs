/*
 * A restart button that swaps textures on hover. When pressed, it adds one to the stored contAd
 * count and reloads the current scene.
 */
using System;
using UnityEngine;

[Serializable]
public class restart : MonoBehaviour
{
    public UnityEngine.Texture2D textura;

    public UnityEngine.Texture2D texturaover;

    public int cont;

    public virtual void Start()
    {
    }

    public virtual void OnMouseOver() => guiTexture.texture = texturaover;

    public virtual void OnMouseExit() => guiTexture.texture = textura;

    public virtual void OnMouseDown()
    {
        // Restart and next-level presses add to the same counter; for example, a stored 4 becomes
        // 5.
        this.cont = UnityEngine.PlayerPrefs.GetInt("contAd", 0) + 1;
        UnityEngine.PlayerPrefs.SetInt("contAd", cont);
        UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel);
    }

    public virtual void Main()
    {
    }
}
