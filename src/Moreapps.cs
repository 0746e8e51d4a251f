/*
 * Shows a full-screen promotion page on a 1280x720 layout scaled to the screen. Each of the four
 * app slots has an image button placed by its Position and Dimension fields, plus an install
 * button at fixed coordinates, and both open the same store page for that app. The Back button
 * hides this page and reactivates Menu. Name labels are drawn last, offset from each app button's
 * position.
 */
using UnityEngine;

public class Moreapps : MonoBehaviour {

    public Texture moreapps_bg;
	
	public GUIStyle Back;
	
	public GUIStyle App1;
	public GUIStyle App1Name;
	public GUIStyle Install1;
	
	public GUIStyle App2;
	public GUIStyle App2Name;
	public GUIStyle Install2;
	
	public GUIStyle App3;
	public GUIStyle App3Name;
	public GUIStyle Install3;
		
	public GUIStyle App4;
	public GUIStyle App4Name;
	public GUIStyle Install4;
	
	public Vector2 BackPosition;
	public Vector2 BackDimension;
	
	public Vector2 App1Position;
	public Vector2 App1Dimension;
	
	public Vector2 App2Position;
	public Vector2 App2Dimension;
	
	public Vector2 App3Position;
	public Vector2 App3Dimension;
	
	public Vector2 App4Position;
	public Vector2 App4Dimension;
	
	public GameObject Menu;
	
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void OnGUI()
	{
		
		// rx and ry stretch the 1280x720 layout to the actual screen, so a 1920x1080 screen gives
		// 1.5 on both axes.
		float rx = Screen.width / 1280f;
        float ry = Screen.height / 720f;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));	
	
		
        // Drawn first so every button and label sits on top of the background.
        GUI.DrawTexture(new Rect(0f, 0f, 1280f, 720f), moreapps_bg);
		
		if (GUI.Button(new Rect(BackPosition.x,BackPosition.y,BackDimension.x,BackDimension.y), "" , Back))
		{
			// Turning this object off ends its OnGUI calls, so the page disappears while Menu
			// takes over.
			this.gameObject.SetActive(false);
			Menu.gameObject.SetActive(true);
		}
		
		/////////////Apps/////////////////////////////////////
		
		if (GUI.Button(new Rect(App1Position.x,App1Position.y,App1Dimension.x,App1Dimension.y), "" , App1))
		{
			// The image button and the install button of the same slot open the same URL.
			Application.OpenURL("https://play.google.com/store/apps/details?id=org.dorvovia.highwayridertrafficracer");
			
		} 
		
		if (GUI.Button(new Rect(App2Position.x,App2Position.y,App2Dimension.x,App2Dimension.y), "" , App2))
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.pelvanex.shooterkiller3dassasin.hunterbloodzombieassault");
			
		} 
		
		if (GUI.Button(new Rect(App3Position.x,App3Position.y,App3Dimension.x,App3Dimension.y), "" , App3))
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.dorvovia.extremestunttrailbikedirtfight");
			
		}
		
		if (GUI.Button(new Rect(App4Position.x,App4Position.y,App4Dimension.x,App4Dimension.y), "" , App4))
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=org.velvivio.zombieshootersniper3dassault");
			
		}
		
		/////////INSTALL BUTTONS//////////////
		
		if (GUI.Button(new Rect(1000f,130f,160f,55), "" , Install1))
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=org.dorvovia.highwayridertrafficracer");
			
		}
		
		// Install buttons use fixed coordinates at x 1000 and ignore the slot Position fields, so
		// moving a slot leaves its install button in place.
		if (GUI.Button(new Rect(1000,270,160,55), "" , Install2))
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.pelvanex.shooterkiller3dassasin.hunterbloodzombieassault");
			
		} 
		
		if (GUI.Button(new Rect(1000f,390f,160f,55), "" , Install3))
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.dorvovia.extremestunttrailbikedirtfight");
			
		} 
		
		if (GUI.Button(new Rect(1000f,530f,160f,55), "" , Install4))
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=org.velvivio.zombieshootersniper3dassault");
			
		} 

		////////////////////////////////NAME/////////////////

        GUI.Label(new Rect(App1Position.x + 150f, App1Position.y + 25f, App1Dimension.x, App1Dimension.y), "Highway Traffic Racer", App1Name);
        // Each label starts 150 units to the right of and 25 units below its app button, so an
        // App2Position of (100,200) puts the name box at (250,225).
        GUI.Label(new Rect(App2Position.x + 150f, App2Position.y + 25f, App2Dimension.x, App2Dimension.y), "Sniper 3D Killer:Zombie Hunter", App2Name);
        GUI.Label(new Rect(App3Position.x + 150f, App3Position.y + 25f, App3Dimension.x, App3Dimension.y), "Extreme Stunt Trail Bike", App3Name);
        GUI.Label(new Rect(App4Position.x + 150f, App4Position.y + 25f, App4Dimension.x, App4Dimension.y), "Zombie Shooter: Sniper 3D", App4Name);
    }
}
