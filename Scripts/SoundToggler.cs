/*
 * Fades sound in while a collider is inside this trigger and out when it leaves, by running the
 * scene's SoundController.ControlSound coroutine over fadeTime seconds.
 */
using UnityEngine;

[System.Serializable]
public class SoundToggler : MonoBehaviour
{

    public float fadeTime;
    private SoundController soundScript;

    public SoundToggler()
    {
        this.fadeTime = 1f;
    }

    public virtual void Start()
    {
        // Finds the first SoundController in the scene; both trigger handlers dereference it.
        this.soundScript = (SoundController)FindObjectOfType(typeof(SoundController));
    }

    public virtual void OnTriggerEnter()
    {
        this.StartCoroutine_Auto(this.soundScript.ControlSound(true, this.fadeTime));
    }

    public virtual void OnTriggerExit()
    {
        this.StartCoroutine_Auto(this.soundScript.ControlSound(false, this.fadeTime));
    }

    public virtual void Main()
    {
    }
}
