// Stand-in for the engine's Animator, its controller asset and StateMachineBehaviour. Nothing moves: states only
// keep time, so triggers, state changes and the behaviours' OnStateExit happen as the controller describes.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// A controller asset, reduced to a list of states: the first is entered when the Animator starts.
    /// </summary>
    public class RuntimeAnimatorController : Object
    {
        [Serializable]
        public class State
        {
            public string name;

            /// <summary>A trigger of this name enters the state from any state.</summary>
            public string trigger;

            /// <summary>Seconds the state lasts before it exits to <see cref="next"/>; 0 lasts until a trigger.</summary>
            public float length;

            /// <summary>The state entered when this one ends; none when empty.</summary>
            public string next;

            public StateMachineBehaviour[] behaviours = new StateMachineBehaviour[0];
        }

        [SerializeField] private State[] states = new State[0];

        internal State[] States { get { return states; } }
    }

    public struct AnimatorStateInfo
    {
    }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }
    }

    /// <summary>Triggers are kept until a state's transition uses them; time runs at speed in scaled time.</summary>
    public class Animator : Behaviour
    {
        [SerializeField] private RuntimeAnimatorController m_Controller;

        private readonly HashSet<int> triggers = new HashSet<int>();
        private Dictionary<RuntimeAnimatorController.State, StateMachineBehaviour[]> behaviours;
        private RuntimeAnimatorController.State current;
        private float stateTime;

        public float speed { get; set; } = 1f;

        /// <summary>Id of a parameter or state name.</summary>
        public static int StringToHash(string name)
        {
            // FNV-1a over the UTF-8 bytes.
            uint hash = 2166136261u;
            foreach (byte b in Encoding.UTF8.GetBytes(name))
            {
                hash = (hash ^ b) * 16777619u;
            }
            return (int)hash;
        }

        public void SetTrigger(int id)
        {
            triggers.Add(id);
        }

        /// <summary>This Animator's own copy of the first behaviour of type T in its controller.</summary>
        public T GetBehaviour<T>() where T : StateMachineBehaviour
        {
            foreach (StateMachineBehaviour[] set in Behaviours().Values)
            {
                foreach (StateMachineBehaviour b in set)
                {
                    if (b is T found)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        private Dictionary<RuntimeAnimatorController.State, StateMachineBehaviour[]> Behaviours()
        {
            if (behaviours == null)
            {
                behaviours = new Dictionary<RuntimeAnimatorController.State, StateMachineBehaviour[]>();
                if (m_Controller != null)
                {
                    foreach (RuntimeAnimatorController.State s in m_Controller.States)
                    {
                        behaviours[s] = Array.ConvertAll(s.behaviours, b => Instantiate(b));
                    }
                }
            }
            return behaviours;
        }

        private void OnEnable()
        {
            current = null;
            if (m_Controller != null && m_Controller.States.Length > 0)
            {
                Enter(m_Controller.States[0]);
            }
        }

        /// <summary>A disabled Animator forgets its state and pending triggers; enabling starts it again.</summary>
        private void OnDisable()
        {
            current = null;
            triggers.Clear();
        }

        private void Update()
        {
            if (m_Controller == null)
            {
                return;
            }
            foreach (RuntimeAnimatorController.State s in m_Controller.States)
            {
                if (!string.IsNullOrEmpty(s.trigger) && triggers.Remove(StringToHash(s.trigger)))
                {
                    Exit();
                    Enter(s);
                    return;
                }
            }
            if (current == null || current.length <= 0f)
            {
                return;
            }
            stateTime += Time.deltaTime * speed;
            if (stateTime >= current.length)
            {
                string next = current.next;
                Exit();
                RuntimeAnimatorController.State nextState = Array.Find(m_Controller.States, s => s.name == next);
                if (!string.IsNullOrEmpty(next) && nextState != null)
                {
                    Enter(nextState);
                }
            }
        }

        private void Enter(RuntimeAnimatorController.State state)
        {
            current = state;
            stateTime = 0f;
        }

        private void Exit()
        {
            RuntimeAnimatorController.State leaving = current;
            current = null;
            if (leaving != null)
            {
                foreach (StateMachineBehaviour b in Behaviours()[leaving])
                {
                    b.OnStateExit(this, new AnimatorStateInfo(), 0);
                }
            }
        }
    }
}
