using UnityEngine;
using UnityEngine.SceneManagement;


public class PlayerMovment : MonoBehaviour
{
    public float speed; //Speed of Player object.
    public float RotSpeed; //Rotation speed of Player object.

    public bool GameOver; //If player is dead this bool will be true else it will be false.
    public GameObject gameOverObj; //This object will be active if bool is true.
    public GameObject Ex; //Explocion animation object.

    void Update()
    {
        //This will exit from the game.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }

        //Moves forward with the speed that we enter. (Player will always move unless hes dead).
        if (GameOver == false)
        {
            // Forward is the ship's local up, so steering changes the travel direction.
            transform.Translate(Vector3.up * speed * Time.deltaTime);
        }

        //Handel the Rotation.
        if (Input.GetKey(KeyCode.RightArrow))
        {
            transform.Rotate(new Vector3(0, 0, -1) * RotSpeed * Time.deltaTime);
        }
        else if (Input.GetKey(KeyCode.LeftArrow))
        {
            transform.Rotate(new Vector3(0, 0, 1) * RotSpeed * Time.deltaTime);
        }

        //If bool is true the player object will be disabled and wil acivate the over object thats display "GAME OVER" + "Restart option".
        if (GameOver == true)
        {
            // Hiding the sprite leaves the object and its collider active, so more enemies can
            // still touch it.
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            gameOverObj.SetActive(true);
        }
    }

    //If player will touch the enemy the game over bool will be true and the explocion animation will be instantiated.
    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Enemy") && GameOver == false)
        {
            Instantiate(Ex, transform.position, Quaternion.identity);
            GameOver = true;
        }
    }

    //This will be the restart button
    public void restart()
    {
        {
            // Reloading the active scene resets GameOver, enemies and the timer to their scene
            // values.
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
    }
}
