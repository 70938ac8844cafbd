// Small helpers the scene builders share to make objects as a scene file holds them.
using UnityEngine;

namespace Host
{
	public static class Kit
	{
		public static GameObject Obj(string name, Transform parent = null)
		{
			return Obj(name, parent, Vector3.zero);
		}

		/// <summary>An active object; under a parent it takes the parent's layer, identity rotation and unit scale.</summary>
		public static GameObject Obj(string name, Transform parent, Vector3 localPos)
		{
			GameObject go = new GameObject(name);
			if (parent != null)
			{
				go.layer = parent.gameObject.layer;
				go.transform.parent = parent;
				go.transform.localRotation = Quaternion.identity;
				go.transform.localScale = Vector3.one;
			}
			go.transform.localPosition = localPos;
			return go;
		}

		/// <summary>A prefab asset (inactive, never runs); registered for Resources.Load when a path is given.</summary>
		public static GameObject Prefab(string name, string resourcePath = null)
		{
			GameObject go = Engine.MakePrefab(new GameObject(name));
			if (resourcePath != null) Resources.Register(resourcePath, go);
			return go;
		}

		public static UILabel Label(string name, Transform parent, string text = "")
		{
			UILabel label = Obj(name, parent).AddComponent<UILabel>();
			label.text = text;
			return label;
		}

		public static UISprite Sprite(string name, Transform parent, string spriteName = "")
		{
			UISprite sprite = Obj(name, parent).AddComponent<UISprite>();
			sprite.spriteName = spriteName;
			return sprite;
		}

		/// <summary>A slider with its foreground sprite child "Foreground".</summary>
		public static UISlider Slider(string name, Transform parent, float value = 1f)
		{
			GameObject go = Obj(name, parent);
			UISlider slider = go.AddComponent<UISlider>();
			Sprite("Foreground", go.transform);
			slider.value = value;
			return slider;
		}

		/// <summary>UISprite + UIButton, with a child UILabel "Label" holding text ("" when null).</summary>
		public static GameObject Button(string name, Transform parent, string text = null)
		{
			GameObject go = Obj(name, parent);
			go.AddComponent<UISprite>();
			go.AddComponent<UIButton>();
			Label("Label", go.transform, text ?? "");
			return go;
		}

		/// <summary>A tween of duration seconds, left disabled as the code plays it (PlayForward/PlayReverse).</summary>
		public static T Tween<T>(GameObject go, float duration) where T : UITweener
		{
			T tween = go.AddComponent<T>();
			tween.duration = duration;
			tween.enabled = false;
			return tween;
		}

		/// <summary>"SoundController": the sound effects (SoundPlay numbers up to 21) and the scene's music, playing from the start.</summary>
		public static SoundController Sound(string bgm)
		{
			GameObject go = Obj("SoundController");
			go.AddComponent<AudioSource>().playOnAwake = false;
			SoundController sc = go.AddComponent<SoundController>();
			sc.sounds = new AudioClip[22];
			for (int i = 0; i < sc.sounds.Length; i++) sc.sounds[i] = new AudioClip("se" + i);
			sc.bgm = Obj("BGM", go.transform).AddComponent<AudioSource>();
			sc.bgm.clip = new AudioClip(bgm, 120f);
			sc.bgm.loop = true;
			return sc;
		}
	}
}
