// Stand-in for Unity: Object, GameObject and the component classes that the scripts use.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Every GameObject adds itself to the shared Engine.objects list, which tag lookups and the
    /// tests search.
    /// </summary>
    public class Object
    {
        public string name;

        // Removes the object at the end of the frame
        public static void Destroy(Object obj)
        {
            Engine.destroyed.Add(obj);
        }

        // Clones a prefab into the scene with copies of its components
        public static T Instantiate<T>(T original,Vector3 position,Quaternion rotation) where T : Object
        {
            // A component passed as original gives null here and then a NullReferenceException,
            // whereas Unity clones its GameObject and returns the matching component.
            GameObject source=original as GameObject;
            GameObject copy=new GameObject(source.name+"(Clone)");
            copy.tag=source.tag;
            copy.transform.localScale=source.transform.localScale;
            copy.transform.SetPositionAndRotation(position,rotation);
            foreach(Component component in source.components)
            {
                if(component is Transform)
                {
                    continue;
                }
                Component clone=(Component)component.MemberwiseClone();
                clone.gameObject=copy;
                copy.components.Add(clone);
            }
            return copy as T;
        }
    }

    public class GameObject : Object
    {
        public string tag;
        public bool activeSelf=true;
        public List<Component> components=new List<Component>();
        public Transform transform;

        public GameObject(string name)
        {
            this.name=name;
            transform=AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent==null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf=value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component=new T();
            component.gameObject=this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach(Component component in components)
            {
                if(component is T found)
                {
                    return found;
                }
            }
            return default;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.objects.Find(o => o.tag==tag && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale=new Vector3(1,1,1);
        public Vector3 eulerAngles;
        public Transform parent;

        public void Rotate(Vector3 angles)
        {
            // Angles add up here without wrapping, while Unity reports eulerAngles within 0 to
            // 360.
            eulerAngles=new Vector3(eulerAngles.x+angles.x,eulerAngles.y+angles.y,eulerAngles.z+angles.z);
        }

        // Quaternion.identity is the only rotation the scripts use
        public void SetPositionAndRotation(Vector3 position,Quaternion rotation)
        {
            this.position=position;
            eulerAngles=new Vector3(0,0,0);
        }
    }

    public class Behaviour : Component
    {
        // Nothing disables a component here, so only the object's activity counts
        public bool isActiveAndEnabled => gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this,routine);
        }
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds=seconds;
        }
    }
}
