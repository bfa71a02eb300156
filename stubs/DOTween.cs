// Small working replacement for the DOTween library: tweens that run on the stand-in engine's frames.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening {
	public enum LoopType { Yoyo }

	public static class DOTween {
		internal static readonly List<Tweener> Tweens = new();
		static GameObject Host;

		public static void Init() {
			if(Host == null) {
				Host = new GameObject("[DOTween]");
				Host.AddComponent<DOTweenComponent>();
			}
		}
	}

	class DOTweenComponent : MonoBehaviour {
		void Update() {
			foreach(var tween in DOTween.Tweens.ToArray())
				if(tween.Step(Time.deltaTime)) DOTween.Tweens.Remove(tween);
		}
	}

	public class Tweener {
		readonly Func<Vector3> Get;
		readonly Action<Vector3> Set;
		readonly float Duration;
		Vector3 From, To;
		bool Relative, Yoyo, Begun;
		int Loops = 1;
		float Elapsed;
		Action Complete;

		internal Tweener(Func<Vector3> get, Action<Vector3> set, Vector3 to, float duration) {
			Get = get; Set = set; To = to; Duration = duration;
			DOTween.Tweens.Add(this);
		}

		public Tweener SetRelative() { Relative = true; return this; }
		public Tweener SetLoops(int loops, LoopType loopType) { Loops = loops; Yoyo = loopType == LoopType.Yoyo; return this; }
		public Tweener OnComplete(Action action) { Complete = action; return this; }

		// Takes its start value on its first frame; true once it has ended.
		internal bool Step(float deltaTime) {
			if(Begun) {
				Elapsed += deltaTime;
			}else{
				Begun = true;
				From = Get();
				if(Relative) To = From + To;
			}
			int loop = Duration > 0 ? (int)(Elapsed / Duration) : Loops;
			bool end = loop >= Loops;
			if(end) loop = Loops - 1;
			float part = end ? 1 : Elapsed / Duration - loop;
			if(Yoyo && loop % 2 == 1) part = 1 - part;
			Set(From * (1 - part) + To * part);
			if(end) Complete?.Invoke();
			return end;
		}
	}

	public static class ShortcutExtensions {
		public static Tweener DOMoveX(this Transform target, float endValue, float duration) =>
			new Tweener(() => target.position, v => target.position.x = v.x, new Vector3(endValue, 0, 0), duration);

		public static Tweener DOScale(this Transform target, float endValue, float duration) =>
			new Tweener(() => target.localScale, v => target.localScale = v, new Vector3(endValue, endValue, endValue), duration);

		public static Tweener DOLocalRotateQuaternion(this Transform target, Quaternion endValue, float duration) =>
			new Tweener(() => target.localRotation.eulerAngles, v => target.localRotation = Quaternion.Euler(v.x, v.y, v.z), endValue.eulerAngles, duration);
	}
}
