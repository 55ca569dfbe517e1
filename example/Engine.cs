// The engine's part and no more: builds main and, for each of its public fields, the object that a scene would hold,
// sends Awake and Start, then turns commands into taps and frames of Update. The start and the tests both drive it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Engine {
	public readonly main game;
	public bool quit;
	readonly Dictionary<string,object> objects=new Dictionary<string,object>();
	Dictionary<string,string> shown=new Dictionary<string,string>();

	public Engine(){
		Application.quitting+=()=>quit=true;
		game=new GameObject("main").AddComponent<main>();
		foreach(var f in typeof(main).GetFields(BindingFlags.Public|BindingFlags.Instance|BindingFlags.DeclaredOnly)){
			object o;
			if(f.FieldType==typeof(AudioClip)) o=new AudioClip{name=f.Name};
			else{
				var go=new GameObject(f.Name);
				o=go.AddComponent(f.FieldType);
				if(o is Image){go.AddComponent<Button>();go.AddComponent<Animation>();}
			}
			f.SetValue(game,o);objects[f.Name]=o;
		}
		Send("Awake");Send("Start");
	}
	void Send(string message){typeof(main).GetMethod(message,BindingFlags.NonPublic|BindingFlags.Instance).Invoke(game,null);}

	/// <summary>A field's name taps that object's button, only while its image is shown; "wait N" runs N frames.</summary>
	public void Run(string command){
		var words=command.Split(' ',StringSplitOptions.RemoveEmptyEntries);
		if(words.Length==2 && words[0]=="wait") for(int n=int.Parse(words[1]);n>0 && !quit;n--) Send("Update");
		else if(objects.TryGetValue(command,out var o) && o is Image image){if(image.enabled) image.GetComponent<Button>().onClick.Invoke();}
		else Console.WriteLine("no object to tap: "+command);
	}

	/// <summary>A line "field.member = value" for each value that changed since the last call; every value at the first.</summary>
	public List<string> Changes(){
		var now=new Dictionary<string,string>();
		foreach(var (n,o) in objects) switch(o){
			case Image i:
				now[n+".enabled"]=i.enabled.ToString();now[n+".sprite"]=i.sprite?.name;now[n+".color"]=i.color.ToString();
				now[n+".fillAmount"]=i.fillAmount.ToString("0.####",CultureInfo.InvariantCulture);
				now[n+".localPosition"]=i.rectTransform.localPosition.ToString();break;
			case Text t:now[n+".text"]=t.text;break;
			case AudioSource a:now[n+".clip"]=a.clip?.name;now[n+".mute"]=a.mute.ToString();break;
		}
		var changed=now.Where(p=>!shown.TryGetValue(p.Key,out var v) || v!=p.Value).Select(p=>p.Key+" = "+p.Value).ToList();
		shown=now;
		return changed;
	}
}
