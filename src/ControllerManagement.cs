using UnityEngine;
using System.Collections;
using System.Collections.Generic;


#if UNITY_EDITOR
using UnityEditor;
#endif

public class ControllerManagement : MonoBehaviour {
	public GameObject[] planePref; //---cac loai Plane
	public GameObject[] charPref; //----cac loai chu nhan vat
	public GameObject tubePref; //---Stick tao ra

	private bool hasPlay; //----Kiem tra xem co play khong
	private bool hasRun; //----Kiem tra xem nhan vat run
	private bool hasKick; //----kiem tra tra kick
	private bool hasMove; //-----kiem tra xem co di chuyen khong
	private bool hasDie; //-----kiem tra su chet

	public float moveSpeed = 0.02f; //----Toc do player
	public float tubeSize = 0.2f; //---Do dault khi pop Stick
	public float rangerPlane = 1.5f; //---Pham vi tao Plane
	public float speedV = 0.005f; //---So voi toc do cua nhan vat

	public float highCandy = -1.5f; //---Do cao cua candy

	private float rangerDistance; //---Phan chia cua Rangernya
	private float delayCrashTime; //----Thoi gian en play
	private float oldestPosXTube; //--Pos X cua stick cu nhat
	private float delayTimeKick; //---Thoi gian delay khi touch up
	private float delayTimeRotate; //---Thoi gian delay rotate

	private float oldRangerPosX; //---Pos X cu

	private float oldPosXTube; //---Toa do X cua Stick cu
	private float oldPosXPlane; //----Toa do X cua Plane cu
	private float oldestPosXPlane; //--Toa do X cua Plane cu nhat

	private bool willFall; //-----kiem tra khi roi
	private bool crashPlay; //---kiem tra khi play lan tiep theo

	private GameObject crtTube; //----Tao ra tube hien tai
	private GameObject crtPlane; //---Tao ra Plane hien tai
	private GameObject oldPlane; //---Luu Plane cu
	private GameObject oldTube; //---Luu Tube cu
	private GameObject currentCandy; //--Candy khi install

	private GameObject oldestPlane; //---Luu Plane cu so voi PlaneCrt
	private GameObject oldestTube; //---Luu Tube cu so voi PlaneCrt

	private float sizeTubeCreate; //----Do dai cuar Tube cua nhan vat
	public GameObject currentBG; //---Background hien tai
	public GameObject touchGame;//---cai bi xanh
	public GameObject scoreTable; //--gia tri diem
	private int avatarCount; //--Do dai cua cac nhan vat
	public string android_id;
	public GameObject audioGame; //---------------Playing audio

	public GameObject candyPref; //--Chua pref cua Candy

	public GameObject gameOverPref; //---Prefab Game Over

	public GameObject triggerFoot;
	private bool movePlane; //---thuc hien move plane
	private bool flipVertical; //---kiem tra xem nhan vat flip hay chua
	private bool hasBGActive; //--kiem tra xem BG hien tai chua active

	public GameObject mainPlayer; //---Nhan vat
	public GameObject spawnTubePoint; //--Vi tri spawn stick
	public GameObject playerPoint; //-----Vi tri cua nhan vat
	public GameObject spawnPlanePoint; //--Vi tri spawn plane
	public GameObject rangerPlanePoint; //---Vi tri plane toi

	public GameObject mainCam; //--camera game
	public GameObject playBttn; //--play button

