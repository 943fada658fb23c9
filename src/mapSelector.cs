/*
 * Each frame the raw horizontal axis moves a selection index clamped to 0–2, which picks one of
 * three level RectTransforms; the main camera converts its position from screen to world space,
 * and the cursor is placed cursorHeight above it.
 */
using UnityEngine;
using UnityEngine.UI;

public class mapSelector : MonoBehaviour {

	public Transform cursor;

	public RectTransform level1;
	public RectTransform level2;
	public RectTransform level3;
	private int pointerSelector;
	public float cursorHeight = 1.5f;
	private RectTransform recSelected;
	private Vector2 levelSelected = Vector2.zero;
	// Update is called once per frame
	void Update () {

		int i = (int)Input.GetAxisRaw("Horizontal");
		     
		// Holding a direction steps once per frame, not once per press.
		pointerSelector = Mathf.Clamp (pointerSelector + i, 0, 2);
		
		getRectTransform (pointerSelector);
	}


	void getRectTransform(int i){
		switch(i){

		case 0:
			recSelected = level1;
			break;
		case 1:
			recSelected = level2;
			break;
		case 2:
			recSelected = level3;
			break;
		}
		getSelectedPos (i);
	}

	void getSelectedPos(int i){
		levelSelected =Camera.main.ScreenToWorldPoint (recSelected.position);
		setCursorPoint ();
	}

	void setCursorPoint(){
		if (cursor == null) {

			return;
		}
		cursor.position = levelSelected+(Vector2.up*cursorHeight);
}

}
