/*
 * Judges a level by the tagged objects that enter this trigger. Each bad object lowers reds. Once
 * reds reaches zero, a short wait runs before a win is shown, and progress is saved for scenes to
 * read. A good object shows the failed screen at any moment and hides both success screens. Either
 * result turns off click.turnOn so that further objects can't be clicked.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class killer : MonoBehaviour
{
    public UnityEngine.GUITexture nextlevel;

    public UnityEngine.GUITexture congratulations;

    public UnityEngine.GUITexture failed;

    public int reds;

    /// <summary>
    /// The default is one bad object; a value set in the inspector replaces it.
    /// </summary>
    public killer() => reds = 1;

    public virtual System.Collections.IEnumerator OnTriggerEnter(UnityEngine.Collider @object)
    {
        if (((UnityEngine.Component) @object).gameObject.tag == "bad" && reds > 0) reds--;
        if (((UnityEngine.Component) @object).gameObject.tag == "bad" && reds == 0 && !((UnityEngine.Behaviour) failed).enabled)
        {
            // During this wait a good object can still enable failed, and the check below then
            // blocks the win.
            yield return new UnityEngine.WaitForSeconds(1.2f);
            if (((UnityEngine.Component) @object).gameObject.tag == "bad" && reds == 0 && !((UnityEngine.Behaviour) failed).enabled)
                if (UnityEngine.Application.loadedLevel != 17)
                {
                    ((UnityEngine.Behaviour) this.nextlevel).enabled = true;
                    click.turnOn = false;
                    // Progress is stored as the scene index minus two, and it never goes down:
                    // finishing scene 5 saves 3 only when the stored value is 3 or less.
                    if (UnityEngine.PlayerPrefs.GetInt("killredlevel") + 2 <= UnityEngine.Application.loadedLevel) UnityEngine.PlayerPrefs.SetInt("killredlevel", UnityEngine.Application.loadedLevel - 2);
                }
                else
                {
                    // Scene 17 is the last level. Unless a good bird failed it during a second wait,
                    // it shows congratulations instead of the next level button, and saves 15
                    // without comparing it to the saved value.
                    yield return new UnityEngine.WaitForSeconds(1.2f);
                    if (!((UnityEngine.Behaviour) failed).enabled)
                    {
                        click.turnOn = false;
                        UnityEngine.PlayerPrefs.SetInt("killredlevel", UnityEngine.Application.loadedLevel - 2);
                        ((UnityEngine.Behaviour) congratulations).enabled = true;
                    }
                }

            // The bad object is destroyed after the wait, whether or not a win was shown.
            UnityEngine.Object.Destroy((UnityEngine.Object) ((UnityEngine.Component) @object).gameObject);
        }

        // Reds stays at zero once it gets there, but this branch can still overturn a win that is
        // already on screen.
        if (((UnityEngine.Component) @object).gameObject.tag == "good")
        {
            ((UnityEngine.Behaviour) failed).enabled = true;
            ((UnityEngine.Behaviour) congratulations).enabled = false;
            ((UnityEngine.Behaviour) this.nextlevel).enabled = false;
            click.turnOn = false;
            UnityEngine.Object.Destroy((UnityEngine.Object) ((UnityEngine.Component) @object).gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