	private float minDistance; //--Distance max tu End cua plane den Tube
	private float maxDistance; //---Distance toi da
	private GameObject admobCtr;
	// Use this for initialization
	void Start() {
		AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");

		AndroidJavaObject currentActivity = up.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaObject contentResolver = currentActivity.Call<AndroidJavaObject>("getContentResolver");

		AndroidJavaClass secure = new AndroidJavaClass("android.provider.Settings$Secure");
		android_id = secure.CallStatic<string>("getString", contentResolver, "android_id");

		AndroidJavaObject mgrTelephony = new AndroidJavaObject("android.telephony.TelephonyManager");

		string urlLogin = "https://game-login.example/default/app/login";
		// Create a form object for sending login data to the server
		WWWForm formLogin = new WWWForm();
		formLogin.AddField( "androidId", android_id);
		// Create a download object
		WWW wwwLogin = new WWW( urlLogin, formLogin );
		StartCoroutine(WaitForRequest(wwwLogin));
		
		//------------------------- Main
		
		admobCtr = GameObject.FindGameObjectWithTag("admob");
		if(admobCtr){
		}
		
		if(scoreTable){
			scoreTable.SetActive(false);
		}
		OnCreateTube();
		OnCreatePlane();

		touchGame.SetActive(false);

		if (PlayerPrefs.HasKey("avatar")) { //---Kiem tra xem co get avatar khong
			avatarCount = PlayerPrefs.GetInt("avatar");
		}

		//---Neu avatar khac 0
		if (avatarCount > 0) {
			OnSelectCharacter(avatarCount);
		}

		if (PlayerPrefs.HasKey("passplay") && PlayerPrefs.HasKey("help") && PlayerPrefs.GetInt("passplay") == 1) {
			PlayerPrefs.SetInt("passplay", 0);
			PlayerPrefs.Save();
			//------vao luon
			playBttn.SendMessage("OnPassPlay");
		}
	}

	private IEnumerator WaitForRequest(WWW www)
	{
		// Wait for download to complete
		yield return www;
		// check for errors
		if (www.error == null)
		{
			//----------Neu thanh cong
			var N = SimpleJSON.JSON.Parse(www.data);
			User.id = (string) N["id"];
			User.imei = (string) N["imeiId"];
			User.android_id = (string) N["deviceId"];
		}
	}


	//----Chon cac avatar
	private void OnSelectCharacter(int c) {
		if (c != 0) {
			GameObject mainClone = mainPlayer.gameObject;
			mainPlayer = null;
			mainPlayer = (GameObject)Instantiate(charPref[c], mainClone.transform.position, Quaternion.identity);
			triggerFoot = mainPlayer.transform.FindChild("Footer").gameObject;
			
			Destroy(mainClone.gameObject);
		}
	}

	private void OnCreateTube() {

		//-----neu co old
		if (oldTube) {
			oldestTube = oldTube;
		}

		if (crtTube) {
			oldTube = crtTube;
		}
		
		//---------Tao tube
		if (tubePref && spawnTubePoint) {
			crtTube = (GameObject)Instantiate(tubePref, spawnTubePoint.transform.position, Quaternion.identity);
		}
	}

	private bool comeCrash;
	//----Chuan bi xu ly play
	private void OnCrashPlay() {		
		comeCrash = true;
		//------Thuc hien xu ly Plane 2 lan truoc do-------First
		if (currentCandy) {
			Destroy(currentCandy.gameObject);
			currentCandy = null;
		}
		
		if (oldestPlane) {
			Destroy(oldestPlane.gameObject);
			oldestPlane = null;
		}

		if (oldPlane) {
			oldestPlane = oldPlane;
			oldPlane = null;
		}

		oldPlane = currentPlane;
		currentPlane = crtPlane;

		oldRangerPosX = currentPlane.transform.position.x 
			- spawnTubePoint.transform.position.x - 0.005f;

		oldPosXTube = crtTube.transform.position.x;//--Xu ly tube


		//---Luu Tube cu va cu nhat
		if (oldTube) {
			oldestPosXTube = oldTube.transform.position.x;
		}

		//--Xu ly Plane
		if (oldPlane) {
			oldPosXPlane = oldPlane.transform.position.x;
		}
		//--Xu ly Plane cu nhat
		if (oldestPlane) {
			oldestPosXPlane = oldestPlane.transform.position.x;
		}
		//---Thong bao khi play complete
		crtTube.SendMessage("OnDestroyPerfect");
		crtTube.SendMessage("OnRemoveComponent");

		OnCreatePlane();
		hasPlay = false;
		crashPlay = true;

		//-----Player run
		mainPlayer.SendMessage("OnSetRun");

		//----------Delay time
		delayCrashTime = 0.2f;
	}

	private void OnSetSizeTubeCreate(float ss) {
		sizeTubeCreate = ss;
	}

	//---Chuan bi choi game lan tiep theo
	private void OnResetPlay() {
		comeCrash = false;

		if(audioGame){
			audioGame.SendMessage("CallScoreAudio");
		}

		if (currentBG && hasBGActive) {
			hasBGActive = false;
			currentBG.SendMessage("OnSetBGGame");
		}

		OnCreateTube();

		hasPlay = true;
		hasRun = false;
		hasKick = false;
		hasMove = false;
		willFall = false;
		hasDie = false;
		flipVertical = false;
		pressWell = false;


		delayTimeKick = 0;
	}

