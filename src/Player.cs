/*
 * Drives a 2D platform character from horizontal input and the jump button, setting velocity,
 * animator flags and facing. Trigger contacts collect tagged pickups, updating counters, sounds
 * and text, or show the level manager's win panel at the finish. Landing on a ground-tagged
 * collider clears the jumping flag that Jump sets.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Player : MonoBehaviour
{
    private Rigidbody2D rb;
    private Animator animator;
    private float moveX;
    public float playerSpeed = 5f;
    public float playerJumpPower = 15f;
    private bool facingRight = true;
    public int mama;
    public int coin;
    public TextMeshProUGUI coinText;
    public TextMeshProUGUI mamaText;
    public AudioSource mamases;
    public AudioSource coinses;
    
    public GameObject levelManager;
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        animator = GetComponent<Animator>();


    }
    void Update()
    {
        PlayerMove();
        
    }
    
    private void PlayerMove()
    {
        moveX = Input.GetAxis("Horizontal");
        // Only horizontal velocity is set, so gravity and jump impulses keep control of the
        // vertical component.
        rb.velocity = new Vector2(moveX * playerSpeed, rb.velocity.y);
        if (Mathf.Abs(moveX) > 0)
        {
            animator.SetBool("isRunning", true);
        }
        else
        {
            animator.SetBool("isRunning", false);
        }

        // A jump is allowed only when vertical speed is within 0.001 of zero, which serves as the
        // grounded test.
        if (Input.GetButtonDown("Jump") && Mathf.Abs(rb.velocity.y)<0.001f)
        {
            Jump();
            
        }
        // Flip when input points opposite the current facing; zero input keeps the current facing.
        if(moveX< 0 && facingRight || moveX > 0 && !facingRight)
        {
            FlipPlayer();
        }

    }
    private void Jump()
    {
        rb.AddForce(Vector2.up * playerJumpPower, ForceMode2D.Impulse);
        animator.SetBool("isJumping", true);

    }
    
    private void FlipPlayer()
    {
        facingRight = !facingRight;
        Vector3 playerScale = transform.localScale;
        // Negating the x scale mirrors the sprite and its children.
        playerScale.x *= -1;
        transform.localScale = playerScale;
    }
    private void OnTriggerEnter2D(Collider2D nesne)
    {
        if (nesne.gameObject.CompareTag("mama"))
        {
            // The level manager reads this count each frame to decide when to show the exit.
            mama++;
            mamases.Play();
            Destroy(nesne.gameObject);
            mamaText.text = "Mama: " + mama.ToString();
        }
       
        if (nesne.gameObject.CompareTag("coin"))
        {
            coin++;
            coinses.Play();
            Destroy(nesne.gameObject);
            coinText.text = "Coin: " + coin.ToString();
        }
        if (nesne.gameObject.CompareTag("Finish"))
        {
            levelManager.GetComponent<levelmanager>().winPanel.SetActive(true);
        }
        
    }
    private void OnCollisionEnter2D(Collision2D collision)
    {

        if (collision.gameObject.CompareTag("zemin"))
        {
            animator.SetBool("isJumping", false);
        }

    }
    
}
