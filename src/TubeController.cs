/*
 * Drives a stick that grows and then turns. While it grows, each physics step adds speedTube to
 * currentTube and rescales the tube child so it extends upward from its starting base. Other
 * objects steer it by message: OnGrowTube starts growth, and OnSetStopTube or the auto limit stops
 * it, places a perfect marker once and notifies the manager. OnSetAngle turns it down to lie flat
 * and then asks the manager to move, while OnSetFallTube keeps turning it to -180.
 */
using UnityEngine;

public class TubeController : MonoBehaviour {
	public GameObject tube;
	public GameObject manager;
	public GameObject perfect;
	public GameObject currentPerfect;
	public float currentTube;
	public float speedTube;

	private float maxTube;
	private float beforePosBar;
	private float scaleBar;
	private float angleRoot;

	public bool hasRotate;
	public bool stopTube;
	public bool hasGrow;

	public bool hasDead;
	public bool hasAuto;
	
	private float opc;
	private bool createPerfect;
	// Use this for initialization
	void Start () {
		maxTube = 2.0f;
		scaleBar = tube.transform.localScale.y;
		beforePosBar = tube.transform.localPosition.y;
		if(!manager){
			manager = GameObject.FindGameObjectWithTag("manager");
			}
		}

	void UseAutoForHelp(){
		hasAuto = true;
		}
	
	void FixedUpdate () {
		//如果铁棍正在长长，那么调用OnSetCurrentTube
		if(hasGrow){
			OnSetCurrentTube();}
		//角度旋转,变小，为负数旋转
		if(hasRotate){
			// localRotation.z is a quaternion component between -1 and 1, so only angleRoot ends
			// the turn: at 10 degrees per step it reaches -90 after nine steps, and the tenth step
			// snaps it into place.
			if(transform.localRotation.z > -90 && angleRoot > -90) {
				angleRoot -= 10.0f; 
				transform.localRotation = Quaternion.Euler(0,0,angleRoot);
				}else{//当铁棍角度达到-90，放到固定位置
					transform.position = new Vector3(-1.165f,-0.765f, 0);				
					hasRotate = false;
					manager.SendMessage("OnSetMove");
					}
				}
		if(hasDead){
					//角度旋转,变小，为负数旋转
					if(transform.localRotation.z > -180 && angleRoot > -180) {
						angleRoot -= 10.0f; 
						transform.localRotation = Quaternion.Euler(0,0,angleRoot);
						}else{
							hasDead = false;						
						}
					}
		}
		
	
	
	
	void OnGUI(){
		if(tube.renderer.material.color.a < 0.5){
			tube.renderer.material.color = new Color(0.5f,0.4f,0.17f,0.5f);
			}
		OnDisplayTube();
		}
		
	//去除铁棍上的触发控制脚本
	void OnRemoveComponent(){
		Destroy(tube.gameObject.GetComponent<ControlTrigByTube>());
		}

	void OnSetCurrentTube(){
		//tube开始判断是否长长，如果长长，记录下当前长度
		if(currentTube < 150){
			currentTube += speedTube;
			OnDisplayTube();
			}
		}

	void OnCreateCheckPerfect(){
		if(!createPerfect){
			// Sets the marker at the tube's top edge, moved right by half the marker's width and
			// down by half its height.
			currentPerfect = Instantiate(perfect,new Vector3(tube.transform.position.x + perfect.transform.localScale.x / 2, tube.transform.position.y + tube.transform.localScale.y / 2 - perfect.transform.localScale.y / 2, tube.transform.position.z), Quaternion.identity) as GameObject;
			currentPerfect.transform.parent = transform;
			createPerfect = true;
			}
		}

	void OnDestroyPerfect(){
		if(currentPerfect){
			Destroy(currentPerfect.gameObject);
			}
		}

	//功能函数，当铁棍开始长长，调用此函数
	void OnGrowTube(){
		hasGrow = true;
		}	

	//当铁棍开始朝下转的时候
	void OnSetAngle(){
		if(!hasRotate){
			hasRotate = true;
			}
		}

	void OnSetFallTube(){
		if(!hasDead)	{
			hasDead = true;
			}
		}

	void OnSetStopTube(){
		if(!stopTube){
			stopTube = true;
			manager.SendMessage("OnSetSizeTubeCreate", tube.transform.localScale.y);
			OnCreateCheckPerfect();
			}
		hasGrow = false;
		}	

	//显示铁棍长度
	void OnDisplayTube(){
		if(!stopTube){
			//如果用于帮助，长度达到可以过嘎嘎中间的棍子长度，那么就自己停止下来
			if(hasAuto && currentTube >= 47)
				{
					// Help mode stops at 47 and sends OnFinishTube instead of OnSetSizeTubeCreate;
					// the rescale below still runs in this call.
					stopTube = true;
					hasGrow = false;
					OnCreateCheckPerfect();
					manager.SendMessage("OnFinishTube");
					}
			// Example: with maxTube 2 and currentTube 1, rate is 0.5, so the height halves and the
			// centre drops by a quarter of the start height, leaving the lower end of a centred
			// mesh where it was.
			float rate = currentTube / maxTube;
			float lastRate = 1 - rate;
			//控制铁棍缩放
			float scaleY = scaleBar * rate;
			tube.transform.localScale = new Vector3(0.03f,scaleY,1);
			tube.transform.localPosition = new Vector3(-0.015f, beforePosBar - lastRate * scaleBar / 2, 0);		
			}
		}

}
