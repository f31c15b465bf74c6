// Stand-in for Addressables 0.x (UnityEngine.AddressableAssets, UnityEngine.ResourceManagement): addresses read from Resources, done on the next frame as a bundle load is.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.ResourceManagement;

namespace UnityEngine.ResourceManagement
{
    public interface IAsyncOperation<TObject> : IEnumerator
    {
        TObject Result { get; }

        // Added to a done operation, a handler is called at once; otherwise when the operation is done.
        event Action<IAsyncOperation<TObject>> Completed;
    }
}

namespace UnityEngine.AddressableAssets
{
    [Serializable]
    public class AssetReference
    {
        [SerializeField] protected internal string m_AssetGUID = "";

        public IAsyncOperation<TObject> LoadAsset<TObject>() where TObject : class
        {
            return Addressables.LoadAsset<TObject>(m_AssetGUID);
        }
    }

    [Serializable]
    public class AssetReferenceT<TObject> : AssetReference where TObject : Object
    {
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
            return new LoadOperation<TObject>(result as TObject);
        }

        public static void ReleaseAsset<TObject>(TObject obj) where TObject : class
        {
            // Releasing anything but a sprite does nothing in this stub, whereas Addressables
            // lowers the reference count of any asset it loaded and unloads it when the count
            // reaches zero.
            Sprite sprite = obj as Sprite;
            if (sprite != null && spriteLoads.ContainsKey(sprite) && --spriteLoads[sprite] <= 0)
            {
                spriteLoads.Remove(sprite);
                sprites.Remove(sprite.name);
            }
        }

        static List<Action> pendingCompletions = new List<Action>();
        static bool tickerAdded;

        static void CompleteDueOperations(float deltaTime)
        {
            List<Action> due = pendingCompletions;
            pendingCompletions = new List<Action>();
            foreach (Action complete in due)
            {
                complete();
            }
        }

        // The asset is read at once; the operation is done from the next frame on, when its handlers run.
        sealed class LoadOperation<TObject> : IAsyncOperation<TObject>
        {
            readonly TObject result;
            readonly int doneFrame;
            Action<IAsyncOperation<TObject>> completed;

            internal LoadOperation(TObject result)
            {
                this.result = result;
                doneFrame = Time.frameCount + 1;
                if (!tickerAdded)
                {
                    tickerAdded = true;
                    Engine.AddTicker(CompleteDueOperations);
                }
                pendingCompletions.Add(Complete);
            }

            bool IsDone
            {
                get { return Time.frameCount >= doneFrame; }
            }

            void Complete()
            {
                if (!IsDone)
                {
                    pendingCompletions.Add(Complete);
                    return;
                }
                completed?.Invoke(this);
                completed = null;
            }

            public TObject Result
            {
                get { return result; }
            }

            public event Action<IAsyncOperation<TObject>> Completed
            {
                add
                {
                    if (IsDone)
                    {
                        value?.Invoke(this);
                    }
                    else
                    {
                        completed += value;
                    }
                }
                remove { completed -= value; }
            }

            public object Current
            {
                get { return null; }
            }

            public bool MoveNext()
            {
                return !IsDone;
            }

            public void Reset()
            {
            }
        }
    }
}
