// Stand-in for Addressables 0.x (UnityEngine.AddressableAssets, UnityEngine.ResourceManagement): addresses loaded at once from Resources.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.ResourceManagement;

namespace UnityEngine.ResourceManagement
{
    public interface IAsyncOperation<TObject> : IEnumerator
    {
        TObject Result { get; }

        // Added to a done operation, a handler is called at once.
        event Action<IAsyncOperation<TObject>> Completed;
    }
}

namespace UnityEngine.AddressableAssets
{
    [Serializable]
    public class AssetReference
    {
        [SerializeField] protected internal string m_AssetGUID = "";

        public AssetReference()
        {
        }

        public AssetReference(string guid)
        {
            m_AssetGUID = guid;
        }

        public IAsyncOperation<TObject> LoadAsset<TObject>() where TObject : class
        {
            return Addressables.LoadAsset<TObject>(m_AssetGUID);
        }
    }

    [Serializable]
    public class AssetReferenceT<TObject> : AssetReference where TObject : Object
    {
        public AssetReferenceT()
        {
        }

        public AssetReferenceT(string guid) : base(guid)
        {
        }
    }

    public static class Addressables
    {
        static Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();
        static Dictionary<Sprite, int> spriteLoads = new Dictionary<Sprite, int>();

        // A Sprite address gives a blank sprite named by the address (one per address while loaded);
        // any other type is read like Resources.Load(address, type).
        public static IAsyncOperation<TObject> LoadAsset<TObject>(object key) where TObject : class
        {
            string address = key == null ? "" : key.ToString();
            object result;
            if (typeof(TObject) == typeof(Sprite))
            {
                Sprite sprite;
                if (!sprites.TryGetValue(address, out sprite) || sprite == null)
                {
                    sprite = new Sprite { name = address };
                    sprites[address] = sprite;
                    spriteLoads[sprite] = 0;
                }
                spriteLoads[sprite]++;
                result = sprite;
            }
            else
            {
                result = Resources.Load(address, typeof(TObject));
                if (result == null)
                {
                    Debug.LogError("Addressables: no asset of type " + typeof(TObject).Name + " at address " + address);
                }
            }
            return new DoneOperation<TObject>(result as TObject);
        }

        public static void ReleaseAsset<TObject>(TObject obj) where TObject : class
        {
            Sprite sprite = obj as Sprite;
            if (sprite != null && spriteLoads.ContainsKey(sprite) && --spriteLoads[sprite] <= 0)
            {
                spriteLoads.Remove(sprite);
                sprites.Remove(sprite.name);
            }
        }

        sealed class DoneOperation<TObject> : IAsyncOperation<TObject>
        {
            readonly TObject result;

            internal DoneOperation(TObject result)
            {
                this.result = result;
            }

            public TObject Result
            {
                get { return result; }
            }

            public event Action<IAsyncOperation<TObject>> Completed
            {
                add { value?.Invoke(this); }
                remove { }
            }

            public object Current
            {
                get { return null; }
            }

            public bool MoveNext()
            {
                return false;
            }

            public void Reset()
            {
            }
        }
    }
}
