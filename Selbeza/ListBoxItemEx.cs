/*
 * Holds a display text and an image index for one list entry, and ToString returns the text, so
 * any list that shows items through ToString shows this text.
 */
namespace Selbeza
{
    public partial class ListBoxItemEx
    {
        private string text;
        private int imageIndex;

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; }
        }

        public ListBoxItemEx(string text, int imageIndex)
        {
            this.text = text;
            this.imageIndex = imageIndex;
        }

        /// <summary>
        /// Chains to the two-argument constructor with image index -1, and the parameterless one
        /// chains here with "", so every instance is built by the constructor above.
        /// </summary>
        public ListBoxItemEx(string text) : this(text, -1)
        {
        }

        public ListBoxItemEx() : this("")
        {
        }

        public override string ToString()
        {
            return text;
        }
    }
}
