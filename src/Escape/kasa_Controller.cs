/*
 * When the button is pressed, checks the entered text against the expected code. On a match it
 * plays the unlock sound and swaps the input UI for the opened safe, its note and the manager
 * object. Escape leaves for a scene chosen by the level label.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class kasa_Controller : MonoBehaviour
{
public GameObject text,textNot,kasaopen,btn,txtfield,manager;
static AudioSource audio_Source;
public static AudioClip unlock_Sound;

public TextMesh level_Text;

void Start()
{
	unlock_Sound = Resources.Load<AudioClip>("unlock_Sound");
	audio_Source = GetComponent<AudioSource>();
}
public void buttonclicked()
{
	if (text.GetComponent<Text>().text == "RÜYA")
	{
		audio_Source.PlayOneShot(unlock_Sound);
		kasaopen.SetActive(true);
		textNot.SetActive(true);
		btn.SetActive(false);
		txtfield.SetActive(false);
		manager.SetActive(true);
	}
}

void Update()
{
	if (Input.GetKey(KeyCode.Escape))
	{
		if(level_Text.text == "3")
		{
			SceneManager.LoadScene (12);
		} else
		{
			SceneManager.LoadScene (1);
		}

	}
}
}
