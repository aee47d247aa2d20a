/*
 * Waits six seconds after the scene starts, then loads the scene at build index 13.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class okul_Scene : MonoBehaviour
{
void Start()
{
	StartCoroutine(okul());
}

public IEnumerator okul()
{
	yield return new WaitForSeconds(6);
	SceneManager.LoadScene(13);
}
}