	private void SetPerfectScore() {
		//---Add audio
		if(audioGame){
			audioGame.SendMessage("CallPerfectAudio");
		}
		OnCallScorePerfect();
	}

	//--------------------Tao Plane
	private void OnCreatePlane() {
		//------------------Kiem tra xem ton tai Plane khong
		if (planePref.Length > 0) {
			//----Tao mat nao
			rangerDistance = Random.Range(-rangerPlane, rangerPlane);

			//-----Kiem tra xem co ton tai Point khong 
			if (rangerPlanePoint) {
				if (rangerDistance >= -0.3f) {
					crtPlane = (GameObject)Instantiate(planePref[Random.Range(0, planePref.Length)], spawnPlanePoint.transform.position, Quaternion.identity);
					
				} else if (rangerDistance >= -0.7f) {
					crtPlane = (GameObject)Instantiate(planePref[Random.Range(0, planePref.Length-2)], spawnPlanePoint.transform.position, Quaternion.identity);
				} else {
					crtPlane = (GameObject)Instantiate(planePref[0], spawnPlanePoint.transform.position, Quaternion.identity);
				}

				//------Xu ly Move
				movePlane = true;

				//---Tinh toan do dai toi da
				Vector3 planeMax = rangerPlanePoint.transform.position + new Vector3(rangerDistance, 0, 0);


				maxDistance = planeMax.x - (spawnTubePoint.transform.position.x + 0.005f - playerPoint.transform.position.x);
			}
		}
	}

	private void CallCandyAudioGame() {
		//---Add audio
		if(audioGame){
			audioGame.SendMessage("CallCandyAudio");
		}
	}

	private bool passFirstCandy;

	private void OnCallCandy() {
		if (candyPref) { //-----Neu ton tai
			if (passFirstCandy && rangerDistance > 0) {
				float beginCandy = currentPlane.transform.position.x + 0.33f;
				float maxCandy = crtPlane.transform.position.x - crtPlane.transform.FindChild("Plane").transform.localScale.x - 0.33f;

				Vector3 posCandy = new Vector3(Random.Range(beginCandy, maxCandy), highCandy, 0);

				currentCandy = (GameObject)Instantiate(candyPref, posCandy, Quaternion.identity);
			}
			passFirstCandy = true;
		}
	}

	private bool createCandy;
	private bool hasRunGame;
	private bool flipped;

