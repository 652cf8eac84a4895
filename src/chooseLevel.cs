using System;
using UnityEngine;

[Serializable]
public class chooseLevel : MonoBehaviour
{
    public UnityEngine.Texture @lock;

    public int loadlevel;

    private bool zoom;

    public virtual void OnMouseOver()
    {
        zoom = true;
        // The growth stops at a scale of 1.4, so hovering enlarges a tile toward that cap. Locked
        // tiles keep their size.
        if (!(transform.localScale.x > 1.4f) && renderer.material.mainTexture != @lock)
        {
            transform.localScale = transform.localScale with {x = transform.localScale.x + 0.7f * UnityEngine.Time.deltaTime};
            transform.localScale = transform.localScale with {y = transform.localScale.y + 0.7f * UnityEngine.Time.deltaTime};
        }
    }

    /// <summary>
    /// Clearing the flag hands the tile back to Update, which shrinks it.
    /// </summary>
    public virtual void OnMouseExit() => zoom = false;

    public virtual void OnMouseDown()
    {
        // A tile still showing the lock texture cannot be clicked; the others load their scene
        // index.
        if (renderer.material.mainTexture != @lock) UnityEngine.Application.LoadLevel(loadlevel);
    }

    public virtual void Update()
    {
        // Once the mouse is off it, a tile shrinks while its scale is at least 0.95, back down to
        // its resting size.
        if (!zoom && renderer.material.mainTexture != @lock)
            if (!(transform.localScale.x < 0.95f))
            {
                transform.localScale = transform.localScale with
                {
                    x = transform.localScale.x - 0.1f * UnityEngine.Time.deltaTime
                };
                transform.localScale = transform.localScale with
                {
                    y = transform.localScale.y - 0.1f * UnityEngine.Time.deltaTime
                };
            }
    }

    public virtual void Main()
    {
    }
}
