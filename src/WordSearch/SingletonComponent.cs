using UnityEngine;

namespace WordSearch {
	public class SingletonComponent<T> : MonoBehaviour where T : SingletonComponent<T>
	{
		public static T Instance;

		void Awake()
		{
			Instance = (T)this;
		}
	}
}
