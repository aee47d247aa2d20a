/*
 * Waits ten seconds after the scene starts, then loads the scene at build index 19.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class hastane_Scene : MonoBehaviour
{
void Start()
{
	StartCoroutine(start());
}

public IEnumerator start()
{
	yield return new WaitForSeconds(10);
	SceneManager.LoadScene(19);
}
}
