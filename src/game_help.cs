using UnityEngine;

/// <summary>
/// Tutorial bomb that flies diagonally and reacts to the demo explosion.
/// </summary>
public class game_help : MonoBehaviour {
public GameObject plus_dva;
public GameObject s;
public GameObject game_over;
Vector2 velocity = new Vector2(2.5f, -2.5f);
public static bool stay;
Vector2 tyda;

	private void Start () {
	GetComponent<Rigidbody2D>().velocity = velocity;
	}
	
	private void Update () {
		Vector2 pos = transform.position;
		// Both flags must be set: the exploding bomb has gone off, and the blast circle is
		// touching this bomb.
		if(game_help_boom.bombom == true && game_help_bom.boom == true){//если взрыв происходит в точке, то получается, что бомба с большей скоростью отлетает в обратную сторону, чем была
		// The push direction runs away from the blast centre.
		tyda = pos - game_help_boom.pos_pos;//классический пример симметрии
		// The vector is scaled by 1.2 until it is at least 15 units from the bomb's position, so
		// the bomb always gets a strong kick. A bomb exactly at the blast centre gives a zero
		// vector, and this loop never ends.
		while((tyda-new Vector2(transform.position.x,transform.position.y)).magnitude < 15){tyda*=1.2f;}//так как при вычитании векторов, расстояние становится меньше, то увеличиваем конечный вектор на 20%;
		GetComponent<Rigidbody2D>().velocity = tyda;//делаем так, пока не получится большого расстояния,задача происходит в треугольниках, используется мало известная координатная геометрия
		// Both flags are cleared so the kick is applied only once.
		game_help_boom.bombom = false; game_help_bom.boom = false;
		}	
	}
	private void OnCollisionEnter2D(Collision2D col) {
	
	if(col.gameObject.tag != "box" && col.gameObject.tag != "s1"){stay = true;}
	
	if(col.gameObject.tag == "box"){
		if(col.collider.GetComponent<Renderer>().material.color == GetComponent<Renderer>().material.color){
			// Matching colour adds one point. The +2 popup is drawn below the bomb when the bomb
			// is near the top, at y 4.5 or higher, so it stays on screen.
			score.score_1+=1; if(transform.position.y < 4.5f){Instantiate(plus_dva,new Vector2(transform.position.x,transform.position.y + 0.5f),plus_dva.transform.rotation);}else
			{Instantiate(plus_dva,new Vector2(transform.position.x,transform.position.y - 0.5f),plus_dva.transform.rotation);}
			GameObject bomb = Instantiate (s, s.transform.position, s.transform.rotation) as GameObject; bomb.GetComponent<Renderer>().material.color = new Color(1,0.82f,0);
			
			game_help_line.t = false; line_.go_2 = true;
		} else {Instantiate(game_over,game_over.transform.position,game_over.transform.rotation);}
		Destroy(gameObject);
	}
}
}
