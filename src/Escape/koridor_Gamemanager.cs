/*
 * Plays a short timed dialogue. All five coroutines start together in Start and each waits its own
 * delay, so lines appear at one, two and four seconds and both labels clear at six.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class koridor_Gamemanager : MonoBehaviour
{
public TextMesh maria,boy;



void Start()
{
	StartCoroutine(maria1());
	StartCoroutine(boy1());
	StartCoroutine(boy2());
	StartCoroutine(boy3());
	StartCoroutine(maria2());
}

public IEnumerator maria1()
{
	yield return new WaitForSeconds(1);
	maria.text = "Erken geldin";
}
public IEnumerator boy1()
{
	yield return new WaitForSeconds(2);
	boy.text = "Evet anne";
}
public IEnumerator boy2()
{
	yield return new WaitForSeconds(4);
	boy.text = "Bir şeyi kontrol etmeliyim";
}
public IEnumerator boy3()
{
	yield return new WaitForSeconds(6f);
	boy.text = "";
}

public IEnumerator maria2()
{
	yield return new WaitForSeconds(6f);
	maria.text = "";
}
}
