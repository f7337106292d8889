using UnityEngine;

/// <summary>
/// The enemy car's gun. It starts shooting once the player enters its trigger, and while it shoots
/// and the game is not paused the player loses damage health points a second.
/// </summary>
public class Shot_on_Player : MonoBehaviour
{
	public bool shoot;
	public float damage = 10f;

	void Update()
	{
		if (shoot && !game_manager.paused)
		{
			game_manager.health -= damage * Time.deltaTime;
		}
	}

	void OnTriggerEnter(Collider collider)
	{
		if (collider.tag == "Player")
		{
			shoot = true;
		}
	}
}
