/*
 * When a collider tagged otherTag enters this trigger, releases the rope's last object, tweens it
 * onto this transform's pose, hides this renderer and completes the level.
 */
using UnityEngine;
using DG.Tweening;

public class DropPoint3 : MonoBehaviour
{
    public AttachOnCollision_QR2 rope;
    public Renderer rend;
    public string otherTag = "Picked";
    // Start is called before the first frame update
    void Start()
    {
        // Replaces any renderer set in the inspector with this object's own.
        rend = GetComponent<Renderer>();
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(otherTag))
        {
            rope.Detach();
            rope.lastobject.transform.DOMove(transform.position, 1);
            rope.lastobject.transform.DORotateQuaternion(transform.rotation, 1);
            rend.enabled = false;
            GameManager.instance.LevelComplete();
        }
    }
}
