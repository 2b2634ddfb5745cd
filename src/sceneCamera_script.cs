/*
 * Draws a pause button and a pause menu with the immediate-mode GUI, and stops the attached audio
 * once the static finishEnter flag or control.lostAllLife is set. Buttons are hidden by giving
 * their rects zero size. The static pause flag survives level loads, so both menu buttons clear
 * it.
 */
using UnityEngine;

public class sceneCamera_script : MonoBehaviour {
	private Rect button_Pause;

	private Rect button_mainMenu;
	private Rect button_restartLevel;

	public GUISkin guiskin;
	public static bool pause = false;
	public static bool finishEnter;
	void Update(){
		if(finishEnter){
			audio.Stop();
		}
	}
	void OnGUI(){
		GUI.skin = guiskin;
		// Integer division runs first: a 1080-pixel height gives 108 * 1.2 = 129.6, cast to 129.
		guiskin.button.fontSize = (int)(Screen.height/10*1.2f);
		if(finishEnter){
			button_Pause.width=0;
			button_Pause.height=0;
		}else{
			button_Pause.width=Screen.height/10;
			button_Pause.height=Screen.height/10;
		}
		button_Pause.y=Screen.height/50;
		button_Pause.x=Screen.width/2;
		
		button_mainMenu.y=Screen.height/10*4;
		button_mainMenu.x=Screen.width/10*2;
		
		button_restartLevel.y=Screen.height/10*8;
		button_restartLevel.x=Screen.width/10*2;


		if(pause){
			button_mainMenu.width=Screen.width/10*6;
			button_mainMenu.height=Screen.height/7;
		}else{
			button_mainMenu.width=0;
			button_mainMenu.height=0;
		}
		if(pause){
			button_restartLevel.width=Screen.width/10*6;
			button_restartLevel.height=Screen.height/7;
		}else{
			button_restartLevel.width=0;
			button_restartLevel.height=0;
		}
		
		if (GUI.Button(button_mainMenu, "Main Menu")){
			Application.LoadLevel("mainMenu");
			// Pausing sets the time scale to zero, and that value persists into the loaded level.
			Time.timeScale = 1;
			pause=false;
		}
		if (GUI.Button(button_restartLevel, "Restart")){
			Application.LoadLevel(Application.loadedLevelName); 
			Time.timeScale = 1;
			pause=false;
		}
		if (GUI.Button(button_Pause, "||")){
			if(!pause){
				Time.timeScale = 0;
				pause=true;
				audio.Stop();
			}else{
				Time.timeScale = 1;
				
				audio.Play();
				pause=false;
			}
		}
		if (control.lostAllLife) {
				audio.Stop();
		}
	}
}
