// Stand-in for the framework's UI element tree: each element positions its children, resolves its
// appearance and draws its back colour, image background, foreground, borders and children.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win
{
    /// <summary>The border an element draws around itself.</summary>
    public enum UIElementBorderStyle
    {
        Default,
        None,
        Solid,
        Inset,
        Raised
    }

    /// <summary>What an element draws with: the graphics and its resolved appearance.</summary>
    public struct UIElementDrawParams
    {
        public UIElementDrawParams(Graphics graphics, AppearanceData appearanceData)
        {
            this.Graphics = graphics;
            this.AppearanceData = appearanceData;
        }

        public Graphics Graphics;

        public AppearanceData AppearanceData;
    }

    /// <summary>A rectangle of a control that draws itself and holds child elements.</summary>
    public abstract class UIElement
    {
        private Rectangle rect;
        private bool childElementsDirty = true;
        private readonly List<UIElement> childElements = new List<UIElement>();

        protected UIElement(UIElement parent)
        {
            this.Parent = parent;
        }

        public UIElement Parent { get; private set; }

        public List<UIElement> ChildElements
        {
            get { return this.childElements; }
        }

        public object PrimaryContext { get; set; }

        /// <summary>Setting another rectangle makes the children be positioned again.</summary>
        public Rectangle Rect
        {
            get { return this.rect; }
            set
            {
                if (this.rect != value)
                {
                    this.rect = value;
                    this.childElementsDirty = true;
                }
            }
        }

        public virtual UIElementBorderStyle BorderStyle
        {
            get { return UIElementBorderStyle.None; }
        }

        /// <summary>The stand-in's borders are one pixel wide.</summary>
        public Rectangle RectInsideBorders
        {
            get
            {
                UIElementBorderStyle borderStyle = this.BorderStyle;
                if (borderStyle == UIElementBorderStyle.None || borderStyle == UIElementBorderStyle.Default)
                    return this.rect;

                return Rectangle.Inflate(this.rect, -1, -1);
            }
        }

        /// <summary>A new region each call; the caller owns it.</summary>
        public virtual Region Region
        {
            get { return new Region(this.rect); }
        }

        /// <summary>The control of the <see cref="ControlUIElementBase"/> at the top of the tree.</summary>
        public Control Control
        {
            get
            {
                UIElement element = this;
                while (element.Parent != null)
                    element = element.Parent;

                ControlUIElementBase top = element as ControlUIElementBase;
                return top == null ? null : top.OwnerControl;
            }
        }

        public virtual UIRole UIRole
        {
            get { return null; }
        }

        /// <summary>True to clip the children to this element's <see cref="Region"/>.</summary>
        protected virtual bool ClipSelf
        {
            get { return false; }
        }

        /// <summary>Makes this element and its children position their children again.</summary>
        public void DirtyChildElements()
        {
            this.childElementsDirty = true;
            foreach (UIElement child in this.childElements)
                child.DirtyChildElements();
        }

        /// <summary>The deepest element under the point, or null when it lies outside.</summary>
        public UIElement ElementFromPoint(Point point)
        {
            if (!this.rect.Contains(point))
                return null;

            this.VerifyChildElements();
            for (int i = this.childElements.Count - 1; i >= 0; i--)
            {
                UIElement element = this.childElements[i].ElementFromPoint(point);
                if (element != null)
                    return element;
            }

            return this;
        }

        /// <summary>Called when the mouse is pressed over this element.</summary>
        public virtual void OnMouseDown(MouseEventArgs e)
        {
        }

        public void Draw(Graphics graphics)
        {
            this.VerifyChildElements();

            AppearanceData appearance = new AppearanceData();
            AppearancePropFlags flags = AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor | AppearancePropFlags.BorderColor;
            this.InitAppearance(ref appearance, ref flags);

            UIElementDrawParams drawParams = new UIElementDrawParams(graphics, appearance);
            this.DrawBackColor(ref drawParams);
            this.DrawImageBackground(ref drawParams);
            this.DrawForeground(ref drawParams);
            this.DrawBorders(ref drawParams);

            GraphicsState state = graphics.Save();
            if (this.ClipSelf)
            {
                using (Region region = this.Region)
                    graphics.SetClip(region, CombineMode.Intersect);
            }

            foreach (UIElement child in this.childElements)
                child.Draw(graphics);

            graphics.Restore(state);
        }

        protected virtual void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
        }

        protected virtual void PositionChildElements()
        {
        }

        /// <summary>Fills <see cref="Region"/> with the resolved back colour.</summary>
        protected virtual void DrawBackColor(ref UIElementDrawParams drawParams)
        {
            if (drawParams.AppearanceData.BackColor.IsEmpty)
                return;

            using (Region region = this.Region)
            using (Brush brush = new SolidBrush(drawParams.AppearanceData.BackColor))
                drawParams.Graphics.FillRegion(brush, region);
        }

        /// <summary>The stand-in draws no background images.</summary>
        protected virtual void DrawImageBackground(ref UIElementDrawParams drawParams)
        {
        }

        protected virtual void DrawForeground(ref UIElementDrawParams drawParams)
        {
        }

        /// <summary>Draws a one pixel border in the resolved border colour.</summary>
        protected virtual void DrawBorders(ref UIElementDrawParams drawParams)
        {
            if (this.RectInsideBorders == this.rect)
                return;

            Color color = drawParams.AppearanceData.BorderColor.IsEmpty ? SystemColors.WindowFrame : drawParams.AppearanceData.BorderColor;
            using (Pen pen = new Pen(color))
                drawParams.Graphics.DrawRectangle(pen, this.rect.X, this.rect.Y, this.rect.Width - 1, this.rect.Height - 1);
        }

        private void VerifyChildElements()
        {
            if (this.childElementsDirty)
            {
                this.childElementsDirty = false;
                this.PositionChildElements();
            }
        }
    }

    /// <summary>The element at the top of a control's tree; it covers the control's client area.</summary>
    public abstract class ControlUIElementBase : UIElement
    {
        internal readonly Control OwnerControl;

        /// <param name="control">The control the element draws.</param>
        /// <param name="owner">The control that owns the element; the same control here.</param>
        protected ControlUIElementBase(Control control, Control owner) : base(null)
        {
            this.OwnerControl = control;
            this.Rect = control.ClientRectangle;
        }

        /// <summary>Handles a key action; the stand-in maps no keys to actions.</summary>
        protected virtual bool PerformKeyAction(Enum actionCode, bool shift, bool control)
        {
            return false;
        }
    }
}
