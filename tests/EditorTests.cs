/*
 * Xunit tests that show an UltraFormattedTextEditor through Ui.Show, feed it keys, presses and
 * leave events through Ui, and then read back its editor's text, edit state and owner answers.
 * Tests that need input keep what Ui.Show returns in a using block, so it is disposed when the
 * test ends.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinSpellChecker;
using Xunit;

public class EditorTests
{
    /// <summary>
    /// Records every editor it is told about, so a test can check both whether and how often
    /// editing started.
    /// </summary>
    private class SpellChecker : IUltraSpellChecker
    {
        internal readonly List<EmbeddableEditorBase> Told = new List<EmbeddableEditorBase>();

        public void OnEnterEditMode(EmbeddableEditorBase editor)
        {
            this.Told.Add(editor);
        }
    }

    [Fact]
    public void TypedTextIsReadBackAndTheEditStateIsRaised()
    {
        UltraFormattedTextEditor editor = new UltraFormattedTextEditor { Size = new Size(200, 40) };
        List<FormattedLinkEditorState> states = new List<FormattedLinkEditorState>();
        editor.EditStateChanged += (sender, e) => states.Add(e.State);
        using (Ui.Show(editor))
        {
            // Showing the editor is enough to put it in edit mode, and exactly one InEditMode
            // state change is raised.
            Assert.True(editor.IsInEditMode);
            Assert.Equal(FormattedLinkEditorState.InEditMode, editor.CurrentState);
            Assert.Equal(FormattedLinkEditorState.InEditMode, Assert.Single(states));

            // The expected "ac" follows from typing a and b, then a backspace that removes b, then
            // c.
            Ui.Type(editor, "ab\bc");
            Assert.Equal("ac", editor.EditInfo.Text);

            // Calling the action directly removes the last character, "ac" becoming "a", and
            // returns true because the text was not empty.
            Assert.True(editor.PerformAction(FormattedLinkEditorAction.DeletePreviousCharacter, false, false));
            Assert.Equal("a", editor.EditInfo.Text);
        }
    }

    [Fact]
    public void ReadOnlyEditorIgnoresKeys()
    {
        UltraFormattedTextEditor editor = new UltraFormattedTextEditor { Text = "ab", ReadOnly = true };
        using (Ui.Show(editor))
        {
            // Neither the typed x nor the backspace changes the text "ab".
            Ui.Type(editor, "x\b");
            Assert.Equal("ab", editor.EditInfo.Text);
        }
    }

    [Fact]
    public void EditModeIsLeftOnlyWhenNotAlwaysInEditModeAndAPressEntersItAgain()
    {
        UltraFormattedTextEditor editor = new UltraFormattedTextEditor { Size = new Size(200, 40) };
        using (Ui.Show(editor))
        {
            // With the default settings, neither leaving nor an explicit ExitEditMode takes the
            // editor out of edit mode.
            Ui.Raise(editor, "OnLeave", System.EventArgs.Empty);
            editor.ExitEditMode();
            Assert.True(editor.IsInEditMode);

            editor.AlwaysInEditMode = false;
            Ui.Raise(editor, "OnLeave", System.EventArgs.Empty);
            Assert.False(editor.IsInEditMode);

            // The point 10, 10 lies inside the 200 by 40 editor, so the press enters edit mode
            // again and focuses the control.
            Ui.Press(editor, 10, 10);
            Assert.True(editor.IsInEditMode);
            Assert.True(editor.Focused);
        }
    }

    [Fact]
    public void DisplayStyleIsResolvedOnceUntilItChanges()
    {
        UltraFormattedTextEditor editor = new UltraFormattedTextEditor();
        List<string> changed = new List<string>();
        editor.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
        Assert.Equal(EmbeddableElementDisplayStyle.Standard, editor.DisplayStyleResolved);

        // Setting the same value twice raises PropertyChanged only once, as the one-entry list
        // checked below shows.
        editor.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
        editor.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;

        Assert.Equal(EmbeddableElementDisplayStyle.Office2007, editor.EditorOwnerInfo.GetDisplayStyle(editor));
        Assert.Equal(new[] { "DisplayStyle" }, changed);
    }

    [Fact]
    public void SpellCheckerIsToldWhenEditingStartsOrAtOnceWhileEditing()
    {
        SpellChecker before = new SpellChecker();
        SpellChecker during = new SpellChecker();
        UltraFormattedTextEditor editor = new UltraFormattedTextEditor { SpellChecker = before };
        Assert.Empty(before.Told);
        using (Ui.Show(editor))
        {
            Assert.Equal(new EmbeddableEditorBase[] { editor.Editor }, before.Told);

            // The first checker is told once, when the editor is shown; a checker set while
            // editing is told at once.
            editor.SpellChecker = during;
            Assert.Equal(new EmbeddableEditorBase[] { editor.Editor }, during.Told);
        }
    }

    [Fact]
    public void DisabledEditorDoesNotDrawAsActive()
    {
        UltraFormattedTextEditor editor = new UltraFormattedTextEditor();
        Assert.Equal(DefaultableBoolean.Default, editor.EditorOwnerInfo.DrawAsActive(editor));

        // Disabling the control turns DrawAsActive from Default to False.
        editor.Enabled = false;

        Assert.Equal(DefaultableBoolean.False, editor.EditorOwnerInfo.DrawAsActive(editor));
    }
}
