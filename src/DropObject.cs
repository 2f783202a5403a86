/*
 * When a collider tagged otherTag enters this trigger, the rope releases its last object, tweens
 * it over one second onto this target's position, rotation and scale, and hides this target. The
 * shared Counter.Count decides whether the level ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class DropObject : MonoBehaviour {

    public AttachOnCollision_QR2 rope;
    public Renderer rend;
    public string otherTag = "Picked";

    // Use this for initialization
    void Start () {
        rend = GetComponent<Renderer>();
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(otherTag))
        {
            // Counts 0 to 3 are raised to 4, so the fifth drop, arriving at 4, takes the
            // completion branch.
            if (Counter.Count < 4)
            {
                Counter.Count++;
                Debug.Log(Counter.Count);
                rope.Detach();
                rope.lastobject.transform.DOMove(transform.position, 1);
                rope.lastobject.transform.DORotateQuaternion(transform.rotation, 1);
                rope.lastobject.transform.DOScale(transform.localScale, 1);
                gameObject.SetActive(false);
                rend.enabled = false;
                other.enabled = false;
            }
            else
            {
                rope.Detach();
                rope.lastobject.transform.DOMove(transform.position, 1);
                rope.lastobject.transform.DORotateQuaternion(transform.rotation, 1);
                rope.lastobject.transform.DOScale(transform.localScale, 1);
                rend.enabled = false;
                other.enabled = false;
                // The object stays active here because deactivating it would stop this coroutine.
                StartCoroutine(LateGo());
            }
        }
    }

    IEnumerator LateGo()
    {
        Debug.Log("this is here");
        yield return new WaitForSeconds(3);
        // The count is reset so later drops start from zero again.
        Counter.Count = 0;
        GameManager.instance.LevelComplete();
        gameObject.SetActive(false);
    }
}
