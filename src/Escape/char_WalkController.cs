/*
 * Moves the player each frame from the raw Horizontal and Vertical axes and passes the same signed
 * values to the animator as speed and speedY.
 */
using UnityEngine;

public class char_WalkController : MonoBehaviour
{
public float speed, maxSpeed, h, v;
Rigidbody2D rigid;
Animator animator;

// Use this for initialization
void Start()
{
	animator = GetComponent<Animator>();
	rigid = GetComponent<Rigidbody2D>();
}

// Update is called once per frame
void Update()
{
	h = Input.GetAxisRaw ("Horizontal");
	v = Input.GetAxisRaw ("Vertical");
	animator.SetFloat ("speed",h);
	animator.SetFloat ("speedY",v);
	if (h > 0)
	{
		// The step is axis times speed times deltaTime; for example, speed 3 at 60 fps moves 0.05
		// units per frame.
		transform.Translate(h * speed * Time.deltaTime, 0, 0);
	}

	if (h < 0)
	{

		transform.Translate(h * speed * Time.deltaTime, 0, 0);
	}

	if (v > 0)
	{
		transform.Translate(0, v * speed * Time.deltaTime, 0);

	}

	if (v<0)
	{
		transform.Translate(0, v * speed * Time.deltaTime, 0);
	}

	// Clamps the body's x velocity to between -maxSpeed and maxSpeed and keeps y unchanged.
	if (rigid.velocity.x > maxSpeed)
	{
		rigid.velocity = new Vector2(maxSpeed, rigid.velocity.y);
	}
	if (rigid.velocity.x < -maxSpeed)
	{
		rigid.velocity = new Vector2(-maxSpeed, rigid.velocity.y);
	}
}
}
