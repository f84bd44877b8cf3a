// Stand-in for the engine's Transform and RectTransform: the hierarchy (parent, ordered children, sibling
// index, Find) and positions, rotations and sizes kept as plain values; nothing is laid out or drawn.
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        [field: SerializeField]
        public Vector3 position { get; set; }

        [field: SerializeField]
        public Quaternion rotation { get; set; } = Quaternion.identity;

        [field: SerializeField]
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value); }
        }

        public int childCount => children.Count;

        public void SetParent(Transform p)
        {
            SetParent(p, true);
        }

        /// <summary>Positions are plain values, so worldPositionStays changes nothing.</summary>
        public void SetParent(Transform p, bool worldPositionStays)
        {
            for (Transform t = p; t != null; t = t.parent)
            {
                if (ReferenceEquals(t, this))
                {
                    return;
                }
            }
            Unlink();
            Link(p, gameObject.sceneData);
            Lifecycle.Refresh(gameObject);
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetSiblingIndex(int index)
        {
            List<Transform> siblings = Siblings;
            if (siblings != null)
            {
                RemoveRef(siblings, this);
                siblings.Insert(System.Math.Max(0, System.Math.Min(index, siblings.Count)), this);
            }
        }

        public void SetAsFirstSibling()
        {
            SetSiblingIndex(0);
        }

        public void SetAsLastSibling()
        {
            SetSiblingIndex(int.MaxValue);
        }

        /// <summary>A child by name, or a descendant by a path like "a/b"; inactive ones too.</summary>
        public Transform Find(string n)
        {
            Transform current = this;
            foreach (string part in n.Split('/'))
            {
                current = current.children.Find(c => c.name == part);
                if (current == null)
                {
                    return null;
                }
            }
            return current;
        }

        public void DetachChildren()
        {
            foreach (Transform child in children.ToArray())
            {
                child.SetParent(null);
            }
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < children.Count; i++)
            {
                yield return children[i];
            }
        }

        private List<Transform> Siblings => parentTransform is object ? parentTransform.children : gameObject.sceneData?.roots;

        /// <summary>Places the object under p, or as a root of the scene when p is null; the subtree takes its scene.</summary>
        internal void Link(Transform p, SceneData scene)
        {
            parentTransform = p;
            SetScene(p is object ? p.gameObject.sceneData : scene);
            (p is object ? p.children : gameObject.sceneData?.roots)?.Add(this);
        }

        internal void Unlink()
        {
            if (Siblings != null)
            {
                RemoveRef(Siblings, this);
            }
            parentTransform = null;
        }

        private void SetScene(SceneData scene)
        {
            gameObject.sceneData = scene;
            foreach (Transform child in children)
            {
                child.SetScene(scene);
            }
        }
    }

    public class RectTransform : Transform
    {
        [field: SerializeField]
        public Vector2 anchorMin { get; set; }

        [field: SerializeField]
        public Vector2 anchorMax { get; set; }

        [field: SerializeField]
        public Vector2 sizeDelta { get; set; }

        /// <summary>The size around a centred pivot; nothing is laid out.</summary>
        public Rect rect => new Rect(-sizeDelta.x / 2f, -sizeDelta.y / 2f, sizeDelta.x, sizeDelta.y);
    }
}
