/*
 * Fades its material in, then out, then loads scene 1.
 */
using System;
using UnityEngine;

[Serializable]
public class tk : MonoBehaviour
{
    private bool disappear;

    public tk() => disappear = true;

    public virtual void Update()
    {
        // While disappear is true, alpha rises 0.3 per second.
        if (disappear) renderer.material.color = renderer.material.color with
        {
            a = renderer.material.color.a + 0.3f * UnityEngine.Time.deltaTime
        };
        // At an alpha of 0.95 or more the flag flips for good, and fading out begins.
        if (!(renderer.material.color.a < 0.95f)) this.disappear = false;
        if (!this.disappear) renderer.material.color = renderer.material.color with
        {
            a = renderer.material.color.a - 0.5f * UnityEngine.Time.deltaTime
        };
        // Falling 0.5 per second from about 0.95, the fade-out takes close to two seconds before
        // scene 1 loads.
        if (!(renderer.material.color.a > 0.01f) && !this.disappear) UnityEngine.Application.LoadLevel(1);
    }

    public virtual void Main()
    {
    }
}
