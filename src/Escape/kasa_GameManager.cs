/*
 * Pressing F switches from cam1 to cam2 and shows text_Silah; after that, Q plays the gun sound
 * and loads scene 7 one second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class kasa_GameManager : MonoBehaviour
{
public GameObject cam1, cam2,text_Not,text_Silah;
static AudioSource audio_Source;
public static AudioClip gun_Sound;
bool isSui = false;


void Start()
{
	gun_Sound = Resources.Load<AudioClip>("gun_Sound");
	audio_Source = GetComponent<AudioSource>();
}

public IEnumerator SceneLoader(int scene)
{
	yield return new WaitForSeconds(1f);
	SceneManager.LoadScene(scene);
}
void Update()
{
	if (Input.GetKey(KeyCode.F))
	{
		cam1.SetActive(false);
		text_Not.SetActive(false);
		cam2.SetActive(true);
		text_Silah.SetActive(true);
	}

	if (text_Silah.activeSelf && !isSui) {
		if (Input.GetKey (KeyCode.Q)) {
			audio_Source.PlayOneShot(gun_Sound);
			// isSui keeps the coroutine from starting again on later frames while Q stays held.
			isSui = true;
			StartCoroutine (SceneLoader (7));
		}
	}
}
}
