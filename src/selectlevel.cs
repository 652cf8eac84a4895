/*
 * A button that swaps between two textures on hover and exit.
 */
using System;
using UnityEngine;

[Serializable]
public class selectlevel : MonoBehaviour
{
    public UnityEngine.Texture2D textura;

    public UnityEngine.Texture2D texturaover;

    public virtual void OnMouseOver() => guiTexture.texture = texturaover;

    public virtual void OnMouseExit() => guiTexture.texture = textura;

    /// <summary>
    /// Scene 2 is also the scene that loading opens at startup.
    /// </summary>
    public virtual void OnMouseDown() => UnityEngine.Application.LoadLevel(2);

    public virtual void Main()
    {
    }
}
