// Stand-in for the engine's coroutines and yield instructions: a routine runs at once up to its first yield,
// then resumes in the frame's coroutine phase once what it yielded is over (null: the next frame; WaitForSeconds:
// scaled time; WaitForSecondsRealtime: unscaled time; a Coroutine or IEnumerator: its end; AsyncOperation: done).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForSecondsRealtime : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSecondsRealtime(float time)
        {
            seconds = time;
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        private static readonly List<Coroutine> running = new List<Coroutine>();

        private readonly MonoBehaviour owner;
        private readonly IEnumerator routine;
        /// <summary>Coroutines waiting for this one: resumed in the same frame when it ends.</summary>
        private readonly List<Coroutine> waiters = new List<Coroutine>();
        /// <summary>Started by yielding an IEnumerator: stopped along with this one.</summary>
        private Coroutine nested;
        private Func<bool> ready;
        private bool done;
        private bool stopped;

        private Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine(owner, routine);
            running.Add(co);
            co.Step();
            return co;
        }

        /// <summary>The engine's coroutine phase: resumes each routine whose wait is over.</summary>
        internal static void RunAll()
        {
            foreach (Coroutine co in running.ToArray())
            {
                if (!co.done && !co.stopped && co.ready != null && co.ready())
                {
                    co.Step();
                }
            }
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (Coroutine co in running.ToArray())
            {
                if (ReferenceEquals(co.owner, owner))
                {
                    co.Stop();
                }
            }
        }

        internal static void Clear()
        {
            running.Clear();
        }

        /// <summary>A stopped coroutine never resumes the ones waiting for it.</summary>
        internal void Stop()
        {
            if (!done && !stopped)
            {
                stopped = true;
                Object.RemoveRef(running, this);
                nested?.Stop();
            }
        }

        private void Step()
        {
            while (true)
            {
                ready = null;
                bool more;
                try
                {
                    more = routine.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Stop();
                    return;
                }
                if (stopped)
                {
                    return;
                }
                if (!more)
                {
                    done = true;
                    Object.RemoveRef(running, this);
                    foreach (Coroutine waiter in waiters)
                    {
                        if (!waiter.done && !waiter.stopped)
                        {
                            waiter.Step();
                        }
                    }
                    return;
                }
                if (!Wait(routine.Current))
                {
                    return;
                }
            }
        }

        /// <summary>Sets what resumes the routine; true to go on at once.</summary>
        private bool Wait(object instruction)
        {
            int frame = Time.frameCount;
            switch (instruction)
            {
                case WaitForSeconds w:
                    float until = Time.time + w.seconds;
                    ready = () => Time.frameCount > frame && Time.time >= until;
                    return false;
                case WaitForSecondsRealtime w:
                    float realUntil = Time.unscaledTime + w.seconds;
                    ready = () => Time.frameCount > frame && Time.unscaledTime >= realUntil;
                    return false;
                case AsyncOperation op:
                    ready = () => op.isDone;
                    return false;
                case IEnumerator inner:
                    nested = Start(owner, inner);
                    return WaitFor(nested);
                case Coroutine other:
                    return WaitFor(other);
                default:
                    ready = () => Time.frameCount > frame;
                    return false;
            }
        }

        private bool WaitFor(Coroutine other)
        {
            if (other.done)
            {
                return true;
            }
            other.waiters.Add(this);
            return false;
        }
    }
}
