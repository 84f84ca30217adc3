/*
 * Keeps the saved background choice on screen. Each frame it fills in default "Sphere" and "fon"
 * preferences when they are absent. When the saved "fon" value differs from the one it last
 * spawned, it instantiates the matching prefab out of seven.
 */
using UnityEngine;



public class fon : MonoBehaviour 
{
	
	public GameObject fon_1;
	public GameObject fon_2;
	public GameObject fon_3;
	public GameObject fon_4;
	public GameObject fon_5;
	public GameObject fon_6;
	public GameObject fon_7;
	
	
	
	
	/// <summary>
	/// Number of the background prefab last instantiated. It is 0 until the first spawn, so the
	/// first frame with a valid saved value spawns one.
	/// </summary>
	int shown;
	
	void Update()
	{	
		if(!PlayerPrefs.HasKey("Sphere")){
			PlayerPrefs.SetInt("Sphere",3);
		}
		
		
		if(!PlayerPrefs.HasKey("fon")){
			// On a first run with no saved choice, background 1 is spawned and recorded in both
			// shown and the preference, so the comparison below does not spawn it a second time.
			Instantiate(fon_1,new Vector3(fon_1.transform.position.x,fon_1.transform.position.y,1),fon_1.transform.rotation);
			shown=1;
			PlayerPrefs.SetInt("fon",1);
		}
		
		// shown holds the background last spawned, so a new copy is made only when the saved fon
		// value changes; values outside 1 to 7 spawn nothing and retry every frame.
		if(shown != PlayerPrefs.GetInt("fon",0)){
			if(PlayerPrefs.GetInt("fon",0) == 1){
				// Each copy keeps the prefab's x and y but is placed at z 1.
				Instantiate(fon_1,new Vector3(fon_1.transform.position.x,fon_1.transform.position.y,1),fon_1.transform.rotation);
				shown = 1;
			}
			else if(PlayerPrefs.GetInt("fon",0) == 2){
				Instantiate(fon_2,new Vector3(fon_2.transform.position.x,fon_2.transform.position.y,1),fon_2.transform.rotation);
				shown = 2;
			}
			else if(PlayerPrefs.GetInt("fon",0) == 3){
				Instantiate(fon_3,new Vector3(fon_3.transform.position.x,fon_3.transform.position.y,1),fon_3.transform.rotation);
				shown = 3;
			}
			else if(PlayerPrefs.GetInt("fon",0) == 4){
				Instantiate(fon_4,new Vector3(fon_4.transform.position.x,fon_4.transform.position.y,1),fon_4.transform.rotation);
				shown = 4;
			}
			else if(PlayerPrefs.GetInt("fon",0) == 5){
				Instantiate(fon_5,new Vector3(fon_5.transform.position.x,fon_5.transform.position.y,1),fon_5.transform.rotation);
				shown = 5;
			}
			else if(PlayerPrefs.GetInt("fon",0) == 6){
				Instantiate(fon_6,new Vector3(fon_6.transform.position.x,fon_6.transform.position.y,1),fon_6.transform.rotation);
				shown = 6;
			}
			else if(PlayerPrefs.GetInt("fon",0) == 7){
				Instantiate(fon_7,new Vector3(fon_7.transform.position.x,fon_7.transform.position.y,1),fon_7.transform.rotation);
				shown = 7;
			}
			
		}
		
	}
}
