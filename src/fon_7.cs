using UnityEngine;

/// <summary>
/// Shop button for background 7 in the swipeable strip. Dragging moves it with the other buttons,
/// releasing snaps it to one of five fixed screen slots, and a click either selects the background
/// or opens the purchase dialog.
/// </summary>
public class fon_7 : MonoBehaviour {
	public GameObject yes_;
	public GameObject cry;
	public GameObject sure;
	public GameObject no_;
	private int money_;
	private BoxCollider2D collider;//скрип бокса при купленном фоне "7"                        
	private Vector2 pos;
	private Vector2 pos_transform;//координаты расположения фона, только без "-", поэтому такие модефикации
	private bool dopysk;//песок куда нажал
	public static bool down;//проверка можно ли всплыть окошку "вы уверенны?"(только для одного фона надо)
	private bool exit;//выход с фона
	
	/// <summary>
	/// Screen size is read once in Start, so the slot positions do not follow a later resize.
	/// </summary>
	private float screenW, screenH;   //переменные отвечают за длину и ширину экрана          
	private float speed = 0.01f;//переменная отвечает за скорость перемещения кубика за мышкой   
	private float progress = 1.01f;//переменная отвечает за прогресс перемещения кубика(по какой оси будет двигатся кубик) 
	private float speed_2 = 0.01f;
	/// <summary>
	/// Keeps the last drag point so that after release the button settles where it was let go
	/// instead of jittering around the press point.
	/// </summary>
	private Vector2 pos_pos = cube_fon.pos_mouse;//нужна для перемещения кубика в определённые точки, то есть если не будет этой переменной, то кубик будет вечно плясать,а он это не должен

	private void Start () {
	screenW = Screen.width; screenH = Screen.height;
	collider = gameObject.GetComponent<BoxCollider2D>();
	
	if(PlayerPrefs.GetInt("fon_7",0) == 1){
		// After purchase the collider is enlarged and centred, which changes where presses on this
		// button register.
		collider.offset = new Vector2(0f,0f); collider.size = new Vector2(5.072464f,8.695652f); 
	}//если куплено, то меняем скрипт бокса
	
	Vector2 pp; 
	// Slot 21.5/10 of the screen width puts this button at the far right of the strip, outside the
	// screen until the strip is swiped.
	pp.x = (screenW*21.5f)/10f; pp.y = (screenH*2.2f)/10f;                                   
	pp = Camera.main.ScreenToWorldPoint (pp);                                                  
	transform.position = pp;//расположение кнопки
	}
	
