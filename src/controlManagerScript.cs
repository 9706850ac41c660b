using UnityEngine;

/// <summary>
/// Turns key events into flags. Held keys (tilt) clear on release; one-shot keys (pause,
/// checkpoint, cheats) are only set here, so the reader must reset them after acting.
/// </summary>
public class controlManagerScript : MonoBehaviour {
	public endScript levelFinished;
	// Control keys to move the plane
	public KeyCode _Up;
	bool up_;
	public KeyCode _Down;
	bool down_;
	public KeyCode _Left;
	bool left_;
	public KeyCode _Right;
	bool right_;
	// Pause touch key
	public KeyCode _Pause;
	bool pause_;
	// Checkpoint debug
	public KeyCode _Checkpoint;
	bool checkpoint_;
	// Cheat touch for life
	public KeyCode _CheatLife;
	bool cheatLife_;
	// Cheat touch
	public KeyCode _CheatScore;
	bool cheatScore_;
	
	// Accessor
	public bool up
	{
		get{return up_;}
		set{up_ = value;}
	}
	
	// Accessor
	public bool down
	{
		get{return down_;}
		set{down_ = value;}
	}
	
	// Accessor
	public bool left
	{
		get{return left_;}
		set{left_ = value;}
	}
	
	// Accessor
	public bool right
	{
		get{return right_;}
		set{right_ = value;}
	}
	
	// Accessor
	public bool pause
	{
		get{return pause_;}
		set{pause_ = value;}
	}
	
	// Accessor
	public bool checkpoint
	{
		get{return checkpoint_;}
		set{checkpoint_ = value;}
	}
	
	// Accessor
	public bool cheatLife
	{
		get{return cheatLife_;}
		set{cheatLife_ = value;}
	}
	
	// Accessor
	public bool cheatScore
	{
		get{return cheatScore_;}
		set{cheatScore_ = value;}
	}
	// Use this for initialization
	void Start () {
		lockMouse();
	}
	
	// Update is called once per frame
	void Update () {
		// Input
		if(Input.GetKeyUp(_Pause)){
			// Pause game
			pause_ = true;
		}
		// Key-up rather than key-down, so a single press raises the flag once when the key is
		// released.
		if(Input.GetKeyUp(_Checkpoint)){
			// Load checkpoint
			checkpoint_ = true;
		}
		if(Input.GetKeyUp(_CheatLife)){
			// Cheat life
			cheatLife_ = true;
		}
		if(Input.GetKeyUp(_CheatScore)){
			// Cheat score
			cheatScore_ = true;
		}
		// Down and up are both checked in the same frame, so a press and release that land in one
		// frame leave the flag false.
		if (Input.GetKeyDown (_Up)) {
			up_ = true;
		}
		if (Input.GetKeyUp (_Up)) {
			up_ = false;
		}
		if (Input.GetKeyDown (_Down)) {
			down_ = true;
		}
		if (Input.GetKeyUp (_Down)) {
			down_ = false;
		}
		if (Input.GetKeyDown (_Left)) {
			left_ = true;
		}
		if (Input.GetKeyUp (_Left)) {
			left_ = false;
		}				
		if (Input.GetKeyDown (_Right)) {
			right_ = true;
		}
		if (Input.GetKeyUp (_Right)) {
			right_ = false;
		}																																		
	}

	// Method to lock mouse (not appear anymore while playing)
	public void lockMouse(){
		// Hides and locks the cursor for keyboard play; unLockMouse undoes it.
		Screen.lockCursor = true;
	}
	
	// Method to unlock mouse (appear again)
	public void unLockMouse(){
		Screen.lockCursor = false;
	}
}
