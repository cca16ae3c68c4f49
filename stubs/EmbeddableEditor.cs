// Stand-in for the framework's embeddable editor model: an editor draws a value through elements
// that it hands to an owner, and asks that owner how to draw and behave.
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinSpellChecker;

namespace Infragistics.Win
{
    /// <summary>The part of an embeddable element an appearance is asked for.</summary>
    public enum EmbeddableEditorArea
    {
        Default,
        Text,
        Image,
        Custom
    }

    public enum EmbeddableElementDisplayStyle
    {
        Standard,
        VisualStudio2005,
        Office2007
    }

    /// <summary>
    /// Answers an editor's questions about the value it shows and how to show it; each answer has a
    /// neutral default.
    /// </summary>
    public abstract class EmbeddableEditorOwnerBase
    {
        /// <returns>True when the editor is to use the returned padding.</returns>
        public virtual bool GetPadding(object ownerContext, out Size padding)
        {
            padding = Size.Empty;
            return false;
        }

        public virtual object GetValue(object ownerContext)
        {
            return null;
        }

        /// <returns>True when the appearance was resolved.</returns>
        public virtual bool ResolveAppearance(object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, bool hotTracking, string customArea)
        {
            return false;
        }

        public virtual Color GetImageTransparentColor(object ownerContext)
        {
            return Color.Empty;
        }

        public virtual ImageList GetImageList(object ownerContext)
        {
            return null;
        }

        public virtual bool EnterEditModeOnClick(object ownerContext)
        {
            return true;
        }

        /// <returns>True when the editor is to use the returned border style.</returns>
        public virtual bool GetBorderStyle(object ownerContext, out UIElementBorderStyle borderStyle)
        {
            borderStyle = UIElementBorderStyle.Default;
            return false;
        }

        public virtual bool WrapText(object ownerContext)
        {
            return false;
        }

        /// <summary>Called when the mouse is pressed over one of the editor's elements.</summary>
        public virtual void OnEditorMouseDown(EmbeddableUIElementBase embeddableElem, EmbeddableMouseDownEventArgs e)
        {
        }

        public virtual bool IsKeyMapped(Keys keyData, EmbeddableUIElementBase element)
        {
            return false;
        }

        public virtual ScrollBarLook GetScrollBarLook(object ownerContext)
        {
            return null;
        }

        public virtual bool AlwaysRaiseEditorButtonEvents(object ownerContext)
        {
            return false;
        }

        public virtual bool IsHotTrackingEnabled(object ownerContext)
        {
            return true;
        }

        public virtual bool IsReadOnly(object ownerContext)
        {
            return false;
        }

        public virtual EmbeddableElementDisplayStyle GetDisplayStyle(object ownerContext)
        {
            return EmbeddableElementDisplayStyle.Standard;
        }

        public virtual bool IsEditorAlwaysInEditMode(EmbeddableEditorBase editor)
        {
            return false;
        }

        public virtual IUltraSpellChecker GetSpellChecker(object ownerContext)
        {
            return null;
        }

        public virtual DefaultableBoolean DrawAsActive(object ownerContext)
        {
            return DefaultableBoolean.Default;
        }
    }

    /// <summary>An editor that draws a value in elements and edits it in one of them.</summary>
    public abstract class EmbeddableEditorBase
    {
        /// <param name="defaultOwner">The owner the editor is made for; the stand-in takes each element's own owner.</param>
        protected EmbeddableEditorBase(EmbeddableEditorOwnerBase defaultOwner)
        {
        }

        public abstract bool IsInEditMode { get; }

        /// <summary>An element that shows the owner's value; <paramref name="previousElement"/> is reused when it is this editor's.</summary>
        public abstract EmbeddableUIElementBase GetEmbeddableElement(UIElement parent, EmbeddableEditorOwnerBase owner, object ownerContext, bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, EmbeddableUIElementBase previousElement);

        /// <returns>True when the editor is in edit mode afterwards.</returns>
        public abstract bool EnterEditMode(EmbeddableUIElementBase element);

        public abstract void ExitEditMode(bool forceExit, bool applyChanges);
    }

    /// <summary>An element of an embeddable editor, drawn for an owner.</summary>
    public abstract class EmbeddableUIElementBase : UIElement
    {
        protected EmbeddableUIElementBase(UIElement parent, EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext) : base(parent)
        {
            this.Owner = owner;
            this.Editor = editor;
            this.OwnerContext = ownerContext;
        }

        public EmbeddableEditorOwnerBase Owner { get; private set; }

        public EmbeddableEditorBase Editor { get; private set; }

        public object OwnerContext { get; private set; }
    }

    public class EmbeddableMouseDownEventArgs : EventArgs
    {
        public EmbeddableMouseDownEventArgs(MouseEventArgs mouseArgs)
        {
        }

        /// <summary>Set by the owner when the editor is to do nothing more with the press.</summary>
        public bool EatMessage { get; set; }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>The base of the framework's editor controls.</summary>
    public abstract class EditorButtonControlBase : UltraControlBase
    {
        /// <summary>An owner that serves an editor for the control it is built from.</summary>
        public class EditorButtonOwnerInfo : EmbeddableEditorOwnerBase
        {
            private readonly EditorButtonControlBase ownerControl;

            /// <param name="control">Stored as given; the derived owners check it.</param>
            public EditorButtonOwnerInfo(EditorButtonControlBase control)
            {
                this.ownerControl = control;
            }

            /// <summary>Whether the control is sited in a designer.</summary>
            protected bool DesignMode
            {
                get { return this.ownerControl != null && this.ownerControl.Site != null && this.ownerControl.Site.DesignMode; }
            }
        }
    }
}

namespace Infragistics.Win.UltraWinScrollBar
{
    public enum ScrollBarDisplayStyle
    {
        Automatic,
        Always,
        Never
    }

    /// <summary>How scroll bars look; the stand-in draws none.</summary>
    public class ScrollBarLook
    {
    }
}

namespace Infragistics.Win.UltraWinSpellChecker
{
    /// <summary>A spell checker, told when an editor starts editing.</summary>
    public interface IUltraSpellChecker
    {
        void OnEnterEditMode(EmbeddableEditorBase editor);
    }
}

namespace Infragistics.Win.Design
{
    /// <summary>The designer's editor for flags enumerations.</summary>
    public class DefaultableFlagsEnumerationUITypeEditor : UITypeEditor
    {
    }
}