	private void Update () {
	// The outline is only spawned while no other outline exists. yes.yes_ stays true for as long
	// as an outline lives, which prevents one instance per frame.
	if(PlayerPrefs.GetInt("fon",0) == 7 && !yes.yes_){Instantiate(yes_,transform.position,transform.rotation);}//создание зелёной обводки
	if(cube_fon.yes){//здесь происходит перемещение кубика
	speed_2 = 0.01f;
	// Until a drag is confirmed, the start point is re-captured every frame, so small movements of
	// the press do not shift the button.
	if(dopysk == false){pos_pos = cube_fon.pos_mouse; pos_transform = transform.position;}//здесь мы устанавливаем куб на свои места, чтобы он своенравно не двигался
				
	// A drag only begins once the pointer has moved more than 0.15 world units from the press
	// point. After that, dopysk keeps it going even if the pointer comes back.
	if(Mathf.Abs(cube_fon.pos_mouse.x-Camera.main.ScreenToWorldPoint(Input.mousePosition).x) > 0.15f || dopysk == true){
	transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2((Camera.main.WorldToScreenPoint(pos_transform)).x+(progress*Input.mousePosition.x-Camera.main.WorldToScreenPoint(cube_fon.pos_mouse).x),0)).x,transform.position.y), speed);
	//чтобы кубики при перетаскивании постоянно за нами двигались, "progress" отвечает за замедление по X, а "speed" за перемещение	
	pos_pos = Camera.main.ScreenToWorldPoint(progress*Input.mousePosition);//когда отпускаем, то кубик на этом же месте
	dopysk = true;
	// Speed grows to 0.1 and progress to 1.2 over a long drag, so the button catches up with the
	// pointer faster the longer the drag lasts.
	if(speed < 0.1f){speed += 0.01f;}if(progress < 1.2f){progress += 0.0001f;}//здесь увеличиваем скорость кубика, чтобы быстрее возвращался, когда вытаскиваешь, и уменьшаем замедление, чтобы опять быстрее возвращался
}
	}
	if(!cube_fon.yes && !lift.lift_go){//если отпускаем лупу, то
		dopysk = false; 
		speed = 0.01f; progress = 1.01f;//возвращаем скорости на место
		// While fon_1.swipe is 1, the button returns to its drag offset instead of snapping to a slot.
		if(fon_1.swipe == 1 && Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(Camera.main.WorldToScreenPoint(pos_transform).x+Camera.main.WorldToScreenPoint(pos_pos).x-Camera.main.WorldToScreenPoint(cube_fon.pos_mouse).x,0)).x) > 0.1f){//если фон 1, то возвращение слегка другое
		transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(Camera.main.WorldToScreenPoint(pos_transform).x+Camera.main.WorldToScreenPoint(pos_pos).x-Camera.main.WorldToScreenPoint(cube_fon.pos_mouse).x,0)).x,transform.position.y), 0.1f);
	} else
		if(Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2((screenW*8.3f)/10f,0)).x) <= Camera.main.ScreenToWorldPoint(new Vector2((screenW*6.65f)/10f,0)).x || transform.position.x < Camera.main.ScreenToWorldPoint(new Vector2((screenW*8.3f)/10f,0)).x){
		transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2((screenW*8.3f)/10f,0)).x,transform.position.y), speed_2);
		// Snap speed at the edge slots ramps up by 0.06 per unscaled second, capped at about 0.06,
		// so it is independent of time scale.
		if(speed_2 < 0.06f){speed_2 += 0.06f*Time.unscaledDeltaTime;}
	} else
		if(Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2((screenW*11.6f)/10f,0)).x) <= Camera.main.ScreenToWorldPoint(new Vector2((screenW*6.65f)/10f,0)).x){
		transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2((screenW*11.6f)/10f,0)).x,transform.position.y), 0.02f);
	} else 
	if(Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2((screenW*14.9f)/10f,0)).x) <= Camera.main.ScreenToWorldPoint(new Vector2((screenW*6.65f)/10f,0)).x){
		transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2((screenW*14.9f)/10f,0)).x,transform.position.y), 0.02f);
	} else
	if(Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2((screenW*18.2f)/10f,0)).x) <= Camera.main.ScreenToWorldPoint(new Vector2((screenW*6.65f)/10f,0)).x){
		transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2((screenW*18.2f)/10f,0)).x,transform.position.y), 0.02f);
	} else 
	if(Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2((screenW*21.5f)/10f,0)).x) <= Camera.main.ScreenToWorldPoint(new Vector2((screenW*6.65f)/10f,0)).x  || transform.position.x > Camera.main.ScreenToWorldPoint(new Vector2((screenW*21.5f)/10f,0)).x){
		transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2((screenW*21.5f)/10f,0)).x,transform.position.y), speed_2);
		if(speed_2 < 0.06f){speed_2 += 0.06f*Time.unscaledDeltaTime;}
		}
	}
	// down marks this button as the one that opened the confirm dialog, so only this button acts
	// on the shared sure_obj.buy flag.
	if(sure_obj.buy && down == true){//если подтвердили покупку, то
		// money_ was read when the dialog opened. Example: 730 coins leaves 630 saved.
		down = false; sure_obj.buy = false; money_ -= 500; PlayerPrefs.SetInt("money",money_);PlayerPrefs.SetInt("fon_7",1);
		collider.offset = new Vector2(0f,0f); collider.size = new Vector2(5.072464f,8.695652f); }
}

	private void OnMouseUp(){
	if(cry_.STOP == false && exit == false){	
		// A click only counts if no drag happened and fon_1.swipe is 0.
		if(dopysk == false && fon_1.swipe == 0){//если куплено, то изменяем фон, если нет, то просим купить фон
			// The confirm dialog needs at least 500 coins. With fewer coins the cry window opens
			// instead and nothing is bought.
			if(PlayerPrefs.GetInt("fon_7",0) == 1){ PlayerPrefs.SetInt("fon",7); } else { money_ = PlayerPrefs.GetInt("money",0);if(money_ >= 500){ Instantiate(sure,sure.transform.position,sure.transform.rotation); down = true; } else { Instantiate(cry,cry.transform.position,cry.transform.rotation); } }
		}	//создаём окошки, когда надо изменить фон, здесь down обозначает, что если сейчас поменяем фон, то мы смогли купить фон или нет, если сможем, то куб будет обратно катиться
	}
	// Restores the size that was shrunk by pressing, whether or not the click did anything.
	transform.localScale = new Vector3(0.29f,0.3004f,0);	
	}
	
	
	private void OnMouseDown(){
	exit = false;
	}
	private void OnMouseDrag(){
	// The press-shrink is skipped when background 7 is already selected.
	if(cube_fon.yes == true && exit == false && PlayerPrefs.GetInt("fon",0) != 7){//здесь происходит уменьшение кубика при нажатии
	if(transform.localScale.x > 0.27f){transform.localScale -= new Vector3(1f,1f,0)*Time.deltaTime;}
	}
	}

}
