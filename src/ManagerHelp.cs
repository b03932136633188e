using UnityEngine;

public class ManagerHelp : MonoBehaviour {

	//-----------Object variable
	public GameObject tubePref;
	public GameObject candyPref;

	public GameObject planeManager;
	public GameObject spawnTube;

	public GameObject crtTube;
	public GameObject mainPlayer;
	public GameObject audioGame;

	public GameObject playerPoint;
	public GameObject candyPoint;

	public GameObject crtEffTouch;
	//----------Number variable
	public float tubeSize;

	//------Bool
	public bool hasPlay;
	public bool hasCall;
	private bool hasTube;
	private bool hasMove;
	private bool hasFlip;
	private bool hasStop;
	private bool hasCrash;
	private bool hasKick;
	//------Flood variable
	private float delayKick;
	private float delayTime = 0.2f;

	private float delayFlip;
	private float flipTimes;

	/// <summary>
	/// Walk distance past playerPoint for each tutorial step; reaching it ends the walk and
	/// triggers the crash.
	/// </summary>
	private float eachSize = 3.02f;

	private float delayTouch;
	//----------------FOr run
	private bool hasRun;

	private bool flipped;
	private bool crashPlayer;

	// Use this for initialization
	void Start () {
		crtEffTouch.SetActive(false);
		hasPlay = true;
	}


	void FixedUpdate() {
		if (hasPlay) {

			// hasCall makes this setup run once per round; OnResetPlay clears it to start the next
			// round.
			if (!hasCall) {
				hasCall = true;
				//-----Call Candy
				Instantiate(candyPref, candyPoint.transform.position, Quaternion.identity);

				//--Create Tube
				crtTube = (GameObject) Instantiate(tubePref, spawnTube.transform.position, Quaternion.identity);
				//-----Set chuan bi grow
				crtTube.SendMessage("UseAutoForHelp");

				//---Set delay grow
				delayTime = 0.5f;
			}

			//----Set delay time
			if (delayTime > 0) {
				// The grow starts 0.5 seconds after the tube spawns, and the tap effect shows with
				// it.
				delayTime -= Time.deltaTime;
				//----Grow tube
				if (delayTime <= 0) {
					//----set grow tube
					crtTube.SendMessage("OnGrowTube");

					CallActEffTouch();
				}
			}

			//---Set kick
			if (hasKick) {
				mainPlayer.SendMessage("OnSetKick");
				hasKick = false;
				// The tube rotates 0.5 seconds after the kick, matching the kick delay in
				// ControllerManagement.
				delayKick = 0.5f;
			}

			if (delayKick > 0) {
				//---decrase delaykick
				delayKick -= Time.deltaTime;
				if (delayKick <= 0) {
					//---Rotate tube
					crtTube.SendMessage("OnSetAngle");
				}
			}

			if (delayTouch > 0) {
				delayTouch -= Time.deltaTime;

				if (delayTouch <= 0) {
					//---Set de tap
					crtEffTouch.SetActive(false);
				}
			}

			//-------Set move
			if (hasTube) {
				//----kiem tra khoang cach voi player point
				if (mainPlayer.transform.position.x < playerPoint.transform.position.x + eachSize) {
					mainPlayer.transform.Translate(0.02f, 0, 0);
					//---Run
					if (!hasRun) {
						hasRun = true;
						mainPlayer.SendMessage("OnSetRun");
					}
					//----------------Flip
					if (!hasFlip) {
						hasFlip = true;
						// Arms the timed flips once per walk; SetFlip resets the count to zero.
						SetFlip();
					}
				} else { //----Neu toi vi tri cham
					hasTube = false;
					hasMove = true;
					hasStop = true;
					hasFlip = true;
					mainPlayer.SendMessage("OnSetIdle");
					OnCallCrash();

					//----Set lai vi tri
					mainPlayer.transform.position = new Vector3(playerPoint.transform.position.x + eachSize, 
					                                            mainPlayer.transform.position.y, mainPlayer.transform.position.z);
				}
			}

			//-------X set flip khi choi game help time 0.5s voi vi tri y > 0
			if (delayFlip > 0 && flipTimes < 2) {
				delayFlip -= Time.deltaTime;
				//----Set flip
				if (delayFlip <= 0) {
					CallActEffTouch();
					OnCallFlip();
					delayFlip = 0.5f;
					flipTimes ++;
				}
			}
			//---------Xu ly loai bo player va plane
			if (crashPlayer) {
				if (mainPlayer.transform.position.x > playerPoint.transform.position.x) {
					// Slides the player back twice as fast as the walk until it reaches
					// playerPoint.
					mainPlayer.transform.Translate(-0.04f, 0, 0);
				} else {
					mainPlayer.transform.position = playerPoint.transform.position;
					crashPlayer = false;
					// planeManager is told the crash is over before the next round is set up.
					planeManager.SendMessage("OnStopCrash");

					//---------Reset
					OnResetPlay();
				}
			}
		}
	}
	//------reset play
	private void OnResetPlay() {
		// Dropping the reference leaves the old tube under planeManager, where OnCallCrash
		// parented it.
		crtTube = null;
		hasCall = false;

		//---Bien run
		hasRun = false;
		hasFlip = false;
	}

	private void CallActEffTouch() {
		delayTouch = 0.4f;

		if (!crtEffTouch.activeSelf) {
			crtEffTouch.SetActive(true);
		}
	}

	private void CallCandyAudioGame() {
		audioGame.SendMessage("CallCandyAudio");
	}

	private void SetFlip() {
		delayFlip = 0.5f;
		//----Tinh Flip times
		flipTimes = 0;
	}
	//-------Set holding up stick
	private void OnFinishTube() {
		hasKick = true;
		audioGame.SendMessage("CallClickAudio");
	}

	private void OnCallFlip() {

		flipped = !flipped;
		mainPlayer.SendMessage("OnSetFlip", flipped); //---Gui thom cho display
		audioGame.SendMessage("CallFlipAudio");
	}

	//-----Call crash game
	private void OnCallCrash() {
		// Parenting to planeManager lets the tube move with the planes during the crash.
		crtTube.transform.parent = planeManager.transform;

		//-----------Goi Fall up
		planeManager.SendMessage("OnSetCrash");

		//--------Set crash player
		crashPlayer = true;
	}

	//------Xu ly lai cho Pray
	void OnSetMove2() {
		// Exact float equality: the lift happens only when y is exactly -0.4.
		if (mainPlayer.transform.position.y == -0.4f) {
			mainPlayer.transform.position += new Vector3(0, tubeSize / 2, 0);
		}
	}

	//-----Set lai Y player tra lai 1 sector don vi y
	private void OnSetPosYPlayerReturn() {
		// Lowers by a full tubeSize, while OnSetMove2 raises by only half.
		mainPlayer.transform.position -= new Vector3(0, tubeSize, 0);
	}
	//------Khi press down

	private void OnSetMove() {
		hasTube = true;

		audioGame.SendMessage("CallTubeAudio");
	}

	//-----Set show perfect
	private void SetPerfectScore() {
		audioGame.SendMessage("CallPerfectAudio");
	}
}
