using UnityEngine;

namespace Common.Audio
{
    /// <summary>
    /// Plays a sound by its AudioID, from Resources "Audio/<id>".
    /// </summary>
    public static class PBAudio
    {
        public static void Play(AudioID id)
        {
            AudioClip clip = Resources.Load<AudioClip>("Audio/" + id);
            Debug.Log("PBAudio.Play " + clip.name);
        }
    }
}
