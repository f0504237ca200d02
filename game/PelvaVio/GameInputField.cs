/*
 * Wraps the UnityEngine.UI InputField on the same object, which OnInit looks up and every member
 * reads through; most members do nothing or return a default (empty text, 0, false) when that
 * component is missing. The select and deselect callbacks registered in OnInit keep the
 * placeholder in step with focus. Dispose strips the field's listeners before the base disposal
 * runs.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace PelvaVio
{
    /// <summary>
    /// InputField component. Text is trimmed when set (SetTextWithoutTrim keeps it as given); with
    /// SelectHidePlaceholder the placeholder hides while the field is selected.
    /// </summary>
    public class GameInputField : GameTextComponent
    {
        public InputField input;
        private bool mSelectHidePlaceholder;

        public GameInputField()
        {
        }

        protected override void OnInit()
        {
            base.OnInit();
            input = gameObject.GetComponent<InputField>();
            AddSelectCallBack(OnSelect);
            AddDeselectCallBack(OnDeselect);
        }

        public override void Dispose()
        {
            if (input != null)
            {
                // RemoveAllListeners drops every listener added at runtime, including those
                // registered through AddChangeCallBack and AddOnEditEndCallBack.
                input.onValueChanged.RemoveAllListeners();
                input.onEndEdit.RemoveAllListeners();
            }
            base.Dispose();
        }

        private void OnSelect(GameObject go)
        {
            if (mSelectHidePlaceholder && input != null && input.placeholder != null)
                input.placeholder.enabled = false;
        }

        private void OnDeselect(GameObject go)
        {
            // Runs whether or not SelectHidePlaceholder is set: the placeholder comes back only
            // when the field is left empty, so text " " (one space) keeps it hidden.
            if (input != null && input.placeholder != null)
                input.placeholder.enabled = string.IsNullOrEmpty(input.text);
        }

        public override string Text
        {
            get { return input != null ? input.text : string.Empty; }
            // Null becomes empty and surrounding whitespace is dropped, so "  ab " is stored as
            // "ab".
            set { if (input != null) input.text = value == null ? string.Empty : value.Trim(); }
        }

        public void SetTextWithoutTrim(string text)
        {
            if (input != null)
                input.text = text;
        }

        public int MaxCharNum
        {
            get { return input != null ? input.characterLimit : 0; }
            set { if (input != null) input.characterLimit = value; }
        }

        public bool SelectHidePlaceholder
        {
            get { return mSelectHidePlaceholder; }
            set { mSelectHidePlaceholder = value; }
        }

        /// <summary>Whether the text can be typed in.</summary>
        public bool Editable
        {
            get { return input != null && !input.readOnly; }
            set { if (input != null) input.readOnly = !value; }
        }

        public bool IsFocused
        {
            get { return input != null && input.isFocused; }
        }

        /// <summary>Whether Return starts a new line.</summary>
        public bool MultipleLine
        {
            get { return input != null && input.lineType == InputField.LineType.MultiLineNewline; }
            // Setting false always selects SingleLine, replacing any other multi-line type set
            // elsewhere; the getter is true only for MultiLineNewline.
            set { if (input != null) input.lineType = value ? InputField.LineType.MultiLineNewline : InputField.LineType.SingleLine; }
        }

        public void ActivateInputField()
        {
            if (input != null)
                input.ActivateInputField();
        }

        public void DeactivateInputField()
        {
            if (input != null)
                input.DeactivateInputField();
        }

        public void MoveTextStart(bool shift)
        {
            if (input != null)
                input.MoveTextStart(shift);
        }

        public void MoveTextEnd(bool shift)
        {
            if (input != null)
                input.MoveTextEnd(shift);
        }

        public void AddChangeCallBack(UnityAction<string> call)
        {
            // Removing first keeps one registration per delegate, so adding the same callback
            // twice still fires it once per change. These callback methods do not check input for
            // null, so they need OnInit to have found an InputField.
            input.onValueChanged.RemoveListener(call);
            input.onValueChanged.AddListener(call);
        }

        public void RemoveChangeCallBack(UnityAction<string> call)
        {
            input.onValueChanged.RemoveListener(call);
        }

        public void AddOnEditEndCallBack(UnityAction<string> call)
        {
            input.onEndEdit.RemoveListener(call);
            input.onEndEdit.AddListener(call);
        }

        public void RemoveOnEditEndCallBack(UnityAction<string> call)
        {
            input.onEndEdit.RemoveListener(call);
        }
    }
}
