/*
 * Uncovers the unlocked level tiles by giving tiles 0 through the saved killredlevel their
 * textures; a saved 3 uncovers four tiles.
 */
using System;
using UnityEngine;

[Serializable]
public class scenes : MonoBehaviour
{
    public UnityEngine.Transform[] cube;

    public UnityEngine.Texture[] textures;

    public virtual void Start()
    {
        for (int i = 0; i <= UnityEngine.PlayerPrefs.GetInt("killredlevel"); i++) cube[i].root.renderer.material.mainTexture = textures[i];
    }

    public virtual void Main()
    {
    }
}
