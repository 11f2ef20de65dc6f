// Stand-in for the Unity engine, which is not on this machine: only the members that are called.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		/// <summary>
		/// Returns a new empty object of that name; Unity clones the original with its components.
		/// </summary>
		public static Object Instantiate(Object original){
			return new GameObject(original.name);
		}
	}
	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}
	public class MonoBehaviour : Component {
		// Called at once, not after the delay.
		public void Invoke(string methodName,float time){
			GameObject.Call(this,methodName,null);
		}
	}
	public class Transform : Component {
		public Transform parent;
		public void SetParent(Transform parent,bool worldPositionStays){
			this.parent=parent;
		}
	}
	public class GameObject : Object {
		public bool activeSelf=true;
		public Transform transform;
		private List<Component> components=new List<Component>();
		public GameObject gameObject { get { return this; } }
		public GameObject(string name){
			this.name=name;
			transform=AddComponent<Transform>();
		}
		public void SetActive(bool value){
			activeSelf=value;
		}
		public T AddComponent<T>() where T : Component,new(){
			T component=new T{gameObject=this};
			components.Add(component);
			Call(component,"Awake",null);
			return component;
		}
		/// <summary>
		/// A message with no receiver is silently ignored; Unity by default logs a no-receiver
		/// error.
		/// </summary>
		public void SendMessage(string methodName,object value=null){
			foreach(Component component in components.ToArray()){
				Call(component,methodName,value);
			}
		}
		internal static void Call(object target,string methodName,object value){
			MethodInfo method=target.GetType().GetMethod(methodName,BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.Instance);
			method?.Invoke(target,method.GetParameters().Length==0?null:new[]{value});
		}
	}
	public static class Resources {
		public static Object Load(string path){
			return new GameObject(path);
		}
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static string activeScene;
		public static void LoadScene(string sceneName){
			// Only records the name, unlike Unity, which loads the scene.
			activeScene=sceneName;
			Console.WriteLine("Load scene "+sceneName);
		}
	}
}

namespace UnityEngine.UI {
	public class Text : MonoBehaviour {
		public string text;
	}
	public class Image : MonoBehaviour {
		public float fillAmount;
	}
	public class Slider : MonoBehaviour {
		private float v;
		public float value { get { return v; } set { v=Math.Clamp(value,0f,1f); } }
	}
}
