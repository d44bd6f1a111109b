/*
 * Moves a 2D player with the horizontal axis and jump button, and swaps its sprite when it enters
 * triggers that carry a CollidableItem. The current sprite is shared state that Update reads:
 * sprites[2] blocks moving right, sprites[0] blocks moving left, sprites[1] blocks jumping, and
 * sprites[3] blocks all of them. Entering the "full" trigger reverses gravity, shows the game-over
 * text and quits ten seconds later.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
	public float speed = 6f;
	public float jumpSpeed = 6f;

	public float fallMultiplier = 2.5f;
	public float lowJumpMultiplier = 2f;

	private float movement;

	private Rigidbody2D rigidBody;

	private SpriteRenderer spriteRenderer;

	public Transform groundCheckPoint;
	public float groundCheckRadius;
	public LayerMask groundLayer;

	private bool isTouchingGround;

	public Sprite DeadBird;

	public Sprite[] sprites;

	private CollidableItem collidableItem;

	public GameObject GameOverText;
	public GameObject TimerText;

	// Use this for initialization
	void Start ()
	{
		rigidBody = GetComponent<Rigidbody2D> ();
		spriteRenderer = GetComponent<SpriteRenderer> ();
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		Debug.Log(other.gameObject.name);

		// Triggers without a CollidableItem are only logged, and the sprite stays unchanged.
		collidableItem = other.gameObject.GetComponent<CollidableItem>();
		if(collidableItem != null)
		{
			Debug.Log(collidableItem.name);
			/* left-right, left-top, top-right */
			if (collidableItem.name == "left-right") {
					spriteRenderer.sprite = sprites[1];
			} 
			if (collidableItem.name == "left-top") {
					spriteRenderer.sprite = sprites[2];
			} 
			if (collidableItem.name == "top-right") {
					spriteRenderer.sprite = sprites[0];
			}
			
      if (collidableItem.name == "full") { 
					spriteRenderer.sprite = sprites[3];
          // A negative gravity scale makes the body float upward instead of falling.
          rigidBody.gravityScale = -1;

          GameOverText.SetActive(true);
          TimerText.SetActive(false);

          // GameOver is invoked by its name as a string, so renaming that method silently breaks
          // the delayed quit.
          Invoke("GameOver", 10f);
			}
		}
	}

  void GameOver() {
    Application.Quit();

  }

	// Update is called once per frame
	void Update ()
	{
		// Each frame, a circle overlap against groundLayer at groundCheckPoint decides whether the
		// player can jump.
		isTouchingGround = Physics2D.OverlapCircle (groundCheckPoint.position, groundCheckRadius, groundLayer);

		movement = Input.GetAxis ("Horizontal");

		if (movement > 0f && spriteRenderer.sprite != sprites[2] && spriteRenderer.sprite != sprites[3]) {
			rigidBody.velocity = new Vector2 (movement * speed, rigidBody.velocity.y);
		} else if(movement < 0f && spriteRenderer.sprite != sprites[0] && spriteRenderer.sprite != sprites[3]){
			rigidBody.velocity = new Vector2 (movement * speed, rigidBody.velocity.y);
		} else {
			rigidBody.velocity = new Vector2 (0f, rigidBody.velocity.y);
		}

		if (Input.GetButtonDown ("Jump") && isTouchingGround == true && spriteRenderer.sprite != sprites[1] && spriteRenderer.sprite != sprites[3]) {
			rigidBody.velocity = new Vector2 (rigidBody.velocity.x, jumpSpeed);
		}
	}
}
