/*
 * Handles the player's interactions by object name. Entering a trigger writes the touched object's
 * name and a context prompt. Staying in it while E is held opens or reveals objects or loads
 * scenes, and leaving clears both labels. The text of textRoom and level_Text acts as the state
 * that picks which branch runs, and the open flags set on E stop the enter handler from prompting
 * again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class char_ObjectControl : MonoBehaviour
{
/// <summary>
/// text shows the touched object's name, textOpen the action prompt, and textRoom the current room
/// label that both trigger handlers compare against.
/// </summary>
public TextMesh text, textOpen, textRoom;
/// <summary>
/// One isOpen flag is shared by the PC, TV, Buzdolabı and Yatak Odası Dolap branches, so opening
/// any of them silences those prompts for the rest of the scene.
/// </summary>
public bool isOpen, isOpenDolap;
/// <summary>
/// These objects stay hidden until an item is opened: nesne is shown by PC, TV, Buzdolabı or the
/// Yatak Odası Dolap, and dolap by the other Dolap branches.
/// </summary>
public GameObject nesne, dolap;
public TextMesh level_Text;
public GameObject cam1,cam2,gamemanager;

public Image image;

/// <summary>
/// Waits one second before loading the scene at the given build index, which gives the door sound
/// started just before it time to play.
/// </summary>
public IEnumerator SceneLoader(int scene)
{
	yield return new WaitForSeconds(1f);
	SceneManager.LoadScene(scene);
}

void OnTriggerEnter2D(Collider2D collision)
{
	// Touching the object named Koridor keeps the last touched name on the label.
	if (collision.gameObject.name != "Koridor") {
		text.text = collision.gameObject.name;
	}

	// The level blocks below are independent ifs run in order, so a later match overwrites this
	// prompt; for example, Kapı in Hastane at level 4 ends up showing the level 4 text.
	if (collision.gameObject.name == "Kapı") {
		textOpen.text = "E ile çık";
	}

	// KORİDOR

	if (textRoom.text == "Koridor") {
		if (collision.gameObject.name == "Çocuğun Odası" || collision.gameObject.name == "Mutfak" ||
		    collision.gameObject.name == "Yatak Odası" || collision.gameObject.name == "Salon") {
			textOpen.text = "E ile gir";
		}

		if (collision.gameObject.name == "Dış Kapı") {
			textOpen.text = "Çıkamazsın";
		}
	}

	// LEVEL 0

	if (level_Text.text == "0") {
		if (textRoom.text == "Çocuğun Odası") {
			// The !isOpen checks keep the prompt from coming back once the object has been opened
			// in this scene.
			if (collision.gameObject.name == "PC" && !isOpen) {
				textOpen.text = "E ile aç";
			}

			if (collision.gameObject.name == "Dolap") {
				textOpen.text = "E ile aç";
			}

			if (collision.gameObject.name == "Kasa") {
				textOpen.text = "E ile kasayı aç";
			}

		}

		if (textRoom.text == "Yatak Odası") {
			if (collision.gameObject.name == "Dolap" && !isOpen) {
				textOpen.text = "E ile aç";
			}
		}

		if (textRoom.text == "Salon") {
			if (collision.gameObject.name == "TV" && !isOpen) {
				textOpen.text = "E ile aç";
			}
		}

		if (textRoom.text == "Mutfak") {
			if (collision.gameObject.name == "Buzdolabı" && !isOpen) {
				textOpen.text = "E ile aç";
			}
		}

	}

	// LEVEL 1
	if (level_Text.text == "1") {
		if (textRoom.text == "Mutfak") {
			if (collision.gameObject.name == "Masa") {
				textOpen.text = "E ile kahvaltı yap";
			}
		}
	}

	// LEVEL 2

	if (level_Text.text == "2") {
		if (textRoom.text == "Çocuğun Odası")
		{
			if (collision.gameObject.name == "Dolap")
			{
				textOpen.text = "E ile aç";
			}
			if (collision.gameObject.name == "Kasa")
			{
				textOpen.text = "E ile kasayı aç";
			}
		}
	}

	// LEVEL 4

	if(level_Text.text == "4")
	{
		if (textRoom.text == "Hastane") {
			if (collision.gameObject.name == "Kapı") {
				textOpen.text = "Çıkamazsın";
			}
			else if (collision.gameObject.name == "TV" && !isOpen) {
				textOpen.text = "E ile aç";
			}
			else if (collision.gameObject.name == "Dolap" && !isOpenDolap) {
				textOpen.text = "E ile aç";
			}
			else if (collision.gameObject.name == "Cam") {
				textOpen.text = "E'ye bas";
			}
		}
	}

}

/// <summary>
/// Runs on every physics step while the contact lasts, and Input.GetKey stays true on each step E
/// is held. Branches that deactivate the touched object end the contact, so they run only once.
/// </summary>
void OnTriggerStay2D(Collider2D collision)
{
	// LEVEL 0

	if (level_Text.text == "0") {
		if (Input.GetKey (KeyCode.E)) {
			if (collision.gameObject.name == "Kapı") {
				collision.gameObject.SetActive (false);
				SoundManagerScript.PlaySound ("open");
				StartCoroutine (SceneLoader (2));
			}

			// Each level repeats this door-to-scene map with its own build indices, so a change to
			// the build order means updating every level's block.
			if (textRoom.text == "Koridor") {
				if (collision.gameObject.name == "Çocuğun Odası") {
					collision.gameObject.SetActive (false);
					SoundManagerScript.PlaySound ("open");
					StartCoroutine (SceneLoader (1));
				}

				if (collision.gameObject.name == "Yatak Odası") {
					collision.gameObject.SetActive (false);
					SoundManagerScript.PlaySound ("open");
					StartCoroutine (SceneLoader (3));
				}

				if (collision.gameObject.name == "Salon") {
					collision.gameObject.SetActive (false);
					SoundManagerScript.PlaySound ("open");
					StartCoroutine (SceneLoader (4));
				}

				if (collision.gameObject.name == "Mutfak") {
					collision.gameObject.SetActive (false);
					SoundManagerScript.PlaySound ("open");
					StartCoroutine (SceneLoader (5));
				}
			}

			if (textRoom.text == "Çocuğun Odası") {
				// This else-if chain acts on one object per contact, and Kasa loads scene 6 at
				// once, with no sound and no delay.
				if (collision.gameObject.name == "PC") {
					nesne.SetActive (true);
					isOpen = true;
					textOpen.text = "";
					SoundManagerScript.PlaySound ("pc");
				}
				else if (collision.gameObject.name == "Dolap") {
					collision.gameObject.SetActive (false);
					dolap.SetActive (true);
					isOpenDolap = true;
					SoundManagerScript.PlaySound ("unlock");
				}
				else if (collision.gameObject.name == "Kasa") {
					SceneManager.LoadScene (6);
				}
			}

			if (textRoom.text == "Yatak Odası") {
				if (collision.gameObject.name == "Dolap") {
					collision.gameObject.SetActive (false);
					nesne.SetActive (true);
					isOpen = true;
					textOpen.text = "";
					SoundManagerScript.PlaySound ("unlock");
				}
			}

			if (textRoom.text == "Salon") {
				if (collision.gameObject.name == "TV") {
					nesne.SetActive (true);
					isOpen = true;
					textOpen.text = "";
					SoundManagerScript.PlaySound ("tv");
				}
			}

			if (textRoom.text == "Mutfak") {
				if (collision.gameObject.name == "Buzdolabı") {
					collision.gameObject.SetActive (false);
					nesne.SetActive (true);
					isOpen = true;
					textOpen.text = "";
					SoundManagerScript.PlaySound ("unlock");
				}
			}

		}
	}

	// LEVEL 1

	if(level_Text.text == "1"){
		if (Input.GetKey (KeyCode.E)) {
			if (collision.gameObject.name == "Kapı") {
				collision.gameObject.SetActive (false);
				SoundManagerScript.PlaySound ("open");
				StartCoroutine (SceneLoader (8));
			}


			if (textRoom.text == "Koridor") {
				if (collision.gameObject.name == "Çocuğun Odası") {
					collision.gameObject.SetActive (false);
					SoundManagerScript.PlaySound ("open");
					StartCoroutine (SceneLoader (7));
				}

				if (collision.gameObject.name == "Yatak Odası") {
					collision.gameObject.SetActive (false);
					SoundManagerScript.PlaySound ("open");
					StartCoroutine (SceneLoader (11));
				}

				if (collision.gameObject.name == "Salon") {
					collision.gameObject.SetActive (false);
					SoundManagerScript.PlaySound ("open");
					StartCoroutine (SceneLoader (10));
				}

				if (collision.gameObject.name == "Mutfak") {
					collision.gameObject.SetActive (false);
					SoundManagerScript.PlaySound ("open");
					StartCoroutine (SceneLoader (9));
				}

			}

			// Masa loads its scene at once, without the one-second delay used for doors.
			if (textRoom.text == "Mutfak") {
				if (collision.gameObject.name == "Masa") {
					SceneManager.LoadScene (21);
				}
			}

		}
	}

	// LEVEL 2

	if (level_Text.text == "2") {
		if (Input.GetKey (KeyCode.E)) {
			if (collision.gameObject.name == "Kapı") {
				collision.gameObject.SetActive (false);
				SoundManagerScript.PlaySound ("open");
				StartCoroutine (SceneLoader (13));
			}

			if (textRoom.text == "Koridor")
			{
				if (collision.gameObject.name == "Çocuğun Odası")
				{
					collision.gameObject.SetActive (false);
					SoundManagerScript.PlaySound ("open");
					StartCoroutine (SceneLoader (12));
				}

				if (collision.gameObject.name == "Yatak Odası")
				{
					collision.gameObject.SetActive (false);
					SoundManagerScript.PlaySound ("open");
					StartCoroutine (SceneLoader (16));
				}

				if (collision.gameObject.name == "Salon")
				{
					collision.gameObject.SetActive (false);
					SoundManagerScript.PlaySound ("open");
					StartCoroutine (SceneLoader (15));
				}

				if (collision.gameObject.name == "Mutfak")
				{
					collision.gameObject.SetActive (false);
					SoundManagerScript.PlaySound ("open");
					StartCoroutine (SceneLoader (14));
				}
			}

			if (textRoom.text == "Çocuğun Odası")
			{
				if (collision.gameObject.name == "Dolap")
				{
					SoundManagerScript.PlaySound ("unlock");
					collision.gameObject.SetActive (false);
					dolap.SetActive (true);
					isOpenDolap = true;
					// The prompt label is reused for the reaction text, and OnTriggerExit2D clears
					// it when the player walks away.
					textOpen.text = "HAYIR OLAMAZZ!";
				}

				if (collision.gameObject.name == "Kasa")
				{
					SceneManager.LoadScene (17);
				}
			}


		}

	}

	// LEVEL 4

	if (level_Text.text == "4") {
		// Level 4 checks the room before the key, and its else-if chain acts on one object per
		// contact.
		if (textRoom.text == "Hastane") {
			if (Input.GetKey (KeyCode.E)) {

				if (collision.gameObject.name == "TV") {
					SoundManagerScript.PlaySound ("tv");
					collision.gameObject.SetActive (false);
					nesne.SetActive (true);
					isOpen = true;
					textOpen.text = "İşaret yok";
				} else if (collision.gameObject.name == "Dolap") {
					SoundManagerScript.PlaySound ("unlock");
					collision.gameObject.SetActive (false);
					dolap.SetActive (true);
					isOpenDolap = true;
					textOpen.text = "Kasa yok";
				} else if (collision.gameObject.name == "Cam") {
					SceneManager.LoadScene (18);
				}
			}
		}
	}
}

/// <summary>
/// Clears both labels on leaving any trigger, even while the player is still inside another one.
/// </summary>
void OnTriggerExit2D(Collider2D collision)
{
		text.text = "";
		textOpen.text = "";

}
}
