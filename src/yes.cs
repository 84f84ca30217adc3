using UnityEngine;

/// <summary>
/// Green outline that follows the button of the selected background.
/// </summary>
public class yes : MonoBehaviour {
	int selected;
	public static bool  yes_;//в этом скрипте создаём "зелёную обводку" вокру того фона,который в данный момент выбран
	GameObject fon;
	private void Start () {
	// While this flag is true, fon_7 does not spawn another outline.
	yes_ = true;
	selected = PlayerPrefs.GetInt("fon",0);
	// The selected id must be from 1 to 7. Otherwise fon stays null and Update fails.
	if(selected == 1){fon = GameObject.Find("fon_1");}
	if(selected == 2){fon = GameObject.Find("fon_2");}
	if(selected == 3){fon = GameObject.Find("fon_3");}
	if(selected == 4){fon = GameObject.Find("fon_4");}
	if(selected == 5){fon = GameObject.Find("fon_5");}
	if(selected == 6){fon = GameObject.Find("fon_6");}
	if(selected == 7){fon = GameObject.Find("fon_7");}
	//тут ищем какой фон выбран и аозиционируемся за ним
	}
	
	private void Update () {
	transform.position = fon.transform.position; 
	// When the selection changes, the flag is cleared and the object removed so the new button can
	// spawn its own outline.
	if(PlayerPrefs.GetInt("fon",0) != selected){yes_ = false; Destroy(gameObject);}
	}
}
