/*
 * Shows one line on the boy label one second after start and clears it at three seconds, with both
 * coroutines started together.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class uyanis_Gamemanager : MonoBehaviour
{
public TextMesh boy;
void Start()
{
	StartCoroutine(boy1());
	StartCoroutine(boy2());
}
public IEnumerator boy1()
{
	yield return new WaitForSeconds(1);
	boy.text = "Oh, sadece rüyaymış";
}
public IEnumerator boy2()
{
	yield return new WaitForSeconds(3);
	boy.text = "";
}
}
