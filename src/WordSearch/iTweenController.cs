/*
 * Drives the word-search menu flow by sliding three panels sideways with relative DOTween moves,
 * each a multiple of MoveSize, so a panel's place depends on every earlier move. Awake parks the
 * level and category panels one step right, the title-to-level-to-category path moves them left,
 * and the back and Show methods move them right again. Difficulty and mode clicks record the
 * choice, pass it to the WordSearchController singleton and mark the matching tagged button. Most
 * handlers play the AudioSource on the currently selected UI object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

namespace WordSearch {
	public class iTweenController : MonoBehaviour
	{

		public static iTweenController Current;
		public iTweenController() { }

		public RectTransform TheTitleUI;
		public RectTransform GameLevelUI;
		public RectTransform CategoryUI;
		public GameObject PlayImage;
		public GameObject CharacterImage;

		private float MoveSize;

		private string ThisLevelName;
		private string ThisModeName;

		private GameObject[] GameLevelButtonList;
		private GameObject[] GameModeButtonList;

		/// <summary>
		/// -1 means nothing is chosen yet, and AtLevel_NextClick checks both.
		/// </summary>
		private int SelectedLevelIndex = -1;
		private int SelectedModeIndex = -1;

		void Awake()
		{
			Current = this;
			DOTween.Init();
			MoveSize = Screen.width* 500/480;
			GameLevelUI.transform.DOMoveX(MoveSize*1,0).SetRelative();
			CategoryUI.transform.DOMoveX(MoveSize*1,0).SetRelative();

			GameLevelButtonList = GameObject.FindGameObjectsWithTag("GameLevelButton");
			GameModeButtonList = GameObject.FindGameObjectsWithTag("GameModeButton");

			// Ten yoyo loops make five there-and-back cycles, ending at the start value.
			PlayImage.transform.DOScale(1.2f,1).SetLoops(10, LoopType.Yoyo);
			CharacterImage.transform.DOLocalRotateQuaternion(Quaternion.Euler(0,0,10),2).SetLoops(10, LoopType.Yoyo);
		}

		public void ShowGameLevel()
		{
			GameLevelUI.transform.DOMoveX(MoveSize*1,1.5f).SetRelative();
			// After Next and an item click the category panel sits one step left, so +2 puts it
			// back one step right, as Awake left it.
			CategoryUI.transform.DOMoveX(MoveSize*2,0).SetRelative();
		}


		public void AtTitle_PlayClick()
		{
			EventSystem.current.currentSelectedGameObject.GetComponent<AudioSource>().Play();
			TheTitleUI.transform.DOMoveX(MoveSize*-1,1).SetRelative();
			GameLevelUI.transform.DOMoveX(MoveSize*-1,1.5f).SetRelative();

			// Preselects Easy and Classic so Next works without further clicks, and each call
			// plays the selected object's sound again.
			AtLevel_DifficultyClick(0);
			AtLevel_GameModeClick(0);
		}

		public void AtLevel_BackClick()
		{
			EventSystem.current.currentSelectedGameObject.GetComponent<AudioSource>().Play();
			GameLevelUI.transform.DOMoveX(MoveSize*1,1).SetRelative();
			TheTitleUI.transform.DOMoveX(MoveSize*1,1.5f).SetRelative();
		}

		public void ShowGameTitle()
		{
			// From the in-game layout, with all three panels one step left, these moves restore
			// the layout Awake set up.
			GameLevelUI.transform.DOMoveX(MoveSize*2,1.5f).SetRelative();
			TheTitleUI.transform.DOMoveX(MoveSize*1,2.5f).SetRelative();
			CategoryUI.transform.DOMoveX(MoveSize*2,0).SetRelative();
		}

		public void AtLevel_NextClick()
		{
			EventSystem.current.currentSelectedGameObject.GetComponent<AudioSource>().Play();
			if(SelectedLevelIndex != -1 && SelectedModeIndex != -1)
			{
				CategoryUI.transform.DOMoveX(MoveSize*-1,1.5f).SetRelative();
				GameLevelUI.transform.DOMoveX(MoveSize*-1,1f).SetRelative();
			}else{
				Debug.Log("Please Select!!");
			}
		}

		public void AtLevel_DifficultyClick(int index)
		{
			EventSystem.current.currentSelectedGameObject.GetComponent<AudioSource>().Play();
			SelectedLevelIndex = index;
			SingletonComponent<WordSearchController>.Instance.SetSelectedDifficulty(index);
			// An index outside 0 to 2 keeps the previous name, so the previously marked button
			// stays marked.
			if(index == 0){
				ThisLevelName = "Easy";
			}else if(index == 1){
				ThisLevelName = "Medium";
			}else if(index == 2){
				ThisLevelName = "Hard";
			}

			for(int i = 0; i < GameLevelButtonList.Length; i++)
			{
				// Each tagged button needs a Text on child 0 holding its name and a marker object
				// on child 1.
				string  TheName = GameLevelButtonList[i].transform.GetChild(0).gameObject.GetComponent<Text>().text;
				if(ThisLevelName == TheName)
				{
					GameLevelButtonList[i].transform.GetChild(1).gameObject.SetActive(true);
				}else{
					GameLevelButtonList[i].transform.GetChild(1).gameObject.SetActive(false);
				}
			}
		}

		public void AtLevel_GameModeClick(int index)
		{
			EventSystem.current.currentSelectedGameObject.GetComponent<AudioSource>().Play();
			SelectedModeIndex = index;
			SingletonComponent<WordSearchController>.Instance.SetSelectedMode(index);
			if(index == 0){
				ThisModeName = "Classic";
			}else if(index == 1){
				ThisModeName = "Timed";
			}else if(index == 2){
				ThisModeName = "Sequential";
			}
			
			for(int i = 0; i < GameModeButtonList.Length; i++)
			{
				string  TheName = GameModeButtonList[i].transform.GetChild(0).gameObject.GetComponent<Text>().text;
				if(ThisModeName == TheName)
				{
					GameModeButtonList[i].transform.GetChild(1).gameObject.SetActive(true);
				}else{
					GameModeButtonList[i].transform.GetChild(1).gameObject.SetActive(false);
				}
			}
		}

		public void AtCategory_ItemClick()
		{
			EventSystem.current.currentSelectedGameObject.GetComponent<AudioSource>().Play();
			CategoryUI.transform.DOMoveX(MoveSize*-1,1).SetRelative();
			// Both ad components must sit on this same object.
			gameObject.GetComponent<AdMobBanner>().ShowBanner();
			gameObject.GetComponent<AdMobIntersitialController>().ShowAds();

		}

		public void GoToPlayStore()
		{
			EventSystem.current.currentSelectedGameObject.GetComponent<AudioSource>().Play();
			Application.OpenURL("https://play.google.com/store/apps/developer?id=CyriVik");
		}

	}

}
