/*
 * Slides this object horizontally with its Rigidbody2D toward X0 + DeltaX while the linked Button
 * reports On, and back toward its starting x when it is off. Start records that starting x and
 * matches Speed1's sign to DeltaX; Update sets only the horizontal velocity each frame and keeps
 * the vertical one.
 */
using UnityEngine;

public class EnterButton2 : MonoBehaviour
{
    public GameObject Button;
    public float Speed1;
    public float DeltaX;
    private Rigidbody2D rb2d;
    private float X0;
    private float X;
    public bool On;
    private Button But;
    private Transform Transf;
    int a = 1;

    // Start is called before the first frame update
    void Start()
    {
        X0 = gameObject.gameObject.GetComponent<Transform>().position.x;
        rb2d = GetComponent<Rigidbody2D>();
        // For example, DeltaX = -3 with Speed1 = 2 becomes -2, so the velocity points toward X0 +
        // DeltaX. If DeltaX is zero, no branch in Update ever sets a velocity.
        if (DeltaX < 0 && Speed1 > 0) Speed1 = -Speed1;
        if (DeltaX > 0 && Speed1 < 0) Speed1 = -Speed1;  // Speed
        But = Button.gameObject.GetComponent<Button>();
        Transf = GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        On = But.On;
        X = Transf.position.x;
        if (On)
        {
            // The object stops only after x has passed the target, so it can overshoot by up to
            // one frame's travel.
            if (DeltaX > 0 && X <= X0 + DeltaX)
            {
                rb2d.velocity = new Vector2(Speed1, rb2d.velocity.y);
            }
            if (DeltaX > 0 && X > X0 + DeltaX)
            {
                rb2d.velocity = new Vector2(0, rb2d.velocity.y);
            }
            if (DeltaX < 0 && X >= X0 + DeltaX)
            {
                rb2d.velocity = new Vector2(Speed1, rb2d.velocity.y);
            }
            if (DeltaX < 0 && X < X0 + DeltaX)
            {
                rb2d.velocity = new Vector2(0, rb2d.velocity.y);
            }
        }
        if (On == false)
        {
            // Speed1 * -1 heads back toward X0. At exactly X0 neither the move nor the stop branch
            // matches, so the previous velocity is left as it was.
            if (DeltaX > 0 && X > X0)
            {
                rb2d.velocity = new Vector2(Speed1 * -1, rb2d.velocity.y);
            }
            if (DeltaX > 0 && X < X0)
            {
                rb2d.velocity = new Vector2(0, rb2d.velocity.y);
            }
            if (DeltaX < 0 && X < X0)
            {
                rb2d.velocity = new Vector2(Speed1 * -1, rb2d.velocity.y);
            }
            if (DeltaX < 0 && X > X0)
            {
                rb2d.velocity = new Vector2(0, rb2d.velocity.y);
            }
        }
    }
}
