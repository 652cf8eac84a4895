using System;
using UnityEngine;

[Serializable]
public class selectlevel : MonoBehaviour
{
    public UnityEngine.Texture2D textura;

    public UnityEngine.Texture2D texturaover;

    public virtual void OnMouseOver() => ((UnityEngine.Component) this).guiTexture.texture = (UnityEngine.Texture) texturaover;

    public virtual void OnMouseExit() => ((UnityEngine.Component) this).guiTexture.texture = (UnityEngine.Texture) textura;

    /// <summary>
    /// Scene index 2 is the level select scene that loading.cs also opens.
    /// </summary>
    public virtual void OnMouseDown() => UnityEngine.Application.LoadLevel(2);

    public virtual void Main()
    {
    }
}
