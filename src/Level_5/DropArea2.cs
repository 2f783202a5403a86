/*
 * Marks a drop target: a collider carrying otherTag triggers rope release, a one-second snap of
 * the carried object here, hiding of this renderer and level completion.
 */
using UnityEngine;
using DG.Tweening;

namespace Level_5
{
public class DropArea2 : MonoBehaviour
{
    public AttachOnCollision_QR2 rope;
    public Renderer rend;
    public string otherTag = "Picked";
    // Start is called before the first frame update
    void Start()
    {
        rend = GetComponent<Renderer>();
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(otherTag))
        {
            rope.Detach();
            // lastobject is read after Detach, so it must still be set at this point.
            rope.lastobject.transform.DOMove(transform.position, 1);
            rope.lastobject.transform.DORotateQuaternion(transform.rotation, 1);
            rend.enabled = false;
            GameManager.instance.LevelComplete();
        }
    }
}
}
