/*
 * Slides this object about one screen width sideways with DOTween as a toggled menu. Awake parks
 * it to the left, and ToggleClick ignores clicks until the slide's OnComplete clears IsToggling.
 * Escape closes an open menu, or shows an interstitial and then quits.
 */
using UnityEngine;
using DG.Tweening;

public class MenuToggle : MonoBehaviour {

	public static MenuToggle Current;
	private int MenuFlag;
	private float MoveSize;
	private int IsToggling;

	public MenuToggle() { }

	void Awake()
	{
		Current = this;
		DOTween.Init();

		// Integer math runs before the float conversion: a width of 1080 gives 540000/480 = 1125.
		MoveSize = Screen.width*500/480;

		transform.DOMoveX(MoveSize*-1,0).SetRelative();
	}

	public void ToggleClick()
	{
		if(IsToggling == 0)
		{
			IsToggling = 1;

			if(MenuFlag == 0)
			{
				transform.DOMoveX(MoveSize*1,1.0f).SetRelative().OnComplete(ToggleEnd);
				MenuFlag = 1;
			}else{
				transform.DOMoveX(MoveSize*-1,1.0f).SetRelative().OnComplete(ToggleEnd);
				MenuFlag = 0;
			}
		}
	}

	void ToggleEnd()
	{
		IsToggling = 0;
	}

	public void CloseMenu()
	{
		if(MenuFlag == 1)
		{
			// Goes through ToggleClick, as the back key does, so it cannot stack with another slide.
			ToggleClick();
		}
	}

	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(MenuFlag == 0)
			{
				AdMobIntersitialController.Current.ShowAds();
				Application.Quit();
			}else{
				ToggleClick();
			}
		}
	}
}
