using UnityEngine;
using UnityEngine.SocialPlatforms;

public class Bullit : MonoBehaviour
{
    public float speed;
    // Update is called once per frame
    void Update()
    {
        // Moves along its own local up axis, so the bullet keeps the rotation it was spawned with.
        transform.Translate(Vector3.up * speed * Time.deltaTime);
    }
}
