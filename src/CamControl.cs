/*
 * Turns device tilt into a smoothed camera rotation each frame.
 */
using UnityEngine;

public class CamControl : MonoBehaviour 
{	
	public Vector2 rotAngle;
	Vector3 angle;
	
	Vector3 tempAngle;

	void Update () 
	{
		// Accelerometer y drives pitch and x drives yaw, each scaled by the matching rotAngle
		// component.
		angle.x = Input.acceleration.y * rotAngle.y;
		angle.y = Input.acceleration.x * rotAngle.x;
		
		tempAngle = Vector3.Slerp(tempAngle,angle, Time.deltaTime * 5);
		transform.rotation = Quaternion.Lerp (transform.rotation,Quaternion.Euler(tempAngle),Time.deltaTime * 10);
	}	
}
