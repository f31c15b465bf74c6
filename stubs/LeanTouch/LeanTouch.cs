// Stand-in for Lean Touch (Lean.Touch): selectables, their behaviours, fingers, and a simulated finger that the host drives.
using System.Collections.Generic;
using UnityEngine;

namespace Lean.Touch
{
    public class LeanFinger
    {
        public Vector2 StartScreenPosition;
        public Vector2 ScreenPosition;
        public bool Tap;

        public Vector3 GetWorldPosition(float distance, Camera camera = null)
        {
            camera = LeanTouch.GetCamera(camera);
            Vector3 screen = new Vector3(ScreenPosition.x, ScreenPosition.y, distance);
            return camera != null ? camera.ScreenToWorldPoint(screen) : screen;
        }
    }

    public static class LeanTouch
    {
        // How far (world units) a finger may move between down and up and still be a tap.
        const float TapThreshold = 0.1f;

        static LeanFinger finger;

        public static Camera GetCamera(Camera currentCamera = null, GameObject gameObject = null)
        {
            return currentCamera != null ? currentCamera : Camera.main;
        }

        // Finger down: selects the topmost LeanSelectable under the point; whatever else was selected is deselected.
        public static void SimulateDown(Vector2 screenPosition)
        {
            finger = new LeanFinger { StartScreenPosition = screenPosition, ScreenPosition = screenPosition };
            LeanSelectable hit = null;
            foreach (Collider2D collider in Physics2D.OverlapPointAll(ToWorld(screenPosition)))
            {
                LeanSelectable selectable = collider.GetComponent<LeanSelectable>();
                if (selectable != null)
                {
                    hit = selectable.enabled ? selectable : null;
                    break;
                }
            }
            LeanSelectable.DeselectAllBut(hit);
            if (hit != null)
            {
                hit.Select(finger);
            }
        }

        public static void SimulateMove(Vector2 screenPosition)
        {
            if (finger != null)
            {
                finger.ScreenPosition = screenPosition;
            }
        }

        // Finger up: a tap if it moved less than TapThreshold; the selectables it selected get OnSelectUp.
        public static void SimulateUp()
        {
            if (finger == null)
            {
                return;
            }
            LeanFinger up = finger;
            finger = null;
            // Only the distance moved decides the tap here, while Lean Touch counts a tap by how
            // long the finger was down (its TapThreshold is in seconds) and how far it moved in
            // pixels.
            up.Tap = Vector3.Distance(ToWorld(up.StartScreenPosition), ToWorld(up.ScreenPosition)) < TapThreshold;
            LeanSelectable.FingerUp(up);
        }

        static Vector3 ToWorld(Vector2 screenPosition)
        {
            Camera camera = GetCamera();
            Vector3 screen = new Vector3(screenPosition.x, screenPosition.y, 0f);
            return camera != null ? camera.ScreenToWorldPoint(screen) : screen;
        }
    }

    public class LeanSelectable : MonoBehaviour
    {
        static List<LeanSelectable> selected = new List<LeanSelectable>();

        [System.NonSerialized] bool isSelected;
        [System.NonSerialized] LeanFinger selectingFinger;

        public bool IsSelected
        {
            get { return isSelected; }
        }

        public void Select(LeanFinger finger)
        {
            isSelected = true;
            selectingFinger = finger;
            if (!selected.Contains(this))
            {
                selected.Add(this);
            }
            foreach (LeanSelectableBehaviour behaviour in Behaviours())
            {
                behaviour.CallSelect(finger);
            }
        }

        public void Deselect()
        {
            if (!isSelected)
            {
                return;
            }
            isSelected = false;
            selectingFinger = null;
            selected.Remove(this);
            foreach (LeanSelectableBehaviour behaviour in Behaviours())
            {
                behaviour.CallDeselect();
            }
        }

        protected virtual void OnDisable()
        {
            Deselect();
        }

        internal static void DeselectAllBut(LeanSelectable keep)
        {
            foreach (LeanSelectable s in selected.ToArray())
            {
                if (s != keep && s != null)
                {
                    s.Deselect();
                }
            }
            selected.RemoveAll(s => s == null);
        }

        internal static void FingerUp(LeanFinger finger)
        {
            foreach (LeanSelectable s in selected.ToArray())
            {
                if (s != null && s.isSelected && s.selectingFinger == finger && s.isActiveAndEnabled)
                {
                    foreach (LeanSelectableBehaviour behaviour in s.Behaviours())
                    {
                        behaviour.CallSelectUp(finger);
                    }
                }
            }
        }

        IEnumerable<LeanSelectableBehaviour> Behaviours()
        {
            foreach (LeanSelectableBehaviour behaviour in GetComponents<LeanSelectableBehaviour>())
            {
                if (behaviour.enabled)
                {
                    yield return behaviour;
                }
            }
        }
    }

    public abstract class LeanSelectableBehaviour : MonoBehaviour
    {
        [System.NonSerialized] LeanSelectable selectable;

        public LeanSelectable Selectable
        {
            get
            {
                if (selectable == null)
                {
                    selectable = GetComponent<LeanSelectable>();
                }
                return selectable;
            }
        }

        protected virtual void OnSelect(LeanFinger finger)
        {
        }

        protected virtual void OnSelectUp(LeanFinger finger)
        {
        }

        protected virtual void OnDeselect()
        {
        }

        /// <summary>
        /// The empty body unhooks nothing, since the selectable looks up its enabled behaviours on
        /// each call, while in Lean Touch a behaviour subscribes to its selectable's events in
        /// OnEnable and unsubscribes in OnDisable.
        /// </summary>
        protected virtual void OnDisable()
        {
        }

        internal void CallSelect(LeanFinger finger)
        {
            OnSelect(finger);
        }

        internal void CallSelectUp(LeanFinger finger)
        {
            OnSelectUp(finger);
        }

        internal void CallDeselect()
        {
            OnDeselect();
        }
    }
}
