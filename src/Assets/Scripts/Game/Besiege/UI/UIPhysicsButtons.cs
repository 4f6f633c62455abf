/*
 * Turns a menu button into a loose 2D physics body. After the shared start delay it wakes the
 * Rigidbody2D and gives it a random push. Each frame it then either drags the body with the held
 * touch or springs it back toward its resting position and angle. Changes in device tilt add
 * force, collisions play a sound scaled by impact speed, and a press only opens its UI if the
 * touch moved less than 60 pixels.
 */
using UnityEngine;
using System.Collections;

public class UIPhysicsButtons : MonoBehaviour
{
    private Rigidbody2D rigid;
    private Vector3 lastAccel;
    public Vector3 origiPos;
    public Camera uiCam;

    private Vector3 origiRot;
    private bool buttonPressed;
    private Vector2 lastPos;
    private Vector2 firstPos;

    void Start()
    {
        this.rigid = this.gameObject.GetComponent<Rigidbody2D>();
        this.rigid.isKinematic = true;
    }

    void OnDisable()
    { 
        // Resets the local pose so the next enable starts from rest.
        transform.localPosition = Vector3.zero;
        transform.localEulerAngles = Vector3.zero;
    }

    void OnEnable()
    {
        buttonPressed = false;
        StartCoroutine(Movement());
    }

    IEnumerator Movement()
    {
        yield return new WaitForSeconds(UIPhysicsEdge.startWaitTime);

        // The rest pose is captured only once, on the first run while origiPos is still zero.
        if (origiPos == Vector3.zero)
        {
            origiPos = transform.position;
            origiRot = transform.eulerAngles;
        }

        rigid.isKinematic = false;

        Bounds bound = this.gameObject.GetComponent<BoxCollider2D>().bounds;
        Vector2 pos = new Vector2(Random.Range(bound.min.x, bound.max.x), Random.Range(bound.min.x, bound.max.x));
        // The force multiplier works out to 7 + 10000/100 = 107.
        rigid.AddForceAtPosition(pos * (7 + Mathf.Pow(100, 2) / 100), pos);

        while (true)
        {
            if (buttonPressed)
            {
                rigid.AddForceAtPosition(Input.touches[0].position - lastPos, (Vector2)uiCam.ScreenToWorldPoint(lastPos));
                lastPos = Input.touches[0].position;
            }
            else
            {
                // Springs toward the rest position, scaled by frame time; rotation is pulled back
                // through angularVelocity.
                rigid.AddForce(new Vector2(this.origiPos.x - transform.position.x, this.origiPos.y - transform.position.y) * Time.deltaTime * 10);
                rigid.angularVelocity += -Mathf.DeltaAngle(this.origiRot.z, transform.eulerAngles.z) * Time.deltaTime / 5;
            }

            // Only the change in acceleration since the last frame pushes the body, so a steady
            // tilt adds nothing.
            rigid.AddForce(new Vector2(Input.acceleration.x - lastAccel.x, Input.acceleration.y - lastAccel.y) * 9000 * Time.deltaTime);

            lastAccel = Input.acceleration;

            yield return null;
        }

    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        MainUI.SP.PlayUISound(coll.relativeVelocity.magnitude / 5f);
    }

    public void PressStart()
    {
        if (SystemInfo.supportsAccelerometer)
        {
            lastPos = Input.touches[0].position;
        }

        this.firstPos = lastPos;
        buttonPressed = true;
    }

    public void PressEnd()
    {
        buttonPressed = false;
    }

    public void ShowUI(MaskHide maskHide)
    {
        // A drag of 60 pixels or more counts as moving the button, not clicking it.
        if (Vector2.Distance(this.firstPos, lastPos) < 60f)
        {
            maskHide.Show();
        }
    }
}
