// Unity エンジンの代用品 (Unity 本体ではない)。このモジュールと例とテストが呼ぶメンバーだけを持つ。
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString()
        {
            return $"({x}, {y}, {z})";
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        /// <summary>
        /// In this stub, position is a plain stored value with no parent hierarchy, unlike Unity,
        /// where position is world space derived from parent transforms.
        /// </summary>
        public Vector3 position { get; set; }
    }

    public class GameObject
    {
        private readonly List<Component> components = new List<Component>();

        public GameObject()
        {
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        //追加されたコンポーネントのうち、その型かインターフェースを持つ最初のもの
        public bool TryGetComponent<T>(out T component)
        {
            foreach (var added in components)
            {
                if (added is T found)
                {
                    component = found;
                    return true;
                }
            }
            component = default;
            return false;
        }
    }
}
