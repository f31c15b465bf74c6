// Stand-in for Unity's engine core (UnityEngine): Object.Instantiate (clone a GameObject tree, remap references inside it).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static Object Instantiate(Object original, ClonePose pose)
        {
            if (Object.IsNull(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject sourceRoot = original as GameObject;
            if (sourceRoot == null && original is Component)
            {
                sourceRoot = ((Component)original).gameObject;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            if (sourceRoot == null)
            {
                Object copy = (Object)Serializer.NewInstance(original.GetType());
                map[original] = copy;
                Serializer.CopyFields(original, copy, Serializer.Fields(original.GetType()), map, 0);
                copy.name = original.name + "(Clone)";
                return copy;
            }

            GameObject root;
            Engine.s_Suspend++;
            try
            {
                List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
                root = CloneTree(sourceRoot, map, pairs);
                root.name = sourceRoot.name + "(Clone)";
                foreach (KeyValuePair<Component, Component> pair in pairs)
                {
                    Serializer.CopyFields(pair.Key, pair.Value, Serializer.Fields(pair.Key.GetType()), map, 0);
                    Behaviour source = pair.Key as Behaviour;
                    if (source != null)
                    {
                        ((Behaviour)pair.Value).m_Enabled = source.m_Enabled;
                    }
                }
                Engine.MoveToScene(root, SceneManagement.SceneManager.SceneForNewObject());
                if (pose != null)
                {
                    root.m_Transform.position = pose.position;
                    root.m_Transform.m_LocalRotation = pose.rotation;
                }
            }
            finally
            {
                Engine.s_Suspend--;
            }
            Engine.SyncTree(root);
            if (original is Component)
            {
                return map[original];
            }
            return root;
        }

        private static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            Type[] rect = source.m_Transform is RectTransform ? new[] { typeof(RectTransform) } : null;
            GameObject copy = new GameObject(source.name, rect);
            copy.m_ActiveSelf = source.m_ActiveSelf;
            copy.m_Layer = source.m_Layer;
            map[source] = copy;
            foreach (Component c in source.m_Components)
            {
                Component cc;
                if (c is Transform)
                {
                    cc = copy.m_Transform;
                }
                else
                {
                    cc = (Component)Activator.CreateInstance(c.GetType(), true);
                    copy.AttachComponent(cc);
                }
                map[c] = cc;
                pairs.Add(new KeyValuePair<Component, Component>(c, cc));
            }
            foreach (Transform child in source.m_Transform.m_Children)
            {
                GameObject childCopy = CloneTree(child.m_GameObject, map, pairs);
                childCopy.m_Transform.m_Parent = copy.m_Transform;
                copy.m_Transform.m_Children.Add(childCopy.m_Transform);
            }
            return copy;
        }
    }
}
