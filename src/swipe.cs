/*
 * Pages three textures horizontally with one-finger swipes in 450-unit steps, and restores their
 * starting positions on skip. The first touch's x at Began is compared with its x at Ended; if the
 * gap exceeds minSwipeDistX, all three slide together by offset, provided tex1 sits at one of the
 * known stops.
 */
using UnityEngine;

public class swipe : MonoBehaviour {

	public GameObject panel1;
	public GameObject panel2;
	public float minSwipeDistY;
	public float minSwipeDistX;
	private Vector2 startPos;
	public GameObject tex1;
	public GameObject tex2;
	public GameObject tex3;
	/// <summary>
	/// Step size between pages; the tex1 stops checked below are 0, -450 and -900.
	/// </summary>
	private float offset=450.0f;
	private float xx1;
    private float xx2;
    private float xx3;
	/// <summary>
	/// Captured on enable and reused by OnSkip_click to undo any paging.
	/// </summary>
	Vector3 initposxx1;
	Vector3 initposxx2;
	Vector3 initposxx3;
	float t;

	void OnEnable ()
	{
		initposxx1 = tex1.transform. localPosition;
		initposxx2 = tex2.transform. localPosition;
		initposxx3 = tex3.transform. localPosition;
		xx1 = tex1.transform.localPosition.x;
		xx2 = tex2.transform.localPosition.x;
		xx3 = tex3.transform.localPosition.x;
	}
	void Update ()
	{
		if (Input.touchCount > 0){
			
			Touch touch = Input.touches[0];
			
			switch (touch.phase)
			{
			case TouchPhase.Began:
				
				startPos = touch.position;
				break;
				
			case TouchPhase.Ended:
				
				// Only horizontal distance counts; for example, start x 100 and end x 400 give
				// 300, which pages only if minSwipeDistX is below 300.
				float swipeDist = (new Vector3(touch.position.x,0,0) - new Vector3(startPos.x,0,0)).magnitude;

				if (swipeDist > minSwipeDistX)
				{
					float swipeValue = Mathf.Sign(touch.position.x - startPos.x);

					// A right swipe moves tex1 from -900 to -450 or from -450 to 0; at 0 it does
					// nothing, so paging stops at the first page.
					if (swipeValue > 0 ) 
						{
						if (tex1.transform.localPosition. x == -900) {
							Debug.Log ("Right1");
							// Current x values are re-read so each tween starts from where the
							// texture sits now.
							xx1 = tex1.transform.localPosition.x;
							xx2 = tex2.transform.localPosition.x;
							xx3 = tex3.transform.localPosition.x;

							iTween.MoveTo (tex1, iTween.Hash ("x", xx1 + offset, "islocal", true, "time", 0.5f));
							iTween.MoveTo (tex2, iTween.Hash ("x", xx2 + offset, "islocal", true, "time", 0.5f));
							iTween.MoveTo (tex3, iTween.Hash ("x", xx3 + offset, "islocal", true, "time", 0.5f));
						} else if (tex1.transform.localPosition. x == -450) {
							Debug.Log ("Right2");
							xx1 = tex1.transform.localPosition.x;
							xx2 = tex2.transform.localPosition.x;
							xx3 = tex3.transform.localPosition.x;
							iTween.MoveTo (tex1, iTween.Hash ("x", xx1 + offset, "islocal", true, "time", 0.5f));
							iTween.MoveTo (tex2, iTween.Hash ("x", xx2 + offset, "islocal", true, "time", 0.5f));
							iTween.MoveTo (tex3, iTween.Hash ("x", xx3 + offset, "islocal", true, "time", 0.5f));
						} 
						}
					else if (swipeValue < 0)
						{
						// A left swipe moves tex1 from 0 to -450 or from -450 to -900; at -900
						// nothing happens. Checks use exact equality, so a swipe during the 0.5 s
						// tween, while x is between stops, is ignored.
						if (tex1.transform.localPosition. x == 0) {
							Debug.Log ("Left1");
							xx1 = tex1.transform.localPosition.x;
							xx2 = tex2.transform.localPosition.x;
							xx3 = tex3.transform.localPosition.x;
							iTween.MoveTo (tex1, iTween.Hash ("x", xx1 - offset, "islocal", true, "time", 0.5f));
							iTween.MoveTo (tex2, iTween.Hash ("x", xx2 - offset, "islocal", true, "time", 0.5f));
							iTween.MoveTo (tex3, iTween.Hash ("x", xx3 - offset, "islocal", true, "time", 0.5f));
						} else if (tex1.transform.localPosition. x == -450) {
							Debug.Log ("Left2");
							xx1 = tex1.transform.localPosition.x;
							xx2 = tex2.transform.localPosition.x;
							xx3 = tex3.transform.localPosition.x;
							iTween.MoveTo (tex1, iTween.Hash ("x", xx1 - offset, "islocal", true, "time", 0.5f));
							iTween.MoveTo (tex2, iTween.Hash ("x", xx2 - offset, "islocal", true, "time", 0.5f));
							iTween.MoveTo (tex3, iTween.Hash ("x", xx3 - offset, "islocal", true, "time", 0.5f));
						} 


						}
					

				}

				break;
			}
		}
	}

	/// <summary>
	/// Snaps back without tweening, then switches from panel1 to panel2.
	/// </summary>
	public void OnSkip_click()
	{
		tex1.transform. localPosition = new Vector3 (initposxx1.x, initposxx1.y, initposxx1.z);
		tex2.transform. localPosition = new Vector3 (initposxx2.x, initposxx2.y, initposxx2.z);
		tex3.transform. localPosition = new Vector3 (initposxx3.x, initposxx3.y, initposxx3.z);
		panel1.SetActive (false);
		panel2.SetActive (true);

	}
}
