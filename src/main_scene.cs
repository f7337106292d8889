/*
 * Drives this object along thirteen scene waypoints looked up by name, easing its rotation toward
 * the current one and pushing it forward along its own z axis each frame. The shared index
 * currentWayPoint advances in two ways: walk raises it when the object comes within one frame's
 * travel of the point, and OnTriggerEnter raises it on touching a collider tagged "WayPoint". Once
 * the index reaches 2, Update stops calling walk, sets the animator's "idle" flag and keeps the
 * object facing player_target.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class main_scene : MonoBehaviour
{
    public Animator anim;
    public Transform player_target;

    private int currentWayPoint;
    public Transform[] wayPoint = new Transform[13];

    private float rotationSpeed = 6f;
    public float accelerate = 1.8f;
    public float speed_car = 3f;


    void Start()
    {
        anim = GetComponent<Animator>();
        currentWayPoint = 0;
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
			if (currentWayPoint == 2)
			{
				anim.SetBool("idle",true);
				transform.LookAt (player_target);
			}

			else
			{
				walk ();
			}
	}

    void walk()
    {
        Quaternion lookAtWP = Quaternion.LookRotation(wayPoint[currentWayPoint].position - transform.position);
        transform.rotation = Quaternion.Slerp(transform.rotation, lookAtWP, Time.deltaTime * rotationSpeed);

        // The threshold is one frame's travel at speed_car. At 60 fps that is 0.0167 * 3, about
        // 0.05 units, so this branch advances only on a near-exact arrival; otherwise the index
        // advances through the trigger.
        if (Vector3.Distance(wayPoint[currentWayPoint].position, transform.position) < (Time.deltaTime * speed_car))
        {
            transform.LookAt(transform);
            currentWayPoint++;
        }

        Vector3 vectorToTarget = wayPoint[currentWayPoint].position - transform.position;
        float cosTheta = Vector3.Dot(vectorToTarget.normalized, transform.forward);

        // cosTheta is 1 when facing the waypoint, 0 when side-on and -1 when facing away. With
        // accelerate at 1.8 the speed runs from 2.8 down to 0.8 units per second, so the object
        // slows while it is still turning.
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
        yield return new WaitForSeconds(10);
    }
}
