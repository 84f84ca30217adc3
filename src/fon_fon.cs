using UnityEngine;

public class fon_fon : MonoBehaviour {
/// <summary>
/// Background id that was selected when this object was created.
/// </summary>
int selected;//обозначает какой фон сейчас выбран
	private void Start () {
		selected = PlayerPrefs.GetInt("fon",0);
	}
	
	private void Update () {
	// This object lives only while its background stays selected.
	if(PlayerPrefs.GetInt("fon",0) != selected){Destroy(gameObject);}
	//если фон изменился, то убираем этот
	}
}