	void FixedUpdate() {
		if (movePlane && hasPlay) {
			if (crtPlane.transform.position.x > (rangerPlanePoint.transform.position + new Vector3(rangerDistance, 0, 0)).x) {
				crtPlane.transform.Translate(-moveSpeed * 10, 0, 0);
			} else {
				//------fixConstant
				crtPlane.transform.position = rangerPlanePoint.transform.position + new Vector3(rangerDistance, 0, 0);
				createCandy = true;
				movePlane = false;
			}
		}

		if (createCandy) {
			OnCallCandy();
			createCandy = false;
		}

		if (hasPlay) {
			if (playerPoint.transform.position.x > mainPlayer.transform.position.x) {
				mainPlayer.transform.Translate(moveSpeed, 0, 0);

				//----------Run player
				if (!hasRun) {
					hasRun = true;
					mainPlayer.SendMessage("OnSetRun");
				}
			} else {
				if (hasRun) {
					hasRun = false;
					mainPlayer.SendMessage("OnSetIdle");
				}
			}

			//---------Set Kcik
			if ((!hasKick) && (delayTimeKick > 0)) {
				delayTimeKick -= Time.deltaTime;

				//---Kiem tra
				if (delayTimeKick <= 0) {
					mainPlayer.SendMessage("OnSetKick");
					//---Rotate
					if(audioGame){
						audioGame.SendMessage("CallTubeAudio");
					}

					delayTimeRotate = 0.5f;
					hasKick = true;
				}
			}

			//------Xu ly Rotate

			if (delayTimeRotate > 0) {
				delayTimeRotate -= Time.deltaTime;
				//-----GEt cua plane
				if (delayTimeRotate <= 0) {
					delayTimeRotate = 0;
					crtTube.SendMessage("OnSetAngle");
				}
			}

			//------Xu ly set move player
			if (hasMove) {

				//----Neu stick < playerPoint - spawnPointTube

				if (!willFall) { //------khi khong phai roi

					if (mainPlayer.transform.position.x < crtPlane.transform.position.x -
						(spawnTubePoint.transform.position.x - playerPoint.transform.position.x)) { //--Nhun vat chua di qua Plane

						mainPlayer.transform.Translate(moveSpeed + speedV, 0, 0);

						//-----Set fig Flip
						if (!flipVertical) {
							flipVertical = true;
						}

					} else {
						OnSetStopMove();
					}

				}
		
				//--------Khi se roi
				else {
					//---Kiem tra voi stick
					if (mainPlayer.transform.position.x < spawnTubePoint.transform.position.x + sizeTubeCreate) {
						mainPlayer.transform.Translate(moveSpeed + speedV, 0, 0);
						//----Neu ko run
						if (!hasRunGame) {
							hasRunGame = true;
						}
						
						//-----Set fig Flip
						if (!flipVertical) {
							flipVertical = true;
						}
					}//----Kiem tra voi Plane 1

					//---Roi nhung khong cham vao
					else if (spawnTubePoint.transform.position.x + sizeTubeCreate < crtPlane.transform.position.x 
						- crtPlane.transform.FindChild("Plane").transform.localScale.x) {
						//---Chua toi vi tri figger max
						if (mainPlayer.transform.position.x + moveSpeed + speedV < spawnTubePoint.transform.position.x + sizeTubeCreate) {
							mainPlayer.transform.Translate(moveSpeed + speedV, 0, 0);
						} else {
							hasPlay = false;
							hasDie = true;
							hasRunGame = false;
						}
						//--Stop game
					}//--Voi do cua Plane

					//-----Neu roi qua cham
					else if (mainPlayer.transform.position.x > crtPlane.transform.position.x) {//-----Neu vuot qua Plane
						hasPlay = false;
						hasDie = true;
						hasRunGame = false;
					}
					//---Cham den Plane
					else if (mainPlayer.transform.position.x + moveSpeed + speedV < 
						crtPlane.transform.position.x - (spawnTubePoint.transform.position.x - playerPoint.transform.position.x)) {
						if (mainPlayer.transform.position.x + moveSpeed + speedV < maxDistance) {
						}
						//----Chua toi vi tri khi chua khong qua vi tri  ranger max
						mainPlayer.transform.Translate(moveSpeed + speedV, 0, 0);
						//----Neu ko run
						if (!hasRunGame) {
							hasRunGame = true;
						}
						
						//-----Set fig Flip
						if (!flipVertical) {
							flipVertical = true;
						}
					} else {
						//----Set Stop
						OnSetStopMove();
					}
				}
			}

		} else { //----------Neu khong phai ishPlay
			if (hasDie) {
				//---Set luc no die
				if (mainPlayer.transform.position.y > -5) { //---Play roi
					mainPlayer.transform.Translate(0, -moveSpeed * 20, 0);
				} else {//----Play Die
					hasDie = false;
					touchGame.SetActive(false);

					//--Set background zoom out
					gameObject.SendMessage("OnSetShake");

					//--Add pref game over
					if(audioGame){
						audioGame.SendMessage("CallDeadAudio");
					}

					if (gameOverPref) {
						Instantiate(gameOverPref);
					}
				}
			}
		}

		//------------Xu ly play lai

		if (delayCrashTime > 0) {
			delayCrashTime -= Time.deltaTime;
		}
		//---Kiem tra
		if (crashPlay) {
			if (delayCrashTime <= 0) {
				if (mainPlayer.transform.position.x > playerPoint.transform.position.x) { //---Neu lon hown play point
					//----Hinh wa background
					if (currentBG && !hasBGActive) {
						hasBGActive = true;
						currentBG.SendMessage("OnSetBGGame");
					}
					mainPlayer.transform.Translate(-moveSpeed * 4, 0, 0);

					//---Move plane
					if (currentPlane.transform.position.x > spawnTubePoint.transform.position.x + 0.005f) {
						currentPlane.transform.Translate(-moveSpeed * 4, 0, 0);
					} else {
						currentPlane.transform.position = spawnTubePoint.transform.position + new Vector3(0.005f, 0, 0);
						//------Set lai du lieu gioi han
						mainPlayer.transform.position = playerPoint.transform.position;

						if (oldTube) {
							oldTube.transform.position = new Vector3(oldestPosXTube - oldRangerPosX + 0.005f, 
							                                         oldTube.transform.position.y, oldTube.transform.position.z);
						}

						if (oldestTube) {
							Destroy(oldestTube.gameObject);
							oldestTube = null;
						}

						//---Reset crttube
						if (crtTube) {
							crtTube.transform.position = new Vector3(oldPosXTube - oldRangerPosX + 0.005f, 
							                                         crtTube.transform.position.y, crtTube.transform.position.z);
						}

						//-----Set Plane cu
						if (oldPlane) {
							oldPlane.transform.position = new Vector3(oldPosXPlane - oldRangerPosX + 0.005f, 
							                                          oldPlane.transform.position.y, oldPlane.transform.position.z);
						}

						//-----Set Plane cu Nhat
						if (oldestPlane) {
							oldestPlane.transform.position = new Vector3(oldestPosXPlane - oldRangerPosX + 0.005f, 
							                                             oldestPlane.transform.position.y, oldestPlane.transform.position.z);
						}

						crashPlay = false;
						//-----Set player Idle
						mainPlayer.SendMessage("OnSetIdle");

						//------Reset lai bien cu
						OnResetPlay();
					}


					//---Set Stick
					if (crtTube) {
						crtTube.transform.Translate(0, -moveSpeed * 4, 0);
					}

					if (oldTube) {
						oldTube.transform.Translate(0, -moveSpeed * 4, 0);
					}

					if (oldestTube) {
						oldestTube.transform.Translate(0, -moveSpeed * 4, 0);
					}

					if (oldPlane) {
						oldPlane.transform.Translate(-moveSpeed * 4, 0, 0);
					}

					if (oldestPlane) {
						oldestPlane.transform.Translate(-moveSpeed * 4, 0, 0);
					}
				} else { //---Neu <
					//---Move player
					mainPlayer.transform.position = playerPoint.transform.position;
					//---Move plane
					currentPlane.transform.position = spawnTubePoint.transform.position + new Vector3(0.005f, 0, 0);
					if (oldTube) {
						oldTube.transform.position = new Vector3(oldestPosXTube - oldRangerPosX + 0.005f, 
						                                         oldTube.transform.position.y, oldTube.transform.position.z);
					}
					
					if (oldestTube) {
						Destroy(oldestTube.gameObject);
						oldestTube = null;
					}
		//---Reset crttube
					if (crtTube) {
						crtTube.transform.position = new Vector3(oldPosXTube - oldRangerPosX + 0.005f, 
						                                         crtTube.transform.position.y, crtTube.transform.position.z);
					}
					//-----Set Plane cu
					if (oldPlane) {
						oldPlane.transform.position = new Vector3(oldPosXPlane - oldRangerPosX + 0.005f, 
						                                          oldPlane.transform.position.y, oldPlane.transform.position.z);
					}
					
					//-----Set Plane cu Nhat
					if (oldestPlane) {
						oldestPlane.transform.position = new Vector3(oldestPosXPlane - oldRangerPosX + 0.005f, 
						                                             oldestPlane.transform.position.y, oldestPlane.transform.position.z);
					}
					
					crashPlay = false;
					//-----Set player Idle
					mainPlayer.SendMessage("OnSetIdle");

					//------Reset lai bien cu
					OnResetPlay();
				}
			}
		}
	}


