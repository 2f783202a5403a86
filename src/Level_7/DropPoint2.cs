/*
 * On a trigger entry tagged otherTag, releases the rope's last object, eases it to this transform,
 * hides this renderer and reports level completion.
 */
using UnityEngine;
using DG.Tweening;

namespace Level_7
{
public class DropPoint2 : MonoBehaviour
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
            // Both tweens last one second, so position and rotation arrive together.
            rope.lastobject.transform.DOMove(transform.position, 1);
            rope.lastobject.transform.DORotateQuaternion(transform.rotation, 1);
            rend.enabled = false;
            GameManager.instance.LevelComplete();
        }
    }
}
}
