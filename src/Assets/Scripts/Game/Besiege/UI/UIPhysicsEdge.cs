/*
 * Rescales the edge collider's point heights so its span reaches the dummy transform. It keeps the
 * collider off until startWaitTime has passed, the same delay the physics buttons wait before
 * moving.
 */
using UnityEngine;

public class UIPhysicsEdge : MonoBehaviour
{
    public RectTransform dummy;

    public static float startWaitTime = 10f;

    private float standardPos;

    void Start()
    {
        gameObject.GetComponent<EdgeCollider2D>().enabled = false;

        EdgeCollider2D col = gameObject.GetComponent<EdgeCollider2D>();

        Vector2[] vs = col.points;
        standardPos = vs[0].y;

        for (int i = 0; i < vs.Length; i++)
        {
            // Each y is scaled by the distance to the dummy over the first point's y; for example,
            // a first y of 2 and a distance of 4 doubles every height.
            vs[i].y = col.points[i].y * (dummy.localPosition.y - transform.localPosition.y) / standardPos;
        }

        col.points = vs;

        Invoke("StartCollider", startWaitTime);
    }

    private void StartCollider()
    {
        gameObject.GetComponent<EdgeCollider2D>().enabled = true;
    }
}
