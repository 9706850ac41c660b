/*
 * Builds every scene and prefab in code. Register gives Engine the four scene builders in build
 * order and stores three prefabs, and each builder, run when Engine loads its scene, creates
 * objects through the small helpers at the end and then wires the scripts to one another through
 * their public fields. Menu lays out four groups of buttons at different depths and hands the
 * groups to SwitchMenuScript. Level builds the same board, cameras, pause menu and score objects
 * for each level, and uses its name only for the restart button. Each call to Paint makes a new
 * material, so a scene's objects never share one with another load.
 */
using UnityEngine;

/// <summary>
/// The scenes Menu, Level1, Level2 and Level3 and the prefabs, built in code with the objects,
/// scripts and values the editor's scene files held. Missing art is a plain named material.
/// </summary>
public static class Scenes {

	// Scenes in build order, then the prefabs
	public static void Register () {
		// Build order sets the indices Menu 0, Level1 1, Level2 2 and Level3 3, which Engine
		// passes to OnLevelWasLoaded.
		Engine.AddScene("Menu", Menu);
		Engine.AddScene("Level1", () => Level("Level1"));
		Engine.AddScene("Level2", () => Level("Level2"));
		Engine.AddScene("Level3", () => Level("Level3"));

		// Row is built as a live object, then AddPrefab takes it off the live list, so it is
		// neither found nor updated; Menu loads it back by the key "Row".
		GameObject row = Shown("Row", 0, 0, 0, null, Paint("Row", 1, 1, 1));
		row.AddComponent<TextMesh>();
		Engine.AddPrefab("Row", row);
		GameObject message = Shown("MovingMessage", 0, 0, 0, null, Paint("Message", 1, 1, 1));
		message.AddComponent<TextMesh>();
		// Unlike Row, this key carries the folder: "Prefabs/MovingMessage".
		Engine.AddPrefab("Prefabs/MovingMessage", message);
		// Its renderer stands for the particles' own
		GameObject particles = Shown("Particles", 0, 0, 0, null, Paint("Particles", 1, 1, 1));
		particles.AddComponent<ParticleSystem>();
		Engine.AddPrefab("Prefabs/Particles", particles);
	}

