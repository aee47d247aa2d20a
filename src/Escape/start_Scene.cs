/*
 * Waits eight seconds after the scene starts, then loads the scene at build index 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class start_Scene : MonoBehaviour
{
void Start()
{
	StartCoroutine(start());
}

public IEnumerator start()
{
	yield return new WaitForSeconds(8);
	SceneManager.LoadScene(1);
}
}
