/*
 * Spawns a bullet at the shooting point while Space is held, at most once per resetTime seconds,
 * until this object's PlayerMovment reports GameOver.
 */
using UnityEngine;

public class BullitShooter : MonoBehaviour
{
    public GameObject bullletObj;
    public Transform shootingPoint;

    PlayerMovment playerSc;

    private float Timer;
    public float resetTime;

    void Update()
    {
        if (Input.GetKey(KeyCode.Space) && Timer <= 0 && gameObject.GetComponent<PlayerMovment>().GameOver == false)
        {
            Instantiate(bullletObj, shootingPoint.position, transform.rotation);
            Timer = resetTime;
        }
        else
        {
            // The countdown only runs on frames without a shot: with resetTime 0.5 and 0.25-second
            // frames, shots land on frames 1 and 4.
            Timer = Timer - Time.deltaTime;
        }
    }
}