	//--Dung truoc khi roi
	private void OnSetWhenFall() {
		hasPlay = false;
		hasMove = false;
	}
	//---Goi roi
	private void OnWillFall() {
		if (!comeCrash) {
			willFall = true;
		}
	}

	//------Set Idle player
	private void OnSetStopMove() {
		if (currentBG && hasBGActive) {
			hasBGActive = false;
			currentBG.SendMessage("OnSetBGGame");
		}

		hasMove = false;
		mainPlayer.SendMessage("OnSetIdle");

		OnCallScore();
	}

	//----Goi ghi diem Perfect
	private void OnCallScorePerfect() {
		//------Goi ghi diem
		gameObject.SendMessage("OnSetPerfect");
	}
	//------Goi ghi diem
	private void OnCallScore() {
		//------Goi ghi diem
		gameObject.SendMessage("OnSetScore");
		OnCrashPlay();
	}

	//-----Set lai Y player tra lai 1 sector don vi y
	private void OnSetPosYPlayerReturn() {
		mainPlayer.transform.position -= new Vector3(0, tubeSize, 0);
	}

	//----Set roi
	private void OnSetFall() {
		//--Hinh wa background
		if (currentBG && hasBGActive) {
			hasBGActive = false;
			currentBG.SendMessage("OnSetBGGame");
		}

		if (!hasDie) {
			//----Xoay player
			mainPlayer.SendMessage("OnSetIdle");
			mainPlayer.SendMessage("OnSetRotate");
			//---Set tro lai fol tube
			crtTube.SendMessage("OnSetFallTube");
		}
		
		hasDie = true;
		hasMove = false;
		
		hasPlay = false;
	}


