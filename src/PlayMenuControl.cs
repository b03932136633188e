/*
 * Starts play from this menu button on mouse release. The first press ever stores a help flag and
 * loads the help scene. Later presses, or OnPassPlay, tell the manager to begin and remove the
 * parent menu.
 */
using UnityEngine;

//当用户点击开始后控制开始游戏相关脚本生成
public class PlayMenuControl : MonoBehaviour {

	public GameObject manager;
	
	void Start () {
			
	}
	
	//当按下开始按钮时，通知控制脚本开始游戏，将本脚本移出场景
	void OnMouseUp () {
		if(PlayerPrefs.HasKey("help")){
			if(manager){
				manager.SendMessage("OnTouchPlayGame");
				Destroy(transform.parent.gameObject);
				}
			}else{
				PlayerPrefs.SetInt("help", 1);
				PlayerPrefs.Save();
				Application.LoadLevel("InHelp");
				}
		}

	void OnPassPlay(){
		if(manager){
				manager.SendMessage("OnTouchPlayGame");
				Destroy(transform.parent.gameObject);
				}
		}
}
