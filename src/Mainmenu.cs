/*
 * Drives the main menu. Start sets the time scale to 1, hides the exit and lobby panels and zeroes
 * the stored player score. Public methods switch panels or open the exit dialogue, and OnGUI
 * overlays a help image with a close button while help is true.
 */
using UnityEngine;

public class Mainmenu : MonoBehaviour 
{
	public GUIStyle exitbtn;
	public Texture helpscr;
	public GameObject exitmenu;
	public GameObject lobby;
	public GameObject mainmenu;
	public GameObject helpPanel;

	public bool help=false;
	void Start () 
	{
		Time.timeScale=1;
		exitmenu.gameObject.SetActive(false);
		lobby.gameObject.SetActive(false);
		PlayerPrefs.SetInt("Player Score",0);
	}
	
	
	void Update () 
	{
	
	}
	
	void OnGUI()
	{
		float rx = Screen.width / 1280f;
        float ry = Screen.height / 720f;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
        // Unity draws lower GUI depth values on top, so other OnGUI output with a depth below 5
        // covers this help screen.
        GUI.depth=5;

		if(help)
		{
			GUI.DrawTexture(new Rect(0,0,1280,720),helpscr);
			if (GUI.Button(new Rect(1050, 0, 120, 80), "",exitbtn))
			{
				// Clearing both the flag and the panel keeps them in step with healpbtn, which
				// sets both.
				help = false;
				helpPanel.SetActive(false);
			
			}
		}
	}
	public void playbtn()
	{
		mainmenu.SetActive(false);
		lobby.gameObject.SetActive(true);
	}
	public void healpbtn()
	{
		help=true;
		helpPanel.SetActive(true);
	}
	public void ratebtn()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.velvivio.stuntbikeextrememaddrivesimulator");
	}
	public void exitbtn1()
	{
		exitmenu.gameObject.SetActive(true);
	}
}
