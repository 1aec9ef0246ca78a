/*
 * Waits two seconds after Start, then loads the scene named MainMenu, which by default replaces
 * the current scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class OpenMenu : MonoBehaviour {
    // Use this for initialization
    void Start ()
    {
        StartCoroutine(openMenu(2f));
	}
    IEnumerator openMenu(float time)
    {
        yield return new WaitForSeconds(time);
        SceneManager.LoadScene("MainMenu");
    }

}
