/*
 * Shows the saved Totalscore preference in the object named scoreText, rereading it every frame so
 * newly saved values appear at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class Init : MonoBehaviour 
{
	public static Init cInit;
	public int score;
	public Text scoretxt;

	public static int ilevelIndex=0;
	// Use this for initialization
	void Start () 
	{
		scoretxt=GameObject.Find("scoreText").GetComponent<Text>();
	}
	
	
	void Update () 
	{
		score=PlayerPrefs.GetInt("Totalscore");
		scoretxt.text=""+score;	
		
	}
}
