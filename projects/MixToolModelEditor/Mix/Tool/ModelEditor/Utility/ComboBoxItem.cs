/*
 * Pairs a display text with a value of any type for a combo box item; both are fixed when the item
 * is built and are read-only afterwards.
 */
namespace Mix.Tool.ModelEditor.Utility
{
    /// <summary>
    /// コンボボックスの項目です（DisplayMember = "Text", ValueMember = "Value"）。
    /// </summary>
    public class ComboBoxItem<T>
    {
        string text;
        T value;

        public ComboBoxItem(string _text, T _value)
        {
            this.text = _text;
            this.value = _value;
        }

        public string Text
        {
            get { return text; }
        }

        public T Value
        {
            get { return value; }
        }
    }
}
