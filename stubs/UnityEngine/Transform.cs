// Stand-in for Unity's engine (not Unity itself): transforms. A position is one value, with no
// composition through parents, and a rotation holds its Euler angles.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 position { get; set; }
        public Vector3 localPosition { get { return position; } set { position = value; } }
        public Quaternion rotation { get; set; }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return eulerAngles; } set { eulerAngles = value; } }
        public Vector3 localScale { get; set; } = Vector3.one;
        internal int childCount { get { return children.Count; } }

        public Transform parent
        {
            get { return parentTransform; }
        }

        /// <summary>
        /// worldPositionStays is ignored here. In Unity, when it is true, the local values are
        /// adjusted so the world position stays put.
        /// </summary>
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (parentTransform != null)
            {
                parentTransform.children.Remove(this);
            }
            parentTransform = newParent;
            if (newParent != null)
            {
                newParent.children.Add(this);
            }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetAsFirstSibling()
        {
            if (parentTransform != null)
            {
                parentTransform.children.Remove(this);
                parentTransform.children.Insert(0, this);
            }
        }

        internal override Component Clone()
        {
            Transform t = (Transform)MemberwiseClone();
            t.parentTransform = null;
            t.children = new List<Transform>();
            return t;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }

        public Vector2 sizeDelta { get; set; }
        public Rect rect { get { return new Rect(sizeDelta.x, sizeDelta.y); } }
    }
}
