/*
 * Runs the title menu. It builds a ring of wall objects around an 8 by 8 square, moves a highlight
 * through buttons with Up and Down wrapping at either end, and on Submit release loads scene 1 or
 * quits.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GUIControl : MonoBehaviour {
	public GameObject[] buttons;
	private int selected;

	public GameObject wallz;

	// Use this for initialization
	void Start () {
		selected = 0;
		// Each i places a top and a bottom cell; the column calls skip i=0 and i=7 so the four
		// corners are not placed twice.
		for(var i = 0; i < 8; i++){
			AddWall(i,0);
			AddWall(i,7);
			if(i!=0 && i!=7){
				AddWall(0,i);
				AddWall(7,i);
			}
		}

	}

	void AddWall(int x, int y){
		GameObject g = GameObject.Instantiate(wallz);
		// Subtracting 3.5 centres the 0..7 grid on the origin: x=0 goes to -3.5 and x=7 to 3.5.
		g.transform.position = new Vector3(x-3.5f, y-3.5f, 0f);
	}
	
	// Update is called once per frame
	void Update () {
		var up = Input.GetButtonDown("Up");
		var down = Input.GetButtonDown("Down");
		var sub = Input.GetButtonUp("Submit");

		if(up) {
			// Up from the first entry wraps to the last one, and Down from the last wraps to the
			// first.
			if(selected == 0)
				selected = buttons.Length - 1;
			else selected--;
		}
		else if(down) {
			if(selected == buttons.Length - 1)
				selected = 0;
			else selected++;
		}

		for(int i = 0; i < buttons.Length; i++){
			if(i == selected)
				buttons[i].GetComponent<Text>().color = Color.white;
			else
				buttons[i].GetComponent<Text>().color = Color.gray;
		}

		if(sub) {
			// Only entries 0 and 1 do anything; any other selection ignores Submit.
			switch(selected) {
			case 0:
				SceneManager.LoadScene(1);
				break;
			case 1:
				Application.Quit();
				break;
			}
		}
	}
}
