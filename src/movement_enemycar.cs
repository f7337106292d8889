/*
 * Moves an enemy car over the thirteen named waypoints, using the same turn-and-drive steering as
 * walk in main_scene. It moves only while game_manager.paused is false and s1.shoot is false. At
 * index 2 the car is sent back to waypoint 0, so it never goes past the first two points. Once
 * shoot becomes true, it starts waited, which turns the car toward player_target after half a
 * second, and disables the mc component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class movement_enemycar : MonoBehaviour
{
    public movement_enemycar mc;
    public Shot_on_Player s1;
    /// <summary>
    /// These fields are static, so every instance shares them and they keep their values across
    /// scene loads. Start resets enemy_driver; dor_open is not written in this class.
    /// </summary>
    public static bool dor_open = false;
    public static bool enemy_driver = false;

    public Transform player_target;

    private int currentWayPoint;
    public Transform[] wayPoint = new Transform[13];

    private float rotationSpeed = 6f;
    public float accelerate = 1.8f;
    public float speed_car = 3f;


    void Start()
    {
        enemy_driver = false;
        wayPoint[0] = GameObject.Find("wavepoint1").transform;
        wayPoint[1] = GameObject.Find("wavepoint2").transform;
        wayPoint[2] = GameObject.Find("wavepoint3").transform;
        wayPoint[3] = GameObject.Find("wavepoint4").transform;
        wayPoint[4] = GameObject.Find("wavepoint5").transform;
        wayPoint[5] = GameObject.Find("wavepoint6").transform;
        wayPoint[6] = GameObject.Find("wavepoint7").transform;
        wayPoint[7] = GameObject.Find("wavepoint8").transform;
        wayPoint[8] = GameObject.Find("wavepoint9").transform;
        wayPoint[9] = GameObject.Find("wavepoint10").transform;
        wayPoint[10] = GameObject.Find("wavepoint11").transform;
        wayPoint[11] = GameObject.Find("wavepoint12").transform;
        wayPoint[12] = GameObject.Find("wavepoint13").transform;


    }

    void Update()
    {
        if (!game_manager.paused)
        {
            if (!s1.shoot)
            {
                // The reset happens on the frame after index 2 is reached, whether walk or the
                // trigger raised it.
                if (currentWayPoint == 2)
                {
                    currentWayPoint =0;
                }

                else
                {
                    walk();
                }
            }

            else
            {
                // Disabling a behaviour stops its Update but not coroutines already running on it.
                // If mc is this component, waited still turns the car toward player_target 0.5 s
                // later.
                StartCoroutine(waited());
                mc.enabled = false;
            }

        }
    }

    void walk()
    {
        Quaternion lookAtWP = Quaternion.LookRotation(wayPoint[currentWayPoint].position - transform.position);
        transform.rotation = Quaternion.Slerp(transform.rotation, lookAtWP, Time.deltaTime * rotationSpeed);

        if (Vector3.Distance(wayPoint[currentWayPoint].position, transform.position) < (Time.deltaTime * speed_car))
        {
            transform.LookAt(transform);
            currentWayPoint++;
        }

        Vector3 vectorToTarget = wayPoint[currentWayPoint].position - transform.position;
        float cosTheta = Vector3.Dot(vectorToTarget.normalized, transform.forward);

        float finalAcceleration = accelerate + cosTheta;
              
        transform.Translate(0f, 0f, Time.deltaTime * finalAcceleration);        
    }
    
    void OnTriggerEnter(Collider collider)
    {
        if (collider.tag == "WayPoint")
        {
            currentWayPoint++;
        }
    }

    IEnumerator waited()
    {
        yield return new WaitForSeconds(0.5f);
        transform.LookAt(player_target);
    }
}
