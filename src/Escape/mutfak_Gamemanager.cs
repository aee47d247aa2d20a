/*
 * Runs a timed dialogue by starting all seven coroutines at once, so the delays, not the call
 * order, set the sequence: maria speaks at 1, 3 and 4 seconds, boy at 2 and 6, and both labels
 * clear at 7.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class mutfak_Gamemanager : MonoBehaviour
{
public TextMesh maria,boy;



void Start()
{
	StartCoroutine(maria1());
	StartCoroutine(boy1());
	StartCoroutine(maria2());
	StartCoroutine(maria3());
	StartCoroutine(boy2());
	StartCoroutine(maria4());
	StartCoroutine(boy3());
}

public IEnumerator maria1()
{
	yield return new WaitForSeconds(1);
	maria.text = "Günaydın";
}
public IEnumerator boy1()
{
	yield return new WaitForSeconds(2);
	boy.text = "Günaydın anne";
}

public IEnumerator maria2()
{
	yield return new WaitForSeconds(3);
	maria.text = "Kahvaltı hazır";
}
public IEnumerator maria3()
{
	yield return new WaitForSeconds(4);
	maria.text = "Sonra okula gitmelisin";
}

public IEnumerator maria4()
{
	yield return new WaitForSeconds(7f);
	maria.text = "";
}
public IEnumerator boy2()
{
	yield return new WaitForSeconds(6f);
	boy.text = "Tamam anne";
}
public IEnumerator boy3()
{
	yield return new WaitForSeconds(7f);
	boy.text = "";
}
}