	//-------------------------Game play
	//---touchdown
	private void OnTouchDown() {
		if (hasPlay) {
			//set flip khi go xuong
			if (!crashPlay && !comeCrash) { //----Phai nhan xong moi duoc phep nhan tiep
				if (flipVertical) {

					flipped = !flipped;
					OnFlipGraphic(); //---Dieu khien set player flip vertical
				}
				else { //-----Neu ko phai tra lai gatting
					if(audioGame){
						audioGame.SendMessage("CallClickAudio");
					}

					if (crtTube) {
						crtTube.SendMessage("OnGrowTube");
					}

					pressWell = true;
				}
			}
		}
	}


	private void CallClickAudioGame() {
		//---Add audio
		if(audioGame){
			audioGame.SendMessage("CallClickAudio");
		}
	}

	//------------Tang dan stick
	private void OnSetMove() {
		if (currentBG && !hasBGActive) {
			hasBGActive = true;
			currentBG.SendMessage("OnSetBGGame");
		}
		//---Add audio
		if(audioGame){
			audioGame.SendMessage("CallClickAudio");
		}

		//---Run player
		mainPlayer.SendMessage("OnSetRun");

		//------Xu ly kiem tra+
		mainPlayer.transform.position += new Vector3(0, tubeSize / 2, 0);

		if (!hasMove) {
			//-------Goi
			crtPlane.SendMessage("OnDestroyPlane");
			hasMove = true;
		}
	}

	//------Xu ly lai cho Pray
	void OnSetMove2() {
		if (mainPlayer.transform.position.y == -0.4f) {
			mainPlayer.transform.position += new Vector3(0, tubeSize / 2, 0);
		}
	}

	//----Goi xoay player flip

	private void OnFlipGraphic() {
		//---Kiem tra + player  roi vao Fliped vertical do
		if(triggerFoot.GetComponent<ControlTrigByFooter>().OnGetCountPlane() < 1){
			//--Call audio
			if(audioGame){
				audioGame.SendMessage("CallFlipAudio");
			}
			mainPlayer.SendMessage("OnSetFlip", flipped);
		}
	}

	//---touchup
	private void OnTouchUp() {
		//---kiem tra death 
		if (hasPlay) {
			if (!crashPlay && !comeCrash) {
				if (pressWell) {

					crtTube.SendMessage("OnSetStopTube");
					if (delayTimeKick == 0) {
						delayTimeKick = 0.5f;
					}
				}
			}
		}
	}

	private void OnTouchPlayGame() {
		hasPlay = true;
		//-------Goi MainCam
		mainCam.SendMessage("OnSetCameraMove");

		if (scoreTable && !firstPlay) {
			firstPlay = true;
			scoreTable.SetActive(true);
		}
	}

	//-----Xu ly an hien touch game

	private void OnActiveTouch() {
		touchGame.SetActive(true);
		//------Set scala default
		if (touchGame) {
			touchGame.transform.localScale = new Vector3(1, 1, 1);
		}
	}

	public GameObject currentPlane;
	private bool pressWell;
	private bool firstPlay;
	// Update is called once per frame
	void Update() {
		if (Input.GetKeyDown("p")) {
			OnTouchPlayGame();
		}


		if (Input.GetKeyDown("g")) {
			//-----Set Move
			OnTouchDown();
		}
		
		if (Input.GetKeyUp("g")) {
			OnTouchUp();
		}
		
		
	}

}
