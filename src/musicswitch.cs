/*
 * Toggles the AudioSource on the object named musicplayer and shows one of three textures: normal,
 * hover or off. Start reads whether that source is already playing to choose the first texture and
 * set turnedoff. Hover and exit check that flag, so the off texture stays while the music is
 * stopped.
 */
using System;
using UnityEngine;

[Serializable]
public class musicswitch : MonoBehaviour
{
    public UnityEngine.Texture2D texture;

    public UnityEngine.Texture2D textureover;

    public UnityEngine.Texture2D textureoff;

    private bool turnedoff;

    private UnityEngine.GameObject musicplayer;

    public virtual void Start()
    {
        // The scene must hold an object named musicplayer with an AudioSource, or the lines below
        // throw.
        this.musicplayer = UnityEngine.GameObject.Find("musicplayer");
        if (((UnityEngine.AudioSource) this.musicplayer.GetComponent(typeof(UnityEngine.AudioSource))).isPlaying)
        {
            guiTexture.texture = texture;
            turnedoff = false;
        }
        else
        {
            guiTexture.texture = textureoff;
            turnedoff = true;
        }
    }

    public virtual void OnMouseOver()
    {
        if (!turnedoff) guiTexture.texture = textureover;
    }

    public virtual void OnMouseExit()
    {
        if (!turnedoff) guiTexture.texture = texture;
    }

    public virtual void OnMouseDown()
    {
        // The texture on screen, not turnedoff, decides the toggle; any texture except the off one
        // counts as on.
        if (guiTexture.texture != textureoff)
        {
            guiTexture.texture = textureoff;
            ((UnityEngine.AudioSource) this.musicplayer.GetComponent(typeof(UnityEngine.AudioSource))).Stop();
            turnedoff = true;
        }
        else
        {
            ((UnityEngine.AudioSource) this.musicplayer.GetComponent(typeof(UnityEngine.AudioSource))).Play();
            turnedoff = false;
            guiTexture.texture = texture;
        }
    }

    public virtual void Main()
    {
    }
}
