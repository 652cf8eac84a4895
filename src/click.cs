/*
 * Plays the object's audio when it is clicked, waits a tenth of a second, then destroys the
 * object, unless the shared turnOn flag is off.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class click : MonoBehaviour
{
    [NonSerialized]
    public static bool turnOn = true;

    /// <summary>
    /// A static field keeps its value across scene loads, so each start sets it back to true.
    /// </summary>
    public virtual void Start() => turnOn = true;

    public virtual System.Collections.IEnumerator OnMouseDown()
    {
        if (turnOn)
        {
            audio.Play();
            yield return new UnityEngine.WaitForSeconds(0.1f);
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
