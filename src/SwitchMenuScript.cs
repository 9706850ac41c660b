/*
 * Switches between the main menu and a submenu by swinging the main camera around the background
 * object. Start fades in from black and hides every options, chooseLevel and score object. Update
 * does nothing until launchSwitch is true. It then turns the camera each frame in the direction
 * given by sens and shows or hides the group named by menuDisplay. It clears launchSwitch once the
 * camera reaches its resting angle.
 */
using UnityEngine;

public class SwitchMenuScript : MonoBehaviour {
	public Transform background;
	public bool launchSwitch;
	public float speed;

	public string menuDisplay;//Pour la gestion des transitions de menu

	public int sens;//Gestion du sens des Rotations
	public GameObject[] MainMenu;
	public GameObject[] options;
	public GameObject[] chooseLevel;
	public GameObject[] score;

	public FadeCamera fade;
	
	// Use this for initialization
	void Start () {
		if(fade!=null)
		{//Fondu a l'allumage
			fade.SetScreenOverlayColor(Color.black);
			// The overlay starts opaque black and fades to fully transparent over 5 seconds.
			fade.StartFade(new Color(0,0,0,0), 5.0f);
		}
		Screen.lockCursor = false;//Curseur visible
		launchSwitch = false;
		// Starting at +1 means the first switch turns toward the submenus.
		sens = +1;

		// Colliders are switched only when a Collider component exists, because reading .enabled
		// through a missing collider would throw.
		for (int i = 0; i < options.Length; i++) {
			options[i].renderer.enabled= false;
			if(options[i].GetComponent<Collider>())
			{
				options[i].collider.enabled = false;
			}
		}
		for (int i = 0; i < chooseLevel.Length; i++) {
			chooseLevel[i].renderer.enabled= false;
			if(chooseLevel[i].GetComponent<Collider>())
			{
				chooseLevel[i].collider.enabled = false;
			}
		}
		for (int i = 0; i < score.Length; i++) {
			score[i].renderer.enabled= false;
			if(score[i].GetComponent<Collider>())
			{
				score[i].collider.enabled = false;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(launchSwitch)//Lancement du Switch (oui/non)
		{
			// Forward direction: yaw grows from 0 toward 180, which brings the submenu into view.
			if(sens==+1)//Setup du sens des bouttons
			{

				Camera.mainCamera.transform.LookAt(background.transform.position);//Objectif de la Rotation				
				// Degrees turned per frame are speed*deltaTime*180. For example, speed 1 at 60 fps
				// gives 3 degrees per frame, so about one second for the 180 degree swing.
				Camera.mainCamera.transform.RotateAround(background.transform.position,Vector3.up,speed*Time.deltaTime*180);//Rotation effective
				
				// This block runs on every frame between 88 and 180 degrees, so it re-enables the
				// same objects repeatedly until the swing ends.
				if(Camera.mainCamera.transform.eulerAngles.y>88)//SHOWING des bouttons is over
				{
					if(menuDisplay=="options")
					{//Gestion SHOWING des bouttons
						for (int i = 0; i < options.Length; i++) {
							options[i].renderer.enabled= true;
							if(options[i].GetComponent<Collider>())
							{
								options[i].collider.enabled = true;
							}
						}
					}
					if(menuDisplay == "chooseLevel")
					{//Gestion SHOWING des bouttons
						for (int i = 0; i < chooseLevel.Length; i++) {
							chooseLevel[i].renderer.enabled= true;
							if(chooseLevel[i].GetComponent<Collider>())
							{
								chooseLevel[i].collider.enabled = true;
							}
						}
					}

					if(menuDisplay == "score")
					{//Gestion SHOWING des bouttons
						for (int i = 0; i < score.Length; i++) {
							score[i].renderer.enabled= true;
							if(score[i].GetComponent<Collider>())
							{
								score[i].collider.enabled = true;
							}
							// Score entries also show their child objects, which the Start hiding
							// loop does not touch.
							if(score[i].transform.GetChildCount()!=0)
							{
								for (int j = 0; j < score[i].transform.GetChildCount(); j++) {
									GameObject child = score[i].transform.GetChild(j).gameObject;
									child.renderer.enabled=true;
								}
							}
						}
					}
				
					// Only renderers of the main menu are hidden; its colliders stay as they are.
					for (int i = 0; i < MainMenu.Length; i++) {
						MainMenu[i].renderer.enabled= false;
					}
				}
				
				// An overshoot such as 183 is snapped back to exactly 180 with x at 0, and the
				// switch stops.
				if(Camera.mainCamera.transform.eulerAngles.y>180)//Update MainMenu
				{
					Camera.mainCamera.transform.eulerAngles = new Vector3(0,180,0);
					Camera.mainCamera.transform.position = new Vector3(0,Camera.mainCamera.transform.position.y,Camera.mainCamera.transform.position.z);
					launchSwitch = false;
				}
				
			}
			
			
			// Backward direction: the negative angle turns yaw from 180 back toward 0.
			if(sens ==-1)//Setup du sens des bouttons
			{
				Camera.mainCamera.transform.LookAt(background.transform.position);//Objectif de la Rotation
				Camera.mainCamera.transform.RotateAround(background.transform.position,Vector3.up,sens*speed*Time.deltaTime*180);//Rotation effective
				
				// Below 92 degrees the submenu is hidden again and the main menu shown.
				if(Camera.mainCamera.transform.eulerAngles.y<=92)//HIDING des bouttons is over
				{
					if(menuDisplay=="options")
					{//Gestion HIDING des bouttons
						for (int i = 0; i < options.Length; i++) {
							options[i].renderer.enabled= false;
							if(options[i].GetComponent<Collider>())
							{
								options[i].collider.enabled = false;
							}
						}
					}
					if(menuDisplay == "chooseLevel")
					{//Gestion HIDING des bouttons
						for (int i = 0; i < chooseLevel.Length; i++) {
							chooseLevel[i].renderer.enabled= false;
							if(chooseLevel[i].GetComponent<Collider>())
							{
								chooseLevel[i].collider.enabled = false;
							}
						}
					}

					if(menuDisplay == "score")
					{//Gestion HIDING des bouttons
						for (int i = 0; i < score.Length; i++) {
							score[i].renderer.enabled= false;
							if(score[i].GetComponent<Collider>())
							{
								score[i].collider.enabled = false;
							}
							if(score[i].transform.GetChildCount()!=0)
							{
								for (int j = 0; j < score[i].transform.GetChildCount(); j++) {
									GameObject child = score[i].transform.GetChild(j).gameObject;
									child.renderer.enabled=false;
								}
							}
						}
					}
					
					for (int i = 0; i < MainMenu.Length; i++) {
						MainMenu[i].renderer.enabled= true;//MainMenu
					}
				}

				// Passing below 0 wraps eulerAngles.y to near 360. For example, 2 minus a 3 degree
				// step reads 359, so this test catches the wrap and snaps to 0.
				if(Camera.mainCamera.transform.eulerAngles.y>350)//Update MainMenu
				{
					// Unlike the forward snap, x and z rotation are kept here and only yaw is
					// reset.
					Camera.mainCamera.transform.eulerAngles= new Vector3(Camera.mainCamera.transform.eulerAngles.x, 0, Camera.mainCamera.transform.eulerAngles.z);
					Camera.mainCamera.transform.position = new Vector3(0,Camera.mainCamera.transform.position.y,Camera.mainCamera.transform.position.z);
					launchSwitch = false;
				}
			}
		}

	}
}
