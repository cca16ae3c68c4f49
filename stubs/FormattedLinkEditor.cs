// Stand-in for the framework's UI markup editor: it shows the markup's text with the tags removed,
// and in edit mode takes typed characters and its key mappings at the end of that text.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSpellChecker;

namespace Infragistics.Win.FormattedLinkLabel
{
    /// <summary>
    /// This stub has no caret or selection: GetEmbeddableElement reuses an element only when it is
    /// a FormattedLinkEmbeddableUIElement of this editor, and otherwise builds one. A press on that
    /// element enters edit mode unless the owner eats the press or refuses edit on click.
    /// EnterEditMode copies the owner's value into EditInfo.Text, hooks KeyDown and KeyPress on the
    /// element's control and tells any spell checker. The key handlers then append printable
    /// characters or delete the last one, unless the owner reports read-only, and invalidate the
    /// control so DrawForeground shows the new text. ExitEditMode unhooks them and clears the
    /// edited element.
    /// </summary>
    public enum FormattedLinkEditorAction
    {
        DeletePreviousCharacter
    }

    [Flags]
    public enum FormattedLinkEditorState
    {
        None = 0,
        InEditMode = 1
    }

    /// <summary>The items of the editor's context menu.</summary>
    [Flags]
    public enum FormattedTextMenuItems
    {
        None = 0,
        Cut = 1,
        Copy = 2,
        Paste = 4,
        AllDefault = Cut | Copy | Paste
    }

    /// <summary>What is being edited.</summary>
    public class FormattedTextEditInfo
    {
        internal FormattedTextEditInfo()
        {
            this.Text = string.Empty;
        }

        /// <summary>The text being edited.</summary>
        public string Text { get; internal set; }
    }

    public class EditStateChangedEventArgs : EventArgs
    {
        public EditStateChangedEventArgs(FormattedLinkEditorState state)
        {
            this.State = state;
        }

        public FormattedLinkEditorState State { get; private set; }
    }

    public delegate void EditStateChangedEventHandler(object sender, EditStateChangedEventArgs e);

    /// <summary>The action each key runs in edit mode.</summary>
    public class KeyActionMappings : Dictionary<Keys, FormattedLinkEditorAction>
    {
    }

    /// <summary>Shows and edits UI markup.</summary>
    public class FormattedLinkEditor : EmbeddableEditorBase
    {
        private static readonly Regex Tags = new Regex("<[^>]*>");

        private readonly FormattedTextEditInfo editInfo = new FormattedTextEditInfo();
        private readonly KeyActionMappings keyActionMappings = new KeyActionMappings();
        private EmbeddableUIElementBase elementBeingEdited;
        private Control keySource;

        public FormattedLinkEditor(EmbeddableEditorOwnerBase defaultOwner) : base(defaultOwner)
        {
            this.ContextMenuItems = FormattedTextMenuItems.AllDefault;
            this.HideSelection = true;
            this.keyActionMappings.Add(Keys.Back, FormattedLinkEditorAction.DeletePreviousCharacter);
        }

        public event EditStateChangedEventHandler EditStateChanged;

        public FormattedTextMenuItems ContextMenuItems { get; set; }

        public bool HideSelection { get; set; }

        public KeyActionMappings KeyActionMappings
        {
            get { return this.keyActionMappings; }
        }

        public FormattedTextEditInfo EditInfo
        {
            get { return this.editInfo; }
        }

        public FormattedLinkEditorState CurrentState { get; private set; }

        public override bool IsInEditMode
        {
            get { return this.elementBeingEdited != null; }
        }

        internal EmbeddableUIElementBase ElementBeingEdited
        {
            get { return this.elementBeingEdited; }
        }

        /// <summary>Parses UI markup; the stand-in's parse is the text with its tags removed.</summary>
        public object Parse(string markup)
        {
            return Tags.Replace(markup ?? string.Empty, string.Empty);
        }

        public override EmbeddableUIElementBase GetEmbeddableElement(UIElement parent, EmbeddableEditorOwnerBase owner, object ownerContext, bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, EmbeddableUIElementBase previousElement)
        {
            if (previousElement is FormattedLinkEmbeddableUIElement && previousElement.Editor == this)
                return previousElement;

            return new FormattedLinkEmbeddableUIElement(parent, owner, this, ownerContext);
        }

        /// <summary>Takes the owner's value as the text to edit and listens to the element's control's keys.</summary>
        public override bool EnterEditMode(EmbeddableUIElementBase element)
        {
            if (this.IsInEditMode)
                return true;

            this.elementBeingEdited = element;
            this.editInfo.Text = Convert.ToString(element.Owner.GetValue(element.OwnerContext));
            this.keySource = element.Control;
            if (this.keySource != null)
            {
                this.keySource.KeyDown += this.OnKeyDown;
                this.keySource.KeyPress += this.OnKeyPress;
                this.keySource.Invalidate();
            }

            IUltraSpellChecker spellChecker = element.Owner.GetSpellChecker(element.OwnerContext);
            if (spellChecker != null)
                spellChecker.OnEnterEditMode(this);

            this.SetState(FormattedLinkEditorState.InEditMode);
            return true;
        }

