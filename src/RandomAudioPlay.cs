/*
 * Plays a random clip from myClips each time an object tagged with mouse enters the trigger,
 * unless a clip is still playing; hit_taken counts every entry.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
[RequireComponent(typeof(Animator))]
public class RandomAudioPlay : MonoBehaviour
{
    public int hit_taken;
    public AudioClip[] myClips;
    public AudioSource source;
    GameObject myMouse;
    public string mouse = " ";
    // Use this for initialization
    void Start()
    {
        myMouse = GameObject.FindGameObjectWithTag(mouse);
        source = gameObject.GetComponent<AudioSource>();
    }


    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(mouse))
        {
            hit_taken = hit_taken + 1;
            if (!source.isPlaying && hit_taken > 0)
            {
                RandomHit();
            }
        }
    }


    void RandomHit()
    {
        // The int overload of Random.Range excludes its max, so with three clips the index is 0, 1
        // or 2; myClips must hold at least one clip.
        int randomClipIndex = Random.Range(0, myClips.Length);
        source.clip = myClips[randomClipIndex];
        source.Play();
    }
}
