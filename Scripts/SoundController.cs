using UnityEngine;
using System.Collections;

[System.Serializable]
public class SoundController : MonoBehaviour
{
    private int fades;

    /// <summary>
    /// Fades this object's music in to full volume, starting it if needed, or out to silence and then stops
    /// it, over fadeTime seconds of scaled time. A later call takes over from a fade still running.
    /// </summary>
    public virtual IEnumerator ControlSound(bool play, float fadeTime)
    {
        int fade = ++this.fades;
        AudioSource music = this.gameObject.audio;
        if (play && !music.isPlaying)
        {
            music.volume = 0;
            music.Play();
        }
        float from = music.volume;
        float to = play ? 1f : 0f;
        for (float t = 0; t < fadeTime; t += Time.deltaTime)
        {
            music.volume = from + (to - from) * t / fadeTime;
            yield return null;
            if (fade != this.fades)
                yield break;
        }
        music.volume = to;
        if (!play)
            music.Stop();
    }
}