	public static void Menu () {
		Material on = Paint("On", 1, 1, 0);
		Material off = Paint("Out", 0.5f, 0.5f, 0.5f);

		GameObject mainCamera = Make("MainCamera", 0, 0, -10, null);
		mainCamera.tag = "MainCamera";
		mainCamera.AddComponent<Camera>();
		// The quad sits half a unit in front of the camera at z -10 and is its child, so it covers
		// the view; its black material colour is what FadeCamera fades.
		FadeCamera fade = Shown("Fade", 0, 0, -9.5f, mainCamera.transform, Paint("Overlay", 0, 0, 0)).AddComponent<FadeCamera>();
		GameObject background = Shown("Background", 0, 0, 0, null, Paint("Background", 0.2f, 0.2f, 0.4f));
		// SwitchMenu has no renderer, so it is neither drawn nor clickable; it only holds the
		// background, speed and fade the buttons share.
		SwitchMenuScript switchMenu = Make("SwitchMenu", 0, 0, 0, null).AddComponent<SwitchMenuScript>();
		switchMenu.background = background.transform;
		switchMenu.speed = 1;
		switchMenu.fade = fade;

		// Main menu, in front of the background
		GameObject play = Switch("Play", 0, 3, -2, switchMenu, "chooseLevel", 1, on, off);
		GameObject options = Switch("Options", 0, 1, -2, switchMenu, "options", 1, on, off);
		GameObject scores = Switch("Scores", 0, -1, -2, switchMenu, "score", 1, on, off);
		// Exit is a plain Solid with an ExitScript, not a ChangementMenuScript, so it names no
		// menu.
		GameObject exit = Solid("Exit", 0, -3, -2, null, off);
		ExitScript exitScript = exit.AddComponent<ExitScript>();
		exitScript.materialOn = on;
		exitScript.materialOut = off;

		// Options, behind it
		Material focus = Paint("Focus", 1, 1, 1);
		Material noFocus = Paint("NoFocus", 0.5f, 0.5f, 0.5f);
		PlayerSNameBackupScript nameBackup = Make("NameBackup", 0, 0, 0, null).AddComponent<PlayerSNameBackupScript>();
		SensitivityBackupScript sensitivityBackup = Make("SensitivityBackup", 0, 0, 0, null).AddComponent<SensitivityBackupScript>();
		GameObject nameField = Field("NameField", 3, focus, noFocus);
		ChangePlayerSNameScript changeName = nameField.AddComponent<ChangePlayerSNameScript>();
		changeName.player = "Player";
		// Field added the OnClicOptionScript, so it is fetched back here; the background is copied
		// from it so both scripts hold the same object.
		changeName.clic = nameField.GetComponent<OnClicOptionScript>();
		changeName.background = changeName.clic.background;
		changeName.backupName = nameBackup;
		GameObject sensitivityField = Field("SensitivityField", 1, focus, noFocus);
		ChangeSensitivityScript changeSensitivity = sensitivityField.AddComponent<ChangeSensitivityScript>();
		changeSensitivity.sensitivity = "5";
		changeSensitivity.clic = sensitivityField.GetComponent<OnClicOptionScript>();
		changeSensitivity.background = changeSensitivity.clic.background;
		changeSensitivity.backupSensitivity = sensitivityBackup;
		// OptionsOutside sits at z 3, behind the fields at z 2, and holds both fields' click
		// scripts.
		GameObject outside = Solid("OptionsOutside", 0, 0, 3, null, Paint("Outside", 0.1f, 0.1f, 0.1f));
		outside.AddComponent<OutClicOptionScript>().clic = new OnClicOptionScript[] { changeName.clic, changeSensitivity.clic };
		GameObject optionsBack = Switch("OptionsBack", 0, -3, 2, switchMenu, "options", -1, on, off);

		// Levels to choose
		GameObject level1 = Switch("Level1", -4, 1, 2, switchMenu, string.Empty, 0, on, off);
		level1.GetComponent<ChangementMenuScript>().callScene = "Level1";
		GameObject level2 = Switch("Level2", 0, 1, 2, switchMenu, string.Empty, 0, on, off);
		level2.GetComponent<ChangementMenuScript>().callScene = "Level2";
		GameObject level3 = Switch("Level3", 4, 1, 2, switchMenu, string.Empty, 0, on, off);
		level3.GetComponent<ChangementMenuScript>().callScene = "Level3";
		GameObject levelBack = Switch("LevelBack", 0, -3, 2, switchMenu, "chooseLevel", -1, on, off);

		// Scores: a board with a column for each level
		GameObject board = Solid("Board", 0, 2, 2.5f, null, Paint("Board", 0.3f, 0.3f, 0.3f));
		GameObject[] boardLevels = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			// Columns at x -6, 0 and 6, just in front of the board at z 2.5; with their renderers
			// off, Show lists none and Engine.Click refuses them until a script turns them on.
			boardLevels[i] = Shown("BoardLevel" + (i + 1), 6 * i - 6, 2, 2.4f, board.transform, Paint("BoardLevel", 0.4f, 0.4f, 0.4f));
			boardLevels[i].renderer.enabled = false;
		}
		GameObject row = (GameObject)Resources.Load("Row");
		ScoreManagerScript scoreManager = Make("ScoreManager", 0, 0, 0, null).AddComponent<ScoreManagerScript>();
		scoreManager.maxScoreNb = 5;
		GameObject[] localLevels = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			// One button under each column, with level 1 to 3, all sharing one ScoreManager.
			localLevels[i] = Solid("LocalLevel" + (i + 1), 6 * i - 6, -2, 2, null, off);
			LoadScoreLocalScript local = localLevels[i].AddComponent<LoadScoreLocalScript>();
			local.materialOn = on;
			local.materialOut = off;
			local.displayScore = board;
			local.prefab = row;
			local.level = i + 1;
			local.loadScore = scoreManager;
		}
		GameObject deleteScores = Solid("DeleteScores", -4, -3, 2, null, off);
		deleteScores.AddComponent<DeleteDisplayingScoreScipt>().score = board;
		GameObject internetScores = Solid("InternetScores", 4, -3, 2, null, off);
		LoadScoreInternetScript internet = internetScores.AddComponent<LoadScoreInternetScript>();
		internet.materialOn = on;
		internet.materialOut = off;
		internet.prefab = row;
		internet.level1 = boardLevels[0];
		internet.level2 = boardLevels[1];
		internet.level3 = boardLevels[2];
		GameObject scoresBack = Switch("ScoresBack", 0, -4, 2, switchMenu, "score", -1, on, off);

		// The groups are set last, once every object exists; the score group has seven objects,
		// the others four.
		switchMenu.MainMenu = new GameObject[] { play, options, scores, exit };
		switchMenu.options = new GameObject[] { nameField, sensitivityField, outside, optionsBack };
		switchMenu.chooseLevel = new GameObject[] { level1, level2, level3, levelBack };
		switchMenu.score = new GameObject[] { board, localLevels[0], localLevels[1], localLevels[2], deleteScores, internetScores, scoresBack };
	}

	// One layout for every level
	public static void Level (string levelName) {
		Material on = Paint("On", 1, 1, 0);
		Material off = Paint("Out", 0.5f, 0.5f, 0.5f);

		GameObject controlsObject = Make("Controls", 0, 0, 0, null);
		controlManagerScript controls = controlsObject.AddComponent<controlManagerScript>();
		controls._Up = KeyCode.UpArrow;
		controls._Down = KeyCode.DownArrow;
		controls._Left = KeyCode.LeftArrow;
		controls._Right = KeyCode.RightArrow;
		controls._Pause = KeyCode.Escape;
		// These names match KeyCode, so the play command "press C" reaches the checkpoint key, L
		// and K the cheats.
		controls._Checkpoint = KeyCode.C;
		controls._CheatLife = KeyCode.L;
		controls._CheatScore = KeyCode.K;
		CallMenuPauseScript callMenu = controlsObject.AddComponent<CallMenuPauseScript>();

		GameObject plane = Shown("Plane", 0, 0, 0, null, Paint("Plane", 0.6f, 0.4f, 0.2f));
		planeMovementScript planeMovement = plane.AddComponent<planeMovementScript>();
		GameObject balls = Make("Balls", 0, 0, 0, null);
		// The ball starts one unit above Start at (-8, 0, -8); the play commands find it by the
		// name "Ball", the scripts below by the tag or the object.
		GameObject ball = Shown("Ball", -8, 1, -8, balls.transform, Paint("Ball", 0.8f, 0.8f, 0.8f));
		ball.tag = "Ball";
		ball.AddComponent<SphereCollider>();
		// Drag stays 0, so each Step moves the ball by its velocity without slowing it.
		ball.AddComponent<Rigidbody>();
		sphereManagerScript sphere = ball.AddComponent<sphereManagerScript>();
		sphere.speedCoefficient = 1;

		GameObject gameCamera = Make("GameCamera", -8, 11, -18, null);
		gameCamera.tag = "MainCamera";
		// Turned toward the ball's start, so the first frame already has it in view.
		gameCamera.transform.LookAt(ball.transform.position);
		Camera cameraInGame = gameCamera.AddComponent<Camera>();
		gameCamera.AddComponent<cameraFollowSphereScript>().followedObject = ball;

		// Pause menu, seen by its own camera
		GameObject menuCamera = Make("MenuCamera", 0, 50, -10, null);
		menuCamera.AddComponent<Camera>();
		MenuPauseCameraControlManagerScript menu = menuCamera.AddComponent<MenuPauseCameraControlManagerScript>();
		GameObject pauseLabel = Shown("PauseLabel", 0, 53, 0, null, Paint("Label", 1, 1, 1));
		pauseLabel.AddComponent<TextMesh>().text = "Pause";
		GameObject deadLabel = Shown("DeadLabel", 0, 53, 0, null, Paint("Label", 1, 0, 0));
		deadLabel.AddComponent<TextMesh>().text = "Dead";
		ChangementMenuPauseScript checkpointButton = Solid("CheckpointButton", 0, 51, 0, null, off).AddComponent<ChangementMenuPauseScript>();
		// This button sets checkpoint instead of a scene; the two below reload this level or go to
		// Menu.
		checkpointButton.checkpoint = true;
		ChangementMenuPauseScript restartButton = Solid("RestartButton", 0, 49, 0, null, off).AddComponent<ChangementMenuPauseScript>();
		restartButton.callScene = levelName;
		ChangementMenuPauseScript menuButton = Solid("MenuButton", 0, 47, 0, null, off).AddComponent<ChangementMenuPauseScript>();
		menuButton.callScene = "Menu";
		foreach (ChangementMenuPauseScript button in new ChangementMenuPauseScript[] { checkpointButton, restartButton, menuButton }) {
			button.materialOn = on;
			button.materialOut = off;
			button.game = controls;
			button.menu = menu;
			button.cameraInGame = cameraInGame;
		}

		// End first, so a finished level stops the countdown before it falls again
		endScript end = Solid("End", 8, 0, 8, null, Paint("End", 1, 0, 0)).AddComponent<endScript>();

		// Score, lives and name
		pointManagerScript score = Make("Score", 0, 0, 0, null).AddComponent<pointManagerScript>();
		score.points = 1000;
		score.coefficient = 50;
		score.scoreInGame = Text("ScoreText", -10, 10, 0);
		GameObject finalBoard = Shown("FinalBoard", 0, 10, 5, null, Paint("FinalBoard", 0, 0, 0));
		// FinalScore is a tenth of a unit in front of FinalBoard at z 5.
		score.scoreFinalBoard = Text("FinalScore", 0, 10, 4.9f);
		lifeManagerScript lives = Make("Lives", 0, 0, 0, null).AddComponent<lifeManagerScript>();
		lives.nbLives = 3;
		lives.lives = Text("LivesText", 10, 10, 0);
		score.lifeMgr = lives;
		Text("PlayerName", 0, 12, 0).AddComponent<displayPlayerSNameScript>();
		checkpointButton.score = score;

		startScript start = Solid("Start", -8, 0, -8, null, Paint("Start", 0, 1, 0)).AddComponent<startScript>();
		start.score = score;
		start.target = "Ball";
		GameObject bestScore = Make("BestScore", 10, 8, 0, null);
		// Text takes no parent, so both texts are attached to BestScore afterwards.
		Text("BestName", 10, 8, 0).transform.parent = bestScore.transform;
		Text("BestPoints", 12, 8, 0).transform.parent = bestScore.transform;
		ScoreManagerScript best = bestScore.AddComponent<ScoreManagerScript>();
		best.maxScoreNb = 5;
		best.displayBestScore = true;
		// end and score point at each other, as end reads the points and score.isfinished is set
		// to end below.
		end.currentPoint = score;
		end.coefficient = 30;
		end.finalBoard = new GameObject[] { finalBoard, score.scoreFinalBoard };
		end.score = best;
		end.target = "Ball";
		score.isfinished = end;

		// These links come after every object exists because the scripts refer to one another in
		// both directions.
		controls.levelFinished = end;
		callMenu.score = score;
		callMenu.ball = sphere;
		callMenu.cameraInGame = cameraInGame;
		callMenu.control = controls;
		callMenu.cameraMenu = menu;
		callMenu.lifeMgr = lives;
		menu.score = score;
		menu.ball = sphere;
		menu.game = controls;
		menu.cameraInGame = cameraInGame;
		menu.buttons = new GameObject[] { pauseLabel, deadLabel, checkpointButton.gameObject, restartButton.gameObject, menuButton.gameObject };
		menu.start = start;
		planeMovement.control = controls;
		planeMovement.angle = 10;
		planeMovement.sensitivity = 5;
		planeMovement.isfinished = end;
		planeMovement.gameOnPause = sphere;
		planeMovement.cheatLife = lives;
		planeMovement.cheatScore = score;

		// The board's elements, carried by the Plane
		Transform board = plane.transform;
		// Elements stand in rows at z -8, -4, 0 and 4, x from -8 to 8 in steps of 4, half a unit
		// up.
		Solid("Checkpoint", -4, 0.5f, -8, board, Paint("Checkpoint", 0, 0, 1)).AddComponent<checkpointScript>().target = "Ball";
		// Bonus and Malus share bonusLosingPointScript and differ in the sign of points, +100 or
		// -100; only Malus shows a message.
		GameObject bonus = Solid("Bonus", 0, 0.5f, -8, board, Paint("Bonus", 0, 1, 0));
		bonusLosingPointScript bonusPoints = bonus.AddComponent<bonusLosingPointScript>();
		bonusPoints.points = 100;
		// These scripts take the ball object itself; the others take the tag "Ball".
		bonusPoints.target = ball;
		bonusPoints.currentPoint = score;
		particlesManagerScipt particles = bonus.AddComponent<particlesManagerScipt>();
		particles.target = ball;
		particles.material = Paint("Sparkle", 1, 1, 0);
		GameObject malus = Solid("Malus", 4, 0.5f, -8, board, Paint("Malus", 1, 0, 0));
		bonusLosingPointScript malusPoints = malus.AddComponent<bonusLosingPointScript>();
		malusPoints.points = -100;
		malusPoints.target = ball;
		malusPoints.currentPoint = score;
		displayMessageScript message = malus.AddComponent<displayMessageScript>();
		message.target = ball;
		message.textToDisplay = "-100";
		message.myCamera = cameraInGame;
		message.speedMovementDisplayingPoints = 5;
		message.messageColor = Paint("MessageColor", 1, 0, 0);
		pauseDecrePointScript freeze = Solid("Freeze", 8, 0.5f, -8, board, Paint("Freeze", 0, 1, 1)).AddComponent<pauseDecrePointScript>();
		freeze.score = score;
		freeze.time = 5;
		freeze.gameOnPause = sphere;
		freeze.target = "Ball";
		loseLifeScript skull = Solid("Skull", -8, 0.5f, -4, board, Paint("Skull", 0, 0, 0)).AddComponent<loseLifeScript>();
		skull.lifeMgr = lives;
		skull.target = "Ball";
		bigAndSmallScript shrink = Solid("Shrink", -4, 0.5f, -4, board, Paint("Shrink", 1, 0, 1)).AddComponent<bigAndSmallScript>();
		shrink.coefficient = 0.5f;
		shrink.target = "Ball";
		accelerationScript boost = Solid("Boost", 0, 0.5f, -4, board, Paint("Boost", 1, 0.5f, 0)).AddComponent<accelerationScript>();
		boost.coefficient = 5;
		boost.target = "Ball";
		decelerationScript mud = Solid("Mud", 4, 0.5f, -4, board, Paint("Mud", 0.3f, 0.2f, 0)).AddComponent<decelerationScript>();
		mud.coefficient = 2;
		mud.target = "Ball";
		GameObject bumperBase = Shown("BumperBase", 8, 0.5f, -4, board, Paint("BumperBase", 0.5f, 0.5f, 0.5f));
		// The bumper is a child of its base, one unit further along z.
		bumperScript bumper = Solid("Bumper", 8, 0.5f, -3, bumperBase.transform, Paint("Bumper", 1, 1, 1)).AddComponent<bumperScript>();
		bumper.coefficient = 1;
		bumper.angle = new Vector3(0, 90, 0);
		bumper.target = "Ball";
		popUpScipt jump = Solid("Jump", -8, 0.5f, 0, board, Paint("Jump", 0, 0.5f, 1)).AddComponent<popUpScipt>();
		jump.target = "Ball";
		jump.end = Make("JumpEnd", 10, 1, 10, board);
		rotationScript spinner = Solid("Spinner", -4, 0.5f, 0, board, Paint("Spinner", 0.5f, 0, 1)).AddComponent<rotationScript>();
		spinner.coefficient = 3;
		spinner.gameOnPause = sphere;
		moveWallScript wall = Solid("Wall", 0, 0.5f, 4, board, Paint("Wall", 0.7f, 0.7f, 0.7f)).AddComponent<moveWallScript>();
		wall.move = new Vector3(6, 0, 0);
		wall.time = 3;
		wall.gameOnPause = sphere;
		appearingDisapearingScript blinker = Solid("Blinker", 4, 0.5f, 4, board, Paint("Blinker", 1, 1, 1)).AddComponent<appearingDisapearingScript>();
		blinker.disapearingTime = 2;
		blinker.control = sphere;
	}

	/// <summary>
	/// Every other helper builds on this one; a null parent leaves the object at the scene's root.
	/// </summary>
	static GameObject Make (string name, float x, float y, float z, Transform parent) {
		GameObject made = new GameObject(name);
		made.transform.parent = parent;
		made.transform.position = new Vector3(x, y, z);
		return made;
	}

	static GameObject Shown (string name, float x, float y, float z, Transform parent, Material material) {
		GameObject shown = Make(name, x, y, z, parent);
		shown.AddComponent<MeshRenderer>().material = material;
		return shown;
	}

	/// <summary>
	/// Engine.Enter and Engine.Exit need an enabled collider, so of these helpers only Solid
	/// objects, Field included, can be entered or left.
	/// </summary>
	static GameObject Solid (string name, float x, float y, float z, Transform parent, Material material) {
		GameObject solid = Shown(name, x, y, z, parent, material);
		solid.AddComponent<BoxCollider>();
		return solid;
	}

	static GameObject Text (string name, float x, float y, float z) {
		GameObject text = Shown(name, x, y, z, null, Paint("Text", 1, 1, 1));
		text.AddComponent<TextMesh>();
		return text;
	}

	static GameObject Switch (string name, float x, float y, float z, SwitchMenuScript switchMenu, string menu, int sens, Material on, Material off) {
		GameObject button = Solid(name, x, y, z, null, off);
		ChangementMenuScript change = button.AddComponent<ChangementMenuScript>();
		change.materialOn = on;
		change.materialOut = off;
		change.switchMenu = switchMenu;
		change.nameMenuLinked = menu;
		change.sens = sens;
		return button;
	}

	// A text field of the options, with its background
	static GameObject Field (string name, float y, Material focus, Material noFocus) {
		GameObject field = Solid(name, 0, y, 2, null, Paint(name, 1, 1, 1));
		field.AddComponent<GUIText>();
		field.AddComponent<TextMesh>();
		OnClicOptionScript clic = field.AddComponent<OnClicOptionScript>();
		// NameField gives NameBackground, a tenth of a unit behind the field and its child.
		clic.background = Shown(name.Replace("Field", "Background"), 0, y, 2.1f, field.transform, noFocus);
		clic.focusOn = focus;
		clic.focusOut = noFocus;
		return field;
	}

	static Material Paint (string name, float r, float g, float b) {
		Material material = new Material();
		material.name = name;
		// Alpha is always 1.
		material.color = new Color(r, g, b, 1);
		return material;
	}
}
