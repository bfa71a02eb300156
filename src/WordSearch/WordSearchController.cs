namespace WordSearch {
	public class WordSearchController : SingletonComponent<WordSearchController>
	{
		public WordSearchController() { }

		public int SelectedDifficulty = -1;
		public int SelectedMode = -1;

		public void SetSelectedDifficulty(int index)
		{
			SelectedDifficulty = index;
		}

		public void SetSelectedMode(int index)
		{
			SelectedMode = index;
		}
	}
}
