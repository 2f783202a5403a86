/*
 * Grabs the first colliding object, tags it Picked and pins it to its own position each frame;
 * other collisions are ignored until Detach frees it.
 */
using UnityEngine;

public class AttachOnCollision_QR2 : MonoBehaviour
{
    public GameObject lastobject;
    bool attached;

    private void OnCollisionEnter(Collision collision)
    {
        if (!attached)
        {
            lastobject = collision.gameObject;
            lastobject.tag = "Picked";
            attached = true;
        }
    }

    void Update()
    {
        if (attached)
        {
            lastobject.transform.position = transform.position;
        }
    }

    public void Detach()
    {
        attached = false;
    }
}
