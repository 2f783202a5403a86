/*
 * When a collider tagged with otherTag enters this trigger, detaches the rope, tweens its last
 * object onto this transform's position and rotation over one second, hides this renderer, then
 * reports level completion three seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DG.Tweening.Plugins;
using UnityEngine;
using UnityEngine.UI;

public class DropArea : MonoBehaviour
{
    
    public AttachOnCollision_QR2 rope;
    public Renderer rend;
    public string otherTag = "Picked";
    
    void Start()
    {
        // Replaces any Renderer assigned in the Inspector with this object's own.
        rend = GetComponent<Renderer>();
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(otherTag))
        {
            rope.Detach();
            rope.lastobject.transform.DOMove(transform.position, 1, false);
            rope.lastobject.transform.DORotateQuaternion(transform.rotation, 1);
            rend.enabled = false;
            StartCoroutine(CompleteMyLevel());
        }
    }

    IEnumerator CompleteMyLevel()
    {
        // WaitForSeconds uses scaled time, so changing Time.timeScale stretches or pauses this
        // delay.
        yield return new WaitForSeconds(3);
        GameManager.instance.LevelComplete();
    }
}
