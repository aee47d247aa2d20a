/*
 * Loads four effect clips from Resources into static fields and plays them by short name through
 * one static audio source, so other scripts can call PlaySound without holding a reference.
 */
using UnityEngine;

public class SoundManagerScript : MonoBehaviour
{
public static AudioClip tv_Sound, open_Sound, pc_Sound, unlock_Sound;
static AudioSource audio_Source;

void Start()
{

	tv_Sound = Resources.Load<AudioClip> ("tv_Sound");
	open_Sound = Resources.Load<AudioClip> ("open_Sound");
	pc_Sound = Resources.Load<AudioClip> ("pc_Sound");
	unlock_Sound = Resources.Load<AudioClip> ("unlock_Sound");
	audio_Source = GetComponent<AudioSource> ();
}

public static void PlaySound (string clip)
{
	// A name other than the four matched here plays nothing.
	if (clip == "tv") {
		audio_Source.PlayOneShot (tv_Sound);
	}
	else if (clip == "open") {
		audio_Source.PlayOneShot (open_Sound);
	}
	else if (clip == "pc") {
		audio_Source.PlayOneShot (pc_Sound);
	}
	else if (clip == "unlock") {
		audio_Source.PlayOneShot (unlock_Sound);
	}

}
}
