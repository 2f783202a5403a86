/*
 * Enables this object's Animator four seconds after the scene starts, using a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StartMovie : MonoBehaviour
{
    void Start()
    {
        StartCoroutine(Wait());
    }
    IEnumerator Wait()
    {
        // Counts scaled game time, so setting Time.timeScale to zero also delays the animation.
        yield return new WaitForSeconds(4);

        gameObject.GetComponent<Animator>().enabled = true;
    }
}
