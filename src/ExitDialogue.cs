/*
 * Draws an exit confirmation on a 1280x720 layout scaled to the screen: the first button quits the
 * application, and the second turns gCam around and hides this dialogue.
 */
using UnityEngine;

public class ExitDialogue : MonoBehaviour 
{
	public float fBtnX;
	public float fBtnY;
	public float fBtnW;
	public float fBtnH;
	public float fBtnXOffset;
	public GameObject gCam;

	public GUISkin yesSkin;
	public GUISkin noSkin;

	public GUIStyle mytxt;
	// Use this for initialization
	void Start () 
	{
	
	}
	

	void OnGUI()
	{
		float rx = Screen.width / 1280f;
        float ry = Screen.height / 720f;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));

		GUI.skin = yesSkin;
		// Yes Button
		if( GUI.Button ( new Rect( 375 , fBtnY, fBtnW, fBtnH), "" ) )
		{
			Application.Quit();
		}

		GUI.skin = null; 

		GUI.skin = noSkin;
		// No Button
		if( GUI.Button ( new Rect( fBtnX + fBtnXOffset , fBtnY, fBtnW, fBtnH), "" ) )
		{
			// Rotate with an axis and angle works in local space, so gCam turns -190 degrees about
			// its own up axis.
			gCam.transform.Rotate(Vector3.up,-190);
			// Deactivating this object stops its OnGUI calls until something re-enables it.
			this.gameObject.SetActive(false);
		}

		GUI.skin = null; 

		GUI.Label(new Rect(320,120,200,200),"Are you sure,you want to Exit.",mytxt);
	}
}
