/*
 * Holds the scene's references and rewires them once the player picks a character. Start freezes
 * time and shows the choice menu. SelectPlayer takes "car", "bike", "motorbike" or "man". It
 * points the camera at the chosen object and switches off that object's own braking trigger and
 * crash check. It then arms these for the other characters under the chosen name, hands the
 * vertical look-ahead and the speed buttons to the chosen character, and tells every stop line and
 * walk trigger which tag scores.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The class must share its GameObject with a mainCharatcherSpeed component, because SelectPlayer
/// fetches that component from gameObject.
/// </summary>
public class GameVariables : MonoBehaviour
{
	// variabili di scena
	public string main;
	/// <summary>
	/// The main* objects carry each character's Animator and yDirectionCamera, and they feed
	/// carSpeed.car and the camera's mainTarget. The plain-named objects give the transform the
	/// camera follows and carry the collision component.
	/// </summary>
	public GameObject mainBici;
	public GameObject mainMacchina;
	public GameObject mainMoto;
	public GameObject mainUomo;
	public GameObject bici;
	public GameObject macchina;
	public GameObject moto;
	public GameObject uomo;
	/// <summary>
	/// Each AutoStop* object holds a BoxCollider2D and a carSpeed trigger that brakes one
	/// character's animation.
	/// </summary>
	public GameObject AutoStopbici;
	public GameObject AutoStopmacchina;
	public GameObject AutoStopmoto;
	public GameObject AutoStopuomo;
	/// <summary>
	/// This camera must carry SmoothCamera2D, because SelectPlayer sets its target and mainTarget.
	/// </summary>
	public Camera myCamera;
	/// <summary>
	/// MainCanvas is the character-choice menu and UiCanv is the in-game interface; Start and
	/// SelectPlayer keep exactly one of them enabled.
	/// </summary>
	public Canvas MainCanvas;
	public Canvas UiCanv;
	
	/// <summary>
	/// Each stop object carries a stop component whose mainChar decides whose halts score.
	/// </summary>
	public GameObject stop01;
	public GameObject stop02;
	public GameObject stop03;
	public GameObject stop04;
	public GameObject stop05;
	public GameObject stop06;

	/// <summary>
	/// Both objects carry manScoreUp, which adds a point when the collider tagged with their
	/// mainChar leaves.
	/// </summary>
	public GameObject walkStart;
	public GameObject walkEnd;

	// Use this for initialization
	void Start ()
	{
		// Time is frozen until a character is chosen, so physics and trigger callbacks wait for
		// SelectPlayer to wire everything.
		Time.timeScale = 0;
		MainCanvas.enabled = true;
		UiCanv.enabled = false;
	}

	public void SelectPlayer (string playerType)
	{
		// The interface turns on before any branch is taken, so it shows even for an unrecognised
		// playerType.
		UiCanv.enabled = true;
		//Modificate dalla scelta che fa l'utente
		if (playerType == "car") {
			//CAMERA
			myCamera.GetComponent<SmoothCamera2D> ().target = macchina.transform;
			// mainTarget is the object whose y rotation SmoothCamera2D reads for its horizontal
			// look-ahead.
			myCamera.GetComponent<SmoothCamera2D>().mainTarget = mainMacchina;

			//STOP AUTO
			AutoStopmacchina.GetComponent<BoxCollider2D>().enabled=false;
			// This carSpeed is disabled along with its collider. Otherwise its Update would reset
			// the car's Animator speed every frame: it adds 0.05 below 0.9 and snaps to 1, which
			// would also cut a player-boosted 1.3 back to 1.
			AutoStopmacchina.GetComponent<carSpeed>().enabled=false;
			// The player's own crash check is off. The other characters' collision components fire
			// when a collider tagged with their mainChar enters them.
			macchina.GetComponent<collision>().enabled=false;

			// Each non-player vehicle gets its brake trigger switched on and pointed at its own
			// animated object, so traffic slows when another character is inside it.
			AutoStopbici.GetComponent<carSpeed>().enabled=true;
			AutoStopbici.GetComponent<carSpeed>().car = mainBici;
			AutoStopbici.GetComponent<carSpeed>().mainCharName="car";
			AutoStopbici.GetComponent<BoxCollider2D>().enabled=true;
			bici.GetComponent<collision>().enabled=true;
			// The crash check compares the incoming collider's tag with "car", while the stop
			// lines below compare against "theCar". Each system therefore matches only colliders
			// tagged with its own exact string.
			bici.GetComponent<collision>().mainChar="car";

			AutoStopmoto.GetComponent<carSpeed>().enabled=true;
			AutoStopmoto.GetComponent<carSpeed>().car = mainMoto;
			AutoStopmoto.GetComponent<carSpeed>().mainCharName="car";
			AutoStopmoto.GetComponent<BoxCollider2D>().enabled=true;
			moto.GetComponent<collision>().enabled=true;
			moto.GetComponent<collision>().mainChar="car";

			// The pedestrian gets only a crash check here; its AutoStop trigger is left as it is
			// in every branch except "man".
			uomo.GetComponent<collision>().enabled=true;
			uomo.GetComponent<collision>().mainChar="car";

			//YDIRECTIONCAMERA
			mainUomo.GetComponent<yDirectionCamera>().enabled=false;
			// Only the chosen character's yDirectionCamera is enabled, so only it writes the north
			// and south flags into SmoothCamera2D each frame.
			mainMacchina.GetComponent<yDirectionCamera>().enabled=true;
			mainBici.GetComponent<yDirectionCamera>().enabled=false;
			mainMoto.GetComponent<yDirectionCamera>().enabled=false;

			// From here on, the speed buttons change the chosen character's animation speed.
			gameObject.GetComponent<mainCharatcherSpeed>().anim = mainMacchina.GetComponent<Animator>();

			// All six stop lines and both walk triggers receive the same tag, so only the player's
			// halts and crossings change the score.
			stop01.GetComponent<stop> ().mainChar = "theCar";
			stop02.GetComponent<stop> ().mainChar = "theCar";
			stop03.GetComponent<stop> ().mainChar = "theCar";
			stop04.GetComponent<stop> ().mainChar = "theCar";
			stop05.GetComponent<stop> ().mainChar = "theCar";
			stop06.GetComponent<stop> ().mainChar = "theCar";
			walkStart.GetComponent<manScoreUp>().mainChar = "theCar";
			walkEnd.GetComponent<manScoreUp>().mainChar = "theCar";
		} else if (playerType == "bike") {
			//CAMERA
			myCamera.GetComponent<SmoothCamera2D> ().target = bici.transform;
			// The wiring matches the car branch with the roles swapped: the bike is the player,
			// and the car and motorbike become braking traffic.
			myCamera.GetComponent<SmoothCamera2D>().mainTarget = mainBici;
			
			//STOP AUTO
			AutoStopbici.GetComponent<BoxCollider2D>().enabled=false;
			AutoStopbici.GetComponent<carSpeed>().enabled=false;
			bici.GetComponent<collision>().enabled=false;
			
			AutoStopmacchina.GetComponent<carSpeed>().enabled=true;
			AutoStopmacchina.GetComponent<carSpeed>().car = mainMacchina;
			AutoStopmacchina.GetComponent<carSpeed>().mainCharName="bike";
			AutoStopmacchina.GetComponent<BoxCollider2D>().enabled=true;
			macchina.GetComponent<collision>().enabled=true;
			macchina.GetComponent<collision>().mainChar="bike";
			
			AutoStopmoto.GetComponent<carSpeed>().enabled=true;
			AutoStopmoto.GetComponent<carSpeed>().car = mainMoto;
			AutoStopmoto.GetComponent<carSpeed>().mainCharName="bike";
			AutoStopmoto.GetComponent<BoxCollider2D>().enabled=true;
			moto.GetComponent<collision>().enabled=true;
			moto.GetComponent<collision>().mainChar="bike";
			
			uomo.GetComponent<collision>().enabled=true;
			uomo.GetComponent<collision>().mainChar="bike";
			
			//YDIRECTIONCAMERA
			mainUomo.GetComponent<yDirectionCamera>().enabled=false;
			mainMacchina.GetComponent<yDirectionCamera>().enabled=false;
			mainBici.GetComponent<yDirectionCamera>().enabled=true;
			mainMoto.GetComponent<yDirectionCamera>().enabled=false;

			gameObject.GetComponent<mainCharatcherSpeed>().anim = mainBici.GetComponent<Animator>();

			stop01.GetComponent<stop> ().mainChar = "theBike";
			stop02.GetComponent<stop> ().mainChar = "theBike";
			stop03.GetComponent<stop> ().mainChar = "theBike";
			stop04.GetComponent<stop> ().mainChar = "theBike";
			stop05.GetComponent<stop> ().mainChar = "theBike";
			stop06.GetComponent<stop> ().mainChar = "theBike";
			walkStart.GetComponent<manScoreUp>().mainChar = "theBike";
			walkEnd.GetComponent<manScoreUp>().mainChar = "theBike";
		} else if (playerType == "motorbike") {
			//CAMERA
			myCamera.GetComponent<SmoothCamera2D> ().target = moto.transform;
			// The motorbike is the player, and the bike and car get brake triggers and crash
			// checks named "motorbike".
			myCamera.GetComponent<SmoothCamera2D>().mainTarget = mainMoto;
			
			//STOP AUTO
			AutoStopmoto.GetComponent<BoxCollider2D>().enabled=false;
			AutoStopmoto.GetComponent<carSpeed>().enabled=false;
			moto.GetComponent<collision>().enabled=false;
			
			AutoStopbici.GetComponent<carSpeed>().enabled=true;
			AutoStopbici.GetComponent<carSpeed>().car = mainBici;
			AutoStopbici.GetComponent<carSpeed>().mainCharName="motorbike";
			AutoStopbici.GetComponent<BoxCollider2D>().enabled=true;
			bici.GetComponent<collision>().enabled=true;
			bici.GetComponent<collision>().mainChar="motorbike";
			
			AutoStopmacchina.GetComponent<carSpeed>().enabled=true;
			AutoStopmacchina.GetComponent<carSpeed>().car = mainMacchina;
			AutoStopmacchina.GetComponent<carSpeed>().mainCharName="motorbike";
			AutoStopmacchina.GetComponent<BoxCollider2D>().enabled=true;
			macchina.GetComponent<collision>().enabled=true;
			macchina.GetComponent<collision>().mainChar="motorbike";

			uomo.GetComponent<collision>().enabled=true;
			uomo.GetComponent<collision>().mainChar="motorbike";
			
			//YDIRECTIONCAMERA
			mainUomo.GetComponent<yDirectionCamera>().enabled=false;
			mainMacchina.GetComponent<yDirectionCamera>().enabled=false;
			mainBici.GetComponent<yDirectionCamera>().enabled=false;
			mainMoto.GetComponent<yDirectionCamera>().enabled=true;

			gameObject.GetComponent<mainCharatcherSpeed>().anim = mainMoto.GetComponent<Animator>();

			stop01.GetComponent<stop> ().mainChar = "theMotorbike";
			stop02.GetComponent<stop> ().mainChar = "theMotorbike";
			stop03.GetComponent<stop> ().mainChar = "theMotorbike";
			stop04.GetComponent<stop> ().mainChar = "theMotorbike";
			stop05.GetComponent<stop> ().mainChar = "theMotorbike";
			stop06.GetComponent<stop> ().mainChar = "theMotorbike";
			walkStart.GetComponent<manScoreUp>().mainChar = "theMotorbike";
			walkEnd.GetComponent<manScoreUp>().mainChar = "theMotorbike";
		} else if (playerType == "man") {
			//CAMERA
			myCamera.GetComponent<SmoothCamera2D> ().target = uomo.transform;
			// The pedestrian is the player, and all three vehicles get their brake triggers
			// enabled and aimed at their own animated objects.
			myCamera.GetComponent<SmoothCamera2D>().mainTarget = mainUomo;
			
			//STOP AUTO
			AutoStopuomo.GetComponent<BoxCollider2D>().enabled=false;
			// For "man", only AutoStopuomo's collider is switched off; its carSpeed is not touched
			// here.
			uomo.GetComponent<collision>().enabled=false;
			
			AutoStopbici.GetComponent<carSpeed>().enabled=true;
			AutoStopbici.GetComponent<carSpeed>().car = mainBici;
			AutoStopbici.GetComponent<carSpeed>().mainCharName="man";
			AutoStopbici.GetComponent<BoxCollider2D>().enabled=true;
			bici.GetComponent<collision>().enabled=true;
			bici.GetComponent<collision>().mainChar="man";
			
			AutoStopmacchina.GetComponent<carSpeed>().enabled=true;
			AutoStopmacchina.GetComponent<carSpeed>().car = mainMacchina;
			AutoStopmacchina.GetComponent<carSpeed>().mainCharName="man";
			AutoStopmacchina.GetComponent<BoxCollider2D>().enabled=true;
			macchina.GetComponent<collision>().enabled=true;
			macchina.GetComponent<collision>().mainChar="man";
			
			AutoStopmoto.GetComponent<carSpeed>().enabled=true;
			AutoStopmoto.GetComponent<carSpeed>().car = mainMoto;
			AutoStopmoto.GetComponent<carSpeed>().mainCharName="man";
			AutoStopmoto.GetComponent<BoxCollider2D>().enabled=true;
			moto.GetComponent<collision>().enabled=true;
			moto.GetComponent<collision>().mainChar="man";
			
			//YDIRECTIONCAMERA
			mainUomo.GetComponent<yDirectionCamera>().enabled=true;
			mainMacchina.GetComponent<yDirectionCamera>().enabled=false;
			mainBici.GetComponent<yDirectionCamera>().enabled=false;
			mainMoto.GetComponent<yDirectionCamera>().enabled=false;

			gameObject.GetComponent<mainCharatcherSpeed>().anim = mainUomo.GetComponent<Animator>();

			stop01.GetComponent<stop> ().mainChar = "theMan";
			stop02.GetComponent<stop> ().mainChar = "theMan";
			stop03.GetComponent<stop> ().mainChar = "theMan";
			stop04.GetComponent<stop> ().mainChar = "theMan";
			stop05.GetComponent<stop> ().mainChar = "theMan";
			stop06.GetComponent<stop> ().mainChar = "theMan";
			walkStart.GetComponent<manScoreUp>().mainChar = "theMan";
			walkEnd.GetComponent<manScoreUp>().mainChar = "theMan";
		}
		// This runs for every playerType, including unmatched ones, so the menu always closes and
		// time resumes at normal speed.
		MainCanvas.enabled = false;
		Time.timeScale = 1;
	}
}
