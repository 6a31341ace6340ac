/*
 * Plays a random clip from Sounds and, if set, spawns ParticleHit for three seconds on each
 * collision, while keeping the audio pitch tied to game time scale. Start caches the audio source
 * only when clips exist, and the other methods act only through that cache.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class ShellDrop : MonoBehaviour {

    private AudioSource audiosource;
    public GameObject ParticleHit;
    public AudioClip[] Sounds;

    void Start()
    {
        if(audio != null && Sounds != null && Sounds.Length > 0)
        {
            this.audiosource = audio;
        }
    }

    void Update () 
    {
        if(audiosource != null && Sounds != null && Sounds.Length > 0)
        {
            audiosource.pitch = Time.timeScale;
            // Pitch follows slow motion but is held at 0.5 or above, so a time scale of 0.3 still
            // plays at half pitch.
            if(audiosource.pitch < 0.5f)
            {
                audiosource.pitch = 0.5f;
            }
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        if(this.audiosource != null && Sounds != null && Sounds.Length > 0)
        {
            audiosource.PlayOneShot(Sounds[Random.Range(0, Sounds.Length)]);
        }
        
       if (ParticleHit){
              GameObject killclone  = (GameObject) Instantiate(ParticleHit, transform.position, transform.rotation);
              Destroy (killclone, 3);
		}
    }

}
