using UnityEngine;

public class EnemySc : MonoBehaviour
{
    public GameObject target;  // Player object.
    public float speed; //Speed of this enemy.

    PlayerMovment playerSc;

    void Update()
    {
        //It will always move towards the Player.
        transform.position = Vector2.MoveTowards(transform.position, target.transform.position, speed * Time.deltaTime);
    }

    //Check if its touching a bullet and if it does, destroy the bullet and destroy the enemy.
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Both objects are destroyed here, so the bullet needs a trigger collider and the "Bullit"
        // tag.
        if (collision.gameObject.CompareTag("Bullit"))
        {
            Destroy(gameObject);
            Destroy(collision.gameObject);
        }
    }
}
