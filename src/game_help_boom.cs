using UnityEngine;

public class game_help_boom : MonoBehaviour {
public static float boom;//когда происходит взрыв, то программа на компьютере очень долго ищет её, если искать просто так, поэтому здесь задаётся переменной время "взрыва"
public static Vector2 pos_pos;//записываем позицию бомбы для того, чтобы другие бомбы зналти где она взорвалась
public static bool bombom;//для проверки
float time_;//для определения взорвалась ли бомба по времени, если нет, то продолжаем, если да, то взрываем
public GameObject plus_dva;
public GameObject b;
public GameObject s;
public static bool stay;//если касаются бомба или кубик другой цвет не её цвета,то касается она стены(по ходу дела)
	private void Start () {
	// The first bomb starts at y -3 with a fuse of 3. Any other spawn is moved to (2, 0), launched
	// left, and gets a fuse of 6.
	boom = 3;
	time_ = 0;
	bombom = false;
	stay = false;
		if(transform.position.y != -3f){
	GetComponent<Rigidbody2D>().velocity = new Vector2(-3,1.5f);
	transform.position = new Vector2(2f,0f);
	boom = 6;
	}	
	//этот "if" отвечает за появление второго кубика, чтобы баланс выдерживался	
	}
	private void Update () {
	// The fuse runs at double speed, so a fuse of 3 goes off after 1.5 seconds.
	time_+= Time.deltaTime*2;
	if(time_ > boom){
	// The position is stored before destruction because other bombs read the blast centre from it.
	pos_pos = transform.position;
	bombom = true;}	
		if(time_ > boom){Destroy(gameObject);}		
	}
	private void OnCollisionEnter2D(Collision2D col) {
	if(col.gameObject.tag != "box" && col.gameObject.tag != "s1"){stay = true;}
	
	// Only a same-colour box reacts here. A mismatch does nothing.
	if(col.gameObject.tag == "box" && col.collider.GetComponent<Renderer>().material.color == GetComponent<Renderer>().material.color){
			if(transform.position.y < 4.5f){Instantiate(plus_dva,new Vector2(transform.position.x,transform.position.y + 0.5f),plus_dva.transform.rotation);}else
			{Instantiate(plus_dva,new Vector2(transform.position.x,transform.position.y - 0.5f),plus_dva.transform.rotation);}
			// The follow-up object is always placed at (2, -3) moving upward. Because y is -3 it
			// counts as the first bomb on Start and keeps the short fuse.
			GameObject c = Instantiate (s, s.transform.position, s.transform.rotation) as GameObject; c.transform.position = new Vector2(2,-3); c.GetComponent<Rigidbody2D>().velocity = new Vector2(0,1.7f);
			Instantiate(b, b.transform.position, b.transform.rotation);
		Destroy(gameObject);
	}
}

}
