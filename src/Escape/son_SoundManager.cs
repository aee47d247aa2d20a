/*
 * Loads the glass sound from Resources and plays it once as soon as the object starts.
 */
using UnityEngine;

public class son_SoundManager : MonoBehaviour
{
public static AudioClip glass_Sound;
static AudioSource audio_Source;

void Start()
{

	glass_Sound = Resources.Load<AudioClip>("glass_Sound");
	audio_Source = GetComponent<AudioSource>();
	audio_Source.PlayOneShot(glass_Sound);

}

}
