/*
 * Patrols a 2D rigidbody horizontally between its starting x and that x plus DeltaX, reversing its
 * horizontal velocity at each end.
 */
using UnityEngine;
using UnityEngine.UI;

public class Motion2 : MonoBehaviour {

    public float Speed1;
    public float DeltaX;
    Rigidbody2D rb2d;
    Transform Transf;
    float X0;
    float X;
    bool Delta;
    float time1;
    int direction=1;

	void Start ()
    {
        X0 = gameObject.GetComponent<Transform>().position.x;
        Transf = gameObject.GetComponent<Transform>();
        time1 = Time.time;
        rb2d = GetComponent<Rigidbody2D>();
        // Gives Speed1 the sign of DeltaX, so direction 1 heads toward the far end; for example,
        // DeltaX -3 and Speed1 2 give Speed1 -2.
        if (DeltaX < 0 && Speed1 > 0) { Speed1 *= -1; }
        if (DeltaX > 0 && Speed1 < 0) { Speed1 *= -1; }
	}
	
	void Update () {

        X = Transf.position.x;
        // Only horizontal velocity is replaced; vertical motion is kept.
        rb2d.velocity = new Vector2(Speed1*direction, rb2d.velocity.y);
        if (DeltaX > 0) {  
            // Velocity is set before this check, so a reversal takes effect on the next frame.
            if (X >= X0 + DeltaX) {  direction = -1;  }
            if (X < X0) {   direction = 1; } }
        if (DeltaX < 0) {     
            if (X <= X0 + DeltaX) { direction = -1; }
            if (X > X0) {  direction = 1; } }

    }
}
