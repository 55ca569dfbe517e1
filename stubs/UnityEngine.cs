// A stand-in for the Unity engine, which can't be had here and is not rebuilt: only the members that main.cs and
// the example call. What a device would do (a sound, a link, quitting) is one line on the console.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;
	}
	public class GameObject : Object {
		readonly List<Component> components=new List<Component>();
		public GameObject(string name){this.name=name;}
		public Component AddComponent(Type type){
			var c=(Component)Activator.CreateInstance(type);
			c.name=name;c.gameObject=this;components.Add(c);
			return c;
		}
		public T AddComponent<T>() where T:Component {return (T)AddComponent(typeof(T));}
		public T GetComponent<T>(){return components.OfType<T>().FirstOrDefault();}
	}
	public class Component : Object {
		public GameObject gameObject;
		public T GetComponent<T>(){return gameObject.GetComponent<T>();}
	}
	public class Behaviour : Component {
		public bool enabled=true;
	}
	public class MonoBehaviour : Behaviour {}
	public class RectTransform {
		public Vector3 localPosition;
	}
	public struct Vector3 {
		public float x,y,z;
		public Vector3(float x,float y,float z){this.x=x;this.y=y;this.z=z;}
		public override string ToString(){return string.Format(CultureInfo.InvariantCulture,"({0}, {1}, {2})",x,y,z);}
	}
	public struct Color32 {
		public byte r,g,b,a;
		public Color32(byte r,byte g,byte b,byte a){this.r=r;this.g=g;this.b=b;this.a=a;}
		public override string ToString(){return $"RGBA({r}, {g}, {b}, {a})";}
	}
	public class Sprite : Object {}
	public class AudioClip : Object {}
	public class AudioSource : Behaviour {
		public AudioClip clip;public bool mute;
		public void Play(){Console.WriteLine("sound "+clip.name+(mute?" (muted)":""));}
	}
	/// <summary>There is no renderer here, so an animation shows nothing.</summary>
	public class Animation : Behaviour {
		public void Play(){}
		public void Play(string animation){}
	}
	public static class Application {
		public static int targetFrameRate;
		public static event Action quitting;
		public static void OpenURL(string url){Console.WriteLine("open "+url);}
		public static void Quit(){Console.WriteLine("quit");quitting?.Invoke();}
	}
	public static class Random {
		static System.Random rolls=new System.Random();
		public static void InitState(int seed){rolls=new System.Random(seed);}
		public static int Range(int minInclusive,int maxExclusive){return rolls.Next(minInclusive,maxExclusive);}
	}
	/// <summary>Loads what the game ships as Resources/&lt;name&gt;.png beside the running program; null when it doesn't.</summary>
	public static class Resources {
		public static T Load<T>(string path) where T:Object,new() {
			return File.Exists(Path.Combine(AppContext.BaseDirectory,"Resources",path+".png"))?new T{name=path}:null;
		}
	}
	/// <summary>Keeps the ints in a file beside the running program, written at each change, so they outlast a run.</summary>
	public static class PlayerPrefs {
		static readonly string file=Path.Combine(AppContext.BaseDirectory,"PlayerPrefs.txt");
		static Dictionary<string,int> Read(){
			return File.Exists(file)?File.ReadLines(file).Select(l=>l.Split('=')).ToDictionary(p=>p[0],p=>int.Parse(p[1])):new Dictionary<string,int>();
		}
		public static bool HasKey(string key){return Read().ContainsKey(key);}
		public static int GetInt(string key){return Read().GetValueOrDefault(key);}
		public static void SetInt(string key,int value){
			var prefs=Read();prefs[key]=value;
			File.WriteAllLines(file,prefs.Select(p=>p.Key+"="+p.Value));
		}
		public static void DeleteAll(){File.Delete(file);}
	}
}

namespace UnityEngine.UI {
	public class Image : Behaviour {
		float fill=1;
		public Sprite sprite;
		public Color32 color=new Color32(255,255,255,255);
		public readonly RectTransform rectTransform=new RectTransform();
		public float fillAmount{get{return fill;}set{fill=Math.Clamp(value,0f,1f);}}
	}
	public class Text : Behaviour {
		public string text;
	}
	public class Button : Behaviour {
		public readonly ButtonClickedEvent onClick=new ButtonClickedEvent();
		public class ButtonClickedEvent {
			Action calls;
			public void AddListener(Action call){calls+=call;}
			public void Invoke(){calls?.Invoke();}
		}
	}
}
