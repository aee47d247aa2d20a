/*
 * Shows three lines on the boy label at one, three and six seconds, each replacing the last, then
 * loads scene 20 at eight seconds. All four coroutines start together in Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class son_Gamemanager : MonoBehaviour
{
public TextMesh boy;
void Start()
{
	StartCoroutine(boy1());
	StartCoroutine(boy2());
	StartCoroutine(boy3());
	StartCoroutine(boy4());
}

public IEnumerator boy1()
{
	yield return new WaitForSeconds(1);
	boy.text = "Bu sefer silah yok camdan atlamalı mıyım?";
}
public IEnumerator boy2()
{
	yield return new WaitForSeconds(3);
	boy.text = "Ya bu gerçek ise ve ölürsem?";
}
public IEnumerator boy3()
{
	yield return new WaitForSeconds(6);
	boy.text = "Ya bu bir rüya ise ve uyanırsam?";
}
public IEnumerator boy4()
{
	yield return new WaitForSeconds(8);
	SceneManager.LoadScene(20);
}
}
