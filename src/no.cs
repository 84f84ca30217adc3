using UnityEngine;

/// <summary>
/// Hold-to-preview for shop button a. Holding still shows the background, and swiping or releasing
/// removes it.
/// </summary>
public class no : MonoBehaviour {
public GameObject fon_see;//скрипт отвечает за кнопочки фонов
public int a;//показывает какой фон сейчас будет
bool dopysk;//где нажимается мышка
bool bilo;//был создан фон или нет, сейчас нет, а то бы при нажатии опять создавался фон
float time_go;// за сколько времени нажатия создастся фон
bool exit;//выход
	private void Update () {
	// Once background a has been bought, this button and its label buy(a) are destroyed. Each id
	// needs an object with the exact name buy(a).
	if(a == 2){if(PlayerPrefs.GetInt("fon_2",0) == 1){Destroy(gameObject);Destroy(GameObject.Find("buy(2)"));}}else
	if(a == 3){if(PlayerPrefs.GetInt("fon_3",0) == 1){Destroy(gameObject);Destroy(GameObject.Find("buy(3)"));}}else
	if(a == 4){if(PlayerPrefs.GetInt("fon_4",0) == 1){Destroy(gameObject);Destroy(GameObject.Find("buy(4)"));}}else
	if(a == 5){if(PlayerPrefs.GetInt("fon_5",0) == 1){Destroy(gameObject);Destroy(GameObject.Find("buy(5)"));}}else
	if(a == 6){if(PlayerPrefs.GetInt("fon_6",0) == 1){Destroy(gameObject);Destroy(GameObject.Find("buy(6)"));}}
	if(a == 7){if(PlayerPrefs.GetInt("fon_7",0) == 1){Destroy(gameObject);Destroy(GameObject.Find("buy(7)"));}}
	
	//если купили фон, то удаляем эту кнопку и надпись покупки

		if(cube_fon.yes == true){//если зажимаем кнопку фонов
	// Counts hold time at double speed, so 0.15 here is about 0.075 seconds of real time.
	time_go += Time.deltaTime*2;
		// A move of more than 0.15 world units after 0.1 counts as a swipe, which cancels the
		// preview.
		if(Mathf.Abs((cube_fon.pos_mouse).x-Camera.main.ScreenToWorldPoint(Input.mousePosition).x) > 0.15f && time_go > 0.1f){
		dopysk = true;}			
}
	// Resetting on release allows exactly one preview per hold.
	if(cube_fon.yes == false){dopysk = false; time_go = 0;}//для того, чтобы создался только один фон
	}
	
	private void OnMouseDown(){
	exit = false;
	}
	private void OnMouseDrag(){//создание фонов
	if(exit == false)
	{if(transform.localScale.x > 0.95f){transform.localScale -= new Vector3(1.2f,1.2f,0)*Time.deltaTime;}}
	if(cry_.STOP == false){
	// The preview appears once per hold, only after a short still hold. bilo prevents a clone
	// being made every frame.
	if(dopysk == false && time_go > 0.15f && bilo == false){		
		Instantiate(fon_see,fon_see.transform.position,fon_see.transform.rotation);
		// Each preview is found by its clone name fon_a(Clone). Sorting order -1 puts it behind
		// the game.
		if(a == 1){GameObject.Find("fon_1(Clone)").GetComponent<SpriteRenderer>().sortingOrder = -1;}else 
		if(a == 2){GameObject.Find("fon_2(Clone)").GetComponent<SpriteRenderer>().sortingOrder = -1;}else 
		if(a == 3){GameObject.Find("fon_3(Clone)").GetComponent<SpriteRenderer>().sortingOrder = -1;}else 
		if(a == 4){GameObject.Find("fon_4(Clone)").GetComponent<SpriteRenderer>().sortingOrder = -1;}else 
		if(a == 5){GameObject.Find("fon_5(Clone)").GetComponent<SpriteRenderer>().sortingOrder = -1;}else 
		if(a == 6){GameObject.Find("fon_6(Clone)").GetComponent<SpriteRenderer>().sortingOrder = -1;}else 
		if(a == 7){GameObject.Find("fon_7(Clone)").GetComponent<SpriteRenderer>().sortingOrder = -1;}	//если создался, то какой создался, то uploadим его на задний план, чтобы была игра видна
			bilo = true;
	}
	
	if(dopysk == true){//если мышка переносится на другое место, то уничтожаем старый фон
		if(a == 1){Destroy(GameObject.Find("fon_1(Clone)"));}else 
		if(a == 2){Destroy(GameObject.Find("fon_2(Clone)"));}else 
		if(a == 3){Destroy(GameObject.Find("fon_3(Clone)"));}else 
		if(a == 4){Destroy(GameObject.Find("fon_4(Clone)"));}else 
		if(a == 5){Destroy(GameObject.Find("fon_5(Clone)"));}else 
		if(a == 6){Destroy(GameObject.Find("fon_6(Clone)"));}else 
		if(a == 7){Destroy(GameObject.Find("fon_7(Clone)"));}		
		// exit stops further shrinking until the next press. The scale is reset because a swipe
		// can interrupt the shrink partway.
		bilo = false; exit = true;transform.localScale = new Vector3(1,1,0);}//после этого сразу же делаем кнопку прежнего размера, так как при переключении её могло не успеть увеличиться, и происходил пипец
	}
	}
	private void OnMouseUp(){//удаляем фон после того как отжали кнопку
	// Only removes the preview if one was actually created during this hold.
	if(cry_.STOP == false && bilo == true){	
		if(a == 1){Destroy(GameObject.Find("fon_1(Clone)"));}else 
		if(a == 2){Destroy(GameObject.Find("fon_2(Clone)"));}else 
		if(a == 3){Destroy(GameObject.Find("fon_3(Clone)"));}else 
		if(a == 4){Destroy(GameObject.Find("fon_4(Clone)"));}else 
		if(a == 5){Destroy(GameObject.Find("fon_5(Clone)"));}else 
		if(a == 6){Destroy(GameObject.Find("fon_6(Clone)"));}else 
		if(a == 7){Destroy(GameObject.Find("fon_7(Clone)"));}
		bilo = false;
	}
	transform.localScale = new Vector3(1,1,0);	//так же делаем кнопку прежнего размера, так как при переключении её могло не успеть увеличиться
	}
}
