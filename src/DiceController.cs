/*
 * Each frame, dice outside a fixed area are moved just above the camera, and each physics step
 * pushes this object's rigidbody by the phone's tilt.
 */
using UnityEngine;

public class DiceController : MonoBehaviour 
{
	void Start () 
	{
	
	}
	
	void Update () 
	{
		GameObject[] dices = GameObject.FindGameObjectsWithTag("Dado");
		foreach(GameObject dice in dices)
		{
			if(dice.transform.localPosition.y < -6f
			|| dice.transform.localPosition.y > 12.5f
			|| dice.transform.localPosition.x < -15f
			|| dice.transform.localPosition.x > 10f)
			{
				Vector3 posCam = Camera.main.transform.localPosition;
				dice.transform.localPosition = new Vector3(posCam.x, posCam.y + 0.2f, posCam.z);
			}
		}
	}

	void FixedUpdate()
    {
        float speed = 350.0f;
		float x = Input.acceleration.x * speed * Time.deltaTime;
		float y = Input.acceleration.y * speed * Time.deltaTime;
		float z = Input.acceleration.z * speed * Time.deltaTime;

        // Device z drives world y and device y drives world z. For example, acceleration.x 0.5 at
        // deltaTime 0.02 gives an impulse of 3.5.
        Vector3 movement = new Vector3(x, z, y);
        rigidbody.AddForce(movement, ForceMode.Impulse);
    }
}
