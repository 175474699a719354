// Stand-in for the Unity engine: the base of every engine object, with Instantiate and Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>A destroyed object compares equal to null, as in the engine.</summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original)
		{
			if (original is GameObject)
				return Clone((GameObject)original, null);
			Component c = (Component)original;
			GameObject copy = Clone(c.gameObject, null);
			return copy.components[c.gameObject.components.IndexOf(c)];
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate(original);
			Transform t = copy is GameObject ? ((GameObject)copy).transform : ((Component)copy).transform;
			t.position = position;
			t.rotation = rotation;
			return copy;
		}

		/// <summary>Deep copy of an object and its children at the scene root; references into the copied tree point into the copy.</summary>
		static GameObject Clone(GameObject original, Transform parent)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject root = CopyTree(original, map);
			root.name = original.name + "(Clone)";
			// The copy has no parent: it starts where the original stands in the world.
			root.transform.localPosition = original.transform.position;
			root.transform.localRotation = original.transform.rotation;
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (pair.Value is Component && !(pair.Value is Transform))
					CopyFields(pair.Key, pair.Value, map);
			}
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				Component c = pair.Value as Component;
				if (c != null) c.OnCloned();
			}
			Engine.Created(root);
			return root;
		}

		static GameObject CopyTree(GameObject original, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(original.name, false);
			copy.tag = original.tag;
			copy.layer = original.layer;
			copy.activeSelf = original.activeSelf;
			map[original] = copy;
			Transform ot = original.transform, ct = copy.transform;
			ct.localPosition = ot.localPosition;
			ct.localRotation = ot.localRotation;
			ct.localScale = ot.localScale;
			map[ot] = ct;
			foreach (Component oc in original.components)
			{
				if (oc is Transform) continue;
				Component cc = (Component)Activator.CreateInstance(oc.GetType(), true);
				cc.gameObject = copy;
				copy.components.Add(cc);
				map[oc] = cc;
			}
			foreach (Transform child in ot.children.ToArray())
			{
				GameObject cg = CopyTree(child.gameObject, map);
				cg.transform.SetParentRaw(ct);
			}
			return copy;
		}

		/// <summary>An engine component's whole state; of a script, only what the engine serializes (its public fields).</summary>
		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Object); t = t.BaseType)
			{
				bool script = t.Assembly != typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Unlike Unity, which also copies private script fields marked SerializeField
					// and skips public ones marked NonSerialized, a copied script here gets only
					// its public fields.
					if (f.Name == "gameObjectRef" || f.Name == "lifecycle" || (script && !f.IsPublic)) continue;
					f.SetValue(to, MapValue(f.GetValue(from), map));
				}
			}
		}

		static object MapValue(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if (o != null)
			{
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : value;
			}
			Array a = value as Array;
			if (a != null && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
			{
				Array copy = (Array)a.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(MapValue(copy.GetValue(i), map), i);
				return copy;
			}
			return value;
		}

		public static void Destroy(Object o) { Destroy(o, 0f); }

		public static void Destroy(Object o, float t)
		{
			if (o == null) return;
			Engine.ScheduleDestroy(o, Time.time + t);
		}

		public static void DestroyImmediate(Object o)
		{
			if (o == null) return;
			Engine.DestroyNow(o);
		}
	}

	public class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public class ExecuteInEditMode : Attribute { }
}
