/*
 * A touch that begins over a die sends the camera 5 units above it, and a touch on any other
 * collider sends it back to its start position. MoveToHitObject sets the target and isMoving,
 * Update then runs MoveCamera, and MoveCamera clears isMoving when it is done.
 */
using UnityEngine;
using System.Collections;

public class CameraController : MonoBehaviour 
{
	private Vector3 mainCameraOriginalPos;
	private bool isMoving;
	private Vector3 nextPointToMove;

	void Start()
	{
		this.mainCameraOriginalPos = this.transform.position;
		this.isMoving = false;
	}

	void Update () 
	{
		bool wasMoving = this.isMoving;
		DetectCollisionOnDices ();

		if (this.isMoving && !wasMoving) 
		{
			// The move starts once, on the frame that sets isMoving.
			StartCoroutine(MoveCamera(transform.position, nextPointToMove, 0.1f));
		}
	}

	private void DetectCollisionOnDices()
	{
		//detecting a change on screen touching
	    foreach (Touch touch in Input.touches)
	    {
	        if (touch.phase == TouchPhase.Began)
	        {
	            // Construct a ray from the current touch coordinates
	            Ray ray = Camera.main.ScreenPointToRay(touch.position);

	            RaycastHit hit;
	            if (Physics.Raycast(ray, out hit)) 
				{
	               	MoveToHitObject(hit);
	            }
	        }
	    }
	}

	private void MoveToHitObject (RaycastHit hit)
	{
		// New taps are ignored until the move finishes.
		if(!this.isMoving)
	    {
	    	if(hit.collider.gameObject.tag == "Dado")
	    	{
				this.nextPointToMove = new Vector3(hit.transform.position.x,
													hit.transform.position.y + 5, 
													hit.transform.position.z);
			}
			else
			{
				this.nextPointToMove = this.mainCameraOriginalPos;
			}
			this.isMoving = true;
		}
	}

	IEnumerator MoveCamera(Vector3 init, Vector3 final, float time)
	{
		float i = 0.0f;
		// With time 0.1, rate is 10, so at 60 fps i reaches 1 in about six frames. Lerp clamps i,
		// so any overshoot lands exactly on final.
		float rate = 1.0f / time;
		while (i < 1.0f)
		{
			i += Time.deltaTime * rate;
			transform.position = Vector3.Lerp(init,final,i);
			yield return null;
		}
		this.isMoving = false;
	}
}
