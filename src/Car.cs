/*
 * Drives a car around a looping list of waypoints, steering toward the current one while always
 * moving forward. Touching another car ends the game through the controller.
 */
using System.Collections.Generic;
using UnityEngine;

public class Car : MonoBehaviour
{
    public List<Vector3> path = new List<Vector3>();
    public float speed;
    public float rotationSpeed;
    public GameController gameController;
    private int currentPoint;

    private void Start()
    {
        transform.LookAt(path[currentPoint]);
    }

    void Update()
    {
        // Within 1.5 units the car targets the next point, wrapping to 0 after the last.
        if (Vector3.Distance(transform.position, path[currentPoint]) < 1.5f)
        {
            currentPoint++;
            if (currentPoint >= path.Count)
            {
                currentPoint = 0;
            }
        }

        // The turn rate scales with speed, so a stopped car also stops turning.
        transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.LookRotation(path[currentPoint] - transform.position), speed * rotationSpeed * Time.deltaTime);        
        transform.Translate(Vector3.forward * speed * Time.deltaTime);        
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Car")
        {
            // Only colliders tagged "Car" count; other triggers are ignored.
            gameController.Lose();
            transform.GetComponent<AudioSource>().Play();
            speed = 0;
        }
    }

}
