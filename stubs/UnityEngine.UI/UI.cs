// Stand-in for Unity's uGUI (UnityEngine.UI): graphics, texts, images, buttons, input fields, scroll rects, layout groups.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        internal Color m_Color = Color.white;

        public virtual Color color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Text : MaskableGraphic
    {
        internal string m_Text = "";

        public virtual string text
        {
            get { return m_Text; }
            set { m_Text = value ?? ""; }
        }
    }

    public class Image : MaskableGraphic
    {
        internal Sprite m_Sprite;

        public Sprite sprite
        {
            get { return m_Sprite; }
            set { m_Sprite = value; }
        }
    }

    public class Selectable : UIBehaviour
    {
        internal bool m_Interactable = true;
        internal Graphic m_TargetGraphic;

        public bool interactable
        {
            get { return m_Interactable; }
            set { m_Interactable = value; }
        }

        public Image image
        {
            get { return m_TargetGraphic as Image; }
            set { m_TargetGraphic = value; }
        }
    }

    public class Button : Selectable
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }

        internal ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick
        {
            get { return m_OnClick; }
            set { m_OnClick = value; }
        }
    }

    public class InputField : Selectable
    {
        internal string m_Text = "";

        public string text
        {
            get { return m_Text; }
            set { m_Text = value ?? ""; }
        }
    }

    public class ScrollRect : UIBehaviour
    {
    }

    public abstract class LayoutGroup : UIBehaviour
    {
        /// <summary>The tallest active child's RectTransform height (sizeDelta.y).</summary>
        public virtual float preferredHeight
        {
            // No padding is counted here, while uGUI's layout groups add their padding to the
            // preferred height.
            get
            {
                float height = 0f;
                foreach (RectTransform child in ActiveChildren())
                {
                    height = Math.Max(height, child.sizeDelta.y);
                }
                return height;
            }
        }

        internal System.Collections.Generic.List<RectTransform> ActiveChildren()
        {
            System.Collections.Generic.List<RectTransform> result = new System.Collections.Generic.List<RectTransform>();
            foreach (Transform child in transform.m_Children)
            {
                RectTransform rect = child as RectTransform;
                if (rect != null && child.gameObject.activeSelf)
                {
                    result.Add(rect);
                }
            }
            return result;
        }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        internal float m_Spacing;

        public float spacing
        {
            get { return m_Spacing; }
            set { m_Spacing = value; }
        }
    }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        /// <summary>The active children's heights (sizeDelta.y) plus the spacing between them.</summary>
        public override float preferredHeight
        {
            get
            {
                // Worked example: three active children 40, 40 and 20 high with spacing 10 give
                // 100 + 10 × 2 = 120, and a single child gives its own height with no spacing.
                float height = 0f;
                int count = 0;
                foreach (RectTransform child in ActiveChildren())
                {
                    height += child.sizeDelta.y;
                    count++;
                }
                return count > 1 ? height + m_Spacing * (count - 1) : height;
            }
        }
    }
}