        /// <summary>Stays in edit mode when not forced and the owner keeps the editor always in edit mode.</summary>
        public override void ExitEditMode(bool forceExit, bool applyChanges)
        {
            if (!this.IsInEditMode || (!forceExit && this.elementBeingEdited.Owner.IsEditorAlwaysInEditMode(this)))
                return;

            if (this.keySource != null)
            {
                this.keySource.KeyDown -= this.OnKeyDown;
                this.keySource.KeyPress -= this.OnKeyPress;
                this.keySource.Invalidate();
                this.keySource = null;
            }

            this.elementBeingEdited = null;
            this.SetState(FormattedLinkEditorState.None);
        }

        /// <returns>True when the action was carried out; nothing is done outside edit mode.</returns>
        public bool PerformAction(FormattedLinkEditorAction actionCode, bool shift, bool control)
        {
            if (!this.IsInEditMode)
                return false;

            string text = this.editInfo.Text;
            if (actionCode != FormattedLinkEditorAction.DeletePreviousCharacter || text.Length == 0)
                return false;

            this.SetText(text.Substring(0, text.Length - 1));
            return true;
        }

        private bool ReadOnly
        {
            get { return this.elementBeingEdited.Owner.IsReadOnly(this.elementBeingEdited.OwnerContext); }
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            FormattedLinkEditorAction action;
            if (!this.ReadOnly && this.keyActionMappings.TryGetValue(e.KeyCode, out action))
                e.Handled = this.PerformAction(action, e.Shift, e.Control);
        }

        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.ReadOnly || char.IsControl(e.KeyChar))
                return;

            this.SetText(this.editInfo.Text + e.KeyChar);
            e.Handled = true;
        }

        private void SetText(string text)
        {
            this.editInfo.Text = text;
            if (this.keySource != null)
                this.keySource.Invalidate();
        }

        private void SetState(FormattedLinkEditorState state)
        {
            this.CurrentState = state;
            if (this.EditStateChanged != null)
                this.EditStateChanged(this, new EditStateChangedEventArgs(state));
        }
    }

    /// <summary>Draws the owner's value, or the text being edited, in the owner's colours.</summary>
    public class FormattedLinkEmbeddableUIElement : EmbeddableUIElementBase
    {
        internal FormattedLinkEmbeddableUIElement(UIElement parent, EmbeddableEditorOwnerBase owner, FormattedLinkEditor editor, object ownerContext)
            : base(parent, owner, editor, ownerContext)
        {
        }

        public override UIElementBorderStyle BorderStyle
        {
            get
            {
                UIElementBorderStyle borderStyle;
                return this.Owner.GetBorderStyle(this.OwnerContext, out borderStyle) ? borderStyle : UIElementBorderStyle.None;
            }
        }

        /// <summary>The owner's pressing rules: edit mode starts only when the owner leaves the press to the editor.</summary>
        public override void OnMouseDown(MouseEventArgs e)
        {
            EmbeddableMouseDownEventArgs args = new EmbeddableMouseDownEventArgs(e);
            this.Owner.OnEditorMouseDown(this, args);
            if (!args.EatMessage && this.Owner.EnterEditModeOnClick(this.OwnerContext))
                this.Editor.EnterEditMode(this);
        }

        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            this.Owner.ResolveAppearance(this.OwnerContext, ref appearance, ref requestedProps, EmbeddableEditorArea.Default, false, null);
        }

        protected override void DrawForeground(ref UIElementDrawParams drawParams)
        {
            FormattedLinkEditor editor = (FormattedLinkEditor)this.Editor;
            string text = editor.ElementBeingEdited == this ? editor.EditInfo.Text : Convert.ToString(this.Owner.GetValue(this.OwnerContext));

            Size padding;
            if (!this.Owner.GetPadding(this.OwnerContext, out padding))
                padding = Size.Empty;

            Rectangle textRect = Rectangle.Inflate(this.RectInsideBorders, -padding.Width, -padding.Height);
            TextFormatFlags flags = this.Owner.WrapText(this.OwnerContext) ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
            Color foreColor = drawParams.AppearanceData.ForeColor.IsEmpty ? SystemColors.ControlText : drawParams.AppearanceData.ForeColor;
            Font font = this.Control != null ? this.Control.Font : Control.DefaultFont;
            TextRenderer.DrawText(drawParams.Graphics, text, font, textRect, foreColor, flags);
        }
    }
}
