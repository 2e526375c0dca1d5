// Stand-in for Unity's player loop: a fixed step frame, trigger boxes, coroutines and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public const float step=0.02f;
        public static List<GameObject> objects=new List<GameObject>();
        internal static List<Object> destroyed=new List<Object>();
        static List<Routine> routines=new List<Routine>();
        static HashSet<(Collider2D,Collider2D)> touching=new HashSet<(Collider2D,Collider2D)>();
        static int frames;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float at;
        }

        public static void Reset()
        {
            objects.Clear();
            destroyed.Clear();
            routines.Clear();
            touching.Clear();
            frames=0;
            Time.time=0;
            Input.buttons.Clear();
            Input.keysDown.Clear();
            AudioSource.played.Clear();
            Application.hasQuit=false;
            Screen.orientation=ScreenOrientation.Portrait;
            SceneManager.next=null;
        }

        public static void Frame()
        {
            if(SceneManager.next!=null)
            {
                objects.Clear();
                routines.Clear();
                touching.Clear();
                SceneManager.scenes[SceneManager.next]();
                SceneManager.next=null;
            }
            List<MonoBehaviour> scripts=new List<MonoBehaviour>();
            foreach(GameObject o in objects)
            {
                scripts.AddRange(o.components.OfType<MonoBehaviour>());
            }
            foreach(MonoBehaviour script in scripts)
            {
                if(!script.started && script.isActiveAndEnabled)
                {
                    script.started=true;
                    Send(script,"Start",null);
                }
            }
            scripts=scripts.FindAll(s => s.started);
            // FixedUpdate runs exactly once per frame, right before the physics step, unlike
            // Unity, where it runs zero or more times per rendered frame at its own fixed rate.
            scripts.ForEach(s => Send(s,"FixedUpdate",null));
            Physics();
            scripts.ForEach(s => Send(s,"Update",null));
            foreach(Routine routine in routines.ToArray())
            {
                // A coroutine is dropped only once its owner's object is no longer in objects.
                // Unlike Unity, deactivating the object with SetActive(false) does not stop it.
                if(!objects.Contains(routine.owner.gameObject) || Time.time>=routine.at-0.001f && !Resume(routine))
                {
                    routines.Remove(routine);
                }
            }
            Input.keysDown.Clear();
            foreach(Object o in destroyed)
            {
                objects.Remove(o as GameObject);
            }
            destroyed.Clear();
            frames++;
            Time.time=frames*step;
        }

        static void Physics()
        {
            List<Collider2D> colliders=new List<Collider2D>();
            foreach(GameObject o in objects)
            {
                Rigidbody2D body=o.GetComponent<Rigidbody2D>();
                if(body!=null && o.activeInHierarchy)
                {
                    body.position=body.position+body.velocity*step;
                }
                Collider2D collider=o.GetComponent<Collider2D>();
                if(collider!=null && collider.isActiveAndEnabled)
                {
                    colliders.Add(collider);
                }
            }
            HashSet<(Collider2D,Collider2D)> now=new HashSet<(Collider2D,Collider2D)>();
            for(int i=0;i<colliders.Count;i++)
            {
                for(int j=i+1;j<colliders.Count;j++)
                {
                    Collider2D a=colliders[i];
                    Collider2D b=colliders[j];
                    bool moving=a.GetComponent<Rigidbody2D>()!=null || b.GetComponent<Rigidbody2D>()!=null;
                    if(moving && a.isActiveAndEnabled && b.isActiveAndEnabled && Overlap(a,b))
                    {
                        now.Add((a,b));
                        Tell(a,b,touching.Contains((a,b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
                    }
                }
            }
            foreach((Collider2D a,Collider2D b) in touching)
            {
                if(!now.Contains((a,b)) && objects.Contains(a.gameObject) && objects.Contains(b.gameObject))
                {
                    Tell(a,b,"OnTriggerExit2D");
                }
            }
            touching=now;
        }

        static bool Overlap(Collider2D a,Collider2D b)
        {
            Vector3 pa=a.transform.position;
            Vector3 pb=b.transform.position;
            Vector3 sa=a.transform.localScale;
            Vector3 sb=b.transform.localScale;
            return Math.Abs(pa.x-pb.x)*2<Math.Abs(a.size.x*sa.x)+Math.Abs(b.size.x*sb.x)
                && Math.Abs(pa.y-pb.y)*2<Math.Abs(a.size.y*sa.y)+Math.Abs(b.size.y*sb.y);
        }

        static void Tell(Collider2D a,Collider2D b,string message)
        {
            foreach(Component c in a.gameObject.components.ToArray())
            {
                Send(c as MonoBehaviour,message,b);
            }
            foreach(Component c in b.gameObject.components.ToArray())
            {
                Send(c as MonoBehaviour,message,a);
            }
        }

        // Messages are the scripts' private methods, found by name; an exception is logged and the loop goes on
        static void Send(MonoBehaviour script,string message,object argument)
        {
            if(script==null || !script.isActiveAndEnabled)
            {
                return;
            }
            MethodInfo method=script.GetType().GetMethod(message,BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic);
            try
            {
                method?.Invoke(script,argument==null ? null : new[]{argument});
            }
            catch(TargetInvocationException e)
            {
                Debug.Log(e.InnerException.GetType().Name+" in "+script.GetType().Name+"."+message+": "+e.InnerException.Message);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner,IEnumerator body)
        {
            Routine routine=new Routine{owner=owner,body=body};
            if(Resume(routine))
            {
                routines.Add(routine);
            }
        }

        static bool Resume(Routine routine)
        {
            try
            {
                if(!routine.body.MoveNext())
                {
                    return false;
                }
            }
            catch(Exception e)
            {
                Debug.Log(e.GetType().Name+" in "+routine.owner.GetType().Name+": "+e.Message);
                return false;
            }
            // Any yield other than WaitForSeconds, null included, sets at to the current time. A
            // coroutine started during this frame's scripts is therefore resumed again in this
            // same frame's coroutine pass, whereas Unity waits for the next frame.
            routine.at=Time.time+(routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
            return true;
        }
    }
}
