// Stands in for the engine: scene objects, their components and the scripts on them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		public static Object Instantiate(Object original) {
			GameObject source = original as GameObject;
			// Given a component, this returns null, whereas Unity clones the component's whole
			// object and returns the copied component.
			if (source == null)
				return null;
			GameObject clone = new GameObject(source.name + "(Clone)", false);
			clone.tag = source.tag;
			clone.activeSelf = source.activeSelf;
			clone.transform.position = source.transform.position;
			clone.transform.rotation = source.transform.rotation;
			clone.transform.localScale = source.transform.localScale;
			foreach (Component part in source.components) {
				if (part is Transform)
					continue;
				Component copy = (Component)Activator.CreateInstance(part.GetType(), true);
				// Every instance field is copied here, private ones included, while Unity's clone
				// carries only serialized fields.
				for (Type t = part.GetType(); t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						field.SetValue(copy, field.GetValue(part));
				clone.Attach(copy, false);
			}
			clone.Enter();
			return clone;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject clone = Instantiate(original) as GameObject;
			if (clone != null) {
				clone.transform.position = position;
				clone.transform.rotation = rotation;
			}
			return clone;
		}

		// Takes a scene object, or one component, out of the scene at once.
		public static void Destroy(Object obj) {
			// Unity defers destruction until after the current update, but here the object leaves
			// the scene list and is flagged at once.
			GameObject go = obj as GameObject;
			if (go != null) {
				Engine.objects.Remove(go);
				foreach (Component part in go.components)
					part.destroyed = true;
			}
			else if (obj is Component)
				((Component)obj).gameObject.components.Remove((Component)obj);
			if (obj != null)
				obj.destroyed = true;
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene;
		/// <summary>
		/// Any string is accepted as a tag here, unlike Unity, which throws for a tag the project
		/// does not define.
		/// </summary>
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; }
		public Transform transform { get; private set; }

		public GameObject gameObject {
			get { return this; }
		}

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool enterScene) {
			this.name = name;
			activeSelf = true;
			transform = new Transform();
			Attach(transform, false);
			if (enterScene)
				Enter();
		}

		internal void Enter() {
			inScene = true;
			Engine.objects.Add(this);
			foreach (Component part in components)
				if (part is MonoBehaviour)
					Engine.Register((MonoBehaviour)part);
			if (activeSelf)
				WakeScripts();
		}

		internal void Attach(Component part, bool wake) {
			part.gameObject = this;
			components.Add(part);
			MonoBehaviour script = part as MonoBehaviour;
			if (script != null && inScene) {
				Engine.Register(script);
				if (wake && activeSelf)
					WakeScripts();
			}
		}

		void WakeScripts() {
			foreach (Component part in components.ToArray()) {
				MonoBehaviour script = part as MonoBehaviour;
				if (script != null && !script.awoken) {
					script.awoken = true;
					Engine.Call(script, "Awake");
				}
			}
		}

		public bool active {
			get { return activeSelf; }
			set { SetActive(value); }
		}

		/// <summary>
		/// Unity calls OnDisable and OnEnable when the state flips; here switching on only runs
		/// Awake on scripts not yet awoken, and switching off calls nothing.
		/// </summary>
		public void SetActive(bool value) {
			activeSelf = value;
			if (value && inScene)
				WakeScripts();
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type) {
			Component part = (Component)Activator.CreateInstance(type, true);
			Attach(part, true);
			return part;
		}

		public T GetComponent<T>() {
			return (T)(object)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type) {
			foreach (Component part in components)
				if (type.IsInstanceOfType(part))
					return part;
			return null;
		}

		public Renderer renderer {
			get { return GetComponent<Renderer>(); }
		}

		// Active scene objects only.
		public static GameObject Find(string name) {
			foreach (GameObject go in Engine.objects)
				if (go.activeSelf && go.name == name)
					return go;
			return null;
		}

		public void SendMessage(string methodName) {
			bool heard = false;
			foreach (Component part in components.ToArray())
				if (part is MonoBehaviour && Engine.Call((MonoBehaviour)part, methodName))
					heard = true;
			if (!heard)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject != null ? gameObject.name : base.name; }
			set { if (gameObject != null) gameObject.name = value; else base.name = value; }
		}

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type) {
			return gameObject.GetComponent(type);
		}

		public Camera camera {
			get { return GetComponent<Camera>(); }
		}

		public Renderer renderer {
			get { return GetComponent<Renderer>(); }
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public enum Space { World, Self }

	// No parenting: local and world values are the same.
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Quaternion localRotation {
			get { return rotation; }
			set { rotation = value; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 forward {
			get { return rotation * Vector3.forward; }
		}

		public Vector3 right {
			get { return rotation * Vector3.right; }
		}

		public void Rotate(Vector3 axis, float angle) {
			Rotate(axis, angle, Space.Self);
		}

		public void Rotate(Vector3 axis, float angle, Space relativeTo) {
			if (relativeTo == Space.Self)
				rotation = rotation * Quaternion.AngleAxis(angle, axis);
			else
				rotation = Quaternion.AngleAxis(angle, axis) * rotation;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) {
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}

		public void LookAt(Transform target) {
			LookAt(target.position);
		}

		public void LookAt(Vector3 worldPosition) {
			Vector3 direction = worldPosition - position;
			if (direction != Vector3.zero)
				rotation = Quaternion.LookRotation(direction);
		}

		public Vector3 TransformDirection(Vector3 direction) {
			return rotation * direction;
		}

		public Vector3 InverseTransformDirection(Vector3 direction) {
			return Quaternion.Inverse(rotation) * direction;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		/// <summary>
		/// The type is ignored here; Unity adds the required component whenever the script is added
		/// to an object.
		/// </summary>
		public RequireComponent(Type requiredComponent) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }
}
